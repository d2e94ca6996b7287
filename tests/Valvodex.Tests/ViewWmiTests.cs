using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MyBaseForms;
using Xunit;

namespace Valvodex.Tests
{
    public class ViewWmiTests
    {
        /// <summary>
        /// The category is picked by index, so the combo's item order must follow enItens.
        /// </summary>
        static ListView Search(frmViewWMI frm, string computer, enItens item)
        {
            Ui.Find<TextBox>(frm, "txtComputador").Text = computer;
            Ui.Find<ComboBox>(frm, "cmbItens").SelectedIndex = (int)item;
            Ui.Find<Button>(frm, "btnPesquisar").PerformClick();
            // Pumps the message loop for 300 ms so that work the click left on the UI thread
            // finishes before the list is read.
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 300) Application.DoEvents();
            return Ui.Find<ListView>(frm, "lvPropriedades");
        }

        [Fact]
        public void NovoInfoListsEveryInstanceOfTheChosenCategory()
        {
            // Two instances of one class must give two groups in the list.
            Repo.Write("[Win32_Processor]\nDeviceID string CPU0\nArchitecture uint16 9\n" +
                       "[Win32_Processor]\nDeviceID string CPU1\nArchitecture uint16 9\n");
            var mdi = new MDI();
            mdi.Show();
            Ui.Menu(mdi, "NewToolStripMenuItem").PerformClick();
            var frm = (frmViewWMI)mdi.MdiChildren.Single();
            Assert.Equal("Tela de gerencia - Informe o nome do computador/IP", frm.Text);

            var list = Search(frm, "localhost", enItens.eniProcessor);
            Assert.Equal(2, list.Groups.Count);
            foreach (var cpu in new[] { "CPU0", "CPU1" })
            {
                // Groups are matched by the value in column 1, so group order is not part of the
                // check.
                var group = list.Groups.Cast<ListViewGroup>().Single(g => g.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == cpu));
                var row = group.Items.Cast<ListViewItem>().Single(i => i.Text == "Device ID");
                Assert.StartsWith("Unique identifier", row.SubItems[2].Text);
                // The raw value appears in brackets before its name.
                Assert.Equal("(9)-x64", group.Items.Cast<ListViewItem>().Single(i => i.Text == "Architecture").SubItems[1].Text);
            }
            Assert.Equal("2 instância(s) de Processor lida(s) de localhost.", frm.status.Items[0].Text);
            mdi.Close();
        }

        [Fact]
        public void MistakesGiveAMessageAndNoRows()
        {
            Repo.Write("[Win32_Processor]\nDeviceID string CPU0\n");
            var mdi = new MDI();
            mdi.Show();
            Ui.Menu(mdi, "NewToolStripMenuItem").PerformClick();
            var frm = (frmViewWMI)mdi.MdiChildren.Single();
            Func<string> message = () => frm.status.Items[0].Text;

            // A blank name counts as empty: it gives no rows and the prompt for a computer.
            Assert.Empty(Search(frm, " ", enItens.eniProcessor).Items);
            Assert.Equal("Informe o nome do computador ou o IP.", message());
            // Names under .invalid never resolve.
            Assert.Empty(Search(frm, "computador-inexistente.invalid", enItens.eniProcessor).Items);
            Assert.StartsWith("Computador computador-inexistente.invalid não encontrado", message());
            Assert.Empty(Search(frm, "127.0.0.2", enItens.eniProcessor).Items);
            Assert.Contains("RPC server is unavailable", message());

            // The handler is private and called by reflection, so a rename fails only at run time.
            // This window has no status strip, and searches must still run without it.
            typeof(MDI).GetMethod("infoWmiToolStripMenuItem_Click_1", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mdi, new object[] { null, EventArgs.Empty });
            // Two windows are open now, so this picks the one just created.
            var plain = (frmViewWMI)mdi.MdiChildren.Single(f => f != frm);
            Assert.Null(plain.status);
            Assert.Empty(Search(plain, "", enItens.eniProcessor).Items);
            Assert.Single(Search(plain, "localhost", enItens.eniProcessor).Groups);
            mdi.Close();
        }
    }
}
