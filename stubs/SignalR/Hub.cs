// Stand-in for the SignalR 2 server's hub API, written from the project's callers: Hub (Clients, Context),
// GlobalHost.ConnectionManager.GetHubContext<T>() and the dynamic Clients.All / AllExcept(...) proxies,
// whose calls are queued as hub invocations for the connected clients (see Server.cs).
using System;
using System.Dynamic;
using System.Threading.Tasks;

namespace Microsoft.AspNet.SignalR
{
    public abstract class Hub : IDisposable
    {
        public IHubConnectionContext<dynamic> Clients { get; set; }
        public HubCallerContext Context { get; set; }

        public void Dispose()
        {
        }
    }

    public class HubCallerContext
    {
        public HubCallerContext(string connectionId)
        {
            ConnectionId = connectionId;
        }

        public string ConnectionId { get; private set; }
    }

    public interface IHubConnectionContext<T>
    {
        T All { get; }
        T AllExcept(params string[] excludeConnectionIds);
    }

    public interface IHubContext
    {
        IHubConnectionContext<dynamic> Clients { get; }
    }

    public interface IConnectionManager
    {
        IHubContext GetHubContext<T>() where T : Hub;
    }

    public static class GlobalHost
    {
        public static IConnectionManager ConnectionManager { get; } = new HubContexts();

        private class HubContexts : IConnectionManager
        {
            public IHubContext GetHubContext<T>() where T : Hub
            {
                // Names the hub by its type name and ignores a HubName attribute, which SignalR
                // honors.
                return new HubContext(typeof(T).Name);
            }
        }
    }

    internal class HubContext : IHubContext, IHubConnectionContext<object>
    {
        private readonly string hub;

        public HubContext(string hub)
        {
            this.hub = hub;
        }

        public IHubConnectionContext<dynamic> Clients
        {
            get { return this; }
        }

        public dynamic All
        {
            get { return new ClientProxy(hub, new string[0]); }
        }

        public dynamic AllExcept(params string[] excludeConnectionIds)
        {
            return new ClientProxy(hub, excludeConnectionIds);
        }
    }

    internal class ClientProxy : DynamicObject
    {
        private readonly string hub;
        private readonly string[] exclude;

        public ClientProxy(string hub, string[] exclude)
        {
            this.hub = hub;
            this.exclude = exclude;
        }

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            Server.Broadcast(hub, binder.Name, args, exclude);
            result = Task.FromResult<object>(null);
            return true;
        }
    }
}
