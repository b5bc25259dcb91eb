/*
 * Dialog that adds or edits one activity record with a name, a year and a note. An empty ID means
 * add; otherwise the load handler prefixes the title and fills the controls from the stored
 * record. On confirm, SaveEntity copies the controls into a freshly fetched or a new entity, and
 * the business layer updates or inserts it. A true result raises OnDataSaved and returns OK. The
 * caller sets ID before the form loads.
 */
using System;
using System.Windows.Forms;
using MELNEMEX.LuckyDraw.Entity;
using MELNEMEX.Framework.Commons;
using MELNEMEX.LuckyDraw.BLL;

namespace LuckyDrawUI
{
    /// <summary>
    /// 编辑抽奖活动
    /// </summary>
    public class FrmEditDrawDesc : BaseForm
    {
        /// <summary>
        /// 为空时添加，否则为要修改的抽奖活动ID
        /// </summary>
        public string ID;
        public string LoginID;

        /// <summary>
        /// 保存成功后触发
        /// </summary>
        public event EventHandler OnDataSaved;

        #region 加载类****
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmEditDrawDesc()
        {
            InitializeComponent();

            // Starts in add mode; the owner overwrites ID before showing the form to edit a
            // record.
            this.ID = string.Empty;
            LoginID = "";
        }
        #endregion

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FrmEditDrawDesc_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ID))
            {
                this.Text = "修改" + this.Text;
                DisplayData();
            }
            else
            {
                this.Text = "添加" + this.Text;
            }
            txtDrawName.Focus();
        }

        #region 数据读取****
        /// <summary>
        /// 显示数据
        /// </summary>
        public void DisplayData()
        {
            // If no record is found, the controls keep their designer defaults, including the
            // current year.
            DrawDescInfo infoEntity = BLLFactory<DrawDesc>.Instance.FindByID(ID);
            if (infoEntity != null)
            {
                txtDrawName.Text = infoEntity.DrawName;
                // NumericUpDown throws when Value is outside Minimum..Maximum, so the stored year
                // is clamped to 1900..9999; a stored 0 shows as 1900.
                numDrawYear.Value = Math.Max(numDrawYear.Minimum, Math.Min(numDrawYear.Maximum, infoEntity.DrawYear));
                txtNote.Text = infoEntity.Note;
            }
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
        private void SaveEntity(DrawDescInfo infoEntity)
        {
            // The name is trimmed but the multiline note is kept as typed, and EditTime is
            // restamped on every save.
            infoEntity.DrawName = txtDrawName.Text.Trim();
            infoEntity.DrawYear = (int)numDrawYear.Value;
            infoEntity.Note = txtNote.Text;
            infoEntity.EditTime = DateTime.Now;
        }
        #endregion

        #region btnY_Click(保存数据)
        /// <summary>
        /// 保存数据
        /// </summary>
        private void btnY_Click(object sender, EventArgs e)
        {
            // A name made only of whitespace counts as empty.
            if (txtDrawName.Text.Trim().Length == 0)
            {
                MessageUtil.ShowTips("[抽奖名称]不能为空！");
                txtDrawName.Focus();
                return;
            }

            try
            {
                bool isOk;
                if (!string.IsNullOrEmpty(ID))
                {
                    // Re-reads the stored record so that fields this form does not edit keep their
                    // saved values. If the record no longer exists, the handler returns with no
                    // message.
                    DrawDescInfo infoEntity = BLLFactory<DrawDesc>.Instance.FindByID(ID);
                    if (infoEntity == null) return;
                    SaveEntity(infoEntity);
                    isOk = BLLFactory<DrawDesc>.Instance.Update(infoEntity, infoEntity.ID);
                }
                else
                {
                    DrawDescInfo infoEntity = new DrawDescInfo();
                    SaveEntity(infoEntity);
                    isOk = BLLFactory<DrawDesc>.Instance.Insert(infoEntity);
                }
                // A false result leaves the dialog open without a message.
                if (isOk)
                {
                    this.ProcessDataSaved(this.btnY, new EventArgs());
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown, and the dialog stays open for another try.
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
            this.labDrawName = new System.Windows.Forms.Label();
            this.txtDrawName = new System.Windows.Forms.TextBox();
            this.labDrawYear = new System.Windows.Forms.Label();
            this.numDrawYear = new System.Windows.Forms.NumericUpDown();
            this.labNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnY = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpMainForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDrawYear)).BeginInit();
            this.SuspendLayout();
            // 
            // grpMainForm
            // 
            this.grpMainForm.Controls.Add(this.labDrawName);
            this.grpMainForm.Controls.Add(this.txtDrawName);
            this.grpMainForm.Controls.Add(this.labDrawYear);
            this.grpMainForm.Controls.Add(this.numDrawYear);
            this.grpMainForm.Controls.Add(this.labNote);
            this.grpMainForm.Controls.Add(this.txtNote);
            this.grpMainForm.Location = new System.Drawing.Point(11, 12);
            this.grpMainForm.Name = "grpMainForm";
            this.grpMainForm.Size = new System.Drawing.Size(457, 160);
            this.grpMainForm.TabIndex = 0;
            this.grpMainForm.TabStop = false;
            this.grpMainForm.Text = "基础信息";
            // 
            // labDrawName
            // 
            this.labDrawName.AutoSize = true;
            this.labDrawName.Location = new System.Drawing.Point(22, 24);
            this.labDrawName.Name = "labDrawName";
            this.labDrawName.Text = "抽奖名称:";
            // 
            // txtDrawName
            // 
            this.txtDrawName.Location = new System.Drawing.Point(82, 21);
            this.txtDrawName.Name = "txtDrawName";
            this.txtDrawName.Size = new System.Drawing.Size(357, 21);
            this.txtDrawName.TabIndex = 0;
            // 
            // labDrawYear
            // 
            this.labDrawYear.AutoSize = true;
            this.labDrawYear.Location = new System.Drawing.Point(22, 57);
            this.labDrawYear.Name = "labDrawYear";
            this.labDrawYear.Text = "年　　份:";
            // 
            // numDrawYear
            // 
            this.numDrawYear.Location = new System.Drawing.Point(82, 54);
            this.numDrawYear.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numDrawYear.Minimum = new decimal(new int[] { 1900, 0, 0, 0 });
            this.numDrawYear.Name = "numDrawYear";
            this.numDrawYear.Size = new System.Drawing.Size(100, 21);
            this.numDrawYear.TabIndex = 1;
            this.numDrawYear.Value = DateTime.Now.Year;
            // 
            // labNote
            // 
            this.labNote.AutoSize = true;
            this.labNote.Location = new System.Drawing.Point(48, 90);
            this.labNote.Name = "labNote";
            this.labNote.Text = "备注:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(82, 87);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(357, 60);
            this.txtNote.TabIndex = 2;
            // 
            // btnY
            // 
            this.btnY.Location = new System.Drawing.Point(298, 180);
            this.btnY.Name = "btnY";
            this.btnY.Size = new System.Drawing.Size(75, 23);
            this.btnY.TabIndex = 3;
            this.btnY.Text = "确定";
            this.btnY.Click += new System.EventHandler(this.btnY_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(393, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmEditDrawDesc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 215);
            this.Controls.Add(this.grpMainForm);
            this.Controls.Add(this.btnY);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditDrawDesc";
            this.Text = "抽奖活动";
            this.Load += new System.EventHandler(this.FrmEditDrawDesc_Load);
            this.grpMainForm.ResumeLayout(false);
            this.grpMainForm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDrawYear)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region 定义控件
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpMainForm;
        private System.Windows.Forms.Label labDrawName;
        private System.Windows.Forms.TextBox txtDrawName;
        private System.Windows.Forms.Label labDrawYear;
        private System.Windows.Forms.NumericUpDown numDrawYear;
        private System.Windows.Forms.Label labNote;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Button btnY;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
