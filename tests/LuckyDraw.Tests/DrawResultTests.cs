/*
 * Tests the winners list (FrmSimpleDrawResult), the results screen (FrmDrawResult) and the title
 * dialog. The constructor stores two draws with 一等奖 and 二等奖 each and two results per award, eight
 * results in all. Each result's DrawNo reads "draw-award-i", so a row shows which draw and award
 * it belongs to. Some tests reach the screens through the main menu; others create them with
 * DrawDesc_ID set to annual before Show. Listed reads the grid and Results reads the stored rows,
 * both sorted ordinally, so the two can be compared in the same order.
 */
using System;
using System.Configuration;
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
    /// The results screens and FrmSetTitle, on draws, awards and results stored through BLLFactory.
    /// </summary>
    public class DrawResultTests : IDisposable
    {
        readonly FrmMain main = new FrmMain();
        /// <summary>
        /// spring's later EditTime makes it the newest draw, which the menu-opened screens are
        /// expected to pick.
        /// </summary>
        readonly DrawDescInfo annual = new DrawDescInfo { DrawName = "年会", EditTime = DateTime.Now.AddDays(-1) };
        readonly DrawDescInfo spring = new DrawDescInfo { DrawName = "春节", EditTime = DateTime.Now };

        public DrawResultTests()
        {
            Db.Reset();
            foreach (DrawDescInfo draw in new[] { annual, spring })
            {
                BLLFactory<DrawDesc>.Instance.Insert(draw);
                foreach (string award in new[] { "一等奖", "二等奖" })
                {
                    BLLFactory<DrawAward>.Instance.Insert(new DrawAwardInfo { ID = Guid.NewGuid().ToString(), DrawDesc_ID = draw.ID, AwardsType = award, EditTime = DateTime.Now });
                    for (int i = 1; i <= 2; i++)
                    {
                        // DrawNo values look like "年会-一等奖-1". UserName is U1 or U2 from the loop
                        // counter, which the Status handler relies on.
                        BLLFactory<DrawResult>.Instance.Insert(new DrawResultInfo
                        {
                            DrawDesc_ID = draw.ID, AwardsType = award, DrawNo = string.Format("{0}-{1}-{2}", draw.DrawName, award, i),
                            UserName = "U" + i, Status = "未领取", ObtainTime = DateTime.Now
                        });
                    }
                }
            }
            main.Show();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            main.Dispose();
        }

        static string[] Listed(WinGridView grid)
        {
            // The ordinal comparison orders by code point, independent of culture; 一 sorts before
            // 二, which the expected arrays below rely on.
            return grid.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["DrawNo"].Value).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        static string[] Results(string condition)
        {
            // Reads stored rows directly so a test can check the database apart from what the grid
            // shows.
            return BLLFactory<DrawResult>.Instance.Find(condition).Select(r => r.DrawNo).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        static void SelectRows(WinGridView grid, params string[] numbers)
        {
            grid.dataGridView1.ClearSelection();
            // Every row is assigned, so only the named rows end up selected.
            foreach (DataGridViewRow row in grid.dataGridView1.Rows) row.Selected = numbers.Contains((string)row.Cells["DrawNo"].Value);
        }

        FrmSimpleDrawResult OpenWinners(string awardsType)
        {
            // Both properties are set before Show; the tests expect the grid to open on annual's
            // rows for that award.
            var screen = new FrmSimpleDrawResult { DrawDesc_ID = annual.ID, AwardsType = awardsType };
            screen.Show();
            return screen;
        }

        [Fact]
        public void WinnersListsTheNewestDrawAndTheCallersAward()
        {
            // Items[2] is the main menu entry expected to bring up the winners list.
            Ui.Get<MenuStrip>(main, "menuStrip1").Items[2].PerformClick();
            var opened = Ui.Open<FrmSimpleDrawResult>();
            var combo = Ui.Get<ComboBox>(opened, "cboDraw");
            Assert.Equal(new[] { "春节", "年会" }, combo.Items.Cast<CListItem>().Select(i => i.Text));
            // Opened from the menu, the combo selects 春节, the draw with the latest EditTime.
            Assert.Equal("春节", combo.SelectedItem.ToString());

            var screen = OpenWinners("二等奖");
            var grid = Ui.Get<WinGridView>(screen, "winGridViewPager1");
            Assert.Equal(new[] { "年会-二等奖-1", "年会-二等奖-2" }, Listed(grid));
            // Index 0 is 春节, so the list switches to spring's results while keeping the award.
            Ui.Get<ComboBox>(screen, "cboDraw").SelectedIndex = 0;
            Assert.Equal(new[] { "春节-二等奖-1", "春节-二等奖-2" }, Listed(grid));
            Assert.Equal(new[] { "AwardsContent", "DrawNo", "ID", "Note", "Status", "UserName" },
                grid.dataGridView1.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).OrderBy(c => c));
        }

        [Fact]
        public void WinnersOpensOnANewDatabase()
        {
            // After this second Db.Reset, the combo is expected to be empty and the label to read
            // only 中奖列表:.
            Db.Reset();
            Ui.Get<MenuStrip>(main, "menuStrip1").Items[2].PerformClick();
            var screen = Ui.Open<FrmSimpleDrawResult>();
            Assert.Empty(Ui.Get<ComboBox>(screen, "cboDraw").Items);
            Assert.Equal("中奖列表:", Ui.Get<Label>(screen, "lblResult").Text);
        }

        [Fact]
        public void DeleteSelectedWinnersAndClearTheList()
        {
            var screen = OpenWinners("一等奖");
            var grid = Ui.Get<WinGridView>(screen, "winGridViewPager1");
            SelectRows(grid, "年会-一等奖-1");
            // No handler is passed; the grid menu's delete removes the selected row.
            Ui.Run(() => Ui.Menu(grid.dataGridView1, "删除选定项(&D)"));
            Assert.Equal(new[] { "年会-一等奖-2" }, Listed(grid));

            // btnDelList asks for confirmation, then removes every 一等奖 result of annual that is
            // left.
            var seen = Ui.Run(() => Ui.Click(screen, "btnDelList"));
            Assert.Equal(new[] { "确认删除该类中奖人员吗？" }, seen);
            Assert.Empty(Listed(grid));
            Assert.Empty(Results(string.Format("DrawDesc_ID='{0}' and AwardsType='一等奖'", annual.ID)));
            // 8 stored results minus annual's two 一等奖 rows, one deleted from the menu and one
            // cleared, leave 6.
            Assert.Equal(6, BLLFactory<DrawResult>.Instance.GetRecordCount(""));
        }

        static Action<Form> Status(string status)
        {
            return f =>
            {
                // Every caller selects a "-1" row, whose user name is U1.
                Assert.Equal("U1", Ui.Get<TextBox>(f, "txtUserName").Text);
                Ui.Get<TextBox>(f, "txtStatus").Text = status;
                Ui.Click(f, "btnY");
            };
        }

        [Fact]
        public void EditWinnersStatusShowsInTheList()
        {
            var grid = Ui.Get<WinGridView>(OpenWinners("一等奖"), "winGridViewPager1");
            SelectRows(grid, "年会-一等奖-1");
            Ui.Run(() => Ui.Menu(grid.dataGridView1, "编辑选定项(&E)"), Status("已领取"));
            DataGridViewRow row = grid.dataGridView1.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["DrawNo"].Value == "年会-一等奖-1");
            Assert.Equal("已领取", row.Cells["Status"].Value);
        }

        [Fact]
        public void MakeWinnersOpensTheResultsOfTheNewestDraw()
        {
            // btnAddDrawResult is expected to open FrmDrawResult on the newest draw, 春节, even
            // though this list shows annual.
            var seen = Ui.Run(() => Ui.Click(OpenWinners("一等奖"), "btnAddDrawResult"), f =>
            {
                Assert.IsType<FrmDrawResult>(f);
                Assert.Equal("春节", Ui.Get<ComboBox>(f, "comboBox_drawDate").SelectedItem.ToString());
                // The node text is the award followed by its result count, two each here.
                Assert.Equal(new[] { "一等奖(2)", "二等奖(2)" }, Ui.Get<TreeView>(f, "treeView1").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            });
            // No messages appear while opening the results screen.
            Assert.Empty(seen);
        }

        FrmDrawResult OpenResults()
        {
            var screen = new FrmDrawResult { DrawDesc_ID = annual.ID };
            screen.Show();
            return screen;
        }

        [Fact]
        public void ResultsTreeListsAwardsAndSelectingOneListsItsResults()
        {
            var screen = OpenResults();
            var tree = Ui.Get<TreeView>(screen, "treeView1");
            var grid = Ui.Get<WinGridView>(screen, "winGridView_drawResult");
            Assert.Equal("年会", Ui.Get<ComboBox>(screen, "comboBox_drawDate").SelectedItem.ToString());

            // Nodes[0] is the draw's root node and its children are the awards in stored order.
            // Selecting child 1 lists only 二等奖, while selecting the root lists all of the draw's
            // results.
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            Assert.Equal(new[] { "年会-二等奖-1", "年会-二等奖-2" }, Listed(grid));
            tree.SelectedNode = tree.Nodes[0];
            Assert.Equal(new[] { "年会-一等奖-1", "年会-一等奖-2", "年会-二等奖-1", "年会-二等奖-2" }, Listed(grid));
            // Choosing 春节 rebuilds the tree, whose award nodes carry DrawAwardInfo tags for
            // spring.
            Ui.Get<ComboBox>(screen, "comboBox_drawDate").SelectedIndex = 0;
            Assert.All(tree.Nodes[0].Nodes.Cast<TreeNode>(), n => Assert.Equal(spring.ID, ((DrawAwardInfo)n.Tag).DrawDesc_ID));
            Assert.Equal(new[] { "春节-一等奖-1", "春节-一等奖-2", "春节-二等奖-1", "春节-二等奖-2" }, Listed(grid));
            Assert.Equal(new[] { "AwardsContent", "AwardsType", "DrawNo", "ID", "Note", "ObtainTime", "Status", "UserName" },
                grid.dataGridView1.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).OrderBy(c => c));
        }

        [Fact]
        public void ClearAnAwardKeepsOtherAwardsAndDraws()
        {
            var screen = OpenResults();
            var tree = Ui.Get<TreeView>(screen, "treeView1");
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            // The control named button1 clears the selected award's results after confirmation.
            var seen = Ui.Run(() => Ui.Click(screen, "button1"));
            Assert.Equal(new[] { "确定要将抽奖记录置为清零吗？" }, seen);
            Assert.Empty(Results(string.Format("DrawDesc_ID='{0}' and AwardsType='一等奖'", annual.ID)));
            Assert.Equal(2, Results(string.Format("DrawDesc_ID='{0}'", annual.ID)).Length);
            // Only annual's 一等奖 rows go; annual keeps 2 results and spring keeps all 4.
            Assert.Equal(4, Results(string.Format("DrawDesc_ID='{0}'", spring.ID)).Length);
        }

        [Fact]
        public void ResultsGridDeletesAndEditsAndTheTreeRefreshes()
        {
            var screen = OpenResults();
            var tree = Ui.Get<TreeView>(screen, "treeView1");
            var grid = Ui.Get<WinGridView>(screen, "winGridView_drawResult");
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            SelectRows(grid, "年会-一等奖-2");
            Ui.Run(() => Ui.Menu(grid.dataGridView1, "删除选定项(&D)"));
            Assert.Equal(new[] { "年会-一等奖-1" }, Listed(grid));

            SelectRows(grid, "年会-一等奖-1");
            // The list keeps only 年会-一等奖-1, so Rows[0] below is the edited row.
            Ui.Run(() => Ui.Menu(grid.dataGridView1, "编辑选定项(&E)"), Status("已领取"));
            Assert.Equal("已领取", grid.dataGridView1.Rows[0].Cells["Status"].Value);

            // The award is stored directly, bypassing the screen, so only the refresh item can
            // make it appear. The counts that follow reflect the deletion above and the new award
            // with no results.
            BLLFactory<DrawAward>.Instance.Insert(new DrawAwardInfo { ID = Guid.NewGuid().ToString(), DrawDesc_ID = annual.ID, AwardsType = "三等奖", EditTime = DateTime.Now });
            Ui.Get<ToolStripMenuItem>(screen, "_reflashToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { "一等奖(1)", "二等奖(2)", "三等奖(0)" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void TitleIsSavedToTheConfigFileAndAnEmptyOneRefused()
        {
            // Opens the config file of the running test domain, so that removing AppTitle and
            // saving makes the dialog start from its default text.
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove("AppTitle");
            config.Save(ConfigurationSaveMode.Full);
            // Items[3] is the main menu entry expected to bring up the title dialog.
            ToolStripItem setTitle = Ui.Get<MenuStrip>(main, "menuStrip1").Items[3];

            var seen = Ui.Run(() => setTitle.PerformClick(), f =>
            {
                TextBox title = Ui.Get<TextBox>(f, "txtTitle");
                Assert.Equal("中奖结果展现", title.Text);
                title.Text = "";
                // Saving an empty title is refused with a message and the dialog stays open for
                // the next step.
                Ui.Click(f, "btnSave");
                title.Text = "2026年会中奖名单";
                // Pressing Enter in the title box saves as well and closes the dialog with OK.
                Ui.Call(f, "txtTitle_KeyUp", null, new KeyEventArgs(Keys.Enter));
                Assert.Equal(DialogResult.OK, f.DialogResult);
            });
            Assert.Equal(new[] { "请输入标题!" }, seen);
            // The raw file text is read so the check does not depend on any cached configuration.
            Assert.Contains("2026年会中奖名单", System.IO.File.ReadAllText(map.ExeConfigFilename));

            // Opening the dialog again shows the saved title instead of the default.
            Ui.Run(() => setTitle.PerformClick(), f => Assert.Equal("2026年会中奖名单", Ui.Get<TextBox>(f, "txtTitle").Text));
        }
    }
}
