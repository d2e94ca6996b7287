using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using MyBaseForms;
using Xunit;

namespace Valvodex.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void PortSavedInConfiguracoesIsTheOneTheVncItemsRead()
        {
            // The settings class is reached by reflection, so renaming it or its Default property
            // fails here at run time, not at build time.
            var store = (ApplicationSettingsBase)typeof(MDI).Assembly.GetType("Valvodex.Properties.Settings").GetProperty("Default").GetValue(null);
            var mdi = new MDI();
            mdi.Show();
            // This window opens before the save and keeps the old port, so the check below takes
            // the last window, which opens after the save.
            Ui.Menu(mdi, "novaConexãoToolStripMenuItem").PerformClick();
            Ui.Menu(mdi, "configuraçõesToolStripMenuItem").PerformClick();
            var frm = mdi.MdiChildren.OfType<frmSettings>().Single();
            var porta = Ui.Find<TextBox>(frm, "txtPorta");
            var salvar = Ui.Find<Button>(frm, "btnSalvar");
            string original = porta.Text;
            try
            {
                porta.Text = "5917";
                salvar.PerformClick();
                // Zero and 65536 lie just outside the accepted range, and "59a" is not a number.
                // Each of these saves must be refused and leave 5917 stored.
                foreach (var refused in new[] { "0", "65536", "59a", "" })
                {
                    porta.Text = refused;
                    salvar.PerformClick();
                    Assert.StartsWith("Porta inválida", Ui.Find<Label>(frm, "lblMensagem").Text);
                }
                // Reload rereads the persisted values, so the assertion sees what was written and
                // not only what is in memory.
                store.Reload();
                Assert.Equal(5917, (int)store["Porta"]);

                Ui.Menu(mdi, "novaConexãoToolStripMenuItem").PerformClick();
                var desktops = mdi.MdiChildren.OfType<MyVncDesktop>().Select(w => w.Controls.OfType<MyRemoteDesktop>().Single().porta);
                Assert.Equal(5917, desktops.Last());
            }
            finally
            {
                // Saving the original back keeps this test's port out of the user's settings.
                porta.Text = original;
                salvar.PerformClick();
                mdi.Close();
            }
        }
    }
}
