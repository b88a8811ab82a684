using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys
{
    /// <summary>
    /// "Định dạng": the display format (SCOLUMN.FORMAT, e.g. "#,##0" or "dd/MM/yyyy") of every column
    /// described in SCOLUMN, by table; "Ghi" writes the changed formats.
    /// </summary>
    internal class FieldFormat : No1Form
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly DataTable formats;

        public FieldFormat()
        {
            Text = "Định dạng";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 420);
            formats = Config.Db.GetTable("SELECT c.ID, t.DESCRIPTION AS BANG, c.NAME, c.CAPTION, c.FORMAT FROM SCOLUMN c JOIN STABLEDESC t ON t.ID = c.STABLEDESCID ORDER BY t.DESCRIPTION, c.SORTORDER");
            // Only FORMAT is editable, so an edit to FORMAT is the only way a row becomes Modified
            // and gets written by Save.
            foreach (DataColumn column in formats.Columns) column.ReadOnly = column.ColumnName != "FORMAT";
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.DataSource = formats;
            Button save = new Button();
            save.Text = "Ghi";
            save.Dock = DockStyle.Bottom;
            // DialogResult is set after Save. If Save throws, the dialog stays open.
            save.Click += delegate { Save(); DialogResult = DialogResult.OK; };
            Controls.Add(grid);
            Controls.Add(save);
            // ID is hidden at Load, after the grid has built its columns from the table. The
            // column stays in the table because Save needs it.
            Load += delegate { if (grid.Columns.Contains("ID")) grid.Columns["ID"].Visible = false; };
        }

        private void Save()
        {
            // Commits the cell still being edited, so its value is in the row before RowState is
            // read.
            grid.EndEdit();
            foreach (DataRow row in formats.Rows)
            {
                if (row.RowState != DataRowState.Modified) continue;
                FbCommand command = Config.Db.GetCommand("UPDATE SCOLUMN SET FORMAT = @FORMAT WHERE ID = @ID");
                command.Parameters.Add("@FORMAT", ConvertTo.String(row["FORMAT"]));
                command.Parameters.Add("@ID", row["ID"]);
                Config.Db.ExecSql(command);
            }
            // Runs only after every UPDATE succeeded. If one fails, the rows keep their Modified
            // state and can be saved again.
            formats.AcceptChanges();
            // Reloads the configuration so the new formats take effect.
            Config.Initialize();
        }
    }

    /// <summary>
    /// "Cấu hình": the system settings (SCONFIG rows: name, caption, group, kind of value and value);
    /// rows can be added, changed and deleted, and "Ghi" writes them.
    /// </summary>
    internal class SystemConfigMg : UserControl
    {
        /// <summary>
        /// One list drives the SELECT, the INSERT column list and the parameter names. A column
        /// added here is read and written everywhere.
        /// </summary>
        private const string Columns = "ID, NAME, CAPTION, SCONFIGGROUPID, SORTORDER, DATATYPE, CONTROLTYPE, TEXTVALUE, INTVALUE, DECIMALVALUE, DATETIMEVALUE, NOTE";
        private readonly DataGridView grid = new DataGridView();
        private DataTable configs;

        public SystemConfigMg()
        {
            ToolStrip toolStrip = new ToolStrip();
            ToolStripButton save = new ToolStripButton("Ghi");
            save.Click += delegate { Save(); };
            ToolStripButton delete = new ToolStripButton("Xóa");
            delete.Click += delegate
            {
                // The grid's blank new row has no DataRow behind it and cannot be removed.
                if (grid.CurrentRow == null || grid.CurrentRow.IsNewRow) return;
                // Removing a bound row marks its DataRow Deleted, or drops it if it was only
                // added. The database changes only on "Ghi".
                if (Msg.ShowYesNo("Bạn có muốn xóa dòng đang chọn không?") == DialogResult.Yes) grid.Rows.Remove(grid.CurrentRow);
            };
            ToolStripButton refresh = new ToolStripButton("Refresh");
            // Replaces the table, so edits not yet saved are discarded.
            refresh.Click += delegate { LoadConfigs(); };
            toolStrip.Items.AddRange(new ToolStripItem[] { save, delete, refresh });
            grid.Dock = DockStyle.Fill;
            Controls.Add(grid);
            Controls.Add(toolStrip);
            LoadConfigs();
        }

        private void LoadConfigs()
        {
            configs = Config.Db.GetTable("SELECT " + Columns + " FROM SCONFIG ORDER BY SCONFIGGROUPID, SORTORDER, NAME");
            configs.Columns["ID"].ReadOnly = true;
            grid.DataSource = configs;
        }

        /// <summary>Writes the added, changed and deleted settings.</summary>
        public void Save()
        {
            grid.EndEdit();
            // "ID, NAME, …, NOTE" becomes 12 names, e.g. {"ID", "NAME", …, "NOTE"}.
            string[] names = Columns.Replace(" ", "").Split(',');
            foreach (DataRow row in configs.Rows)
            {
                FbCommand command;
                if (row.RowState == DataRowState.Deleted)
                {
                    command = Config.Db.GetCommand("DELETE FROM SCONFIG WHERE ID = @ID");
                    // The current values of a Deleted row cannot be read; only the Original
                    // version still holds the ID.
                    command.Parameters.Add("@ID", row["ID", DataRowVersion.Original]);
                }
                else if (row.RowState == DataRowState.Added)
                {
                    // Besides the listed columns, a new row gets STATUS 30, the creating user and
                    // the time, e.g. "VALUES (@ID, @NAME, …, @NOTE, 30, @USER,
                    // CURRENT_TIMESTAMP)".
                    command = Config.Db.GetCommand("INSERT INTO SCONFIG (" + Columns + ", STATUS, USERCREATEDID, TIMECREATED) VALUES (@" + string.Join(", @", names) + ", 30, @USER, CURRENT_TIMESTAMP)");
                    row["ID"] = Guid.NewGuid().ToString();
                    foreach (string name in names) command.Parameters.Add("@" + name, row[name]);
                    // With no user logged in, an empty string is stored.
                    command.Parameters.Add("@USER", DbConfig.UserID ?? "");
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    List<string> sets = new List<string>();
                    // Every column except ID is written, whether or not it changed. ID only goes
                    // into the WHERE clause.
                    foreach (string name in names) if (name != "ID") sets.Add(name + " = @" + name);
                    command = Config.Db.GetCommand("UPDATE SCONFIG SET " + string.Join(", ", sets.ToArray()) + " WHERE ID = @ID");
                    foreach (string name in names) command.Parameters.Add("@" + name, row[name]);
                }
                else continue;
                Config.Db.ExecSql(command);
            }
            // Clears the row states, so a second "Ghi" writes nothing again.
            configs.AcceptChanges();
            SystemConfig.Refresh();
        }
    }
}

namespace ElleTix.Sys.Framework.Management
{
    /// <summary>
    /// "Kiểm tra dữ liệu": the table and column descriptions (STABLEDESC, SCOLUMN) checked against
    /// the database: described tables and columns that do not exist, and columns of described tables
    /// that are not described.
    /// </summary>
    internal class DatabaseValidate : UserControl
    {
        private readonly ListView problems = new ListView();

        public DatabaseValidate()
        {
            ToolStrip toolStrip = new ToolStrip();
            ToolStripButton check = new ToolStripButton("Kiểm tra");
            check.Click += delegate { Check(); };
            toolStrip.Items.Add(check);
            problems.View = View.Details;
            problems.FullRowSelect = true;
            problems.Dock = DockStyle.Fill;
            problems.Columns.Add("Bảng", 160);
            problems.Columns.Add("Cột", 160);
            problems.Columns.Add("Lỗi", 320);
            Controls.Add(problems);
            Controls.Add(toolStrip);
        }

        /// <summary>The problems found (table, column, message), also listed.</summary>
        public List<string[]> Check()
        {
            List<string[]> found = new List<string[]>();
            Dictionary<string, List<string>> schema = DatabaseColumns();
            foreach (DataRow table in Config.Db.GetTable("SELECT ID, NAME FROM STABLEDESC ORDER BY NAME").Rows)
            {
                // Trimmed and upper-cased, the same way DatabaseColumns treats the catalog names,
                // so the two sets compare.
                string name = ConvertTo.String(table["NAME"]).Trim().ToUpper();
                List<string> columns;
                // For a table the database lacks, its columns are not checked.
                if (!schema.TryGetValue(name, out columns))
                {
                    found.Add(new[] { name, "", "Bảng không tồn tại trong cơ sở dữ liệu" });
                    continue;
                }
                List<string> described = new List<string>();
                FbCommand command = Config.Db.GetCommand("SELECT NAME FROM SCOLUMN WHERE STABLEDESCID = @ID");
                command.Parameters.Add("@ID", table["ID"]);
                foreach (DataRow column in Config.Db.GetTable(command).Rows)
                {
                    string columnName = ConvertTo.String(column["NAME"]).Trim().ToUpper();
                    described.Add(columnName);
                    if (!columns.Contains(columnName)) found.Add(new[] { name, columnName, "Cột không tồn tại trong cơ sở dữ liệu" });
                }
                // The standard columns every table has are never reported as undescribed.
                foreach (string column in columns)
                    if (!described.Contains(column) && Array.IndexOf(SyncConfig.StandardColumns, column) < 0)
                        found.Add(new[] { name, column, "Cột chưa được mô tả (SCOLUMN)" });
            }
            problems.Items.Clear();
            foreach (string[] problem in found) problems.Items.Add(new ListViewItem(problem));
            return found;
        }

        /// <summary>The columns of each table of the database (upper case).</summary>
        internal static Dictionary<string, List<string>> DatabaseColumns()
        {
            Dictionary<string, List<string>> tables = new Dictionary<string, List<string>>();
            // Both queries include views as well as tables. For Firebird, system relations are
            // left out, and a null SYSTEM_FLAG counts as a user table. On SQL Server, tables of
            // the same name in different schemas share one list.
            string sql = Config.Db.IsSqlServer
                ? "SELECT TABLE_NAME AS T, COLUMN_NAME AS C FROM INFORMATION_SCHEMA.COLUMNS"
                : "SELECT r.RDB$RELATION_NAME AS T, r.RDB$FIELD_NAME AS C FROM RDB$RELATION_FIELDS r JOIN RDB$RELATIONS t ON t.RDB$RELATION_NAME = r.RDB$RELATION_NAME WHERE COALESCE(t.RDB$SYSTEM_FLAG, 0) = 0";
            foreach (DataRow row in Config.Db.GetTable(sql).Rows)
            {
                string table = ConvertTo.String(row["T"]).Trim().ToUpper();
                List<string> columns;
                // The first column seen for a table creates its list.
                if (!tables.TryGetValue(table, out columns)) tables[table] = columns = new List<string>();
                columns.Add(ConvertTo.String(row["C"]).Trim().ToUpper());
            }
            return tables;
        }
    }

    /// <summary>
    /// "Đồng bộ": the column descriptions brought in line with the database: each column of a
    /// described table that SCOLUMN does not describe yet gets a description (its name as caption,
    /// a control type by its data type).
    /// </summary>
    internal class SyncConfig : UserControl
    {
        /// <summary>The columns every table has, which are not described.</summary>
        internal static readonly string[] StandardColumns = { "ID", "STATUS", "USERMODIFIEDID", "TIMEMODIFIED", "TIMECREATED", "USERCREATEDID", "SORTORDER", "PARENTID", "PARENTDIR", "ITEMTYPE", "AUTOID", "SIMAGEID" };
        private readonly ListView added = new ListView();

        public SyncConfig()
        {
            ToolStrip toolStrip = new ToolStrip();
            ToolStripButton sync = new ToolStripButton("Đồng bộ");
            sync.Click += delegate { Synchronize(); };
            toolStrip.Items.Add(sync);
            added.View = View.Details;
            added.Dock = DockStyle.Fill;
            added.Columns.Add("Bảng", 200);
            added.Columns.Add("Cột", 200);
            Controls.Add(added);
            Controls.Add(toolStrip);
        }

        /// <summary>Describes the undescribed columns; returns how many were added.</summary>
        public int Synchronize()
        {
            int count = 0;
            Dictionary<string, List<string>> schema = DatabaseValidate.DatabaseColumns();
            added.Items.Clear();
            foreach (DataRow table in Config.Db.GetTable("SELECT ID, NAME FROM STABLEDESC").Rows)
            {
                string name = ConvertTo.String(table["NAME"]).Trim().ToUpper();
                List<string> columns;
                // Only tables that STABLEDESC describes gain column descriptions; other database
                // tables are ignored.
                if (!schema.TryGetValue(name, out columns)) continue;
                // Upper-cased in SQL and trimmed below, to match the upper-case names in the
                // schema.
                FbCommand described = Config.Db.GetCommand("SELECT UPPER(NAME) FROM SCOLUMN WHERE STABLEDESCID = @ID");
                described.Parameters.Add("@ID", table["ID"]);
                List<string> names = new List<string>();
                foreach (DataRow column in Config.Db.GetTable(described).Rows) names.Add(ConvertTo.String(column[0]).Trim());
                foreach (string column in columns)
                {
                    if (names.Contains(column) || Array.IndexOf(StandardColumns, column) >= 0) continue;
                    SCOLUMNRow row = new SCOLUMNRow();
                    row.STABLEDESCID = ConvertTo.String(table["ID"]);
                    row.NAME = column;
                    row.CAPTION = column;
                    row.CONTROLTYPE = ControlTypeOf(name, column);
                    // Each description is written as it is found, so the returned count equals the
                    // rows written.
                    row.Update();
                    added.Items.Add(new ListViewItem(new[] { name, column }));
                    count++;
                }
            }
            // Reloads the configuration so the new descriptions are used.
            Config.Initialize();
            return count;
        }

        private static string ControlTypeOf(string table, string column)
        {
            // Checked before the data type, so an integer CUSTOMERID becomes "Lookup", not
            // "Number".
            if (column.EndsWith("ID")) return "Lookup";
            // Any type not listed, including text types, falls back to "Text".
            switch (Config.GetColumnType(table, column))
            {
                case FbDbType.Date:
                case FbDbType.TimeStamp:
                    return "Date";
                case FbDbType.SmallInt:
                case FbDbType.Integer:
                case FbDbType.BigInt:
                case FbDbType.Decimal:
                case FbDbType.Numeric:
                case FbDbType.Double:
                case FbDbType.Float:
                    return "Number";
                case FbDbType.Binary:
                    return "Image";
                default:
                    return "Text";
            }
        }
    }
}
