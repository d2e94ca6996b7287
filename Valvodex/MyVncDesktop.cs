using System.Drawing;
using System.Windows.Forms;

namespace MyBaseForms
{
    /// <summary>
    /// The MDI child that holds a MyRemoteDesktop for a VNC connection.
    /// </summary>
    public class MyVncDesktop : Form
    {
        public MyVncDesktop()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyVncDesktop
            // 
            this.AutoScroll = true;
            this.ClientSize = new Size(1024, 700);
            this.Name = "MyVncDesktop";
            this.Text = "VNC";
            this.ResumeLayout(false);
        }
    }
}
