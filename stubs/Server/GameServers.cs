// Stand-in of the game's servers: starts the HTTP and TCP sides, for the program and for tests.
using System;
using System.Collections.Generic;
using System.IO;

namespace StubServer
{
    /// <summary>The running sides: their bound ports, the lines the game server received, and Stop.</summary>
    public class GameServers
    {
        HttpSide http;
        TcpSide tcp;
        readonly List<string> received = new List<string>();

        /// <summary>Port of the HTTP side, 0 when it is not running.</summary>
        public int HttpPort { get { return http == null ? 0 : http.Port; } }

        /// <summary>Port of the TCP side, 0 when it is not running.</summary>
        public int TcpPort { get { return tcp == null ? 0 : tcp.Port; } }

        /// <summary>A copy of every line the TCP side received so far, in order.</summary>
        public string[] Received
        {
            get
            {
                lock (received)
                    return received.ToArray();
            }
        }

        /// <summary>Starts the sides from command line arguments: --http PORT --root DIR --tcp PORT --script FILE (port 0: any free port).</summary>
        public static GameServers Start(string[] args)
        {
            string httpPort = null, root = ".", tcpPort = null, script = null;
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                if (value == null)
                    throw new ArgumentException("missing value for " + args[i]);
                switch (args[i])
                {
                    case "--http": httpPort = value; break;
                    case "--root": root = value; break;
                    case "--tcp": tcpPort = value; break;
                    case "--script": script = value; break;
                    default: throw new ArgumentException("unknown argument " + args[i]);
                }
                i++;
            }
            GameServers servers = new GameServers();
            if (httpPort != null)
                servers.http = new HttpSide(int.Parse(httpPort), Path.GetFullPath(root));
            if (tcpPort != null)
            {
                string[] lines = script == null ? new string[0] : File.ReadAllLines(script);
                servers.tcp = new TcpSide(int.Parse(tcpPort), lines, servers.Add);
            }
            return servers;
        }

        void Add(string line)
        {
            lock (received)
                received.Add(line);
        }

        /// <summary>Stops listening and closes the open connections.</summary>
        public void Stop()
        {
            if (http != null)
                http.Stop();
            if (tcp != null)
                tcp.Stop();
        }
    }
}
