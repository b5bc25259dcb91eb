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
                action();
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
                form.DialogResult = yesNo ? DialogResult.Yes : DialogResult.OK;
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

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }
    }
}
