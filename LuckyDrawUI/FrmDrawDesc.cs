using System;
using MELNEMEX.Framework.Commons;
using MELNEMEX.LuckyDraw.Entity;
using MELNEMEX.LuckyDraw.BLL;
using System.Windows.Forms;
using MELNEMEX.LuckyDraw;
using MELNEMEX.Pager.Entity;
using MELNEMEX.Pager.WinControl;

namespace LuckyDrawUI
{
    public partial class FrmDrawDesc : BaseForm
    {
        public FrmDrawDesc()
        {

            InitializeComponent();
            // The license check and the drag support are set up only at run time, not in the
            // designer.
            if (!this.DesignMode)
            {
                MELNEMEX.Pager.WinControl.MyConstants.License = "YOUR_LICENSE_KEY";
                CheckLicense();
                // TreeView 拖放功能实现
                TreeViewDrager drager = new TreeViewDrager(this.tv1);
                drager.TreeImageList = this.imageList1;
                // The drop handler returns false for every destination and source pair without
                // looking at the nodes.
                drager.ProcessDragNode += new ProcessDragNodeEventHandler((destNode, sourceNode) =>
                {
                    return false;
                });
            }
        }


        private void FrmDrawDesc_Load(object sender, EventArgs e)
        {
            // The designer can run Load. Skipping here keeps data access and handler wiring out of
            // design time.
            if (this.DesignMode)
            {
                return;
            }
            init_tree();
            // Clearing the label text makes the add, batch-add and clear actions refuse until a
            // node is picked. The Tag stays null, so the first grid load has no activity filter
            // and shows all records.
            lblShowCate.Text = string.Empty;

            update_datagridview();
            this.winGridView1.OnStartExport += new EventHandler(winGridView1_OnStartExport);
            this.winGridView1.OnEditSelected += new EventHandler(winGridView1_OnEditSelected);
            this.winGridView1.OnAddNew += new EventHandler(winGridView1_OnAddNew);
            this.winGridView1.OnDeleteSelected += new EventHandler(winGridView1_OnDeleteSelected);
            this.winGridView1.OnRefresh += new EventHandler(winGridView1_OnRefresh);
            this.winGridView1.AppendedMenu = this.ccMenu_WinGridView;

            // Runs after each rebinding. The Count guard skips an empty binding. When any columns
            // exist, all four named columns must exist, or the indexer fails.
            this.winGridView1.dataGridView1.DataBindingComplete += (o1, e1) =>
                {
                    var dgv = this.winGridView1.dataGridView1;
                    if (dgv != null && dgv.Columns.Count > 0)
                    {
                        dgv.Columns["DrawNo"].Width = 100;
                        dgv.Columns["UserName"].Width = 150;
                        dgv.Columns["EditTime"].Width = 100;
                        dgv.Columns["Note"].Width = 200;
                    }
                };
        }

        void winGridView1_OnRefresh(object sender, EventArgs e)
        {
            update_datagridview();
        }

        /// <summary>
        /// The buttons reuse this handler by passing the inner DataGridView as sender. Any other
        /// sender makes the handler do nothing after the confirmation.
        /// </summary>
        void winGridView1_OnDeleteSelected(object sender, EventArgs e)
        {
            if (MessageUtil.ShowYesNoAndTips("您确定要删除选中的记录么？注意：删除是无法恢复的。") == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            var dgv = (sender as DataGridView);
            if (dgv != null)
            {
                // Each selected row is deleted by its ID cell, and the grid is reloaded once after
                // the loop.
                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    BLLFactory<DrawNumber>.Instance.Delete(row.Cells["ID"].Value.ToString());
                }
                update_datagridview();
            }
        }

        void winGridView1_OnEditSelected(object sender, EventArgs e)
        {
            var dgv = (sender as DataGridView);
            if (dgv != null)
            {
                // The break means only the first selected row is edited, even when several are
                // selected.
                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    FrmEditDrawNumber frmEdit = new FrmEditDrawNumber();

                    frmEdit.ID = row.Cells["ID"].Value.ToString();
                    frmEdit.LoginID = LoginID ;
                    // The grid is reloaded on each save the dialog reports and again when it
                    // closes with OK.
                    frmEdit.OnDataSaved += (o, e1) =>
                    {
                        update_datagridview();
                    };
                    if (DialogResult.OK == frmEdit.ShowDialog())
                    {
                        update_datagridview();
                    }
                    break;
                }
            }
        }

        void winGridView1_OnAddNew(object sender, EventArgs e)
        {
            // An empty label text means no activity is selected, which is the state Load sets.
            if (lblShowCate.Text.Length == 0)
            {
                MessageUtil.ShowTips("请先选择抽奖活动");
                return;
            }
            FrmEditDrawNumber frmEdit = new FrmEditDrawNumber();
            // The new record's activity is passed as both the display name and the ID in the Tag.
            frmEdit.txtDrawDesc.Text = lblShowCate.Text;
            frmEdit.txtDrawDesc.Tag = lblShowCate.Tag;
            frmEdit.LoginID = LoginID;
            frmEdit.OnDataSaved += (o, e1) =>
            {
                update_datagridview();
            };
            if (DialogResult.OK == frmEdit.ShowDialog())
            {
                update_datagridview();
            }
        }

        void winGridView1_OnStartExport(object sender, EventArgs e)
        {
            // Export uses the same filter as the grid but loads every matching record into
            // AllToExport, not just the current page.
            string search_condition = get_search_condition_sql();
            this.winGridView1.AllToExport = BLLFactory<DrawNumber>.Instance.FindToDataTable(search_condition);
        }

        void winGridView1_OnSearched(object sender, EventArgs e)
        {
            update_datagridview();
        }

        /// <summary>
        /// 获取搜索条件的SQL语句
        /// 注意：其中过滤掉了where关键字，如：SearchCondition.BuildConditionSql()；
        /// </summary>
        /// <returns></returns>
        private string get_search_condition_sql()
        {
            SearchCondition sc = new SearchCondition();
            // With no node selected the condition list stays empty, so the query matches every
            // record. With a node whose Tag is 5, the result filters DrawDesc_ID equal to 5.
            if (lblShowCate.Tag != null)
            {
                sc.AddCondition("DrawDesc_ID", lblShowCate.Tag.ToString(), SqlOperator.Equal);
            }
            // The keyword is stripped because FindToDataTable takes the condition body only.
            string search_condition_sql = sc.BuildConditionSql().Replace("WHERE", "");
            return search_condition_sql;
        }
        
        /// <summary>
        ///  搜索数据并绑定到datagridview
        /// </summary>
        private void update_datagridview()
        {
            if (this.DesignMode) return;
            // The shown columns and their aliases are set again before each load, so every binding
            // shows the same headers.
            this.winGridView1.DisplayColumns = "ID,DrawDesc_ID,DrawNo,UserName,EditTime,Note";
            this.winGridView1.AddColumnAlias("ID", "ID");
            this.winGridView1.AddColumnAlias("DrawDesc_ID", "所属类别");
            this.winGridView1.AddColumnAlias("DrawNo", "奖项编号");
            this.winGridView1.AddColumnAlias("UserName", "幸运人姓名");
            this.winGridView1.AddColumnAlias("EditTime", "创建时间");
            this.winGridView1.AddColumnAlias("Note", "备注");
            string search_condition_sql = get_search_condition_sql();
            System.Data.DataTable datasource = BLLFactory<DrawNumber>.Instance.FindToDataTable(search_condition_sql);
            this.winGridView1.DataSource = datasource;
        }

        void winGridView1_OnCurrentPageIndexChange(object sender, EventArgs e)
        {
            update_datagridview();
        }

        private void init_tree()
        {
            // Clearing replaces the nodes the designer built. Each activity from GetAll becomes a
            // flat top-level node with image index 1.
            this.tv1.Nodes.Clear();
            this.tv1.BeginUpdate();
            var listCates = BLLFactory<DrawDesc>.Instance.GetAll();
            foreach (DrawDescInfo p in listCates)
            {
                TreeNode node = new TreeNode(p.DrawName, 1, 1);
                // The activity ID in the Tag is what the selection, edit and delete handlers read
                // back.
                node.Tag = p.ID;
                this.tv1.Nodes.Add(node);
            }

            this.tv1.EndUpdate();
            this.tv1.ExpandAll();
        }

        private void tv1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Nodes without a Tag are ignored, so the label and the filter keep the last selected
            // activity.
            if (e.Node.Tag != null)
            {
                lblShowCate.Text = e.Node.Text;
                lblShowCate.Tag = e.Node.Tag;
                this.update_datagridview();
            }
        }

        private void btnAddNumber_Click(object sender, EventArgs e)
        {
            winGridView1_OnAddNew(winGridView1.dataGridView1, null);
        }

        private void btnEditNumber_Click(object sender, EventArgs e)
        {
            winGridView1_OnEditSelected(winGridView1.dataGridView1, null);
        }

        private void btnDeleteNumber_Click(object sender, EventArgs e)
        {
            winGridView1_OnDeleteSelected(winGridView1.dataGridView1, null);
        }

        private void toolStripMenuItem_BatchAdd_Click(object sender, EventArgs e)
        {
            FrmEditDrawDesc frm = new FrmEditDrawDesc();
            frm.LoginID = LoginID;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                init_tree();
            }
        }

        private void toolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            var node = this.tv1.SelectedNode;
            // An activity is deleted only when it has no lucky records. Its award and result
            // records with the same DrawDesc_ID are deleted after it.
            if (node != null && node.Tag != null)
            {
                string id = node.Tag.ToString();
                string condition = string.Format("DrawDesc_ID='{0}'", id);
                int count = BLLFactory<DrawNumber>.Instance.Find(condition).Count;
                if (count > 0)
                {
                    MessageUtil.ShowError("该抽奖活动下还有幸运记录，请先清除后再删除");
                    return;
                }
                string message = string.Format("您确定要删除抽奖活动【{0}】么？注意：删除是无法恢复的。", node.Text);
                if (MessageUtil.ShowYesNoAndWarning(message) == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        BLLFactory<DrawDesc>.Instance.Delete(id);
                        BLLFactory<DrawAward>.Instance.DeleteByCondition(condition);
                        BLLFactory<DrawResult>.Instance.DeleteByCondition(condition);
                        // The tree is rebuilt only when all three deletes succeed. A failure is
                        // logged and shown, and later deletes are not run.
                        init_tree();
                    }
                    catch (Exception ex)
                    {
                        LogTextHelper.Error(ex);
                        MessageUtil.ShowError(ex.Message);
                    }
                }
            }
        }

        private void toolStripMenuItem_Refresh_Click(object sender, EventArgs e)
        {
            init_tree();
        }

        private void toolStripMenuItem_Edit_Click(object sender, EventArgs e)
        {
            var node = this.tv1.SelectedNode;
            if (node != null && node.Tag != null)
            {
                string id = node.Tag.ToString();
                // The editor opens only if the activity still exists in storage. On OK both the
                // tree and the grid reload, because the name and the records may have changed.
                DrawDescInfo info = BLLFactory<DrawDesc>.Instance.FindByID(id);
                if (info != null)
                {
                    FrmEditDrawDesc frm = new FrmEditDrawDesc();
                    frm.ID = id;
                    frm.LoginID = LoginID;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        init_tree();
                        update_datagridview();
                    }
                }
            }
        }

        private void tv1_MouseUp(object sender, MouseEventArgs e)
        {
            // The Edit menu item is enabled only while a node is selected. HideSelection is off,
            // so the highlight stays visible while the menu is open.
            if (this.tv1.SelectedNode == null)
            {
                toolStripMenuItem_Edit.Enabled = false;
            }
            else
            {
                toolStripMenuItem_Edit.Enabled = true;
            }
        }

        private void tv1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The edit handler ignores its arguments, so null is passed for both.
            toolStripMenuItem_Edit_Click(null, null);
        }

        private void toolStripCopyright_Click(object sender, EventArgs e)
        {
            // When CheckLicense leaves lcr as the instance created with the field, the result
            // depends on that type's own default.
            if (!lcr.IsValided)
            {
                System.Diagnostics.Process.Start("http://drawadmin.example");
            }
        }

        private void FrmDrawDesc_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!lcr.IsValided)
            {
                System.Diagnostics.Process.Start("http://drawadmin.example");
            }
        }

        public LicenseCheckResult CheckLicense()
        {
            LicenseCheckResult result = new LicenseCheckResult();
            string encode_str = MyConstants.License;
            if (!string.IsNullOrEmpty(encode_str))
            {
                try
                {
                    string lice_enkey_decode = Base64Util.Decrypt(MD5Util.RemoveMD5Profix(encode_str));

                    string[] authArray = lice_enkey_decode.Split('|');
                    if (authArray.Length >= 4)
                    {
                        string version = authArray[0];
                        // Only the first field decides IsValided, compared without case. The other
                        // fields are stored whatever it holds.
                        if (version.ToLower() == "drawadmin")
                        {
                            result.IsValided = true;
                        }
                        result.Username = authArray[1];
                        result.CompanyName = authArray[2];
                        try
                        {
                            // A flag that is not a valid boolean, such as "maybe", makes
                            // Convert.ToBoolean throw, so the label stays visible.
                            result.DisplayCopyright = Convert.ToBoolean(authArray[3]);
                        }
                        catch
                        {
                            result.DisplayCopyright = true;
                        }
                        // lcr is replaced whenever four or more fields are decoded, even when
                        // IsValided stays false.
                        this.lcr = result;
                        string copytight_str = string.Format("Copyright http://drawadmin.example");
                        // Company and user are appended only when they are not empty. The label's
                        // visibility follows the flag.
                        if (!string.IsNullOrEmpty(lcr.CompanyName))
                        {
                            copytight_str += string.Format("&nbsp;&nbsp;&nbsp;&nbsp;Company: {0}", lcr.CompanyName);
                        }
                        if (!string.IsNullOrEmpty(lcr.Username))
                        {
                            copytight_str += string.Format("&nbsp;&nbsp;&nbsp;&nbsp;User: {0}", lcr.Username);
                        }
                        this.toolStripCopyright.Text = copytight_str;
                        this.toolStripCopyright.Visible = lcr.DisplayCopyright;

                    }
                }
                catch
                {

                }
            }
            // Any decode or split exception is swallowed, which leaves lcr and the label
            // unchanged. The constructor discards the returned result, so callers see the outcome
            // only through lcr.
            return result;
        }

        private void btnAddItemInfo_Click(object sender, EventArgs e)
        {
            if (lblShowCate.Text.Length == 0)
            {
                MessageUtil.ShowTips("请先选择抽奖活动");
                return;
            }
            FrmBatchAddNumber frm = new FrmBatchAddNumber();
            // The batch form gets only the activity ID. The grid reloads through OnDataSaved, and
            // the dialog result is ignored.
            frm.DrawDesc_ID = lblShowCate.Tag.ToString();
            frm.OnDataSaved += (o, e1) =>
            {
                update_datagridview();
            };
            frm.ShowDialog();
        }

        private void btnClearLucky_Click(object sender, EventArgs e)
        {
            if (lblShowCate.Text.Length == 0)
            {
                MessageUtil.ShowTips("请先选择抽奖活动");
                return;
            }
            try
            {
                // Every lucky record of the selected activity is removed in one call before the
                // grid reloads. Errors are logged and shown without reloading.
                string search_condition = string.Format("DrawDesc_ID='{0}'", lblShowCate.Tag.ToString());
                BLLFactory<DrawNumber>.Instance.DeleteByCondition(search_condition);
                update_datagridview();
            }
            catch (Exception ee)
            {
                LogTextHelper.Error(ee);
                MessageUtil.ShowError(ee.Message);
            }
        }
    }
}
