// Example: runs the REST client (004) against an analytics platform server, e.g. the stand-in in stubs/PlatformServer,
// and prints what comes back.
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RENMETIX.RestAPI;
using RENMETIX.RestAPI.Channels;
using RENMETIX.RestAPI.Errors;
using RENMETIX.RestAPI.Login;
using RENMETIX.RestAPI.Nodes;
using RENMETIX.RestAPI.ObjectFactory;

namespace RENMETIX.RestApiExample
{
    /// <summary>
    /// RestApiExample.exe [server URL] [port] [user] [password], defaults http://127.0.0.1 44444 admin admin:
    /// logs in, creates a channel of each kind, lists the channels, reads the status and shows a wrong password.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Arguments are taken by position, and missing ones fall back to the defaults. A port that
        /// is not a number makes int.Parse throw, which is not caught; only a C3Exception ends with
        /// exit code 1.
        /// </summary>
        public static int Main(string[] args)
        {
            var host = args.Length > 0 ? args[0] : "http://127.0.0.1";
            var port = args.Length > 1 ? int.Parse(args[1]) : 44444;
            var user = args.Length > 2 ? args[2] : "admin";
            var password = args.Length > 3 ? args[3] : "admin";
            try
            {
                // GetAwaiter().GetResult() rethrows the task's own exception rather than an
                // AggregateException, so the C3Exception catch below sees it.
                Run(host, port, user, password).GetAwaiter().GetResult();
                return 0;
            }
            catch (C3Exception e)
            {
                Console.WriteLine($"Failed with HTTP {(int)e.HttpStatusCode}: {e.Message}");
                return 1;
            }
        }

        private static async Task Run(string host, int port, string user, string password)
        {
            var proxy = new C3Proxy(new C3ConnectionConfiguration { Host = host, Port = port });

            Step($"Log in to {host}:{port} as {user}");
            var login = await proxy.Login.LoginAsync(new LoginData { Username = user, Password = password });
            Print(login);
            // The token is put on the proxy's configuration before any other call; every later
            // call here runs on this same proxy.
            proxy.ConnectionConfiguration.APIToken = login.APIToken;
            Console.WriteLine("Logged in: " + await proxy.Login.IsLoggedInAsync());

            Step("Detect nodes");
            var detected = await proxy.Nodes.DetectNodes();
            Print(detected);
            // A stored node, else the first new one found, else the default node.
            var node = (await proxy.Nodes.ListAsync()).FirstOrDefault()
                       ?? await proxy.Nodes.CreateAsync(detected.NewNodes.Select(NodeDetection.ToNode).FirstOrDefault()
                                                        ?? C3CoreDefaultsFactory.CreateDefaultObject<Node>("Example node"));
            Print(node);

            Step("Create a channel of each kind");
            Channel[] channels =
            {
                C3CoreDefaultsFactory.CreateDefaultObject<ArealVisChannel>("Example area"),
                C3CoreDefaultsFactory.CreateDefaultObject<ObjectVisChannel>("Example objects"),
                C3CoreDefaultsFactory.CreateDefaultObject<CountVisChannel>("Example count")
            };
            foreach (var channel in channels)
            {
                // Every channel is put on the chosen node before it is created, and the server's
                // answer is printed.
                channel.NodeId = node.Id;
                Print(await proxy.Channels.CreateAsync(channel));
            }

            Step("List channels");
            foreach (var channel in await proxy.Channels.ListAsync())
                Console.WriteLine($"  {channel.Id,3}  {channel.GetType().Name,-17} node {channel.NodeId}  {channel.Name}");

            Step("System status");
            foreach (var status in await proxy.Status.GetAsync())
            {
                Console.WriteLine($"  node {status.NodeId}: online {status.IsOnline}, CPU {status.CpuUsage} %, memory {status.MemoryUsage} %");
                foreach (var channel in status.Channels)
                    Console.WriteLine($"    channel {channel.Key}: running {channel.Value.IsRunning}, {channel.Value.Fps} fps, CPU {channel.Value.CpuUsage} %, up {channel.Value.UpTime} s");
            }

            Step("Log in with a wrong password");
            try
            {
                // Uses a new proxy with no token, so the logged-in proxy is left untouched; the
                // password is the real one with "-wrong" appended. If the server accepts it, a
                // line says so and the run ends normally.
                await new C3Proxy(new C3ConnectionConfiguration { Host = host, Port = port }).Login.LoginAsync(new LoginData { Username = user, Password = password + "-wrong" });
                Console.WriteLine("The server accepted the wrong password.");
            }
            catch (C3Exception e)
            {
                Console.WriteLine($"HTTP {(int)e.HttpStatusCode} {e.HttpStatusCode}");
                Console.Write(e.Message);
            }
        }

        private static void Step(string title) => Console.WriteLine($"{Environment.NewLine}== {title}");

        /// <summary>
        /// Serializes any value to indented JSON, so every serialized property of an answer is
        /// shown.
        /// </summary>
        private static void Print(object value) => Console.WriteLine(JsonConvert.SerializeObject(value, Formatting.Indented));
    }
}
