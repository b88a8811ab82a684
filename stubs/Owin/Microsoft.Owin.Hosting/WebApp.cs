// Stand-in for the OWIN self-host starter, written from the project's callers: WebApp.Start<TStartup>(url)
// builds the app through TStartup.Configuration(IAppBuilder) and serves it on url through
// System.Net.HttpListener until the returned object is disposed. Requests no handler takes get 404.
using System;
using System.Net;
using System.Threading;
using Owin;

namespace Microsoft.Owin.Hosting
{
    public static class WebApp
    {
        public static IDisposable Start<TStartup>(string url)
        {
            var app = new AppBuilder();
            object startup = Activator.CreateInstance(typeof(TStartup));
            typeof(TStartup).GetMethod("Configuration", new[] { typeof(IAppBuilder) }).Invoke(startup, new object[] { app });
            var listener = new HttpListener();
            listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
            listener.Start();
            var thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch
                    {
                        return;
                    }
                    ThreadPool.QueueUserWorkItem(_ => Process(app, context));
                }
            }) { IsBackground = true, Name = "WebApp" };
            thread.Start();
            return listener;
        }

        private static void Process(AppBuilder app, HttpListenerContext context)
        {
            try
            {
                if (app.Invoke(context, context.Request.Url.AbsolutePath)) return;
                context.Response.StatusCode = (int)HttpStatusCode.NotFound;
                context.Response.Close();
            }
            catch
            {
                try
                {
                    context.Response.StatusCode = (int)HttpStatusCode.InternalServerError;
                    context.Response.Close();
                }
                catch
                {
                    context.Response.Abort();
                }
            }
        }
    }
}
