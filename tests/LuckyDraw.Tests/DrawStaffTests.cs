/*
 * Tests the staff screen, reached through the main window's second menu item. Its pager shows 20
 * rows a page, and its boxes search by name, sex and note. Each test stores members with AddStaff
 * before Open, then adds, edits, deletes, imports or exports through buttons, grid menu items and
 * dialogs, checking both the grid and the stored rows. ImportFile uses NPOI to build .xls files
 * from the template shipped beside the tests.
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
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace LuckyDraw.Tests
{
    /// <summary>
    /// FrmDrawStaff as the main window's 员工信息 opens it.
    /// </summary>
    public class DrawStaffTests : IDisposable
    {
        readonly FrmMain main = new FrmMain();
        FrmDrawStaff screen;

        public DrawStaffTests()
        {
            Db.Reset();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            main.Dispose();
        }

        /// <summary>
        /// Defaults give an employed male staff member with an empty note, so tests set only what
        /// they check.
        /// </summary>
        static void AddStaff(string name, string sex = "男", string rank = "职员", string note = "", string status = "在职")
        {
            BLLFactory<DrawStaff>.Instance.Insert(new DrawStaffInfo { UserName = name, Sex = sex, Rank = rank, Note = note, Status = status, EditTime = DateTime.Now });
        }

        void Open()
        {
            main.Show();
            Ui.Get<MenuStrip>(main, "menuStrip1").Items[1].PerformClick();
            screen = Ui.Open<FrmDrawStaff>();
        }

        /// <summary>
        /// Looked up on each use, after Open has set screen.
        /// </summary>
        WinGridViewPager Pager { get { return Ui.Get<WinGridViewPager>(screen, "winGridViewPager1"); } }
        DataGridView Grid { get { return Pager.dataGridView1; } }

        string[] Listed()
        {
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["UserName"].Value).OrderBy(s => s).ToArray();
        }

        void Search(string box, string text)
        {
            // Only fills the box; the search runs on Enter or btn_query.
            Ui.Get<TextBox>(screen, box).Text = text;
        }

        static Action<Form> Staff(string name, string sex)
        {
            return f =>
            {
                Ui.Get<TextBox>(f, "txtUserName").Text = name;
                Ui.Get<TextBox>(f, "txtSex").Text = sex;
                Ui.Click(f, "btnY");
            };
        }

        [Fact]
        public void ListsPageByPageAndSearchesOnEnterOrQuery()
        {
            // Stores 员工00 to 员工24, with even numbers male and odd numbers female.
            for (int i = 0; i < 25; i++) AddStaff("员工" + i.ToString("00"), i % 2 == 0 ? "男" : "女");
            Open();
            // 25 records with 20 on a page: the first page shows 20 and the last page shows 5.
            Assert.Equal(20, Grid.Rows.Count);
            Assert.Equal(25, Pager.PagerInfo.RecordCount);
            Assert.Equal(new[] { "ID", "Note", "Rank", "Sex", "Status", "UserName" },
                Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).OrderBy(c => c));

            Ui.Button(Pager, "末页").PerformClick();
            Assert.Equal(2, Pager.PagerInfo.CurrentPageIndex);
            Assert.Equal(5, Grid.Rows.Count);
            // Next page on the last page stays on page 2.
            Ui.Button(Pager, "下一页").PerformClick();
            Assert.Equal(2, Pager.PagerInfo.CurrentPageIndex);

            Search("tb_UserName", "员工1");
            // Keys.Return is the same key value as Keys.Enter. "员工1" matches 员工10 to 员工19, ten
            // rows, and the search returns to page 1.
            Ui.Call(screen, "tb_KeyUp", null, new KeyEventArgs(Keys.Return));
            Assert.Equal(10, Grid.Rows.Count);
            Assert.Equal(1, Pager.PagerInfo.CurrentPageIndex);
            Search("tb_Sex", "女");
            Ui.Click(screen, "btn_query");
            // Adding sex 女 leaves the odd numbers among those ten.
            Assert.Equal(new[] { "员工11", "员工13", "员工15", "员工17", "员工19" }, Listed());
        }

        [Fact]
        public void SearchTakesAQuoteInABox()
        {
            AddStaff("O'Brien", note: "it's");
            AddStaff("Brown");
            Open();
            // Both search texts contain an apostrophe, and only O'Brien is expected back.
            Search("tb_UserName", "O'B");
            Search("tb_Note", "'s");
            Ui.Click(screen, "btn_query");
            Assert.Equal(new[] { "O'Brien" }, Listed());
        }

        [Fact]
        public void AddMemberAndRefuseAnEmptyName()
        {
            Open();
            // An empty name is refused with a message and nothing is stored.
            var seen = Ui.Run(() => Ui.Click(screen, "btn_new"), Staff("", "男"));
            Assert.Equal(new[] { "[员工姓名]不能为空！" }, seen);
            Assert.Empty(Listed());

            Ui.Run(() => Ui.Menu(Grid, "新建(&N)"), Staff("王五", "男"));
            Assert.Equal(new[] { "王五" }, Listed());
            Assert.Equal("男", BLLFactory<DrawStaff>.Instance.GetAll().Single().Sex);
        }

        [Fact]
        public void EditMemberStepsThroughTheListedRows()
        {
            AddStaff("甲");
            AddStaff("乙");
            Open();
            // The names are read from the grid rather than assumed, because the tests do not fix
            // the row order.
            string first = (string)Grid.Rows[0].Cells["UserName"].Value;
            string second = (string)Grid.Rows[1].Cells["UserName"].Value;
            Grid.ClearSelection();
            Grid.Rows[0].Selected = true;
            Ui.Run(() => Ui.Menu(Grid, "编辑选定项(&E)"), f =>
            {
                Assert.Equal(first, Ui.Get<TextBox>(f, "txtUserName").Text);
                // btnNext moves the dialog to the next listed row, so the rank typed afterwards
                // applies to the second member only.
                Ui.Click(f, "btnNext");
                Assert.Equal(second, Ui.Get<TextBox>(f, "txtUserName").Text);
                Ui.Get<TextBox>(f, "txtRank").Text = "经理";
                Ui.Click(f, "btnY");
            });
            Assert.Equal("经理", BLLFactory<DrawStaff>.Instance.GetAll().Single(s => s.UserName == second).Rank);
            Assert.Equal("职员", BLLFactory<DrawStaff>.Instance.GetAll().Single(s => s.UserName == first).Rank);
        }

        [Fact]
        public void DeleteSelectedMembers()
        {
            AddStaff("甲");
            AddStaff("乙");
            AddStaff("丙");
            Open();
            Grid.ClearSelection();
            // Every row except 乙 is selected.
            foreach (DataGridViewRow row in Grid.Rows) row.Selected = (string)row.Cells["UserName"].Value != "乙";
            var seen = Ui.Run(() => Ui.Menu(Grid, "删除选定项(&D)"));
            Assert.Equal(new[] { "确定要删除所选中记录吗" }, seen);
            Assert.Equal(new[] { "乙" }, Listed());
        }

        /// <summary>
        /// An .xls file made from the shipped template with the given rows.
        /// </summary>
        static string ImportFile(bool dropStatus, params string[][] rows)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            HSSFWorkbook book;
            using (FileStream stream = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "参加抽奖人员.xls")))
            {
                book = new HSSFWorkbook(stream);
            }
            ISheet sheet = book.GetSheetAt(0);
            // Cell 4 of the header row, the fifth column, is renamed to 其他, so the file no longer
            // has the column the import expects.
            if (dropStatus) sheet.GetRow(0).GetCell(4).SetCellValue("其他");
            for (int r = 0; r < rows.Length; r++)
            {
                // Data starts at row 1, below the template's header row.
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < rows[r].Length; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            using (FileStream stream = File.Create(file)) book.Write(stream);
            return file;
        }

        static Action<Form> Import(string file)
        {
            return f =>
            {
                Ui.Get<TextBox>(f, "txtFilePath").Text = file;
                Ui.Click(f, "btnImport");
            };
        }

        [Fact]
        public void ImportStoresAMemberPerTemplateRow()
        {
            Open();
            // The columns are name, sex, rank, note and status, in the template's order.
            string file = ImportFile(false, new[] { "赵六", "男", "经理", "销售部", "在职" }, new[] { "钱七", "女", "职员", "", "在职" });
            var seen = Ui.Run(() => Ui.Click(screen, "btn_import"), Import(file));
            Assert.Equal(new[] { "导入成功，共导入2条记录" }, seen);
            Assert.Equal(new[] { "赵六", "钱七" }, Listed());
            DrawStaffInfo stored = BLLFactory<DrawStaff>.Instance.GetAll().Single(s => s.UserName == "赵六");
            Assert.Equal(new[] { "男", "经理", "销售部", "在职" }, new[] { stored.Sex, stored.Rank, stored.Note, stored.Status });
        }

        [Fact]
        public void ImportFileLackingAColumnIsReportedAndStoresNothing()
        {
            Open();
            string file = ImportFile(true, new[] { "赵六", "男", "经理", "", "在职" }, new[] { "钱七", "女", "职员", "", "在职" });
            var seen = Ui.Run(() => Ui.Click(screen, "btn_import"), Import(file));
            // Both rows fail and nothing is stored.
            Assert.Equal(new[] { "导入0条记录，2条记录导入失败" }, seen);
            Assert.Empty(BLLFactory<DrawStaff>.Instance.GetAll());
        }

        [Fact]
        public void ExportWritesEveryMember()
        {
            AddStaff("甲", note: "n1");
            AddStaff("乙");
            Open();
            Search("tb_UserName", "甲");
            Ui.Click(screen, "btn_query");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            // The export ends with the yes/no question checked below; this value is set before it.
            Ui.YesNo = DialogResult.No;
            var seen = Ui.Run(() => Ui.Click(screen, "btn_export"), Ui.FileDialog(file));
            Assert.Equal(new[] { "数据导出成功，是否要打开文件吗?" }, seen);
            var rows = Ui.ReadXls(file);
            Assert.Equal(new[] { "序号", "员工姓名", "性别", "职务", "备注", "状态" }, rows[0]);
            // The search for 甲 does not narrow this export: both members are written.
            Assert.Equal(new[] { "乙", "甲" }, rows.Skip(1).Select(r => r[1]).OrderBy(n => n, StringComparer.Ordinal));
            // The first column, 序号, numbers the written rows from 1.
            Assert.Equal(new[] { "1", "2" }, rows.Skip(1).Select(r => r[0]));
        }

        [Fact]
        public void GridMenuExportWritesTheMembersFound()
        {
            AddStaff("甲");
            AddStaff("乙");
            Open();
            Search("tb_UserName", "乙");
            Ui.Click(screen, "btn_query");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            var seen = Ui.Run(() => Ui.Menu(Grid, "导出Excel(&O)"), Ui.FileDialog(file));
            Assert.Equal(new[] { "导出成功" }, seen);
            var rows = Ui.ReadXls(file);
            // The grid menu export writes only what the search found, unlike btn_export above.
            Assert.Equal(new[] { "乙" }, rows.Skip(1).Select(r => r[Array.IndexOf(rows[0], "UserName")]));
        }
    }
}
