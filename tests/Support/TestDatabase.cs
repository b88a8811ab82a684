using System;
using System.IO;
using ElleTix.Db;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ElleTix.Tests
{
    /// <summary>
    /// One new database on the Firebird server that .ci/run starts (127.0.0.1, SYSDBA/masterkey),
    /// made once for the whole run; ELLETIX_TEST_DATA names a folder the server can write.
    /// </summary>
    public class TestDatabase
    {
        public const string Server = "127.0.0.1";
        public static readonly string Folder = Environment.GetEnvironmentVariable("ELLETIX_TEST_DATA") ?? "/var/lib/firebird/3.0/data";

        private static Database db;

        public static string NewPath(string name)
        {
            return Path.Combine(Folder, name + "_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".fdb");
        }

        public static Database Create(string path)
        {
            FbConnectionStringBuilder csb = new FbConnectionStringBuilder();
            csb.DataSource = Server;
            csb.Database = path;
            csb.UserID = "SYSDBA";
            csb.Password = "masterkey";
            csb.Charset = "UTF8";
            FbConnection.CreateDatabase(csb.ConnectionString, 16384, false, true);
            return new Database(Server, "SYSDBA", "masterkey", path);
        }

        /// <summary>The shared database, also set as DbConfig's.</summary>
        public static Database Db
        {
            get
            {
                if (db == null) db = Create(NewPath("elletix_test"));
                DbConfig.Database = db;
                return db;
            }
        }
    }

    [CollectionDefinition("db", DisableParallelization = true)]
    public class DbCollection { }
}
