// Stand-in for the game's servers: one console program on 127.0.0.1.
using System;
using System.Threading;

namespace GameServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = 8090;
            for (int i = 0; i + 1 < args.Length; i++)
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
            var server = new StandInServer(port, null);
            server.Start();
            Console.WriteLine("game server stand-in on 127.0.0.1:" + port);
            Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
