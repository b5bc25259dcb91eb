using System;
using System.Drawing;

using MELNEMEX.Framework.Commons;
using MELNEMEX.Pager.Entity;
using MELNEMEX.Pager.WinControl;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace LuckyDrawUI
{
    partial class FrmDrawStaff
    {
        /// <summary>
        /// 设计器变量。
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
            this.btn_new = new System.Windows.Forms.Button();
            this.btn_query = new System.Windows.Forms.Button();
            this.btn_export = new System.Windows.Forms.Button();
            this.btn_import = new System.Windows.Forms.Button();
            this.winGridViewPager1 = new MELNEMEX.Pager.WinControl.WinGridViewPager();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tb_UserName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_Sex = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Rank = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_Note = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_Status = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();

            this.SuspendLayout();

            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "员工姓名";
            //
            // tb_UserName
            //
            this.tb_UserName.Location = new System.Drawing.Point(83, 12);
            this.tb_UserName.Name = "tb_UserName";
            this.tb_UserName.Size = new System.Drawing.Size(121, 21);
            this.tb_UserName.TabIndex = 1;
            this.tb_UserName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_KeyUp);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(211, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "性别";
            //
            // tb_Sex
            //
            this.tb_Sex.Location = new System.Drawing.Point(266, 12);
            this.tb_Sex.Name = "tb_Sex";
            this.tb_Sex.Size = new System.Drawing.Size(121, 21);
            this.tb_Sex.TabIndex = 2;
            this.tb_Sex.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_KeyUp);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(394, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "职务";
            //
            // tb_Rank
            //
            this.tb_Rank.Location = new System.Drawing.Point(449, 12);
            this.tb_Rank.Name = "tb_Rank";
            this.tb_Rank.Size = new System.Drawing.Size(121, 21);
            this.tb_Rank.TabIndex = 3;
            this.tb_Rank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_KeyUp);
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(577, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "备注";
            //
            // tb_Note
            //
            this.tb_Note.Location = new System.Drawing.Point(632, 12);
            this.tb_Note.Name = "tb_Note";
            this.tb_Note.Size = new System.Drawing.Size(121, 21);
            this.tb_Note.TabIndex = 4;
            this.tb_Note.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_KeyUp);
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(760, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "状态";
            //
            // tb_Status
            //
            this.tb_Status.Location = new System.Drawing.Point(815, 12);
            this.tb_Status.Name = "tb_Status";
            this.tb_Status.Size = new System.Drawing.Size(121, 21);
            this.tb_Status.TabIndex = 5;
            this.tb_Status.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_KeyUp);

            //
            // btn_query
            //
            this.btn_query.Anchor = AnchorStyles.Top |  AnchorStyles.Right;
            this.btn_query.Location = new System.Drawing.Point(698, 37);
            this.btn_query.Name = "btn_query";
            this.btn_query.Size = new System.Drawing.Size(69, 22);
            this.btn_query.TabIndex = 14;
            this.btn_query.Text = "查询";
            this.btn_query.Click += new System.EventHandler(this.btn_query_Click);
            //
            // btn_new
            //
            this.btn_new.Anchor = AnchorStyles.Top |  AnchorStyles.Right;
            this.btn_new.Location = new System.Drawing.Point(773, 37);
            this.btn_new.Name = "btn_new";
            this.btn_new.Size = new System.Drawing.Size(69, 22);
            this.btn_new.TabIndex = 15;
            this.btn_new.Text = "新增";
            this.btn_new.Click += new System.EventHandler(this.btn_new_Click);
            //
            // btn_import
            //
            this.btn_import.Anchor =  AnchorStyles.Top |  AnchorStyles.Right;
            this.btn_import.Location = new System.Drawing.Point(848, 37);
            this.btn_import.Name = "btn_import";
            this.btn_import.Size = new System.Drawing.Size(69, 22);
            this.btn_import.TabIndex = 15;
            this.btn_import.Text = "导入";
            this.btn_import.Click += new System.EventHandler(this.tsmiInExcelData_Click);
            //
            // btn_export
            //
            this.btn_export.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_export.Location = new System.Drawing.Point(923, 37);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new System.Drawing.Size(69, 22);
            this.btn_export.TabIndex = 15;
            this.btn_export.Text = "导出";
            this.btn_export.Click += new System.EventHandler(this.tsmiOutExcel_Click);
            //
            // contextMenuStrip1
            //
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 26);
            //
            // winGridViewPager1
            //
            this.winGridViewPager1.Anchor = AnchorStyles.Top |  AnchorStyles.Bottom | AnchorStyles.Left |AnchorStyles.Right;
            this.winGridViewPager1.AppendedMenu = null;
            this.winGridViewPager1.DataSource = null;
            this.winGridViewPager1.DisplayColumns = "";
            this.winGridViewPager1.Location = new System.Drawing.Point(12, 65);
            this.winGridViewPager1.MinimumSize = new System.Drawing.Size(540, 0);
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.PrintTitle = "";

            this.winGridViewPager1.Size = new System.Drawing.Size(980, 612);
            this.winGridViewPager1.ShowCheckBox = false;
            this.winGridViewPager1.TabIndex = 11;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.ClientSize = new System.Drawing.Size(1004, 680);
            this.Controls.Add(this.tb_UserName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_Sex);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_Rank);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_Note);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tb_Status);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.winGridViewPager1);
            this.Controls.Add(this.btn_query);
            this.Controls.Add(this.btn_new);
            this.Controls.Add(this.btn_export);
            this.Controls.Add(this.btn_import);
            this.Name = "FrmDrawStaff";
            this.Text = "员工信息";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_query;
        private System.Windows.Forms.Button btn_new;
        private System.Windows.Forms.Button btn_import;
        private System.Windows.Forms.Button btn_export;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

        /// <summary>
        /// GridView
        /// </summary>
        private WinGridViewPager winGridViewPager1;

        #endregion

        private System.Windows.Forms.TextBox tb_UserName;
        private System.Windows.Forms.TextBox tb_Sex;
        private System.Windows.Forms.TextBox tb_Rank;
        private System.Windows.Forms.TextBox tb_Note;
        private System.Windows.Forms.TextBox tb_Status;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
    }
}
