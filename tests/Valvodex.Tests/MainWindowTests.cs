using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Valvodex.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowOpensWithItsMenusAndSairClosesIt()
        {
            var mdi = new MDI();
            // The window is already maximized before Show.
            Assert.Equal(FormWindowState.Maximized, mdi.WindowState);
            mdi.Show();
            Assert.Equal("PELVIVO - Computer Management Console", mdi.Text);
            Assert.True(mdi.IsMdiContainer);
            var menu = mdi.Controls.OfType<MenuStrip>().Single();
            Assert.Equal(new[] { "&Arquivo", "VNC", "O&pções", "Janelas" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Single(mdi.Controls.OfType<StatusStrip>());
            // After one click on Configurações, the ToolsToolStripMenuItem drop-down holds exactly
            // one numbered entry.
            Ui.Menu(mdi, "configuraçõesToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { "&1 Configurações" }, Ui.Menu(mdi, "ToolsToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

            bool closed = false;
            mdi.FormClosed += (s, e) => closed = true;
            // The FormClosed flag proves that Sair really closed the form and did not merely hide
            // it.
            Ui.Menu(mdi, "ExitToolStripMenuItem").PerformClick();
            Assert.True(closed);
        }
    }
}
