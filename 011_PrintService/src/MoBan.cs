/*
 * Sets up OWIN so requests under "/signalr" are served by SignalR; DataMoBan only holds four
 * strings.
 */
using Owin;
using System.Net.NetworkInformation;
using ElleTix.Db;
using System.Windows.Forms;
using Microsoft.Owin.Cors;

namespace PrintService
{
    public class DataMoBan
    {
        public string ip, username, password, DBANID;
    }

    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {
            // Branch the pipeline here for requests that start with "/signalr"
            app.Map("/signalr", map =>
            {
                // Registered ahead of RunSignalR, so CORS handling runs before SignalR on this
                // branch and allows any origin.
                map.UseCors(CorsOptions.AllowAll);
                map.RunSignalR();
            });
        }
    }
}
