/*
 * Shows the winners recorded for one draw and one award level in a paged grid, and lets the user
 * delete or edit them. Load fills the draw combo with all draws, picks the last draw when
 * DrawDesc_ID is empty, then queries results filtered by DrawDesc_ID and AwardsType. Changing the
 * combo, refreshing the grid, saving in the status dialog and deleting all rerun the same
 * WinGridViewRefresh query. That query reads the two public fields as shared state.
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
using MELNEMEX.Pager.WinControl;

namespace LuckyDrawUI
{
    /// <summary>
    /// 简洁奖项列表界面
    /// </summary>
    public partial class FrmSimpleDrawResult : BaseDock
    {
        /// <summary>
        /// 奖项ID
        /// </summary>
        public string DrawDesc_ID = "";
        /// <summary>
        /// 奖项等级
        /// </summary>
        public string AwardsType = "";

        /// <summary>
        /// 初始化
        /// </summary>
        public FrmSimpleDrawResult()
        {
            InitializeComponent();

            // The grid raises these for its own refresh, edit and delete actions, and each path
            // ends in WinGridViewRefresh.
            winGridViewPager1.OnRefresh += new EventHandler(winGridViewPager1_OnRefresh);
            winGridViewPager1.OnEditSelected += new EventHandler(winGridViewPager1_OnEditSelected);
            winGridViewPager1.OnDeleteSelected += new EventHandler(winGridViewPager1_OnDeleteSelected);

            // Column widths are set here because the grid's columns exist only after binding.
            winGridViewPager1.dataGridView1.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dataGridView1_DataBindingComplete);

        }

        /// <summary>
        /// 删除中奖者
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void winGridViewPager1_OnDeleteSelected(object sender, EventArgs e)
        {
            if (MessageUtil.ShowYesNoAndTips("注意:确认删除该中奖人员吗？") == DialogResult.No)
            {
                return;
            }
            DataGridView dgv = winGridViewPager1.dataGridView1;
            if (dgv != null)
            {
                // Each selected row is deleted by the value in its ID column, one call per row,
                // and the grid is reloaded once after the loop.
                foreach (DataGridViewRow dgvr in dgv.SelectedRows)
                {
                    BLLFactory<DrawResult>.Instance.Delete(dgvr.Cells["ID"].Value.ToString());
                }
            }
            
            WinGridViewRefresh();
        }

        void winGridViewPager1_OnEditSelected(object sender, EventArgs e)
        {

            DataGridView dgv = winGridViewPager1.dataGridView1;
            // Only the first selected row is edited; with nothing selected, nothing happens.
            if (dgv.SelectedRows.Count == 0)
                return;
            string drawResultId = dgv.SelectedRows[0].Cells["ID"].Value.ToString();
            if (string.IsNullOrEmpty(drawResultId)) return;

            //设置中奖人员的状态(是否中奖，是否领奖)
            FrmSetDrawResultStatus frmSet = new FrmSetDrawResultStatus();
            frmSet.ID = drawResultId;
            // The grid reloads only if the dialog raises OnDataSaved; the dialog is disposed once
            // ShowDialog returns.
            frmSet.OnDataSaved += new EventHandler(frmSet_OnDataSaved);
            frmSet.ShowDialog();
            frmSet.Dispose();
        }

        void frmSet_OnDataSaved(object sender, EventArgs e)
        {
            WinGridViewRefresh();
        }

        void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgvSource = winGridViewPager1.dataGridView1;
            // Binding can finish with no columns, so widths are set only when some exist; the
            // names used here match the DisplayColumns list set in WinGridViewRefresh.
            if (dgvSource != null && dgvSource.Columns.Count > 0)
            {
                dgvSource.Columns["DrawNo"].Width = 150;
                dgvSource.Columns["AwardsContent"].Width = 150;
                dgvSource.Columns["UserName"].Width = 150;
                dgvSource.Columns["Status"].Width = 150;
                dgvSource.Columns["Note"].Width = 200;
            }
        }


        void winGridViewPager1_OnRefresh(object sender, EventArgs e)
        {
            WinGridViewRefresh();
        }

        /// <summary>
        /// 数据列表刷新
        /// </summary>
        void WinGridViewRefresh()
        {
            // Display columns and aliases are reset on every refresh, and ID stays in the list
            // because delete and edit read it from the selected rows.
            winGridViewPager1.DisplayColumns = "ID,DrawNo,AwardsContent,UserName,Status,Note";

            //主键,在中奖人员列表，可以删除或编辑
            winGridViewPager1.AddColumnAlias("ID", "标识");
            winGridViewPager1.AddColumnAlias("DrawNo", "抽奖号");
            winGridViewPager1.AddColumnAlias("AwardsContent", "奖品");
            winGridViewPager1.AddColumnAlias("UserName", "姓名");
            winGridViewPager1.AddColumnAlias("Status", "状态");
            winGridViewPager1.AddColumnAlias("Note", "备注");
           

            lblResult.Text = string.Format("中奖列表:{0}", AwardsType);
            // Both values are quote-escaped before being placed in the filter; an empty
            // DrawDesc_ID gives DrawDesc_ID='' and matches only rows holding that value.
            string where = string.Format("DrawDesc_ID='{0}' and AwardsType='{1}' ", EscapeSql(DrawDesc_ID), EscapeSql(AwardsType));

            if (!string.IsNullOrEmpty(where))
            {
                DataTable dt = BLLFactory<DrawResult>.Instance.FindToDataTable(where);
                winGridViewPager1.DataSource = dt;

            }
        }

        /// <summary>
        /// 转义条件值中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubling single quotes keeps a value inside its quoted literal, e.g. O'Neil becomes
            // O''Neil; null stays null, which string.Format prints as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        void dtv_TreeNodeMouseClick(object sender, TreeViewEventArgs e)
        {
            WinGridViewRefresh();
        }


        private void FrmSimpleDrawResult_Load(object sender, EventArgs e)
        {
            // The DesignMode check keeps the designer from running database queries when the form
            // is opened for layout.
            if (DesignMode == false)
            {
                DisplayDraw();
                WinGridViewRefresh();
            }

        }

        /// <summary>
        /// 绑定抽奖列表信息
        /// </summary>
        private void DisplayDraw()
        {
            cboDraw.Items.Clear();

            List<DrawDescInfo> list = BLLFactory<DrawDesc>.Instance.GetAll();
            foreach (DrawDescInfo model in list)
            {
                cboDraw.Items.Add(new CListItem(model.DrawName, model.ID));
            }
            //第一次进来，抽奖列表未设置，则选中最近的一次抽奖
            if (string.IsNullOrEmpty(DrawDesc_ID))
            {
                DrawDescInfo lastRecord = BLLFactory<DrawDesc>.Instance.FindLast();
                if (lastRecord != null)
                {
                    // DrawDesc_ID is set before the combo selection, so the SelectedIndexChanged
                    // handler sees an unchanged ID and skips a second query; Load then runs the
                    // refresh itself.
                    DrawDesc_ID = lastRecord.ID;
                }
            }

            CListItem.SetComboBoxItem(cboDraw, DrawDesc_ID);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelList_Click(object sender, EventArgs e)
        {
            if (MessageUtil.ShowYesNoAndTips("确认删除该类中奖人员吗？") == DialogResult.No)
            {
                return;
            }
            try
            {
                string where = string.Format("DrawDesc_ID='{0}' and AwardsType='{1}' ", EscapeSql(DrawDesc_ID), EscapeSql(AwardsType));
                // Removes every result for the current draw and award level in one call, using the
                // same filter the grid uses.
                BLLFactory<DrawResult>.Instance.DeleteByCondition(where);

                WinGridViewRefresh();
            }
            catch (Exception ex)
            {
                // Failures are logged and shown to the user, and the form stays open.
                LogTextHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 选择抽奖
        /// </summary>
        private void cboDraw_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 加载时选中的就是当前抽奖，不必重新加载
            string drawDescId = CListItem.GetComboBoxValue(cboDraw);
            // AwardsType is kept, so switching draws shows the same award level for the newly
            // chosen draw.
            if (drawDescId == DrawDesc_ID) return;
            DrawDesc_ID = drawDescId;
            WinGridViewRefresh();
        }

        private void btnAddDrawResult_Click(object sender, EventArgs e)
        {
            FrmDrawResult frm = new FrmDrawResult();
            // The result-generating dialog is modal and is disposed when it closes.
            frm.ShowDialog();
            frm.Dispose();
        }

    }
}
