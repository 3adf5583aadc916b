using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using Logic.LPC;
using UnityEngine;

namespace Logic
{
    /// <summary>
    /// The connection to the game server. One message a line: its name, a space, and its
    /// arguments in the LPC string form. Update reads what has arrived, without blocking, and
    /// queues it for MsgM.
    /// </summary>
    public static class Communicate
    {
        static TcpClient client;
        static NetworkStream stream;
        static List<byte> received = new List<byte>();

        /// <summary>
        /// The logged-in account, such as its "account" name.
        /// </summary>
        public static Dbase AccountInfo = new Dbase();

        /// <summary>
        /// The server's clock in seconds since 1970; the servers keep this machine's time.
        /// </summary>
        public static int ServerTime
        {
            get { return (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds; }
        }

        public static void Connect(string ip, int port)
        {
            Disconnect();
            client = new TcpClient();
            client.Connect(ip, port);
            stream = client.GetStream();
        }

        public static bool IsConnected()
        {
            return client != null && client.Connected;
        }

        public static void Disconnect()
        {
            if (client != null)
            {
                client.Close();
                client = null;
                stream = null;
                received.Clear();
            }
        }

        public static void Send2GS(string cmd, LPCValue args)
        {
            if (!IsConnected())
            {
                Debug.LogWarning("not connected, dropped " + cmd);
                return;
            }
            byte[] line = Encoding.UTF8.GetBytes(cmd + " " + args + "\n");
            stream.Write(line, 0, line.Length);
        }

        public static void Update()
        {
            if (!IsConnected())
            {
                return;
            }
            bool closed;
            try
            {
                byte[] buffer = new byte[4096];
                while (client.Available > 0)
                {
                    int n = stream.Read(buffer, 0, buffer.Length);
                    for (int i = 0; i < n; i++)
                    {
                        received.Add(buffer[i]);
                    }
                }
                // A closed connection reads as readable with nothing to read.
                closed = client.Client.Poll(0, SelectMode.SelectRead) && client.Available == 0;
            }
            catch (Exception ex)
            {
                Debug.LogError(ex);
                Disconnect();
                return;
            }
            int end;
            while ((end = received.IndexOf((byte)'\n')) >= 0)
            {
                string line = Encoding.UTF8.GetString(received.GetRange(0, end).ToArray()).TrimEnd('\r');
                received.RemoveRange(0, end + 1);
                int space = line.IndexOf(' ');
                string name = space < 0 ? line : line.Substring(0, space);
                MsgM.Receive(name, space < 0 ? null : LPCRestoreString.RestoreFromString(line.Substring(space + 1)));
            }
            // The lines that came before the close are handed on first.
            if (closed)
            {
                Disconnect();
            }
        }
    }
}
