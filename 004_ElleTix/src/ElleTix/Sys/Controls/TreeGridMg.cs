/*
 * Builds a management screen for one table: a toolbar, a panel of filter inputs and a No1DataGrid
 * with a summary band. The constructor wires these in a fixed order: grid events first, then
 * columns (LoadColumn, which also records lookup columns in dicReplace), then the filter inputs
 * through BuildFilterControls, and only then the grid's EndInit and a call to
 * FilterManager.Filter(). Every load passes through OnGridCustomLoadData, which rewrites the
 * SELECT for lookup columns and adds the LOAI, fixed-filter and search conditions. The send,
 * recycle-bin, column and Excel commands all act on the same grid, and ImportExcel saves rows
 * through No1FieldMapper before the list is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Aspose.Cells;
using DbMapping;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// The management screen of a table, as the menu opens it (MENU_OPERATION QUAN_TRI, GUI_EMAIL,
    /// GUI_SMS, and SFORM type 1): the filter inputs of the table or form (FILTERCONFIG), the list of
    /// its live rows (No1DataGrid, columns from SCOLUMN and the form's column settings) with its
    /// totals, and the toolbar: add, edit, delete, refresh, recycle bin and restore, search, columns,
    /// totals, export to and import from Excel. It is handed to OnTreeGridTabOpenHandler when its tab opens.
    /// </summary>
    public class TreeGridMg : UserControl
    {
        private readonly STABLEDESCRow row;
        private readonly string filter;
        /// <summary>
        /// Record type: when it is 0 or more, loads are limited to LOAI = loai, and new or imported
        /// records get LOAI set to it; a negative value turns both off.
        /// </summary>
        private readonly int loai;
        private readonly string SFORMID;
        private readonly SMENURow menuRow;
        /// <summary>
        /// Maps a quoted column name (for example "\"B\"") to the sub-select that replaces it in
        /// the grid's SELECT; LoadColumn fills it and OnGridCustomLoadData reads it.
        /// </summary>
        private readonly Dictionary<string, string> dicReplace = new Dictionary<string, string>();
        /// <summary>
        /// ORDER BY used when the grid brings none of its own; "" means no ordering is added.
        /// </summary>
        private string sortBy = "";
        /// <summary>
        /// Column list of the table, read once by OnGridCustomLoadData and reused for later loads.
        /// </summary>
        private DataColumnCollection tableColumns;
        private MENU_OPERATION operation = MENU_OPERATION.QUAN_TRI;
        private DataTable dtFilter;
        private FilterManager filterManager;
        private Panel pnlFilter;
        private No1DataGrid grMain;
        private SummaryBand band;
        private ToolStrip toolbar;
        private ToolStripButton tsbAdd, tsbEdit, tsbRemove, tsbRefresh, tsbRecycle, tsbRestore, tsbXuatExcel, tsbImportExcel, tsbColumns, tsbTong, tsbSend;
        private ToolStripTextBox searchBox;

        public TreeGridMg(STABLEDESCRow row, string filter, int loai, byte[] aeLayout, byte[] refConfig, byte[] filterConfig,
            object tableDesc, string SFORMID, string SFUNCTIONID, SMENURow menuRow)
        {
            this.row = row;
            this.filter = filter ?? "";
            this.loai = loai;
            this.SFORMID = SFORMID ?? "";
            this.menuRow = menuRow;
            InitializeComponent();
            // The grid is keyed by the form ID when there is one, otherwise by the table's ID.
            grMain.GUID = this.SFORMID.Length == 0 ? row.ID : this.SFORMID;
            if (!string.IsNullOrEmpty(SFUNCTIONID)) grMain.SelectFunctionId = SFUNCTIONID;
            foreach (SCOLUMNRow c in (Config.GetColumns(row.NAME) ?? new Dictionary<string, SCOLUMNRow>()).Values)
            {
                // The newest records come first (last when PhieuGanNhatODuoi is set) where the table has dates.
                if (c.NAME == "NGAY") { sortBy = SystemConfig.PhieuGanNhatODuoi == 30 ? "NGAY ASC, TIMECREATED ASC" : "NGAY DESC, TIMECREATED DESC"; break; }
            }
            // A configured COTTANG column, when it resolves, replaces the date ordering chosen
            // above.
            if (row.COTTANG.Length > 0 && Config.GetColumnByID(row.COTTANG) != null) sortBy = Config.GetColumnByID(row.COTTANG).NAME;
            grMain.CustomLoadData += OnGridCustomLoadData;
            grMain.OnInitNewRecord += OnGridInitNewRecord;
            // The totals band is recomputed after each filter, so visible totals follow the rows
            // shown.
            grMain.AfterFilter += delegate { band.UpdateSummary(); };
            LoadColumn(tableDesc as byte[]);
            filterManager = new FilterManager();
            filterManager.DataGrid = grMain;
            // A configuration passed in takes precedence over the table's own FILTERCONFIG; the
            // manager already has the grid, so filter rows are matched by column NAME.
            BuildFilterControls(filterConfig ?? row.FILTERCONFIG, ref dtFilter, ref filterManager, ref pnlFilter, null, Config.GetColumns(row.NAME), true, null, this.SFORMID);
            filterManager.EndInit();
            // AutoLoad is switched off before the grid's EndInit, and the last step runs
            // FilterManager.Filter() once the filter inputs exist.
            grMain.AutoLoad = false;
            ((System.ComponentModel.ISupportInitialize)grMain).EndInit();
            filterManager.Filter();
        }

        #region Layout
        private void InitializeComponent()
        {
            SuspendLayout();
            toolbar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
            tsbAdd = Button("Thêm mới", Properties.Resources.Add, delegate { grMain.DoAdd(false); });
            tsbEdit = Button("Sửa", Properties.Resources.Edit, delegate { grMain.DoEdit(); });
            tsbRemove = Button("Xóa", Properties.Resources.Delete, delegate { grMain.DoDelete(false); });
            tsbRefresh = Button("Làm mới", Properties.Resources.Refresh, delegate { grMain.RefreshData(); });
            tsbRecycle = Button("Thùng rác", Properties.Resources.xoa, OnRecycleClick);
            tsbRecycle.CheckOnClick = true;
            tsbRestore = Button("Khôi phục", Properties.Resources.Undo, delegate { grMain.DoRestore(); });
            tsbRestore.Visible = false;
            tsbXuatExcel = Button("Xuất Excel", Properties.Resources.savefile, OnExportExcelClick);
            tsbImportExcel = Button("Nhập từ Excel", Properties.Resources.folder_solid, OnImportExcelClick);
            tsbColumns = Button("Cột", Properties.Resources.Properties, OnColumnsClick);
            tsbTong = Button("Tổng", Properties.Resources.Report, delegate { band.Visible = tsbTong.Checked; band.UpdateSummary(); });
            tsbTong.CheckOnClick = true;
            tsbSend = Button("Gửi", Properties.Resources.online, OnSendClick);
            tsbSend.Visible = false;
            searchBox = new ToolStripTextBox { ToolTipText = "Tìm kiếm" };
            searchBox.TextChanged += delegate { ApplySearch(); };
            toolbar.Items.AddRange(new ToolStripItem[] { tsbAdd, tsbEdit, tsbRemove, new ToolStripSeparator(), tsbRefresh, tsbRecycle, tsbRestore,
                new ToolStripSeparator(), tsbXuatExcel, tsbImportExcel, tsbSend, new ToolStripSeparator(), tsbColumns, tsbTong, new ToolStripLabel("Tìm:"), searchBox });
            pnlFilter = new Panel { Dock = DockStyle.Top, Height = 0 };
            grMain = new No1DataGrid { Dock = DockStyle.Fill, Name = "grMain" };
            ((System.ComponentModel.ISupportInitialize)grMain).BeginInit();
            band = new SummaryBand { Dock = DockStyle.Bottom, Visible = false };
            band.GridView = grMain.GridView;
            Controls.Add(grMain);
            Controls.Add(band);
            Controls.Add(pnlFilter);
            Controls.Add(toolbar);
            Name = "TreeGridMg";
            Size = new Size(800, 500);
            ResumeLayout(false);
        }

        private static ToolStripButton Button(string text, Image image, EventHandler click)
        {
            ToolStripButton b = new ToolStripButton(text, image, click);
            b.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            return b;
        }
        #endregion

        #region Properties
        public No1DataGrid DataGrid { get { return grMain; } }
        public No1DataGrid Grid { get { return grMain; } }
        public FilterManager FilterManager { get { return filterManager; } }
        public Panel FilterPanel { get { return pnlFilter; } }
        public STABLEDESCRow TableRow { get { return row; } }
        public SMENURow MenuRow { get { return menuRow; } }
        public int Loai { get { return loai; } }
        #endregion

        #region Columns and loading
        /// <summary>
        /// The grid's columns from the table's SCOLUMN rows; the form's column settings (a table of
        /// CAPTION, TABLEID, DATA whose DATA holds SCOLUMNID, CAPTION, USE) rename or hide them.
        /// Lookup columns show the NAME of the referenced row.
        /// </summary>
        private void LoadColumn(byte[] config)
        {
            // The grid's table is set even when the table has no columns, and in that case the
            // method stops there.
            grMain.Table = row.NAME;
            Dictionary<string, SCOLUMNRow> dicColumns = Config.GetColumns(row.NAME);
            if (dicColumns == null) return;
            DataTable dt = null;
            if (config != null && config.Length > 0)
            {
                // The form's column settings are a serialized table; only the DATA of its first
                // row is used, and it is read as one row per SCOLUMNID.
                DataTable dtConfig = new DataTable("Data") { Columns = { { "CAPTION", typeof(string) }, { "TABLEID", typeof(string) }, { "DATA", typeof(byte[]) } } };
                ConvertTo.DataTable(config, dtConfig);
                if (dtConfig.Rows.Count > 0)
                {
                    dt = new DataTable("Data") { Columns = { { "SCOLUMNID", typeof(string) }, { "CAPTION", typeof(string) }, { "USE", typeof(int) }, { "AUTOREPORT", typeof(string) } } };
                    ConvertTo.DataTable(dtConfig.Rows[0]["DATA"], dt);
                }
            }
            List<SCOLUMNRow> cols = new List<SCOLUMNRow>(dicColumns.Values);
            foreach (SCOLUMNRow colRow in cols)
            {
                // Radio-button, image and hidden columns never get a grid column.
                if (colRow.CONTROLTYPE == "RadioButton" || colRow.CONTROLTYPE == "Image" || colRow.CONTROLTYPE == "NotShow") continue;
                No1GridColumn gridCol = new No1GridColumn();
                gridCol.Caption = colRow.CAPTION;
                gridCol.Format = colRow.FORMAT;
                gridCol.DataField = colRow.NAME;
                gridCol.ColumnType = GetColumnType(colRow);
                // Only the exact value "NO" forbids empty or duplicate values; any other value
                // allows them.
                gridCol.AllowEmpty = colRow.ALLOWEMPTY != "NO";
                gridCol.AllowDuplicate = colRow.ALLOWDUPLICATE != "NO";
                if (colRow.TITLECONFIGID.Length > 0)
                {
                    string txt = DbUtils.GetTextValByConfgID(colRow.TITLECONFIGID);
                    // A caption from TITLECONFIGID replaces the SCOLUMN caption, and a non-empty
                    // CAPTION in the form settings below replaces both.
                    if (txt.Length > 0) gridCol.Caption = txt;
                }
                bool use = true;
                if (dt != null)
                {
                    // Quotes in the ID are doubled so that the Select filter stays one string
                    // literal.
                    DataRow[] rs = dt.Select("SCOLUMNID = '" + colRow.ID.Replace("'", "''") + "'");
                    if (rs.Length > 0)
                    {
                        if (rs[0]["CAPTION"].ToString().Length > 0) gridCol.Caption = rs[0]["CAPTION"].ToString();
                        // USE = 0 hides the column; a column with no settings row stays shown.
                        if (ConvertTo.Int(rs[0]["USE"]) == 0) use = false;
                    }
                }
                // A column that is switched off by its ENABLECONFIGID, or whose function the user
                // may not view, is hidden whatever the form settings say.
                if (!DbUtils.GetTrueFalseByConfigID(colRow.ENABLECONFIGID) || !DbUtils.CanView(colRow.SFUNCTIONID)) use = false;
                if (!use) continue;
                if (gridCol.ColumnType == GridColumnType.ComboMenu)
                {
                    STABLEDESCRow refRow = colRow.REFTABLEID.Length > 0 ? Config.GetTableByID(colRow.REFTABLEID) : null;
                    // Lookup columns are shown as plain text, because the SELECT itself returns
                    // the referenced NAME.
                    gridCol.ColumnType = GridColumnType.TextBox;
                    if (refRow != null)
                    {
                        gridCol.RefTable = refRow.NAME;
                        // The quoted column in the grid's SELECT becomes the NAME of the referenced row.
                        dicReplace["\"" + colRow.NAME + "\""] = "(SELECT NAME FROM \"" + refRow.NAME + "\" WHERE ID = \"" + row.NAME + "\"." + colRow.NAME + ") AS " + colRow.NAME;
                    }
                }
                grMain.Columns.Add(gridCol);
            }
        }

        internal static GridColumnType GetColumnType(SCOLUMNRow colRow)
        {
            // Control types not listed here, including "Text", become text columns.
            switch (colRow.CONTROLTYPE)
            {
                case "Date": return GridColumnType.DateTime;
                case "Number": return GridColumnType.NumericUpDown;
                case "Lookup": return GridColumnType.ComboMenu;
                case "CheckBox": return GridColumnType.CheckBox;
            }
            return GridColumnType.TextBox;
        }

        private void OnGridCustomLoadData(object sender, CustomLoadDataArgs e)
        {
            // The SELECT is rebuilt only when some column is a lookup; otherwise the grid's own
            // SELECT is left as it is.
            if (dicReplace.Count > 0)
            {
                // Every column of the table, with the lookup columns as the names they refer to.
                if (tableColumns == null) tableColumns = Config.Db.GetTable("SELECT FIRST 0 * FROM \"" + row.NAME + "\"").Columns;
                string select = "";
                foreach (DataColumn c in tableColumns)
                {
                    string v;
                    // Each column becomes either its dicReplace sub-select or "A"."COL" qualified
                    // by the table name, so a table with ID and B (a lookup) yields "A"."ID",
                    // (SELECT NAME ...) AS B.
                    select += (select.Length > 0 ? ", " : "") + (dicReplace.TryGetValue("\"" + c.ColumnName + "\"", out v) ? v : "\"" + row.NAME + "\".\"" + c.ColumnName + "\"");
                }
                e.Select = select;
            }
            if (loai >= 0) e.And("LOAI = " + loai.ToString());
            if (filter.Length > 0) e.And(filter);
            string text = searchBox.Text.Trim();
            if (text.Length > 0)
            {
                e.And("(UPPER(NAME) LIKE @SEARCHTEXT)");
                // Search is case-insensitive and matches a substring of NAME: typing "abc" binds
                // %ABC%; the text is passed as a parameter rather than placed in the SQL.
                e.Command.Parameters.Add("@SEARCHTEXT", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = "%" + text.ToUpper() + "%";
            }
            // The default order applies only when e.OrderBy is still empty.
            if (sortBy.Length > 0 && e.OrderBy.Length == 0) e.OrderBy = sortBy;
        }

        private void OnGridInitNewRecord(No1DataGrid grid, object aeform)
        {
            if (loai >= 0 && aeform is IAddEditForm) ((IAddEditForm)aeform).SetValue("LOAI", loai);
        }

        private void ApplySearch()
        {
            // Runs on every keystroke, so each change of the search text reloads the grid through
            // OnGridCustomLoadData.
            grMain.RefreshData();
        }
        #endregion

        #region Filters
        /// <summary>The layout of a filter configuration (FILTERCONFIG): one row per filtered column.</summary>
        public static DataTable TaoGridTemplate()
        {
            // VALUE holds the saved preset of a filter, such as a date range name read by
            // CreateFilterControl; SORTORDER fixes the order of the inputs.
            return new DataTable("Data")
            {
                Columns = { { "NAME", typeof(string) }, { "ID", typeof(string) }, { "SORTORDER", typeof(int) }, { "VALUE", typeof(object) }, { "TREEVIEW", typeof(bool) } }
            };
        }

        /// <summary>
        /// Makes the filter inputs of a saved filter configuration in the panel, one caption and input
        /// per row whose column (by NAME, or by ID when the manager has no grid) is known: text, check
        /// box (three-state), lookup of the referenced table, date range (with its preset: "Hôm nay",
        /// "Tháng này"...). The manager's maps are rebuilt; returns each row's input.
        /// </summary>
        public static Dictionary<DataRow, INo1Control> BuildFilterControls(byte[] data, ref DataTable dtFilter, ref FilterManager filterManager,
            ref Panel pnlFilter, object toolTip, Dictionary<string, SCOLUMNRow> dic, bool filterOnTop, INo1Report report, string id)
        {
            Dictionary<DataRow, INo1Control> result = new Dictionary<DataRow, INo1Control>();
            // dtFilter always gets a fresh template, so a call with empty data leaves no filter
            // rows and the panel empties.
            dtFilter = TaoGridTemplate();
            if (data != null && data.Length > 0) ConvertTo.DataTable(data, dtFilter);
            if (filterManager == null) filterManager = new FilterManager();
            else filterManager.Maps.Clear();
            if (pnlFilter == null) pnlFilter = new Panel();
            pnlFilter.SuspendLayout();
            pnlFilter.Controls.Clear();
            int x = 5, y = 5, rowHeight = 0;
            dtFilter.DefaultView.Sort = "SORTORDER";
            foreach (DataRowView v in dtFilter.DefaultView)
            {
                DataRow r = v.Row;
                // Rows are matched by column NAME when the manager serves a grid and by column ID
                // otherwise; the dic passed in must be keyed the same way.
                string key = r[filterManager.DataGrid == null ? "ID" : "NAME"].ToString();
                SCOLUMNRow col;
                // Rows whose column is unknown, and columns with no filter control, add nothing to
                // the panel or to the manager.
                if (dic == null || !dic.TryGetValue(key, out col)) continue;
                Control ctl = CreateFilterControl(col, ConvertTo.String(r["VALUE"]));
                if (ctl == null) continue;
                Label lbl = new Label { Text = col.CAPTION + ":", AutoSize = true };
                FilterMap map = new FilterMap();
                map.Control = (INo1Control)ctl;
                map.Label = lbl;
                map.Field = col.NAME.Contains(".") || Config.GetTableByID(col.STABLEDESCID) == null ? col.NAME
                    : "\"" + Config.GetTableByID(col.STABLEDESCID).NAME + "\"." + col.NAME;
                filterManager.Maps.Add(map);
                result[r] = map.Control;
                int w = lbl.PreferredWidth + 5 + ctl.Width + 15;
                // Inputs flow left to right and wrap when the next one would pass the panel width
                // (at least 600). Example: each pair is 250 wide, x becomes 255 and then 505, and
                // the third pair (505 + 250 = 755 > 600) starts a new line at x = 5.
                if (filterOnTop && x > 5 && x + w > Math.Max(pnlFilter.Width, 600)) { x = 5; y += rowHeight + 5; rowHeight = 0; }
                lbl.Location = new Point(x, y + 3);
                ctl.Location = new Point(x + lbl.PreferredWidth + 5, y);
                pnlFilter.Controls.Add(lbl);
                pnlFilter.Controls.Add(ctl);
                rowHeight = Math.Max(rowHeight, ctl.Height);
                if (filterOnTop) x += w;
                else { y += ctl.Height + 5; rowHeight = 0; }
            }
            // An empty panel gets height 0 and is hidden, so the docked grid takes its space.
            pnlFilter.Height = pnlFilter.Controls.Count == 0 ? 0 : y + rowHeight + 5;
            pnlFilter.Visible = pnlFilter.Controls.Count > 0;
            pnlFilter.ResumeLayout();
            return result;
        }

        private static Control CreateFilterControl(SCOLUMNRow col, string value)
        {
            switch (col.CONTROLTYPE)
            {
                case "Text":
                    return new No1TextBox { Width = 150 };
                case "CheckBox":
                    // Three-state boxes start Indeterminate, neither checked nor unchecked.
                    return new No1CheckBox { AutoSize = true, ThreeState = true, CheckState = CheckState.Indeterminate };
                case "Lookup":
                    STABLEDESCRow refTable = Config.GetTableByID(col.REFTABLEID);
                    // A lookup whose referenced table is unknown gets no input, and its filter row
                    // is skipped.
                    if (refTable == null) return null;
                    No1LookupEdit lk = new No1LookupEdit { Width = 180 };
                    lk.LoadData(refTable.NAME);
                    return lk;
                case "Date":
                    FilterDateRange f = new FilterDateRange();
                    DateTime today = DateTime.Today;
                    switch (value)
                    {
                        case "Hôm nay": f.FromDate = today; f.ToDate = today; break;
                        // DayOfWeek counts from Sunday as 0, so the week runs Sunday to Saturday:
                        // on a Wednesday (3) it spans today-3 to today+3.
                        case "Tuần này": f.FromDate = today.AddDays(-(int)today.DayOfWeek); f.ToDate = today.AddDays(6 - (int)today.DayOfWeek); break;
                        // First day of the month to the day before the first of next month; on the
                        // 15th, AddDays(-14) gives the 1st.
                        case "Tháng này": f.FromDate = today.AddDays(1 - today.Day); f.ToDate = today.AddDays(1 - today.Day).AddMonths(1).AddDays(-1); break;
                        case "Năm nay": f.FromDate = new DateTime(today.Year, 1, 1); f.ToDate = new DateTime(today.Year, 12, 31); break;
                        // Runs from seven days before today through today; an unknown or empty
                        // preset leaves the dates as FilterDateRange sets them.
                        case "7 ngày gần nhất": f.FromDate = today.AddDays(-7); f.ToDate = today; break;
                        case "30 ngày gần nhất": f.FromDate = today.AddDays(-30); f.ToDate = today; break;
                    }
                    return f;
            }
            return null;
        }
        #endregion

        #region Commands
        /// <summary>GUI_EMAIL and GUI_SMS open the list to send to its rows (the Gửi button).</summary>
        public void ApplyOperation(MENU_OPERATION operation)
        {
            this.operation = operation;
            // The operation is kept so that OnSendClick can choose between email and SMS; the send
            // button is shown only for GUI_EMAIL and GUI_SMS.
            tsbSend.Visible = operation == MENU_OPERATION.GUI_EMAIL || operation == MENU_OPERATION.GUI_SMS;
            tsbSend.Text = operation == MENU_OPERATION.GUI_SMS ? "Gửi SMS" : "Gửi email";
        }

        /// <summary>Sends to the selected row: an email through the default mail program; no SMS gateway is set up here.</summary>
        private void OnSendClick(object sender, EventArgs e)
        {
            DataRow r = grMain.SelectedRow;
            if (r == null) return;
            if (operation == MENU_OPERATION.GUI_EMAIL)
            {
                // Tables without an EMAIL column open the mail program with an empty recipient.
                string to = r.Table.Columns.Contains("EMAIL") ? ConvertTo.String(r["EMAIL"]) : "";
                UiUtils.OpenDefaultEmailClient(to, "", "", "");
            }
            else Msg.ShowInfo("Chưa cấu hình dịch vụ gửi SMS");
        }

        private void OnRecycleClick(object sender, EventArgs e)
        {
            // Add and edit are disabled while the bin is shown, and restore is shown only then;
            // the grid is reloaded in the new mode.
            grMain.RecycleMode = tsbRecycle.Checked;
            tsbRestore.Visible = tsbRecycle.Checked;
            tsbAdd.Enabled = tsbEdit.Enabled = !tsbRecycle.Checked;
            grMain.RefreshData();
        }

        /// <summary>Lets the user tick the columns shown and their order (ColumnChooserForm over the table's columns).</summary>
        private void OnColumnsClick(object sender, EventArgs e)
        {
            // The menu is rebuilt on every click, so it lists the grid's current columns with
            // their current visibility.
            ContextMenuStrip m = new ContextMenuStrip();
            foreach (DataGridViewColumn c in grMain.GridView.Columns)
            {
                ToolStripMenuItem mi = new ToolStripMenuItem(c.HeaderText) { Checked = c.Visible, CheckOnClick = true, Tag = c };
                mi.CheckedChanged += (s, a) => ((DataGridViewColumn)((ToolStripMenuItem)s).Tag).Visible = ((ToolStripMenuItem)s).Checked;
                m.Items.Add(mi);
            }
            m.Show(toolbar, new Point(tsbColumns.Bounds.Left, tsbColumns.Bounds.Bottom));
        }

        private void OnExportExcelClick(object sender, EventArgs e)
        {
            UiUtils.ExportToExcel(grMain.GridView);
        }

        /// <summary>
        /// Reads a workbook chosen by the user: its first row names the columns, which the user maps
        /// to the table's columns (ExcelColumnMappingForm); each filled row becomes a new record.
        /// </summary>
        private void OnImportExcelClick(object sender, EventArgs e)
        {
            // Adding rights are checked against the grid's function when it has one, otherwise
            // against the table's function.
            if (!DbUtils.CanAdd(grMain.SelectFunctionId.Length > 0 ? grMain.SelectFunctionId : row.SFUNCTIONID)) { UiUtils.ShowNoRightsToAccess(); return; }
            using (OpenFileDialog d = new OpenFileDialog { Filter = "Excel|*.xls;*.xlsx|CSV|*.csv" })
            {
                if (d.ShowDialog(FindForm()) != DialogResult.OK) return;
                int n = ImportExcel(d.FileName);
                // -1 means the mapping dialog was cancelled, so nothing is reported or reloaded.
                if (n >= 0)
                {
                    Msg.ShowInfo("Đã nhập " + n + " dòng");
                    grMain.RefreshData();
                }
            }
        }

        /// <summary>Imports a workbook into the table after the user maps its columns; the number of rows added, or -1 when cancelled.</summary>
        public int ImportExcel(string fileName)
        {
            Workbook book = new Workbook();
            book.Open(fileName);
            // Only the first worksheet is read, and its row 0 holds the headers.
            Worksheet sheet = book.Worksheets[0];
            DataTable mapping = new DataTable("Data") { Columns = { { "EXCEL", typeof(string) }, { "DULIEU", typeof(string) } } };
            List<ImportColumn> columns = new List<ImportColumn>();
            foreach (No1GridColumn c in grMain.Columns)
                columns.Add(new ImportColumn(c.Caption, c.DbColumn, c.ColumnType == GridColumnType.NumericUpDown ? typeof(decimal)
                    : c.ColumnType == GridColumnType.DateTime ? typeof(DateTime) : typeof(string)));
            for (int col = 0; col <= sheet.Cells.MaxColumn; col++)
            {
                string name = sheet.Cells[0, col].StringValue;
                ImportColumn same = columns.Find(c => string.Equals(c.Caption, name, StringComparison.OrdinalIgnoreCase));
                // Headers that match a grid caption, ignoring case, are mapped in advance; the
                // rest start unmapped ("") for the user to choose.
                mapping.Rows.Add(name, same == null ? "" : same.Caption);
            }
            using (ExcelImport.ExcelColumnMappingForm form = new ExcelImport.ExcelColumnMappingForm(mapping, columns, null))
            {
                if (form.ShowDialog(FindForm()) != DialogResult.OK) return -1;
                DataTable data = form.ReadWorksheetData(sheet, columns, null, null);
                int n = 0;
                foreach (DataRow r in data.Rows)
                {
                    No1FieldMapper mapper = new No1FieldMapper { Table = row.NAME };
                    foreach (DataColumn c in data.Columns)
                    {
                        No1GridColumn gc = grMain.Columns.Find(g => g.DbColumn == c.ColumnName);
                        // Empty cells are left out unless their grid column forbids empty values;
                        // then they are passed as null together with that rule.
                        if (r.IsNull(c) && (gc == null || gc.AllowEmpty)) continue;
                        No1FieldMap m = new No1FieldMap { DataField = c.ColumnName, AllowEmpty = gc == null || gc.AllowEmpty, AllowDuplicate = gc == null || gc.AllowDuplicate };
                        m.Value = r.IsNull(c) ? null : r[c];
                        mapper.Maps.Add(m);
                    }
                    if (loai >= 0) mapper.Maps.Add(new No1FieldMap { DataField = "LOAI", Value = loai });
                    // The first row that fails to save ends the import; rows saved before it stay,
                    // and n counts only those.
                    if (!mapper.Update()) break;
                    n++;
                }
                return n;
            }
        }
        #endregion
    }
}
