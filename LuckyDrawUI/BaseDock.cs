/*
 * Runs FormOnLoad after base.OnLoad has raised the Load event, so subclasses override FormOnLoad
 * rather than OnLoad.
 */
using System;

namespace LuckyDrawUI
{
    /// <summary>
    /// 可停靠界面的基类：加载时调用 FormOnLoad
    /// </summary>
    public class BaseDock : BaseForm
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FormOnLoad();
        }

        /// <summary>
        /// 界面加载时执行，由子类重写
        /// </summary>
        public virtual void FormOnLoad()
        {
        }
    }
}
