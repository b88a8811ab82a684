using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using CloudSync;
using ElleTix.Db;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Tests.PrintService
{
    /// <summary>
    /// The print service as a shop runs it: PrintService.exe under mono in a folder of its own (links to the
    /// built files, with its own config.dat and the framework's Data\config.dat naming the test database), serving
    /// HTTP on 127.0.0.1:6688 and its hub on 127.0.0.1:80, over the store, the cashier account (password 1234) and
    /// the cloud address kept in SCONFIG; the cloud stand-in (stubs/CloudSync) answers on 127.0.0.1:8899 and asks
    /// for a sync every 2 seconds.
    /// </summary>
    public class PrintServiceHost : IDisposable
    {
        public const string Url = "http://127.0.0.1:6688";
        public static readonly Database Db = TestDatabase.Db;
        public readonly string StoreId, Area, UserName = "thungan", Token = global::PrintService.Shared.Md5("1234"), Folder;
        public readonly CloudSyncServer Cloud;
        private readonly Process process;

        public PrintServiceHost()
        {
            StoreId = Insert("DCUAHANG", "NAME", "Quán Thử", "CODE", "QT", "DMOHINHID", "6", "STATUS", 30, "COINPHACHE", 30, "THONGBAOCHUYENBAN", 30);
            Area = Insert("DKHUVUC", "NAME", "Tầng 1", "DCUAHANGID", StoreId, "STATUS", 30);
            Insert("SUSER", "NAME", "Thu ngân", "USERNAME", UserName, "PASSWORD", global::PrintService.Shared.Md5(Token), "ISADMIN", 1, "STATUS", 30);
            SetConfig("DCUAHANGID", StoreId);
            SetConfig("DomainKhachHang", "127.0.0.1:8899/shop");
            SetConfig("TaiKhoan", "shop");
            SetConfig("MatKhau", Token);
            // The ports are the program's own: another run's print service (its cloud holds 8899 all along) is waited for.
            for (int i = 0; Cloud == null; i++)
            {
                try
                {
                    Cloud = new CloudSyncServer("http://127.0.0.1:8899/", TestDatabase.ConnectionString(Db.DatabaseName));
                }
                catch (Exception) when (i < 120)
                {
                    Thread.Sleep(1000);
                }
            }
            Cloud.Account = "shop";
            Cloud.Token = Token;
            Cloud.UploadInterval = Cloud.DownloadInterval = 2;

            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            Folder = Path.Combine(Path.GetTempPath(), "printservice_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Run("cp", "-as " + bin + "/. " + Folder);
            foreach (string log in Directory.GetFiles(Folder, "*.txt")) File.Delete(log);
            File.Delete(Path.Combine(Folder, "config.dat"));
            File.WriteAllText(Path.Combine(Folder, "config.dat"), File.ReadAllText(Path.Combine(bin, "config.dat")).Replace("[HOADON]\r\n", "[HOADON]\r\nCoManHinhPhu=30\r\n")
                + "[CONGTACDIENTU]\r\nDUOCPHEPTATDEN=30\r\n[BARCODE]\r\nMayIn=PDF\r\nMauIn=nhan.btw\r\n");
            // The label file of the barcode settings, in the shop's folder as the code names it from the cloud address.
            Directory.CreateDirectory(Path.Combine(Folder, "0.0.1:8899.shop", "Bartend"));
            File.WriteAllText(Path.Combine(Folder, "0.0.1:8899.shop", "Bartend", "nhan.btw"), "");
            File.Delete(Path.Combine(Folder, "Data", "config.dat"));
            File.WriteAllLines(Path.Combine(Folder, "Data", "config.dat"), new[] { TestDatabase.Server, Db.DatabaseName, "False", "False", "False", "Admin", "-", ElleTix.Sys.CryptService.Encrypt("masterkey", "SYSDBA"), "SYSDBA" });

            // A print service that another run left (its test host gone) still holds the port: waited for, up to 120 s.
            for (int i = 0; i < 240 && Answers("/PING"); i++) Thread.Sleep(500);
            // Through a shell that ends the program when its input closes: at Dispose, or when the test host dies.
            ProcessStartInfo psi = new ProcessStartInfo("sh", "-c \"mono PrintService.exe & read x; kill $!; wait\"") { WorkingDirectory = Folder, UseShellExecute = false, RedirectStandardInput = true };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            process = Process.Start(psi);
            for (int i = 0; i < 120; i++)
            {
                if (Answers("/GETPATH", Db.DatabaseName)) return;
                Thread.Sleep(500);
            }
            Dispose();
            throw new TimeoutException("The print service of this run did not answer on " + Url);
        }

        private static bool Answers(string path, string text = "")
        {
            try
            {
                return Call(path).Contains(text);
            }
            catch (WebException)
            {
                return false;
            }
        }

        private static string Run(string file, string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        public static string Insert(string table, params object[] values)
        {
            string id = Guid.NewGuid().ToString(), cols = "ID", pars = "@ID";
            for (int i = 0; i < values.Length; i += 2)
            {
                cols += ", " + values[i];
                pars += ", @P" + i;
            }
            FbCommand cmd = Db.GetCommand("INSERT INTO " + table + " (" + cols + ") VALUES (" + pars + ")");
            cmd.Parameters.Add("@ID", id);
            for (int i = 0; i < values.Length; i += 2)
                cmd.Parameters.Add("@P" + i, values[i + 1] ?? DBNull.Value);
            Db.ExecSql(cmd);
            return id;
        }

        public static void SetConfig(string name, string value)
        {
            Exec("UPDATE SCONFIG SET TEXTVALUE = @P0 WHERE NAME = @P1", value, name);
        }

        public static void Exec(string sql, params object[] values)
        {
            FbCommand cmd = Db.GetCommand(sql);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.Add("@P" + i, values[i]);
            Db.ExecSql(cmd);
        }

        public static object Field(string sql, params object[] values)
        {
            FbCommand cmd = Db.GetCommand(sql);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.Add("@P" + i, values[i]);
            return Db.GetFirstField(cmd);
        }

        /// <summary>A print template (STEMPLATE) holding the given report.</summary>
        public static string Template(string frx)
        {
            return Insert("STEMPLATE", "NAME", "Mẫu thử", "STATUS", 30, "TEMPLATE", Encoding.UTF8.GetBytes(frx));
        }

        /// <summary>An unpaid order of today at a new table of the store, with one line of the item.</summary>
        public string Order(string table, string item, decimal quantity, decimal price, string group = null)
        {
            string unit = Insert("DDONVITINH", "NAME", "phần", "STATUS", 30);
            string goods = Insert("DMATHANG", "NAME", item, "DDONVITINHID", unit, "DNHOMMATHANGID", group, "STATUS", 30);
            string ban = Insert("DBAN", "NAME", table, "DKHUVUCID", Area, "DCUAHANGID", StoreId, "STATUS", 30);
            string order = Insert("TDONHANG", "NAME", "HĐ " + table, "NGAY", DateTime.Today, "DCUAHANGID", StoreId, "DBANID", ban, "LOAI", 0, "MODE", 1,
                "DATHANHTOAN", 0, "TIENHANG", quantity * price, "TONGCONG", quantity * price, "STATUS", 30);
            Insert("TDONHANGCHITIET", "TDONHANGID", order, "DMATHANGID", goods, "TENHANG", item, "SLXUAT", quantity, "SLXUATCHUAQUYDOI", quantity,
                "DONGIA", price, "THANHTIEN", quantity * price, "DDONVITINHID", unit, "THUTU", 1, "STATUS", 30);
            return order;
        }

        /// <summary>A request to the service: GET without a body, POST with one; returns the reply text.</summary>
        public static string Call(string path, string body = null)
        {
            using (WebClient wc = new WebClient { Encoding = Encoding.UTF8 })
                return body == null ? wc.DownloadString(Url + path) : wc.UploadString(Url + path, body);
        }

        private static readonly System.Collections.Generic.Dictionary<string, string> pages = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>The text of the page the CUPS printer "PDF" printed with the given text in it (null after 120 s: other runs print to it too).</summary>
        public static string Printed(string text)
        {
            string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");
            for (int i = 0; i < 240; i++)
            {
                if (Directory.Exists(folder))
                    foreach (string pdf in Directory.GetFiles(folder, "*.pdf").OrderByDescending(File.GetLastWriteTime).Take(100))
                    {
                        string key = pdf + ":" + new FileInfo(pdf).Length, page;
                        if (!pages.TryGetValue(key, out page)) pages[key] = page = Run("pdftotext", "\"" + pdf + "\" -");
                        if (page.Contains(text)) return page;
                    }
                Thread.Sleep(500);
            }
            return null;
        }

        /// <summary>Waits up to 60 s for the condition.</summary>
        public static bool Within(Func<bool> condition)
        {
            for (int i = 0; i < 120 && !condition(); i++) Thread.Sleep(500);
            return condition();
        }

        public void Dispose()
        {
            process.StandardInput.Close();
            if (!process.WaitForExit(30000)) process.Kill();
            Cloud.Dispose();
            Run("rm", "-rf " + Folder);
        }
    }
}
