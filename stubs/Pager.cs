// Stand-in for the framework's MELNEMEX.Pager.Entity and MELNEMEX.Pager.WinControl (the framework
// is not to be had): paging, search conditions, and the grid controls the screens are built on.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.Pager.Entity
{
    /// <summary>
    /// 分页信息，页码从1开始
    /// </summary>
    public class PagerInfo
    {
        public int CurrentPageIndex = 1;
        public int PageSize = 20;
        public int RecordCount;

        /// <summary>
        /// 总页数，至少1页
        /// </summary>
        public int PageCount
        {
            get { return Math.Max(1, (RecordCount + PageSize - 1) / PageSize); }
        }
    }

    public enum SqlOperator
    {
        Equal,
        Like
    }

    /// <summary>
    /// 查询条件：空值的条件不加入
    /// </summary>
    public class SearchCondition
    {
        private readonly List<string> conditions = new List<string>();

        public SearchCondition AddCondition(string fieldName, object fieldValue, SqlOperator sqlOperator)
        {
            string value = Convert.ToString(fieldValue);
            if (string.IsNullOrEmpty(value)) return this;
            value = value.Replace("'", "''");
            string format = sqlOperator == SqlOperator.Like ? "{0} LIKE '%{1}%'" : "{0} = '{1}'";
            conditions.Add(string.Format(format, fieldName, value));
            return this;
        }

        public string BuildConditionSql()
        {
            var sql = new StringBuilder("WHERE (1=1)");
            foreach (string condition in conditions)
            {
                sql.Append(" AND ").Append(condition);
            }
            return sql.ToString();
        }
    }
}

namespace MELNEMEX.Pager.WinControl
{
    using MELNEMEX.Pager.Entity;

    public static class MyConstants
    {
        public static string License;
    }

    /// <summary>
    /// 数据列表控件：列显示与别名、右键菜单（新建、编辑、删除、刷新、导出）
    /// </summary>
    public class WinGridView : UserControl
    {
        public DataGridView dataGridView1;
        private readonly Dictionary<string, string> aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public event EventHandler OnAddNew;
        public event EventHandler OnEditSelected;
        public event EventHandler OnDeleteSelected;
        public event EventHandler OnRefresh;
        public event EventHandler OnStartExport;

        /// <summary>
        /// 追加到右键菜单的菜单项
        /// </summary>
        public ContextMenuStrip AppendedMenu { get; set; }
        public string PrintTitle { get; set; }
        public bool ShowCheckBox { get; set; }
        /// <summary>
        /// 导出时写入Excel的数据，由OnStartExport的处理者设置
        /// </summary>
        public DataTable AllToExport { get; set; }

        /// <summary>
        /// 显示的列，逗号分隔；为空时显示全部
        /// </summary>
        public string DisplayColumns { get; set; }

        public virtual object DataSource
        {
            get { return dataGridView1.DataSource; }
            set { dataGridView1.DataSource = value; ApplyColumns(); }
        }

        public WinGridView()
        {
            dataGridView1 = new DataGridView
            {
                Name = "dataGridView1",
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                ContextMenuStrip = new ContextMenuStrip()
            };
            dataGridView1.DataBindingComplete += (s, e) => ApplyColumns();
            dataGridView1.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Raise(OnEditSelected); };
            dataGridView1.ContextMenuStrip.Opening += (s, e) => BuildMenu(dataGridView1.ContextMenuStrip.Items);
            Controls.Add(dataGridView1);
        }

        public void AddColumnAlias(string key, string alias)
        {
            aliases[key] = alias;
        }

        private void ApplyColumns()
        {
            var shown = (DisplayColumns ?? "").Split(',').Select(c => c.Trim()).Where(c => c.Length > 0).ToList();
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                column.Visible = shown.Count == 0 || shown.Contains(column.Name, StringComparer.OrdinalIgnoreCase);
                string alias;
                if (aliases.TryGetValue(column.Name, out alias)) column.HeaderText = alias;
            }
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null) handler(dataGridView1, EventArgs.Empty);
        }

        private void BuildMenu(ToolStripItemCollection items)
        {
            items.Clear();
            AddItem(items, "新建(&N)", OnAddNew, () => Raise(OnAddNew));
            AddItem(items, "编辑选定项(&E)", OnEditSelected, () => Raise(OnEditSelected));
            AddItem(items, "删除选定项(&D)", OnDeleteSelected, () => Raise(OnDeleteSelected));
            AddItem(items, "刷新列表(&R)", OnRefresh, () => Raise(OnRefresh));
            AddItem(items, "导出Excel(&O)", OnStartExport, Export);
            if (AppendedMenu == null) return;
            foreach (ToolStripItem item in AppendedMenu.Items)
            {
                items.Add(item.Text, item.Image, (s, e) => item.PerformClick());
            }
        }

        private static void AddItem(ToolStripItemCollection items, string text, EventHandler handler, Action action)
        {
            if (handler != null) items.Add(text, null, (s, e) => action());
        }

        /// <summary>
        /// 导出：先触发OnStartExport取得数据，再选择文件写入Excel
        /// </summary>
        private void Export()
        {
            Raise(OnStartExport);
            string file = FileDialogHelper.SaveExcel(string.Format("{0}.xls", string.IsNullOrEmpty(PrintTitle) ? "导出数据" : PrintTitle));
            if (string.IsNullOrEmpty(file) || AllToExport == null) return;
            string error;
            if (AsposeExcelTools.DataTableToExcel2(AllToExport, file, out error))
            {
                MessageUtil.ShowTips("导出成功");
            }
            else
            {
                MessageUtil.ShowError(error);
            }
        }
    }

    /// <summary>
    /// 带分页栏的数据列表控件
    /// </summary>
    public class WinGridViewPager : WinGridView
    {
        private readonly Label lblPage = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly PagerInfo pagerInfo = new PagerInfo();

        public event EventHandler OnPageChanged;

        public PagerInfo PagerInfo
        {
            get { return pagerInfo; }
        }

        public WinGridViewPager()
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30 };
            bar.Controls.Add(PageButton("首页", () => 1));
            bar.Controls.Add(PageButton("上一页", () => pagerInfo.CurrentPageIndex - 1));
            bar.Controls.Add(PageButton("下一页", () => pagerInfo.CurrentPageIndex + 1));
            bar.Controls.Add(PageButton("末页", () => pagerInfo.PageCount));
            bar.Controls.Add(lblPage);
            Controls.Add(bar);
        }

        private Button PageButton(string text, Func<int> page)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += (s, e) =>
            {
                int target = Math.Max(1, Math.Min(pagerInfo.PageCount, page()));
                if (target == pagerInfo.CurrentPageIndex) return;
                pagerInfo.CurrentPageIndex = target;
                if (OnPageChanged != null) OnPageChanged(this, EventArgs.Empty);
            };
            return button;
        }

        public override object DataSource
        {
            get { return base.DataSource; }
            set
            {
                base.DataSource = value;
                lblPage.Text = string.Format("第 {0} / {1} 页，共 {2} 条", pagerInfo.CurrentPageIndex, pagerInfo.PageCount, pagerInfo.RecordCount);
            }
        }
    }

    /// <summary>
    /// 点击列头即可排序的绑定列表
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private ListSortDirection sortDirection;
        private PropertyDescriptor sortProperty;

        public SortableBindingList(IList<T> list) : base(list)
        {
        }

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return isSorted; } }
        protected override ListSortDirection SortDirectionCore { get { return sortDirection; } }
        protected override PropertyDescriptor SortPropertyCore { get { return sortProperty; } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            var sorted = Items.OrderBy(item => prop.GetValue(item), Comparer<object>.Default).ToList();
            if (direction == ListSortDirection.Descending) sorted.Reverse();
            Items.Clear();
            sorted.ForEach(Items.Add);
            isSorted = true;
            sortDirection = direction;
            sortProperty = prop;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
    }
}
