namespace LuckyDrawUI
{
    partial class FrmDrawDesc
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("HR抽奖", 1, 1);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("店销抽奖", 1, 1);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("存销抽奖", 1, 1);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("明星店荣耀", 1, 1);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("幸运抽奖", 0, 0, new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("优秀作品赏析");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("最新幸运活动");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDrawDesc));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tv1 = new System.Windows.Forms.TreeView();
            this.CMTreeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_BatchAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.winGridView1 = new MELNEMEX.Pager.WinControl.WinGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnClearLucky = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblShowCate = new System.Windows.Forms.Label();
            this.btnAddNumber = new System.Windows.Forms.Button();
            this.btnEditNumber = new System.Windows.Forms.Button();
            this.btnDeleteNumber = new System.Windows.Forms.Button();
            this.btnAddItemInfo = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripCopyright = new System.Windows.Forms.ToolStripStatusLabel();
            this.ccMenu_WinGridView = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.CMTreeMenu.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tv1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.winGridView1);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer1.Size = new System.Drawing.Size(951, 586);
            this.splitContainer1.SplitterDistance = 212;
            this.splitContainer1.TabIndex = 0;
            // 
            // tv1
            // 
            this.tv1.ContextMenuStrip = this.CMTreeMenu;
            this.tv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv1.HideSelection = false;
            this.tv1.ImageIndex = 0;
            this.tv1.ImageList = this.imageList1;
            this.tv1.Location = new System.Drawing.Point(0, 0);
            this.tv1.Name = "tv1";
            treeNode1.ImageIndex = 1;
            treeNode1.Name = "National";
            treeNode1.SelectedImageIndex = 1;
            treeNode1.Text = "HR抽奖";
            treeNode2.ImageIndex = 1;
            treeNode2.Name = "Local";
            treeNode2.SelectedImageIndex = 1;
            treeNode2.Text = "店销抽奖";
            treeNode3.ImageIndex = 1;
            treeNode3.Name = "Local";
            treeNode3.SelectedImageIndex = 1;
            treeNode3.Text = "存销抽奖";
            treeNode4.ImageIndex = 1;
            treeNode4.Name = "Local";
            treeNode4.SelectedImageIndex = 1;
            treeNode4.Text = "明星店荣耀";
            treeNode5.ImageIndex = 0;
            treeNode5.Name = "Global";
            treeNode5.SelectedImageIndex = 0;
            treeNode5.Text = "幸运抽奖";
            treeNode6.Name = "Zhuanli";
            treeNode6.Text = "优秀作品赏析";
            treeNode7.Name = "Lunwen";
            treeNode7.Text = "最新幸运活动";
            this.tv1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode6,
            treeNode7});
            this.tv1.SelectedImageIndex = 0;
            this.tv1.Size = new System.Drawing.Size(212, 586);
            this.tv1.TabIndex = 0;
            this.tv1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv1_AfterSelect);
            this.tv1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv1_NodeMouseDoubleClick);
            this.tv1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tv1_MouseUp);
            // 
            // CMTreeMenu
            // 
            this.CMTreeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_BatchAdd,
            this.toolStripMenuItem_Edit,
            this.toolStripMenuItem_Delete,
            this.toolStripMenuItem_Refresh});
            this.CMTreeMenu.Name = "contextMenuStrip1";
            this.CMTreeMenu.Size = new System.Drawing.Size(161, 114);
            // 
            // toolStripMenuItem_BatchAdd
            // 
            this.toolStripMenuItem_BatchAdd.Name = "toolStripMenuItem_BatchAdd";
            this.toolStripMenuItem_BatchAdd.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem_BatchAdd.Text = "添加抽奖活动";
            this.toolStripMenuItem_BatchAdd.Click += new System.EventHandler(this.toolStripMenuItem_BatchAdd_Click);
            // 
            // toolStripMenuItem_Edit
            // 
            this.toolStripMenuItem_Edit.Name = "toolStripMenuItem_Edit";
            this.toolStripMenuItem_Edit.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem_Edit.Text = "编辑当前活动信息";
            this.toolStripMenuItem_Edit.Click += new System.EventHandler(this.toolStripMenuItem_Edit_Click);
            // 
            // toolStripMenuItem_Refresh
            // 
            this.toolStripMenuItem_Refresh.Name = "toolStripMenuItem_Refresh";
            this.toolStripMenuItem_Refresh.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem_Refresh.Text = "刷新页面";
            this.toolStripMenuItem_Refresh.Click += new System.EventHandler(this.toolStripMenuItem_Refresh_Click);
            // 
            // toolStripMenuItem_Delete
            // 
            this.toolStripMenuItem_Delete.Name = "toolStripMenuItem_Delete";
            this.toolStripMenuItem_Delete.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem_Delete.Text = "删除当前抽奖活动";
            this.toolStripMenuItem_Delete.Click += new System.EventHandler(this.toolStripMenuItem_Delete_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // winGridView1
            // 
            this.winGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.winGridView1.AppendedMenu = null;
            this.winGridView1.DataSource = null;
            this.winGridView1.DisplayColumns = "";
            this.winGridView1.Location = new System.Drawing.Point(6, 67);
            this.winGridView1.MinimumSize = new System.Drawing.Size(540, 0);
            this.winGridView1.Name = "winGridView1";
            this.winGridView1.PrintTitle = "";
            this.winGridView1.ShowCheckBox = false;
            this.winGridView1.Size = new System.Drawing.Size(720, 494);
            this.winGridView1.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnClearLucky);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.lblShowCate);
            this.groupBox2.Controls.Add(this.btnAddNumber);
            this.groupBox2.Controls.Add(this.btnEditNumber);
            this.groupBox2.Controls.Add(this.btnDeleteNumber);
            this.groupBox2.Controls.Add(this.btnAddItemInfo);
            this.groupBox2.Location = new System.Drawing.Point(6, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(720, 58);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // btnClearLucky
            // 
            this.btnClearLucky.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearLucky.Location = new System.Drawing.Point(622, 20);
            this.btnClearLucky.Name = "btnClearLucky";
            this.btnClearLucky.Size = new System.Drawing.Size(75, 23);
            this.btnClearLucky.TabIndex = 0;
            this.btnClearLucky.Text = "清除名字";
            this.btnClearLucky.Click += new System.EventHandler(this.btnClearLucky_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "抽奖名称";
            // 
            // lblShowCate
            // 
            this.lblShowCate.AutoSize = true;
            this.lblShowCate.Location = new System.Drawing.Point(138, 25);
            this.lblShowCate.Name = "lblShowCate";
            this.lblShowCate.Size = new System.Drawing.Size(53, 12);
            this.lblShowCate.TabIndex = 1;
            this.lblShowCate.Text = "(请选择抽奖活动)";
            // 
            // btnAddNumber
            // 
            this.btnAddNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddNumber.Location = new System.Drawing.Point(379, 20);
            this.btnAddNumber.Name = "btnAddNumber";
            this.btnAddNumber.Size = new System.Drawing.Size(75, 23);
            this.btnAddNumber.TabIndex = 0;
            this.btnAddNumber.Text = "添加幸运";
            this.btnAddNumber.Click += new System.EventHandler(this.btnAddNumber_Click);
            // 
            // btnEditNumber
            // 
            this.btnEditNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditNumber.Location = new System.Drawing.Point(460, 20);
            this.btnEditNumber.Name = "btnEditNumber";
            this.btnEditNumber.Size = new System.Drawing.Size(75, 23);
            this.btnEditNumber.TabIndex = 0;
            this.btnEditNumber.Text = "编辑幸运";
            this.btnEditNumber.Click += new System.EventHandler(this.btnEditNumber_Click);
            // 
            // btnDeleteNumber
            // 
            this.btnDeleteNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteNumber.Location = new System.Drawing.Point(541, 20);
            this.btnDeleteNumber.Name = "btnDeleteNumber";
            this.btnDeleteNumber.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteNumber.TabIndex = 0;
            this.btnDeleteNumber.Text = "删除幸运";
            this.btnDeleteNumber.Click += new System.EventHandler(this.btnDeleteNumber_Click);
            // 
            // btnAddItemInfo
            // 
            this.btnAddItemInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddItemInfo.Location = new System.Drawing.Point(299, 20);
            this.btnAddItemInfo.Name = "btnAddItemInfo";
            this.btnAddItemInfo.Size = new System.Drawing.Size(75, 23);
            this.btnAddItemInfo.TabIndex = 2;
            this.btnAddItemInfo.Text = "批量录入";
            this.btnAddItemInfo.UseVisualStyleBackColor = true;
            this.btnAddItemInfo.Click += new System.EventHandler(this.btnAddItemInfo_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripCopyright});
            this.statusStrip1.Location = new System.Drawing.Point(0, 564);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(735, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            // 
            // toolStripCopyright
            // 
            this.toolStripCopyright.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripCopyright.IsLink = true;
            this.toolStripCopyright.Name = "toolStripCopyright";
            this.toolStripCopyright.Size = new System.Drawing.Size(371, 17);
            this.toolStripCopyright.Text = "Copyright http://drawadmin.example";
            this.toolStripCopyright.Click += new System.EventHandler(this.toolStripCopyright_Click);
            // 
            // ccMenu_WinGridView
            // 
            this.ccMenu_WinGridView.Name = "ccMenu_WinGridView";
            this.ccMenu_WinGridView.Size = new System.Drawing.Size(61, 4);
            // 
            // FrmDrawDesc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(951, 586);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrmDrawDesc";
            this.Text = "幸运抽奖小工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDrawDesc_FormClosing);
            this.Load += new System.EventHandler(this.FrmDrawDesc_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.CMTreeMenu.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tv1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip CMTreeMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_BatchAdd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Edit;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnAddNumber;
        private System.Windows.Forms.Button btnEditNumber;
        private System.Windows.Forms.Button btnDeleteNumber;
        private System.Windows.Forms.Label lblShowCate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ContextMenuStrip ccMenu_WinGridView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Delete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Refresh;
        private System.Windows.Forms.ToolStripStatusLabel toolStripCopyright;
        private MELNEMEX.Pager.WinControl.WinGridView winGridView1;
        private System.Windows.Forms.Button btnClearLucky;
        private System.Windows.Forms.Button btnAddItemInfo;
        public string LoginID = "";
        private LicenseCheckResult lcr = new LicenseCheckResult();
    }
}
