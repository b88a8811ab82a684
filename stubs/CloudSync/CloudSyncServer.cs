// Stand-in for the cloud service that PrintService signs in to and syncs with, written from PrintService's calls
// (Main.cs, Main.Printing.cs, Main.EventHandlers.cs, Main.CloudSync.cs): the shop check /SynData/CheckThongTinCuaHang (SUCCESS for a store the database holds,
// the sign-in page when the account differs), the interval settings text /erpconfig, the sync calls
// /SynData/KiemTraThayDoi (every table unchanged), /SynData/DownloadDuLieuXoa (no deletions),
// /SynData/DownloadDuLieu (no rows), /SynData/UploadDuLieu (accepted), and the template calls under /TaiMauIn
// (no templates, no logo), and the tables' light times its light-off timer asks for at the same address
// (/DBANAe/GetTrangThaiBan: the lights set due, until /DBANAe/UpdateGioTat names their tables). It also stands in
// for the payment service (ZaloPay) behind the order links the front end has PrintService show as QR codes
// (/zalopay/...: every order unpaid). Paths may sit under any prefix (the shop's own path, e.g. /shop/SynData/...).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using FirebirdSql.Data.FirebirdClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudSync
{
    public class CloudSyncServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string connectionString;

        /// <summary>The cloud account (user, token) accepted; null accepts any.</summary>
        public string Account, Token;
        public int DeleteIntervalDays = 5, LockIntervalDays = 15, UploadInterval = 180, DownloadInterval = 30;
        /// <summary>The paths asked for, in order (also written to Log when set).</summary>
        public readonly List<string> Requests = new List<string>();
        /// <summary>The tables' lights due to go off (DBANID, on, account, password, url, numberOfLight), until UpdateGioTat names them.</summary>
        public readonly List<JObject> LightsDue = new List<JObject>();
        public TextWriter Log;

        /// <summary>Serves on prefix (e.g. http://127.0.0.1:8899/) with the stores of the database connectionString names.</summary>
        public CloudSyncServer(string prefix, string connectionString)
        {
            this.connectionString = connectionString;
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "CloudSync" }.Start();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                try
                {
                    HttpListenerContext c = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Handle(c));
                }
                catch
                {
                    return;
                }
            }
        }

        private void Handle(HttpListenerContext c)
        {
            string path = c.Request.Url.AbsolutePath, reply;
            string body = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
            string q(string key) => c.Request.QueryString[key] ?? "";
            lock (Requests)
            {
                Requests.Add(path);
                if (Log != null) Log.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + c.Request.HttpMethod + " " + c.Request.Url.PathAndQuery);
            }
            try
            {
                if (path.EndsWith("/erpconfig"))
                    reply = "delete_interval_days=" + DeleteIntervalDays + "\r\nlock_interval_days=" + LockIntervalDays
                        + "\r\nupload_interval=" + UploadInterval + "\r\ndownload_interval=" + DownloadInterval;
                else if (path.Contains("/SynData/") && Account != null && (q("user") != Account || q("token") != Token))
                    reply = "<html><body><div class=\"wrap-login\"><div class=\"panel-login\"><form id=\"loginById\"></form></div></div></body></html>";
                else if (path.EndsWith("/SynData/CheckThongTinCuaHang"))
                    reply = StoreExists(q("DCUAHANGID")) ? Answer(1, "", null) : Answer(0, "Cửa hàng không tồn tại", null);
                else if (path.EndsWith("/SynData/KiemTraThayDoi"))
                    reply = Answer(1, "", JObject.Parse(body).Properties().Select(p => p.Name).ToList());
                else if (path.EndsWith("/SynData/DownloadDuLieuXoa"))
                    reply = Answer(1, "", new object[0]);
                else if (path.EndsWith("/SynData/DownloadDuLieu"))
                    reply = Answer(1, "", new { data = new object[0], detail = new object[0], total = 0, page = -1, pageSize = 500, lasttime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                else if (path.EndsWith("/SynData/UploadDuLieu"))
                    reply = Answer(1, "", null);
                else if (path.EndsWith("/TaiMauIn/Files") || path.EndsWith("/TaiMauIn/TaiMauInBartender"))
                    reply = "{}";
                else if (path.EndsWith("/TaiMauIn/TaiLogo"))
                    reply = "";
                else if (path.EndsWith("/DBANAe/GetTrangThaiBan"))
                    lock (LightsDue) reply = JsonConvert.SerializeObject(LightsDue);
                else if (path.EndsWith("/DBANAe/UpdateGioTat"))
                {
                    List<string> ids = JsonConvert.DeserializeObject<List<string>>(body);
                    lock (LightsDue) LightsDue.RemoveAll(l => ids.Contains((string)l["DBANID"]));
                    reply = Answer(1, "", null);
                }
                else if (path.Contains("/zalopay/"))
                    reply = JsonConvert.SerializeObject(new { return_code = 3, return_message = "Đơn hàng chưa thanh toán", is_processing = false });
                else
                {
                    c.Response.StatusCode = 404;
                    reply = "";
                }
            }
            catch (Exception ex)
            {
                reply = Answer(0, ex.Message, null);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            c.Response.ContentType = reply.StartsWith("{") || reply.StartsWith("[") ? "application/json; charset=utf-8" : "text/html; charset=utf-8";
            c.Response.OutputStream.Write(bytes, 0, bytes.Length);
            c.Response.Close();
        }

        private static string Answer(int code, string message, object tag)
        {
            return JsonConvert.SerializeObject(new { code, message, Tag = tag });
        }

        private bool StoreExists(string id)
        {
            using (FbConnection cn = new FbConnection(connectionString))
            using (FbCommand cmd = new FbCommand("SELECT COUNT(*) FROM DCUAHANG WHERE ID = @ID", cn))
            {
                cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = id;
                cn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
