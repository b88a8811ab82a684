using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys
{
    /// <summary>
    /// Builds and runs the SELECT of a view. A view is a table of column rows (see
    /// ColumnTreeEditor.ColumnTreeView.CreateColumnSchema): COLID (SCOLUMN.ID), TABLEID (its
    /// table), PARENTID (the reference column through which a referenced table is reached; empty
    /// for the root table), CHECKED, CAPTION, ALIAS, SORT (ASC/DESC), CONDITION, SELECTORDER,
    /// CUSTOMFIELD (an expression instead of a column), KHONGTAOCOT (selected, but no grid column).
    /// The root table keeps its own name in the SQL and its columns their names; a referenced
    /// table is LEFT JOINed on its ID and its columns are named TABLE_COLUMN.
    /// </summary>
    public class ViewLoader
    {
        public delegate void OnReftableAddedHandler(string table, string refTable, SCOLUMNRow column);
        public delegate void GetTableForEdittingRecordHandler(string rootTable, ref string table);

        private class Item
        {
            public string Alias, Expr, Caption, Sort, Condition;
            public int Order;
            public bool Checked, NoColumn;
            public SCOLUMNRow Column;
        }

        private readonly List<Item> items = new List<Item>();
        private readonly StringBuilder joins = new StringBuilder();
        private int joinCount;

        /// <summary>Name of the view's root table.</summary>
        public string RootTable = "";
        /// <summary>The selected columns by output name.</summary>
        public Dictionary<string, SCOLUMNRow> dicCols = new Dictionary<string, SCOLUMNRow>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Output names of the sort columns, in sort order (null when none).</summary>
        public string[] reportSortBy;
        /// <summary>The view rows that are expressions (CUSTOMFIELD) rather than columns.</summary>
        public List<DataRow> CustomFields = new List<DataRow>();
        public MiscDataGridView Grid;
        public DataSet DataSet;
        public bool LinkObject;

        public event CustomLoadDataHandler CustomLoadData;
        public event OnReftableAddedHandler OnReftableAdded;
        public event OnColumnCreatingHandler OnColumnCreating;
        public event GetTableForEdittingRecordHandler GetTableForEdittingRecord;
        public event EventHandler AfterRefObjectEdited;

        public ViewLoader() { }

        public ViewLoader(byte[] view, MiscDataGridView grid) : this(view, grid, false, false) { }

        public ViewLoader(byte[] view, MiscDataGridView grid, bool loadNow, bool linkObject)
        {
            LoadView(view, grid, loadNow, linkObject);
        }

        /// <summary>The empty view table (the editor's layout).</summary>
        public static DataTable CreateViewTable()
        {
            DataTable t = new DataTable("Data");
            foreach (string c in new[] { "COLID", "TABLEID", "TOTAL", "SORT", "CONDITION", "FORMULA", "PARAMID", "CAPTION", "REPLACE", "ALIAS", "CUSTOMFIELD", "CUSTOMCOLTYPE", "SELECTORDER", "PARENTID" })
                t.Columns.Add(c, typeof(string));
            foreach (string c in new[] { "CHECKED", "NOTEMPTY", "NOTDUPLICATE", "KHONGTAOCOT", "READONLY" })
                t.Columns.Add(c, typeof(bool));
            return t;
        }

        /// <summary>Reads a view (the bytes the view editor saves); loads the grid's data at once when loadNow.</summary>
        public bool LoadView(byte[] view, MiscDataGridView grid, bool loadNow, bool linkObject)
        {
            Grid = grid;
            LinkObject = linkObject;
            DataTable t = CreateViewTable();
            if (view != null && view.Length > 0) ConvertTo.DataTable(view, t);
            Load(t);
            // The grid gets a column for each selected column of the view, unless it makes none (KHONGTAOCOT).
            if (grid != null)
                foreach (Item i in items)
                    if (i.Checked && !i.NoColumn && !grid.Columns.Contains(i.Alias))
                    {
                        DataGridViewColumn c = i.Column != null ? i9opqKppjO1(i.Column, i.Alias) : grid.Columns[grid.Columns.Add(i.Alias, i.Caption)];
                        c.DataPropertyName = i.Alias;
                        c.HeaderText = i.Caption;
                    }
            if (loadNow && grid != null) LoadData();
            return items.Count > 0;
        }
        public bool Load(byte[] view, MiscDataGridView grid, bool loadNow, bool linkObject) { return LoadView(view, grid, loadNow, linkObject); }

        /// <summary>Reads the view rows: the root table, the joins and the selected columns.</summary>
        public void Load(DataTable view)
        {
            items.Clear(); dicCols.Clear(); CustomFields.Clear(); joins.Length = 0; joinCount = 0; reportSortBy = null;
            RootTable = "";
            foreach (DataRow r in view.Rows)
            {
                if (ConvertTo.String(r["PARENTID"]).Length > 0) continue;
                STABLEDESCRow t = Config.GetTableByID(ConvertTo.String(r["TABLEID"]));
                if (t != null) { RootTable = t.NAME.Trim(); break; }
            }
            if (RootTable.Length == 0) return;
            AddTable(view, "", RootTable, "\"" + RootTable + "\"", "");
            items.Sort((a, b) => a.Order.CompareTo(b.Order));
            List<string> sorts = new List<string>();
            foreach (Item i in items) if (i.Sort.Length > 0) sorts.Add(i.Alias);
            if (sorts.Count > 0) reportSortBy = sorts.ToArray();
        }

        private void AddTable(DataTable view, string parentId, string table, string alias, string prefix)
        {
            foreach (DataRow r in view.Rows)
            {
                if (ConvertTo.String(r["PARENTID"]) != parentId) continue;
                string custom = ConvertTo.String(r["CUSTOMFIELD"]);
                SCOLUMNRow col = Config.GetColumnByID(ConvertTo.String(r["COLID"]));
                if (col == null && custom.Length == 0) continue;
                Item i = new Item
                {
                    Column = col,
                    Checked = ConvertTo.Bool(r["CHECKED"]),
                    NoColumn = ConvertTo.Bool(r["KHONGTAOCOT"]),
                    Caption = ConvertTo.String(r["CAPTION"]),
                    Sort = ConvertTo.String(r["SORT"]).Trim().ToUpper(),
                    Condition = ConvertTo.String(r["CONDITION"]).Trim(),
                    Order = ConvertTo.Int(r["SELECTORDER"])
                };
                string name = col == null ? "" : col.NAME.Trim();
                i.Alias = ConvertTo.String(r["ALIAS"]).Trim();
                if (i.Alias.Length == 0) i.Alias = prefix + (name.Length > 0 ? name : "F" + items.Count);
                i.Expr = custom.Length > 0 ? custom : alias + ".\"" + name + "\"";
                if (i.Caption.Length == 0 && col != null) i.Caption = col.CAPTION;
                if (custom.Length > 0) CustomFields.Add(r);
                items.Add(i);
                // The view's columns are copies of their SCOLUMN rows whose TAG is the column's name in the view.
                if (i.Checked && col != null) dicCols[i.Alias] = ViewColumn(col, i.Alias);
                // A reference column with rows below it brings its table in.
                if (col != null && col.REFTABLEID.Length > 0 && HasChildren(view, col.ID))
                {
                    STABLEDESCRow rt = Config.GetTableByID(col.REFTABLEID);
                    if (rt == null) continue;
                    string refName = rt.NAME.Trim();
                    string refAlias = "T" + (++joinCount);
                    joins.Append(" LEFT JOIN \"" + refName + "\" " + refAlias + " ON " + refAlias + ".ID = " + i.Expr);
                    if (OnReftableAdded != null) OnReftableAdded(table, refName, col);
                    AddTable(view, col.ID, refName, refAlias, refName + "_");
                }
            }
        }

        private static SCOLUMNRow ViewColumn(SCOLUMNRow col, string alias)
        {
            if (col.Row == null) return col;
            DataTable t = col.Row.Table.Clone();
            t.ImportRow(col.Row);
            SCOLUMNRow copy = new SCOLUMNRow(t.Rows[0]);
            copy.TAG = alias;
            return copy;
        }

        private static bool HasChildren(DataTable view, string colId)
        {
            foreach (DataRow r in view.Rows) if (ConvertTo.String(r["PARENTID"]) == colId) return true;
            return false;
        }

        private static readonly string[] Operators = { "=", "<", ">", "!", "LIKE ", "IN ", "IN(", "IS ", "BETWEEN ", "NOT " };

        /// <summary>The conditions that the view itself puts on its columns, joined with AND.</summary>
        public string GetViewCondition()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Item i in items)
            {
                if (i.Condition.Length == 0) continue;
                bool op = Array.Exists(Operators, o => i.Condition.ToUpper().StartsWith(o));
                if (sb.Length > 0) sb.Append(" AND ");
                sb.Append("(" + (op ? i.Expr + " " + i.Condition : i.Condition) + ")");
            }
            return sb.ToString();
        }

        /// <summary>The select list: ID of the root table, then the checked columns under their output names, then extra.</summary>
        public string GetSqlSelect(string extra)
        {
            StringBuilder sb = new StringBuilder("\"" + RootTable + "\".ID");
            foreach (Item i in items)
                if (i.Checked && !string.Equals(i.Alias, "ID", StringComparison.OrdinalIgnoreCase))
                    sb.Append(", " + i.Expr + " AS \"" + i.Alias + "\"");
            if (!string.IsNullOrEmpty(extra)) sb.Append(", " + extra);
            return sb.ToString();
        }
        public string GetSqlSelect(string where, string orderBy, string extra) { return GetSqlSelect(extra); }

        /// <summary>FROM: the root table and its joins.</summary>
        public string GetSqlFrom()
        {
            return "\"" + RootTable + "\"" + joins;
        }

        /// <summary>The view's ORDER BY (the SORT columns in order), "" when none.</summary>
        public string GetSqlOrderBy()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Item i in items)
            {
                if (i.Sort.Length == 0) continue;
                if (sb.Length > 0) sb.Append(", ");
                sb.Append(i.Expr + (i.Sort.StartsWith("DESC") || i.Sort.StartsWith("GIAM") ? " DESC" : ""));
            }
            return sb.ToString();
        }

        /// <summary>
        /// "SELECT columns[, extra] FROM root and joins", with " WHERE where" and " ORDER BY orderBy"
        /// only when they are given (callers add their own WHERE to the bare form).
        /// </summary>
        public string GetSql(string where, string orderBy, string extra)
        {
            return "SELECT " + GetSqlSelect(extra) + " FROM " + GetSqlFrom()
                + (string.IsNullOrEmpty(where) ? "" : " WHERE " + where)
                + (string.IsNullOrEmpty(orderBy) ? "" : " ORDER BY " + orderBy);
        }

        /// <summary>The query parts of the view, with the live rows of the root table (STATUS 30), the view's conditions and where.</summary>
        public CustomLoadDataArgs GetLoadDataArg(FbCommand cmd, string table, string where)
        {
            CustomLoadDataArgs e = new CustomLoadDataArgs(cmd, GetSqlSelect(""), GetSqlFrom(), "\"" + RootTable + "\".STATUS = 30", GetSqlOrderBy());
            e.And(GetViewCondition());
            e.And(where);
            return e;
        }

        /// <summary>Runs the view's query (a CustomLoadData handler may change it) and returns the rows.</summary>
        public DataTable LoadView(FbCommand cmd, string select, string where, string orderBy)
        {
            CustomLoadDataArgs e = GetLoadDataArg(cmd, RootTable, where);
            if (!string.IsNullOrEmpty(select)) e.Select = select;
            if (!string.IsNullOrEmpty(orderBy)) e.OrderBy = orderBy;
            if (CustomLoadData != null) CustomLoadData(this, e);
            cmd.CommandText = "SELECT " + e.Select + " FROM " + e.From + (e.Where.Length > 0 ? " WHERE " + e.Where : "")
                + (e.OrderBy.Length > 0 ? " ORDER BY " + e.OrderBy : "");
            return Config.Db.GetTable(cmd);
        }

        /// <summary>Loads the view's rows into Grid, with its captions and visible columns.</summary>
        public DataTable LoadData()
        {
            if (RootTable.Length == 0) return null;
            DataTable dt = LoadView(Config.Db.GetCommand(""), "", "", "");
            DataSet = dt.DataSet ?? new DataSet();
            if (dt.DataSet == null) DataSet.Tables.Add(dt);
            if (Grid != null)
            {
                Grid.LoadDataSearchable(dt);
                foreach (DataGridViewColumn c in Grid.Columns)
                {
                    Item i = items.Find(x => string.Equals(x.Alias, c.DataPropertyName, StringComparison.OrdinalIgnoreCase));
                    ColumnCreatingArgs a = new ColumnCreatingArgs { ColumnName = c.DataPropertyName, Caption = i == null ? c.HeaderText : i.Caption };
                    if (OnColumnCreating != null) OnColumnCreating(a);
                    c.HeaderText = a.Caption;
                    c.Visible = !a.Cancel && i != null && !i.NoColumn;
                }
            }
            return dt;
        }

        /// <summary>A grid column for a column of the view under its output name, added to Grid when there is one.</summary>
        public DataGridViewColumn i9opqKppjO1(SCOLUMNRow column, string name)
        {
            DataGridViewColumn c = new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, HeaderText = column.CAPTION.Length > 0 ? column.CAPTION : column.NAME };
            if (column.FORMAT.Length > 0) c.DefaultCellStyle.Format = column.FORMAT;
            if (Grid != null) Grid.Columns.Add(c);
            return c;
        }

        /// <summary>The table whose record is edited for a row of the view (the root table unless a handler says otherwise).</summary>
        public string GetEditTable()
        {
            string t = RootTable;
            if (GetTableForEdittingRecord != null) GetTableForEdittingRecord(RootTable, ref t);
            return t;
        }

        /// <summary>Tells listeners that a record referred to by the view was edited.</summary>
        public void RaiseAfterRefObjectEdited()
        {
            if (AfterRefObjectEdited != null) AfterRefObjectEdited(this, EventArgs.Empty);
        }
    }
}
