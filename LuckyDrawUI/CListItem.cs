/*
 * Wraps a display text and a separate value so WinForms combo boxes can show one string while code
 * works with another. The ComboBox shows each item through ToString, which returns Text. The
 * static helpers either read the selected item's Value or select the item whose Value matches, and
 * they skip any entries that are not of this type.
 */
namespace LuckyDrawUI
{
    /// <summary>
    /// 下拉列表展现项
    /// </summary>
    public class CListItem
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="text"></param>
        /// <param name="value"></param>
        public CListItem(string text, string value)
        {
            this.text = text;
            this.value = value;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="text"></param>
        public CListItem(string text)
        {
            this.text = text;
            // With only a text, the value equals the text, so GetComboBoxValue returns the shown
            // string.
            this.value = text;
        }

        /// <summary>
        /// 列表内容
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// 列表值
        /// </summary>
        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        string text;
        string value;

        /// <summary>
        /// Combox要求的必须实现
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Text.ToString();
        }

        /// <summary>
        /// 获取下拉列表选中项的值
        /// </summary>
        /// <param name="combo"></param>
        /// <returns></returns>
        public static string GetComboBoxValue(System.Windows.Forms.ComboBox combo)
        {
            if (combo.SelectedItem is CListItem)
            {
                CListItem item = (CListItem)combo.SelectedItem;
                return item.Value;
            }
            // No selection and a selected object of another type both yield an empty string, not
            // null.
            return "";
        }

        /// <summary>
        /// 下拉列表设置选中项
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="value"></param>
        public static void SetComboBoxItem(System.Windows.Forms.ComboBox combo, string value)
        {

            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (combo.Items[i] is CListItem)
                {
                    CListItem item = (CListItem)combo.Items[i];
                    // The loop does not stop at a match, so if several items share the value the
                    // last one stays selected; if none match, the current selection is left
                    // unchanged.
                    if (item.Value == value)
                    {
                        combo.SelectedIndex = i;
                    }
                }
            }
        }
    }
}
