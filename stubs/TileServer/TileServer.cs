// STAND-IN: a small map tile server on loopback, replacing the internet tile servers (which can't
// be reached here) for tests. It answers GET /{z}/{x}/{y}.png with a 256x256 PNG that it
// generates, one plain colour per tile, for every tile of zoom 0..MaxZoom; anything else gets
// 404. Point a map's CustomMapURL (TileSource CUSTOM) at UrlPattern.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.TileServer
{
    public sealed class TileServer : IDisposable
    {
        private readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);
        private int m_requestCount;

        /// <summary>
        /// Starts listening on a free loopback port.
        /// </summary>
        public TileServer(int maxZoom)
        {
            MaxZoom = maxZoom;
            m_listener.Start();
            Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
            new Thread(acceptLoop) { IsBackground = true, Name = "TileServer" }.Start();
        }

        public int MaxZoom { get; private set; }
        public int Port { get; private set; }

        /// <summary>
        /// URL template of this server's tiles, e.g. "http://127.0.0.1:5000/{z}/{x}/{y}.png".
        /// </summary>
        public string UrlPattern
        {
            get { return "http://127.0.0.1:" + Port.ToString(CultureInfo.InvariantCulture) + "/{z}/{x}/{y}.png"; }
        }

        /// <summary>
        /// Requests answered so far, tile or not.
        /// </summary>
        public int RequestCount
        {
            get { return Volatile.Read(ref m_requestCount); }
        }

        /// <summary>
        /// The image served for a tile, or null when the server has no such tile.
        /// </summary>
        public byte[] GetTileImage(int zoom, int tileX, int tileY)
        {
            int count = zoom >= 0 && zoom <= MaxZoom ? 1 << zoom : 0;
            if (tileX < 0 || tileY < 0 || tileX >= count || tileY >= count)
            {
                return null;
            }
            return Png.Create(256, 256, (byte)(40 + zoom * 10), (byte)(tileX * 37 % 256), (byte)(tileY * 71 % 256));
        }

        public void Dispose()
        {
            m_listener.Stop();
        }

        private void acceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(x => answer(client));
                }
            }
            catch (SocketException)
            {
                // Stopped.
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void answer(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string requestLine = reader.ReadLine() ?? string.Empty;
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                    // Headers are not needed.
                }
                Interlocked.Increment(ref m_requestCount);

                byte[] body = null;
                string[] request = requestLine.Split(' ');
                if (request.Length >= 2 && request[0] == "GET")
                {
                    body = getTile(request[1]);
                }

                string head = body != null
                    ? "HTTP/1.1 200 OK\r\nContent-Type: image/png\r\n"
                    : "HTTP/1.1 404 Not Found\r\nContent-Type: text/plain\r\n";
                if (body == null)
                {
                    body = Encoding.ASCII.GetBytes("no such tile");
                }
                head += "Content-Length: " + body.Length.ToString(CultureInfo.InvariantCulture) + "\r\nConnection: close\r\n\r\n";
                byte[] headBytes = Encoding.ASCII.GetBytes(head);
                stream.Write(headBytes, 0, headBytes.Length);
                stream.Write(body, 0, body.Length);
            }
        }

        private byte[] getTile(string path)
        {
            // "/{z}/{x}/{y}.png", a query string ignored.
            int query = path.IndexOf('?');
            if (query >= 0)
            {
                path = path.Substring(0, query);
            }
            string[] parts = path.Trim('/').Split('/');
            int zoom, tileX, tileY;
            if (parts.Length != 3 || !parts[2].EndsWith(".png", StringComparison.Ordinal)
                || !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out zoom)
                || !int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out tileX)
                || !int.TryParse(parts[2].Substring(0, parts[2].Length - 4), NumberStyles.None, CultureInfo.InvariantCulture, out tileY))
            {
                return null;
            }
            return GetTileImage(zoom, tileX, tileY);
        }
    }
}
