/*
 * Provides a dialog that adds or edits one draw number record, and can also clear the member
 * linked to it. The ID field picks the mode: Load and DisplayData fill the boxes from the business
 * layer only when ID is set, and btnY updates that record or inserts a new one. The member picker
 * stores its choice in StaffInfo, which SaveEntity copies onto the entity. Each successful save
 * and each clear raises OnDataSaved through ProcessDataSaved. A caller must set ID, and in add
 * mode txtDrawDesc.Tag, after construction and before showing the form.
 */
using System;
using System.Windows.Forms;
using MELNEMEX.LuckyDraw.Entity;
using MELNEMEX.Framework.Commons;
using MELNEMEX.LuckyDraw.BLL;
using MELNEMEX.Pager.Entity;
using MELNEMEX.Framework.ControlUtil;

namespace LuckyDrawUI
{
    /// <summary>
    /// 编辑抽奖号码表
    /// </summary>
    public class FrmEditDrawNumber : BaseForm
    {
        /// <summary>
        /// Empty means add mode; otherwise the ID of the draw number record to edit. Load, save and
        /// clear all branch on it.
        /// </summary>
        public string ID;
        public string LoginID;

        /// <summary>
        /// Raised after a successful update or insert, and after a clear.
        /// </summary>
        public event EventHandler OnDataSaved;

        #region 加载类****
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmEditDrawNumber()
        {
            // Builds the controls and hooks the Load, click and other handlers, so it must run
            // before anything touches a control.
            InitializeComponent();

            // Add mode is the default. Load reads ID once, so a caller has to assign it before
            // Show or ShowDialog.
            this.ID = string.Empty;
            LoginID = "";
        }

        #endregion

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FrmEditDrawNumber_Load(object sender, EventArgs e)
        {
            // The title gets an edit or add prefix; only edit mode loads the record.
            if (!string.IsNullOrEmpty(ID))
            {
                // The designer title is "编辑成员", so edit mode shows "修改编辑成员". Load runs once per
                // form, so the prefix is never added twice.
                this.Text = "修改" + this.Text;
                DisplayData();
            }
            else
            {
                this.Text = "添加" + this.Text;
            }
            // The code box gets focus because it is the only field btnY requires.
            txtCode.Focus();
        }
        #region 数据读取****
        /// <summary>
        /// 显示数据
        /// </summary>
        public void DisplayData()
        {
            // This is also called from btnClear_Click to refresh the form after the record is
            // emptied.
            if (!string.IsNullOrEmpty(ID))
            {
                DrawNumberInfo infoEntity = BLLFactory<DrawNumber>.Instance.FindByID(ID);
                // A missing record leaves the fields blank.
                if (infoEntity != null)
                {
                    // This looks up the draw that the number belongs to, so the box can show its
                    // name instead of the stored ID.
                    DrawDescInfo descInfo = BLLFactory<DrawDesc>.Instance.FindByID(infoEntity.DrawDesc_ID);
                    txtDrawDesc.Text = descInfo.DrawName;
                    // The Tag holds the draw ID that SaveEntity stores; in add mode the caller
                    // must set it before saving, as SaveEntity calls Tag.ToString().
                    txtDrawDesc.Tag = descInfo.ID;
                    // Locked in edit mode, so a number stays in its draw.
                    txtDrawDesc.Enabled = false;

                    // This overwrites whatever is in the code box, including unsaved edits, each
                    // time DisplayData runs.
                    txtCode.Text = infoEntity.DrawNo;
                    // The name box is read-only. Only the member picker or a reload can change it.
                    txtName.Text = infoEntity.UserName;                    
                    txtNote.Text = infoEntity.Note;
                }
            }
        }

        #endregion

        #region ProcessDataSaved
        /// <summary>
        /// 数据保存成功触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ProcessDataSaved(object sender, EventArgs e)
        {
            // The null check means raising the event with no subscribers does nothing instead of
            // throwing.
            if (this.OnDataSaved != null)
            {
                this.OnDataSaved(sender, e);
            }
        }
        #endregion

        #region SaveEntity(插入数据)
        /// <summary>
        /// 保存实体
        /// </summary>
        /// <param name="infoEntity"></param>
        private void SaveEntity(DrawNumberInfo infoEntity)
        {
            // The value is trimmed here, and btnY checks the trimmed length, so " A1 " is saved
            // and compared as "A1".
            infoEntity.DrawNo = txtCode.Text.Trim();
            infoEntity.DrawDesc_ID = txtDrawDesc.Tag.ToString();
            // StaffInfo is set by the member picker and dropped by Clear; without a pick, the
            // entity keeps its existing participant fields.
            if (StaffInfo != null)
            {
                infoEntity.UserName = StaffInfo.UserName;
                infoEntity.Sex = StaffInfo.Sex;
                infoEntity.Rank = StaffInfo.Rank;
                infoEntity.Note = StaffInfo.Note;
            }
            // Applied last, so the note box wins over the member's note; the picker already copied
            // that note into the box for editing.
            infoEntity.Note = txtNote.Text;
        }
        #endregion

        #region btnY_Click(保存数据)
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnY_Click(object sender, EventArgs e)
        {
            #region 表单验证
            // A code made only of whitespace trims to length 0 and is rejected.
            if (txtCode.Text.Trim().Length == 0)
            {
                MessageUtil.ShowTips("[编码]不能为空！");
                txtCode.Focus();
                return;
            }
            #endregion

            if (!string.IsNullOrEmpty(ID))
            {
                #region 编辑信息
                // Quotes are doubled to keep the values inside SQL literals, e.g. O'1 becomes
                // O''1; the record's own ID is excluded so keeping its number is not a duplicate.
                string SqlStr = string.Format("DrawNo='{0}' and ID<>'{1}'", txtCode.Text.Trim().Replace("'", "''"), this.ID.Replace("'", "''"));
                // The condition string is passed to the business layer, which reports whether any
                // other row already uses this number.
                bool isExist = BLLFactory<DrawNumber>.Instance.IsExistRecord(SqlStr);
                if (isExist)
                {
                    MessageUtil.ShowTips("唯一标识【编码】已经存在！");
                    return;
                }
                // The record is re-read from storage, so fields the form does not show, such as
                // Sex and Rank, keep their stored values unless a member was picked.
                DrawNumberInfo infoEntity = BLLFactory<DrawNumber>.Instance.FindByID(this.ID);
                if (infoEntity != null)
                {
                    SaveEntity(infoEntity);//实体赋值
                    try
                    {
                        // If Update returns false, no message appears and the dialog stays open.
                        bool isOk = BLLFactory<DrawNumber>.Instance.Update(infoEntity, infoEntity.ID);
                        if (isOk)
                        {
                            this.ProcessDataSaved(this.btnY, new EventArgs());
                            MessageUtil.ShowTips("保存数据成功");
                            // With the continue box ticked the dialog stays open after saving;
                            // otherwise DialogResult OK closes it.
                            if (!this.chbContinue.Checked)
                            {
                                this.DialogResult = DialogResult.OK;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is logged and shown, and the dialog stays open, so the user
                        // can correct the input and press OK again.
                        LogTextHelper.Error(ex);
                        MessageUtil.ShowError(ex.Message);
                    }
                }
                #endregion
            }
            else
            {
                #region 添加信息
                // A fresh entity starts with the member fields the class gives it, and gets values
                // only from SaveEntity.
                DrawNumberInfo infoEntity = new DrawNumberInfo();
                // Filled before the check so the duplicate test sees the trimmed number.
                SaveEntity(infoEntity);//实体赋值
                // Only the insert path stamps EditTime. The edit path leaves the stored value as
                // it is.
                infoEntity.EditTime = DateTime.Now;


                // The duplicate check is inside the try, so its database errors are logged and
                // shown too.
                try
                {
                    // No ID needs to be excluded because the record does not exist yet. Any row
                    // with the same trimmed DrawNo blocks the insert.
                    bool isExist = BLLFactory<DrawNumber>.Instance.IsExistKey("DrawNo", infoEntity.DrawNo);
                    if (isExist)
                    {
                        MessageUtil.ShowTips("唯一标识【编码】已经存在！");
                        return;
                    }

                    // With the continue box ticked, each OK press inserts another new entity built
                    // from the current boxes.
                    bool isOk = BLLFactory<DrawNumber>.Instance.Insert(infoEntity);
                    if (isOk)
                    {
                        this.ProcessDataSaved(this.btnY, new EventArgs());
                        MessageUtil.ShowTips("保存数据成功");
                        if (!this.chbContinue.Checked)
                        {
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            // Selecting the code lets the next number be typed over; StaffInfo is
                            // kept, so the next insert links the same member unless another is
                            // picked.
                            txtCode.Focus();
                            txtCode.SelectAll();
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogTextHelper.Error(ex);
                    MessageUtil.ShowError(ex.Message);
                }

                #endregion
            }
        }
        #endregion

        #region btnCancel_Click(取消)
        /// <summary>
        /// 取消编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer gives btnCancel DialogResult Cancel, so a modal caller sees Cancel when
            // the form closes.
            this.Close();
        }
        #endregion
        /// <summary>
        /// This is null until the picker returns OK. It survives consecutive inserts and is reset
        /// to null only by btnClear_Click.
        /// </summary>
        private MELNEMEX.LuckyDraw.Entity.DrawStaffInfo StaffInfo;
        private void btnSelStaff_Click(object sender, EventArgs e)
        {
            // A new picker is created on each click, so no selection carries over inside the
            // picker itself.
            FrmSelectStaff frmStaffInfo = new FrmSelectStaff();
            // Only an OK result with a member changes the form; cancelling keeps the earlier
            // choice.
            if (frmStaffInfo.ShowDialog() == DialogResult.OK)
            {
                // The field is assigned even when the picker returns OK with no member. In that
                // case the boxes keep their old text, but SaveEntity copies no member fields.
                StaffInfo = frmStaffInfo.StaffInfo;
                if (StaffInfo != null)
                {
                    txtName.Text = StaffInfo.UserName;
                    //包括 编辑按下确定时和 添加按下确定时都会有用
                    txtNote.Text = StaffInfo.Note;
                }
            }
        }
        //清除查找到的数据
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing applies only to a saved record and writes to the database at once, without
            // waiting for OK.
            if (!string.IsNullOrEmpty(ID))
            {
                // Answering No leaves the record unchanged.
                if (MessageUtil.ShowYesNoAndTips("Y0XjC8vM9CyBxJblfwGjR7g4yM=yaPu2DPRAXeg1ti98USs/XgiRyanqgc=") == DialogResult.No) return;
                // Clearing works on a freshly loaded copy, so only the member fields change.
                // DrawNo and the draw link stay as stored.
                DrawNumberInfo infoEntity;
                infoEntity = BLLFactory<MELNEMEX.LuckyDraw.BLL.DrawNumber>.Instance.FindByID(ID);
                if (infoEntity != null)
                {
                    #region 对实体重新赋值
                    // The member fields are set to empty strings, not null.
                    infoEntity.UserName = "";
                    infoEntity.Sex = "";
                    infoEntity.Rank = "";
                    infoEntity.Note = "";

                    // The result of Update is not checked. The event is raised and the form
                    // reloads either way.
                    BLLFactory<DrawNumber>.Instance.Update(infoEntity, infoEntity.ID);
                    // Passes null event args, so OnDataSaved handlers must not rely on e.
                    ProcessDataSaved(this.btnClear, null);
                    #endregion
                }
                // Drops the picked member and reloads the form so the emptied name shows.
                StaffInfo = null;
                // Re-reading from storage shows the emptied name and note. It also resets the code
                // box to the stored number, which discards any unsaved edit there.
                DisplayData();
            }
        }


        /// <summary>
        /// The form owns the components container and disposes it before the base form releases its
        /// controls.
        /// </summary>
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
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSelStaff = new System.Windows.Forms.Button();
            this.labName = new System.Windows.Forms.Label();
            this.labCode = new System.Windows.Forms.Label();
            this.labDrawDesc = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.labNote = new System.Windows.Forms.Label();
            this.txtDrawDesc = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnY = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chbContinue = new System.Windows.Forms.CheckBox();
            this.grpMainForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMainForm
            // 
            this.grpMainForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMainForm.Controls.Add(this.btnClear);
            this.grpMainForm.Controls.Add(this.btnSelStaff);
            this.grpMainForm.Controls.Add(this.labName);
            this.grpMainForm.Controls.Add(this.labCode);
            this.grpMainForm.Controls.Add(this.labDrawDesc);
            this.grpMainForm.Controls.Add(this.txtNote);
            this.grpMainForm.Controls.Add(this.labNote);
            this.grpMainForm.Controls.Add(this.txtDrawDesc);
            this.grpMainForm.Controls.Add(this.txtName);
            this.grpMainForm.Controls.Add(this.txtCode);
            this.grpMainForm.Location = new System.Drawing.Point(11, 12);
            this.grpMainForm.Name = "grpMainForm";
            this.grpMainForm.Size = new System.Drawing.Size(557, 175);
            this.grpMainForm.TabIndex = 0;
            this.grpMainForm.TabStop = false;
            this.grpMainForm.Text = "基础信息";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnClear.Location = new System.Drawing.Point(467, 54);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(72, 23);
            this.btnClear.TabIndex = 42;
            this.btnClear.Text = "清除信息";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSelStaff
            // 
            this.btnSelStaff.Location = new System.Drawing.Point(395, 54);
            this.btnSelStaff.Name = "btnSelStaff";
            this.btnSelStaff.Size = new System.Drawing.Size(66, 23);
            this.btnSelStaff.TabIndex = 41;
            this.btnSelStaff.Text = "查找成员";
            this.btnSelStaff.UseVisualStyleBackColor = true;
            this.btnSelStaff.Click += new System.EventHandler(this.btnSelStaff_Click);
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(225, 57);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(53, 12);
            this.labName.TabIndex = 40;
            this.labName.Text = "成员姓名:";
            // 
            // labCode
            // 
            this.labCode.AutoSize = true;
            this.labCode.Location = new System.Drawing.Point(22, 57);
            this.labCode.Name = "labCode";
            this.labCode.Size = new System.Drawing.Size(53, 12);
            this.labCode.TabIndex = 40;
            this.labCode.Text = "成员编码:";
            // 
            // labDrawDesc
            // 
            this.labDrawDesc.AutoSize = true;
            this.labDrawDesc.Location = new System.Drawing.Point(23, 24);
            this.labDrawDesc.Name = "labDrawDesc";
            this.labDrawDesc.Size = new System.Drawing.Size(53, 12);
            this.labDrawDesc.TabIndex = 38;
            this.labDrawDesc.Text = "活动　类:";
            // 
            // txtNote
            // 
            this.txtNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNote.Location = new System.Drawing.Point(82, 90);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtNote.Size = new System.Drawing.Size(457, 70);
            this.txtNote.TabIndex = 3;
            // 
            // labNote
            // 
            this.labNote.AutoSize = true;
            this.labNote.Location = new System.Drawing.Point(48, 93);
            this.labNote.Name = "labNote";
            this.labNote.Size = new System.Drawing.Size(29, 12);
            this.labNote.TabIndex = 35;
            this.labNote.Text = "备注:";
            //
            // txtDrawDesc
            //
            this.txtDrawDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDrawDesc.Enabled = false;
            this.txtDrawDesc.Location = new System.Drawing.Point(82, 21);
            this.txtDrawDesc.Name = "txtDrawDesc";
            this.txtDrawDesc.Size = new System.Drawing.Size(457, 21);
            this.txtDrawDesc.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtName.Location = new System.Drawing.Point(285, 54);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(104, 21);
            this.txtName.TabIndex = 0;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(82, 54);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(132, 21);
            this.txtCode.TabIndex = 0;
            // 
            // btnY
            // 
            this.btnY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnY.Location = new System.Drawing.Point(398, 195);
            this.btnY.Name = "btnY";
            this.btnY.Size = new System.Drawing.Size(75, 23);
            this.btnY.TabIndex = 0;
            this.btnY.Text = "确定";
            this.btnY.Click += new System.EventHandler(this.btnY_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(497, 195);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chbContinue
            // 
            this.chbContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chbContinue.AutoSize = true;
            this.chbContinue.Location = new System.Drawing.Point(57, 195);
            this.chbContinue.Name = "chbContinue";
            this.chbContinue.Size = new System.Drawing.Size(108, 16);
            this.chbContinue.TabIndex = 2;
            this.chbContinue.Text = "连续插入记录";
            this.chbContinue.UseVisualStyleBackColor = true;
            // 
            // FrmEditDrawNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 231);
            this.Controls.Add(this.chbContinue);
            this.Controls.Add(this.grpMainForm);
            this.Controls.Add(this.btnY);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditDrawNumber";
            this.Text = "编辑成员";
            this.Load += new System.EventHandler(this.FrmEditDrawNumber_Load);
            this.grpMainForm.ResumeLayout(false);
            this.grpMainForm.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 定义控件
        /// <summary>
        /// The designer code never creates this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 定义[基础信息]容器
        /// </summary>
        private System.Windows.Forms.GroupBox grpMainForm;
        /// <summary>
        /// 定义[编码]标签
        /// </summary>
        private System.Windows.Forms.Label labCode;
        /// <summary>
        /// 定义类别标签
        /// </summary>
        private System.Windows.Forms.Label labDrawDesc;
        /// <summary>
        /// 定义[备注]标签
        /// </summary>
        private System.Windows.Forms.Label labNote;
        /// <summary>
        /// 定义[备注]输入框
        /// </summary>
        private System.Windows.Forms.TextBox txtNote;
        /// <summary>
        /// 定义[确定]按钮
        /// </summary>
        private System.Windows.Forms.Button btnY;
        /// <summary>
        /// 定义[取消]按钮
        /// </summary>
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// 类别
        /// </summary>
        public System.Windows.Forms.TextBox txtDrawDesc;
        /// <summary>
        /// 继续保存
        /// </summary>
        private System.Windows.Forms.CheckBox chbContinue;
        /// <summary>
        /// 编码
        /// </summary>
        private System.Windows.Forms.TextBox txtCode;
        /// <summary>
        /// 成员姓名标签
        /// </summary>
        private System.Windows.Forms.Label labName;
        /// <summary>
        /// 查找成员
        /// </summary>
        private System.Windows.Forms.Button btnSelStaff;
        /// <summary>
        /// 成员姓名
        /// </summary>
        private System.Windows.Forms.TextBox txtName;
        /// <summary>
        /// 清除
        /// </summary>
        private System.Windows.Forms.Button btnClear;
        #endregion
    }
}
