// Stand-in for the NHttp embedded web server, written from the project's callers: HttpServer listens on
// EndPoint through System.Net.HttpListener and raises RequestReceived once per request on a pool thread;
// the handler's response (status 200 unless it sets one) is buffered and sent when the handler returns.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace NHttp
{
    /// <summary>
    /// NHttp also has Starting and Stopping states, but this stub moves straight between these two.
    /// </summary>
    public enum HttpServerState
    {
        Stopped,
        Started
    }

    public class HttpRequest
    {
        internal HttpRequest(HttpListenerRequest request)
        {
            HttpMethod = request.HttpMethod;
            string raw = request.RawUrl;
            int q = raw.IndexOf('?');
            Path = Uri.UnescapeDataString(q < 0 ? raw : raw.Substring(0, q));
            QueryString = request.QueryString;
            Headers = request.Headers;
            Form = new NameValueCollection();
            if (!request.HasEntityBody) return;
            var body = new MemoryStream();
            request.InputStream.CopyTo(body);
            body.Position = 0;
            InputStream = body;
            // A form-encoded body fills Form; a pair without '=' is kept as a value with no key.
            if ((request.ContentType ?? "").StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
            {
                string text = (request.ContentEncoding ?? Encoding.UTF8).GetString(body.ToArray());
                foreach (string pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int i = pair.IndexOf('=');
                    if (i < 0) Form.Add(null, WebUtility.UrlDecode(pair));
                    else Form.Add(WebUtility.UrlDecode(pair.Substring(0, i)), WebUtility.UrlDecode(pair.Substring(i + 1)));
                }
            }
        }

        public string HttpMethod { get; private set; }
        public string Path { get; private set; }
        public NameValueCollection QueryString { get; private set; }
        public NameValueCollection Headers { get; private set; }
        public NameValueCollection Form { get; private set; }
        public Stream InputStream { get; private set; }
    }

    public class HttpResponse
    {
        public HttpResponse()
        {
            Headers = new NameValueCollection();
            OutputStream = new MemoryStream();
            StatusCode = 200;
            ContentType = "text/html";
        }

        public int StatusCode { get; set; }
        public string ContentType { get; set; }
        public NameValueCollection Headers { get; private set; }
        // A MemoryStream keeps its bytes after the handler disposes it (e.g. through a StreamWriter).
        public Stream OutputStream { get; private set; }
    }

    public class HttpRequestEventArgs : EventArgs
    {
        public HttpRequestEventArgs(HttpRequest request, HttpResponse response)
        {
            Request = request;
            Response = response;
        }

        public HttpRequest Request { get; private set; }
        public HttpResponse Response { get; private set; }
    }

    public class HttpServer : IDisposable
    {
        private HttpListener listener;

        public HttpServer()
        {
            EndPoint = new IPEndPoint(IPAddress.Loopback, 0);
            ReadBufferSize = 4096;
        }

        public IPEndPoint EndPoint { get; set; }
        /// <summary>
        /// Only stored: no read here uses it, unlike NHttp, which sizes its socket reads by it.
        /// </summary>
        public int ReadBufferSize { get; set; }
        public HttpServerState State { get; private set; }

        public event EventHandler<HttpRequestEventArgs> RequestReceived;

        public void Start()
        {
            if (State == HttpServerState.Started) throw new InvalidOperationException("Server is already started");
            // "*" binds every address (IPAddress.Any); under Mono it needs no URL reservation.
            string host = EndPoint.Address.Equals(IPAddress.Any) ? "*" : EndPoint.Address.ToString();
            listener = new HttpListener();
            listener.Prefixes.Add("http://" + host + ":" + EndPoint.Port + "/");
            listener.Start();
            State = HttpServerState.Started;
            var thread = new Thread(Listen) { IsBackground = true, Name = "NHttp" };
            thread.Start(listener);
        }

        private void Listen(object state)
        {
            var l = (HttpListener)state;
            while (l.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = l.GetContext();
                }
                catch
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Process(context));
            }
        }

        private void Process(HttpListenerContext context)
        {
            var response = new HttpResponse();
            try
            {
                var handler = RequestReceived;
                if (handler != null) handler(this, new HttpRequestEventArgs(new HttpRequest(context.Request), response));
            }
            catch (Exception)
            {
                response = new HttpResponse { StatusCode = 500 };
            }
            try
            {
                byte[] body = ((MemoryStream)response.OutputStream).ToArray();
                context.Response.StatusCode = response.StatusCode;
                foreach (string key in response.Headers) context.Response.AddHeader(key, response.Headers[key]);
                context.Response.ContentType = response.ContentType;
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
            catch
            {
                context.Response.Abort();
            }
        }

        public void Stop()
        {
            if (listener != null) listener.Close();
            listener = null;
            State = HttpServerState.Stopped;
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
