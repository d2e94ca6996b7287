/*
 * Runs the VNC parts of the application against a real x11vnc server on its own Xvfb display.
 * VncServer starts both processes on a free loopback port and waits until the port accepts
 * connections. The tests open a desktop child from the MDI menu, type a computer name, press
 * connect and read the message label. The saved Porta setting is reached by reflection and
 * restored after a change. The browser test puts a java.exe script first on PATH to capture the
 * launch arguments.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using MyBaseForms;
using VncViewer;
using Xunit;

namespace Valvodex.Tests
{
    /// <summary>
    /// A real VNC server on loopback: x11vnc serving an Xvfb display of its own, white, 320x240.
    /// </summary>
    sealed class VncServer : IDisposable
    {
        /// <summary>
        /// Both processes belong to this object and are killed in Dispose, x11vnc first.
        /// </summary>
        readonly Process xvfb, x11vnc;
        public readonly int Port;

        public VncServer(string options)
        {
            // Binding to port 0 lets the system choose a free port, which is read and then
            // released for x11vnc to take.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // -displayfd 1 makes Xvfb write the display number it picked to standard output, where
            // it is read as the first line.
            xvfb = Start("Xvfb", "-displayfd 1 -wr -screen 0 320x240x24");
            string display = xvfb.StandardOutput.ReadLine();
            // -localhost limits the server to loopback, -forever and -shared keep it up for
            // repeated and parallel connections, and -desktop sets the name the viewer reports;
            // options adds the password mode.
            x11vnc = Start("x11vnc", string.Format("-display :{0} -rfbport {1} -localhost -forever -shared -desktop Teste {2}", display, Port, options));
            var watch = Stopwatch.StartNew();
            // Polls every 200 ms for up to 20 s until a TCP connect succeeds, which shows that
            // x11vnc is listening.
            while (watch.ElapsedMilliseconds < 20000)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { System.Threading.Thread.Sleep(200); }
            }
            throw new TimeoutException("x11vnc did not start");
        }

        static Process Start(string file, string args)
        {
            // Standard output is redirected so that Xvfb's display number can be read.
            return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        }

        public void Dispose()
        {
            // An InvalidOperationException from one process is swallowed so that the other process
            // is still stopped.
            foreach (var p in new[] { x11vnc, xvfb }) { try { p.Kill(); p.WaitForExit(5000); } catch (InvalidOperationException) { } }
        }
    }

    public class VncTests
    {
        /// <summary>
        /// Settings.Default is read by reflection from the MDI assembly, which gives access to the
        /// saved Porta value.
        /// </summary>
        static readonly ApplicationSettingsBase store = (ApplicationSettingsBase)typeof(MDI).Assembly.GetType("Valvodex.Properties.Settings").GetProperty("Default").GetValue(null);

        static MyRemoteDesktop OpenDesktop(MDI mdi)
        {
            // Each click opens a new MyVncDesktop child, so the last one is the window just
            // opened.
            Ui.Menu(mdi, "novaConexãoToolStripMenuItem").PerformClick();
            var win = mdi.MdiChildren.OfType<MyVncDesktop>().Last();
            Assert.Equal("VNC para computador remoto", win.Text);
            return win.Controls.OfType<MyRemoteDesktop>().Single();
        }

        static string Connect(MyRemoteDesktop desktop, string computer)
        {
            Ui.Find<TextBox>(desktop, "txtComputador").Text = computer;
            Ui.Find<Button>(desktop, "btnConectar").PerformClick();
            // Returns the label text right after the click, which holds the success or error
            // message.
            return Ui.Find<Label>(desktop, "lblMensagem").Text;
        }

        [Fact]
        public void DesktopConnectsAtTheSavedPortAndReceivesTheFramebuffer()
        {
            // Porta is saved first and restored in finally, so other tests see the original port.
            object original = store["Porta"];
            using (var server = new VncServer("-nopw"))
            {
                var mdi = new MDI();
                try
                {
                    // Porta is set before the desktop opens, and the test expects porta on the
                    // control to match this setting.
                    store["Porta"] = server.Port;
                    mdi.Show();
                    var desktop = OpenDesktop(mdi);
                    Assert.Equal(server.Port, desktop.porta);
                    // The message joins host and port with the desktop name and the framebuffer
                    // size that the server reports.
                    Assert.Equal(string.Format("Conectado a localhost:{0} - Teste (320x240)", server.Port), Connect(desktop, "localhost"));
                    var viewer = Ui.Find<VncViewerControl>(desktop, "vncViewer");
                    Assert.Equal("Teste", viewer.DesktopName);
                    Assert.Equal(new Size(320, 240), viewer.FramebufferSize);
                    // Opposite corners of the white 320x240 screen must arrive white, which shows
                    // the framebuffer was received.
                    Assert.Equal(Color.White.ToArgb(), viewer.Framebuffer.GetPixel(0, 0).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), viewer.Framebuffer.GetPixel(319, 239).ToArgb());
                }
                finally
                {
                    store["Porta"] = original;
                    mdi.Close();
                }
            }
        }

        [Fact]
        public void ConnectionMistakesGiveTheirMessages()
        {
            using (var server = new VncServer("-passwd segredo"))
            {
                var mdi = new MDI();
                mdi.Show();
                var desktop = OpenDesktop(mdi);
                // An empty name gets the prompt message.
                Assert.Equal("Informe o nome do computador ou o IP.", Connect(desktop, ""));
                // The .invalid domain never resolves, so the error starts with the host name.
                Assert.StartsWith("Erro ao conectar a computador-inexistente.invalid:", Connect(desktop, "computador-inexistente.invalid"));
                // porta is set directly on the control here, not through the setting.
                desktop.porta = server.Port;
                // The server was started with -passwd, so it asks for a password and the message
                // says so.
                Assert.Contains("pede senha", Connect(desktop, "127.0.0.1"));
                // After the server is killed the same port refuses the connection, and the error
                // names host and port.
                server.Dispose();
                Assert.StartsWith(string.Format("Erro ao conectar a 127.0.0.1:{0}:", server.Port), Connect(desktop, "127.0.0.1"));
                mdi.Close();
            }
        }

        [Fact]
        public void BrowserItemStartsJavaWithTheSavedPort()
        {
            // A new temp folder with a unique name holds the java.exe script.
            string dir = Path.Combine(Path.GetTempPath(), "java-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string output = Path.Combine(dir, "args");
            // The script writes its arguments to the args file so the launch command line can be
            // checked; chmod then makes it executable.
            File.WriteAllText(Path.Combine(dir, "java.exe"), "#!/bin/sh\necho \"$@\" > " + output + "\n");
            Process.Start("chmod", "+x " + Path.Combine(dir, "java.exe")).WaitForExit();
            string path = System.Environment.GetEnvironmentVariable("PATH");
            // Prepending the folder with ':' puts it first in a Unix PATH; the old PATH is
            // restored in finally.
            System.Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            var mdi = new MDI();
            try
            {
                Ui.Menu(mdi, "novaConexãoBrowserToolStripMenuItem").PerformClick();
                var watch = Stopwatch.StartNew();
                while (!File.Exists(output) && watch.ElapsedMilliseconds < 10000) System.Threading.Thread.Sleep(50);
                // Waits up to 10 s for the file to appear, then 100 ms more so the script can
                // finish writing it.
                System.Threading.Thread.Sleep(100);
                // The expected arguments end with the current Porta setting.
                Assert.Equal("-Xms512m -Xmx1024m -jar tightvnc-jviewer.jar -port=" + store["Porta"], File.ReadAllText(output).Trim());
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("PATH", path);
                mdi.Dispose();
            }
        }
    }
}
