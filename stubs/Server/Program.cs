// Stand-in of the game's servers: the command line start of GameServers.
using System;
using System.Threading;

namespace StubServer
{
    /// <summary>Starts the sides named on the command line and runs until the process ends.</summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            GameServers servers;
            try
            {
                servers = GameServers.Start(args);
            }
            catch (Exception e)
            {
                Console.WriteLine("usage: Server [--http PORT] [--root DIR] [--tcp PORT] [--script FILE]");
                Console.WriteLine(e.Message);
                return 1;
            }
            Console.CancelKeyPress += (sender, e) => servers.Stop();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
