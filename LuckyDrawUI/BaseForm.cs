using System.Windows.Forms;

namespace LuckyDrawUI
{
    /// <summary>
    /// 界面和对话框的基类
    /// </summary>
    public class BaseForm : Form
    {
    }
}
