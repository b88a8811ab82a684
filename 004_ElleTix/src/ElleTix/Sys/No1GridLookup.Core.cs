using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// The main body of No1GridLookup, whose declarations were missing: the lookup of a grid
    /// table's row (the lookups of tables with many columns). The box shows the chosen row's
    /// NAME; its drop-down is a grid of the table's live rows with the columns shown on lookups
    /// (SCOLUMN.SHOWONLOOKUP), or NAME, filtered as the user types; Enter or a click chooses the
    /// row; EditValue is its ID.
    /// </summary>
    public partial class No1GridLookup : UserControl, INo1Control, ISupportInitialize, IRefreshable
    {
        /// <summary>
        /// The box shows the chosen row's NAME, not its ID; the ID lives in editValue.
        /// </summary>
        private readonly TextBox txtText;
        private readonly Button dropButton;
        private readonly MiscDataGridView grid;
        private readonly ToolStripDropDown dropDown;
        private string table = "";
        private DataTable dataSource;
        private object editValue;
        /// <summary>
        /// choosing is set around every write of the box's text made here, so TextChanged does not
        /// take that write for typing.
        /// </summary>
        private bool lockEvent, readOnlyValue, lastReadOnly, initializing, choosing;
        private No1ControlChangedHandler editValueChanged;

        public event CustomLoadDataHandler CustomLoadData;
        public event No1ControlChangedHandler OnEditValueChanged { add { editValueChanged += value; } remove { editValueChanged -= value; } }
        public event No1ControlChangedHandler EditValueChanged { add { editValueChanged += value; } remove { editValueChanged -= value; } }

        public No1GridLookup()
        {
            txtText = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
            dropButton = new Button { Text = "▼", Dock = DockStyle.Right, Width = 20, TabStop = false, FlatStyle = FlatStyle.Flat };
            dropButton.Click += (s, e) => ShowDropDown("");
            txtText.KeyDown += OnTextKeyDown;
            // Opens the list only for the user's own typing: text written here (choosing) or while
            // the box has no focus opens nothing.
            txtText.TextChanged += (s, e) => { if (!choosing && txtText.Focused && !readOnlyValue) ShowDropDown(txtText.Text); };
            grid = new MiscDataGridView { ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false, Size = new Size(420, 220) };
            // RowIndex is -1 on the header row, so a header click chooses nothing.
            grid.CellMouseClick += (s, e) => { if (e.RowIndex >= 0) Choose(); };
            grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { Choose(); e.Handled = true; } else if (e.KeyCode == Keys.Escape) dropDown.Close(); };
            dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
            // The grid is hosted in a drop-down. With AutoClose the drop-down closes by itself
            // when focus leaves it.
            dropDown.Items.Add(new ToolStripControlHost(grid) { Margin = Padding.Empty, Padding = Padding.Empty });
            Controls.Add(txtText);
            Controls.Add(dropButton);
            Height = 21;
        }

        #region Properties
        /// <summary>
        /// A new table drops the loaded rows. They are read again on the next use of DataSource or
        /// on opening the list.
        /// </summary>
        public string Table { get { return table; } set { table = value ?? ""; dataSource = null; } }
        public bool ShowManagementMenuItem { get; set; } = true;
        public DataTable DataSource { get { if (dataSource == null) LoadData(table); return dataSource; } }
        public object EditValue
        {
            get { return editValue; }
            set
            {
                // DBNull and "" both become null, so IsEmpty is true for them and the box shows
                // "".
                object v = value == DBNull.Value || (value is string && ((string)value).Length == 0) ? null : value;
                editValue = v;
                choosing = true;
                txtText.Text = GetDisplay(v);
                choosing = false;
                // Raised on every set, even to the same value, unless LockEvent is on.
                if (!lockEvent && editValueChanged != null) editValueChanged(this, editValue);
            }
        }
        public string StringValue { get { return ConvertTo.String(editValue); } }
        public string DisplayText { get { return txtText.Text; } }
        public bool LockEvent { get { return lockEvent; } set { lockEvent = value; } }
        public bool IsEmpty { get { return editValue == null; } }
        public bool ReadOnly { get { return readOnlyValue; } set { readOnlyValue = value; txtText.ReadOnly = value; dropButton.Enabled = !value; } }
        #endregion

        #region Data
        /// <summary>Reads the live rows of a table (a CustomLoadData handler may change the query).</summary>
        public void LoadData(string tableName)
        {
            table = tableName ?? "";
            // With no table or no database, an empty table is used, so dataSource is never null
            // after a load.
            if (table.Length == 0 || Config.Db == null) { dataSource = new DataTable(); return; }
            // Default query: every column of the table's live rows (STATUS 30), in no order. A
            // CustomLoadData handler may change any part.
            CustomLoadDataArgs e = new CustomLoadDataArgs(Config.Db.GetCommand(""), "*", "\"" + table + "\"", "STATUS = 30", "");
            if (CustomLoadData != null) CustomLoadData(this, e);
            // WHERE and ORDER BY are added only when non-empty. For example, From "X" and Where
            // "STATUS = 30" give SELECT * FROM "X" WHERE STATUS = 30.
            e.Command.CommandText = "SELECT " + e.Select + " FROM " + e.From + (e.Where.Length > 0 ? " WHERE " + e.Where : "")
                + (e.OrderBy.Length > 0 ? " ORDER BY " + e.OrderBy : "");
            dataSource = Config.Db.GetTable(e.Command);
            grid.Columns.Clear();
            grid.AutoGenerateColumns = false;
            List<SCOLUMNRow> shown = new List<SCOLUMNRow>();
            // Shown are the columns marked SHOWONLOOKUP 30 that the result really has. A table
            // without a column map counts as having none.
            foreach (SCOLUMNRow c in (Config.GetColumns(table) ?? new Dictionary<string, SCOLUMNRow>()).Values)
                if (c.SHOWONLOOKUP == 30 && dataSource.Columns.Contains(c.NAME)) shown.Add(c);
            // Without any such column, NAME alone is shown. A result with neither leaves the grid
            // without columns.
            if (shown.Count == 0 && dataSource.Columns.Contains("NAME")) grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "NAME", HeaderText = "Tên", Width = 300 });
            foreach (SCOLUMNRow c in shown) grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = c.NAME, HeaderText = c.CAPTION, Width = 120 });
            grid.LoadDataSearchable(dataSource);
            // The name is written again, because the rows that map the ID to a name may only now
            // be loaded.
            choosing = true;
            txtText.Text = GetDisplay(editValue);
            choosing = false;
        }

        private string GetDisplay(object id)
        {
            if (id == null) return "";
            // While initializing, no load is started just to show a name, so the box shows the ID
            // itself.
            DataTable dt = dataSource ?? (table.Length > 0 && !initializing ? DataSource : null);
            if (dt == null || !dt.Columns.Contains("ID")) return id.ToString();
            foreach (DataRow r in dt.Rows)
                if (ConvertTo.String(r["ID"]) == id.ToString()) return dt.Columns.Contains("NAME") ? ConvertTo.String(r["NAME"]) : id.ToString();
            // An ID that is not among the loaded rows (by default only live ones) shows as empty
            // text.
            return "";
        }

        public void DoRefresh() { LoadData(table); }
        #endregion

        #region Drop-down
        /// <summary>Shows the rows whose shown text contains filter under the box.</summary>
        private void ShowDropDown(string filter)
        {
            // A read-only or disabled box never opens the list.
            if (readOnlyValue || !Enabled) return;
            if (dataSource == null) LoadData(table);
            grid.Filter = filter ?? "";
            // Opens just under the box. While it is open, only the filter changes, so each key
            // typed does not reopen it.
            if (!dropDown.Visible) dropDown.Show(this, new Point(0, Height));
        }

        private void Choose()
        {
            DataRow r = grid.SelectedRow;
            dropDown.Close();
            // The ID is stored as text, whatever the column's type.
            if (r != null) EditValue = ConvertTo.String(r["ID"]);
            txtText.Focus();
        }

        private void OnTextKeyDown(object sender, KeyEventArgs e)
        {
            // Down and F4 show the whole list and move focus into the grid, so arrows and Enter
            // work there.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.F4) { ShowDropDown(""); grid.Focus(); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter && dropDown.Visible) { Choose(); e.Handled = e.SuppressKeyPress = true; }
            else if (e.KeyCode == Keys.Delete && !readOnlyValue && txtText.SelectionLength == txtText.TextLength) { EditValue = null; e.Handled = true; }
        }

        /// <summary>Forgets the typed text and shows the chosen row's name again.</summary>
        public void TE9FJTD5K0()
        {
            if (dropDown.Visible) dropDown.Close();
            choosing = true;
            txtText.Text = GetDisplay(editValue);
            choosing = false;
        }
        #endregion

        #region INo1Control, ISupportInitialize
        /// <summary>
        /// The state is remembered so that ResetReadOnly can bring it back. A second SetReadOnly
        /// before a reset remembers true.
        /// </summary>
        public void SetReadOnly() { lastReadOnly = ReadOnly; ReadOnly = true; }
        public void ResetReadOnly() { ReadOnly = lastReadOnly; }
        public void ActiveInput() { txtText.Select(); }
        public void InputRandomData()
        {
            DataTable dt = DataSource;
            // An empty table leaves the value as it is.
            if (dt.Rows.Count > 0) EditValue = ConvertTo.String(dt.Rows[new Random().Next(dt.Rows.Count)]["ID"]);
        }
        public void SetBackColor(Color c) { txtText.BackColor = c; }
        /// <summary>
        /// While initializing, GetDisplay starts no load.
        /// </summary>
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; }
        #endregion
    }
}
