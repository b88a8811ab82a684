using System;
using System.IO;
using ElleTix.Db;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using Xunit;

namespace ElleTix.Tests
{
    /// <summary>
    /// One new database on the Firebird server that .ci/run starts (127.0.0.1, SYSDBA/masterkey),
    /// made once for the whole run from the shipped Data\schema.sql; ELLETIX_TEST_DATA names a
    /// folder the server can write.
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

        public static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        public static string ConnectionString(string path)
        {
            FbConnectionStringBuilder csb = new FbConnectionStringBuilder();
            csb.DataSource = Server;
            csb.Database = path;
            csb.UserID = "SYSDBA";
            csb.Password = "masterkey";
            csb.Charset = "UTF8";
            return csb.ConnectionString;
        }

        public static Database Create(string path)
        {
            FbConnection.CreateDatabase(ConnectionString(path), 16384, false, true);
            return new Database(Server, "SYSDBA", "masterkey", path);
        }

        /// <summary>A new database holding the shipped schema and first data.</summary>
        public static Database CreateFromSchema(string path)
        {
            Database d = Create(path);
            FbScript script = new FbScript(File.ReadAllText(Path.Combine(DataFolder, "schema.sql")));
            script.Parse();
            using (FbConnection c = new FbConnection(ConnectionString(path)))
            {
                FbBatchExecution batch = new FbBatchExecution(c);
                batch.AppendSqlStatements(script);
                batch.Execute();
            }
            return d;
        }

        /// <summary>The shared database, also set as DbConfig's.</summary>
        public static Database Db
        {
            get
            {
                if (db == null) db = CreateFromSchema(NewPath("elletix_test"));
                DbConfig.Database = db;
                return db;
            }
        }
    }

    [CollectionDefinition("db", DisableParallelization = true)]
    public class DbCollection { }
}
