/*
 * Main window whose menu opens the activity, staff and winner forms as independent windows and the
 * title dialog modally; it holds no data of its own.
 */
using System;
using System.Windows.Forms;

namespace LuckyDrawUI
{
    /// <summary>
    /// 主窗体：菜单打开各个界面
    /// </summary>
    public class FrmMain : BaseForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
        }

        private void menuDrawDesc_Click(object sender, EventArgs e)
        {
            // Shown modelessly with a new instance per click, so repeated clicks open several
            // copies side by side.
            new FrmDrawDesc().Show();
        }

        private void menuDrawStaff_Click(object sender, EventArgs e)
        {
            new FrmDrawStaff().Show();
        }

        private void menuDrawResult_Click(object sender, EventArgs e)
        {
            new FrmSimpleDrawResult().Show();
        }

        private void menuSetTitle_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, and the using block then disposes it,
            // since a form shown this way is not disposed on close.
            using (FrmSetTitle frm = new FrmSetTitle())
            {
                frm.ShowDialog();
            }
        }

        #region InitializeComponent(窗体初始设计器生成)
        /// <summary>
        /// 初始设计器生成
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuDrawDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrawStaff = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDrawResult = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDrawDesc,
            this.menuDrawStaff,
            this.menuDrawResult,
            this.menuSetTitle});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(584, 25);
            this.menuStrip1.TabIndex = 0;
            // 
            // menuDrawDesc
            // 
            this.menuDrawDesc.Name = "menuDrawDesc";
            this.menuDrawDesc.Text = "抽奖活动";
            this.menuDrawDesc.Click += new System.EventHandler(this.menuDrawDesc_Click);
            // 
            // menuDrawStaff
            // 
            this.menuDrawStaff.Name = "menuDrawStaff";
            this.menuDrawStaff.Text = "员工信息";
            this.menuDrawStaff.Click += new System.EventHandler(this.menuDrawStaff_Click);
            // 
            // menuDrawResult
            // 
            this.menuDrawResult.Name = "menuDrawResult";
            this.menuDrawResult.Text = "中奖人员";
            this.menuDrawResult.Click += new System.EventHandler(this.menuDrawResult_Click);
            // 
            // menuSetTitle
            // 
            this.menuSetTitle.Name = "menuSetTitle";
            this.menuSetTitle.Text = "设置标题";
            this.menuSetTitle.Click += new System.EventHandler(this.menuSetTitle_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain";
            this.Text = "幸运抽奖";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 定义控件
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuDrawDesc;
        private System.Windows.Forms.ToolStripMenuItem menuDrawStaff;
        private System.Windows.Forms.ToolStripMenuItem menuDrawResult;
        private System.Windows.Forms.ToolStripMenuItem menuSetTitle;
        #endregion
    }
}
