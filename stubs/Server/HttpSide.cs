// Stand-in of the game's servers: the HTTP side, serving the files of a folder by request path.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StubServer
{
    /// <summary>HTTP/1.1 GET on 127.0.0.1, one thread per connection, closed after each response.</summary>
    public class HttpSide
    {
        readonly TcpListener listener;
        readonly string root;

        public int Port { get; private set; }

        public HttpSide(int port, string root)
        {
            this.root = Path.GetFullPath(root);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Console.WriteLine("http: serving " + this.root + " on 127.0.0.1:" + Port);
            new Thread(Accept) { IsBackground = true }.Start();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string request = reader.ReadLine();
                    if (request == null)
                        return;
                    string header;
                    while (!string.IsNullOrEmpty(header = reader.ReadLine()))
                    {
                    }
                    int status = 404;
                    byte[] body = Encoding.ASCII.GetBytes("Not Found");
                    string file = FileOf(request.Split(' ')[1]);
                    if (File.Exists(file))
                    {
                        body = File.ReadAllBytes(file);
                        status = 200;
                    }
                    Console.WriteLine("http: " + request + " -> " + status);
                    string head = "HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\nContent-Type: application/octet-stream\r\nContent-Length: "
                        + body.Length + "\r\nConnection: close\r\n\r\n";
                    byte[] headBytes = Encoding.ASCII.GetBytes(head);
                    stream.Write(headBytes, 0, headBytes.Length);
                    stream.Write(body, 0, body.Length);
                }
                catch (Exception e)
                {
                    Console.WriteLine("http: " + e.Message);
                }
            }
        }

        /// <summary>The file under the root for a request target (path or absolute URI).</summary>
        string FileOf(string target)
        {
            int scheme = target.IndexOf("://", StringComparison.Ordinal);
            if (scheme >= 0)
            {
                int slash = target.IndexOf('/', scheme + 3);
                target = slash < 0 ? "/" : target.Substring(slash);
            }
            int query = target.IndexOfAny(new char[] { '?', '#' });
            if (query >= 0)
                target = target.Substring(0, query);
            return Path.Combine(root, Uri.UnescapeDataString(target).TrimStart('/'));
        }

        public void Stop()
        {
            listener.Stop();
        }
    }
}
