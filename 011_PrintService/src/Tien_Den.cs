/*
 * Switches one numbered light on a web-controlled board on or off by reading its status page and
 * toggling only when the current state differs from the request. Every failure along the way is
 * logged through Shared.Log with a timestamp and returned as an ErrorResult instead of thrown.
 */
using System;
using System.Net;

namespace PrintService
{
    public class LightTool
    {
        public static BaseResult BatTatDen(LightRequest req)
        {
            try
            {
                // An empty url skips the device entirely and reports success.
                if (req.url == "")
                    return new OkResult();
                var wc = new WebClient();
                var _url = req.url.ToLower();
                // The url is lowercased and given an http prefix and a trailing slash so the page
                // names can be appended directly.
                if (!_url.StartsWith("http://"))
                    _url = "http://" + _url;
                if (!_url.EndsWith("/"))
                    _url = _url + "/";

                var url_sttdencam = _url + "status.xml";
                var username = req.account;
                var password = req.password;
                var credentials = new NetworkCredential(username, password);

                wc.Credentials = credentials;
                var downloadstring = wc.DownloadString(url_sttdencam);

                var fields = downloadstring.Split(new[] {'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries);
                // Lines are counted after removing blank ones; for numberOfLight 2 the state is
                // read from line index 3, so at least four lines are needed, otherwise nothing is
                // sent and success is returned.
                if (fields.Length > req.numberOfLight + 1)
                {
                    var nodeFlash = fields[req.numberOfLight + 1];
                    // A line holding the value 1 between tags is taken as the light being on.
                    var isFlashOn = nodeFlash.Contains(">1<");
                    if (req.on && !isFlashOn || !req.on && isFlashOn)
                    {
                        // The same request both turns a light on and off, so it is only sent when
                        // the state must change; sending it otherwise would flip the light to the
                        // wrong state.
                        var url_sotugui = _url + "leds.cgi?led=" + req.numberOfLight;
                        var res = wc.DownloadString(url_sotugui);
                        if (res.ToLower().Contains("success"))
                            return new OkResult();
                        return new ErrorResult("Có lỗi trong quá trình mở đèn!");
                    }
                }

                return new OkResult();
            }
            catch (Exception ex)
            {
                var v = Environment.NewLine;
                v += "Bật, tắt đèn: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                v += Environment.NewLine + ex.Message + Environment.NewLine + "StackStrace: " + ex.StackTrace;
                Shared.Log(v);
                var msg = "Lỗi " + (req.on ? "bật" : "tắt") + " đèn:" + Environment.NewLine + ex.Message;
                return new ErrorResult(msg);
            }
        }
    }

    public class LightRequest
    {
        public string DBANID { get; set; }
        public bool on { get; set; }
        public string account { get; set; }
        public string password { get; set; }
        public int timeDelay { get; set; }
        public string url { get; set; }
        public int numberOfLight { get; set; }
    }
}
