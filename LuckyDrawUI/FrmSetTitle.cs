/*
 * Lets the user edit the application title kept under the AppTitle config key. Load shows the
 * stored title or a default. Saving rejects an empty title, writes the key, reloads the config
 * sections, raises OnDataSaved and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using MELNEMEX.Framework.Commons;

namespace LuckyDrawUI
{
    /// <summary>
    /// 标题设置
    /// </summary>
    public partial class FrmSetTitle : BaseForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmSetTitle()
        {
            InitializeComponent();
        }

        AppConfig melnemex = new AppConfig();

        private void FrmSetTitle_Load(object sender, EventArgs e)
        {
            string appTitle = melnemex.AppConfigGet("AppTitle");
            // A missing or empty stored title falls back to the built-in default text.
            if (string.IsNullOrEmpty(appTitle)) appTitle = "中奖结果展现";
            txtTitle.Text = appTitle;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtTitle.Text.Length == 0)
            {
                MessageUtil.ShowTips("请输入标题!");
                txtTitle.Focus();
                return;
            }
            melnemex.AppConfigSet("AppTitle", txtTitle.Text);
            // RefreshSection makes the next ConfigurationManager read load these sections again
            // from the file, so the new title is seen without a restart.
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            System.Configuration.ConfigurationManager.RefreshSection("LuckyConfig");
            // Subscribers receive the save button as sender and null event args.
            ProcessDataSaved(btnSave, null);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 标题内容输入框按enter时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTitle_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Passing null is fine because btnSave_Click never reads its arguments.
                btnSave_Click(null, null);
            }
        }

        #region 保存数据后的事件
        /// <summary>
        /// 保存数据后触发的事件
        /// </summary>
        public event EventHandler OnDataSaved;

        /// <summary>
        /// 执行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ProcessDataSaved(System.Object sender, System.EventArgs e)
        {
            if (OnDataSaved != null)
            {
                OnDataSaved(sender, e);
            }
        }
        #endregion
    }
}
