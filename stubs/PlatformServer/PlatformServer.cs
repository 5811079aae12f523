// Stand-in for the analytics platform server: the HTTP side (routes under api/1.0/, web pages elsewhere),
// written from 004's callers.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PlatformStandIn
{
    /// <summary>
    /// Answers the platform's REST routes on http://127.0.0.1:{port}/ from an in-memory state. Every route but
    /// "auth/login" wants a bearer token from a login; any path outside "api/" gets a plain web page naming it.
    /// </summary>
    public class PlatformServer : IDisposable
    {
        #region Private Fields

        private const string ApiPrefix = "api/1.0/";
        private readonly HttpListener listener = new HttpListener();
        private readonly PlatformState state;

        #endregion

        #region Constructors

        public PlatformServer(int port, string user = "admin", string password = "admin")
        {
            Port = port;
            var dataFolder = Path.Combine(Path.GetDirectoryName(typeof(PlatformServer).Assembly.Location), "data");
            state = new PlatformState(user, password, dataFolder);
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Prefixes.Add($"http://localhost:{port}/");
        }

        #endregion

        #region Properties

        public int Port { get; }

        /// <summary>
        /// Gets or sets where each request is logged (method, path, status); null logs nothing.
        /// </summary>
        public TextWriter Log { get; set; }

        #endregion

        #region Public Methods

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "PlatformServer" }.Start();
        }

        public void Stop()
        {
            if (listener.IsListening) listener.Stop();
        }

        public void Dispose()
        {
            Stop();
            listener.Close();
        }

        /// <summary>
        /// A port on 127.0.0.1 that nothing listens on right now.
        /// </summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        #endregion

        #region Private Methods

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            var path = request.Url.AbsolutePath.Trim('/');
            try
            {
                if (path == "api" || path.StartsWith("api/"))
                {
                    var body = request.HasEntityBody ? new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd() : "";
                    object result;
                    lock (state)
                        result = Route(request, path, body);
                    if (result is byte[] image)
                        Write(response, HttpStatusCode.OK, "image/jpeg", image);
                    else
                        Write(response, HttpStatusCode.OK, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(((JToken)result).ToString(Formatting.None)));
                }
                else
                {
                    var page = $"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>/{WebUtility.HtmlEncode(path)}</title></head>" +
                               $"<body><h1>Analytics platform stand-in</h1><p>Page: /{WebUtility.HtmlEncode(path)}</p></body></html>";
                    Write(response, HttpStatusCode.OK, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(page));
                }
            }
            catch (PlatformError error)
            {
                WriteErrors(response, error.Status, error.Reasons);
            }
            catch (JsonException error)
            {
                WriteErrors(response, HttpStatusCode.BadRequest, "The body is not valid JSON: " + error.Message);
            }
            catch (Exception error)
            {
                WriteErrors(response, HttpStatusCode.InternalServerError, error.Message);
            }
            finally
            {
                Log?.WriteLine($"{request.HttpMethod} /{path} -> {response.StatusCode}");
                try { response.Close(); } catch (Exception) { /* the client is gone */ }
            }
        }

        /// <summary>
        /// Gives the answer of one API call: a JSON value, or the bytes of a JPEG.
        /// </summary>
        private object Route(HttpListenerRequest request, string path, string body)
        {
            if (!path.StartsWith(ApiPrefix))
                throw new PlatformError(HttpStatusCode.NotFound, $"There is no route /{path}.");
            var route = path.Substring(ApiPrefix.Length);
            var parts = route.Split('/');
            var method = request.HttpMethod;
            JObject Body() => JObject.Parse(body);

            if (route == "auth/login")
                return Only(method, "POST", () => state.Login(Body()));

            var authorization = request.Headers["Authorization"] ?? "";
            if (!authorization.StartsWith("Bearer ") || !state.IsValidToken(authorization.Substring(7)))
                throw new PlatformError(HttpStatusCode.Unauthorized, "A valid API token is required.");

            switch (parts[0])
            {
                case "auth" when route == "auth/test":
                    return Only(method, "GET", () => new JValue(true));
                case "channels":
                    // Reads give the alerts only when asked for; writes answer with the whole channel.
                    var alerts = method != "GET" || request.QueryString["alerts"] == "true";
                    return Collection(state.Channels, method, parts, Body, c => PlatformState.ChannelView(c, alerts), state.CheckChannel);
                case "nodes" when route == "nodes/detect":
                    return Only(method, "GET", state.DetectNodes);
                case "nodes":
                    return Collection(state.Nodes, method, parts, Body, n => (JObject)n.DeepClone(), state.CheckNode);
                case "interfaces" when parts.Length == 3 && parts[1] == "test":
                    return Only(method, "POST", () =>
                    {
                        state.TestInterface(parts[2], Body());
                        return new JObject { ["success"] = true };
                    });
                case "interfaces":
                    return Collection(state.Interfaces, method, parts, Body, PlatformState.InterfaceView, state.CheckInterface);
                case "system" when route == "system/status":
                    return Only(method, "GET", state.Status);
                case "facevis" when parts.Length == 3 && parts[1] == "events":
                    return Only(method, "GET", () => state.FaceEvent(parts[2]));
                case "facevis" when parts.Length == 4 && (parts[1] == "faces" || parts[1] == "persons") && parts[3] == "image":
                    return Only(method, "GET", () => state.Image(parts[1], parts[2]));
            }
            throw new PlatformError(HttpStatusCode.NotFound, $"There is no route /{path}.");
        }

        /// <summary>
        /// List and create on "{kind}", read, replace and delete on "{kind}/{id}".
        /// </summary>
        private static JToken Collection(Store store, string method, string[] parts, Func<JObject> body, Func<JObject, JObject> view, Action<JObject> check)
        {
            if (parts.Length == 1 && method == "GET")
                return new JArray(store.All.Select(view));
            if (parts.Length == 1 && method == "POST")
            {
                var item = body();
                check(item);
                return view(store.Add(item));
            }
            if (parts.Length != 2)
                throw new PlatformError(HttpStatusCode.NotFound, $"There is no route /{ApiPrefix}{string.Join("/", parts)}.");

            var id = int.TryParse(parts[1], out var number) ? number : throw new PlatformError(HttpStatusCode.NotFound, $"'{parts[1]}' is no id.");
            switch (method)
            {
                case "GET":
                    return view(store.Get(id));
                case "PUT":
                    // A PUT changes the fields it sends and keeps the others; a channel keeps its product.
                    var item = (JObject)store.Get(id).DeepClone();
                    var changes = body();
                    changes.Remove("product");
                    item.Merge(changes, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace });
                    check(item);
                    return view(store.Replace(id, item));
                case "DELETE":
                    return view(store.Remove(id));
            }
            throw new PlatformError(HttpStatusCode.MethodNotAllowed, $"{method} is not allowed here.");
        }

        private static T Only<T>(string method, string allowed, Func<T> answer) =>
            method == allowed ? answer() : throw new PlatformError(HttpStatusCode.MethodNotAllowed, $"{method} is not allowed here.");

        private static void WriteErrors(HttpListenerResponse response, HttpStatusCode status, params string[] reasons)
        {
            var errors = new JObject { ["errors"] = new JArray(reasons.Select(r => new JObject { ["message"] = r, ["severity"] = "error" })) };
            try
            {
                Write(response, status, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(errors.ToString(Formatting.None)));
            }
            catch (Exception)
            {
                // the client is gone
            }
        }

        private static void Write(HttpListenerResponse response, HttpStatusCode status, string contentType, byte[] content)
        {
            response.StatusCode = (int)status;
            response.ContentType = contentType;
            response.ContentLength64 = content.Length;
            response.OutputStream.Write(content, 0, content.Length);
        }

        #endregion
    }
}
