/*
 * An MDI child that reads one category of enItens from a named computer. The combo box is filled
 * from the enItens names, criarClasse maps the chosen index to a WMIBase object, and
 * btnPesquisar_Click subscribes to its two events before calling getAllProperties. Rows arrive
 * through addLinesToListview, possibly on another thread, so that handler moves to the UI thread
 * before walking the instances with getNextMO. Each instance gets its own group, with properties
 * sorted by name. Messages go to the parent's status strip through mensagem, which does nothing
 * when status is null.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using WmiWin32Class;

namespace MyBaseForms
{
    /// <summary>
    /// Tela de gerencia: reads one category of enItens from a computer, by name or IP, and lists
    /// each instance's properties with their values and comments.
    /// </summary>
    public class frmViewWMI : Form
    {
        /// <summary>
        /// The main window's status strip; its first item shows the messages. May be null.
        /// </summary>
        public StatusStrip status;

        private Label lblComputador;
        private TextBox txtComputador;
        private Label lblItem;
        private ComboBox cmbItens;
        private Button btnPesquisar;
        private ProgressBar progressBar1;
        private ListView lvPropriedades;
        private ColumnHeader colPropriedade;
        private ColumnHeader colValor;
        private ColumnHeader colComentario;

        public frmViewWMI()
        {
            InitializeComponent();
            // Substring(3) drops each name's first three characters. The cast of SelectedIndex
            // back to enItens in btnPesquisar_Click holds only while enItens values run 0, 1, 2
            // and so on, since GetNames lists the names ordered by value.
            cmbItens.Items.AddRange(Enum.GetNames(typeof(enItens)).Select(s => (object)s.Substring(3)).ToArray());
            cmbItens.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            lblComputador = new Label();
            txtComputador = new TextBox();
            lblItem = new Label();
            cmbItens = new ComboBox();
            btnPesquisar = new Button();
            progressBar1 = new ProgressBar();
            lvPropriedades = new ListView();
            colPropriedade = new ColumnHeader();
            colValor = new ColumnHeader();
            colComentario = new ColumnHeader();
            this.SuspendLayout();
            // 
            // lblComputador
            // 
            lblComputador.AutoSize = true;
            lblComputador.Location = new Point(12, 15);
            lblComputador.Name = "lblComputador";
            lblComputador.Text = "Computador/IP:";
            // 
            // txtComputador
            // 
            txtComputador.Location = new Point(110, 12);
            txtComputador.Name = "txtComputador";
            txtComputador.Size = new Size(180, 20);
            txtComputador.TabIndex = 0;
            // 
            // lblItem
            // 
            lblItem.AutoSize = true;
            lblItem.Location = new Point(305, 15);
            lblItem.Name = "lblItem";
            lblItem.Text = "Item:";
            // 
            // cmbItens
            // 
            cmbItens.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbItens.Location = new Point(345, 12);
            cmbItens.Name = "cmbItens";
            cmbItens.Size = new Size(220, 21);
            cmbItens.TabIndex = 1;
            // 
            // btnPesquisar
            // 
            btnPesquisar.Location = new Point(580, 10);
            btnPesquisar.Name = "btnPesquisar";
            btnPesquisar.Size = new Size(90, 25);
            btnPesquisar.TabIndex = 2;
            btnPesquisar.Text = "&Pesquisar";
            btnPesquisar.Click += new EventHandler(this.btnPesquisar_Click);
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(685, 12);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(180, 20);
            progressBar1.Step = 5;
            // 
            // lvPropriedades
            // 
            lvPropriedades.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvPropriedades.Columns.AddRange(new ColumnHeader[] { colPropriedade, colValor, colComentario });
            lvPropriedades.FullRowSelect = true;
            lvPropriedades.GridLines = true;
            lvPropriedades.Location = new Point(12, 45);
            lvPropriedades.Name = "lvPropriedades";
            lvPropriedades.Size = new Size(876, 400);
            lvPropriedades.TabIndex = 3;
            lvPropriedades.View = View.Details;
            colPropriedade.Text = "Propriedade";
            colPropriedade.Width = 220;
            colValor.Text = "Valor";
            colValor.Width = 260;
            colComentario.Text = "Comentário";
            colComentario.Width = 600;
            // 
            // frmViewWMI
            // 
            this.AcceptButton = btnPesquisar;
            this.ClientSize = new Size(900, 460);
            this.Controls.Add(lblComputador);
            this.Controls.Add(txtComputador);
            this.Controls.Add(lblItem);
            this.Controls.Add(cmbItens);
            this.Controls.Add(btnPesquisar);
            this.Controls.Add(progressBar1);
            this.Controls.Add(lvPropriedades);
            this.Name = "frmViewWMI";
            this.Text = "Tela de gerencia";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void mensagem(string texto)
        {
            // Silently skipped when no strip was passed or the strip has no items.
            if (status != null && status.Items.Count > 0) status.Items[0].Text = texto;
        }

        /// <summary>
        /// Any value not listed here, eniSystemDriver included, gets a SystemDriver.
        /// </summary>
        private static WMIBase criarClasse(enItens item)
        {
            switch (item)
            {
                case enItens.eniProcessor: return new Processor();
                case enItens.eniVideoController: return new VideoController();
                case enItens.eniSoundDevice: return new SoundDevice();
                case enItens.eniNetworkAdapterConfiguration: return new NetworkAdapterConfiguration();
                case enItens.eniService: return new Service();
                case enItens.eniProcess: return new WmiWin32Class.Process();
                case enItens.eniShare: return new Share();
                case enItens.eniUserAccount: return new UserAccount();
                case enItens.eniNetworkAdapter: return new NetworkAdapter();
                case enItens.eniPrinter: return new Printer();
                case enItens.eniComputerSystem: return new ComputerSystem();
                case enItens.eniOperatingSystem: return new WmiWin32Class.OperatingSystem();
                case enItens.eniDiskDrive: return new DiskDrive();
                case enItens.eniDiskPartition: return new DiskPartition();
                case enItens.eniSoftwareElement: return new SoftwareElement();
                case enItens.eniSoftwareFeature: return new SoftwareFeature();
                case enItens.eniStartupCommand: return new StartupCommand();
                default: return new SystemDriver();
            }
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            // The list and progress are cleared before the host check, so a rejected search also
            // leaves an empty list.
            lvPropriedades.Items.Clear();
            lvPropriedades.Groups.Clear();
            progressBar1.Value = 0;
            string computador = txtComputador.Text.Trim();
            if (computador == "")
            {
                mensagem("Informe o nome do computador ou o IP.");
                return;
            }
            // A new WMIBase is made for every search, and the handlers below attach only to that
            // object.
            WMIBase wmi = criarClasse((enItens)cmbItens.SelectedIndex);
            wmi.addLinesToListview += new EventHandler(this.wmi_addLinesToListview);
            wmi.eventIncrementProgressBar += new EventHandler(this.wmi_eventIncrementProgressBar);
            mensagem(string.Format("Pesquisando {0} em {1}...", cmbItens.Text, computador));
            try
            {
                // Every exception thrown here is reported as computer not found, whatever its
                // actual cause.
                wmi.getAllProperties(computador);
            }
            catch (Exception ex)
            {
                mensagem(string.Format("Computador {0} não encontrado: {1}", computador, ex.Message));
                return;
            }
            if (wmi.wmiHasErrorOnGet) mensagem(wmi.wmiErrorOnGet);
        }

        private void wmi_eventIncrementProgressBar(object sender, EventArgs e)
        {
            // Wraps back to 0 once full, so the bar cycles while work goes on; with the default
            // Maximum of 100 and Step 5, one lap is 20 events.
            if (progressBar1.Value >= progressBar1.Maximum) progressBar1.Value = 0;
            progressBar1.PerformStep();
            progressBar1.Refresh();
        }

        /// <summary>
        /// Raised on WMI's thread when the query completes: the rows are added on the window's. A
        /// query that failed leaves the error that btnPesquisar_Click shows.
        /// </summary>
        private void wmi_addLinesToListview(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Queues this same handler with the same arguments on the UI thread and returns at
                // once, so the calling thread is not held.
                this.BeginInvoke(new EventHandler(this.wmi_addLinesToListview), sender, e);
                return;
            }
            // A failed query adds nothing here, so the list stays empty.
            if (((CompletedEventArgs)e).Status != ManagementStatus.NoError) return;
            WMIBase wmi = (WMIBase)sender;
            int n = 0;
            // Suspends repainting until EndUpdate, so adding many rows redraws only once.
            lvPropriedades.BeginUpdate();
            while (wmi.getNextMO())
            {
                // n counts from 1, so with count 2 the group titles end in instância 1 de 2 and
                // instância 2 de 2.
                ListViewGroup grupo = new ListViewGroup(string.Format("{0} - instância {1} de {2}", wmi.getName(), ++n, wmi.count));
                lvPropriedades.Groups.Add(grupo);
                Hashtable lista = wmi.ToList();
                // A Hashtable keeps no order, so keys are sorted with the default culture-aware
                // comparison; Cast throws if any key is not a string.
                foreach (string key in lista.Keys.Cast<string>().OrderBy(k => k))
                {
                    ListViewItem item = new ListViewItem(wmi.string2stringWithSpace(key), grupo);
                    // Convert.ToString turns a null value into an empty string.
                    item.SubItems.Add(Convert.ToString(lista[key]));
                    item.SubItems.Add(wmi.getComment(key));
                    lvPropriedades.Items.Add(item);
                }
            }
            lvPropriedades.EndUpdate();
            // Fills the bar to mark the end, whatever lap it had reached.
            progressBar1.Value = progressBar1.Maximum;
            // n counts the instances actually walked here, which can differ from wmi.count.
            mensagem(string.Format("{0} instância(s) de {1} lida(s) de {2}.", n, wmi.getName(), txtComputador.Text.Trim()));
        }
    }
}
