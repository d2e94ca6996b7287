/*
 * A fixed dialog that loads the port from its own MySettings when it is built. Salvar parses the
 * text and checks its range, then stores and saves the port, showing either the result or the
 * error in lblMensagem.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyBaseForms
{
    /// <summary>
    /// Configurações: shows the saved VNC port and saves a new one, a whole number from 1 to 65535.
    /// </summary>
    public class frmSettings : Form
    {
        private MySettings mySettings = new MySettings();

        private Label lblPorta;
        private TextBox txtPorta;
        private Button btnSalvar;
        private Button btnFechar;
        private Label lblMensagem;

        public frmSettings()
        {
            InitializeComponent();
            txtPorta.Text = mySettings.Porta.ToString();
        }

        private void InitializeComponent()
        {
            lblPorta = new Label();
            txtPorta = new TextBox();
            btnSalvar = new Button();
            btnFechar = new Button();
            lblMensagem = new Label();
            this.SuspendLayout();
            // 
            // lblPorta
            // 
            lblPorta.AutoSize = true;
            lblPorta.Location = new Point(12, 15);
            lblPorta.Name = "lblPorta";
            lblPorta.Text = "Porta VNC:";
            // 
            // txtPorta
            // 
            txtPorta.Location = new Point(100, 12);
            txtPorta.MaxLength = 5;
            txtPorta.Name = "txtPorta";
            txtPorta.Size = new Size(80, 20);
            txtPorta.TabIndex = 0;
            // 
            // btnSalvar
            // 
            btnSalvar.Location = new Point(100, 44);
            btnSalvar.Name = "btnSalvar";
            btnSalvar.Size = new Size(80, 26);
            btnSalvar.TabIndex = 1;
            btnSalvar.Text = "&Salvar";
            btnSalvar.Click += new EventHandler(this.btnSalvar_Click);
            // 
            // btnFechar
            // 
            btnFechar.Location = new Point(190, 44);
            btnFechar.Name = "btnFechar";
            btnFechar.Size = new Size(80, 26);
            btnFechar.TabIndex = 2;
            btnFechar.Text = "&Fechar";
            btnFechar.Click += new EventHandler(this.btnFechar_Click);
            // 
            // lblMensagem
            // 
            lblMensagem.AutoSize = true;
            lblMensagem.Location = new Point(12, 82);
            lblMensagem.Name = "lblMensagem";
            lblMensagem.Text = "";
            // 
            // frmSettings
            // 
            this.AcceptButton = btnSalvar;
            this.ClientSize = new Size(360, 110);
            this.Controls.Add(lblPorta);
            this.Controls.Add(txtPorta);
            this.Controls.Add(btnSalvar);
            this.Controls.Add(btnFechar);
            this.Controls.Add(lblMensagem);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmSettings";
            this.Text = "Configurações";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            int porta;
            // MaxLength 5 limits typing, so 99999 parses but fails the upper bound; 0 and -5 fail
            // the lower bound; blank or non-numeric text fails TryParse.
            if (!int.TryParse(txtPorta.Text.Trim(), out porta) || porta < 1 || porta > 65535)
            {
                lblMensagem.ForeColor = Color.Red;
                lblMensagem.Text = "Porta inválida: informe um número de 1 a 65535.";
                return;
            }
            mySettings.Porta = porta;
            mySettings.Save();
            // Resets the colour a previous error turned red.
            lblMensagem.ForeColor = SystemColors.ControlText;
            lblMensagem.Text = string.Format("Porta {0} salva.", porta);
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
