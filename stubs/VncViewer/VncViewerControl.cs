// Stand-in for the VNC viewer control that the program embeds (outside code that no served package
// provides). It speaks RFB 3.8 over TCP with the security type None only: it sends ClientInit,
// reads ServerInit (size and desktop name), asks once for the whole framebuffer in Raw encoding
// at 32 bits per pixel, and paints it. No input forwarding, no other encoding, no password.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace VncViewer
{
    public class VncViewerControl : Control
    {
        public string DesktopName { get; private set; }
        public Size FramebufferSize { get; private set; }
        public Bitmap Framebuffer { get; private set; }

        public VncViewerControl()
        {
            DoubleBuffered = true;
            BackColor = Color.DimGray;
        }

        /// <summary>
        /// Connects, reads one whole framebuffer and closes. Throws SocketException when the host
        /// doesn't resolve or nothing listens, and IOException when the server refuses.
        /// </summary>
        public void Connect(string host, int port)
        {
            using (TcpClient client = new TcpClient())
            {
                client.ReceiveTimeout = 10000;
                client.Connect(host, port);
                NetworkStream stream = client.GetStream();
                string version = Encoding.ASCII.GetString(Read(stream, 12));
                if (!version.StartsWith("RFB ")) throw new IOException("Não é um servidor VNC: " + version.Trim());
                Write(stream, Encoding.ASCII.GetBytes("RFB 003.008\n"));

                byte[] types = Read(stream, Read(stream, 1)[0]);
                if (types.Length == 0) throw new IOException(ReadString(stream));
                if (Array.IndexOf(types, (byte)1) < 0) throw new IOException("O servidor VNC pede senha (só a segurança None é aceita).");
                Write(stream, new byte[] { 1 });
                if (ReadU32(stream) != 0) throw new IOException(ReadString(stream));

                Write(stream, new byte[] { 1 }); // ClientInit, shared
                int width = ReadU16(stream), height = ReadU16(stream);
                Read(stream, 16); // the server's pixel format, replaced below
                DesktopName = ReadString(stream);
                FramebufferSize = new Size(width, height);

                // SetPixelFormat: 32 bpp, depth 24, little-endian, true colour, shifts 16/8/0
                Write(stream, new byte[] { 0, 0, 0, 0, 32, 24, 0, 1, 0, 255, 0, 255, 0, 255, 16, 8, 0, 0, 0, 0 });
                // SetEncodings: Raw only
                Write(stream, new byte[] { 2, 0, 0, 1, 0, 0, 0, 0 });
                // FramebufferUpdateRequest, not incremental, the whole screen
                Write(stream, new byte[] { 3, 0, 0, 0, 0, 0, (byte)(width >> 8), (byte)width, (byte)(height >> 8), (byte)height });

                Bitmap bitmap = new Bitmap(Math.Max(width, 1), Math.Max(height, 1), PixelFormat.Format32bppRgb);
                ReadUpdate(stream, bitmap);
                if (Framebuffer != null) Framebuffer.Dispose();
                Framebuffer = bitmap;
            }
            Invalidate();
        }

        void ReadUpdate(NetworkStream stream, Bitmap bitmap)
        {
            while (true)
            {
                byte type = Read(stream, 1)[0];
                switch (type)
                {
                    case 0: break; // FramebufferUpdate
                    case 1: Read(stream, 3); Read(stream, ReadU16(stream) * 6); continue; // SetColourMapEntries
                    case 2: continue; // Bell
                    case 3: Read(stream, 3); Read(stream, (int)ReadU32(stream)); continue; // ServerCutText
                    default: throw new IOException("Mensagem RFB desconhecida: " + type);
                }
                Read(stream, 1);
                int rects = ReadU16(stream);
                for (int r = 0; r < rects; r++)
                {
                    int x = ReadU16(stream), y = ReadU16(stream), w = ReadU16(stream), h = ReadU16(stream);
                    int encoding = (int)ReadU32(stream);
                    if (encoding != 0) throw new IOException("Codificação RFB não suportada: " + encoding);
                    byte[] pixels = Read(stream, w * h * 4);
                    if (w == 0 || h == 0) continue;
                    BitmapData data = bitmap.LockBits(new Rectangle(x, y, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                    for (int row = 0; row < h; row++)
                        Marshal.Copy(pixels, row * w * 4, data.Scan0 + row * data.Stride, w * 4);
                    bitmap.UnlockBits(data);
                }
                return;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Framebuffer != null) e.Graphics.DrawImageUnscaled(Framebuffer, 0, 0);
        }

        static byte[] Read(NetworkStream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int done = 0; done < count;)
            {
                int n = stream.Read(buffer, done, count - done);
                if (n <= 0) throw new IOException("O servidor VNC fechou a conexão.");
                done += n;
            }
            return buffer;
        }

        static int ReadU16(NetworkStream stream)
        {
            byte[] b = Read(stream, 2);
            return (b[0] << 8) | b[1];
        }

        static uint ReadU32(NetworkStream stream)
        {
            byte[] b = Read(stream, 4);
            return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
        }

        static string ReadString(NetworkStream stream)
        {
            return Encoding.UTF8.GetString(Read(stream, (int)ReadU32(stream)));
        }

        static void Write(NetworkStream stream, byte[] data)
        {
            stream.Write(data, 0, data.Length);
        }
    }
}
