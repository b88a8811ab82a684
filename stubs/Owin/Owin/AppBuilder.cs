// Stand-in for the OWIN app builder (IAppBuilder) and its Map branch, written from the project's callers:
// a Startup adds request handlers over System.Net.HttpListener contexts; each gets the request path below
// its branch and returns true when it has taken the request (it then ends the response itself).
// Map, which the real libraries keep in Microsoft.Owin, is kept here with the builder.
using System;
using System.Collections.Generic;
using System.Net;

namespace Owin
{
    public delegate bool RequestHandler(HttpListenerContext context, string path);

    public interface IAppBuilder
    {
        IAppBuilder Use(RequestHandler handler);
    }

    public class AppBuilder : IAppBuilder
    {
        private readonly List<RequestHandler> handlers = new List<RequestHandler>();

        public IAppBuilder Use(RequestHandler handler)
        {
            handlers.Add(handler);
            return this;
        }

        public bool Invoke(HttpListenerContext context, string path)
        {
            foreach (RequestHandler handler in handlers)
            {
                if (handler(context, path)) return true;
            }
            return false;
        }
    }

    public static class MapExtensions
    {
        public static IAppBuilder Map(this IAppBuilder app, string pathMatch, Action<IAppBuilder> configuration)
        {
            var branch = new AppBuilder();
            configuration(branch);
            return app.Use((context, path) =>
                path.StartsWith(pathMatch, StringComparison.OrdinalIgnoreCase)
                && (path.Length == pathMatch.Length || path[pathMatch.Length] == '/')
                && branch.Invoke(context, path.Substring(pathMatch.Length)));
        }
    }
}
