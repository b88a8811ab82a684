/*
 * Extends the grid with a right-click menu for copying a cell or all rows, widening columns to
 * fill the view and choosing visible columns. It also saves and restores each grid's column layout
 * (name, width, visibility, display index) under its GUID key in a file below the startup folder,
 * draws zero-padded row numbers in the row header and filters a bound DataTable by free text. At
 * runtime EndInit calls RestoreLayout, which applies the stored layout and then clears
 * lockSaveLayout. After that, every column resize or reorder writes the layout back through
 * SaveLayout. Filter only has an effect after LoadDataSearchable has created the BindingSource.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using ElleTix.Sys;
using System.Collections;
using System.Text;
using ElleTix.MiscControl.Properties;

namespace ElleTix.Sys
{
    public partial class MiscDataGridView : DataGridView, ISupportInitialize
    {
        #region Built-in context menu
        /// <summary>
        /// Built lazily by CreateMenu on the first right-click, so it stays null until then unless
        /// assigned from outside.
        /// </summary>
        public ContextMenuStrip ContextMenuStripEx = null;
        /// <summary>
        /// Raised after the menu is created and before it is shown, so handlers can add, remove or
        /// change items first.
        /// </summary>
        event EventHandler mOnContextMenuShowing;
        public event EventHandler OnContextMenuShowing
        {
            add { mOnContextMenuShowing += value; }
            remove { mOnContextMenuShowing -= value; }
        }
        private ToolStripMenuItem itmCopyCell;
        private ToolStripMenuItem itmCopyRow;
        private ToolStripMenuItem itmAutoW;
        /// <summary>
        /// Columns the user chose to hide. SaveLayout writes each column's visibility from
        /// membership in this list, not from col.Visible.
        /// </summary>
        List<DataGridViewColumn> lstInvisible;
        /// <summary>
        /// Every grid shares this file: section "Grid", one key per grid built from its GUID.
        /// </summary>
        private String iniFile = Application.StartupPath + "\\Data\\grid.dat";
        #endregion

        #region properties
        private bool showBuiltinMenu = true;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(true)]
        public bool ShowBuildinMenu
        {
            get { return showBuiltinMenu; }
            set { showBuiltinMenu = value; }
        }

        private bool saveState = true;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(true)]
        public bool SaveState
        {
            get { return saveState; }
            set { saveState = value; }
        }

        #endregion

        public MiscDataGridView()
            : base()
        {
            AutoGenerateColumns = false;
            AllowUserToResizeRows = false;
            AllowUserToOrderColumns = true;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Each new instance gets a random key. A value assigned later through GUID replaces
            // it; without such a value the saved layout would be looked up under a different key
            // on every run.
            guid = System.Guid.NewGuid().ToString();
            RowPostPaint += new DataGridViewRowPostPaintEventHandler(MiscDataGridView_RowPostPaint);
            BackgroundColor = Color.White;
            BorderStyle = BorderStyle.Fixed3D;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            SetDoubleBuffered(this);
        }

        #region OVERRIDES

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The built-in menu appears only when ShowBuildinMenu is true and no classic
            // ContextMenu is attached.
            if (e.Button == MouseButtons.Right && showBuiltinMenu && ContextMenu == null)
            {
                if (ContextMenuStripEx == null) CreateMenu();
                if (mOnContextMenuShowing != null) mOnContextMenuShowing(this, new EventArgs());
                ContextMenuStripEx.Show(Cursor.Position);
            }
        }

        private void CreateMenu()
        {
            this.ContextMenuStripEx = new ContextMenuStrip();
            // Opening enables or disables the items for the current cell, selection and auto-size
            // mode each time the menu opens.
            ContextMenuStripEx.Opening += new System.ComponentModel.CancelEventHandler(ContextMenuStripEx_Opening);

            ToolStripMenuItem itm = new ToolStripMenuItem("Sao chép ô");
            itm.Image = Resources.copy;
            itmCopyCell = itm;
            itm.Click += new EventHandler(itmSaoChepO_Click);
            ContextMenuStripEx.Items.Add(itm);

            itm = new ToolStripMenuItem("Sao chép dòng");
            itm.Click += new EventHandler(itmSaoChepDong_Click);
            itm.Image = Resources.copy;
            itmCopyRow = itm;
            ContextMenuStripEx.Items.Add(itm);

            ContextMenuStripEx.Items.Add(new ToolStripSeparator());

            itm = new ToolStripMenuItem("Tự động dãn cột");
            itmAutoW = itm;
            itm.Click += new EventHandler(itmTuDongDan_Click);
            ContextMenuStripEx.Items.Add(itm);

            itm = new ToolStripMenuItem("Cột hiển thị");
            itm.Click += new EventHandler(itmCotHienThi_Click);
            ContextMenuStripEx.Items.Add(itm);

        }

        /// <summary>
        /// Each visible column is switched to DisplayedCells auto-size to measure its content, then
        /// fixed at that width. If the content is narrower than the available area, widths are
        /// scaled up in proportion and the last column takes the remainder. Example: w = 600 and
        /// widths 100 and 200 give sum 300 and scale 2. The first column becomes 200 and the last
        /// becomes 600 - 200 = 400.
        /// </summary>
        private void itmTuDongDan_Click(object sender, EventArgs e)
        {
            int sum = 0;
            Dictionary<DataGridViewColumn, int> lstColWidth = new Dictionary<DataGridViewColumn, int>();
            foreach (DataGridViewColumn col in Columns)
            {
                if (!col.Visible) continue;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                int width = col.Width;
                lstColWidth.Add(col, width);
                sum += width;
            }
            // Available width is the grid width minus the row headers and minus the second child
            // control's width when that control is visible.
            int w = this.Width - (RowHeadersVisible ? RowHeadersWidth : 0) - (this.Controls[1].Visible ? this.Controls[1].Width : 0);
            // If the content is already wider than the area, or there are no widths, scale stays 1
            // and columns keep their measured widths.
            decimal scale = (sum > w || sum == 0) ? 1 : (decimal)w / (decimal)sum;
            int i = 0;
            sum = 0;
            foreach (DataGridViewColumn col in lstColWidth.Keys)
            {
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                // Only the columns before the last are multiplied. Truncating to int loses pixels,
                // and the last column absorbs them by taking w - sum.
                if (i < lstColWidth.Keys.Count - 1)
                {
                    col.Width = (int)(lstColWidth[col] * scale);
                    sum += col.Width;
                }
                else
                {
                    // With scale 1 the last column keeps its measured width instead of being
                    // stretched.
                    col.Width = (scale > 1) ? w - sum : lstColWidth[col];
                }
                i++;
            }
        }

        /// <summary>
        /// Copies every row of the grid, not only the selected ones. The output is tab-separated,
        /// with a header line first and a trailing tab on each line. Columns follow collection
        /// order rather than display order, and hidden columns are skipped.
        /// </summary>
        private void itmSaoChepDong_Click(object sender, EventArgs e)
        {
            DataGridView grid = this;
            StringBuilder s = new StringBuilder();
            for (int i = 0; i < grid.Columns.Count; i++) if (grid.Columns[i].Visible) s.Append(grid.Columns[i].HeaderText + "\t");
            s.AppendLine();
            foreach (DataGridViewRow r in ((IEnumerable)grid.Rows))
            {
                for (int i = 0; i < grid.Columns.Count; i++)
                {
                    if (!grid.Columns[i].Visible) continue;
                    var o = r.Cells[i].FormattedValue;
                    var txt = o == null ? "" : o.ToString();
                    s.Append(txt + "\t");
                }
                s.AppendLine();
            }
            // Clipboard failures are swallowed, leaving the clipboard as it was.
            try
            {
                Clipboard.SetText(s.ToString());
            }
            catch { }
        }

        private void itmSaoChepO_Click(object sender, EventArgs e)
        {
            try
            {
                // A null formatted value is copied as empty text. The item is disabled in Opening
                // when there is no current cell.
                Clipboard.SetText(CurrentCell.FormattedValue == null ? "" : CurrentCell.FormattedValue.ToString());
            }
            catch { }
        }

        private void ContextMenuStripEx_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            itmCopyCell.Enabled = (CurrentCell != null);
            itmCopyRow.Enabled = SelectedRows.Count > 0;
            // Auto-widen is offered only when the grid does not auto-size its columns, because an
            // auto-size mode would override the widths set here.
            itmAutoW.Enabled = AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.None;
        }

        /// <summary>
        /// A reorder persists the layout immediately unless lockSaveLayout is set. Exceptions from
        /// the base handler or from saving are ignored.
        /// </summary>
        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            try
            {
                base.OnColumnDisplayIndexChanged(e);
                SaveLayout();
            }
            catch { }
        }

        /// <summary>
        /// Same as reordering: every width change writes the whole layout again, subject to the
        /// lock.
        /// </summary>
        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            try
            {
                base.OnColumnWidthChanged(e);
                SaveLayout();
            }
            catch { }
        }
        #endregion
        public void ShowColumns()
        {
            // The dialog receives the current hidden-column list. On OK its own list replaces it,
            // and the layout is written once.
            ColumnChooser frmChonCot = new ColumnChooser(this, lstInvisible);
            // The lock is lifted when the dialog returns OK. After a cancel the previous lock
            // state is put back.
            bool prevLockSaveLayout = lockSaveLayout;
            lockSaveLayout = true;
            if (frmChonCot.ShowDialog() == DialogResult.OK)
            {
                lockSaveLayout = false;
                lstInvisible = frmChonCot.lst;
                SaveLayout();
            }
            else lockSaveLayout = prevLockSaveLayout;
        }


        /// <summary>
        /// Does nothing when SaveState is false. If two columns share a name, a message is shown
        /// and the method returns with lockSaveLayout unchanged. With its initial true value, no
        /// layout is then saved for this grid.
        /// </summary>
        public void RestoreLayout()
        {
            if (!saveState) return;
            lstInvisible = new List<DataGridViewColumn>();
            // Saved widths are applied only when AutoSizeColumnsMode is None.
            bool isAutoSize = AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.None;
            try
            {
                //Check allow FieldName
                Dictionary<string, DataGridViewColumn> colDict = new Dictionary<string, DataGridViewColumn>();
                foreach (DataGridViewColumn col in Columns)
                {
                    if (!colDict.ContainsKey(col.Name)) colDict.Add(col.Name, col); else
                    {
                        Msg.ShowInfo("Trùng Field '" + col.Name + "'");
                        return;
                    }
                }

                lockSaveLayout = true;
                // The key is the GUID with its hyphens removed.
                String strlayout = IniFile.GetString(iniFile, "Grid", guid.Replace("-", ""));
                List<Pair> layout = new List<Pair>();

                if (strlayout.Length > 0)
                {
                    // SaveLayout writes groups of four fields: name, width, visible, display
                    // index, all joined by '|'. Example: "A|80|True|1|B|120|False|0" yields two
                    // entries. Integer division ignores an incomplete trailing group, and an entry
                    // whose Pair constructor throws is skipped.
                    String[] array = strlayout.Split('|');

                    for (int i = 0; i < array.Length / 4; i++)
                    {
                        try
                        {
                            Pair p = new Pair(array, i * 4);
                            layout.Add(p);
                        }
                        catch { }
                    }
                }
                // Each DisplayIndex assignment shifts other columns, so the order given by
                // PairComparer affects the final arrangement.
                layout.Sort(new PairComparer());

                foreach (Pair entry in layout)
                {
                    // Entries for names no longer in the grid, or with an index outside
                    // 0..Columns.Count-1, are ignored.
                    if (colDict.ContainsKey(entry.fieldName) && entry.displayIndex >= 0 && entry.displayIndex < Columns.Count)
                    {
                        DataGridViewColumn col = colDict[entry.fieldName];
                        col.Visible = entry.visible;
                        if (!entry.visible)
                        {
                            lstInvisible.Add(col);
                        }
                        col.DisplayIndex = entry.displayIndex;
                        if (isAutoSize) col.Width = entry.colWidth;
                    }
                }
                // This is the only place RestoreLayout unlocks saving. An exception before this
                // point leaves the lock set.
                lockSaveLayout = false;
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the whole entry from every column in collection order, for example
        /// "Name|120|True|0|Code|80|False|1". Visibility comes from lstInvisible. Any exception,
        /// including a missing list, leaves the stored entry unchanged.
        /// </summary>
        private void SaveLayout()
        {
            try
            {
                if (lockSaveLayout || !saveState) return;
                String strlayout = "";

                for (int i = 0; i < Columns.Count; i++)
                {
                    DataGridViewColumn col = Columns[i];
                    if (strlayout.Length > 0) strlayout += "|";
                    strlayout = strlayout + col.Name + "|" + col.Width.ToString() + "|" + (!lstInvisible.Contains(col)).ToString() + "|" + col.DisplayIndex;
                }
                IniFile.WriteString(iniFile, "Grid", guid.Replace("-", ""), strlayout);
            }
            catch { }

        }

        private void itmCotHienThi_Click(object sender, EventArgs e)
        {
            ShowColumns();
        }

        /// <summary>
        /// Starts true so width and order changes made during initialization, before RestoreLayout
        /// runs, do not overwrite the stored layout.
        /// </summary>
        private bool lockSaveLayout = true;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Any click in the grid closes the built-in menu if it is open.
            if (ContextMenuStripEx != null && ContextMenuStripEx.Visible) ContextMenuStripEx.Hide();
        }

        public bool HasRowSelected
        {
            get
            {
                return SelectedRows.Count > 0;
            }
        }

        /// <summary>
        /// Returns the DataRow behind the first entry of SelectedRows, or null when nothing is
        /// selected. The rows are expected to be bound to DataRowView items.
        /// </summary>
        public DataRow SelectedRow
        {
            get
            {
                if (SelectedRows.Count == 0) return null;
                return (SelectedRows[0].DataBoundItem as DataRowView).Row;
            }
        }

        #region Double buffered - improve FPS cua grid hon***
        /// <summary>
        /// DoubleBuffered is protected on Control, so it is set through reflection. The step is
        /// skipped in terminal server sessions.
        /// </summary>
        private void SetDoubleBuffered(Control c)
        {
            if (SystemInformation.TerminalServerSession)
                return;

            PropertyInfo aProp = typeof(Control).GetProperty(
                "DoubleBuffered",
                BindingFlags.NonPublic | BindingFlags.Instance);

            aProp.SetValue(c, true, null);
        } 
        #endregion

        /// <summary>
        /// Draws a 1-based row number padded with zeros to the digit count of RowCount. With
        /// RowCount 120, row index 4 is drawn as "005". The header is widened to the text width
        /// plus 20 when narrower. The text starts 15 pixels from the row's left edge and is centred
        /// vertically.
        /// </summary>
        private void MiscDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!RowHeadersVisible) return;
            string s = (e.RowIndex + 1).ToString();
            while (s.Length < RowCount.ToString().Length) s = "0" + s;
            SizeF size = e.Graphics.MeasureString(s, Font);
            if (RowHeadersWidth < (int)(size.Width + 20)) RowHeadersWidth = (int)(size.Width + 20);
            Brush b = SystemBrushes.ControlText;
            e.Graphics.DrawString(s, Font, b, e.RowBounds.Location.X + 15,
                                      e.RowBounds.Location.Y + ((e.RowBounds.Height - size.Height) / 2f));
        }

        #region cellformat
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // In full-row selection the current cell gets its own selection back colour, so it
            // stands out within the highlighted row.
            if (SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                DataGridViewCell cell = CurrentCell;
                if (cell != null && e.RowIndex == cell.RowIndex && e.ColumnIndex == cell.ColumnIndex)
                {
                    e.CellStyle.SelectionBackColor = Color.FromArgb(184, 106, 55);
                }
            }
            base.OnCellFormatting(e);
        } 
        #endregion

        private string guid = "";
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string GUID
        {
            get { return guid; }
            set { guid = value; }
        }

        #region Delete selected rows
        /// <summary>
        /// In cell and row-header modes, the distinct row indices of the selected cells are
        /// collected and removed from highest to lowest. This keeps earlier removals from shifting
        /// indices still pending: rows 2 and 5 are removed as 5, then 2. Column selection modes
        /// remove nothing.
        /// </summary>
        public void DeleteSelectedRows()
        {
            switch (SelectionMode)
            {
                case DataGridViewSelectionMode.CellSelect:
                case DataGridViewSelectionMode.RowHeaderSelect:
                    SortedList<int, int> sortedRows = new SortedList<int, int>();
                    foreach (DataGridViewCell cell in SelectedCells)
                    {
                        if (cell.RowIndex < 0) continue;
                        if (sortedRows.ContainsKey(cell.RowIndex)) continue;
                        sortedRows.Add(cell.RowIndex, cell.RowIndex);
                    }
                    for (int i = sortedRows.Keys.Count - 1; i >= 0; i--)
                        Rows.RemoveAt(sortedRows.Keys[i]);
                    break;
                case DataGridViewSelectionMode.FullRowSelect:
                    foreach (DataGridViewRow r in SelectedRows)
                        Rows.Remove(r);
                    // After removal, the row of the current cell is selected again so a row stays
                    // highlighted.
                    if (CurrentCell != null && CurrentCell.RowIndex >= 0) Rows[CurrentCell.RowIndex].Selected = true;
                    break;
            }

        } 
        #endregion


        private bool autoColSize = false;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(false)]
        public bool AutoColSize { get { return autoColSize; } set { autoColSize = value; } }

        #region auto size
        protected override void OnResize(EventArgs e)
        {
            try
            {
                base.OnResize(e);
                // With AutoColSize on, every resize rescales the columns to the new width. Errors
                // are ignored.
                if (AutoColSize) AutoSizeDetail();
            }
            catch { }
        } 
        #endregion

        /// <summary>
        /// Expects the row at index to be bound to a DataRowView.
        /// </summary>
        public DataRow GetDataRow(int index)
        {
            return (Rows[index].DataBoundItem as DataRowView).Row;
        }


        /// <summary>
        /// Scales all columns, hidden ones included, in proportion to fill the width minus 20
        /// pixels and the row headers. Example: w = 400 and widths 100 and 100 make each column
        /// 200. Integer division truncates each width.
        /// </summary>
        private void AutoSizeDetail()
        {
            int w = this.Width - 20 - RowHeadersWidth;
            int sum = 0;
            for (int i = 0; i < Columns.Count; i++) sum += Columns[i].Width;
            for (int i = 0; i < Columns.Count; i++) Columns[i].Width = Columns[i].Width * w / sum;
        }


        private ToolStripButton editButton;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Toolbar"),
        Description("Button for editting selected record")]
        public ToolStripButton EditButton
        {
            get { return editButton; }
            set
            {
                editButton = value;
            }
        }

        private ToolStripButton deleteButton;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Toolbar"),
        Description("Button for deleting selected record")]
        public ToolStripButton DeleteButton
        {
            get { return deleteButton; }
            set
            {
                deleteButton = value;
            }
        }

        private BindingSource bs;
        private DataTable dtSource;
        /// <summary>
        /// An unnamed table is named "dt", and a table outside any DataSet is placed in a new one.
        /// The BindingSource then binds to the DataSet with the table name as DataMember. dtSource
        /// keeps the table so Filter can add its search column.
        /// </summary>
        public void LoadDataSearchable(DataTable value)
        {
            bs = new BindingSource();
            dtSource = value;
            if (value.TableName == null || value.TableName.Length == 0) value.TableName = "dt";
            if (value.DataSet == null)
            {
                DataSet ds = new DataSet();
                ds.Tables.Add(value);
            }
            bs.DataSource = value.DataSet;
            bs.DataMember = dtSource.TableName;
            DataSource = bs;

        }

        /// <summary>
        /// Handlers receive the filter expression by reference and may replace or extend it before
        /// it is applied.
        /// </summary>
        public delegate void OnCustomFilterHandler(ref String filter);
        event OnCustomFilterHandler mOnCustomFilter;
        public event OnCustomFilterHandler OnCustomFilter
        {
            add { mOnCustomFilter += value; }
            remove { mOnCustomFilter -= value; }
        }

        private string filter = "";
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DefaultValue("")]
        public String Filter
        {
            get { return filter; }
            set
            {
                // The stored text has already passed through DbUtils.LoaiBoDauTiengViet, matching
                // the search column built below.
                filter = DbUtils.LoaiBoDauTiengViet(value);
                if (bs != null)
                {
                    // An empty search clears the text filter; the expression becomes whatever the
                    // custom handlers set, or empty.
                    if (value.Length == 0)
                    {
                        string s = "";
                        if (mOnCustomFilter != null) mOnCustomFilter(ref s);
                        bs.Filter = s;
                    }
                    else
                    {
                        // The search column is added and filled only once. Values are not
                        // recomputed for rows added or columns shown later.
                        if (dtSource.Columns["_FILTERCOLUMN"] == null)
                        {
                            string sep = "!@!##";
                            dtSource.Columns.Add("_FILTERCOLUMN", typeof(String));
                            foreach (DataRow r in dtSource.Rows)
                            {
                                if (r.RowState == DataRowState.Deleted) continue;
                                string s = "";
                                foreach (DataGridViewColumn col in Columns)
                                {
                                    // Only visible text-box columns contribute, taking the values
                                    // bound through DataPropertyName.
                                    if (col is DataGridViewTextBoxColumn && col.Visible)
                                    {
                                        if (s.Length > 0) s += sep;
                                        s += r[col.DataPropertyName].ToString();
                                    }
                                }
                                r["_FILTERCOLUMN"] = DbUtils.LoaiBoDauTiengViet(s);
                            }
                        }
                        try
                        {
                            // Single quotes are doubled for the expression syntax. Searching a'b
                            // produces _FILTERCOLUMN LIKE '%a''b%'. Errors from an invalid
                            // expression are ignored and the previous filter stays.
                            string s = "_FILTERCOLUMN LIKE '%" + filter.Replace("'", "''") + "%'";
                            if (mOnCustomFilter != null) mOnCustomFilter(ref s);
                            bs.Filter = s;
                            // After filtering, only the first remaining row is selected.
                            if (Rows.Count > 0)
                            {
                                ClearSelection();
                                Rows[0].Selected = true;
                                if (!Rows[0].Visible) FirstDisplayedScrollingRowIndex = Rows[0].Index;
                            }
                        }
                        catch { }
                    }
                }
            }
        }
        public bool SelectRandomPos()
        {
            if (Rows.Count == 0) return false;
            // A new Random is created on each call. The method returns false without changing the
            // selection when the grid is empty.
            Random r = new Random();
            int index = r.Next(0, Rows.Count);
            ClearSelection();
            Rows[index].Selected = true;
            return true;
        }
        protected override void OnSelectionChanged(EventArgs e)
        {
            // The linked toolbar buttons are enabled only while at least one row is selected.
            if (editButton != null) editButton.Enabled = SelectedRows.Count > 0;
            if (deleteButton != null) deleteButton.Enabled = SelectedRows.Count > 0;
            base.OnSelectionChanged(e);
        }
        #region ISupportInitialize Members

        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
            //Do nothing.
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            // Runs only at runtime outside a designer host. Numeric columns take their
            // DecimalLength from MiraRix.GetDecimalPlaces for their DataPropertyName when that
            // value is zero or more. RestoreLayout then applies the stored layout and enables
            // saving.
            if (!UiUtils.IsControlDesignerHosted(this) && LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                foreach (DataGridViewColumn col in Columns)
                {
                    if (col is NumericDataGridViewColumn)
                    {
                        int dc = MiraRix.GetDecimalPlaces(col.DataPropertyName);
                        if (dc >= 0) ((NumericDataGridViewColumn)col).DecimalLength = dc;
                    }
                }
                RestoreLayout();
            }
        }
        #endregion
    }
}
