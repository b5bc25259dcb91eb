/*
 * Dialog that reads the first sheet of an .xls (HSSF) workbook through NPOI into a DataTable of
 * strings, previews it in a grid and hands each row to OnDataSave. Browse reads the file once for
 * the preview. Import reads it again, counts the rows the handler saved or refused, raises
 * OnRefreshData and reports the totals. SetTemplate stores a template path that the save-template
 * button copies to a place the user picks. Saving a row is left entirely to OnDataSave
 * subscribers.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MELNEMEX.Framework.Commons;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace MELNEMEX.LuckyDraw.UILibrary
{
    /// <summary>
    /// 导入Excel数据：打开.xls文件，预览第一个工作表（第一行为列名），逐行交给OnDataSave保存
    /// </summary>
    public class FrmImportExcelData : LuckyDrawUI.BaseForm
    {
        /// <summary>
        /// 保存一行数据，成功返回true
        /// </summary>
        public delegate bool SaveDataHandler(DataRow dr);

        /// <summary>
        /// 保存每一行数据
        /// </summary>
        public event SaveDataHandler OnDataSave;

        /// <summary>
        /// 导入完成后刷新数据
        /// </summary>
        public event EventHandler OnRefreshData;

        /// <summary>
        /// Both stay empty until SetTemplate is called; with an empty path, the template button
        /// only reports that the file does not exist.
        /// </summary>
        private string templateFileName = "";
        private string templateFilePath = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmImportExcelData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置模板文件名及其路径
        /// </summary>
        public void SetTemplate(string templateFileName, string templateFilePath)
        {
            this.templateFileName = templateFileName;
            this.templateFilePath = templateFilePath;
        }

        /// <summary>
        /// 读取第一个工作表，第一行为列名
        /// </summary>
        private static DataTable ReadExcel(string fileName)
        {
            DataTable table = new DataTable();
            using (FileStream stream = File.OpenRead(fileName))
            {
                // HSSFWorkbook reads only the binary .xls format, so an .xlsx file throws here and
                // reaches the caller's catch.
                ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                IRow header = sheet.GetRow(sheet.FirstRowNum);
                if (header == null) return table;
                // LastCellNum is one past the last cell index, so a header with cells 0..2 gives
                // three columns. Blank header cells become empty names, which DataTable replaces
                // with default column names; duplicate names throw.
                for (int c = 0; c < header.LastCellNum; c++)
                {
                    table.Columns.Add(Convert.ToString(header.GetCell(c)));
                }
                // Rows after the header are read up to LastRowNum inclusive, and gaps where GetRow
                // returns null are skipped.
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null) continue;
                    DataRow dataRow = table.NewRow();
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        // Only header-width columns are read and extra cells are dropped; a
                        // missing cell becomes an empty string through Convert.ToString.
                        dataRow[c] = Convert.ToString(row.GetCell(c));
                    }
                    table.Rows.Add(dataRow);
                }
            }
            return table;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Excel(*.xls)|*.xls";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                txtFilePath.Text = dialog.FileName;
            }
            try
            {
                // Preview failures are logged and shown, and the chosen path stays in the text
                // box.
                dataGridView1.DataSource = ReadExcel(txtFilePath.Text);
            }
            catch (Exception ex)
            {
                LogTextHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 导入：失败的行计数并报告，其余行继续导入
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtFilePath.Text))
            {
                MessageUtil.ShowTips("请选择要导入的Excel文件");
                return;
            }
            int saved = 0, failed = 0;
            try
            {
                // The file is read again so that the import uses its current contents, not the
                // preview.
                DataTable table = ReadExcel(txtFilePath.Text);
                dataGridView1.DataSource = table;
                foreach (DataRow row in table.Rows)
                {
                    try
                    {
                        // With no OnDataSave subscriber, every row counts as failed. A handler
                        // that returns false or throws also counts as failed, and the loop goes
                        // on. For 10 rows with 2 refusals, the result is 8 saved and 2 failed.
                        if (OnDataSave != null && OnDataSave(row)) saved++; else failed++;
                    }
                    catch (Exception ex)
                    {
                        LogTextHelper.Error(ex);
                        failed++;
                    }
                }
            }
            catch (Exception ex)
            {
                LogTextHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
                // A read failure returns before the refresh and the summary.
                return;
            }
            // The refresh runs even when every row failed.
            if (OnRefreshData != null) OnRefreshData(this, EventArgs.Empty);
            if (failed == 0)
            {
                MessageUtil.ShowTips(string.Format("导入成功，共导入{0}条记录", saved));
            }
            else
            {
                MessageUtil.ShowError(string.Format("导入{0}条记录，{1}条记录导入失败", saved, failed));
            }
        }

        /// <summary>
        /// 保存模板的副本
        /// </summary>
        private void btnSaveTemplate_Click(object sender, EventArgs e)
        {
            if (!File.Exists(templateFilePath))
            {
                MessageUtil.ShowError(string.Format("模板文件不存在：{0}", templateFilePath));
                return;
            }
            string fileName = FileDialogHelper.SaveExcel(templateFileName);
            if (!string.IsNullOrEmpty(fileName))
            {
                // Overwrites any existing file at the chosen path; a null or empty result means
                // nothing is copied.
                File.Copy(templateFilePath, fileName, true);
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
            this.labFilePath = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnSaveTemplate = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // labFilePath
            // 
            this.labFilePath.AutoSize = true;
            this.labFilePath.Location = new System.Drawing.Point(12, 15);
            this.labFilePath.Name = "labFilePath";
            this.labFilePath.Text = "Excel文件:";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(80, 12);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(410, 21);
            this.txtFilePath.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(497, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Location = new System.Drawing.Point(12, 42);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(560, 280);
            this.dataGridView1.TabIndex = 2;
            // 
            // btnSaveTemplate
            // 
            this.btnSaveTemplate.Location = new System.Drawing.Point(12, 330);
            this.btnSaveTemplate.Name = "btnSaveTemplate";
            this.btnSaveTemplate.Size = new System.Drawing.Size(75, 23);
            this.btnSaveTemplate.TabIndex = 3;
            this.btnSaveTemplate.Text = "保存模板";
            this.btnSaveTemplate.Click += new System.EventHandler(this.btnSaveTemplate_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(416, 330);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 4;
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(497, 330);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "关闭";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmImportExcelData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 365);
            this.Controls.Add(this.labFilePath);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnSaveTemplate);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmImportExcelData";
            this.Text = "导入Excel数据";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 定义控件
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labFilePath;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnSaveTemplate;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
