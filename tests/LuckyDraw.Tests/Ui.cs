using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LuckyDraw.Tests
{
    /// <summary>
    /// The test database: made anew from the program's schema for each test.
    /// </summary>
    public static class Db
    {
        public static void Reset()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string file = Path.Combine(folder, "LuckyDraw.db");
            File.Delete(file);
            using (var connection = new SqliteConnection("Data Source=" + file))
            using (var command = new SqliteCommand(File.ReadAllText(Path.Combine(folder, "LuckyDraw.sql")), connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Drives forms: every modal window that opens while an action runs goes to the next handler
    /// given, and is cancelled if the handler leaves it open; message boxes are answered (Yes or OK)
    /// and their text kept; any other window is cancelled, so no test waits on a modal window.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// The answer to the next Run's Yes/No message boxes.
        /// </summary>
        public static DialogResult YesNo = DialogResult.Yes;

        public static List<string> Run(Action action, params Action<Form>[] handlers)
        {
            var messages = new List<string>();
            var queue = new Queue<Action<Form>>(handlers);
            var seen = new HashSet<Form>();
            Exception failure = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Visible || !form.Modal || !seen.Add(form)) continue;
                        form.BeginInvoke((Action)(() =>
                        {
                            try
                            {
                                Answer(form, queue, messages);
                            }
                            catch (Exception ex)
                            {
                                failure = failure ?? ex;
                            }
                            if (form.DialogResult == DialogResult.None) form.DialogResult = DialogResult.Cancel;
                        }));
                    }
                };
                timer.Start();
                try
                {
                    action();
                }
                finally
                {
                    YesNo = DialogResult.Yes;
                }
            }
            if (failure != null) throw new InvalidOperationException("A modal window's handler failed", failure);
            return messages;
        }

        private static void Answer(Form form, Queue<Action<Form>> queue, List<string> messages)
        {
            if (form.GetType().Name == "MessageBoxForm")
            {
                messages.Add((string)Get(form, "msgbox_text"));
                bool yesNo = (MessageBoxButtons)Get(form, "msgbox_buttons") == MessageBoxButtons.YesNo;
                form.DialogResult = yesNo ? YesNo : DialogResult.OK;
            }
            else if (queue.Count > 0)
            {
                queue.Dequeue()(form);
            }
            else
            {
                messages.Add(form.Text);
            }
        }

        /// <summary>
        /// Answers a file dialog with the given path.
        /// </summary>
        public static Action<Form> FileDialog(string path)
        {
            return form =>
            {
                object dialog = Get(form, "owner");
                ((ComboBox)Get(dialog, "fileNameComboBox")).Text = path;
                ((Button)Get(dialog, "openSaveButton")).PerformClick();
            };
        }

        /// <summary>
        /// A field of a form or control by name, public or not.
        /// </summary>
        public static object Get(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null) return field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Get(target, name);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Runs a private handler of a form, as its control's event would.
        /// </summary>
        public static void Call(object form, string method, params object[] args)
        {
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        }

        /// <summary>
        /// A button inside a control, by its text.
        /// </summary>
        public static Button Button(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is Button && control.Text == text) return (Button)control;
                Button inner = Button(control, text);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>
        /// Runs an item of a grid's context menu, as a right-click would offer it.
        /// </summary>
        public static void Menu(DataGridView grid, string item)
        {
            ContextMenuStrip menu = grid.ContextMenuStrip;
            menu.Show(grid, 1, 1);
            ToolStripItem found = menu.Items.Cast<ToolStripItem>().Single(i => i.Text == item);
            menu.Close();
            found.PerformClick();
        }

        /// <summary>
        /// The rows of the first sheet of an .xls file, the header first.
        /// </summary>
        public static List<string[]> ReadXls(string file)
        {
            using (FileStream stream = File.OpenRead(file))
            {
                NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(stream).GetSheetAt(0);
                return Enumerable.Range(0, sheet.LastRowNum + 1)
                    .Select(r => sheet.GetRow(r).Cells.Select(c => c.ToString()).ToArray()).ToList();
            }
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }
    }
}
