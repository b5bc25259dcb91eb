/*
 * Lookup dialog for picking one staff member. On load and on each query, from the button or Enter
 * in the name box, it reloads the grid from the staff business object, filtered by a Like
 * condition on the name. Confirming with the button or a row double-click stores the current row's
 * bound object in StaffInfo and sets DialogResult to OK. The caller reads StaffInfo only after
 * that result.
 */
using System;
using System.Windows.Forms;
using MELNEMEX.LuckyDraw.Entity;
using MELNEMEX.Framework.Commons;
using MELNEMEX.LuckyDraw.BLL;
using MELNEMEX.Pager.Entity;

namespace LuckyDrawUI
{
    /// <summary>
    /// 选择参加抽奖的成员
    /// </summary>
    public class FrmSelectStaff : BaseForm
    {
        /// <summary>
        /// 选中的成员，确定后可用
        /// </summary>
        public DrawStaffInfo StaffInfo;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmSelectStaff()
        {
            InitializeComponent();
        }

        private void FrmSelectStaff_Load(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 按姓名查询成员
        /// </summary>
        private void BindData()
        {
            SearchCondition sc = new SearchCondition();
            sc.AddCondition("UserName", txtUserName.Text, SqlOperator.Like);
            // "WHERE" is removed from the built SQL fragment before it reaches Find, so Find gets
            // only the condition text. The returned list becomes the grid's data source, whose
            // columns stay fixed because AutoGenerateColumns is off.
            dgvStaff.DataSource = BLLFactory<DrawStaff>.Instance.Find(sc.BuildConditionSql().Replace("WHERE", ""));
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void txtUserName_KeyUp(object sender, KeyEventArgs e)
        {
            // Reacts only to the release of Enter, letting the user search without pressing the
            // button.
            if (e.KeyCode == Keys.Enter)
            {
                BindData();
            }
        }

        private void btnY_Click(object sender, EventArgs e)
        {
            if (dgvStaff.CurrentRow == null)
            {
                MessageUtil.ShowTips("请选择成员");
                return;
            }
            // The as cast yields null rather than throwing if the bound item is not a
            // DrawStaffInfo, so StaffInfo can still be null after OK.
            StaffInfo = dgvStaff.CurrentRow.DataBoundItem as DrawStaffInfo;
            // Setting DialogResult closes a dialog shown with ShowDialog and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void dgvStaff_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a column header double-click, which must not count as a choice.
            if (e.RowIndex >= 0)
            {
                btnY_Click(sender, e);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent(窗体初始设计器生成)
        /// <summary>
        /// 初始设计器生成
        /// </summary>
        private void InitializeComponent()
        {
            this.labUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dgvStaff = new System.Windows.Forms.DataGridView();
            this.colUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnY = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStaff)).BeginInit();
            this.SuspendLayout();
            // 
            // labUserName
            // 
            this.labUserName.AutoSize = true;
            this.labUserName.Location = new System.Drawing.Point(12, 15);
            this.labUserName.Name = "labUserName";
            this.labUserName.Text = "员工姓名:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(72, 12);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(150, 21);
            this.txtUserName.TabIndex = 0;
            this.txtUserName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtUserName_KeyUp);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(232, 10);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dgvStaff
            // 
            this.dgvStaff.AllowUserToAddRows = false;
            this.dgvStaff.AllowUserToDeleteRows = false;
            this.dgvStaff.AutoGenerateColumns = false;
            this.dgvStaff.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUserName,
            this.colSex,
            this.colRank,
            this.colNote,
            this.colStatus});
            this.dgvStaff.Location = new System.Drawing.Point(12, 42);
            this.dgvStaff.MultiSelect = false;
            this.dgvStaff.Name = "dgvStaff";
            this.dgvStaff.ReadOnly = true;
            this.dgvStaff.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvStaff.Size = new System.Drawing.Size(560, 280);
            this.dgvStaff.TabIndex = 2;
            this.dgvStaff.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStaff_CellDoubleClick);
            // 
            // colUserName
            // 
            this.colUserName.DataPropertyName = "UserName";
            this.colUserName.HeaderText = "姓名";
            this.colUserName.Name = "colUserName";
            // 
            // colSex
            // 
            this.colSex.DataPropertyName = "Sex";
            this.colSex.HeaderText = "性别";
            this.colSex.Name = "colSex";
            // 
            // colRank
            // 
            this.colRank.DataPropertyName = "Rank";
            this.colRank.HeaderText = "职务";
            this.colRank.Name = "colRank";
            // 
            // colNote
            // 
            this.colNote.DataPropertyName = "Note";
            this.colNote.HeaderText = "备注";
            this.colNote.Name = "colNote";
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "状态";
            this.colStatus.Name = "colStatus";
            // 
            // btnY
            // 
            this.btnY.Location = new System.Drawing.Point(416, 330);
            this.btnY.Name = "btnY";
            this.btnY.Size = new System.Drawing.Size(75, 23);
            this.btnY.TabIndex = 3;
            this.btnY.Text = "确定";
            this.btnY.Click += new System.EventHandler(this.btnY_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(497, 330);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmSelectStaff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 365);
            this.Controls.Add(this.labUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.dgvStaff);
            this.Controls.Add(this.btnY);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectStaff";
            this.Text = "查找成员";
            this.Load += new System.EventHandler(this.FrmSelectStaff_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStaff)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 定义控件
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.DataGridView dgvStaff;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRank;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.Button btnY;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
