// Stand-in for the analytics platform server: its in-memory state (login, nodes, channels, interfaces, status,
// face recognition data), written from 004's callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;

namespace PlatformStandIn
{
    /// <summary>
    /// What the platform knows: one user, the tokens it gave out, the stored nodes, channels and interfaces, and
    /// the data folder's network (the nodes a detection finds) and face recognition data. The caller locks it.
    /// </summary>
    internal class PlatformState
    {
        #region Private Fields

        private const long TokenMaxAge = 24 * 3600;
        private readonly string user;
        private readonly string password;
        private readonly string dataFolder;
        private readonly JObject data;
        private readonly Dictionary<string, long> tokens = new Dictionary<string, long>();

        #endregion

        #region Constructors

        public PlatformState(string user, string password, string dataFolder)
        {
            this.user = user;
            this.password = password;
            this.dataFolder = dataFolder;
            data = JObject.Parse(File.ReadAllText(Path.Combine(dataFolder, "platform.json")));
        }

        #endregion

        #region Properties

        public Store Nodes { get; } = new Store("Node");
        public Store Channels { get; } = new Store("Channel");
        public Store Interfaces { get; } = new Store("Interface");

        public static long Now => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        #endregion

        #region Login

        /// <summary>
        /// Checks user name and password and gives out a new token ("keep" makes it last 30 days instead of one).
        /// </summary>
        public JObject Login(JObject body)
        {
            if ((string)body["username"] != user || (string)body["password"] != password)
                throw new PlatformError(HttpStatusCode.Unauthorized, "Wrong user name or password.");
            var keep = (bool?)body["keep"] ?? false;
            var maxAge = keep ? 30 * TokenMaxAge : TokenMaxAge;
            var token = Guid.NewGuid().ToString("N");
            tokens[token] = Now + maxAge;
            return new JObject
            {
                ["username"] = user,
                ["token"] = token,
                ["from_milestone"] = (bool?)body["from_milestone"] ?? false,
                ["keep"] = keep,
                ["fullname"] = user,
                ["tokenExpiresAt"] = Now + maxAge,
                ["tokenRefreshesAt"] = Now + maxAge / 2,
                ["maxage"] = maxAge
            };
        }

        public bool IsValidToken(string token) => token != null && tokens.TryGetValue(token, out var expiresAt) && expiresAt > Now;

        #endregion

        #region Checks and Views

        public void CheckNode(JObject node) => Check(
            (!string.IsNullOrWhiteSpace((string)node["name"]), "The node has no name."),
            (!string.IsNullOrWhiteSpace((string)node["hostname"]), "The node has no host name."),
            (InRange((int?)node["port"]), $"Port {node["port"]} is out of range."));

        public void CheckChannel(JObject channel) => Check(
            (!string.IsNullOrWhiteSpace((string)channel["name"]), "The channel has no name."),
            (!string.IsNullOrWhiteSpace((string)channel["product"]), "The channel has no product."),
            (Nodes.Contains((int?)channel["node_id"] ?? 0), $"Node {channel["node_id"]} does not exist."));

        public void CheckInterface(JObject @interface) => Check(
            (!string.IsNullOrWhiteSpace((string)@interface["name"]), "The interface has no name."),
            (!string.IsNullOrWhiteSpace((string)@interface["hostname"]), "The interface has no host name."),
            (!string.IsNullOrWhiteSpace((string)@interface["interface_type"]), "The interface has no type."));

        /// <summary>
        /// A channel as sent back, with or without its alerts.
        /// </summary>
        public static JObject ChannelView(JObject channel, bool alerts)
        {
            var view = (JObject)channel.DeepClone();
            if (!alerts) view.Remove("alerts");
            return view;
        }

        /// <summary>
        /// An interface as sent back: the password stays on the platform.
        /// </summary>
        public static JObject InterfaceView(JObject @interface)
        {
            var view = (JObject)@interface.DeepClone();
            view.Remove("password");
            return view;
        }

        #endregion

        #region Nodes, Interfaces and Status

        /// <summary>
        /// Nodes found on the network that are stored ("known") or not ("new"), and stored nodes the network
        /// does not have ("other").
        /// </summary>
        public JObject DetectNodes()
        {
            var found = data["network"].Children<JObject>().ToList();
            bool Stored(JObject n) => Nodes.All.Any(s => SameNode(s, (string)n["host"], (int)n["port"]));
            return new JObject
            {
                ["known"] = new JArray(found.Where(Stored).Select(n => n.DeepClone())),
                ["new"] = new JArray(found.Where(n => !Stored(n)).Select(n => n.DeepClone())),
                ["other"] = new JArray(Nodes.All.Where(s => !OnNetwork(s))
                    .Select(s => new JObject { ["host"] = s["hostname"], ["name"] = s["name"], ["port"] = s["port"] }))
            };
        }

        /// <summary>
        /// Checks what the platform needs to reach a VMS: a host name that resolves, a port in range and a user.
        /// </summary>
        public void TestInterface(string type, JObject @interface)
        {
            if (type != "milestone")
                throw new PlatformError(HttpStatusCode.NotFound, $"There is no test for interfaces of type '{type}'.");
            var host = (string)@interface["hostname"];
            Check((Resolves(host), $"Host name '{host}' cannot be resolved."),
                (InRange((int?)@interface["port"]), $"Port {@interface["port"]} is out of range."),
                (!string.IsNullOrWhiteSpace((string)@interface["username"]), "The user name is missing."));
        }

        /// <summary>
        /// Status of every stored node, keyed by node id, with its channels keyed by channel id. A node is online
        /// when the network has it; load grows with the enabled rules of its channels.
        /// </summary>
        public JObject Status()
        {
            var now = Now;
            var result = new JObject();
            foreach (var node in Nodes.All)
            {
                var nodeId = (int)node["id"];
                var online = OnNetwork(node);
                decimal cpu = 0, mem = 0;
                var channels = new JObject();
                foreach (var channel in Channels.All.Where(c => (int?)c["node_id"] == nodeId))
                {
                    var channelId = (int)channel["id"];
                    var rules = (channel["rules"] as JArray)?.Count(r => (bool?)r["enabled"] == true) ?? 0;
                    var channelCpu = online ? 3.5m + 4 * rules : 0;
                    var channelMem = online ? 1.5m + 0.5m * rules : 0;
                    cpu += channelCpu;
                    mem += channelMem;
                    channels[channelId.ToString()] = new JObject
                    {
                        ["uptime"] = online ? now - Channels.CreatedAt(channelId) : 0,
                        ["mem"] = channelMem,
                        ["timestamp"] = now,
                        ["fps"] = online ? 5 + 5 * rules : 0,
                        ["cpu"] = channelCpu,
                        ["running"] = online
                    };
                }
                result[nodeId.ToString()] = new JObject
                {
                    ["mem"] = online ? 12 + mem : 0,
                    ["timestamp"] = now,
                    ["cpu"] = online ? Math.Min(100, 2 + cpu) : 0,
                    ["online"] = online,
                    ["channels"] = channels
                };
            }
            return result;
        }

        #endregion

        #region Face Recognition

        /// <summary>
        /// The face event of an alarm, with the matched person's label and list.
        /// </summary>
        public JObject FaceEvent(string alarmId)
        {
            var faceEvent = Find("events", alarmId, "face event");
            var person = Find("persons", (string)faceEvent["person_id"], "person");
            return new JObject
            {
                ["face_id"] = faceEvent["face_id"],
                ["person_id"] = faceEvent["person_id"],
                ["person_label"] = person["label"],
                ["list_name"] = person["list_name"],
                ["blacklisted"] = person["blacklisted"],
                ["whitelisted"] = person["whitelisted"]
            };
        }

        /// <summary>
        /// The JPEG of a face ("faces") or person ("persons").
        /// </summary>
        public byte[] Image(string list, string id)
        {
            var entry = Find(list, id, list.TrimEnd('s'));
            return File.ReadAllBytes(Path.Combine(dataFolder, (string)entry["image"]));
        }

        #endregion

        #region Private Methods

        private JObject Find(string list, string id, string what) =>
            data[list].Children<JObject>().FirstOrDefault(x => string.Equals((string)x["id"], id, StringComparison.OrdinalIgnoreCase))
            ?? throw new PlatformError(HttpStatusCode.NotFound, $"There is no {what} {id}.");

        private bool OnNetwork(JObject node) =>
            data["network"].Any(n => SameNode(node, (string)n["host"], (int)n["port"]));

        private static bool SameNode(JObject node, string host, int port) =>
            string.Equals((string)node["hostname"], host, StringComparison.OrdinalIgnoreCase) && (int?)node["port"] == port;

        private static bool InRange(int? port) => port > 0 && port <= 65535;

        private static bool Resolves(string host)
        {
            if (string.IsNullOrWhiteSpace(host)) return false;
            try
            {
                return Dns.GetHostAddresses(host).Length > 0;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Throws one 400 error that names every failed check.
        /// </summary>
        private static void Check(params (bool ok, string message)[] checks)
        {
            var failed = checks.Where(c => !c.ok).Select(c => c.message).ToArray();
            if (failed.Length > 0) throw new PlatformError(HttpStatusCode.BadRequest, failed);
        }

        #endregion
    }

    /// <summary>
    /// Stored objects of one kind; the platform gives the ids and keeps when each was created.
    /// </summary>
    internal class Store
    {
        private readonly SortedDictionary<int, JObject> items = new SortedDictionary<int, JObject>();
        private readonly Dictionary<int, long> created = new Dictionary<int, long>();
        private readonly string kind;
        private int lastId;

        public Store(string kind)
        {
            this.kind = kind;
        }

        public IEnumerable<JObject> All => items.Values;

        public bool Contains(int id) => items.ContainsKey(id);

        public long CreatedAt(int id) => created[id];

        public JObject Get(int id) => items.TryGetValue(id, out var item)
            ? item
            : throw new PlatformError(HttpStatusCode.NotFound, $"{kind} {id} does not exist.");

        public JObject Add(JObject item)
        {
            item["id"] = ++lastId;
            items[lastId] = item;
            created[lastId] = PlatformState.Now;
            return item;
        }

        public JObject Replace(int id, JObject item)
        {
            item["id"] = id;
            items[id] = item;
            return item;
        }

        public JObject Remove(int id)
        {
            var item = Get(id);
            items.Remove(id);
            created.Remove(id);
            return item;
        }
    }

    /// <summary>
    /// A failed request: its status and the reasons sent in the platform's error body.
    /// </summary>
    internal class PlatformError : Exception
    {
        public PlatformError(HttpStatusCode status, params string[] reasons) : base(string.Join(" ", reasons))
        {
            Status = status;
            Reasons = reasons;
        }

        public HttpStatusCode Status { get; }
        public string[] Reasons { get; }
    }
}
