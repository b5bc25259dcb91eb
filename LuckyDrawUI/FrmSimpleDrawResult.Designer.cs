using System;

namespace LuckyDrawUI
{
    partial class FrmSimpleDrawResult
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboDraw;
        private System.Windows.Forms.Label lblDrawDesc;
        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Button btnAddDrawResult;
        private System.Windows.Forms.Button btnDelList;
        private MELNEMEX.Pager.WinControl.WinGridView winGridViewPager1;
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSimpleDrawResult));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.winGridViewPager1 = new MELNEMEX.Pager.WinControl.WinGridView();
            this.lblResult = new System.Windows.Forms.Label();
            this.lblDrawDesc = new System.Windows.Forms.Label();
            this.cboDraw = new System.Windows.Forms.ComboBox();
            this.btnAddDrawResult = new System.Windows.Forms.Button();
            this.btnDelList = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "data.ico");
            this.imageList1.Images.SetKeyName(1, "Category1829_16x16.png");
            this.imageList1.Images.SetKeyName(2, "Bookmark4128_16x16.png");
            // 
            // winGridViewPager1
            // 
            this.winGridViewPager1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.winGridViewPager1.AppendedMenu = null;
            this.winGridViewPager1.DataSource = null;
            this.winGridViewPager1.DisplayColumns = "";
            this.winGridViewPager1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.winGridViewPager1.Location = new System.Drawing.Point(23, 71);
            this.winGridViewPager1.MinimumSize = new System.Drawing.Size(540, 0);
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.PrintTitle = "";
            this.winGridViewPager1.ShowCheckBox = false;
            this.winGridViewPager1.Size = new System.Drawing.Size(782, 406);
            this.winGridViewPager1.TabIndex = 4;
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblResult.ForeColor = System.Drawing.Color.Red;
            this.lblResult.Location = new System.Drawing.Point(316, 45);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(131, 14);
            this.lblResult.TabIndex = 1;
            this.lblResult.Text = "中奖名单一等：";
            // 
            // lblDrawDesc
            // 
            this.lblDrawDesc.AutoSize = true;
            this.lblDrawDesc.Location = new System.Drawing.Point(21, 15);
            this.lblDrawDesc.Name = "lblDrawDesc";
            this.lblDrawDesc.Size = new System.Drawing.Size(53, 12);
            this.lblDrawDesc.TabIndex = 1;
            this.lblDrawDesc.Text = "奖项列表";
            // 
            // cboDraw
            // 
            this.cboDraw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDraw.FormattingEnabled = true;
            this.cboDraw.Location = new System.Drawing.Point(93, 12);
            this.cboDraw.Name = "cboDraw";
            this.cboDraw.Size = new System.Drawing.Size(321, 20);
            this.cboDraw.TabIndex = 0;
            this.cboDraw.SelectedIndexChanged += new System.EventHandler(this.cboDraw_SelectedIndexChanged);
            // 
            // btnAddDrawResult
            // 
            this.btnAddDrawResult.Location = new System.Drawing.Point(420, 12);
            this.btnAddDrawResult.Name = "btnAddDrawResult";
            this.btnAddDrawResult.Size = new System.Drawing.Size(110, 23);
            this.btnAddDrawResult.TabIndex = 6;
            this.btnAddDrawResult.Text = "生成中奖";
            this.btnAddDrawResult.UseVisualStyleBackColor = true;
            this.btnAddDrawResult.Click += new System.EventHandler(this.btnAddDrawResult_Click);
            // 
            // btnDelList
            // 
            this.btnDelList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelList.Location = new System.Drawing.Point(713, 36);
            this.btnDelList.Name = "btnDelList";
            this.btnDelList.Size = new System.Drawing.Size(92, 29);
            this.btnDelList.TabIndex = 5;
            this.btnDelList.Text = "清空列表";
            this.btnDelList.UseVisualStyleBackColor = true;
            this.btnDelList.Click += new System.EventHandler(this.btnDelList_Click);
            // 
            // FrmSimpleDrawResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 484);
            this.Controls.Add(this.btnAddDrawResult);
            this.Controls.Add(this.btnDelList);
            this.Controls.Add(this.winGridViewPager1);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblDrawDesc);
            this.Controls.Add(this.cboDraw);
            this.Name = "FrmSimpleDrawResult";
            this.Text = "中奖人员信息";
            this.Load += new System.EventHandler(this.FrmSimpleDrawResult_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
