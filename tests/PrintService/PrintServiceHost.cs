using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using CloudSync;
using ElleTix.Db;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ElleTix.Tests.PrintService
{
    /// <summary>
    /// The print service as a shop runs it: PrintService.exe under mono in a folder of its own (links to the
    /// built files, with its own config.dat and Data\config.dat naming the test database), serving HTTP on
    /// 127.0.0.1:6688 and its hub on 127.0.0.1:80, over the store, the cashier account and the cloud address kept
    /// in SCONFIG; the cloud stand-in (stubs/CloudSync) answers on 127.0.0.1:8899.
    /// </summary>
    public class PrintServiceHost : IDisposable
    {
        public const string Url = "http://127.0.0.1:6688";
        public static readonly Database Db = TestDatabase.Db;
        public readonly string StoreId, UserName = "thungan", Token = "mk123", Folder;
        public readonly CloudSyncServer Cloud;
        private readonly Process process;

        public PrintServiceHost()
        {
            StoreId = Insert("DCUAHANG", "NAME", "Quán Test", "CODE", "QT", "DMOHINHID", "6", "DIACHI", "1 Lê Lợi", "DIENTHOAI", "0901");
            Insert("SUSER", "NAME", "Thu ngân", "USERNAME", UserName, "PASSWORD", global::PrintService.Shared.Md5(Token), "ISADMIN", 1, "STATUS", 30);
            SetConfig("DCUAHANGID", StoreId);
            SetConfig("DomainKhachHang", "127.0.0.1:8899/shop");
            SetConfig("TaiKhoan", "shop");
            SetConfig("MatKhau", global::PrintService.Shared.Md5("cloud"));
            Cloud = new CloudSyncServer("http://127.0.0.1:8899/", TestDatabase.ConnectionString(Db.DatabaseName)) { Account = "shop", Token = global::PrintService.Shared.Md5("cloud") };

            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            Folder = Path.Combine(Path.GetTempPath(), "printservice_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Run("cp", "-as " + bin + "/. " + Folder);
            foreach (string log in Directory.GetFiles(Folder, "*.txt")) File.Delete(log);
            File.Delete(Path.Combine(Folder, "config.dat"));
            File.Copy(Path.Combine(bin, "config.dat"), Path.Combine(Folder, "config.dat"));
            File.Delete(Path.Combine(Folder, "Data", "config.dat"));
            File.WriteAllLines(Path.Combine(Folder, "Data", "config.dat"), new[] { TestDatabase.Server, Db.DatabaseName, "False", "False", "False", "Admin", "-", ElleTix.Sys.CryptService.Encrypt("masterkey", "SYSDBA"), "SYSDBA" });

            ProcessStartInfo psi = new ProcessStartInfo("mono", "PrintService.exe") { WorkingDirectory = Folder, UseShellExecute = false };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            process = Process.Start(psi);
            for (int i = 0; i < 120; i++)
            {
                try
                {
                    Call("/PING");
                    return;
                }
                catch (WebException)
                {
                    Thread.Sleep(500);
                }
            }
            throw new TimeoutException("PrintService did not answer /PING");
        }

        private static void Run(string file, string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false }))
                p.WaitForExit();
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
                cmd.Parameters.Add("@P" + i, values[i + 1]);
            Db.ExecSql(cmd);
            return id;
        }

        public static void SetConfig(string name, string value)
        {
            FbCommand cmd = Db.GetCommand("UPDATE SCONFIG SET TEXTVALUE = @V WHERE NAME = @N");
            cmd.Parameters.Add("@V", value);
            cmd.Parameters.Add("@N", name);
            Db.ExecSql(cmd);
        }

        /// <summary>A request to the service: GET without a body, POST with one; returns the reply text.</summary>
        public static string Call(string path, string body = null)
        {
            using (WebClient wc = new WebClient { Encoding = Encoding.UTF8 })
                return body == null ? wc.DownloadString(Url + path) : wc.UploadString(Url + path, body);
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit(10000);
            Cloud.Dispose();
            Run("rm", "-rf " + Folder);
        }
    }
}
