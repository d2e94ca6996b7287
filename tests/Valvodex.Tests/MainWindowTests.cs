/*
 * Drives the main MDI window through its menu items, which Ui.Menu finds by name. The first test
 * checks the title, the menu captions, the Janelas list after a child opens, and that the exit
 * item closes the form. The second test sends Ctrl+X to a child text box and checks that the key
 * is not taken as a menu command.
 */
using System;
using System.Linq;
using System.Reflection;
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
            // The window is already maximized before Show, so construction sets this state.
            Assert.Equal(FormWindowState.Maximized, mdi.WindowState);
            mdi.Show();
            Assert.Equal("PELVIVO - Computer Management Console", mdi.Text);
            Assert.True(mdi.IsMdiContainer);
            var menu = mdi.Controls.OfType<MenuStrip>().Single();
            Assert.Equal(new[] { "&Arquivo", "VNC", "O&pções", "Janelas" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Single(mdi.Controls.OfType<StatusStrip>());
            Ui.Menu(mdi, "configuraçõesToolStripMenuItem").PerformClick();
            // Opening the Configurações child adds it to the window list menu, numbered 1.
            Assert.Equal(new[] { "&1 Configurações" }, Ui.Menu(mdi, "WindowsToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

            bool closed = false;
            // The handler is hooked before the click, so the flag shows that the exit item closed
            // the form.
            mdi.FormClosed += (s, e) => closed = true;
            Ui.Menu(mdi, "ExitToolStripMenuItem").PerformClick();
            Assert.True(closed);
        }

        [Fact]
        public void CtrlXInAChildTextBoxIsLeftToTheTextBox()
        {
            var mdi = new MDI();
            mdi.Show();
            bool closed = false;
            mdi.FormClosed += (s, e) => closed = true;
            Ui.Menu(mdi, "NewToolStripMenuItem").PerformClick();
            var box = Ui.Find<TextBox>(mdi.MdiChildren.Single(), "txtComputador");
            // 0x100 is the Windows key-down message, built for the text box handle with X as the
            // key code.
            var msg = Message.Create(box.Handle, 0x100, (IntPtr)Keys.X, IntPtr.Zero);
            object[] args = { msg, Keys.Control | Keys.X };
            var processCmdKey = typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
            // ProcessCmdKey returning false means no shortcut consumed Ctrl+X, so the text box
            // keeps the key and the form must still be open.
            Assert.False((bool)processCmdKey.Invoke(box, args));
            Assert.False(closed);
            mdi.Close();
        }
    }
}
