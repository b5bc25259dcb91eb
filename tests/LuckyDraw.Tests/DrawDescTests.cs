/*
 * Tests the draw-event screen, which is reached through the main window's first menu item, against
 * events, numbers, awards and results stored through BLLFactory. The constructor stores two
 * events: "年会", dated a day before "春节". Each test then adds its own rows and calls Open, drives
 * the tree, grid and buttons by control name, and checks both the screen and the stored rows.
 * Select, SelectRows and Click act on the screen that Open found, so they only work after Open.
 * Number and Batch return handlers that fill a dialog and press its btnY.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LuckyDrawUI;
using MELNEMEX.Framework.Commons;
using MELNEMEX.LuckyDraw.BLL;
using MELNEMEX.LuckyDraw.Entity;
using MELNEMEX.Pager.WinControl;
using Xunit;

namespace LuckyDraw.Tests
{
    /// <summary>
    /// FrmDrawDesc as the main window's 抽奖活动 opens it.
    /// </summary>
    public class DrawDescTests : IDisposable
    {
        readonly FrmMain main = new FrmMain();
        /// <summary>
        /// The one-day EditTime gap gives the two events a fixed order; the first test expects the
        /// newer 春节 above 年会 in the tree.
        /// </summary>
        readonly DrawDescInfo annual = new DrawDescInfo { DrawName = "年会", EditTime = DateTime.Now.AddDays(-1) };
        readonly DrawDescInfo spring = new DrawDescInfo { DrawName = "春节", EditTime = DateTime.Now };
        /// <summary>
        /// Assigned only by Open; Tree, Grid, Select and Click all read through it, so they need
        /// Open to have run first.
        /// </summary>
        FrmDrawDesc screen;

        public DrawDescTests()
        {
            // Called before the two inserts; EmptyEventNameIsRefused later expects GetAll to hold
            // exactly these two events.
            Db.Reset();
            // Tree nodes and numbers are later matched by annual.ID and spring.ID, read from these
            // same objects after they are inserted.
            BLLFactory<DrawDesc>.Instance.Insert(annual);
            BLLFactory<DrawDesc>.Instance.Insert(spring);
        }

        public void Dispose()
        {
            // ToList copies OpenForms first, because disposing a form while enumerating the live
            // collection would change it during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            main.Dispose();
        }

        void AddNumbers(DrawDescInfo draw, params string[] numbers)
        {
            foreach (string no in numbers)
            {
                // Each number row links to its event through DrawDesc_ID and gets the user name
                // "U" plus its number; for example, AddNumbers(annual, "001", "002") stores U001
                // and U002 under annual.ID.
                BLLFactory<DrawNumber>.Instance.Insert(new DrawNumberInfo { DrawDesc_ID = draw.ID, DrawNo = no, UserName = "U" + no, EditTime = DateTime.Now });
            }
        }

        void Open()
        {
            main.Show();
            // Items[0] is the first top-level menu entry, the one expected to bring up
            // FrmDrawDesc; this breaks if the menu is reordered.
            Ui.Get<MenuStrip>(main, "menuStrip1").Items[0].PerformClick();
            screen = Ui.Open<FrmDrawDesc>();
        }

        /// <summary>
        /// Both properties look the control up again on each use instead of caching it.
        /// </summary>
        TreeView Tree { get { return Ui.Get<TreeView>(screen, "tv1"); } }
        DataGridView Grid { get { return Ui.Get<WinGridView>(screen, "winGridView1").dataGridView1; } }

        void Select(DrawDescInfo draw)
        {
            // Nodes are matched by their string Tag against the event ID, and Single throws if no
            // node or more than one node carries it. Setting SelectedNode is what narrows the grid
            // to that event, as the first test checks.
            Tree.SelectedNode = Tree.Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == draw.ID);
        }

        string[] Listed()
        {
            // The values are sorted so that assertions do not depend on the grid's row order.
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["DrawNo"].Value).OrderBy(s => s).ToArray();
        }

        void SelectRows(params string[] numbers)
        {
            // Any existing selection is cleared first, so afterwards only the named rows are
            // selected.
            Grid.ClearSelection();
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if (numbers.Contains((string)row.Cells["DrawNo"].Value)) row.Selected = true;
            }
        }

        void Click(string item)
        {
            Ui.Get<ToolStripMenuItem>(screen, item).PerformClick();
        }

        /// <summary>
        /// Checking chbContinue with keepOpen lets one handler call fill the same dialog several
        /// times, as the continue test does with four codes.
        /// </summary>
        static Action<Form> Number(string code, bool keepOpen = false)
        {
            return f =>
            {
                Ui.Get<TextBox>(f, "txtCode").Text = code;
                Ui.Get<CheckBox>(f, "chbContinue").Checked = keepOpen;
                Ui.Click(f, "btnY");
            };
        }

        [Fact]
        public void TreeListsEventsAndGridTheSelectedEventsNumbers()
        {
            AddNumbers(annual, "001", "002");
            AddNumbers(spring, "101");
            Open();
            Assert.Equal(new[] { "春节", "年会" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            // No node has been selected yet, so the grid lists the numbers of both events
            // together.
            Assert.Equal(new[] { "001", "002", "101" }, Listed());
            // Visible column names are sorted before comparing, so column display order does not
            // matter.
            Assert.Equal(new[] { "DrawDesc_ID", "DrawNo", "EditTime", "ID", "Note", "UserName" },
                Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).OrderBy(c => c));
            Assert.Equal("幸运人姓名", Grid.Columns["UserName"].HeaderText);

            Select(annual);
            Assert.Equal(new[] { "001", "002" }, Listed());
        }

        [Fact]
        public void AddEventStandsInTheTree()
        {
            Open();
            // The item named toolStripMenuItem_BatchAdd is the one that opens the add-event dialog
            // on this screen.
            Ui.Run(() => Click("toolStripMenuItem_BatchAdd"), f =>
            {
                Ui.Get<TextBox>(f, "txtDrawName").Text = "中秋";
                Ui.Click(f, "btnY");
            });
            Assert.Contains("中秋", Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            DrawDescInfo stored = BLLFactory<DrawDesc>.Instance.FindLast();
            Assert.Equal("中秋", stored.DrawName);
            // Only the name was typed into the dialog, so DrawYear is expected to be filled with
            // the current year.
            Assert.Equal(DateTime.Now.Year, stored.DrawYear);
        }

        [Fact]
        public void EditEventFromItsNode()
        {
            Open();
            Select(annual);
            // The double-click handler is called with a null sender and null args, so the test
            // relies on it working from the node selected just above.
            Ui.Run(() => Ui.Call(screen, "tv1_NodeMouseDoubleClick", null, null), f =>
            {
                Assert.Equal("年会", Ui.Get<TextBox>(f, "txtDrawName").Text);
                Ui.Get<TextBox>(f, "txtDrawName").Text = "年会2026";
                Ui.Click(f, "btnY");
            });
            Assert.Equal("年会2026", BLLFactory<DrawDesc>.Instance.FindByID(annual.ID).DrawName);
            Assert.Contains("年会2026", Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void EmptyEventNameIsRefused()
        {
            Open();
            // btnY is pressed with txtDrawName left untouched, so the name is empty.
            var seen = Ui.Run(() => Click("toolStripMenuItem_BatchAdd"), f => Ui.Click(f, "btnY"));
            Assert.Equal(new[] { "[抽奖名称]不能为空！" }, seen);
            // The count stays at the two events stored by the constructor.
            Assert.Equal(2, BLLFactory<DrawDesc>.Instance.GetAll().Count);
        }

        [Fact]
        public void DeleteEventRefusedWhileItHasNumbersElseGoesWithAwardsAndResults()
        {
            // Only annual gets a number. The loop below gives both events one award and one
            // result, so the two delete attempts differ only in their numbers.
            AddNumbers(annual, "001");
            foreach (DrawDescInfo draw in new[] { annual, spring })
            {
                // Award rows get an explicit Guid ID here, unlike the event and result inserts.
                BLLFactory<DrawAward>.Instance.Insert(new DrawAwardInfo { ID = Guid.NewGuid().ToString(), DrawDesc_ID = draw.ID, AwardsType = "一等奖" });
                BLLFactory<DrawResult>.Instance.Insert(new DrawResultInfo { DrawDesc_ID = draw.ID, AwardsType = "一等奖" });
            }
            Open();

            Select(annual);
            // annual still has number 001, so the delete is refused with a message and the event
            // stays.
            var seen = Ui.Run(() => Click("toolStripMenuItem_Delete"));
            Assert.Equal(new[] { "该抽奖活动下还有幸运记录，请先清除后再删除" }, seen);
            Assert.NotNull(BLLFactory<DrawDesc>.Instance.FindByID(annual.ID));

            Select(spring);
            seen = Ui.Run(() => Click("toolStripMenuItem_Delete"));
            // For spring the only message is the confirmation. The event row goes, and so do its
            // award and result, while annual's award and result remain.
            Assert.Equal(new[] { "您确定要删除抽奖活动【春节】么？注意：删除是无法恢复的。" }, seen);
            Assert.Null(BLLFactory<DrawDesc>.Instance.FindByID(spring.ID));
            Assert.Equal(new[] { annual.ID }, BLLFactory<DrawAward>.Instance.GetAll().Select(a => a.DrawDesc_ID));
            Assert.Equal(new[] { annual.ID }, BLLFactory<DrawResult>.Instance.GetAll().Select(a => a.DrawDesc_ID));
            Assert.Equal(new[] { "年会" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void AddNumberWithAChosenMember()
        {
            BLLFactory<DrawStaff>.Instance.Insert(new DrawStaffInfo { UserName = "李四", Sex = "女", Rank = "主管", Note = "财务部" });
            Open();
            // Nothing is selected in the tree yet, so adding a number is refused.
            var seen = Ui.Run(() => Ui.Click(screen, "btnAddNumber"));
            Assert.Equal(new[] { "请先选择抽奖活动" }, seen);

            Select(annual);
            // The first handler types code 001 and presses btnSelStaff. The second handler is for
            // the form that button brings up; pressing its btnY there leads to the saved number
            // carrying 李四's sex, rank and note, as checked below.
            seen = Ui.Run(() => Ui.Click(screen, "btnAddNumber"),
                f =>
                {
                    Ui.Get<TextBox>(f, "txtCode").Text = "001";
                    Ui.Click(f, "btnSelStaff");
                    Ui.Click(f, "btnY");
                },
                f => Ui.Click(f, "btnY"));
            Assert.Equal(new[] { "保存数据成功" }, seen);
            DrawNumberInfo stored = BLLFactory<DrawNumber>.Instance.GetAll().Single();
            Assert.Equal(new[] { annual.ID, "001", "李四", "女", "主管", "财务部" },
                new[] { stored.DrawDesc_ID, stored.DrawNo, stored.UserName, stored.Sex, stored.Rank, stored.Note });
            Assert.Equal(new[] { "001" }, Listed());
        }

        [Fact]
        public void EmptyAndStoredNumbersAreRefusedAndContinueKeepsTheDialogOpen()
        {
            // 001 is stored under spring, not annual, yet the test expects it to be refused for
            // annual: the code must be unique across all events.
            AddNumbers(spring, "001");
            Open();
            Select(annual);
            var seen = Ui.Run(() => Ui.Click(screen, "btnAddNumber"), f =>
            {
                Number("", true)(f);
                Number("001", true)(f);
                Number("002", true)(f);
                Number("003", true)(f);
            });
            // In order: the empty code is refused, 001 clashes with spring's number, and 002 and
            // 003 are saved while the dialog stays open.
            Assert.Equal(new[] { "[编码]不能为空！", "唯一标识【编码】已经存在！", "保存数据成功", "保存数据成功" }, seen);
            // The three codes are spring's 001 plus the two just saved for annual.
            Assert.Equal(new[] { "001", "002", "003" }, BLLFactory<DrawNumber>.Instance.GetAll().Select(n => n.DrawNo).OrderBy(n => n));
        }

        [Fact]
        public void EditNumberAndClearItsMember()
        {
            BLLFactory<DrawNumber>.Instance.Insert(new DrawNumberInfo { DrawDesc_ID = annual.ID, DrawNo = "001", UserName = "李四", Sex = "女", Rank = "主管", Note = "财务部" });
            Open();
            Select(annual);
            SelectRows("001");
            // Number("009") leaves continue unchecked, so one press of btnY saves the new code.
            Ui.Run(() => Ui.Click(screen, "btnEditNumber"), Number("009"));
            Assert.Equal(new[] { "009" }, Listed());
            // Changing the code leaves the member's other fields, such as Note, as they were.
            Assert.Equal("财务部", BLLFactory<DrawNumber>.Instance.GetAll().Single().Note);

            SelectRows("009");
            Ui.Run(() => Ui.Click(screen, "btnEditNumber"), f =>
            {
                // Only btnClear is pressed; afterwards the stored row keeps DrawNo 009 and has
                // empty user name, sex, rank and note.
                Ui.Click(f, "btnClear");
            });
            DrawNumberInfo stored = BLLFactory<DrawNumber>.Instance.GetAll().Single();
            Assert.Equal(new[] { "009", "", "", "", "" }, new[] { stored.DrawNo, stored.UserName, stored.Sex, stored.Rank, stored.Note });
        }

        [Fact]
        public void DeleteSelectedNumbers()
        {
            AddNumbers(annual, "001", "002", "003");
            Open();
            // No event is selected, so the grid lists all of annual's numbers and 001 and 003 are
            // picked from it.
            SelectRows("001", "003");
            Ui.Run(() => Ui.Click(screen, "btnDeleteNumber"));
            Assert.Equal(new[] { "002" }, Listed());
            Assert.Single(BLLFactory<DrawNumber>.Instance.GetAll());
        }

        static Action<Form> Batch(string first, string last)
        {
            return f =>
            {
                Ui.Get<TextBox>(f, "txtStart").Text = first;
                Ui.Get<TextBox>(f, "txtEnd").Text = last;
                Ui.Click(f, "btnY");
            };
        }

        [Fact]
        public void BatchAddKeepsTheFirstNumbersWidth()
        {
            Open();
            Select(annual);
            // The range 001 to 120 gives 120 numbers, each padded to the three digits of "001".
            var seen = Ui.Run(() => Ui.Click(screen, "btnAddItemInfo"), Batch("001", "120"));
            Assert.Equal(new[] { "成功添加120个编号" }, seen);
            string[] numbers = Listed();
            Assert.Equal(120, numbers.Length);
            // All numbers are three characters wide, so the string sort in Listed matches numeric
            // order and the last entry, numbers[119], is "120".
            Assert.Equal(new[] { "001", "002", "120" }, new[] { numbers[0], numbers[1], numbers[119] });
            Assert.All(BLLFactory<DrawNumber>.Instance.GetAll(), n => Assert.Equal(annual.ID, n.DrawDesc_ID));
        }

        [Fact]
        public void BatchAddSkipsStoredNumbersAndRefusesBadRanges()
        {
            // spring already holds 08 and 10. The range 07 to 11 for annual has five candidates,
            // the two stored ones are skipped and three are added: 07, 09 and 11.
            AddNumbers(spring, "08", "10");
            Open();
            Select(annual);
            var seen = Ui.Run(() => Ui.Click(screen, "btnAddItemInfo"), Batch("07", "11"));
            Assert.Equal(new[] { "成功添加3个编号" }, seen);
            Assert.Equal(new[] { "07", "09", "11" }, Listed());

            // A non-integer end value is refused before anything is stored.
            Assert.Equal(new[] { "请输入整数的起始编号和结束编号！" }, Ui.Run(() => Ui.Click(screen, "btnAddItemInfo"), Batch("5", "x")));
            // A start greater than the end is refused too.
            Assert.Equal(new[] { "起始编号不能大于结束编号！" }, Ui.Run(() => Ui.Click(screen, "btnAddItemInfo"), Batch("9", "3")));
            // 5 is spring's two numbers plus the three added above, so neither refused range
            // stored anything.
            Assert.Equal(5, BLLFactory<DrawNumber>.Instance.GetRecordCount(""));
        }

        [Fact]
        public void ClearNamesDeletesTheSelectedEventsNumbers()
        {
            AddNumbers(annual, "001", "002");
            AddNumbers(spring, "101");
            Open();
            Select(annual);
            // No confirmation is handled here. Only the selected event's numbers are removed, and
            // spring's 101 stays.
            Ui.Click(screen, "btnClearLucky");
            Assert.Empty(Listed());
            Assert.Equal(new[] { "101" }, BLLFactory<DrawNumber>.Instance.GetAll().Select(n => n.DrawNo));
        }

        [Fact]
        public void GridMenuExportWritesTheListedNumbers()
        {
            AddNumbers(annual, "001", "002");
            AddNumbers(spring, "101");
            Open();
            Select(annual);
            // A fresh temporary name so that runs do not overwrite each other's export.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            var seen = Ui.Run(() => Ui.Menu(Grid, "导出Excel(&O)"), Ui.FileDialog(file));
            Assert.Equal(new[] { "导出成功" }, seen);
            var rows = Ui.ReadXls(file);
            // The DrawNo column is found by its header text in the first row, not by a fixed
            // position.
            int drawNo = Array.IndexOf(rows[0], "DrawNo");
            Assert.Equal(new[] { "001", "002" }, rows.Skip(1).Select(r => r[drawNo]).OrderBy(n => n));
        }
    }
}
