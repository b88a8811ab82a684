using System;
using System.Collections.Generic;
using System.ComponentModel;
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
    /// The main body of GridMapper, whose declarations were missing: the detail rows of a record on
    /// its add/edit form (an invoice's lines). The rows of Table whose MasterField holds the
    /// record's ID (FieldMapper's) are edited in a grid with the table's columns (SCOLUMN) and a
    /// totals band; they are written with the record (No1FieldMapper.Update): new rows inserted,
    /// changed ones updated, removed ones moved to the recycle bin. AllowEmpty false refuses a
    /// record without rows.
    /// </summary>
    public partial class GridMapper : UserControl, ISupportInitialize
    {
        private readonly MiscDataGridView grid;
        private readonly SummaryBand band;
        private No1FieldMapper fieldMapper;
        private DataTable rows;
        private bool initializing;

        public event OnRowInitHandler OnRowInit;
        public event OnRowCalculateHandler OnRowCalculate;
        public event OnColumnInitHandler OnColumnInit;
        public event CustomLoadDataHandler CustomLoadData;

        public GridMapper()
        {
            grid = new MiscDataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true, AllowUserToDeleteRows = true, AutoGenerateColumns = false, BackgroundColor = Color.White };
            band = new SummaryBand { Dock = DockStyle.Bottom, Visible = false };
            band.GridView = grid;
            grid.CellEndEdit += OnCellEndEdit;
            grid.DefaultValuesNeeded += (s, e) => { DataRowView v = e.Row.DataBoundItem as DataRowView; if (v != null && OnRowInit != null) OnRowInit(v.Row); };
            Controls.Add(grid);
            Controls.Add(band);
        }

        #region Properties
        /// <summary>The table of the detail rows.</summary>
        public object Table { get; set; }
        public string TableName { get { return Table == null ? "" : Table.ToString(); } }
        /// <summary>The detail table's column holding the record's ID (the record's table name and "ID" when empty).</summary>
        public string MasterField { get; set; } = "";
        /// <summary>A record needs no detail rows.</summary>
        public bool AllowEmpty { get; set; } = true;
        public bool ShowSummary { get { return band.Visible; } set { band.Visible = value; } }
        public DataGridView GridView { get { return grid; } }
        public DataTable DataSource { get { return rows; } }
        /// <summary>The record's mapper; the detail rows are read and written with it.</summary>
        public No1FieldMapper FieldMapper
        {
            get { return fieldMapper; }
            set { fieldMapper = value; if (value != null) value.BindGridMapper(this); }
        }
        private string Link
        {
            get { return MasterField.Length > 0 ? MasterField : (fieldMapper == null ? "" : fieldMapper.TableName + "ID"); }
        }
        #endregion

        public void BeginInit() { initializing = true; }
        public void EndInit()
        {
            initializing = false;
            if (DesignMode || UiUtils.IsControlDesignerHosted(this) || TableName.Length == 0) return;
            CreateColumns();
        }

        /// <summary>One column per column of the detail table a user fills (not the link, not hidden).</summary>
        private void CreateColumns()
        {
            grid.Columns.Clear();
            foreach (SCOLUMNRow c in (Config.GetColumns(TableName) ?? new Dictionary<string, SCOLUMNRow>()).Values)
            {
                if (c.NAME == "ID" || c.NAME == Link || c.CONTROLTYPE == "NotShow" || c.CONTROLTYPE == "Image") continue;
                if (!DbUtils.GetTrueFalseByConfigID(c.ENABLECONFIGID)) continue;
                DataGridViewColumn col;
                STABLEDESCRow refTable = c.CONTROLTYPE == "Lookup" && c.REFTABLEID.Length > 0 ? Config.GetTableByID(c.REFTABLEID) : null;
                if (refTable != null) col = new DataGridViewComboMenuColumn { TableName = refTable.NAME };
                else if (c.CONTROLTYPE == "Number") col = new NumericDataGridViewColumn();
                else if (c.CONTROLTYPE == "CheckBox") col = new DataGridViewCheckBoxColumn { TrueValue = 1, FalseValue = 0 };
                else col = new DataGridViewTextBoxColumn();
                col.Name = col.DataPropertyName = c.NAME;
                string title = c.TITLECONFIGID.Length > 0 ? DbUtils.GetTextValByConfgID(c.TITLECONFIGID) : "";
                col.HeaderText = title.Length > 0 ? title : c.CAPTION;
                if (c.FORMULA.Length > 0) col.ReadOnly = true;
                grid.Columns.Add(col);
                if (OnColumnInit != null) OnColumnInit(col, c);
            }
            grid.RestoreLayout();
        }

        /// <summary>Reads the detail rows of the mapper's record (none for a new one).</summary>
        public void Reload()
        {
            if (TableName.Length == 0 || Config.Db == null) return;
            if (grid.Columns.Count == 0) CreateColumns();
            CustomLoadDataArgs e = new CustomLoadDataArgs(Config.Db.GetCommand(""), "*", "\"" + TableName + "\"", "STATUS = 30 AND \"" + Link + "\" = @MASTERID", "");
            e.Command.Parameters.Add("@MASTERID", FbDbType.VarChar).Value = fieldMapper == null ? "" : fieldMapper.ID;
            if (CustomLoadData != null) CustomLoadData(this, e);
            e.Command.CommandText = "SELECT " + e.Select + " FROM " + e.From + (e.Where.Length > 0 ? " WHERE " + e.Where : "") + (e.OrderBy.Length > 0 ? " ORDER BY " + e.OrderBy : "");
            rows = Config.Db.GetTable(e.Command);
            foreach (DataColumn c in rows.Columns)
            {
                SCOLUMNRow col;
                Dictionary<string, SCOLUMNRow> cols = Config.GetColumns(TableName);
                // A column's formula is computed in the grid from the row's other columns.
                if (cols != null && cols.TryGetValue(c.ColumnName, out col) && col.FORMULA.Length > 0)
                    try { c.Expression = col.FORMULA; } catch (Exception) { }
            }
            rows.AcceptChanges();
            grid.DataSource = rows;
            band.UpdateSummary();
        }

        public void RefreshLayout() { grid.RestoreLayout(); band.UpdateSummary(); }

        private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataRow r = e.RowIndex >= 0 ? grid.GetDataRow(e.RowIndex) : null;
            if (r == null) return;
            if (OnRowCalculate != null) OnRowCalculate(this, r, grid.Columns[e.ColumnIndex].DataPropertyName);
            if (fieldMapper != null) { fieldMapper.RaiseOnCalculation(grid.Columns[e.ColumnIndex].DataPropertyName); fieldMapper.RaiseChangedEvent(this); }
            band.UpdateSummary();
        }

        /// <summary>Whether the rows may be written (a record needs rows unless AllowEmpty).</summary>
        public bool Validate()
        {
            grid.EndEdit();
            int live = 0;
            if (rows != null) foreach (DataRow r in rows.Rows) if (r.RowState != DataRowState.Deleted) live++;
            if (AllowEmpty || live > 0) return true;
            Msg.ShowWarning("Bạn chưa nhập chi tiết");
            return false;
        }

        /// <summary>Writes the rows of the record masterId: new ones inserted, changed ones updated, removed ones to the recycle bin.</summary>
        public void Update(string masterId)
        {
            if (rows == null || TableName.Length == 0) return;
            grid.EndEdit();
            foreach (DataRow r in rows.Rows)
            {
                if (r.RowState == DataRowState.Unchanged) continue;
                FbCommand cmd = Config.Db.GetCommand("");
                if (r.RowState == DataRowState.Deleted)
                {
                    cmd.CommandText = "UPDATE \"" + TableName + "\" SET STATUS = -30 WHERE ID = @ID";
                    cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = ConvertTo.String(r["ID", DataRowVersion.Original]);
                    Config.Db.ExecSql(cmd);
                    continue;
                }
                List<string> cols = new List<string>();
                foreach (DataColumn c in rows.Columns)
                {
                    if (c.Expression.Length > 0 || c.ReadOnly || c.ColumnName == "ID" || c.ColumnName == "STATUS" || c.ColumnName == Link || c.ColumnName.StartsWith("TIME") || c.ColumnName.StartsWith("USER")) continue;
                    cmd.Parameters.Add("@" + c.ColumnName, Config.GetColumnType(TableName, c.ColumnName)).Value = r[c];
                    cols.Add(c.ColumnName);
                }
                bool isNew = r.RowState == DataRowState.Added;
                if (isNew && ConvertTo.String(r["ID"]).Length == 0) r["ID"] = Guid.NewGuid().ToString();
                cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = ConvertTo.String(r["ID"]);
                cmd.Parameters.Add("@MASTERID", FbDbType.VarChar).Value = masterId;
                cmd.Parameters.Add("@USERID", FbDbType.VarChar).Value = DbConfig.UserID;
                cmd.CommandText = isNew
                    ? "INSERT INTO \"" + TableName + "\" (ID, STATUS, \"" + Link + "\", USERCREATEDID, TIMECREATED" + string.Concat(cols.ConvertAll(c => ", \"" + c + "\"").ToArray())
                        + ") VALUES (@ID, 30, @MASTERID, @USERID, CURRENT_TIMESTAMP" + string.Concat(cols.ConvertAll(c => ", @" + c).ToArray()) + ")"
                    : "UPDATE \"" + TableName + "\" SET \"" + Link + "\" = @MASTERID, USERMODIFIEDID = @USERID, TIMEMODIFIED = CURRENT_TIMESTAMP"
                        + string.Concat(cols.ConvertAll(c => ", \"" + c + "\" = @" + c).ToArray()) + " WHERE ID = @ID";
                Config.Db.ExecSql(cmd);
            }
            rows.AcceptChanges();
            Config.SetLastUpdate(TableName);
        }
    }
}
