/*
 * Dialog that inserts a run of numbered records for one activity, from a start number to an end
 * number the user types. The owner sets DrawDesc_ID before showing it. Each new record gets that
 * ID, the zero-padded number and the current time. After the loop, OnDataSaved is raised through
 * ProcessDataSaved and the dialog returns OK, so the caller can refresh.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using MELNEMEX.LuckyDraw.Entity;
using MELNEMEX.Framework.Commons;
using MELNEMEX.LuckyDraw.BLL;

namespace LuckyDrawUI
{
    /// <summary>
    /// 批量录入抽奖号码
    /// </summary>
    public class FrmBatchAddNumber : BaseForm
    {
        /// <summary>
        /// 所属抽奖活动ID
        /// </summary>
        public string DrawDesc_ID;

        /// <summary>
        /// 保存成功后触发
        /// </summary>
        public event EventHandler OnDataSaved;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmBatchAddNumber()
        {
            InitializeComponent();
            // Stays empty until the owner assigns it, and records inserted meanwhile carry an
            // empty DrawDesc_ID.
            DrawDesc_ID = "";
        }

        #region ProcessDataSaved
        /// <summary>
        /// 数据保存成功触发事件
        /// </summary>
        public virtual void ProcessDataSaved(object sender, EventArgs e)
        {
            // Raises the event only when a handler is attached, and passes sender through
            // unchanged.
            if (this.OnDataSaved != null)
            {
                this.OnDataSaved(sender, e);
            }
        }
        #endregion

        #region btnY_Click(保存数据)
        /// <summary>
        /// 从起始编号到结束编号逐个录入，编号宽度与起始编号相同（保留前导0），已存在的编号跳过
        /// </summary>
        private void btnY_Click(object sender, EventArgs e)
        {
            string first = txtStart.Text.Trim();
            int start, end;
            // NumberStyles.None accepts digits only, so signs, inner spaces, decimals and empty
            // text all fail here.
            if (!int.TryParse(first, NumberStyles.None, CultureInfo.InvariantCulture, out start)
                || !int.TryParse(txtEnd.Text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out end))
            {
                MessageUtil.ShowTips("请输入整数的起始编号和结束编号！");
                txtStart.Focus();
                return;
            }
            if (start > end)
            {
                MessageUtil.ShowTips("起始编号不能大于结束编号！");
                txtStart.Focus();
                return;
            }

            int added = 0;
            try
            {
                for (int i = start; i <= end; i++)
                {
                    // Pads to the typed width of the start text: start "007" and end "012" give
                    // 007 to 012. A number wider than that, such as 100 from start "08", is left
                    // unpadded.
                    string drawNo = i.ToString().PadLeft(first.Length, '0');
                    // A number that IsExistKey reports as existing on DrawNo is skipped and not
                    // counted.
                    if (BLLFactory<DrawNumber>.Instance.IsExistKey("DrawNo", drawNo)) continue;

                    DrawNumberInfo infoEntity = new DrawNumberInfo();
                    infoEntity.DrawDesc_ID = DrawDesc_ID;
                    infoEntity.DrawNo = drawNo;
                    infoEntity.EditTime = DateTime.Now;
                    // added counts only the inserts that return true.
                    if (BLLFactory<DrawNumber>.Instance.Insert(infoEntity)) added++;
                }
            }
            catch (Exception ex)
            {
                // A failure stops the loop, but the records inserted before it stay, and the code
                // below still reports them and closes with OK.
                LogTextHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
            this.ProcessDataSaved(this.btnY, new EventArgs());
            MessageUtil.ShowTips(string.Format("成功添加{0}个编号", added));
            // When the dialog is shown modally, setting DialogResult closes it.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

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
            this.labStart = new System.Windows.Forms.Label();
            this.txtStart = new System.Windows.Forms.TextBox();
            this.labEnd = new System.Windows.Forms.Label();
            this.txtEnd = new System.Windows.Forms.TextBox();
            this.btnY = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labStart
            // 
            this.labStart.AutoSize = true;
            this.labStart.Location = new System.Drawing.Point(22, 24);
            this.labStart.Name = "labStart";
            this.labStart.Text = "起始编号:";
            // 
            // txtStart
            // 
            this.txtStart.Location = new System.Drawing.Point(82, 21);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(120, 21);
            this.txtStart.TabIndex = 0;
            // 
            // labEnd
            // 
            this.labEnd.AutoSize = true;
            this.labEnd.Location = new System.Drawing.Point(22, 57);
            this.labEnd.Name = "labEnd";
            this.labEnd.Text = "结束编号:";
            // 
            // txtEnd
            // 
            this.txtEnd.Location = new System.Drawing.Point(82, 54);
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(120, 21);
            this.txtEnd.TabIndex = 1;
            // 
            // btnY
            // 
            this.btnY.Location = new System.Drawing.Point(46, 92);
            this.btnY.Name = "btnY";
            this.btnY.Size = new System.Drawing.Size(75, 23);
            this.btnY.TabIndex = 2;
            this.btnY.Text = "确定";
            this.btnY.Click += new System.EventHandler(this.btnY_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(127, 92);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmBatchAddNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(230, 130);
            this.Controls.Add(this.labStart);
            this.Controls.Add(this.txtStart);
            this.Controls.Add(this.labEnd);
            this.Controls.Add(this.txtEnd);
            this.Controls.Add(this.btnY);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBatchAddNumber";
            this.Text = "批量录入";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 定义控件
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labStart;
        private System.Windows.Forms.TextBox txtStart;
        private System.Windows.Forms.Label labEnd;
        private System.Windows.Forms.TextBox txtEnd;
        private System.Windows.Forms.Button btnY;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
