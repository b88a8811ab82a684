// Stand-in for the SignalR 2 server's transport side, written from the project's callers (MapSignalR /
// RunSignalR on an Owin branch): negotiate, connect, reconnect, poll, start, send, abort and ping over the
// longPolling and serverSentEvents transports (no WebSockets: negotiate answers TryWebSockets=false).
// Client-to-hub calls (send) run the hub's public method; hub calls to clients are queued per connection
// as {"H","M","A"} messages and delivered as {"C","M":[...]} frames.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Owin
{
    public static class OwinExtensions
    {
        public static IAppBuilder RunSignalR(this IAppBuilder app)
        {
            return app.Use(Server.Process);
        }

        public static IAppBuilder MapSignalR(this IAppBuilder app)
        {
            return app.Map("/signalr", map => map.RunSignalR());
        }
    }
}

namespace Microsoft.AspNet.SignalR
{
    internal class Connection
    {
        public string Id;
        public string[] Hubs = new string[0];
        public readonly Queue<string> Pending = new Queue<string>();
        public readonly SemaphoreSlim Signal = new SemaphoreSlim(0);
        public long Cursor;
        public volatile bool Closed;

        public List<string> Take()
        {
            lock (Pending)
            {
                var list = Pending.ToList();
                Pending.Clear();
                Cursor += list.Count;
                return list;
            }
        }

        public string Frame(List<string> messages, bool initializing)
        {
            return "{\"C\":\"" + Cursor + "\"" + (initializing ? ",\"S\":1" : "") + ",\"M\":[" + string.Join(",", messages) + "]}";
        }
    }

    internal static class Server
    {
        private static readonly ConcurrentDictionary<string, Connection> connections = new ConcurrentDictionary<string, Connection>();
        private const int KeepAliveSeconds = 10;
        private const int PollSeconds = 30;

        public static void Broadcast(string hub, string method, object[] args, string[] exclude)
        {
            foreach (Connection c in connections.Values)
            {
                string name = c.Hubs.FirstOrDefault(h => string.Equals(h, hub, StringComparison.OrdinalIgnoreCase));
                if (name == null || exclude.Contains(c.Id)) continue;
                string message = JsonConvert.SerializeObject(new { H = name, M = method, A = args });
                lock (c.Pending) c.Pending.Enqueue(message);
                c.Signal.Release();
            }
        }

        public static bool Process(HttpListenerContext context, string path)
        {
            var q = context.Request.QueryString;
            string action = path.Trim('/').ToLowerInvariant();
            if (action == "negotiate")
            {
                string id = Guid.NewGuid().ToString();
                connections[id] = new Connection { Id = id };
                string baseUrl = context.Request.Url.AbsolutePath;
                baseUrl = baseUrl.Substring(0, baseUrl.Length - path.Length);
                Write(context, JsonConvert.SerializeObject(new
                {
                    Url = baseUrl,
                    ConnectionToken = id,
                    ConnectionId = id,
                    KeepAliveTimeout = 2.0 * KeepAliveSeconds,
                    DisconnectTimeout = 30.0,
                    ConnectionTimeout = (double)PollSeconds,
                    TryWebSockets = false,
                    ProtocolVersion = q["clientProtocol"] ?? "1.5",
                    TransportConnectTimeout = 5.0,
                    LongPollDelay = 0.0
                }));
                return true;
            }
            if (action == "ping")
            {
                Write(context, "{\"Response\":\"pong\"}");
                return true;
            }
            string token = q["connectionToken"];
            if (string.IsNullOrEmpty(token))
            {
                context.Response.StatusCode = 400;
                Write(context, "Protocol error: Missing connection token.");
                return true;
            }
            // Any token is accepted here and gets a connection, whereas SignalR rejects a token it
            // did not issue.
            Connection connection = connections.GetOrAdd(token, t => new Connection { Id = t });
            if (!string.IsNullOrEmpty(q["connectionData"]))
            {
                connection.Hubs = JArray.Parse(q["connectionData"]).Select(h => (string)(h["Name"] ?? h["name"])).ToArray();
            }
            bool sse = q["transport"] == "serverSentEvents";
            switch (action)
            {
                case "connect":
                case "reconnect":
                    if (sse) ServerSentEvents(context, connection, action == "connect");
                    else Write(context, connection.Frame(connection.Take(), action == "connect"));
                    return true;
                case "poll":
                    connection.Signal.Wait(TimeSpan.FromSeconds(PollSeconds));
                    Write(context, connection.Frame(connection.Take(), false));
                    return true;
                case "start":
                    Write(context, "{\"Response\":\"started\"}");
                    return true;
                case "send":
                    Write(context, Send(connection, ReadForm(context)["data"]));
                    return true;
                case "abort":
                    Connection gone;
                    connections.TryRemove(connection.Id, out gone);
                    connection.Closed = true;
                    connection.Signal.Release();
                    Write(context, "");
                    return true;
            }
            return false;
        }

        private static void ServerSentEvents(HttpListenerContext context, Connection connection, bool initializing)
        {
            context.Response.ContentType = "text/event-stream";
            context.Response.SendChunked = true;
            Stream output = context.Response.OutputStream;
            try
            {
                WriteEvent(output, "initialized");
                WriteEvent(output, connection.Frame(connection.Take(), initializing));
                while (!connection.Closed)
                {
                    if (connection.Signal.Wait(TimeSpan.FromSeconds(KeepAliveSeconds)))
                    {
                        List<string> messages = connection.Take();
                        if (messages.Count > 0) WriteEvent(output, connection.Frame(messages, false));
                    }
                    else WriteEvent(output, "{}");
                }
                context.Response.Close();
            }
            catch
            {
                // The client went away: the connection is dropped until it reconnects.
                Connection gone;
                connections.TryRemove(connection.Id, out gone);
                context.Response.Abort();
            }
        }

        private static void WriteEvent(Stream output, string data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes("data: " + data + "\n\n");
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        private static string Send(Connection connection, string data)
        {
            JObject invocation = JObject.Parse(data);
            string id = (string)invocation["I"];
            try
            {
                string hubName = (string)invocation["H"];
                Type hubType = AppDomain.CurrentDomain.GetAssemblies()
                    .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                    .First(t => typeof(Hub).IsAssignableFrom(t) && !t.IsAbstract && string.Equals(t.Name, hubName, StringComparison.OrdinalIgnoreCase));
                JArray args = (JArray)invocation["A"] ?? new JArray();
                // Overloads are told apart by argument count only, and HubMethodName attributes
                // are not read, unlike SignalR.
                MethodInfo method = hubType.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                    .First(m => string.Equals(m.Name, (string)invocation["M"], StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length == args.Count);
                object[] values = method.GetParameters().Select((p, i) => args[i].ToObject(p.ParameterType)).ToArray();
                using (var hub = (Hub)Activator.CreateInstance(hubType))
                {
                    hub.Clients = new HubContext(hubType.Name);
                    hub.Context = new HubCallerContext(connection.Id);
                    // A hub method that returns a Task is not awaited here, so the Task object
                    // itself goes back as R, whereas SignalR sends its result.
                    object result = method.Invoke(hub, values);
                    if (method.ReturnType == typeof(void)) return JsonConvert.SerializeObject(new { I = id });
                    return JsonConvert.SerializeObject(new { I = id, R = result });
                }
            }
            catch (Exception ex)
            {
                // The exception's message goes to the client here, while SignalR sends a generic
                // error unless detailed errors are enabled.
                return JsonConvert.SerializeObject(new { I = id, E = (ex.InnerException ?? ex).Message });
            }
        }

        private static Dictionary<string, string> ReadForm(HttpListenerContext context)
        {
            var form = new Dictionary<string, string>();
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = pair.IndexOf('=');
                if (i > 0) form[WebUtility.UrlDecode(pair.Substring(0, i))] = WebUtility.UrlDecode(pair.Substring(i + 1));
            }
            return form;
        }

        private static void Write(HttpListenerContext context, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.ContentType = "application/json; charset=UTF-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
