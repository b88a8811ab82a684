// Stand-in for the cloud service PrintService syncs with: the command that serves CloudSyncServer until Enter.
using System;
using FirebirdSql.Data.FirebirdClient;

namespace CloudSync
{
    internal static class Program
    {
        /// <summary>CloudSync.exe prefix server database [account token], e.g. http://127.0.0.1:8899/ 127.0.0.1 /data/shop.fdb</summary>
        private static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("CloudSync.exe prefix server database [account token]");
                return 1;
            }
            FbConnectionStringBuilder csb = new FbConnectionStringBuilder { DataSource = args[1], Database = args[2], UserID = "SYSDBA", Password = "masterkey", Charset = "UTF8" };
            using (CloudSyncServer server = new CloudSyncServer(args[0], csb.ConnectionString))
            {
                if (args.Length > 4)
                {
                    server.Account = args[3];
                    server.Token = args[4];
                }
                server.Log = Console.Out;
                Console.WriteLine("CloudSync on " + args[0] + " (Enter stops it)");
                Console.ReadLine();
            }
            return 0;
        }
    }
}
