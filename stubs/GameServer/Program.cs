// Stand-in for the game server: the program that runs GameServerStandIn until Ctrl+C, or until
// "quit" is typed on standard input. GAMESERVER_MIN_CLIENT_VERSION sets the lowest client version
// that it accepts; a lower one is sent to the store's page that GAMESERVER_STORE_UPDATE_URL gives.
using System;
using System.Threading;

namespace GameServerStub
{
    /// <summary>
    /// The port comes from the first argument, else GAMESERVER_PORT, else 9339; a port or minimum
    /// version that is not an integer ends Main with exit code 2 before the server starts.
    /// </summary>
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
            string minVersion = Environment.GetEnvironmentVariable("GAMESERVER_MIN_CLIENT_VERSION");
            if (!string.IsNullOrEmpty(minVersion))
            {
                int version;
                if (!int.TryParse(minVersion, out version))
                {
                    Console.Error.WriteLine("GAMESERVER_MIN_CLIENT_VERSION must be a client version number (e.g. 1028000)");
                    return 2;
                }
                server.MinClientVersion = version;
            }
            server.StoreUpdateUrl = Environment.GetEnvironmentVariable("GAMESERVER_STORE_UPDATE_URL");
            server.Start(port);
            Console.WriteLine("Game server stand-in listening on 127.0.0.1:" + server.Port);
            input.Start();
            stop.Wait();
            server.Stop();
            return 0;
        }
    }
}
