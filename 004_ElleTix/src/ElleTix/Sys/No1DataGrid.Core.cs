/*
 * Shows the rows of one database table in a DataGridView and lets the user add, edit, delete,
 * restore, filter, search, sort, copy and print them. EndInit builds the grid columns from the
 * No1GridColumn list and can load at once. LoadData checks the view right, builds a SELECT limited
 * by STATUS (30 for live rows, -30 for the recycle bin) and binds the resulting DataTable. Edits,
 * deletes and restores run SQL against the table by ID and then reload through RefreshData, which
 * reuses the last filter and puts the cursor back on the same ID. The context menus store the last
 * hit test, which the filter, set-value and quick-update actions read later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys
{
    /// <summary>
    /// The main body of No1DataGrid, whose declarations were missing: the grid of the live rows of
    /// Table (STATUS 30; the recycle bin shows STATUS -30), built from Columns on EndInit. Records
    /// are added and edited through the table's add/edit form (Config.CreateAeForm), deleted to the
    /// recycle bin or for good, and restored, subject to the user's rights on the table's function.
    /// </summary>
    public partial class No1DataGrid
    {
        /// <summary>
        /// Column definitions that CreateColumns turns into grid columns; the setter swaps a null
        /// list for an empty one, so loops over it need no null check.
        /// </summary>
        private List<No1GridColumn> columns = new List<No1GridColumn>();
        /// <summary>
        /// Holds whatever was assigned to Table; TableName is its ToString(), so every SQL
        /// statement here names the table by that text.
        /// </summary>
        private object tableConfig;
        private string itemName = "";
        /// <summary>
        /// The extra condition of the last LoadData call; RefreshData passes it again, so a reload
        /// keeps the filter the user chose.
        /// </summary>
        private string lastFilter = "";
        private bool initializing;
        private bool isSuppressed;
        /// <summary>
        /// True while the DataSource is being replaced, so the CurrentCellChanged events fired
        /// during the rebind do not update the toolbar for rows that are about to vanish.
        /// </summary>
        private bool isSelectionSuppressed;
        private bool isLocked;
        private bool isReadOnly;
        /// <summary>
        /// Chooses the read-only context menu when not in recycle mode, and stops double-click
        /// editing.
        /// </summary>
        private bool isReadOnly2;
        private bool recycleMode;
        private bool layoutDirty;
        /// <summary>
        /// The user's role on FunctionId, read again on each LoadData; OnCellBeginEdit checks it
        /// without a new database call.
        /// </summary>
        private RoleMode currentRole = RoleMode.NONE;
        /// <summary>
        /// ID of the current row at the last mouse down; OnGridSorted selects it again after a
        /// header click sorts the grid.
        /// </summary>
        private string currentKey = "";
        private string layoutKey = "";
        private string layoutFolder = BaseDataGridView.LayoutFile;
        /// <summary>
        /// Result of the last hit test, taken on mouse down and up and when a context menu opens;
        /// the filter, set-value and quick-update items read its row and column, and -1 means no
        /// cell.
        /// </summary>
        private DataGridView.HitTestInfo hitTestInfo = DataGridView.HitTestInfo.Nowhere;
        private ToolStripItem addButton, editButton, deleteButton, refreshButton, printButton;
        /// <summary>
        /// One delegate behind both OnFocusedRowChanged and FocusedRowChanged, so a handler added
        /// through either name can be removed through the other.
        /// </summary>
        private OnFocusedRowChangedHandler focusedRowChanged;
        private OnContextMenuShowingHandler contextMenuShowing;
        private EventHandler layoutChanged;
        private OnColumnEditCreatedHandler columnEditCreated;

        /// <summary>Raised for each grid column made from a No1GridColumn.</summary>
        public event OnColumnEditCreatedHandler OnColumnEditCreated
        {
            // Handlers run in CreateColumns after each column has been added to the grid, so they
            // can change a column that is already attached.
            add { columnEditCreated += value; }
            remove { columnEditCreated -= value; }
        }

        public event CustomLoadDataHandler CustomLoadData;
        public event EventHandler AfterFilter;
        /// <summary>
        /// Same backing delegate as FocusedRowChanged below.
        /// </summary>
        public event OnFocusedRowChangedHandler OnFocusedRowChanged
        {
            add { focusedRowChanged += value; }
            remove { focusedRowChanged -= value; }
        }
        public event OnFocusedRowChangedHandler FocusedRowChanged
        {
            add { focusedRowChanged += value; }
            remove { focusedRowChanged -= value; }
        }
        public event OnContextMenuShowingHandler ContextMenuShowing
        {
            add { contextMenuShowing += value; }
            remove { contextMenuShowing -= value; }
        }
        public event OnAddingHandler OnAdding;
        public event OnEditingHandler OnEditing;
        public event OnDeletingHandler OnDeleting;
        public event OnDeletedHandler OnDeleted;
        public event OnInitNewRecordHandler OnInitNewRecord;
        /// <summary>Raised with each add/edit form made for the grid, before it is shown.</summary>
        public event AfterCreatedFormHandler AfterCreatedForm;
        /// <summary>
        /// Another name for AfterCreatedForm; both lists are the same.
        /// </summary>
        public event AfterCreatedFormHandler AfterCreatedEditForm { add { AfterCreatedForm += value; } remove { AfterCreatedForm -= value; } }
        public event OnAddingHandler Adding { add { OnAdding += value; } remove { OnAdding -= value; } }
        private DeferredActionHandler beforeLoad;
        /// <summary>Lets the owner choose the ID of a row the quick add inserts.</summary>
        public event OnQuickAddGenNewIDHandler OnQuickAddGenNewID;
        /// <summary>
        /// Passes the ID by ref; with no handler the ID the caller proposed stays unchanged.
        /// </summary>
        internal void AssignNewRowId(System.Data.DataRow row, ref string id) { if (OnQuickAddGenNewID != null) OnQuickAddGenNewID(row, ref id); }

        /// <summary>
        /// Turning off AutoGenerateColumns means only the columns built by CreateColumns appear,
        /// not one per DataTable column.
        /// </summary>
        public No1DataGrid()
        {
            InitializeComponent();
            dataGridView.AutoGenerateColumns = false;
            dataGridView.ContextMenuStrip = contextMenu;
        }

        #region Properties
        /// <summary>The table shown (a DbMapping.Tables value or its name).</summary>
        public object Table
        {
            get { return tableConfig; }
            // A new table clears itemName as well.
            set { tableConfig = value; itemName = ""; }
        }
        public string TableName { get { return tableConfig == null ? "" : tableConfig.ToString(); } }
        /// <summary>The table's description (STABLEDESC.DESCRIPTION), "" when it has none.</summary>
        public string TableDescription
        {
            get
            {
                // Looks the description up on each read, so it follows a change of Table.
                STABLEDESCRow r = Config.GetTableDesc(TableName);
                return r == null ? "" : r.DESCRIPTION;
            }
        }
        public List<No1GridColumn> Columns
        {
            get { return columns; }
            set { columns = value ?? new List<No1GridColumn>(); }
        }
        public DataGridView GridView { get { return dataGridView; } }
        public DataGridView GetDataGridView() { return dataGridView; }
        public DataTable DataSource
        {
            // Null when no source is bound or the source is not a DataTable.
            get { return dataGridView.DataSource as DataTable; }
            set { dataGridView.DataSource = value; }
        }
        /// <summary>Load the rows as soon as the designer has finished setting the grid up.</summary>
        public bool AutoLoad { get; set; } = true;
        /// <summary>Delete rows for good instead of moving them to the recycle bin.</summary>
        public bool RealDelete { get; set; }
        /// <summary>Key of the saved column layout (Data\grid.dat).</summary>
        public string GUID { get { return layoutKey; } set { layoutKey = value ?? ""; } }
        public string GridGuid { get { return GUID; } set { GUID = value; } }
        public string GridId { get { return GUID; } set { GUID = value; } }
        /// <summary>Function whose rights apply (the table's own when empty).</summary>
        public string SelectFunctionId { get; set; } = "";
        public string sFunctionID { get { return SelectFunctionId; } set { SelectFunctionId = value; } }
        public object ParentTable { get; set; }
        public object FilterTable { get; set; }
        public No1DataGrid RelatedGrid { get; set; }
        public ToolStripItem AddButton { get { return addButton; } set { addButton = value; } }
        public ToolStripItem EditButton { get { return editButton; } set { editButton = value; } }
        public ToolStripItem DeleteButton { get { return deleteButton; } set { deleteButton = value; } }
        public ToolStripItem RefreshButton { get { return refreshButton; } set { refreshButton = value; } }
        public ToolStripItem PrintButton { get { return printButton; } set { printButton = value; } }
        /// <summary>The filter row under the headers (the No1TreeGrid's quick filter).</summary>
        public bool AllowQuickFilter { get; set; }
        /// <summary>Cells may be edited in place (within the user's rights).</summary>
        public bool AllowEdit { get; set; } = true;
        /// <summary>Columns the designer adds beside Columns (none here).</summary>
        public List<No1GridColumn> AdditionalColumns { get; set; }
        /// <summary>The category column a new record takes from the tree (No1TreeGrid).</summary>
        public No1GridColumn NewCategoryColumn { get; set; }
        internal DataGridView gridMain { get { return dataGridView; } }
        /// <summary>An action run before each load (the tree grid reloads its combo columns there).</summary>
        internal void SetBeforeLoad(DeferredActionHandler action) { beforeLoad = action; }
        /// <summary>Show the recycle bin (deleted rows) instead of the live rows.</summary>
        public bool RecycleMode
        {
            get { return recycleMode; }
            // The menu is chosen in a fixed order: recycle bin first, then read-only, then the
            // normal menu. Setting the mode does not reload; the next LoadData fetches the rows
            // that match the new STATUS.
            set { recycleMode = value; dataGridView.ContextMenuStrip = value ? recycleMenu : isReadOnly2 ? readOnlyMenu : contextMenu; }
        }
        /// <summary>The data row under the current cell, or null.</summary>
        public DataRow SelectedRow
        {
            get
            {
                // DataBoundItem is not a DataRowView for an unbound row such as the new-row
                // placeholder, so this also gives null there.
                if (dataGridView.CurrentRow == null) return null;
                DataRowView v = dataGridView.CurrentRow.DataBoundItem as DataRowView;
                return v == null ? null : v.Row;
            }
        }
        private string FunctionId
        {
            get
            {
                // An explicit SelectFunctionId wins; otherwise the table description gives the
                // function, and "" when the table has none.
                if (SelectFunctionId.Length > 0) return SelectFunctionId;
                STABLEDESCRow r = Config.GetTableDesc(TableName);
                return r == null ? "" : r.SFUNCTIONID;
            }
        }
        #endregion

        #region ISupportInitialize
        /// <summary>
        /// The designer calls BeginInit before it sets properties and EndInit after, so Columns,
        /// Table and AutoLoad are all set before EndInit uses them.
        /// </summary>
        public void BeginInit() { initializing = true; }

        public void EndInit()
        {
            initializing = false;
            // In the designer nothing is built or loaded, so no database call runs at design time.
            if (DesignMode || UiUtils.IsControlDesignerHosted(this)) return;
            CreateColumns();
            // AutoLoad loads with no extra filter only when a table has been set.
            if (AutoLoad && TableName.Length > 0) LoadData("");
        }
        #endregion

        #region Columns and data
        /// <summary>Makes the grid's columns from Columns (Tag = the No1GridColumn), in the saved layout when the grid has one.</summary>
        public void CreateColumns()
        {
            // When a layout key is set, RestoreLayout builds the columns and this loop is skipped.
            dataGridView.Columns.Clear();
            if (layoutKey.Length > 0) { RestoreLayout(); return; }
            // Only visible columns move the display index on, so the visible columns get 0, 1, 2
            // and so on in list order; a hidden column takes the index of the next visible one.
            int index = 0;
            foreach (No1GridColumn col in columns)
            {
                DataGridViewColumn c = CreateColumn(col, 0, index, col.ColumnType != GridColumnType.Hidden);
                dataGridView.Columns.Add(c);
                // Raised after Add, so the handler gets a column that already belongs to the grid.
                if (columnEditCreated != null) columnEditCreated(col, c);
                if (c.Visible) index++;
            }
        }

        /// <summary>The grid column for a No1GridColumn, with the given width (0: default), display index and visibility.</summary>
        private static DataGridViewColumn CreateColumn(No1GridColumn col, int colWidth, int index, bool visible)
        {
            DataGridViewColumn c;
            switch (col.ColumnType)
            {
                case GridColumnType.CheckBox:
                    // The check box stores 1 and 0, so it binds to integer flag columns rather
                    // than booleans.
                    c = new DataGridViewCheckBoxColumn { TrueValue = 1, FalseValue = 0 };
                    break;
                case GridColumnType.DateTime:
                    c = new CalendarColumn { Format = col.Format };
                    break;
                case GridColumnType.NumericUpDown:
                    NumericDataGridViewColumn n = new NumericDataGridViewColumn();
                    // A two-character format such as "n2" gives two decimals ('2' - '0' = 2); "n"
                    // or "n10" leaves the column's default.
                    if (col.Format.StartsWith("n") && col.Format.Length == 2) n.DecimalLength = col.Format[1] - '0';
                    c = n;
                    break;
                case GridColumnType.ComboMenu:
                    // A RefTable takes precedence over MenuTable as the source of the menu.
                    c = new DataGridViewComboMenuColumn { TableName = col.RefTable == null ? col.MenuTable : col.RefTable.ToString() };
                    break;
                case GridColumnType.Image:
                    c = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
                    break;
                default:
                    c = new DataGridViewTextBoxColumn();
                    if (col.Format.Length > 0) c.DefaultCellStyle.Format = col.Format;
                    break;
            }
            // Name and DataPropertyName are both the database column, so binding finds the
            // DataTable column of that name and the column can be looked up by it.
            c.Name = col.DbColumn;
            c.DataPropertyName = col.DbColumn;
            c.HeaderText = col.Caption;
            // Tag and GridViewColumn link the two objects both ways; the menu and edit handlers
            // read Tag to reach the column's definition and DataType.
            c.Tag = col;
            col.GridViewColumn = c;
            // A Hidden column is never shown, whatever visible says.
            c.Visible = visible && col.ColumnType != GridColumnType.Hidden;
            // A width of 0 keeps the default, and a negative index keeps the display index the
            // grid gives.
            if (colWidth > 0) c.Width = colWidth;
            if (index >= 0) c.DisplayIndex = index;
            return c;
        }

        /// <summary>A grid column for a copy of a No1GridColumn (quick-add grids): frozen when fixedColumn.</summary>
        internal static object CreateQuickAddColumn(object column, int colWidth, int index, bool fixedColumn, bool visible)
        {
            // The cast throws if the object is not a No1GridColumn.
            DataGridViewColumn c = CreateColumn((No1GridColumn)column, colWidth, index, visible);
            c.Frozen = fixedColumn;
            return c;
        }

        /// <summary>Loads the rows of Table with an extra condition (none when empty).</summary>
        public void LoadData(string filter)
        {
            // With no table nothing loads, and without the view right only a message is shown; the
            // bound rows stay as they were.
            if (TableName.Length == 0) return;
            if (!DbUtils.CanView(FunctionId))
            {
                UiUtils.ShowNoRightsToView();
                return;
            }
            // The role is read on each load so a change of rights applies from the next reload.
            currentRole = DbUtils.GetRole(FunctionId);
            if (beforeLoad != null) beforeLoad();
            // Stored before the query is built, so RefreshData repeats it even when the load fails
            // later.
            lastFilter = filter ?? "";
            // The query parts start as all columns of the quoted table, restricted by STATUS (-30
            // in the recycle bin, 30 otherwise), with no order.
            CustomLoadDataArgs e = new CustomLoadDataArgs(Config.Db.GetCommand(""), "*", "\"" + TableName + "\"",
                "STATUS = " + (recycleMode ? "-30" : "30"), "");
            if (lastFilter.Length > 0) e.And(lastFilter);
            // A CustomLoadData handler can change any part of the query before its text is put
            // together.
            if (CustomLoadData != null) CustomLoadData(this, e);
            // WHERE and ORDER BY are added only when their parts are not empty, so a handler that
            // clears Where loads every STATUS.
            e.Command.CommandText = "SELECT " + e.Select + " FROM " + e.From + (e.Where.Length > 0 ? " WHERE " + e.Where : "")
                + (e.OrderBy.Length > 0 ? " ORDER BY " + e.OrderBy : "");
            // The current ID is read before the rebind, which loses the current cell, so SelectID
            // can put the cursor back on the same record.
            string id = GetCurrentID();
            isSelectionSuppressed = true;
            try
            {
                dataGridView.DataSource = Config.Db.GetTable(e.Command);
            }
            finally { isSelectionSuppressed = false; }
            SelectID(id);
            // AfterFilter runs only when a filter was given; a plain reload does not raise it.
            if (lastFilter.Length > 0 && AfterFilter != null) AfterFilter(this, EventArgs.Empty);
            UpdateToolbarState(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reloads from the database with the last filter.
        /// </summary>
        public void RefreshData() { LoadData(lastFilter); }

        /// <summary>Shows only the loaded rows whose shown text contains text (all rows for "").</summary>
        public void SetSearchText(string text)
        {
            // Filters the rows already loaded through DefaultView.RowFilter, with no database
            // call, and only on visible string columns.
            DataTable dt = DataSource;
            if (dt == null) return;
            List<string> parts = new List<string>();
            if (!string.IsNullOrEmpty(text))
                foreach (DataGridViewColumn c in dataGridView.Columns)
                    if (c.Visible && c.DataPropertyName.Length > 0 && dt.Columns.Contains(c.DataPropertyName) && dt.Columns[c.DataPropertyName].DataType == typeof(string))
                        parts.Add("[" + c.DataPropertyName + "] LIKE '%" + text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]") + "%'");
            // A search text with no string column to search gives "1 = 0", which hides every row;
            // an empty text clears the filter.
            dt.DefaultView.RowFilter = parts.Count == 0 ? (string.IsNullOrEmpty(text) ? "" : "1 = 0") : string.Join(" OR ", parts.ToArray());
            if (AfterFilter != null) AfterFilter(this, EventArgs.Empty);
        }

        /// <summary>The grid's keys (Insert adds, Enter edits, F5 reloads) for a key pressed elsewhere.</summary>
        public void ProcessKeyDown(KeyEventArgs e) { OnGridKeyDown(this, e); }
        public void ReloadData() { RefreshData(); }

        private void SelectID(string id)
        {
            // Scans the rows for the first whose ID matches and makes its first visible cell
            // current; an empty or unknown ID leaves the cursor where it is.
            if (string.IsNullOrEmpty(id)) return;
            foreach (DataGridViewRow r in dataGridView.Rows)
            {
                DataRowView v = r.DataBoundItem as DataRowView;
                if (v != null && ConvertTo.String(v.Row["ID"]) == id)
                {
                    DataGridViewCell cell = null;
                    foreach (DataGridViewCell c in r.Cells) if (c.Visible) { cell = c; break; }
                    if (cell != null) dataGridView.CurrentCell = cell;
                    return;
                }
            }
        }

        /// <summary>
        /// Several selected cells can lie on one row, so row indexes are deduplicated; with no
        /// selected cells the current row is used, and the result keeps the order of SelectedCells.
        /// </summary>
        private List<DataRow> SelectedDataRows()
        {
            List<DataRow> rows = new List<DataRow>();
            HashSet<int> seen = new HashSet<int>();
            foreach (DataGridViewCell c in dataGridView.SelectedCells)
            {
                if (!seen.Add(c.RowIndex)) continue;
                DataRowView v = dataGridView.Rows[c.RowIndex].DataBoundItem as DataRowView;
                if (v != null) rows.Add(v.Row);
            }
            if (rows.Count == 0 && SelectedRow != null) rows.Add(SelectedRow);
            return rows;
        }

        private void UpdateMenuItemState(ToolStripMenuItem item)
        {
            // The sort submenu is rebuilt on every opening, so it follows the columns shown at
            // that time.
            item.DropDownItems.Clear();
            foreach (DataGridViewColumn c in dataGridView.Columns)
            {
                if (!c.Visible) continue;
                ToolStripMenuItem mi = new ToolStripMenuItem(c.HeaderText) { Tag = c };
                mi.Click += (s, e) =>
                {
                    DataGridViewColumn col = (DataGridViewColumn)((ToolStripItem)s).Tag;
                    // A second click on a column sorted ascending sorts it descending; any other
                    // click sorts ascending.
                    dataGridView.Sort(col, dataGridView.SortedColumn == col && dataGridView.SortOrder == SortOrder.Ascending
                        ? ListSortDirection.Descending : ListSortDirection.Ascending);
                };
                item.DropDownItems.Add(mi);
            }
        }
        #endregion

        #region Add, edit, delete
        /// <summary>Opens the add form of Table; true when a record was added.</summary>
        public bool DoAdd(bool quick)
        {
            // Rights are checked before OnAdding, so handlers only run for users who may add.
            if (!DbUtils.CanAdd(FunctionId)) { UiUtils.ShowNoRightsToAccess(); return false; }
            bool cancel = false;
            if (OnAdding != null) OnAdding(ref cancel);
            if (cancel) return false;
            return quick ? ShowQuickAdd(null) : ShowEditForm("");
        }

        /// <summary>
        /// The quick add (several new rows typed in a grid, or read from Excel) or, for a column,
        /// the quick update of that column on the selected rows; true when rows were saved.
        /// </summary>
        public bool ShowQuickAdd(No1GridColumn editColumn)
        {
            // Keyed by DisplayIndex, so the quick-add form gets the columns in screen order; when
            // two columns share a display index the first one wins.
            SortedList<int, DataGridViewColumn> shown = new SortedList<int, DataGridViewColumn>();
            foreach (DataGridViewColumn c in dataGridView.Columns)
                if (c.Visible && c.Tag is No1GridColumn && !shown.ContainsKey(c.DisplayIndex)) shown.Add(c.DisplayIndex, c);
            using (DataImport.QuickAddForm f = new DataImport.QuickAddForm(this, shown, QuickAddCustomGridColumn, editColumn))
            {
                f.ShowDialog(FindForm());
                // Reloads when rows were saved or imported, even if the form was then closed
                // without saving.
                if (!f.SaveCompleted && !f.HasImportedRows) return false;
                RefreshData();
                return true;
            }
        }

        /// <summary>Lets the owner place the quick add's columns (data field to display index).</summary>
        public QuickAddCustomGridColumnHandler QuickAddCustomGridColumn { get; set; }

        /// <summary>Opens the edit form of the current record; true when it was saved.</summary>
        public bool DoEdit()
        {
            // Without a current row nothing opens; an OnEditing handler can cancel through the
            // CancelEventArgs.
            string id = GetCurrentID();
            if (id.Length == 0) return false;
            CancelEventArgs ce = new CancelEventArgs();
            if (OnEditing != null) OnEditing(id, ce);
            if (ce.Cancel) return false;
            return ShowEditForm(id);
        }

        private bool ShowEditForm(string id)
        {
            // An empty ID asks the add/edit form for a new record; when no form is made for the
            // table the call returns false.
            object form = Config.CreateAeForm(TableName, null, id);
            if (form == null) return false;
            // OnInitNewRecord is raised only for a new record, before AfterCreatedForm.
            if (id.Length == 0 && OnInitNewRecord != null) OnInitNewRecord(this, form);
            if (AfterCreatedForm != null && form is IAddEditForm) AfterCreatedForm((IAddEditForm)form, id);
            Form f = form as Form;
            if (f == null) return false;
            // The dialog is modal and owned by the containing form; only OK counts as saved.
            bool ok = f.ShowDialog(FindForm()) == DialogResult.OK;
            if (ok)
            {
                RefreshData();
                // After the reload the cursor goes to the ID the form reports, which for an add is
                // the new record's ID.
                if (form is IAddEditForm) SelectID(((IAddEditForm)form).GetID());
            }
            return ok;
        }

        /// <summary>
        /// Deletes the selected records after asking: to the recycle bin (STATUS -30), or for good
        /// when permanent or RealDelete. True when something was deleted.
        /// </summary>
        public bool DoDelete(bool permanent)
        {
            // In recycle mode the rows are already at STATUS -30, so deleting from there always
            // removes them for good.
            permanent = permanent || RealDelete || recycleMode;
            if (!DbUtils.CanDelete(FunctionId)) { UiUtils.ShowNoRightsToAccess(); return false; }
            List<DataRow> rows = SelectedDataRows();
            if (rows.Count == 0) return false;
            // The confirmation gives the number of rows and adds the permanent wording when the
            // delete is for good.
            if (Msg.ShowYesNo("Bạn có chắc chắn muốn xóa " + rows.Count + " dòng đã chọn" + (permanent ? " vĩnh viễn" : "") + " không?") != DialogResult.Yes) return false;
            bool any = false;
            foreach (DataRow r in rows)
                any |= DeleteRecord(ConvertTo.String(r["ID"]), permanent);
            if (any) RefreshData();
            return any;
        }

        private bool DeleteRecord(string id, bool permanent)
        {
            // The same CancelEventArgs goes to OnDeleting and then to
            // MiraRix.RaiseOnRecordDeleting, so either can cancel; the second runs even after the
            // first has cancelled.
            CancelEventArgs ce = new CancelEventArgs();
            if (OnDeleting != null) OnDeleting(id, permanent, ce);
            MiraRix.RaiseOnRecordDeleting(TableName, id, permanent, ce);
            if (ce.Cancel) return false;
            // A soft delete also sets the modifying user and time; a permanent delete removes the
            // row.
            FbCommand cmd = Config.Db.GetCommand(permanent
                ? "DELETE FROM \"" + TableName + "\" WHERE ID = @ID"
                : "UPDATE \"" + TableName + "\" SET STATUS = -30, USERMODIFIEDID = @USERID, TIMEMODIFIED = CURRENT_TIMESTAMP WHERE ID = @ID");
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = id;
            if (!permanent) cmd.Parameters.Add("@USERID", FbDbType.VarChar).Value = DbConfig.UserID;
            Config.Db.ExecSql(cmd);
            // The table's last update is recorded after each record, followed by the after-delete
            // events.
            Config.SetLastUpdate(TableName);
            if (OnDeleted != null) OnDeleted(id, permanent);
            MiraRix.RaiseOnRecordDeleted(TableName, id);
            return true;
        }

        /// <summary>Puts the selected recycle-bin records back (STATUS 30).</summary>
        public void DoRestore()
        {
            // Each selected row gets its own UPDATE back to STATUS 30; the last update is recorded
            // once at the end, and the reload drops the restored rows from the recycle-bin view.
            foreach (DataRow r in SelectedDataRows())
            {
                FbCommand cmd = Config.Db.GetCommand("UPDATE \"" + TableName + "\" SET STATUS = 30 WHERE ID = @ID");
                cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = ConvertTo.String(r["ID"]);
                Config.Db.ExecSql(cmd);
            }
            Config.SetLastUpdate(TableName);
            RefreshData();
        }
        #endregion

        #region IManagement
        /// <summary>
        /// Deletes one record by ID with no confirmation; whether it is for good depends on
        /// RealDelete alone.
        /// </summary>
        public bool DoDelete(string ID)
        {
            if (string.IsNullOrEmpty(ID)) return false;
            bool done = DeleteRecord(ID, RealDelete);
            if (done) RefreshData();
            return done;
        }
        public bool DeleteSupport() { return true; }
        /// <summary>
        /// Returns "" with no current row; the edit, navigation and reload code all treat "" as no
        /// record.
        /// </summary>
        public string GetCurrentID()
        {
            DataRow r = SelectedRow;
            return r == null ? "" : ConvertTo.String(r["ID"]);
        }
        /// <summary>
        /// Runs the navigation without moving, so it only tells whether there is a row in that
        /// direction.
        /// </summary>
        public bool CanNavigate(NavigationMode mode, string CurrentID)
        {
            return Navigate(mode, CurrentID, false).Length > 0;
        }
        public string Navigate(NavigationMode mode, string CurrentID)
        {
            return Navigate(mode, CurrentID, true);
        }
        /// <summary>
        /// Finds the row with the given ID in the grid's current order, then takes the previous row
        /// for BACK and the next for any other mode.
        /// </summary>
        private string Navigate(NavigationMode mode, string currentID, bool move)
        {
            int index = -1;
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                DataRowView v = dataGridView.Rows[i].DataBoundItem as DataRowView;
                if (v != null && ConvertTo.String(v.Row["ID"]) == currentID) { index = i; break; }
            }
            int target = mode == NavigationMode.BACK ? index - 1 : index + 1;
            // An unknown ID or a step past either end gives "": on five rows with the current at
            // index 0, BACK gives target -1 and so "".
            if (index < 0 || target < 0 || target >= dataGridView.Rows.Count) return "";
            DataRowView t = dataGridView.Rows[target].DataBoundItem as DataRowView;
            if (t == null) return "";
            string id = ConvertTo.String(t.Row["ID"]);
            if (move) SelectID(id);
            return id;
        }
        /// <summary>
        /// newRecord is not used; the list reloads and the given ID is selected in both cases.
        /// </summary>
        public void RefreshRecord(string ID, bool newRecord)
        {
            RefreshData();
            SelectID(ID);
        }
        public void InitNewRecord(object sender)
        {
            if (OnInitNewRecord != null) OnInitNewRecord(this, sender);
        }
        #endregion

        #region Images and colours of the designer code
        internal static System.Drawing.Image GetAddIcon() { return Properties.Resources.Add; }
        internal static System.Drawing.Image GetEditIcon() { return Properties.Resources.Edit; }
        internal static System.Drawing.Image GetRefreshIcon() { return Properties.Resources.Refresh; }
        internal static System.Drawing.Image GetCopyIcon() { return Properties.Resources.Copy; }
        internal static System.Drawing.Image GetDeleteIcon() { return Properties.Resources.Delete; }
        internal static System.Drawing.Image GetSearchIcon() { return null; }
        /// <summary>
        /// Magenta is the colour the designer images treat as transparent.
        /// </summary>
        internal static Color GetTransparentColor() { return Color.Magenta; }
        internal static Color GetGridBackgroundColor() { return SystemColors.Window; }
        #endregion

        #region Event handlers of the grid and its menus
        private string CellText(DataGridViewCell c)
        {
            // Uses the formatted value, so copied and printed text matches what the cell shows.
            return c == null || c.FormattedValue == null ? "" : c.FormattedValue.ToString();
        }
        private void CopySelection()
        {
            // GetClipboardContent follows the grid's ClipboardCopyMode and gives null when nothing
            // can be copied, so the clipboard is left alone then.
            DataObject o = dataGridView.GetClipboardContent();
            if (o != null) Clipboard.SetDataObject(o);
        }
        private void CopyCell()
        {
            string s = CellText(dataGridView.CurrentCell);
            // An empty cell is not copied, since Clipboard.SetText rejects an empty string.
            if (s.Length > 0) Clipboard.SetText(s);
        }

        private void OnAddClick(object sender, EventArgs e) { DoAdd(false); }
        private void OnEditClick(object sender, EventArgs e) { DoEdit(); }
        private void OnDeleteClick(object sender, EventArgs e) { DoDelete(false); }
        private void OnPermanentDeleteClick(object sender, EventArgs e) { DoDelete(true); }
        private void OnRestoreClick(object sender, EventArgs e) { DoRestore(); }
        private void OnCopyCellClick(object sender, EventArgs e) { CopyCell(); }
        private void OnCopySelectionClick(object sender, EventArgs e) { CopySelection(); }
        private void OnReadOnlyCopyClick(object sender, EventArgs e) { CopySelection(); }
        private void OnRecycleCopyClick(object sender, EventArgs e) { CopySelection(); }
        private void OnReadOnlyRefreshClick(object sender, EventArgs e) { RefreshData(); }
        private void OnRecycleRefreshClick(object sender, EventArgs e) { RefreshData(); }
        private void OnQuickAddClick(object sender, EventArgs e) { DoAdd(true); }
        private void OnQuickUpdateClick(object sender, EventArgs e)
        {
            // The column comes from the last hit test; when the click was not on a data column the
            // record's edit form opens, otherwise the quick update of that column needs the edit
            // right.
            No1GridColumn col = hitTestInfo.ColumnIndex >= 0 ? dataGridView.Columns[hitTestInfo.ColumnIndex].Tag as No1GridColumn : null;
            if (col == null) DoEdit();
            else if (DbUtils.CanEdit(FunctionId)) ShowQuickAdd(col);
            else UiUtils.ShowNoRightsToAccess();
        }
        private void OnPrintClick(object sender, EventArgs e) { PrintList(); }
        private void OnReadOnlyPrintClick(object sender, EventArgs e) { PrintList(); }
        private void OnPropertiesClick(object sender, EventArgs e) { ShowProperties(); }
        private void OnReadOnlyPropertiesClick(object sender, EventArgs e) { ShowProperties(); }

        /// <summary>Filters the list to the rows whose clicked column has the clicked cell's value.</summary>
        private void OnFilterClick(object sender, EventArgs e)
        {
            // Needs a hit on a cell; headers and empty space give -1 and do nothing.
            if (hitTestInfo.ColumnIndex < 0 || hitTestInfo.RowIndex < 0) return;
            DataGridViewColumn c = dataGridView.Columns[hitTestInfo.ColumnIndex];
            object v = dataGridView.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex].Value;
            if (c.DataPropertyName.Length == 0) return;
            // Replaces any earlier filter rather than adding to it; a null value filters with IS
            // NULL, and O'Neil becomes 'O''Neil'.
            LoadData(v == null || v == DBNull.Value ? "\"" + c.DataPropertyName + "\" IS NULL"
                : "\"" + c.DataPropertyName + "\" = '" + v.ToString().Replace("'", "''") + "'");
        }

        /// <summary>Sets the clicked column of every selected row to the clicked cell's value.</summary>
        private void OnSetValueClick(object sender, EventArgs e)
        {
            // Copies the clicked cell's value into the same column of every selected row, one
            // UPDATE per row, and then reloads.
            if (hitTestInfo.ColumnIndex < 0 || hitTestInfo.RowIndex < 0) return;
            if (!DbUtils.CanEdit(FunctionId)) { UiUtils.ShowNoRightsToAccess(); return; }
            DataGridViewColumn c = dataGridView.Columns[hitTestInfo.ColumnIndex];
            No1GridColumn col = c.Tag as No1GridColumn;
            if (col == null || c.DataPropertyName.Length == 0) return;
            object v = dataGridView.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex].Value;
            foreach (DataRow r in SelectedDataRows())
            {
                FbCommand cmd = Config.Db.GetCommand("UPDATE \"" + TableName + "\" SET \"" + c.DataPropertyName + "\" = @VALUE WHERE ID = @ID");
                // The parameter takes the column's DataType, so the database receives the value in
                // that type; null becomes DBNull.
                cmd.Parameters.Add("@VALUE", col.DataType).Value = v ?? DBNull.Value;
                cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = ConvertTo.String(r["ID"]);
                Config.Db.ExecSql(cmd);
            }
            RefreshData();
        }

        private void PrintList()
        {
            using (PrintDialog d = new PrintDialog())
            {
                System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();
                // row is shared by every PrintPage call, so each page starts where the previous
                // one stopped.
                int row = 0;
                doc.PrintPage += (s, pe) =>
                {
                    float y = pe.MarginBounds.Top;
                    Font f = dataGridView.Font;
                    // Writes one tab-separated line of visible cells per row, moving down by the
                    // font height until the bottom margin.
                    for (; row < dataGridView.Rows.Count && y < pe.MarginBounds.Bottom; row++)
                    {
                        StringBuilder sb = new StringBuilder();
                        foreach (DataGridViewCell c in dataGridView.Rows[row].Cells)
                            if (c.Visible) sb.Append(CellText(c)).Append('\t');
                        pe.Graphics.DrawString(sb.ToString(), f, Brushes.Black, pe.MarginBounds.Left, y);
                        y += f.GetHeight(pe.Graphics);
                    }
                    // Another page is asked for while rows remain.
                    pe.HasMorePages = row < dataGridView.Rows.Count;
                };
                d.Document = doc;
                // Printing starts only when the user confirms the dialog.
                if (d.ShowDialog() == DialogResult.OK) doc.Print();
            }
        }

        private void ShowProperties()
        {
            DataRow r = SelectedRow;
            if (r == null) return;
            StringBuilder sb = new StringBuilder();
            // Only the audit columns the table actually has are listed; with none of them the
            // message is empty.
            foreach (string c in new[] { "USERCREATEDID", "TIMECREATED", "USERMODIFIEDID", "TIMEMODIFIED" })
                if (r.Table.Columns.Contains(c)) sb.AppendLine(c + ": " + ConvertTo.String(r[c]));
            Msg.ShowInfo(sb.ToString());
        }

        private void AutoSizeColumns(object sender, EventArgs e)
        {
            // Fits widths to the rows on screen only, not to every loaded row.
            dataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        /// <summary>Lets the user tick the columns to show.</summary>
        private void ShowVisibleColumns(object sender, EventArgs e)
        {
            // Builds a throwaway menu at the cursor listing every column except the Hidden type,
            // so those can never be made visible here.
            ToolStripMenuItem owner = sender as ToolStripMenuItem;
            ContextMenuStrip m = new ContextMenuStrip();
            foreach (DataGridViewColumn c in dataGridView.Columns)
            {
                No1GridColumn col = c.Tag as No1GridColumn;
                if (col != null && col.ColumnType == GridColumnType.Hidden) continue;
                ToolStripMenuItem mi = new ToolStripMenuItem(c.HeaderText) { Checked = c.Visible, CheckOnClick = true, Tag = c };
                // CheckOnClick flips Checked, and this handler copies the new state to the
                // column's Visible.
                mi.CheckedChanged += (s, a) => ((DataGridViewColumn)((ToolStripMenuItem)s).Tag).Visible = ((ToolStripMenuItem)s).Checked;
                m.Items.Add(mi);
            }
            m.Show(Cursor.Position);
        }

        private void OnReadOnlyMenuOpening(object sender, CancelEventArgs e)
        {
            // The menu can open without a mouse-down on the grid, so the hit test is taken again
            // at the mouse position.
            Point p = dataGridView.PointToClient(Control.MousePosition);
            hitTestInfo = dataGridView.HitTest(p.X, p.Y);
            readOnlyCopyMenuItem.Enabled = dataGridView.SelectedCells.Count > 0;
        }

        private void OnRecycleMenuOpening(object sender, CancelEventArgs e)
        {
            Point p = dataGridView.PointToClient(Control.MousePosition);
            hitTestInfo = dataGridView.HitTest(p.X, p.Y);
            // Restore and permanent delete are enabled only when cells are selected, and the sort
            // submenu is rebuilt for the current columns.
            bool any = dataGridView.SelectedCells.Count > 0;
            restoreMenuItem.Enabled = any;
            permanentDeleteMenuItem.Enabled = any;
            UpdateMenuItemState(recycleSortMenuItem);
        }

        private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header, so a header double-click does not open the edit form.
            if (e.RowIndex < 0 || isReadOnly2 || recycleMode) return;
            DoEdit();
        }

        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // In-place editing needs edit mode on the grid, AllowEdit and a role that allows EDIT;
            // otherwise the edit is cancelled before it starts.
            if (isReadOnly || !AllowEdit || !DbUtils.CanDo((int)currentRole, RoleMode.EDIT)) e.Cancel = true;
        }

        /// <summary>Writes an edited cell straight to its record.</summary>
        private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Writes each edited cell to its record at once with the modifying user and time;
            // cells without a column definition and rows without an ID are skipped.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewColumn c = dataGridView.Columns[e.ColumnIndex];
            No1GridColumn col = c.Tag as No1GridColumn;
            DataRowView v = dataGridView.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (col == null || v == null || c.DataPropertyName.Length == 0 || ConvertTo.String(v.Row["ID"]).Length == 0) return;
            FbCommand cmd = Config.Db.GetCommand("UPDATE \"" + TableName + "\" SET \"" + c.DataPropertyName + "\" = @VALUE, USERMODIFIEDID = @USERID, TIMEMODIFIED = CURRENT_TIMESTAMP WHERE ID = @ID");
            // A null cell value is stored as DBNull.
            cmd.Parameters.Add("@VALUE", col.DataType).Value = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value ?? DBNull.Value;
            cmd.Parameters.Add("@USERID", FbDbType.VarChar).Value = DbConfig.UserID;
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = ConvertTo.String(v.Row["ID"]);
            Config.Db.ExecSql(cmd);
            Config.SetLastUpdate(TableName);
        }

        private void OnCellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            string s = CellText(dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex]);
            // Only texts longer than 50 characters get a tooltip with the full text.
            if (s.Length > 50) e.ToolTipText = s;
        }

        /// <summary>Numbers the rows in the row header.</summary>
        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!dataGridView.RowHeadersVisible) return;
            // Numbers are 1-based, so row index 0 shows "1", drawn right-aligned 4 pixels short of
            // the header edge.
            string n = (e.RowIndex + 1).ToString();
            TextRenderer.DrawText(e.Graphics, n, dataGridView.Font,
                new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dataGridView.RowHeadersWidth - 4, e.RowBounds.Height),
                SystemColors.ControlText, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        private void OnColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // Every column added, whatever its type, sorts on a header click.
            e.Column.SortMode = DataGridViewColumnSortMode.Automatic;
        }
        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Marks the layout as changed and tells listeners, for example so the layout can be
            // saved.
            layoutDirty = true;
            if (layoutChanged != null) layoutChanged(this, EventArgs.Empty);
        }
        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            // Ignored while LoadData swaps the data source.
            if (!isSelectionSuppressed) UpdateToolbarState(sender, e);
        }
        /// <summary>
        /// Header clicks sort; the ID taken at mouse down is selected again so the same record
        /// stays current after the sort.
        /// </summary>
        private void OnGridSorted(object sender, EventArgs e) { SelectID(currentKey); }
        private void OnGridScroll(object sender, ScrollEventArgs e) { }
        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            hitTestInfo = dataGridView.HitTest(e.X, e.Y);
            // Saves the current ID before the click can change or sort it.
            currentKey = GetCurrentID();
        }
        private void OnGridMouseUp(object sender, MouseEventArgs e)
        {
            hitTestInfo = dataGridView.HitTest(e.X, e.Y);
        }
        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            // The keys do nothing in the recycle bin; Enter edits only on a read-only grid not in
            // edit mode, so in-place editing keeps Enter.
            if (recycleMode) return;
            if (e.KeyCode == Keys.Insert) { DoAdd(false); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter && !dataGridView.IsCurrentCellInEditMode && dataGridView.ReadOnly) { DoEdit(); e.Handled = true; }
            else if (e.KeyCode == Keys.F5) { RefreshData(); e.Handled = true; }
        }
        /// <summary>
        /// A row removed in the grid is reloaded from the database; no delete is sent here.
        /// </summary>
        private void OnUserDeletedRow(object sender, DataGridViewRowEventArgs e) { RefreshData(); }
        #endregion
    }
}
