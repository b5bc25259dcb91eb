/*
 * Staff records are listed in a paged grid, filtered by five text boxes, and edited, deleted,
 * imported and exported. The designer buttons and the pager's own events all route to these
 * handlers. Almost every handler ends by calling BindData. BindData rebuilds the filter from the
 * text boxes on each call, so the grid always reflects the current box contents and the pager's
 * current page. The import and export paths share the same Chinese column headers, so a file
 * written by export carries every column that import reads back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MELNEMEX.LuckyDraw.UILibrary;
using MELNEMEX.Framework.Commons;
using MELNEMEX.LuckyDraw.BLL;
using MELNEMEX.LuckyDraw.Entity;
using MELNEMEX.Pager.Entity;
using System.IO;

namespace LuckyDrawUI
{
    /// <summary>
    /// 员工信息展示界面
    /// </summary>
    public partial class FrmDrawStaff : BaseDock
    {
        /// <summary>
        /// Inserted after 参加抽奖人员 in both the import template name and the suggested export file
        /// name.
        /// </summary>
        private string Title;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmDrawStaff()
        {
            InitializeComponent();

            // The pager's built-in toolbar and menu actions go to the same handlers as this form's
            // buttons, so both entry points behave identically.
            winGridViewPager1.OnPageChanged += new EventHandler(winGridViewPager1_OnPageChanged);
            winGridViewPager1.OnStartExport += new EventHandler(tsmiExportToExcel_Click);
            winGridViewPager1.OnAddNew += new EventHandler(btn_new_Click);
            winGridViewPager1.OnEditSelected += new EventHandler(btn_edit_Click);
            winGridViewPager1.OnDeleteSelected += new EventHandler(btn_delete_Click);
            winGridViewPager1.OnRefresh += new EventHandler(btn_refurbish_Click);
        }

        /// <summary>
        /// 设置GridView列宽
        /// </summary>
        private void dataGridView1_DataBindingComplete(object   sender,   DataGridViewBindingCompleteEventArgs e)
        {
            // The fixed indexes up to 15 assume sixteen columns, a layout BindData no longer
            // lists, so this handler is not registered. The guard only skips the call made before
            // any column exists.
            if (winGridViewPager1.dataGridView1.Columns.Count > 0)
            {
                winGridViewPager1.dataGridView1.Columns[4].Width=100;
                winGridViewPager1.dataGridView1.Columns[5].Width = 100;
                winGridViewPager1.dataGridView1.Columns[7].Width = 100;
                winGridViewPager1.dataGridView1.Columns[8].Width = 100;
                winGridViewPager1.dataGridView1.Columns[10].Width = 100;
                winGridViewPager1.dataGridView1.Columns[12].Width = 100;
                winGridViewPager1.dataGridView1.Columns[15].Width = 100;
            }
        }

        /// <summary>
        /// Called by the BaseDock host when the form loads, filling the grid with the first page.
        /// </summary>
        public override void FormOnLoad()
        {
            BindData();
        }

        private void ConfigUserRight()
        {
        }

        /// <summary>
        /// 刷新数据。
        /// </summary>
        private void btn_refurbish_Click(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 删除数据。
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            // Answering No leaves the records untouched; any other answer proceeds.
            if (MessageUtil.ShowYesNoAndTips("确定要删除所选中记录吗") == DialogResult.No)
            {
                return;
            }
            DataGridView dgv = winGridViewPager1.dataGridView1;
            if (dgv != null)
            {
                // Each selected row is deleted by its ID cell, one call per row. The grid is
                // rebound once after the loop, not per row.
                foreach (DataGridViewRow dgvRow in dgv.SelectedRows)
                {
                    BLLFactory<DrawStaff>.Instance.Delete(dgvRow.Cells["ID"].Value.ToString());
                }
            }
            BindData();
        }

        /// <summary>
        /// 编辑数据。
        /// </summary>
        private void btn_edit_Click(object sender, EventArgs e)
        {
            DataGridView dgv = winGridViewPager1.dataGridView1;
            if (dgv.SelectedRows.Count == 0) return;
            // Only the first selected row is edited, even when several are selected.
            String ID = dgv.SelectedRows[0].Cells["ID"].Value.ToString();

            List<string> IDList = new List<string>();
            if (dgv != null)
            {
                // Collects the IDs of every row currently in the grid, which is only the current
                // page. The edit form receives these alongside the chosen ID.
                foreach (DataGridViewRow dgvRow in dgv.Rows)
                {
                    IDList.Add(dgvRow.Cells["ID"].Value.ToString());
                }
            }

            if (!String.IsNullOrEmpty(ID))
            {
                FrmEditDrawStaff frmEdit = new FrmEditDrawStaff();
                frmEdit.ID = ID;
                frmEdit.IDList = IDList;
                // The grid refreshes both on each save raised by the edit form and again when the
                // dialog closes with OK.
                frmEdit.OnDataSaved += new EventHandler(frmEditDrawStaffOnDataSaved);
                if (DialogResult.OK == frmEdit.ShowDialog())
                {
                    BindData();
                }
            }
        }

        /// <summary>
        /// 保存数据后
        /// </summary>
        private void frmEditDrawStaffOnDataSaved(object sender, EventArgs e)
        {
            BindData();
        }

        private void tsmiPrintPreview2_Click(object sender, EventArgs e)
        {
            // Opens the same new-record dialog as the New button.
            btn_new_Click(null, null);
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void tsmiExportToExcel_Click(object sender, EventArgs e)
        {
            string sql = BuildQuerySQL();

            // Gives the pager the whole matching result as an unpaged table, so its export covers
            // every row that fits the filters, not just the visible page.
            winGridViewPager1.AllToExport = BLLFactory<DrawStaff>.Instance.FindToDataTable(sql);
        }

        /// <summary>
        /// 刷新数据。
        /// </summary>
        private void winGridViewPager1_OnPageChanged(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        /// <returns></returns>
        private string BuildQuerySQL()
        {
            SearchCondition sc = new SearchCondition();

            // Every box is matched with Like. The five conditions are combined by SearchCondition
            // into one clause.
            sc.AddCondition("UserName", tb_UserName.Text, SqlOperator.Like);
            sc.AddCondition("Sex", tb_Sex.Text, SqlOperator.Like);
            sc.AddCondition("Rank", tb_Rank.Text, SqlOperator.Like);
            sc.AddCondition("Note", tb_Note.Text, SqlOperator.Like);

            sc.AddCondition("Status", tb_Status.Text, SqlOperator.Like );
            // Removes the WHERE keyword so that only the bare condition text is returned.
            // FindWithPager and FindToDataTable take this fragment.
            string sql = sc.BuildConditionSql().Replace("WHERE", "");

            return sql;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            // Skips the data access while the form is opened in the Visual Studio designer.
            if (!this.DesignMode)
            {
                winGridViewPager1.DisplayColumns = "ID,UserName,Sex,Rank,Note,Status";
                // ID is kept in DisplayColumns so that delete and edit can read the row's ID cell,
                // but its header text is empty.
                winGridViewPager1.AddColumnAlias("ID", "");
                winGridViewPager1.AddColumnAlias("UserName", "姓名");
                winGridViewPager1.AddColumnAlias("Sex", "性别");
                winGridViewPager1.AddColumnAlias("Rank", "职务");
                winGridViewPager1.AddColumnAlias("Note", "备注");
                winGridViewPager1.AddColumnAlias("Status", "状态");
     
                string sql = BuildQuerySQL();
            
                   // PagerInfo supplies the page to fetch. The filter fragment limits which
                   // records are counted and paged.
                   List<DrawStaffInfo> list = BLLFactory<DrawStaff>.Instance.FindWithPager(sql, winGridViewPager1.PagerInfo);
                   // Wrapping the list in SortableBindingList lets grid column headers sort the
                   // loaded page.
                   winGridViewPager1.DataSource = new MELNEMEX.Pager.WinControl.SortableBindingList<DrawStaffInfo>(list);

                winGridViewPager1.PrintTitle = "员工信息表";
            }
        }
        #region 简单的查询

        /// <summary>
        /// 简单的查询
        /// </summary>
        private void btn_query_Click(object sender, EventArgs e)
        {
            BindData();
        }


        /// <summary>
        /// 按下回车键时查询
        /// </summary>
        private void tb_KeyUp(object sender, KeyEventArgs e)
        {
            // The Enter key in any of the five filter boxes runs the same query as the Query
            // button.
            if (e.KeyCode == Keys.Return)
            {
                btn_query_Click(null, null);
            }
        }

        #endregion


        /// <summary> 
        /// 新建员工信息_
        /// </summary>
        private void btn_new_Click(object sender, EventArgs e)
        {
            // Unlike editing, no ID is set, so the dialog opens for a new record.
            FrmEditDrawStaff frmEdit = new FrmEditDrawStaff();                 
            frmEdit.OnDataSaved += new EventHandler(frmEditDrawStaffOnDataSaved);
            if (DialogResult.OK == frmEdit.ShowDialog())
            {
                BindData();
            }
        }

        /// <summary>
        /// 导入Excel数据
        /// </summary>
        private void tsmiInExcelData_Click(object sender, EventArgs e)
        {
            //导入Excel
            string templateFileName = string.Format("参加抽奖人员{0}.xls", Title);
            FrmImportExcelData frmImport = new FrmImportExcelData();

            // The template file is expected in the application's startup folder under the
            // formatted name.
            frmImport.SetTemplate(templateFileName,
                Path.Combine(Application.StartupPath, templateFileName));
            // FrmImportExcelData calls OnDataSave for each data row it reads. It raises
            // OnRefreshData so the grid can be rebound.
            frmImport.OnDataSave += new FrmImportExcelData.SaveDataHandler(OnDataSave);
            frmImport.OnRefreshData += new EventHandler(frmImport_OnRefreshData);
            frmImport.ShowDialog();
        }


        /// <summary>
        /// 保存数据后要刷新数据。
        /// </summary>
        void frmImport_OnRefreshData(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 保存导入的数据行。
        /// </summary>
        private bool OnDataSave(System.Data.DataRow data)
        {
            DrawStaffInfo item = new DrawStaffInfo();

            // The header names must match the sheet exactly; the DataRow indexer throws if a
            // column is missing. A DBNull cell becomes an empty string.
            item.UserName = data["员工姓名"].ToString();
            item.Sex = data["性别"].ToString();
            item.Rank = data["职务"].ToString();

            item.Note = data["备注"].ToString();
            item.Status = data["状态"].ToString();

            // The import form receives Insert's result for this row.
            return BLLFactory<DrawStaff>.Instance.Insert(item);
        }

        /// <summary>
        /// 导出Excel数据
        /// </summary>
        private void tsmiOutExcel_Click(object sender, EventArgs e)
        {
            // An empty result means the save dialog was cancelled, and nothing is exported.
            string filename = FileDialogHelper.SaveExcel(string.Format("参加抽奖人员{0}.xls", Title));
            if(!string.IsNullOrEmpty(filename))
            {
                // Unlike the pager's export, GetAll ignores the filter boxes, so every staff
                // record is written.
                List<DrawStaffInfo> list = BLLFactory<DrawStaff>.Instance.GetAll();

                System.Data.DataTable dtLocal = DataTableHelper.CreateTable("序号,员工姓名,性别,职务,备注,状态");
                System.Data.DataRow drLocal;
                // The numbering starts at 1 and rises by one per row. For three records the 序号
                // column reads 1, 2 and 3.
                int index = 1;
                for (int i = 0; i < list.Count; i++)
                {
                    drLocal = dtLocal.NewRow();
                    
                    drLocal["序号"] = index++;
                    drLocal["员工姓名"] = list[i].UserName ;
                    drLocal["性别"] = list[i].Sex ;
                    drLocal["职务"] = list[i].Rank ;
                    drLocal["备注"] = list[i].Note  ;
                    drLocal["状态"] = list[i].Status  ;

                    dtLocal.Rows.Add(drLocal);
                }
                try
                {
                    string errorInfo = "";
                    // Failures that the helper reports through errorInfo are shown as an error.
                    // Thrown exceptions are logged and their message shown in the catch below.
                    AsposeExcelTools.DataTableToExcel2(dtLocal, filename, out errorInfo);
                    if (!string.IsNullOrEmpty(errorInfo))
                        MessageUtil.ShowError(string.Format("数据导出Excel表格失败：{0}！", errorInfo));
                    else
                    {
                        if (MessageUtil.ShowYesNoAndTips("数据导出成功，是否要打开文件吗?") == DialogResult.Yes)
                        {
                            // Opens the saved file with whatever program the system associates
                            // with .xls.
                            System.Diagnostics.Process.Start(filename);
                        }
                    }
                }
                catch(Exception ex)
                {
                    LogTextHelper.Error(ex);
                    MessageUtil.ShowError(ex.Message);
                }
            }
        }

    }
}
