// Stand-in for the OWIN CORS middleware, written from the project's callers: UseCors(CorsOptions.AllowAll)
// lets any origin call the branch; it answers preflight (OPTIONS) requests and adds the allow headers.
using System.Net;

namespace Microsoft.Owin.Cors
{
    public class CorsOptions
    {
        public static CorsOptions AllowAll
        {
            get { return new CorsOptions(); }
        }
    }
}

namespace Owin
{
    public static class CorsExtensions
    {
        /// <summary>
        /// This stub ignores the options and gives every request with an Origin header the
        /// allow-all answer, whereas the real middleware applies the policy the options carry.
        /// </summary>
        public static IAppBuilder UseCors(this IAppBuilder app, Microsoft.Owin.Cors.CorsOptions options)
        {
            return app.Use((context, path) =>
            {
                string origin = context.Request.Headers["Origin"];
                if (string.IsNullOrEmpty(origin)) return false;
                context.Response.AddHeader("Access-Control-Allow-Origin", origin);
                context.Response.AddHeader("Access-Control-Allow-Credentials", "true");
                string method = context.Request.Headers["Access-Control-Request-Method"];
                if (context.Request.HttpMethod != "OPTIONS" || method == null) return false;
                context.Response.AddHeader("Access-Control-Allow-Methods", method);
                string headers = context.Request.Headers["Access-Control-Request-Headers"];
                if (headers != null) context.Response.AddHeader("Access-Control-Allow-Headers", headers);
                context.Response.StatusCode = (int)HttpStatusCode.OK;
                context.Response.Close();
                return true;
            });
        }
    }
}
