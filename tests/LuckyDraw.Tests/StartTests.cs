/*
 * Checks that the main window's menu shows four items and that each item opens its screen: the
 * first three as open windows and the fourth as a modal window, caught by Ui.Run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LuckyDrawUI;
using Xunit;

namespace LuckyDraw.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            // xUnit builds a new instance for each test, so each test starts on a fresh database.
            Db.Reset();
        }

        [Fact]
        public void MainWindowMenuOpensEachScreen()
        {
            using (var main = new FrmMain())
            {
                main.Show();
                var menu = Ui.Get<MenuStrip>(main, "menuStrip1");
                Assert.Equal(new[] { "抽奖活动", "员工信息", "中奖人员", "设置标题" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());

                menu.Items[0].PerformClick();
                menu.Items[1].PerformClick();
                menu.Items[2].PerformClick();
                Assert.NotNull(Ui.Open<FrmDrawDesc>());
                Assert.NotNull(Ui.Open<FrmDrawStaff>());
                Assert.NotNull(Ui.Open<FrmSimpleDrawResult>());

                // With no handlers given, Ui.Run cancels the modal window and records its title,
                // so the result holds that caption.
                var seen = Ui.Run(() => menu.Items[3].PerformClick());
                Assert.Equal(new[] { "设置奖名" }, seen);
                // This closes the windows the clicks left open, so later Ui.Open calls cannot find
                // them.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList()) form.Dispose();
            }
        }
    }
}
