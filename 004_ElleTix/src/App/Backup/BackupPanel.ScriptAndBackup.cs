/*
 * Adds grid helpers, a batched SQL script runner, a Firebird backup and a schema-sync script
 * builder to the backup panel. Two paths run off the UI thread: StartBackup puts RunBackup on a
 * new thread, and ExecuteSqlScript takes its script as an object and marshals grid updates back
 * through Invoke. Both log through AppendLog and call ApplyBusyState(true) when finished;
 * StartBackup calls ApplyBusyState(false) before starting. BuildSchemaSyncScript compares the
 * DbMapping enums with the live database and returns DROP, CREATE and ALTER statements without
 * running them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ElleTix.Db;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Utils;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
namespace App.Backup
{
    internal partial class BackupPanel : UserControl
    {
        /// <summary>
        /// Alt+C copies every row of the grid, not only the selected cells, as tab-separated text
        /// with a header line first. Each value, the last in a row included, is followed by a tab.
        /// The sender must be a DataGridView.
        /// </summary>
        void CopyGridSelectionOnKeyDown(object c, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.C)
                return;
            if (!e.Alt)
                return;
            var g = c as DataGridView;
            var i = new StringBuilder();
            for (var j = 0; j < g.ColumnCount; j++)
            {
                i.Append(g.Columns[j].HeaderText);
                i.Append("\t");
            }
            i.AppendLine();

            foreach (DataGridViewRow m in g.Rows)
            {
                for (var j = 0; j < g.ColumnCount; j++)
                {
                    var o = m.Cells[j].FormattedValue;
                    // A null formatted value becomes an empty field, so the columns stay aligned.
                    var p = o != null ? o.ToString() : "";
                    i.Append(p);
                    i.Append("\t");
                }
                i.AppendLine();
            }
            Clipboard.SetText(i.ToString());
        }

        /// <summary>
        /// Draws a 1-based row number in each row header. It returns early when headers are hidden.
        /// </summary>
        void PaintRowNumber(object c, DataGridViewRowPostPaintEventArgs e)
        {
            var g = c as DataGridView;
            string i;
            SizeF j;
            Brush m;
            bool o;
            int p;
            o = g.RowHeadersVisible;
            if (!o)
                return;
            p = e.RowIndex + 1;
            i = p.ToString();
            // Pads with leading zeros to the digit count of RowCount, so the numbers share one
            // width: row index 4 in a 120-row grid draws "005".
            p = g.RowCount;
            o = i.Length < p.ToString().Length;
            while (o)
            {
                i = "0" + i;
                o = i.Length < p.ToString().Length;
            }
            j = e.Graphics.MeasureString(i, g.Font);
            // Widens the header to the measured text plus 20 pixels, and never narrows it. The
            // text is drawn 15 pixels in and centred vertically in the row.
            if (g.RowHeadersWidth < (int)(j.Width + 20))
            {
                g.RowHeadersWidth = (int)(j.Width + 20);
            }
            m = SystemBrushes.ControlText;
            e.Graphics.DrawString(i, g.Font, m, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + (e.RowBounds.Height - j.Height) / 2);
        }
        /// <summary>
        /// Expects the SQL script as its argument and runs it batch by batch.
        /// </summary>
        void ExecuteSqlScript(object c)
        {
            string e;
            string[] g;
            string i;
            DataSet j;
            DataTable o;
            int m;
            int r;
            bool x;
            MethodInvoker y;
            AppendLog(DateTime.Now.ToString("dd/MM/yyyy HH:mm tt") + " execute a sql command.", false);
            e = c.ToString();
            // Splitting on the literal, case-sensitive "GO;" removes the separator itself. Empty
            // pieces are dropped, but text that is only whitespace is kept.
            g = e.Split(new string[] { "GO;" }, StringSplitOptions.RemoveEmptyEntries);
            for (r = 0; r < g.Length; r++)
            {
                i = g[r];
                // Each batch has its own try, so a failing batch is logged as an error and the
                // later batches still run.
                try
                {
                    AppendLog("Thực thi sql: " + Environment.NewLine + i, false);
                    j = (DataSet)GetDataset2(database, i.ToString());
                    AppendLog("Hoàn thành", false);
                    x = j != null && j.Tables.Count > 0;
                    if (x)
                    {
                        // Tables are numbered from 1 and passed with the total: three result
                        // tables give AddResultTab(t,1,3), (t,2,3) and (t,3,3).
                        m = 1;
                        foreach (DataTable hc in j.Tables)
                        {
                            o = hc;
                            AddResultTab(o, m, j.Tables.Count);
                            m = m + 1;
                        }
                        y = ResetGridSource;
                        // Invoke runs ResetGridSource on the control's UI thread after the result
                        // tabs for this batch are added.
                        Invoke(y);
                    }
                }
                catch (Exception ex)
                {
                    AppendLog(ex.Message, true);
                }
            }

            // Runs after all batches, whether they succeeded or failed.
            ApplyBusyState(true);
        }
        void StartBackup(object c, EventArgs e)
        {
            AppendLog("", false);
            ApplyBusyState(false);
            // The backup runs on its own thread. The state is set busy first and cleared by
            // RunBackup when it ends.
            var g = new System.Threading.Thread(RunBackup);
            g.Start();
        }
        /// <summary>
        /// Writes a Firebird backup of the current database into a BackupData folder under the
        /// application's startup path, creating the folder if it does not exist.
        /// </summary>
        internal void RunBackup()
        {
            try
            {
                string e, c = Application.StartupPath + "\\BackupData\\";
                bool j;
                j = Directory.Exists(c);
                if (!j)
                    Directory.CreateDirectory(c);
                // The file name has minute resolution and no extension, such as "BK 05-03-2024
                // 14-30".
                e = "BK " + DateTime.Now.ToString("dd-MM-yyyy HH-mm");
                var g = new FbBackup();
                g.ConnectionString = ((Database)database).ConnectionString;
                g.BackupFiles.Add(new FbBackupFile(c + e, 2048));
                g.Verbose = true;
                // IgnoreLimbo lets the backup skip limbo transactions rather than stop on them.
                // Verbose asks the service for detailed output.
                g.Options = FbBackupFlags.IgnoreLimbo;
                g.Execute();
                AppendLog("Quá trình sao lưu cơ sở dữ liệu đã hoàn tất --> \"" + c + e + "\"", false);
            }
            catch (Exception ex)
            {
                // Any failure, in folder creation or in the backup service, is logged as an error.
                // The busy state is still cleared below.
                AppendLog(ex.Message, true);
            }
            ApplyBusyState(true);
        }
        void HandleEmptyEvent(object c, EventArgs e)
        {
        }
        void OnRefreshKeyDown(object c, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.F5)
                return;
            // F5 does the same as clicking exportButton2.
            exportButton2.PerformClick();
        }

        /// <summary>
        /// The names of the DbMapping.Tables enum are the expected table set. For each table, an
        /// enum named DbMapping.&lt;table&gt;Info lists its columns, and each member's integer
        /// value divided by 100 is cast to an FbDbType. The method returns statements that bring
        /// the connected Firebird or SQL Server database in line with these enums.
        /// </summary>
        internal static List<string> BuildSchemaSyncScript()
        {
            var c = new List<string>();
            var e = new List<string>();
            Type g = Type.GetType("DbMapping.Tables,DbMapping");
            c.AddRange(System.Enum.GetNames(g));
            var i = new List<string>();
            // Reads only base tables, not views, whose names start with S. An enum name that does
            // not start with S is therefore never found here and goes to the create branch below.
            string Sql = "select trim(rdb$relation_name) as NAME from rdb$relations where rdb$view_blr is null and (rdb$system_flag is null or rdb$system_flag = 0) and rdb$relation_name like 'S%' order by rdb$relation_name;";
            var IsSqlServer = Config.Database.IsSqlServer;
            var gt = "\"";
            var ut = "\"";
            if (IsSqlServer)
            {
                Sql = "SELECT NAME FROM sys.tables WHERE NAME like 'S%' ORDER BY NAME";
            }
            DataTable r = Config.Database.GetTable(Sql);
            foreach (DataRow x in r.Rows)
            {
                var y = x["NAME"].ToString().Trim();
                i.Add(y);
                // A table missing from the enum gets a DROP, except SDELETE, which is always kept.
                if (!c.Contains(y) && y != "SDELETE")
                {
                    e.Add("DROP TABLE " + gt + y + ut);
                }
            }

            Sql = "SELECT rdb$Procedure_name as Name FROM rdb$procedures WHERE rdb$system_flag IS NULL OR rdb$system_flag = 0;";
            if (IsSqlServer)
            {
                Sql = "SELECT NAME FROM sys.procedures ORDER BY NAME";
            }
            DataTable by = Config.Database.GetTable(Sql);
            var ce = new List<string>();
            foreach (DataRow x in by.Rows)
            {
                // Procedure names are collected so that a procedure whose name matches an enum
                // entry does not get a CREATE TABLE.
                ce.Add(x["Name"].ToString().Trim());
            }


            foreach (string y in c)
            {
                if (!i.Contains(y))
                {
                    if (!ce.Contains(y))
                    {
                        var db = new List<string>();
                        // When the Info enum cannot be loaded, no CREATE statement is produced for
                        // that table.
                        Type m = Type.GetType("DbMapping." + y + "Info,DbMapping");
                        if (m != null)
                        {
                            db.AddRange(System.Enum.GetNames(m));
                            var ds = new StringBuilder();
                            ds.AppendLine("CREATE TABLE " + y + "(");
                            foreach (string dt in db)
                            {
                                // Integer division drops the last two digits: a value of 305
                                // selects FbDbType member 3, and the 5 has no effect on the type.
                                int es = (int)System.Enum.Parse(m, dt);
                                switch ((FbDbType)(es / 100))
                                {
                                    case FbDbType.BigInt:
                                        ds.AppendLine("\t" + gt + dt + ut + " BIGINT,");
                                        break;
                                    case FbDbType.Date:
                                    case FbDbType.TimeStamp:
                                        ds.AppendLine("\t" + gt + dt + ut + " " + (IsSqlServer ? "DATETIME" : "TIMESTAMP") + ",");
                                        break;
                                    case FbDbType.Decimal:
                                        ds.AppendLine("\t" + gt + dt + ut + " DECIMAL(18, 2),");
                                        break;
                                    case FbDbType.Integer:
                                        ds.AppendLine("\t" + gt + dt + ut + " " + (IsSqlServer ? "INT" : "INTEGER") + ",");
                                        break;
                                    case FbDbType.VarChar:
                                        // Columns whose names end in "ID" get length 36 and all
                                        // others 255. On SQL Server the type is NVARCHAR.
                                        string dy = dt.EndsWith("ID") ? "36" : "255";
                                        ds.AppendLine("\t" + gt + dt + ut + " " + (IsSqlServer ? "N" : "") + "VARCHAR(" + dy + "),");
                                        break;
                                    case FbDbType.Array:
                                    case FbDbType.Binary:
                                        ds.AppendLine("\t" + gt + dt + ut + " " + (IsSqlServer ? "VARBINARY" : "BLOB") + ",");
                                        break;
                                    // Boolean, Char, Double, Float and Guid members emit nothing,
                                    // so those columns are left out of the table.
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
                                }
                            }
                            // Every column line ends with a comma, so the primary key line closes
                            // the list. It names ID, so the Info enum needs an ID member.
                            ds.AppendLine("\tPRIMARY KEY (ID)");
                            ds.AppendLine(")");
                            e.Add(ds.ToString());
                        }
                    }
                }
                else
                {
                    var db = new List<string>();
                    Type m = Type.GetType("DbMapping." + y + "Info,DbMapping");
                    if (m == null)
                        continue;
                    db.AddRange(System.Enum.GetNames(m));
                    var ev = new List<string>();
                    // Firebird keeps these names padded, so they are trimmed below before
                    // comparison. The table name has its single quotes doubled inside the literal.
                    Sql = "SELECT RDB$FIELD_NAME AS NAME FROM RDB$RELATION_FIELDS WHERE (RDB$SYSTEM_FLAG IS NULL OR RDB$SYSTEM_FLAG = 0) AND RDB$RELATION_NAME='" + y.Replace("'", "''") + "'ORDER BY RDB$FIELD_POSITION";
                    if (IsSqlServer)
                    {
                        Sql = "SELECT NAME FROM sys.columns WHERE object_id = object_id('" + y.Replace("'", "''") + "')";
                    }
                    DataTable ew = Config.Database.GetTable(Sql);
                    foreach (DataRow x in ew.Rows)
                    {
                        var ex = x["NAME"].ToString().Trim();
                        if (!db.Contains(ex))
                        {
                            // These columns are never dropped, even though the enum does not list
                            // them.
                            if (ex != "TICKCOUNT" && ex != "CHID"
                                && ex != "ISCHANEGD")
                            {
                                e.Add("ALTER TABLE " + y + " DROP " + (IsSqlServer ? " COLUMN " : "") + ex);
                            }
                        }
                        // Every existing column, kept or dropped, is recorded so the loop below
                        // only adds the ones that are missing.
                        ev.Add(ex);
                    }
                    foreach (string dt in db)
                    {
                        if (!ev.Contains(dt))
                        {
                            int es = (int)System.Enum.Parse(m, dt);
                            // The type mapping is the same as in the create branch. Skipped types
                            // produce no ALTER, so those columns are never added.
                            switch ((FbDbType)(es / 100))
                            {
                                case FbDbType.BigInt:
                                    e.Add("    ALTER TABLE " + y + " ADD " + gt + dt + ut + " BIGINT");
                                    break;
                                case FbDbType.Date:
                                case FbDbType.TimeStamp:
                                    e.Add("    ALTER TABLE " + y + " ADD " + gt + dt + ut + " " + (IsSqlServer ? "DATETIME" : "TIMESTAMP"));
                                    break;
                                case FbDbType.Decimal:
                                    e.Add("    ALTER TABLE " + y + " ADD " + gt + dt + ut + " DECIMAL(18, 2)");
                                    break;
                                case FbDbType.Integer:
                                    e.Add("    ALTER TABLE " + y + " ADD " + gt + dt + ut + " " + (IsSqlServer ? "INT" : "INTEGER"));
                                    break;
                                case FbDbType.VarChar:
                                    string dy = dt.EndsWith("ID") ? "36" : "255";
                                    e.Add("    ALTER TABLE " + y + " ADD " + gt + dt + ut + " " + (IsSqlServer ? "N" : "") + "VARCHAR(" + dy + ")");
                                    break;
                                case FbDbType.Array:
                                case FbDbType.Binary:
                                    e.Add("    ALTER TABLE " + y + " ADD " + gt + dt + ut + " " + (IsSqlServer ? "VARBINARY" : "BLOB"));
                                    break;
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
                            }
                        }
                    }
                }
            }
            // The statements are in the order they were found: drops of extra tables first, then
            // per-table creates, column drops and adds.
            return e;
        }
    }
}
