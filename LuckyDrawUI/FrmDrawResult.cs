/*
 * Shows the results of one lucky draw, lets the user browse them by award, and lets the user edit,
 * delete or clear them. On load, LoadDrawDates fills the combo box and settles DrawDesc_ID,
 * falling back to the last draw. LoadAwardsTree then builds one node per award with its result
 * count. DrawDesc_ID is the shared state: the award list and the whole-draw result query filter on
 * it, while per-award queries and clearing use the DrawAwardInfo stored in the selected node's
 * Tag, with quotes doubled by EscapeSql. Selecting a node, changing the draw, or a grid refresh,
 * edit or delete all requery the grid through LoadDrawResults.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MELNEMEX.Framework.Commons;
using MELNEMEX.Framework.ControlUtil;
using MELNEMEX.LuckyDraw.BLL;
using MELNEMEX.LuckyDraw.Entity;
using MELNEMEX.Pager.Entity;

namespace LuckyDrawUI
{
    public partial class FrmDrawResult : BaseDock
    {
        #region 构造及初始
        public FrmDrawResult()
        {
            InitializeComponent();

            // These grid events let the paging control's own toolbar or menu trigger reloads,
            // deletes and edits on this form's data.
            winGridView_drawResult.OnRefresh += new EventHandler(winGridView_drawResult_OnRefresh);
            winGridView_drawResult.OnDeleteSelected += new EventHandler(winGridView_drawResult_OnDeleteSelected);
            winGridView_drawResult.OnEditSelected += new EventHandler(winGridView_drawResult_OnEditSelected);
        }

        void winGridView_drawResult_OnDeleteSelected(object sender, EventArgs e)
        {
            if (MessageUtil.ShowYesNoAndTips("确认删除选中的项吗？")== DialogResult.No)
            {
                return;
            }
            DataGridView dv = winGridView_drawResult.dataGridView1;
            if (dv != null)
            {
                // Deletes one record per selected row, keyed by its ID cell; only the grid is
                // reloaded afterwards, so award node counts keep their old values until
                // LoadAwardsTree runs again, for example from the context menu.
                foreach (DataGridViewRow row in dv.SelectedRows)
                {
                    BLLFactory<DrawResult>.Instance.Delete(row.Cells["ID"].Value.ToString());
                }
            }
            //删除后更新列表
            LoadDrawResults();
        }

        void winGridView_drawResult_OnEditSelected(object sender, EventArgs e)
        {
            DataGridView dv = winGridView_drawResult.dataGridView1;
            // Only the first selected row is edited, even when several are selected.
            if (dv.SelectedRows.Count == 0) return;

            string id = dv.SelectedRows[0].Cells["ID"].Value.ToString();
            if (!string.IsNullOrEmpty(id))
            {
                FrmSetDrawResultStatus frm = new FrmSetDrawResultStatus();
                frm.ID = id;
                // The dialog is modal, so the grid reloads through frm_OnDataSaved while it is
                // still open; a form shown with ShowDialog is not disposed on close, hence the
                // explicit Dispose.
                frm.OnDataSaved += new EventHandler(frm_OnDataSaved);
                frm.ShowDialog();
                frm.Dispose();

            }
        }

        void frm_OnDataSaved(object sender, EventArgs e)
        {
            LoadDrawResults();
        }

        void winGridView_drawResult_OnRefresh(object sender, EventArgs e)
        {
            LoadDrawResults();
        }
        #endregion

        /// <summary>
        /// 转义条件中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // For example "O'Neil" becomes "O''Neil"; null becomes an empty string, so the filter
            // compares against ''.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 加载奖项的树节点
        /// </summary>
        private void LoadAwardsTree()
        {
            string cond = string.Format("DrawDesc_ID='{0}'", EscapeSql(DrawDesc_ID));
            List<DrawAwardInfo> data = BLLFactory<DrawAward>.Instance.Find(cond);

            // The designer's placeholder prize nodes are discarded, and the tree is rebuilt with
            // one root and one child per award of the current draw.
            treeView1.Nodes.Clear();
            TreeNode node = treeView1.Nodes.Add("奖项设定");

            //加载相关的奖项
            foreach (DrawAwardInfo info in data)
            {
                string cond_resultNum = string.Format("DrawDesc_ID='{0}' and AwardsType='{1}'", 
                    EscapeSql(info.DrawDesc_ID), EscapeSql(info.AwardsType));
                // Runs one count query per award; an award "一等奖" with 3 results gets the text
                // "一等奖(3)". The Tag holds the DrawAwardInfo later read by getCondition and
                // button1_Click.
                int lngResultAwardsNum = BLLFactory<DrawResult>.Instance.GetRecordCount(cond_resultNum);

                string text = string.Format("{0}({1})", info.AwardsType, lngResultAwardsNum);
                TreeNode awardNode = new TreeNode(text);
                awardNode.Tag = info;
                node.Nodes.Add(awardNode);
            }
            treeView1.ExpandAll();
        }



        /// <summary>
        /// 座席抽奖查询条件
        /// </summary>
        /// <returns></returns>
        private string getCondition()
        {
            // The root node has no Tag, so selecting it, or nothing, returns "", which
            // LoadDrawResults treats as all results of the current draw.
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Tag != null)
            {
                DrawAwardInfo info = treeView1.SelectedNode.Tag as DrawAwardInfo;
                if (info != null)
                {
                    string con = string.Format("DrawDesc_ID='{0}' and AwardsType='{1}'", EscapeSql(info.DrawDesc_ID), EscapeSql(info.AwardsType));
                    return con;
                }
            }
            return "";
        }



        /// <summary>
        /// 节点值更新
        /// </summary>
        public void LoadDrawResults()
        {


            //1.先取得自定义字段的映射
            winGridView_drawResult.DisplayColumns =
                "ID,DrawNo,UserName,AwardsType,AwardsContent,ObtainTime,Status,Note";
            // Aliases turn field names into the grid's column headers and are re-added on every
            // load.
            winGridView_drawResult.AddColumnAlias("ID", "编号");
            winGridView_drawResult.AddColumnAlias("UserName", "姓名");
            winGridView_drawResult.AddColumnAlias("AwardsType", "奖项等级");
            winGridView_drawResult.AddColumnAlias("AwardsContent", "奖品");
            winGridView_drawResult.AddColumnAlias("ObtainTime", "中奖时间");
            winGridView_drawResult.AddColumnAlias("Status", "状态");
            winGridView_drawResult.AddColumnAlias("Note", "备注");
            winGridView_drawResult.AddColumnAlias("DrawNo", "抽奖号");


            string strWhere = getCondition();
            if (string.IsNullOrEmpty(strWhere))
            {
                //如果条件为空，则查询当前抽奖的所有结果
                strWhere = string.Format("DrawDesc_ID='{0}'", EscapeSql(DrawDesc_ID));
            }
            DataTable data = BLLFactory<DrawResult>.Instance.FindToDataTable(strWhere);

            winGridView_drawResult.DataSource = data;
        }



        /// <summary>
        /// 值改变
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            LoadDrawResults();
        }



        /// <summary>
        /// 父窗体加载
        /// </summary>
        private void FrmDrawResult_Load(object sender, EventArgs e)
        {
            // Skipping the BLL calls in design mode keeps the form designer from running queries.
            if (DesignMode == false)
            {
                LoadDrawDates();
                LoadAwardsTree();
            }
        }



        /// <summary>
        /// 抽奖时间
        /// </summary>
        private void LoadDrawDates()
        {
            comboBox_drawDate.Items.Clear();
            List<DrawDescInfo> dl = BLLFactory<DrawDesc>.Instance.GetAll();
            foreach (DrawDescInfo d in dl)
            {
                comboBox_drawDate.Items.Add(new CListItem(d.DrawName, d.ID));
            }
            // An ID set by the caller is kept; otherwise the last draw is used, and if there is
            // none, DrawDesc_ID stays empty.
            if (string.IsNullOrEmpty(DrawDesc_ID))
            {
                DrawDescInfo info = BLLFactory<DrawDesc>.Instance.FindLast();
                if (info != null)
                {
                    DrawDesc_ID = info.ID;
                }
            }
            // DrawDesc_ID is assigned before the combo selection, so if the selection raises
            // SelectedIndexChanged, the handler's equality check stops a second load.
            CListItem.SetComboBoxItem(comboBox_drawDate, DrawDesc_ID);
        }



        /// <summary>
        /// 选择抽奖
        /// </summary>
        private void comboBox_drawDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 加载时选中的就是当前抽奖，不必重新加载
            string drawDescId = CListItem.GetComboBoxValue(comboBox_drawDate);
            if (drawDescId == DrawDesc_ID) return;
            // The tree is rebuilt before the results, so the old selection is gone and
            // getCondition falls back to the whole new draw.
            DrawDesc_ID = drawDescId;
            LoadAwardsTree();
            LoadDrawResults();
        }



        /// <summary>
        /// 重置按钮
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Only an award node, one whose Tag is set, can be cleared; the root node or no
            // selection returns silently.
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.Tag == null)
            {
                return;
            }
            DrawAwardInfo info = treeView1.SelectedNode.Tag as DrawAwardInfo;
            if (info == null)
            {
                return;
            }

            if (MessageUtil.ShowYesNoAndTips("确定要将抽奖记录置为清零吗？") == DialogResult.No)
            {
                return;
            }

            try
            {
                string cond = string.Format("DrawDesc_ID='{0}' and AwardsType='{1}'", EscapeSql(info.DrawDesc_ID), EscapeSql(info.AwardsType));
                // Removes every result of this award in this draw. The grid is reloaded first,
                // while the award is still selected, and then the tree is rebuilt to refresh the
                // counts, which clears the selection.
                BLLFactory<DrawResult>.Instance.DeleteByCondition(cond);

                winGridView_drawResult_OnRefresh(null,null);
                LoadAwardsTree();
            }
            catch (Exception ex)
            {
                // On failure the error is logged and shown, and neither the grid nor the tree is
                // reloaded.
                LogTextHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
        }



        /// <summary>
        /// 上下文菜单栏 刷新
        /// </summary>
        private void _reflashToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the tree and its counts are rebuilt; the grid keeps its rows until a node is
            // selected or the grid is refreshed.
            LoadAwardsTree();
        }
    }
}
