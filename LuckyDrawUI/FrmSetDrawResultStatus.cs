/*
 * Dialog for editing the status and note of one draw result record; the caller must set its ID
 * before the form loads. Load fetches the record and fills the read-only number, name and award
 * fields plus the editable ones. Confirm fetches the record again, overwrites only Status and
 * Note, and saves. After a successful update it raises OnDataSaved and then sets DialogResult to
 * OK, so subscribers can refresh before the dialog closes.
 */
using System;
using System.Windows.Forms;
using MELNEMEX.LuckyDraw.Entity;
using MELNEMEX.Framework.Commons;
using MELNEMEX.LuckyDraw.BLL;

namespace LuckyDrawUI
{
    /// <summary>
    /// 设置中奖人员的状态
    /// </summary>
    public class FrmSetDrawResultStatus : BaseForm
    {
        /// <summary>
        /// 中奖记录ID
        /// </summary>
        public string ID;

        /// <summary>
        /// 保存成功后触发
        /// </summary>
        public event EventHandler OnDataSaved;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmSetDrawResultStatus()
        {
            InitializeComponent();
            // Empty by default; Load then looks up an empty ID, and if nothing is found the fields
            // stay blank.
            this.ID = string.Empty;
        }

        private void FrmSetDrawResultStatus_Load(object sender, EventArgs e)
        {
            DrawResultInfo infoEntity = BLLFactory<DrawResult>.Instance.FindByID(ID);
            // A null result, such as an unknown ID, leaves every box empty without a message.
            if (infoEntity != null)
            {
                txtDrawNo.Text = infoEntity.DrawNo;
                txtUserName.Text = infoEntity.UserName;
                txtAwardsType.Text = infoEntity.AwardsType;
                txtStatus.Text = infoEntity.Status;
                txtNote.Text = infoEntity.Note;
            }
        }

        #region ProcessDataSaved
        /// <summary>
        /// 数据保存成功触发事件
        /// </summary>
        public virtual void ProcessDataSaved(object sender, EventArgs e)
        {
            // Checked for null because invoking an event with no subscribers would throw a
            // NullReferenceException.
            if (this.OnDataSaved != null)
            {
                this.OnDataSaved(sender, e);
            }
        }
        #endregion

        private void btnY_Click(object sender, EventArgs e)
        {
            try
            {
                // Re-reads the record instead of reusing the one filled in at load, so every field
                // other than Status and Note is saved as currently stored.
                DrawResultInfo infoEntity = BLLFactory<DrawResult>.Instance.FindByID(ID);
                // A missing record returns silently and the dialog stays open.
                if (infoEntity == null) return;
                infoEntity.Status = txtStatus.Text.Trim();
                infoEntity.Note = txtNote.Text;
                // If Update returns false, no event is raised, no message is shown and the dialog
                // stays open.
                if (BLLFactory<DrawResult>.Instance.Update(infoEntity, infoEntity.ID))
                {
                    this.ProcessDataSaved(this.btnY, new EventArgs());
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Any failure in lookup or update is logged and shown, leaving the dialog open for
                // another try.
                LogTextHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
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
            this.labDrawNo = new System.Windows.Forms.Label();
            this.txtDrawNo = new System.Windows.Forms.TextBox();
            this.labUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.labAwardsType = new System.Windows.Forms.Label();
            this.txtAwardsType = new System.Windows.Forms.TextBox();
            this.labStatus = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.labNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnY = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labDrawNo
            // 
            this.labDrawNo.AutoSize = true;
            this.labDrawNo.Location = new System.Drawing.Point(22, 15);
            this.labDrawNo.Name = "labDrawNo";
            this.labDrawNo.Text = "抽奖号:";
            // 
            // txtDrawNo
            // 
            this.txtDrawNo.Location = new System.Drawing.Point(82, 12);
            this.txtDrawNo.Name = "txtDrawNo";
            this.txtDrawNo.ReadOnly = true;
            this.txtDrawNo.Size = new System.Drawing.Size(200, 21);
            // 
            // labUserName
            // 
            this.labUserName.AutoSize = true;
            this.labUserName.Location = new System.Drawing.Point(22, 42);
            this.labUserName.Name = "labUserName";
            this.labUserName.Text = "姓名:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(82, 39);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ReadOnly = true;
            this.txtUserName.Size = new System.Drawing.Size(200, 21);
            // 
            // labAwardsType
            // 
            this.labAwardsType.AutoSize = true;
            this.labAwardsType.Location = new System.Drawing.Point(22, 69);
            this.labAwardsType.Name = "labAwardsType";
            this.labAwardsType.Text = "奖项等级:";
            // 
            // txtAwardsType
            // 
            this.txtAwardsType.Location = new System.Drawing.Point(82, 66);
            this.txtAwardsType.Name = "txtAwardsType";
            this.txtAwardsType.ReadOnly = true;
            this.txtAwardsType.Size = new System.Drawing.Size(200, 21);
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.labStatus.Location = new System.Drawing.Point(22, 96);
            this.labStatus.Name = "labStatus";
            this.labStatus.Text = "状态:";
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(82, 93);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(200, 21);
            this.txtStatus.TabIndex = 0;
            // 
            // labNote
            // 
            this.labNote.AutoSize = true;
            this.labNote.Location = new System.Drawing.Point(22, 123);
            this.labNote.Name = "labNote";
            this.labNote.Text = "备注:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(82, 120);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(200, 60);
            this.txtNote.TabIndex = 1;
            // 
            // btnY
            // 
            this.btnY.Location = new System.Drawing.Point(126, 190);
            this.btnY.Name = "btnY";
            this.btnY.Size = new System.Drawing.Size(75, 23);
            this.btnY.TabIndex = 2;
            this.btnY.Text = "确定";
            this.btnY.Click += new System.EventHandler(this.btnY_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(207, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmSetDrawResultStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 225);
            this.Controls.Add(this.labDrawNo);
            this.Controls.Add(this.txtDrawNo);
            this.Controls.Add(this.labUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.labAwardsType);
            this.Controls.Add(this.txtAwardsType);
            this.Controls.Add(this.labStatus);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.labNote);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.btnY);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetDrawResultStatus";
            this.Text = "设置中奖状态";
            this.Load += new System.EventHandler(this.FrmSetDrawResultStatus_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 定义控件
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labDrawNo;
        private System.Windows.Forms.TextBox txtDrawNo;
        private System.Windows.Forms.Label labUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label labAwardsType;
        private System.Windows.Forms.TextBox txtAwardsType;
        private System.Windows.Forms.Label labStatus;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Label labNote;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Button btnY;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
