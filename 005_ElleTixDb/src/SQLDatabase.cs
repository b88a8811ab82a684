/*
 * Runs statements written in Firebird style against a SQL Server connection from
 * System.Data.SqlClient. Callers pass either plain SQL or a Firebird FbCommand. CreateSql rewrites
 * the text by dropping double quotes and mapping CURRENT_DATE and FIRST, and CreateCommand copies
 * the parameters into a SqlCommand with mapped types. Most query methods open the connection on
 * demand, fill the shared adapter and table or dataset fields, close the connection again and can
 * append the SQL to a log file. The connection string is built from the stored server, user,
 * password and database fields; a server name of the form name@gateway is resolved to an IP
 * through an HTTP lookup, and the result is cached in serverIP.
 */
namespace ElleTix.Db
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Windows.Forms;
    using FirebirdSql.Data.FirebirdClient;
    using ElleTix.Utils;

    public class SQLDatabase
    {
        private ArrayList arr;
        private bool batchMode = false;
        /// <summary>
        /// Holds the table from the last query; it is replaced on every call, so a returned table
        /// or row is the same object as this field.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Created by ReConnect or TryConnect, closed by CloseConnection and set to null by
        /// Disconnect.
        /// </summary>
        internal SqlConnection conn;
        private SqlCommand com;
        private string databasename;
        private SqlDataAdapter da;
        private DataSet ds;
        private bool isConnected = false;
        private string password;
        /// <summary>
        /// Holds the IP resolved from a name@gateway server name; an empty value means no lookup
        /// has succeeded yet.
        /// </summary>
        private string serverIP = "";
        private string servername;
        private bool usingEmbedded = false;
        private string username;
        public object Tag;
        /// <summary>
        /// Matches the 50-second CommandTimeout that GetCommand and ExecSql(string) set directly.
        /// </summary>
        private const int TIME_OUT = 50;
        /// <summary>
        /// Static, so it applies to every instance; when true, the executed SQL is appended to
        /// log.txt in the application startup folder.
        /// </summary>
        public static bool WriteLogFile = false;
        /// <summary>
        /// Query methods close this reader before filling an adapter, because an open data reader
        /// blocks further commands on the same SqlConnection.
        /// </summary>
        public SqlDataReader reader;

        public SQLDatabase()
        {
        }

        /// <summary>
        /// Embedded mode skips the gateway lookup in ConnectionString and rewrites servername
        /// there.
        /// </summary>
        public SQLDatabase(string DatabasePath)
        {
            this.UsingEmbedded = true;
            this.databasename = DatabasePath;
        }

        /// <summary>
        /// Server may be a plain host name or name@gateway, which ConnectionString resolves through
        /// an HTTP lookup.
        /// </summary>
        public SQLDatabase(string Server, string Username, string Password, string DatabasePath)
        {
            this.databasename = DatabasePath;
            this.username = Username;
            this.password = Password;
            this.servername = Server;
        }

        /// <summary>
        /// With no connection object, ReConnect creates one and opens it; otherwise only a closed
        /// connection is reopened. ReConnect swallows its own failure, so the error surfaces as an
        /// exception from the State check or from Open below.
        /// </summary>
        private void OpenConnection()
        {
            if (this.conn == null)
            {
                this.ReConnect();
            }
            if (this.conn.State == ConnectionState.Closed)
            {
                this.conn.Open();
            }
        }

        /// <summary>
        /// The command text is translated by CreateSql. Each Firebird parameter starts as NVarChar,
        /// or VarBinary when its value is a byte array, and the switch below then overrides the
        /// type by FbDbType.
        /// </summary>
        internal SqlCommand CreateCommand(FbCommand cmd)
        {
            SqlCommand sqlCommand = new SqlCommand(this.CreateSql(((FbCommand)cmd).CommandText), this.conn);

            foreach (FbParameter cmdpara in cmd.Parameters)
            {
                var sqlPara = SqlDbType.NVarChar;
                var sqlValue = cmdpara.Value;
                if (sqlValue is byte[]) sqlPara = SqlDbType.VarBinary;
                switch (cmdpara.FbDbType)
                {
                    case FbDbType.Array:
                    case FbDbType.Binary:
                        sqlPara = SqlDbType.VarBinary;
                        // For example, a Binary parameter holding a string is sent as VarBinary
                        // with the bytes produced by ConvertTo.ByteArr.
                        if (sqlValue is string)
                        {
                            sqlValue = ConvertTo.ByteArr(sqlValue);
                        }
                        break;
                    case FbDbType.BigInt:
                        sqlPara = SqlDbType.BigInt;
                        break;
                    case FbDbType.Decimal:
                        sqlPara = SqlDbType.Decimal;
                        break;
                    case FbDbType.Integer:
                        sqlPara = SqlDbType.Int;
                        break;
                    case FbDbType.SmallInt:
                        sqlPara = SqlDbType.SmallInt;
                        break;
                    case FbDbType.Date:
                    case FbDbType.TimeStamp:
                        sqlPara = SqlDbType.DateTime;
                        break;
                    // These cases keep the default from before the switch, so booleans, chars,
                    // doubles, floats, guids and numerics go out as NVarChar with their original
                    // value object.
                    case FbDbType.Boolean:
                        break;
                    case FbDbType.Char:
                        break;
                    case FbDbType.Double:
                        break;
                    case FbDbType.Float:
                        break;
                    case FbDbType.Guid:
                        break;
                    case FbDbType.Numeric:
                        break;
                }
                // Parameter names are copied unchanged from the Firebird command.
                sqlCommand.Parameters.Add(cmdpara.ParameterName, sqlPara).Value = sqlValue;
            }
            return sqlCommand;
        } 

        /// <summary>
        /// Keeps the connection object so that OpenConnection can reopen it, and clears the
        /// Connected flag.
        /// </summary>
        internal void CloseConnection()
        {
            if (this.conn == null)
            {
                return;
            }
            this.isConnected = false;
            this.conn.Close();
        }

        /// <summary>
        /// Leaves the connection open. The text is not passed through CreateSql, so it must already
        /// be valid T-SQL; the command is also kept in the com field.
        /// </summary>
        public SqlCommand GetCommand(string sql)
        {
            this.OpenConnection();
            this.com = new SqlCommand(sql, this.conn);
            this.com.CommandTimeout = 50;
            return this.com;
        }

        /// <summary>
        /// Static and independent of any connection. An empty url throws, and otherwise the whole
        /// response body is read as UTF-8.
        /// </summary>
        public static string GetHTMLFromURL(string url)
        {
            if (url.Length == 0)
            {
                throw new Exception("Invalid Url");
            }
            string str = "";
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            Stream stream = httpWebResponse.GetResponseStream();
            StreamReader streamReader = new StreamReader(stream, System.Text.Encoding.UTF8);
            str = streamReader.ReadToEnd();
            httpWebResponse.Close();
            streamReader.Close();
            return str;
        }

        /// <summary>
        /// Reuses the existing adapter and only swaps its SelectCommand. The command text is not
        /// translated, and the result is stored in a table named "DataSet".
        /// </summary>
        public DataSet GetDataset(SqlCommand cmd)
        {
            this.OpenConnection();
            if (this.reader != null)
            {
                this.reader.Close();
            }
            if (this.da == null)
            {
                this.da = new SqlDataAdapter();
            }
            this.da.SelectCommand = cmd;
            this.ds = new DataSet();
            if (WriteLogFile) Log(cmd.CommandText);
            this.da.Fill(this.ds, "DataSet");
            this.CloseConnection();
            return this.ds;
        }

        /// <summary>
        /// Unlike the SqlCommand overload, it translates the text and builds a new adapter on every
        /// call.
        /// </summary>
        public DataSet GetDataset(string sql)
        {
            sql = this.CreateSql(sql);
            this.OpenConnection();
            if (this.reader != null)
            {
                this.reader.Close();
            }
            this.da = new SqlDataAdapter(sql, this.conn);
            this.ds = new DataSet();
            this.da.Fill(this.ds, "DataSet");
            if (WriteLogFile) Log(sql);
            this.CloseConnection();
            return this.ds;
        }

        /// <summary>
        /// Copies only the connection settings. The copy has no open connection and no cached
        /// serverIP, so a gateway name is looked up again the first time it connects.
        /// </summary>
        public SQLDatabase Copy()
        {
            SQLDatabase database = new SQLDatabase();
            database.username = this.username;
            database.password = this.password;
            database.usingEmbedded = this.usingEmbedded;
            database.servername = this.servername;
            database.databasename = this.databasename;
            return database;
        }

        /// <summary>
        /// Uses the server clock through GETDATE and drops the time part. The cast throws if the
        /// query returns no value.
        /// </summary>
        public DateTime DbDate
        {
            get
            {
                return ((DateTime)this.GetFirstField("select getdate()")).Date;
            }
        }

        public DateTime DbDateTime
        {
            get
            {
                return (DateTime)this.GetFirstField("select getdate()");
            }
        }

        /// <summary>
        /// Dropping the object makes the next OpenConnection build a new connection through
        /// ReConnect, which rereads ConnectionString. The Connected flag is left unchanged.
        /// </summary>
        public void Disconnect()
        {
            if (this.conn != null)
                this.conn.Close();
            this.conn = null;

        }

        /// <summary>
        /// The original, untranslated text is logged only after the statement succeeds, so a
        /// statement that throws is never logged.
        /// </summary>
        public void ExecSql(string sql)
        {
            this.OpenConnection();
            this.com = new SqlCommand(CreateSql(sql), this.conn);
            this.com.CommandTimeout = 50;
            this.com.ExecuteNonQuery();
            this.CloseConnection();
            if (WriteLogFile) Log(sql);
        }

        /// <summary>
        /// Opens the file for append on each call and writes a blank line before each statement.
        /// </summary>
        private void Log(string sql)
        {
            string filePath = Application.StartupPath + @"\log.txt";
            using (StreamWriter w = File.AppendText(filePath))
            {
                w.WriteLine(Environment.NewLine + sql);
                w.Close();
            }
        }

        /// <summary>
        /// Here the logged text is the translated command text.
        /// </summary>
        public void ExecSql(FbCommand fbcmd)
        {
            this.OpenConnection();
            SqlCommand cmd = this.CreateCommand(fbcmd);
            cmd.Connection = this.conn;
            cmd.ExecuteNonQuery();
            this.CloseConnection();
            if (WriteLogFile) Log(cmd.CommandText);
        }

        /// <summary>
        /// Returns null when the query yields no rows. The returned row still belongs to the dt
        /// field.
        /// </summary>
        public DataRow GetFirstRow(FbCommand fbcmd)
        {
            this.OpenConnection();
            SqlCommand cmd = this.CreateCommand(fbcmd);
            if (this.reader != null)
            {
                this.reader.Close();
            }
            this.da = new SqlDataAdapter(cmd);
            this.dt = new DataTable();
            this.da.Fill(this.dt);
            this.CloseConnection();
            if (WriteLogFile) Log(cmd.CommandText);
            if (dt.Rows.Count > 0)
            {
                return this.dt.Rows[0];
            }
            return null;
        }

        public DataRow GetFirstRow(string sql)
        {
            sql = this.CreateSql(sql);
            this.OpenConnection();
            if (this.reader != null)
            {
                this.reader.Close();
            }
            this.da = new SqlDataAdapter(sql, this.conn);
            this.dt = new DataTable();
            this.da.Fill(this.dt);
            if (WriteLogFile) Log(sql);
            this.CloseConnection();
            if (this.dt.Rows.Count > 0)
            {
                return this.dt.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// Plain text replacements, so they also apply inside string literals; FIRST is matched
        /// only in upper case with a space on both sides. For example, SELECT FIRST 1 "NAME" FROM T
        /// WHERE D = CURRENT_DATE becomes SELECT TOP 1 NAME FROM T WHERE D = CONVERT(VARCHAR(10),
        /// GETDATE(),121), where style 121 cut to 10 characters leaves yyyy-mm-dd.
        /// </summary>
        private string CreateSql(string sql)
        {
            sql = sql.Replace("\"", "");
            sql = sql.Replace("CURRENT_DATE", "CONVERT(VARCHAR(10), GETDATE(),121)");
            sql = sql.Replace(" FIRST ", " TOP ");
            return sql;
        }

        /// <summary>
        /// Renames the table to "table" and wraps it in a new DataSet only when it has none, then
        /// binds through the DataSet and DataMember pair.
        /// </summary>
        private BindingSource GetBindingSource(DataTable dt)
        {
            BindingSource bs = new BindingSource();
            dt.TableName = "table";
            if (dt.DataSet == null)
            {
                DataSet ds= new DataSet();
                ds.Tables.Add(dt);
            }
            bs.DataSource = dt.DataSet;
            bs.DataMember = dt.TableName;
            return bs;
        }

        public BindingSource GetBindingSource(string sql)
        {
            return GetBindingSource(this.GetTable(sql));
        }

        public BindingSource GetBindingSource(SqlCommand cmd)
        {
            return GetBindingSource(this.GetTable(cmd));
        }

        /// <summary>
        /// Unlike the other query methods, this one logs before it fills.
        /// </summary>
        public DataTable GetTable(string sql)
        {
            sql = this.CreateSql(sql);
            this.OpenConnection();
            if (this.reader != null)
            {
                this.reader.Close();
            }
            if (WriteLogFile) Log(sql);
            this.da = new SqlDataAdapter(sql, this.conn);
            this.dt = new DataTable();
            this.da.Fill(this.dt);
            this.CloseConnection();
            return this.dt;
        }

        /// <summary>
        /// Returns null when there are no rows or columns. A database NULL comes back as DBNull,
        /// which GetFirstFieldString turns into "" through DBNull.ToString.
        /// </summary>
        public object GetFirstField(SqlCommand cmd)
        {
            DataTable dt = GetTable(cmd);
            if (dt!= null && dt.Rows.Count > 0 && dt.Columns.Count > 0)
                return dt.Rows[0][0];
            else return null;
        }

        public object GetFirstField(string sql)
        {
            DataTable dt= GetTable(sql);
            if (dt != null && dt.Rows.Count > 0 && dt.Columns.Count > 0)
                return dt.Rows[0][0];
            else return null;
        }

        public int GetFirstFieldInt(string sql)
        {
            return ConvertTo.Int(this.GetFirstField(sql));
        }

        public int GetFirstFieldInt(SqlCommand cmd)
        {
            return ConvertTo.Int(this.GetFirstField(cmd));
        }

        public decimal GetFirstFieldDec(SqlCommand cmd)
        {
            return ConvertTo.Decimal(this.GetFirstField(cmd));
        }

        public decimal GetFirstFieldDec(string sql)
        {
            return ConvertTo.Decimal(this.GetFirstField(sql));
        }

        public string GetFirstFieldString(string sql)
        {
            object o = this.GetFirstField(sql);
            return o == null ? "" : o.ToString();
        }

        public string GetFirstFieldString(SqlCommand cmd)
        {
            object o = this.GetFirstField(cmd);
            return o == null ? "" : o.ToString();
        }

        /// <summary>
        /// The converted command is bound to the current conn field.
        /// </summary>
        public DataTable GetTable(FbCommand fbcmd)
        {
            return this.GetTable(this.CreateCommand(fbcmd));
        }

        /// <summary>
        /// Does not open or close the connection; SqlDataAdapter.Fill opens a closed connection
        /// itself and returns it to its previous state. The table is named "Dataset".
        /// </summary>
        public DataTable GetTable(SqlCommand cmd)
        {
            this.dt = new DataTable("Dataset");
            this.da = new SqlDataAdapter(cmd);
            this.da.Fill(this.dt);
            if (WriteLogFile) Log(cmd.CommandText);
            return this.dt;
        }

        /// <summary>
        /// Builds a new SqlConnection on every call. Any failure returns false without a message
        /// and leaves the Connected flag as it was.
        /// </summary>
        public bool ReConnect()
        {
            try
            {
                this.conn = new SqlConnection(this.ConnectionString);
                this.conn.Open();
                this.isConnected = true;
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// Same as ReConnect, but shows the exception message in a message box.
        /// </summary>
        public bool TryConnect()
        {
            try
            {
                this.conn = new SqlConnection(this.ConnectionString);
                this.conn.Open();
                this.isConnected = true;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the exception message through error instead of showing it; error is "" on
        /// success.
        /// </summary>
        public bool TryConnect(out string error)
        {
            error = "";
            try
            {
                this.conn = new SqlConnection(this.ConnectionString);
                this.conn.Open();
                this.isConnected = true;
                return true;
            }
            catch (Exception e)
            {
                error = e.Message;
                return false;
            }
        }

        public bool UsingEmbedded
        {
            get
            {
                return this.usingEmbedded;
            }
            set
            {
                this.usingEmbedded = value;
            }
        }

        /// <summary>
        /// The adapter from the most recent query.
        /// </summary>
        public SqlDataAdapter Adapter
        {
            get
            {
                return this.da;
            }
        }

        /// <summary>
        /// Set by the connect methods and cleared by CloseConnection, so after any query that
        /// closes the connection it reads false even though the connection can still be reopened.
        /// </summary>
        public bool Connected
        {
            get
            {
                return this.isConnected;
            }
        }

        public SqlConnection Connection
        {
            get
            {
                return this.conn;
            }
        }

        /// <summary>
        /// The getter has side effects. For a gateway name it can make an HTTP request, show
        /// message boxes and set serverIP, and in embedded mode it overwrites servername.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.UserID = this.username;
                builder.Password = this.password;
                builder.DataSource = this.servername;
                builder.InitialCatalog = this.databasename;
                if (!this.usingEmbedded)
                {
                    //Kiem tra phai client_server khong
                    int pos = this.servername.IndexOf("@");
                    // Requires text on both sides of the @. For example, "abc@host" gives pos 3,
                    // company part "abc" and gateway "host"; "@host" or "abc@" is used unchanged
                    // as DataSource.
                    if (pos > 0 && pos < servername.Length - 1)
                    {
                        // A cached IP is reused without another request.
                        if (this.serverIP.Length > 0)
                        {
                            builder.DataSource = this.serverIP;
                        }
                        else
                        {
                            string com = this.servername.Substring(0, pos);
                            string gateway = this.servername.Substring(pos + 1);
                            if (!gateway.EndsWith("/")) gateway += "/";
                            gateway = gateway + "ketnoi.php?kh=" + com + "&cmd=getip";
                            try
                            {
                                var web = new WebClient();
                                web.Encoding = System.Text.Encoding.UTF8;
                                if (!gateway.StartsWith("http://")) gateway = "http://" + gateway;
                                string temp = web.DownloadString(gateway);
                                if (temp.Trim().Length > 0)
                                {
                                    IPAddress ip;
                                    // The response is used only when it parses as an IP address;
                                    // otherwise a message is shown and DataSource stays the raw
                                    // servername.
                                    if (IPAddress.TryParse(temp, out ip))
                                    {
                                        builder.DataSource = temp;
                                        this.serverIP = temp;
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
                                MessageBox.Show("Không thể kết nối tới server trung gian '" + gateway + "'");
                                builder.DataSource = this.servername;
                            }

                        }
                    }
                }
                else
                {
                    // DataSource was already set from the old servername above, so this rename
                    // affects only later reads. For example, C:\data\shop.mdf gives
                    // "Embbeded-shop".
                    this.servername = "Embbeded-" + Path.GetFileNameWithoutExtension(this.databasename);
                }
                return builder.ConnectionString;
            }
        }

        public string DatabaseName
        {
            get
            {
                return this.databasename;
            }
            set
            {
                this.databasename = value;
            }
        }

        public string Password
        {
            get
            {
                return this.password;
            }
            set
            {
                this.password = value;
            }
        }

        public string ServerName
        {
            get
            {
                return this.servername;
            }
            set
            {
                this.servername = value;
            }
        }

        /// <summary>
        /// Opens the connection when needed and leaves it open, and returns "" when no connection
        /// object could be created.
        /// </summary>
        public string ServerVersion
        {
            get
            {
                if ((this.conn == null) || (this.conn.State == ConnectionState.Closed))
                {
                    this.OpenConnection();
                }
                if (this.conn == null)
                {
                    return "";
                }
                return this.conn.ServerVersion;
            }
        }

        /// <summary>
        /// Reports Closed when no connection object exists.
        /// </summary>
        public ConnectionState State
        {
            get
            {
                if (this.conn != null)
                {
                    return this.conn.State;
                }
                return ConnectionState.Closed;
            }
        }

        public string UserName
        {
            get
            {
                return this.username;
            }
            set
            {
                this.username = value;
            }
        }
    }
}
