// Stands in for the game's server: `dotnet run --project stubs/GameServer -- [port]` serves BelberenService on loopback until killed.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8765;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: GameServer [port]");
                return 2;
            }
            using (GameServerHost host = GameServerHost.Start(port))
            {
                Console.WriteLine("Game server stand-in ready at " + host.Endpoint);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
