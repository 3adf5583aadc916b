// Stand-in of the game's servers: the TCP game server, printing what clients send and playing a script to each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StubServer
{
    /// <summary>One message a line (name, space, LPC arguments); each connection gets the script played to it.</summary>
    public class TcpSide
    {
        readonly TcpListener listener;
        readonly string[] script;
        readonly Action<string> onReceived;
        readonly List<TcpClient> clients = new List<TcpClient>();

        public int Port { get; private set; }

        public TcpSide(int port, string[] script, Action<string> onReceived)
        {
            this.script = script;
            this.onReceived = onReceived;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Console.WriteLine("tcp: game server on 127.0.0.1:" + Port + ", script of " + script.Length + " lines");
            new Thread(Accept) { IsBackground = true }.Start();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients)
                        clients.Add(client);
                    Console.WriteLine("tcp: client " + client.Client.RemoteEndPoint + " connected");
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        /// <summary>Reads the client's lines while another thread plays the script.</summary>
        void Serve(TcpClient client)
        {
            HashSet<string> names = new HashSet<string>();
            bool closed = false;
            try
            {
                NetworkStream stream = client.GetStream();
                new Thread(() => Play(stream, names, ref closed)) { IsBackground = true }.Start();
                StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Console.WriteLine("recv: " + line);
                    onReceived(line);
                    int space = line.IndexOf(' ');
                    lock (names)
                    {
                        names.Add(space < 0 ? line : line.Substring(0, space));
                        Monitor.PulseAll(names);
                    }
                }
            }
            catch (Exception)
            {
                // The connection was reset or the server stopped.
            }
            lock (names)
            {
                closed = true;
                Monitor.PulseAll(names);
            }
            Console.WriteLine("tcp: client disconnected");
            lock (clients)
                clients.Remove(client);
            client.Close();
        }

        void Play(NetworkStream stream, HashSet<string> names, ref bool closed)
        {
            try
            {
                StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\n", AutoFlush = true };
                foreach (string raw in script)
                {
                    string line = raw.TrimEnd('\r');
                    if (line.Trim().Length == 0 || line.StartsWith("#"))
                        continue;
                    if (line.StartsWith("wait "))
                        Thread.Sleep(int.Parse(line.Substring(5).Trim()));
                    else if (line.StartsWith("expect "))
                    {
                        string name = line.Substring(7).Trim();
                        lock (names)
                        {
                            while (!names.Contains(name) && !closed)
                                Monitor.Wait(names);
                            if (closed)
                                return;
                        }
                    }
                    else
                    {
                        Console.WriteLine("send: " + line);
                        writer.WriteLine(line);
                    }
                }
            }
            catch (Exception)
            {
                // The client went away.
            }
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (TcpClient client in clients)
                    client.Close();
            }
        }
    }
}
