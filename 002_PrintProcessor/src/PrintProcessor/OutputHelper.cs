/*
 * Builds a raw HTTP/1.0 response as text in one StringBuilder. The write methods append a status
 * line and header lines, a blank line ends the headers, and later writes append body text, so the
 * status block must be written before any body. Request headers sit in httpHeaders, which
 * GetHeader and GetCookie read. Cookies are parsed from the Cookie header on the first GetCookie
 * call and then reused.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;

namespace PrintProcessor
{
    class OutputHelper
    {
        internal static string Key = "";
        public StringBuilder builder;
        public Hashtable httpHeaders;

        public OutputHelper() 
        {
            builder = new StringBuilder();
            httpHeaders = new Hashtable();
        }

        public string GetOutput()
        {
            return builder.ToString();
        }

        public string GetHeader(string key)
        {
            // A missing header gives an empty string instead of null, so callers can test Length
            // without a null check.
            object a = httpHeaders[key];
            return a == null ? "" : a.ToString();
        }

        public void writeFailure(string error)
        {
            try
            {
                // The 200 status block is written first, so an error still goes out as a normal
                // response with the message in its body.
                writeSuccess();
                string fileName = Utils.GetRealPath("ui/loi.php");
                if (File.Exists(fileName))
                {
                    string a = File.ReadAllText(fileName);
                    // Line breaks in the message become <br> so they show inside the HTML
                    // template; if the template file is absent, the raw message text is appended
                    // instead.
                    a = a.Replace("[THONGBAO]", error.Replace(Environment.NewLine, "<br>"));
                    builder.AppendLine(a);
                }
                else
                    builder.AppendLine(error);
            }
            catch { }
        }

        public void writeSuccess(string content_type, String customHeader)
        {
            if (content_type == null)
                content_type = "text/html;charset=UTF-8";
            builder.AppendLine("HTTP/1.0 200 OK");
            builder.AppendLine("Content-Type: " + content_type);
            builder.AppendLine("Connection: close");
            if (customHeader.Length > 0)
            {
                builder.AppendLine(customHeader);
            }
            builder.AppendLine("");
        }

        public void writeSuccess(string content_type)
        {
            writeSuccess(content_type, "");
        }

        public void writeSuccess()
        {
            writeSuccess("text/html;charset=UTF-8");
        }

        /// <summary>
        /// Ghi kết quả trả về cho trình duyệt chấp nhận nửa, và ghi cookie
        /// </summary>
        public void writeSuccessByCookie(string cookie1, string cookie2)
        {
            builder.AppendLine("HTTP/1.0 200 OK");
            builder.AppendLine("Content-Type: text/html;charset=UTF-8");
            builder.AppendLine("Connection: close");
            builder.AppendLine("Set-Cookie: " + cookie1 + ";");
            builder.AppendLine("Set-Cookie: " + cookie2 + ";");
            builder.AppendLine("");
        }

        public void redirect(string location)
        {
            builder.AppendLine("HTTP/1.0 302 Found");
            builder.AppendLine("Location: " + location);
            builder.AppendLine("");
        }

        private Queries cookies;
        public string GetCookie(string key)
        {
            // Cookies are parsed once and cached, so a Cookie header added to httpHeaders after
            // the first call is not seen.
            if (cookies == null)
            {
                cookies = new Queries(';');
                if (httpHeaders.ContainsKey("Cookie"))
                {
                    string s = httpHeaders["Cookie"].ToString();
                    cookies.SetData(s);
                }
            }
            return cookies.GetValue(key);
        }

        internal void write(string data)
        {
            builder.AppendLine(data);
        }
    }
}
