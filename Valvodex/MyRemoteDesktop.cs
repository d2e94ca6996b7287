/*
 * A user control that places a host box and a Conectar button above a VncViewerControl filling the
 * rest. Clicking Conectar checks the host, calls Connect on the UI thread, and shows in
 * lblMensagem either the desktop's name and size or the exception message. The port comes from the
 * public porta field, which callers set before connecting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VncViewer;

namespace MyBaseForms
{
    /// <summary>
    /// A box for the computer name or IP and a Conectar button above the VNC viewer: Conectar
    /// shows that computer's desktop from its VNC server on porta.
    /// </summary>
    public class MyRemoteDesktop : UserControl
    {
        /// <summary>
        /// Porta do servidor VNC.
        /// </summary>
        public int porta = 5900;

        private Panel pnlTopo;
        private Label lblComputador;
        private TextBox txtComputador;
        private Button btnConectar;
        private Label lblMensagem;
        private VncViewerControl vncViewer;

        public MyRemoteDesktop()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            pnlTopo = new Panel();
            lblComputador = new Label();
            txtComputador = new TextBox();
            btnConectar = new Button();
            lblMensagem = new Label();
            vncViewer = new VncViewerControl();
            pnlTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTopo
            // 
            pnlTopo.Controls.Add(lblComputador);
            pnlTopo.Controls.Add(txtComputador);
            pnlTopo.Controls.Add(btnConectar);
            pnlTopo.Controls.Add(lblMensagem);
            pnlTopo.Dock = DockStyle.Top;
            pnlTopo.Name = "pnlTopo";
            pnlTopo.Size = new Size(800, 40);
            // 
            // lblComputador
            // 
            lblComputador.AutoSize = true;
            lblComputador.Location = new Point(8, 12);
            lblComputador.Name = "lblComputador";
            lblComputador.Text = "Computador/IP:";
            // 
            // txtComputador
            // 
            txtComputador.Location = new Point(105, 9);
            txtComputador.Name = "txtComputador";
            txtComputador.Size = new Size(180, 20);
            txtComputador.TabIndex = 0;
            // 
            // btnConectar
            // 
            btnConectar.Location = new Point(295, 7);
            btnConectar.Name = "btnConectar";
            btnConectar.Size = new Size(90, 25);
            btnConectar.TabIndex = 1;
            btnConectar.Text = "&Conectar";
            btnConectar.Click += new EventHandler(this.btnConectar_Click);
            // 
            // lblMensagem
            // 
            lblMensagem.AutoSize = true;
            lblMensagem.Location = new Point(395, 12);
            lblMensagem.Name = "lblMensagem";
            lblMensagem.Text = "";
            // 
            // vncViewer
            // 
            vncViewer.Dock = DockStyle.Fill;
            vncViewer.Name = "vncViewer";
            // 
            // MyRemoteDesktop
            // 
            this.Controls.Add(vncViewer);
            this.Controls.Add(pnlTopo);
            this.Name = "MyRemoteDesktop";
            this.Size = new Size(800, 600);
            pnlTopo.ResumeLayout(false);
            pnlTopo.PerformLayout();
            this.ResumeLayout(false);
        }

        private void btnConectar_Click(object sender, EventArgs e)
        {
            string computador = txtComputador.Text.Trim();
            // Trim first, so a host made only of spaces counts as empty.
            if (computador == "")
            {
                lblMensagem.Text = "Informe o nome do computador ou o IP.";
                return;
            }
            lblMensagem.Text = string.Format("Conectando a {0}:{1}...", computador, porta);
            // Repaints the label now, before Connect runs on this same thread.
            lblMensagem.Refresh();
            try
            {
                vncViewer.Connect(computador, porta);
                // For example: Conectado a pc01:5900 - name (1024x768).
                lblMensagem.Text = string.Format("Conectado a {0}:{1} - {2} ({3}x{4})", computador, porta,
                    vncViewer.DesktopName, vncViewer.FramebufferSize.Width, vncViewer.FramebufferSize.Height);
            }
            catch (Exception ex)
            {
                lblMensagem.Text = string.Format("Erro ao conectar a {0}:{1}: {2}", computador, porta, ex.Message);
            }
        }
    }
}
