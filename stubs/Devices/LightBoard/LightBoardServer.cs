// Stand-in for the light/relay board of the tables' lights (a device), written from its caller in PrintService
// (Tien_Den.cs LightTool.BatTatDen): over HttpListener, with the board's account and password (Basic sign-in);
// /status.xml answers a first line, then one line per light (<ledN>1</ledN> when on); /leds.cgi?led=N turns light
// N over and answers "success". Paths may sit under any prefix.
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace LightBoard
{
    public class LightBoardServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string authorization;
        /// <summary>The lights' states (true: on).</summary>
        public readonly bool[] Lights;

        /// <summary>Serves on prefix (e.g. http://127.0.0.1:8897/) a board of count lights that the account opens.</summary>
        public LightBoardServer(string prefix, int count, string account, string password)
        {
            Lights = new bool[count];
            authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(account + ":" + password));
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "LightBoard" }.Start();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                try
                {
                    c = listener.GetContext();
                }
                catch
                {
                    return;
                }
                string path = c.Request.Url.AbsolutePath, reply = "";
                int led;
                if (c.Request.Headers["Authorization"] != authorization)
                {
                    c.Response.StatusCode = 401;
                    c.Response.AddHeader("WWW-Authenticate", "Basic realm=\"board\"");
                }
                else if (path.EndsWith("/status.xml"))
                {
                    reply = "<response>\r\n";
                    lock (Lights)
                        for (int i = 0; i < Lights.Length; i++)
                            reply += "<led" + i + ">" + (Lights[i] ? 1 : 0) + "</led" + i + ">\r\n";
                    reply += "</response>";
                }
                else if (path.EndsWith("/leds.cgi") && int.TryParse(c.Request.QueryString["led"], out led) && led >= 0 && led < Lights.Length)
                {
                    lock (Lights) Lights[led] = !Lights[led];
                    reply = "success";
                }
                else
                    c.Response.StatusCode = 404;
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                c.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
