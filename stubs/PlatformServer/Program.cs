// Stand-in for the analytics platform server: the console start, written from 004's callers.
using System;
using System.Threading;

namespace PlatformStandIn
{
    /// <summary>
    /// PlatformServer.exe [port] [--user NAME] [--password WORD]: serves until stopped (Ctrl+C).
    /// Defaults: port 44444, user "admin", password "admin".
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 44444;
            string user = "admin", password = "admin";
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--user" && i + 1 < args.Length) user = args[++i];
                else if (args[i] == "--password" && i + 1 < args.Length) password = args[++i];
                else port = int.Parse(args[i]);
            }

            using (var server = new PlatformServer(port, user, password) { Log = Console.Out })
            {
                server.Start();
                Console.WriteLine($"Platform stand-in listening on http://127.0.0.1:{port}/ (user \"{user}\"); Ctrl+C stops it.");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
