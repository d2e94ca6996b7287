/*
 * The application's main window: a maximized MDI container whose menu opens child windows (a WMI
 * lookup screen, a VNC viewer window holding a MyRemoteDesktop, a settings form) or starts an
 * external Java VNC viewer. Both VNC paths take their port from the MySettings instance this
 * window creates once, while frmSettings edits and saves the port through an instance of its own.
 * The Janelas menu is wired as the MDI window list, so every open child appears there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyBaseForms;
using System.Diagnostics;
using System.Management;

namespace Valvodex
{
    public class MDI : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Made once per MDI and read each time a VNC window or the Java viewer is started; it is a
        /// separate object from the one each frmSettings creates and saves.
        /// </summary>
        private MySettings mySettings = new MySettings(); 

        [System.Diagnostics.DebuggerNonUserCode()]
            public MDI()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            // Set after InitializeComponent, so the window opens maximized and the designer's
            // 953×620 ClientSize is used only when it is restored.
            WindowState = FormWindowState.Maximized;
        }


        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
            protected override void Dispose(bool disposing)
        {
            // disposing is false when called from the finalizer, where managed members must not be
            // touched, so components are released only on an explicit Dispose.
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        internal MenuStrip MenuStrip1;
        internal ToolStripMenuItem FileToolStripMenuItem;
        internal ToolStripMenuItem NewToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator3;
        internal ToolStripSeparator toolStripSeparator4;
        internal ToolStripMenuItem ExitToolStripMenuItem;
        /// <summary>
        /// Set as MenuStrip1.MdiWindowListItem, so WinForms appends an entry for each open MDI
        /// child to this menu and keeps it current.
        /// </summary>
        internal ToolStripMenuItem WindowsToolStripMenuItem;
        internal ToolStripMenuItem OptionsToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator9;
        internal ToolStripSeparator ToolStripSeparator10;
        private StatusStrip statusStrip1;
        /// <summary>
        /// The first item of statusStrip1; frmViewWMI writes its messages to status.Items[0], which
        /// is this label.
        /// </summary>
        private ToolStripStatusLabel statusMensagens1;
        private ToolStripMenuItem vncToolStripMenuItem;
        private ToolStripMenuItem novaConexãoToolStripMenuItem;
        private ToolStripMenuItem novaConexãoBrowserToolStripMenuItem;
        private ToolStripMenuItem configuraçõesToolStripMenuItem;
    

        //Note: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            MenuStrip1 = new MenuStrip();
            FileToolStripMenuItem = new ToolStripMenuItem();
            NewToolStripMenuItem = new ToolStripMenuItem();
            ToolStripSeparator3 = new ToolStripSeparator();
            toolStripSeparator4 = new ToolStripSeparator();
            ExitToolStripMenuItem = new ToolStripMenuItem();
            vncToolStripMenuItem = new ToolStripMenuItem();
            novaConexãoToolStripMenuItem = new ToolStripMenuItem();
            novaConexãoBrowserToolStripMenuItem = new ToolStripMenuItem();
            OptionsToolStripMenuItem = new ToolStripMenuItem();
            ToolStripSeparator9 = new ToolStripSeparator();
            ToolStripSeparator10 = new ToolStripSeparator();
            configuraçõesToolStripMenuItem = new ToolStripMenuItem();
            WindowsToolStripMenuItem = new ToolStripMenuItem();
            statusStrip1 = new StatusStrip();
            statusMensagens1 = new ToolStripStatusLabel();
            MenuStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuStrip1
            // 
            MenuStrip1.BackColor = SystemColors.Control;
            MenuStrip1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            MenuStrip1.Items.AddRange(new ToolStripItem[] {FileToolStripMenuItem, vncToolStripMenuItem, OptionsToolStripMenuItem, WindowsToolStripMenuItem});
            MenuStrip1.Location = new System.Drawing.Point(0, 0);
            MenuStrip1.MdiWindowListItem = WindowsToolStripMenuItem;
            MenuStrip1.Name = "MenuStrip1";
            MenuStrip1.RenderMode = ToolStripRenderMode.Professional;
            MenuStrip1.Size = new System.Drawing.Size(953, 26);
            MenuStrip1.TabIndex = 58;
            MenuStrip1.Text = "MenuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            FileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {NewToolStripMenuItem, ToolStripSeparator3, toolStripSeparator4, ExitToolStripMenuItem});
            FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            FileToolStripMenuItem.Size = new System.Drawing.Size(69, 22);
            FileToolStripMenuItem.Text = "&Arquivo";
            // 
            // NewToolStripMenuItem
            // 
            NewToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            NewToolStripMenuItem.Name = "NewToolStripMenuItem";
            NewToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.N)));
            NewToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            NewToolStripMenuItem.Text = "&Novo Info";
            NewToolStripMenuItem.Click += new EventHandler(this.NewToolStripMenuItem_Click);
            // 
            // ToolStripSeparator3
            // 
            ToolStripSeparator3.Name = "ToolStripSeparator3";
            ToolStripSeparator3.Size = new System.Drawing.Size(188, 6);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(188, 6);
            // 
            // ExitToolStripMenuItem
            // 
            ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            ExitToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Alt | Keys.F4)));
            ExitToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            ExitToolStripMenuItem.Text = "Sai&r";
            ExitToolStripMenuItem.Click += new EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // vncToolStripMenuItem
            // 
            vncToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.novaConexãoToolStripMenuItem,
                this.novaConexãoBrowserToolStripMenuItem});
            vncToolStripMenuItem.Name = "vncToolStripMenuItem";
            vncToolStripMenuItem.Size = new System.Drawing.Size(51, 22);
            vncToolStripMenuItem.Text = "VNC";
            // 
            // novaConexãoToolStripMenuItem
            // 
            novaConexãoToolStripMenuItem.Name = "novaConexãoToolStripMenuItem";
            novaConexãoToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            novaConexãoToolStripMenuItem.Text = "Nova conexão - desktop";
            novaConexãoToolStripMenuItem.Click += new System.EventHandler(this.novaConexãoToolStripMenuItem_Click);
            // 
            // novaConexãoBrowserToolStripMenuItem
            // 
            novaConexãoBrowserToolStripMenuItem.Name = "novaConexãoBrowserToolStripMenuItem";
            novaConexãoBrowserToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            novaConexãoBrowserToolStripMenuItem.Text = "Nova conexão - browser";
            novaConexãoBrowserToolStripMenuItem.Click += new System.EventHandler(this.novaConexãoBrowserToolStripMenuItem_Click);
            // 
            // OptionsToolStripMenuItem
            // 
            OptionsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {ToolStripSeparator9, ToolStripSeparator10, configuraçõesToolStripMenuItem});
            OptionsToolStripMenuItem.Name = "OptionsToolStripMenuItem";
            OptionsToolStripMenuItem.Size = new System.Drawing.Size(73, 22);
            OptionsToolStripMenuItem.Text = "O&pções";
            // 
            // ToolStripSeparator9
            // 
            ToolStripSeparator9.Name = "ToolStripSeparator9";
            ToolStripSeparator9.Size = new System.Drawing.Size(170, 6);
            // 
            // ToolStripSeparator10
            // 
            ToolStripSeparator10.Name = "ToolStripSeparator10";
            ToolStripSeparator10.Size = new System.Drawing.Size(170, 6);
            // 
            // configuraçõesToolStripMenuItem
            // 
            configuraçõesToolStripMenuItem.Name = "configuraçõesToolStripMenuItem";
            configuraçõesToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            configuraçõesToolStripMenuItem.Text = "Configurações";
            configuraçõesToolStripMenuItem.Click += new System.EventHandler(this.configuraçõesToolStripMenuItem_Click);
            // 
            // WindowsToolStripMenuItem
            // 
            WindowsToolStripMenuItem.Name = "WindowsToolStripMenuItem";
            WindowsToolStripMenuItem.Size = new System.Drawing.Size(71, 22);
            WindowsToolStripMenuItem.Text = "Janelas";
            // 
            // statusStrip1
            // 
            statusStrip1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.statusMensagens1});
            statusStrip1.Location = new System.Drawing.Point(0, 594);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(953, 26);
            statusStrip1.TabIndex = 60;
            statusStrip1.Text = "statusStrip1";
            // 
            // statusMensagens1
            // 
            statusMensagens1.Name = "statusMensagens1";
            statusMensagens1.Size = new System.Drawing.Size(89, 21);
            statusMensagens1.Text = "Mensagens";
            // 
            // MDI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(953, 620);
            this.Controls.Add(statusStrip1);
            this.Controls.Add(MenuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = MenuStrip1;
            this.Name = "MDI";
            this.Text = "PELVIVO - Computer Management Console";
            MenuStrip1.ResumeLayout(false);
            MenuStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void infoWmiToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            new frmViewWMI() { MdiParent = this }.Show();
        }

        private void NewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ctrl+N opens another independent lookup window each time; passing statusStrip1 lets
            // that window report into this one's status bar.
            new frmViewWMI() { Text = "Tela de gerencia - Informe o nome do computador/IP",
                status = this.statusStrip1,
                MdiParent = this,
                WindowState = FormWindowState.Maximized }.Show();
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the MDI parent also closes every open child window.
            this.Close();
        }

        private void novaConexãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click builds a new child window holding a MyRemoteDesktop docked to fill it.
            MyVncDesktop win = new MyVncDesktop();
            win.Text = "VNC para computador remoto";
            win.MdiParent = this;
            MyRemoteDesktop remoteDesktop = new MyRemoteDesktop();
            remoteDesktop.Dock = DockStyle.Fill;
            // The port is copied into the control once, so a port saved later only affects windows
            // opened after that.
            remoteDesktop.porta = this.mySettings.Porta;
            win.Controls.Add(remoteDesktop);
            win.Show();
        }

        private void novaConexãoBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // java.exe and the jar are named without folders, so they are looked up from the PATH
            // and the current directory.
            Process java = new Process();
            java.EnableRaisingEvents = false;
            java.StartInfo.FileName = "java.exe";
            // With Porta 5900 the command line becomes -Xms512m -Xmx1024m -jar
            // tightvnc-jviewer.jar -port=5900.
            java.StartInfo.Arguments = String.Format(@"-Xms512m -Xmx1024m -jar tightvnc-jviewer.jar -port={0}", this.mySettings.Porta);
            java.Start();
            // Java goes on by itself; only this handle on it is released.
            java.Dispose();
        }

        private void configuraçõesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new settings form opens on every click; it reads and saves the port through its
            // own MySettings.
            MyBaseForms.frmSettings frm = new frmSettings();
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Normal;
            frm.Show();
        }
    }
}
