/*
 * Wraps database access for the application behind one class that talks to Firebird directly or,
 * when the login name is not "SYSDBA", forwards most query calls to a SQLDatabase instance. Most
 * query helpers follow one path: open the connection if needed, close any reader a caller left
 * open, fill a DataTable through an FbDataAdapter, close the connection, and append the SQL with
 * its elapsed time to a log file when the shared WriteLogFile switch is on. The connection,
 * adapter, last table and dataset live in fields, so calls on one instance share and overwrite
 * them. BaseCondition builds a linked chain of field comparisons that renders a parameterised
 * WHERE clause and binds the matching @p parameters. BaseSimpleTable enumerates the live rows of a
 * DataTable as typed row wrappers.
 */
using System;
using System.IO;
using System.Collections;
using FirebirdSql.Data.FirebirdClient;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Data;
using ElleTix.Utils;

namespace ElleTix.Db
{
    public class Database
    {
        /// <summary>
        /// When true, ConnectionString selects the embedded client library and ignores the server
        /// name.
        /// </summary>
        private bool usingEmbedded = false;
        private bool batchMode = false;
        /// <summary>
        /// Set to true only after ReConnect or TryConnect opens a Firebird connection, and cleared
        /// by CloseConnection; the plain reopen in OpenConnection leaves it unchanged.
        /// </summary>
        private bool isConnected = false;
        /// <summary>
        /// Recomputed by setDatabaseName from the user name in effect at that moment, and also
        /// settable directly through IsSqlServer.
        /// </summary>
        private bool isSqlServer = false;
        /// <summary>
        /// Caches the address resolved for a "client@host" server name, so the web lookup in
        /// ConnectionString runs only until it first succeeds on this instance; Copy does not carry
        /// it over.
        /// </summary>
        private string serverIP = "";
        

        /// <summary>
        /// Leaves server, credentials and database name null; Copy uses it and fills them in
        /// afterwards.
        /// </summary>
        public Database()
        {

        }

        public Database(string DatabasePath)
        {
            UsingEmbedded = true;
            setDatabaseName(DatabasePath);
        }

        /// <summary>
        /// Username is assigned before setDatabaseName because that call picks the engine from it:
        /// "SYSDBA" selects Firebird and any other name selects SQL Server.
        /// </summary>
        public Database(string Server, string Username, string Password,string DatabasePath)
        {
            username = Username;
            password = Password;
            servername = Server;
            setDatabaseName(DatabasePath);
        }

        public bool UsingEmbedded
        {
            get { return usingEmbedded; }
            set { this.usingEmbedded = value; }
        }

        public bool Connected
        {
            get { return isConnected; }
        }

        public string ServerName
        {
            get { return servername; }
            set { servername = value; }
        }

        /// <summary>
        /// Assigning a name goes through setDatabaseName, so it also re-evaluates the Firebird or
        /// SQL Server choice from the current user name; set UserName first.
        /// </summary>
        public string DatabaseName
        {
            get { return this.databasename; }
            set
            {
                setDatabaseName(value);
                
            }
        }

        /// <summary>
        /// Changing the user name alone does not re-evaluate the engine choice; that happens only
        /// when the database name is set again.
        /// </summary>
        public string UserName
        {
            get { return username; }
            set { username = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }

        }

        /// <summary>
        /// Fetches the response body as UTF-8 text; an empty url is rejected, and network or HTTP
        /// errors from GetResponse propagate to the caller.
        /// </summary>
        public static string GetHTMLFromURL(string url)
        {
            if (url.Length == 0)
                throw new Exception("Invalid Url");

            string html = "";

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream stream = response.GetResponseStream();
            var sr = new StreamReader(stream, Encoding.UTF8);
            html = sr.ReadToEnd();

            response.Close();
            sr.Close();

            return html;

        }

        /// <summary>
        /// The getter has side effects: in SQL Server mode it creates the SQLDatabase instance if
        /// none exists, and in embedded mode it rewrites servername.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                if (isSqlServer)
                {
                    CreateSqlDb();
                    return sqlDb.ConnectionString;
                }
                FbConnectionStringBuilder csb = new FbConnectionStringBuilder();
                csb.UserID = username;
                csb.Charset = "UTF8";
                csb.Password = password;
                csb.Database = databasename;
                
                if (!usingEmbedded)
                {
                    csb.ServerType = FbServerType.Default;
                  
                    

                    // A server name of the form "client@host" is resolved through a web lookup;
                    // for "abc@def" the index is 3, the client part is "abc" and the host is
                    // "def". An '@' at position 0 or as the last character makes the name a plain
                    // server name.
                    int index = servername.IndexOf("@");

                    if (index > 0 && index < servername.Length - 1)
                    {
                        // A previously resolved address is reused without another request.
                        if (serverIP.Length > 0)
                        {
                            csb.DataSource = serverIP;
                        }
                        else
                        {
                            string clientname = servername.Substring(0, index);

                            string url = servername.Substring(index + 1);
                            // The trailing slash is added so the query path joins the host
                            // cleanly, and the client part is sent as a query value.
                            if (!url.EndsWith("/")) url += "/";
                            url += "ketnoi.php?kh=" + clientname + "&cmd=getip";

                            try
                            {
                                WebClient client = new WebClient();
                                client.Encoding = Encoding.UTF8;
                                if (!url.StartsWith("http://")) url = "http://" + url;
                                string ip = client.DownloadString(url);

                                // The reply must be non-blank and parse as an IP address;
                                // otherwise a message is shown and DataSource stays unset.
                                if (ip.Trim().Length > 0)
                                {
                                    System.Net.IPAddress d;

                                    if (System.Net.IPAddress.TryParse(ip, out d))
                                    {
                                        csb.DataSource = ip;
                                        serverIP = ip;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Dịch vụ không tồn tại");
                                       

                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Dịch vụ không tồn tại");
                                   
                                }
                            }
                            catch (Exception)
                            {
                                // On any failure of the request, the whole server name string, '@'
                                // included, becomes the data source.
                                MessageBox.Show("Không thể kết nối tới server trung gian '" + url + "'");
                                csb.DataSource = servername;
                            }
                        }

                    }
                    else
                    {
                        csb.DataSource = servername;
                    }

                    csb.ClientLibrary = "fbclient.dll";

                }
                else
                {
                    csb.ServerType = FbServerType.Embedded;
                    csb.ClientLibrary = "fbembed.dll";
                    // In embedded mode the server name is overwritten with a label built from the
                    // file name, so "sales.fdb" gives "Embbeded-sales".
                    servername = "Embbeded-" + Path.GetFileNameWithoutExtension(databasename);
                }

                return csb.ConnectionString;

            }
        }

        /// <summary>
        /// Opens the connection and returns a command bound to it; the connection stays open for
        /// the caller to run the command.
        /// </summary>
        public FbCommand GetCommand()
        {
            return GetCommand("");
        }

        /// <summary>
        /// Same result as GetTable(string), including the SQL Server branch.
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            return GetTable(sql);
        }

        public FbCommand GetCommand(string sql)
        {
            OpenConnection();
            com = new FbCommand(sql, conn);
           
            // TIME_OUT is in seconds, the unit of CommandTimeout.
            com.CommandTimeout = TIME_OUT;
            return com;
        }

        /// <summary>
        /// In Firebird mode the timer starts before the connection opens, so the logged duration
        /// includes connect time; the connection is closed right after the statement runs.
        /// </summary>
        public void ExecSql(string sql)
        {
            DateTime dt;
            if (isSqlServer)
            {
                sqlDb.ExecSql(sql);
            }
            else
            {
                dt = DateTime.Now;
                OpenConnection();
                com = new FbCommand(sql, conn);
                com.CommandTimeout = TIME_OUT;
                com.ExecuteNonQuery();

                CloseConnection();
                if (WriteLogFile) Log(sql, dt);
            }
        }

        /// <summary>
        /// Appends a blank line, the start time as day/month hour:minute, the elapsed seconds with
        /// three decimals (1234 ms gives 1.234 in the current culture's format), then the SQL, to
        /// log.txt in the application's startup folder.
        /// </summary>
        private void Log(string sql, DateTime start)
        {
            TimeSpan timepsan = DateTime.Now - start;
            string logfile = Application.StartupPath + @"\log.txt";
            using (StreamWriter w = File.AppendText(logfile))
            {
                w.WriteLine(Environment.NewLine + start.ToString("dd/MM HH:mm") + ": " + (timepsan.TotalMilliseconds / 1000).ToString("n3") + Environment.NewLine + sql);
            }
        }

        /// <summary>
        /// Static, so one switch turns logging on or off for every Database instance.
        /// </summary>
        public static bool WriteLogFile = false;

        /// <summary>
        /// Rebinds the caller's command to this instance's connection, so a command built elsewhere
        /// runs here.
        /// </summary>
        public void ExecSql(FbCommand cmd)
        {
            DateTime dt;
            if (isSqlServer)
            {
                sqlDb.ExecSql(cmd);
            }
            else
            {
                dt = DateTime.Now;
                OpenConnection();
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();

                CloseConnection();
                if (WriteLogFile) Log(cmd.CommandText, dt);
            }
        }

        /// <summary>
        /// Fetches the whole result and returns only its first row, or null when there is none; the
        /// row stays attached to the table held in the dt field, which the next query replaces.
        /// </summary>
        public DataRow GetFirstRow(FbCommand cmd)
        {
            DateTime start;
            if (isSqlServer)
            {
                return (sqlDb.GetFirstRow(cmd));
            }
            start = DateTime.Now;
            OpenConnection();
            // A reader a caller left open through the public reader field is closed before the
            // adapter runs.
            if (reader != null) reader.Close();
            da = new FbDataAdapter(cmd);
            dt = new DataTable();

            da.Fill(dt);
            CloseConnection();
            if (WriteLogFile) Log(cmd.CommandText, start);
            if (dt.Rows.Count > 0)
                return dt.Rows[0];

            return null;
        }

        public DataRow GetFirstRow(string sql)
        {
            DateTime start;
            if (isSqlServer)
            {
                return (sqlDb.GetFirstRow(sql));
            }

            start = DateTime.Now;
            OpenConnection();
            if (reader != null) reader.Close();
            da = new FbDataAdapter(sql, conn);

            dt = new DataTable();

            da.Fill(dt);

            if (WriteLogFile) Log(sql, start);
            CloseConnection();


            if (dt.Rows.Count > 0)
                return dt.Rows[0];

            return null;
        }

        /// <summary>
        /// The SQL uses FIRST 1, so at most one row is fetched; where must not be null because its
        /// WHERE text is read unconditionally.
        /// </summary>
        public DataRow GetFirstRow(string tableName, ICondition where)
        {
            DateTime start = DateTime.Now;
            OpenConnection();
            if (reader != null) reader.Close();
            // Embedded double quotes in the table name are doubled, so my"tab becomes "my""tab".
            FbCommand cmd = new FbCommand("SELECT FIRST 1 * FROM \"" + tableName.Replace("\"", "\"\"") + "\"" + where.GetWhere(), conn);
            cmd.CommandTimeout = TIME_OUT;
            da = new FbDataAdapter(cmd);
            where.PutToCommand(cmd);

            if (isSqlServer)
            {

                return (sqlDb.GetFirstRow(cmd));
            }
            dt = new DataTable();

            da.Fill(dt);
            if (WriteLogFile) Log(tableName + " ==> " + where, start);
            CloseConnection();
            if (dt.Rows.Count > 0)
                return dt.Rows[0];

            return null;
        }

        /// <summary>
        /// Reads the server's clock, not the local one, through Firebird's one-row system table
        /// RDB$DATABASE.
        /// </summary>
        public DateTime DbDateTime
        {
            get
            {
                if (isSqlServer)
                    return sqlDb.DbDateTime;
                else
                    return (DateTime)GetFirstField("Select current_timestamp as ThoiGian FROM RDB$DATABASE");
            }
        }

        public DateTime DbDate
        {
            get
            {

                if (isSqlServer)
                    return (sqlDb.DbDate);

                return (DateTime)GetFirstField("Select current_date as ThoiGian FROM RDB$DATABASE");
            }
        }

        /// <summary>
        /// Renames the table to "table" and wraps it in a new DataSet when it has none, because the
        /// BindingSource is bound to the DataSet with the table name as its DataMember.
        /// </summary>
        private BindingSource GetBindingSource(DataTable dt)
        {
            BindingSource bindingSource = new BindingSource();


            dt.TableName = "table";
            if (dt.DataSet == null)
            {
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
            }
            bindingSource.DataSource = dt.DataSet;
            bindingSource.DataMember = dt.TableName;
            return bindingSource;


        }

        public BindingSource GetBindingSource(string sql)
        {
            return (GetBindingSource(GetTable(sql)));
        }

        public BindingSource GetBindingSource(FbCommand cmd)
        {
            return (GetBindingSource(GetTable(cmd)));
        }

        public DataTable GetTable(string tableName, ICondition where, string orderBy)
        {
            DateTime start = DateTime.Now;

            OpenConnection();
            if (reader != null) reader.Close();

            string sql;

            // Double quotes are Firebird's quoting; the SQL Server path strips them.
            string quotedTable = "\"" + tableName.Replace("\"", "\"\"") + "\"";

            // A null condition gives a plain SELECT with no WHERE and no parameters.
            if (where != null) sql = "SELECT * FROM " + quotedTable + where.GetWhere(); else sql = "SELECT * FROM " + quotedTable;

            // The value is quoted as one identifier, so it takes a single column name with no
            // direction; an empty string means no ORDER BY, and null is not accepted.
            if (orderBy.Length > 0)
                sql += " ORDER BY \"" + orderBy.Replace("\"", "\"\"") + "\"";

            FbCommand cmd = new FbCommand(sql, conn);


            cmd.CommandTimeout = TIME_OUT;

            if (where != null)
                where.PutToCommand(cmd);

            if (isSqlServer)
            {
                return (sqlDb.GetTable(cmd));
            }

            da = new FbDataAdapter(cmd);
            dt = new DataTable();
            da.Fill(dt);
            CloseConnection();

            if (WriteLogFile) Log(sql, start);
            return dt;
        }

        public DataTable GetTable(string tableName, ICondition where)
        {
            return GetTable(tableName, where, "");
        }

        /// <summary>
        /// The adapter is disposed after the fill; the filled table is also kept in the dt field.
        /// </summary>
        public DataTable GetTable(string sql)
        {
            if (isSqlServer)
                return sqlDb.GetTable(sql);
             
            DateTime start = DateTime.Now;
         
            OpenConnection();
            if (reader != null) reader.Close();
            if (WriteLogFile) Log(sql, start);
            da = new FbDataAdapter(sql, conn);
            dt = new DataTable();

            da.Fill(dt);
            da.Dispose();
            CloseConnection();
            if (WriteLogFile) Log(sql, start);

            return dt;
        }

        /// <summary>
        /// Returns the first column of the first row, or null for an empty result; a database NULL
        /// comes back as DBNull.Value, not null.
        /// </summary>
        public object GetFirstField(FbCommand cmd)
        {

            DataTable dt = GetTable(cmd);
            if (dt != null && dt.Rows.Count > 0 && dt.Columns.Count > 0)
                return dt.Rows[0][0];

            return null;
        }

        public object GetFirstField(string sql)
        {

            DataTable dt = GetTable(sql);
            if (dt != null && dt.Rows.Count > 0 && dt.Columns.Count > 0)
                return dt.Rows[0][0];

            return null;
        }

        public int GetFirstFieldInt(string sql)
        {
            return ConvertTo.Int(GetFirstField(sql));
        }
        public int GetFirstFieldInt(FbCommand cmd)
        {
            return ConvertTo.Int(GetFirstField(cmd));
        }


        public decimal GetFirstFieldDec(FbCommand cmd)
        {
            return ConvertTo.Decimal(GetFirstField(cmd));
        }

        public decimal GetFirstFieldDec(string sql)
        {
            return ConvertTo.Decimal(GetFirstField(sql));
        }

        /// <summary>
        /// Returns "" when there is no row; a DBNull value also turns into "" through ToString.
        /// </summary>
        public string GetFirstFieldString(string sql)
        {
            object o = GetFirstField(sql);

            if (o == null) return "";
            return o.ToString();
        }

        public string GetFirstFieldString(FbCommand cmd)
        {
            object o = GetFirstField(cmd);

            if (o == null) return "";
            return o.ToString();
        }

        /// <summary>
        /// The local DateTime dt shadows the field, so the field is reached as this.dt. The adapter
        /// runs on the command's own connection; DbDataAdapter.Fill opens a closed connection and
        /// closes it again afterwards. The result table is named "Dataset".
        /// </summary>
        public DataTable GetTable(FbCommand cmd)
        {
            DateTime dt;
            if (isSqlServer)
                return sqlDb.GetTable(cmd);

            dt = DateTime.Now;
            this.dt = new DataTable("Dataset");
            da = new FbDataAdapter(cmd);

            da.Fill(this.dt);
            da.Dispose();

            if (WriteLogFile) Log(cmd.CommandText, dt);

            return this.dt;
        }

        /// <summary>
        /// An existing adapter is reused by swapping its SelectCommand; the result table inside the
        /// DataSet is named "DataSet".
        /// </summary>
        public DataSet GetDataset(FbCommand cmd)
        {

            DateTime dt = DateTime.Now;

            OpenConnection();
            if (reader != null) reader.Close();
            if (da == null) da = new FbDataAdapter();
            da.SelectCommand = cmd;
            ds = new DataSet();
            if (WriteLogFile) Log(cmd.CommandText, dt);
            da.Fill(ds, "DataSet");
            CloseConnection();
            if (WriteLogFile) Log(cmd.CommandText, dt);

            return ds;
        }

        /// <summary>
        /// In Firebird mode the result table is named "DataSet", the same as the FbCommand
        /// overload.
        /// </summary>
        public DataSet GetDataset(string sql)
        {

            if (isSqlServer)
                return sqlDb.GetDataset(sql);

            DateTime dt = DateTime.Now;

            OpenConnection();
            if (reader != null) reader.Close();

            da = new FbDataAdapter(sql, conn);

            ds = new DataSet();
            da.Fill(ds, "DataSet");
            if (WriteLogFile) Log(sql, dt);
            CloseConnection();
            return ds;
        }

        /// <summary>
        /// The database name is set last so the engine choice is recomputed from the copied user
        /// name; the copy shares no connection, SQLDatabase instance or cached server address and
        /// connects on its own.
        /// </summary>
        public Database Copy()
        {
            Database db = new Database();
            db.username = this.username;
            db.password = this.password;
            db.usingEmbedded = this.usingEmbedded;
            db.servername = this.servername;
            db.setDatabaseName(this.databasename);
            return db;
        }

        /// <summary>
        /// ClearPool discards pooled physical connections for this connection string so closing
        /// really releases them; nulling conn makes the next OpenConnection build a fresh
        /// connection through ReConnect.
        /// </summary>
        public void Disconnect()
        {
            if (conn != null)
            {
                FbConnection.ClearPool(conn);
                conn.Close();
            }

            conn = null;
           
        }

        public FbConnection Connection => conn;

        /// <summary>
        /// Command timeout in seconds, applied to each command this class builds itself.
        /// </summary>
        const int TIME_OUT = 50;

        private string servername;
        private string databasename;

        private string username;
        private string password;

        private ArrayList arr;

        private FbConnection conn;
       
        private SQLDatabase sqlDb;
       
        private FbDataAdapter da;

        /// <summary>
        /// Public; the query helpers close it before they run, so a reader a caller still holds is
        /// cut off by the next query.
        /// </summary>
        public FbDataReader reader;
        private DataTable dt;
        private FbCommand com;
        private DataSet ds;

        /// <summary>
        /// Example: user "SYSDBA" gives Firebird, "sa" gives SQL Server; the comparison is
        /// case-sensitive, so "sysdba" also gives SQL Server.
        /// </summary>
        private void setDatabaseName(string val)
        {
            databasename = val;
            isSqlServer = username != "SYSDBA"; ;
        }

        public bool IsSqlServer
        {
            get { return isSqlServer; }
            set { isSqlServer = value; }
        }

       
        /// <summary>
        /// In SQL Server mode this reads the SQLDatabase state, so that instance must already
        /// exist.
        /// </summary>
        public ConnectionState State => isSqlServer ? sqlDb.State : (conn == null ? ConnectionState.Closed : conn.State);
        

        public Object Tag;

        /// <summary>
        /// Opens a connection when none is open, so reading this property can connect to the server
        /// as a side effect; it returns "" if no connection object could be created.
        /// </summary>
        public string ServerVersion
        {
            get
            {
                // neu chua mo thi moi tu dong mo de kiem tra
                if (conn == null || conn.State == ConnectionState.Closed) OpenConnection();

                return conn == null ? "" : conn.ServerVersion;
            }
        }

        public FbDataAdapter Adapter => da;

        /// <summary>
        /// Works in two steps: when the active mode has no connection object yet, ReConnect creates
        /// and opens one; then a connection left closed, for example by CloseConnection, is
        /// reopened.
        /// </summary>
        private void OpenConnection()
        {
            if ((!isSqlServer && conn == null) || 
                (isSqlServer && sqlDb == null)) ReConnect();

            if (State == ConnectionState.Closed)
            {
                if (isSqlServer) sqlDb.conn.Open();
                else
                {
                    conn.Open();
                }

            }
        }

        /// <summary>
        /// Once a SQLDatabase instance exists, only that one is closed and the Firebird connection
        /// is left as it is.
        /// </summary>
        internal void CloseConnection()
        {
            isConnected = false;
            if (sqlDb != null)
            {
                sqlDb.CloseConnection();
                return;
            }

            if (conn == null) return;
            conn.Close();
           
        }

        /// <summary>
        /// Created once; later changes to server, user or password do not reach an existing
        /// SQLDatabase instance.
        /// </summary>
        private void CreateSqlDb()
        {
            if (sqlDb == null)
                sqlDb = new SQLDatabase(ServerName, UserName, Password,databasename);
        }

        /// <summary>
        /// Each call builds a new Firebird connection from the current ConnectionString, which may
        /// trigger the server address lookup; any failure returns false and its message is
        /// discarded.
        /// </summary>
        public bool ReConnect()
        {
            if (isSqlServer)
            {
                CreateSqlDb();
                return sqlDb.ReConnect();
            }
            else
            {
                try
                {
                    this.conn = new FbConnection(ConnectionString);
                    conn.Open();
                    isConnected = true;
                    return true;
                }
                catch (Exception)
                {

                    return false;
                }
            }
        }

        /// <summary>
        /// Same as ReConnect except that a failure's message is shown in a message box before
        /// returning false.
        /// </summary>
        public bool TryConnect()
        {
            if (isSqlServer)
            {
                CreateSqlDb();
                return sqlDb.TryConnect();
               
            }
            try
            {
                this.conn = new FbConnection(ConnectionString);
                conn.Open();
                isConnected = true;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            
        }


        /// <summary>
        /// The error text is "" on success and the exception message on failure.
        /// </summary>
        public bool TryConnect(out string error)
        {
            if (isSqlServer)
            {
                CreateSqlDb();
                return sqlDb.TryConnect(out error);    
            }

            error = "";
            try
            {

                this.conn = new FbConnection(ConnectionString);
                conn.Open();
                isConnected = true;
                return true;
            }
            catch (Exception e)
            {
                error = e.Message;
                return false;
            }
           
        }

        /// <summary>
        /// Converts through the SQLDatabase instance, so it works only after SQL Server mode has
        /// created one.
        /// </summary>
        internal SqlCommand CreateCommand(FbCommand cmd)
        {
            return sqlDb.CreateCommand(cmd);
        }
    }

    /// <summary>
    /// Each instance is one comparison of a column with a value plus a link to the next comparison;
    /// logic is the operator placed between this link and the next.
    /// </summary>
    public class BaseCondition<I> : ICondition
    {
        private string field;
        private object value;
        private Comparison compare;
        private Logical logic;
        private BaseCondition<I> condition;
        /// <summary>
        /// Parameter type taken from the enum value of the field, as value / 100.
        /// </summary>
        private FbDbType sqlDbType;

        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public Logical Logic
        {
            get { return logic; }
            set { logic = value; }
        }

        public string Field
        {
            get { return field; }
            set { field = value; }
        }

        /// <summary>
        /// The enum member's name becomes the column name; the type comes from integer division of
        /// its value by 100, so a member with value 305 gives (FbDbType)3.
        /// </summary>
        public void SetField(I field)
        {
            this.field = Enum.GetName(typeof(I), field);
            sqlDbType = (FbDbType)((int)(object)field / 100);
        }

        public Comparison Compare
        {
            get { return compare; }
            set { compare = value; }
        }

        public BaseCondition(I field, object value)
        {
            this.field = Enum.GetName(typeof(I), field);
            this.value = value;
            this.compare = Comparison.EQUAL;
            this.sqlDbType = (FbDbType)((int)(object)field / 100);
        }

        /// <summary>
        /// Only the head of condition1 is copied, so any chain already attached to condition1 is
        /// dropped; condition2 is shared by reference, so later And or Or calls on the result also
        /// extend condition2's chain.
        /// </summary>
        public BaseCondition(BaseCondition<I> condition1, Logical logic, BaseCondition<I> condition2)
        {
            field = condition1.field;
            value = condition1.value;
            compare = condition1.compare;
            sqlDbType = condition1.sqlDbType;
            this.logic = logic;
            // The second condition is linked as it is, together with any chain hanging off
            // condition2.
            this.condition = condition2;
        }

        public ICondition GetNot()
        {
            return Not();
        }

        public BaseCondition(I field, Comparison compare, object value)
        {
            this.field = Enum.GetName(typeof(I), field);
            this.value = value;
            this.compare = compare;
            sqlDbType = (FbDbType)((int)(object)field / 100);
        }

        public void And(I field, object value)
        {
            And(field, Comparison.EQUAL, value);
        }

        /// <summary>
        /// Applies De Morgan's rule: each comparison becomes the Comparison member whose value is
        /// its negative, an AND link becomes OR and any other link becomes AND, and the rest of the
        /// chain is negated recursively. The field is parsed back from its name into the enum.
        /// </summary>
        public BaseCondition<I> Not()
        {
            if (condition == null)
            {
                return new BaseCondition<I>((I)Enum.Parse(typeof(I), field), (Comparison)(0 - (int)compare), value);
            }

            BaseCondition<I> result = new BaseCondition<I>(new BaseCondition<I>((I)Enum.Parse(typeof(I), field), (Comparison)(0 - (int)compare), value), Logical.AND, condition.Not());
            if (logic == Logical.AND) result.logic = Logical.OR;
            return result;
        }

        /// <summary>
        /// Walks to the tail and attaches the new link there; the tail's logic is not changed, so
        /// the join uses whatever logic value the tail already holds.
        /// </summary>
        public void And(I field, Comparison compare, object value)
        {
            BaseCondition<I> basecond = this;
            while (basecond.condition != null)
                basecond = basecond.condition;
            basecond.condition = new BaseCondition<I>(field, compare, value);
        }

        /// <summary>
        /// Unlike And, this sets the tail's logic to OR before attaching the new link.
        /// </summary>
        public void Or(I field, Comparison compare, object value)
        {
            BaseCondition<I> basecond = this;
            while (basecond.condition != null)
                basecond = basecond.condition;
            basecond.logic = Logical.OR;
            basecond.condition = new BaseCondition<I>(field, compare, value);
        }

        public void Or(I field, object value)
        {
            BaseCondition<I> basecond = this;
            while (basecond.condition != null)
                basecond = basecond.condition;
            basecond.logic = Logical.OR;
            // The new link compares for equality.
            basecond.condition = new BaseCondition<I>(field, Comparison.EQUAL, value);
        }

        public string GetWhere()
        {
            string where = "";
            string cmp = " = ";
            int i = 0;
            BaseCondition<I> cond = this;
            while (cond != null)
            {

                switch (cond.compare)
                {
                    case Comparison.NOT_EQUAL: cmp = " <> "; break;
                    case Comparison.GREATER: cmp = " > "; break;
                    case Comparison.GREATER_OR_EQUAL: cmp = " >= "; break;

                    case Comparison.LESS: cmp = " < "; break;
                    case Comparison.LESS_OR_EQUAL: cmp = " <= "; break;
                    case Comparison.LIKE: cmp = " Like "; break;
                    case Comparison.NOT_LIKE: cmp = " Not Like "; break;
                    case Comparison.EQUAL: cmp = " = "; break;
                }
                where += "(\"" + cond.field + "\"" + cmp + "@p" + i + ")";
                // The Logical value is written by its enum name with no spaces; the parentheses
                // around each comparison keep the tokens apart.
                if (cond.condition != null) where += cond.logic;
                cond = cond.condition;
                i++;
            }



            return " WHERE " + where;

        }

        public void PutToCommand(FbCommand cmd)
        {

            BaseCondition<I> cond = this;
            int i = 0;
            while (cond != null)
            {
                cmd.Parameters.Add("@p" + i, cond.sqlDbType).Value = cond.Value;

                cond = cond.condition;
                i++;
            }
        }

        public override string ToString()
        {
            return GetWhere();
        }
    }

    /// <summary>
    /// Enumerates the rows of data, which a derived class must assign before enumeration, skipping
    /// deleted and detached rows and wrapping each remaining row in a new R.
    /// </summary>
    public class BaseSimpleTable<R> : IEnumerable where R : BaseSimpleRow, new()
    {
        protected DataTable data;

        class BaseEnumarator : IEnumerator
        {
            private BaseSimpleTable<R> baseTable;
            private int p = -1;

            public BaseEnumarator(BaseSimpleTable<R> baseTable)
            {
                this.baseTable = baseTable;
            }

            /// <summary>
            /// Example with three rows where row 1 is deleted: the first call stops at 0, the next
            /// skips 1 and stops at 2, and the next reaches the count, resets p to -1 and returns
            /// false, so enumeration can start over.
            /// </summary>
            public bool MoveNext()
            {
                if (++p == baseTable.data.Rows.Count)
                {
                    p = -1;
                    return false;
                }

                DataRowState state = baseTable.data.Rows[p].RowState;

                while ((state == DataRowState.Deleted || state == DataRowState.Detached) && p < baseTable.data.Rows.Count)
                {
                    p++;
                    if (p < baseTable.data.Rows.Count) state = baseTable.data.Rows[p].RowState;
                }

                if (p == baseTable.data.Rows.Count) p = -1;

                return p >= 0;
            }

            public void Reset()
            {
                p = -1;
            }

            public void Dispose()
            {

            }

            /// <summary>
            /// Each read builds a new wrapper, so two reads of Current give different objects over
            /// the same row; reading before the first MoveNext or after the end throws.
            /// </summary>
            public object Current
            {
                get
                {

                    if (p < 0) throw new InvalidOperationException();

                    R t = new R();
                    t.Row = baseTable.data.Rows[p];
                    return t;

                }
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new BaseEnumarator(this);
        }

    }
}
