// Stand-in for the game server: the program that runs GameServerStandIn until Ctrl+C, or until
// "quit" is typed on standard input.
using System;
using System.Threading;

namespace GameServerStub
{
    public static class Program
    {
        public const int DefaultPort = 9339;

        public static int Main(string[] args)
        {
            int port = DefaultPort;
            string setting = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAMESERVER_PORT");
            if (!string.IsNullOrEmpty(setting) && !int.TryParse(setting, out port))
            {
                Console.Error.WriteLine("usage: GameServer [port]   (or the GAMESERVER_PORT environment variable)");
                return 2;
            }

            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            var input = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    if (line.Trim() == "quit")
                    {
                        stop.Set();
                        return;
                    }
                }
            }) { IsBackground = true };

            var server = new GameServerStandIn();
            server.Log = Console.WriteLine;
            server.Start(port);
            Console.WriteLine("Game server stand-in listening on 127.0.0.1:" + server.Port);
            input.Start();
            stop.Wait();
            server.Stop();
            return 0;
        }
    }
}
