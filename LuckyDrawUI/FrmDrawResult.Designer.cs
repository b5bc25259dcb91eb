namespace LuckyDrawUI
{
    partial class FrmDrawResult : BaseDock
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDrawResult));
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("一等奖", 1, 1);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("二等奖", 1, 1);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("三等奖", 1, 1);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("四等奖", 1, 1);
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("抽奖结果", 0, 0, new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            this.comboBox_drawDate = new System.Windows.Forms.ComboBox();
            this.label_tip = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._reflashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.winGridView_drawResult = new MELNEMEX.Pager.WinControl.WinGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_drawDate
            // 
            this.comboBox_drawDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_drawDate.FormattingEnabled = true;
            this.comboBox_drawDate.Location = new System.Drawing.Point(93, 12);
            this.comboBox_drawDate.Name = "comboBox_drawDate";
            this.comboBox_drawDate.Size = new System.Drawing.Size(321, 20);
            this.comboBox_drawDate.TabIndex = 0;
            this.comboBox_drawDate.SelectedIndexChanged += new System.EventHandler(this.comboBox_drawDate_SelectedIndexChanged);
            // 
            // label_tip
            // 
            this.label_tip.AutoSize = true;
            this.label_tip.Location = new System.Drawing.Point(21, 15);
            this.label_tip.Name = "label_tip";
            this.label_tip.Size = new System.Drawing.Size(53, 12);
            this.label_tip.TabIndex = 1;
            this.label_tip.Text = "抽奖时间";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tag_blue.ico");
            this.imageList1.Images.SetKeyName(1, "tag_yellow.ico");
            this.imageList1.Images.SetKeyName(2, "人员.ico");
            // 
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(8, 49);
            this.treeView1.Name = "treeView1";
            treeNode2.ImageIndex = 1;
            treeNode2.Name = "Node1";
            treeNode2.SelectedImageIndex = 1;
            treeNode2.Text = "一等奖";
            treeNode3.ImageIndex = 1;
            treeNode3.Name = "Node2";
            treeNode3.SelectedImageIndex = 1;
            treeNode3.Text = "二等奖";
            treeNode4.ImageIndex = 1;
            treeNode4.Name = "Node3";
            treeNode4.SelectedImageIndex = 1;
            treeNode4.Text = "三等奖";
            treeNode5.ImageIndex = 1;
            treeNode5.Name = "Node4";
            treeNode5.SelectedImageIndex = 1;
            treeNode5.Text = "四等奖";
            treeNode1.ImageIndex = 0;
            treeNode1.Name = "Node0";
            treeNode1.SelectedImageIndex = 0;
            treeNode1.Text = "抽奖结果";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(212, 545);
            this.treeView1.TabIndex = 2;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._reflashToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 48);
            // 
            // _reflashToolStripMenuItem
            // 
            this._reflashToolStripMenuItem.Name = "_reflashToolStripMenuItem";
            this._reflashToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this._reflashToolStripMenuItem.Text = "刷新";
            this._reflashToolStripMenuItem.Click += new System.EventHandler(this._reflashToolStripMenuItem_Click);
            // 
            // winGridView_drawResult
            // 
            this.winGridView_drawResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.winGridView_drawResult.AppendedMenu = null;
            this.winGridView_drawResult.DataSource = null;
            this.winGridView_drawResult.DisplayColumns = "";
            this.winGridView_drawResult.Location = new System.Drawing.Point(240, 71);
            this.winGridView_drawResult.MinimumSize = new System.Drawing.Size(540, 0);
            this.winGridView_drawResult.Name = "winGridView_drawResult";
            this.winGridView_drawResult.PrintTitle = "";
            this.winGridView_drawResult.ShowCheckBox = false;
            this.winGridView_drawResult.Size = new System.Drawing.Size(588, 523);
            this.winGridView_drawResult.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(460, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "(请选择节点奖项)";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(736, 34);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(92, 29);
            this.button1.TabIndex = 6;
            this.button1.Text = "清空该奖项";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmDrawResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 601);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.winGridView_drawResult);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_tip);
            this.Controls.Add(this.comboBox_drawDate);
            this.Name = "FrmDrawResult";
            this.Text = "抽奖结果";
            this.Load += new System.EventHandler(this.FrmDrawResult_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox_drawDate;
        private System.Windows.Forms.Label label_tip;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TreeView treeView1;
        private MELNEMEX.Pager.WinControl.WinGridView winGridView_drawResult;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem _reflashToolStripMenuItem;
        public string DrawDesc_ID = "";

    }
}
