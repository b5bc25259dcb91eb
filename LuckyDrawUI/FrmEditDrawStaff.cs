/*
 * Dialog that adds or edits one staff record and, in edit mode, pages through a list of record IDs
 * supplied by the caller. An empty ID means add and disables paging; otherwise the load handler
 * shows the record for ID. Previous and Next move ID to the neighbouring entry of IDList and
 * reload the controls, so a later save updates whichever record is on screen. Saving copies the
 * text boxes into a fetched or new entity, and a true result raises OnDataSaved and returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELNEMEX.LuckyDraw.Entity;
using MELNEMEX.Framework.Commons;
using MELNEMEX.LuckyDraw.BLL;

namespace LuckyDrawUI
{
    /// <summary>
    /// 编辑员工信息
    /// </summary>
    public class FrmEditDrawStaff : BaseForm
    {
        /// <summary>
        /// 为空时添加，否则为要修改的员工ID
        /// </summary>
        public string ID;
        /// <summary>
        /// 列表中的员工ID，供上一条、下一条浏览
        /// </summary>
        public List<string> IDList;

        /// <summary>
        /// 保存成功后触发
        /// </summary>
        public event EventHandler OnDataSaved;

        #region 加载类****
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmEditDrawStaff()
        {
            InitializeComponent();

            this.ID = string.Empty;
            // Empty by default; the caller fills it in display order, and ID must appear in it for
            // paging to move.
            IDList = new List<string>();
        }
        #endregion

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FrmEditDrawStaff_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ID))
            {
                this.Text = "修改" + this.Text;
                DisplayData();
            }
            else
            {
                this.Text = "添加" + this.Text;
                // Paging needs an existing record, so both buttons are off in add mode.
                btnPrevious.Enabled = false;
                btnNext.Enabled = false;
            }
            txtUserName.Focus();
        }

        #region 数据读取****
        /// <summary>
        /// 显示数据
        /// </summary>
        public void DisplayData()
        {
            // If no record is found, the text boxes keep whatever they showed before, even after
            // paging has changed ID.
            DrawStaffInfo infoEntity = BLLFactory<DrawStaff>.Instance.FindByID(ID);
            if (infoEntity != null)
            {
                txtUserName.Text = infoEntity.UserName;
                txtSex.Text = infoEntity.Sex;
                txtRank.Text = infoEntity.Rank;
                txtNote.Text = infoEntity.Note;
                txtStatus.Text = infoEntity.Status;
            }
        }
        #endregion

        #region 上一条、下一条
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // IndexOf returns -1 when ID is not in the list, which lands in the same branch as the
            // first entry. With IDList [a, b, c] and ID b, index 1 moves ID to a.
            int index = IDList.IndexOf(ID);
            if (index <= 0)
            {
                MessageUtil.ShowTips("已经是第一条记录");
                return;
            }
            ID = IDList[index - 1];
            // Reloading discards any unsaved edits in the text boxes.
            DisplayData();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            int index = IDList.IndexOf(ID);
            // Stops at the last entry or when ID is absent; with [a, b, c] and ID c, index 2
            // equals Count - 1.
            if (index < 0 || index >= IDList.Count - 1)
            {
                MessageUtil.ShowTips("已经是最后一条记录");
                return;
            }
            ID = IDList[index + 1];
            DisplayData();
        }
        #endregion

        #region ProcessDataSaved
        /// <summary>
        /// 数据保存成功触发事件
        /// </summary>
        public virtual void ProcessDataSaved(object sender, EventArgs e)
        {
            if (this.OnDataSaved != null)
            {
                this.OnDataSaved(sender, e);
            }
        }
        #endregion

        #region SaveEntity(实体赋值)
        private void SaveEntity(DrawStaffInfo infoEntity)
        {
            // Text fields are trimmed except the multiline note, and EditTime is restamped on
            // every save.
            infoEntity.UserName = txtUserName.Text.Trim();
            infoEntity.Sex = txtSex.Text.Trim();
            infoEntity.Rank = txtRank.Text.Trim();
            infoEntity.Note = txtNote.Text;
            infoEntity.Status = txtStatus.Text.Trim();
            infoEntity.EditTime = DateTime.Now;
        }
        #endregion

        #region btnY_Click(保存数据)
        /// <summary>
        /// 保存数据
        /// </summary>
        private void btnY_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text.Trim().Length == 0)
            {
                MessageUtil.ShowTips("[员工姓名]不能为空！");
                txtUserName.Focus();
                return;
            }

            try
            {
                bool isOk;
                if (!string.IsNullOrEmpty(ID))
                {
                    // Re-reads the current ID, which after paging may differ from the one the form
                    // opened with. If the record is missing, the handler ends silently.
                    DrawStaffInfo infoEntity = BLLFactory<DrawStaff>.Instance.FindByID(ID);
                    if (infoEntity == null) return;
                    SaveEntity(infoEntity);
                    isOk = BLLFactory<DrawStaff>.Instance.Update(infoEntity, infoEntity.ID);
                }
                else
                {
                    DrawStaffInfo infoEntity = new DrawStaffInfo();
                    SaveEntity(infoEntity);
                    isOk = BLLFactory<DrawStaff>.Instance.Insert(infoEntity);
                }
                // A false result keeps the dialog open with no message.
                if (isOk)
                {
                    this.ProcessDataSaved(this.btnY, new EventArgs());
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown, and the dialog stays open.
                LogTextHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
        }
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A modal caller still sees Cancel, because btnCancel carries DialogResult.Cancel.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent(窗体初始设计器生成)
        /// <summary>
        /// 初始设计器生成
        /// </summary>
        private void InitializeComponent()
        {
            this.grpMainForm = new System.Windows.Forms.GroupBox();
            this.labUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.labSex = new System.Windows.Forms.Label();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.labRank = new System.Windows.Forms.Label();
            this.txtRank = new System.Windows.Forms.TextBox();
            this.labStatus = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.labNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnY = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpMainForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMainForm
            // 
            this.grpMainForm.Controls.Add(this.labUserName);
            this.grpMainForm.Controls.Add(this.txtUserName);
            this.grpMainForm.Controls.Add(this.labSex);
            this.grpMainForm.Controls.Add(this.txtSex);
            this.grpMainForm.Controls.Add(this.labRank);
            this.grpMainForm.Controls.Add(this.txtRank);
            this.grpMainForm.Controls.Add(this.labStatus);
            this.grpMainForm.Controls.Add(this.txtStatus);
            this.grpMainForm.Controls.Add(this.labNote);
            this.grpMainForm.Controls.Add(this.txtNote);
            this.grpMainForm.Location = new System.Drawing.Point(11, 12);
            this.grpMainForm.Name = "grpMainForm";
            this.grpMainForm.Size = new System.Drawing.Size(457, 175);
            this.grpMainForm.TabIndex = 0;
            this.grpMainForm.TabStop = false;
            this.grpMainForm.Text = "基础信息";
            // 
            // labUserName
            // 
            this.labUserName.AutoSize = true;
            this.labUserName.Location = new System.Drawing.Point(22, 24);
            this.labUserName.Name = "labUserName";
            this.labUserName.Text = "员工姓名:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(82, 21);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(132, 21);
            this.txtUserName.TabIndex = 0;
            // 
            // labSex
            // 
            this.labSex.AutoSize = true;
            this.labSex.Location = new System.Drawing.Point(242, 24);
            this.labSex.Name = "labSex";
            this.labSex.Text = "性别:";
            // 
            // txtSex
            // 
            this.txtSex.Location = new System.Drawing.Point(282, 21);
            this.txtSex.Name = "txtSex";
            this.txtSex.Size = new System.Drawing.Size(132, 21);
            this.txtSex.TabIndex = 1;
            // 
            // labRank
            // 
            this.labRank.AutoSize = true;
            this.labRank.Location = new System.Drawing.Point(46, 57);
            this.labRank.Name = "labRank";
            this.labRank.Text = "职务:";
            // 
            // txtRank
            // 
            this.txtRank.Location = new System.Drawing.Point(82, 54);
            this.txtRank.Name = "txtRank";
            this.txtRank.Size = new System.Drawing.Size(132, 21);
            this.txtRank.TabIndex = 2;
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.labStatus.Location = new System.Drawing.Point(242, 57);
            this.labStatus.Name = "labStatus";
            this.labStatus.Text = "状态:";
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(282, 54);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(132, 21);
            this.txtStatus.TabIndex = 3;
            // 
            // labNote
            // 
            this.labNote.AutoSize = true;
            this.labNote.Location = new System.Drawing.Point(46, 90);
            this.labNote.Name = "labNote";
            this.labNote.Text = "备注:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(82, 87);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(357, 70);
            this.txtNote.TabIndex = 4;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(11, 195);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(75, 23);
            this.btnPrevious.TabIndex = 5;
            this.btnPrevious.Text = "上一条";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(92, 195);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "下一条";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnY
            // 
            this.btnY.Location = new System.Drawing.Point(298, 195);
            this.btnY.Name = "btnY";
            this.btnY.Size = new System.Drawing.Size(75, 23);
            this.btnY.TabIndex = 7;
            this.btnY.Text = "确定";
            this.btnY.Click += new System.EventHandler(this.btnY_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(393, 195);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmEditDrawStaff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 231);
            this.Controls.Add(this.grpMainForm);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnY);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditDrawStaff";
            this.Text = "员工信息";
            this.Load += new System.EventHandler(this.FrmEditDrawStaff_Load);
            this.grpMainForm.ResumeLayout(false);
            this.grpMainForm.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region 定义控件
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpMainForm;
        private System.Windows.Forms.Label labUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label labSex;
        private System.Windows.Forms.TextBox txtSex;
        private System.Windows.Forms.Label labRank;
        private System.Windows.Forms.TextBox txtRank;
        private System.Windows.Forms.Label labStatus;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Label labNote;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnY;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
