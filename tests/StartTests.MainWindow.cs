/*
 * Logs in as the seeded staff code, opens the main window and checks that a menu entry opens its
 * master screen as the only MDI child.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ServiceInfoClient.SimMes;

namespace ServiceInfoClient.Tests
{
    public partial class StartTests
    {
        /// <summary>
        /// Searches menu items depth-first through every drop-down and returns the first item with
        /// that text, or null if none matches.
        /// </summary>
        static ToolStripMenuItem MenuItem(ToolStripItemCollection items, string text) =>
            items.OfType<ToolStripMenuItem>().Select(i => i.Text == text ? i : MenuItem(i.DropDownItems, text)).FirstOrDefault(i => i != null);

        [Fact]
        public void StartCreatesDbLogsInAndOpensMasterScreen()
        {
            TestDb.CreateDb();
            using (var login = new LoginForm())
            {
                Assert.Equal(MesCodes.None, login.Login("0000", "password"));
                using (var main = new MainForm { 担当CD = login.担当CD, 担当者 = login.担当者 })
                {
                    main.Show();
                    MenuItem(main.MainMenuStrip.Items, "部署マスタ").PerformClick();
                    // The click opens exactly one child, and it is the department master form.
                    Assert.IsType<DepartmentMasterForm>(Assert.Single(main.MdiChildren));
                }
            }
        }
    }
}
