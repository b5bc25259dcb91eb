// Stand-in for the framework's MELNEMEX.Framework.Commons (the framework is not to be had):
// the business-object factory, reader, message boxes, log, config, dialogs, tables, Excel export,
// tree drag and the licence-key decoding, which decodes nothing and refuses every key.
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace MELNEMEX.Framework.Commons
{
    /// <summary>
    /// 业务对象工厂：每个类型一个共享实例
    /// </summary>
    public static class BLLFactory<T> where T : class, new()
    {
        private static readonly T instance = new T();

        public static T Instance
        {
            get { return instance; }
        }
    }

    /// <summary>
    /// 按列名读取，NULL 读作 ""、0、DateTime.MinValue
    /// </summary>
    public class SmartDataReader
    {
        private readonly IDataReader reader;

        public SmartDataReader(IDataReader reader)
        {
            this.reader = reader;
        }

        private object Value(string column)
        {
            object value = reader[column];
            return value == DBNull.Value ? null : value;
        }

        public string GetString(string column)
        {
            object value = Value(column);
            return value == null ? "" : value.ToString();
        }

        public int GetInt32(string column)
        {
            object value = Value(column);
            return value == null ? 0 : Convert.ToInt32(value);
        }

        public DateTime GetDateTime(string column)
        {
            object value = Value(column);
            return value == null ? DateTime.MinValue : Convert.ToDateTime(value);
        }
    }

    /// <summary>
    /// 消息提示框
    /// </summary>
    public static class MessageUtil
    {
        public static DialogResult ShowTips(string message)
        {
            return MessageBox.Show(message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowError(string message)
        {
            return MessageBox.Show(message, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowYesNoAndTips(string message)
        {
            return YesNo(MessageBox.Show(message, "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Information));
        }

        public static DialogResult ShowYesNoAndWarning(string message)
        {
            return YesNo(MessageBox.Show(message, "警告信息", MessageBoxButtons.YesNo, MessageBoxIcon.Warning));
        }

        // Mono 下用 Esc 关闭的是/否对话框返回 Cancel：只有选了“是”才算 Yes，其余都是 No
        private static DialogResult YesNo(DialogResult result)
        {
            return result == DialogResult.Yes ? DialogResult.Yes : DialogResult.No;
        }
    }

    /// <summary>
    /// 文本日志：追加到程序目录下的 log.txt
    /// </summary>
    public static class LogTextHelper
    {
        public static void Error(Exception ex)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt");
            File.AppendAllText(file, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, ex, Environment.NewLine));
        }
    }

    /// <summary>
    /// 读写程序配置文件的 appSettings
    /// </summary>
    public class AppConfig
    {
        private static Configuration Open()
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        public string AppConfigGet(string keyName)
        {
            KeyValueConfigurationElement element = Open().AppSettings.Settings[keyName];
            return element == null ? "" : element.Value;
        }

        public void AppConfigSet(string keyName, string keyValue)
        {
            Configuration config = Open();
            KeyValueConfigurationCollection settings = config.AppSettings.Settings;
            if (settings[keyName] == null)
            {
                settings.Add(keyName, keyValue);
            }
            else
            {
                settings[keyName].Value = keyValue;
            }
            config.Save(ConfigurationSaveMode.Modified);
        }
    }

    /// <summary>
    /// 文件对话框
    /// </summary>
    public static class FileDialogHelper
    {
        /// <summary>
        /// 选择保存的Excel文件，取消时返回空字符串
        /// </summary>
        public static string SaveExcel(string fileName)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel(*.xls)|*.xls";
                dialog.FileName = fileName;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
            }
        }
    }

    public static class DataTableHelper
    {
        /// <summary>
        /// 按逗号分隔的列名创建表，如 "a,b,c"
        /// </summary>
        public static DataTable CreateTable(string nameString)
        {
            var table = new DataTable();
            foreach (string name in nameString.Split(','))
            {
                table.Columns.Add(name.Trim());
            }
            return table;
        }
    }

    /// <summary>
    /// Excel 导出，由 NPOI 写 .xls
    /// </summary>
    public static class AsposeExcelTools
    {
        public static bool DataTableToExcel2(DataTable datatable, string filepath, out string error)
        {
            error = "";
            try
            {
                var workbook = new HSSFWorkbook();
                ISheet sheet = workbook.CreateSheet("Sheet1");
                IRow header = sheet.CreateRow(0);
                for (int c = 0; c < datatable.Columns.Count; c++)
                {
                    header.CreateCell(c).SetCellValue(datatable.Columns[c].ColumnName);
                }
                for (int r = 0; r < datatable.Rows.Count; r++)
                {
                    IRow row = sheet.CreateRow(r + 1);
                    for (int c = 0; c < datatable.Columns.Count; c++)
                    {
                        row.CreateCell(c).SetCellValue(Convert.ToString(datatable.Rows[r][c]));
                    }
                }
                using (FileStream stream = File.Create(filepath))
                {
                    workbook.Write(stream);
                }
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }
    }

    /// <summary>
    /// 拖放节点时询问是否移动：返回 true 才移动
    /// </summary>
    public delegate bool ProcessDragNodeEventHandler(TreeNode dragDestNode, TreeNode dragSourceNode);

    /// <summary>
    /// TreeView 节点拖放
    /// </summary>
    public class TreeViewDrager
    {
        private readonly TreeView treeView;

        public event ProcessDragNodeEventHandler ProcessDragNode;

        public ImageList TreeImageList { get; set; }

        public TreeViewDrager(TreeView treeView)
        {
            this.treeView = treeView;
            treeView.AllowDrop = true;
            treeView.ItemDrag += (s, e) => treeView.DoDragDrop(e.Item, DragDropEffects.Move);
            treeView.DragOver += (s, e) => e.Effect = e.Data.GetDataPresent(typeof(TreeNode)) ? DragDropEffects.Move : DragDropEffects.None;
            treeView.DragDrop += (s, e) => DropNode((TreeNode)e.Data.GetData(typeof(TreeNode)), treeView.GetNodeAt(treeView.PointToClient(new Point(e.X, e.Y))));
        }

        private void DropNode(TreeNode source, TreeNode dest)
        {
            for (TreeNode node = dest; node != null; node = node.Parent)
            {
                if (node == source) return;
            }
            if (source == null || dest == null || ProcessDragNode == null || !ProcessDragNode(dest, source)) return;
            source.Remove();
            dest.Nodes.Add(source);
            dest.Expand();
        }
    }

    /// <summary>
    /// 授权码解码：此替身不解码任何内容，一律拒绝
    /// </summary>
    public static class Base64Util
    {
        public static string Decrypt(string str)
        {
            throw new NotSupportedException("licence keys are not decoded here");
        }
    }

    /// <summary>
    /// 授权码解码：此替身不解码任何内容，一律拒绝
    /// </summary>
    public static class MD5Util
    {
        public static string RemoveMD5Profix(string str)
        {
            throw new NotSupportedException("licence keys are not decoded here");
        }
    }
}
