/*
 * Hosts a SQL query editor whose text runs on a separate thread, with each result table shown in
 * its own read-only grid tab. The constructor works from the configured active database, labels
 * the toolbar with its name and server, shows toolbar items by an integer level, and builds the
 * SqlQueryHelper that running a query depends on. ApplyBusyState, AppendLog and AddResultTab
 * re-post themselves through Invoke when called off the UI thread, so another thread can call
 * them. Grids share one context menu, and pressing G in the newest grid opens a column finder that
 * moves the current cell on close.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys.Ts;
using ElleTix.Utils;

namespace App.Backup
{
    internal partial class BackupPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// c acts as a level. Above 1 it shows lastUpdated, at 3 or more it also shows keyBindings,
        /// refreshButton and refreshTimer, and at exactly 4 it swaps two images and sets isEnabled.
        /// With no active database it returns early, leaving queryHelper null so running a query
        /// does nothing.
        /// </summary>
        public BackupPanel(int c)
        {
            InvokeExternalInitializer();
            components = null;
            isEnabled = false;
            hasErrors = false;
            previewImage = "";
            footerNote = "";

            InitializeComponent();

            if (ElleTix.Sys.Config.ActiveDatabase == null)
                return;

            database = CopyDatabase(ElleTix.Sys.Config.ActiveDatabase);
            TryConnectDatabase(database);
            // Appends the database name to the menu caption and the server name to the itemList
            // caption, keeping the designer text as a prefix.
            SetToolStripItemText(menuSource, ConcatStrings(GetToolStripItemText(menuSource), GetDatabaseName(ElleTix.Sys.Config.ActiveDatabase)));
            SetToolStripItemText(itemList, ConcatStrings(GetToolStripItemText(itemList), GetDatabaseServerName(ElleTix.Sys.Config.ActiveDatabase)));
            SetToolStripItemVisible(lastUpdated, (c>1));
            SetToolStripButtonChecked(logDatabase, ElleTix.Db.Database.WriteLogFile);
            SetToolStripItemVisible(keyBindings, (c >=3));
            SetToolStripItemVisible(refreshButton, (c >=3));
            SetToolStripItemVisible(refreshTimer, (c >=3));

            if (c== 4)
            {
                SetToolStripItemImage(keyBindings, GetResourceSeven());
                SetToolStripItemImage(refreshButton, GetResourceEight());
                isEnabled = true;
            }

            // Built last, so it exists only when the database setup above has run.
            queryHelper = new ElleTix.Sys.GUI.SqlQueryHelper((FastColoredTextBoxNS.FastColoredTextBox)queryEditor, (ElleTix.Db.Database)database, (System.Windows.Forms.ImageList)iconList);
        }

        /// <summary>
        /// Besides loading the text, it sets hasErrors, which makes every grid created afterwards
        /// use full-row selection.
        /// </summary>
        public void SetQueryText(string c)
        {
            SetControlVisible(headerBrush, false);
            SetControlVisible(cancelButton, false);
            SetControlText(queryEditor, c);
            hasErrors = true;
        }
        /// <summary>
        /// True enables export and save and hides clear, and false does the reverse. Off the UI
        /// thread, it re-invokes itself with the same argument.
        /// </summary>
        private void ApplyBusyState(System.Boolean c)
        {
            if (!IsControlInvokeRequired(this))
            {
                SetToolStripItemEnabled(exportButton2, c);

                SetToolStripItemEnabled(saveButton, c);
                SetToolStripItemVisible(clearButton, !(c));
            }
            else
                InvokeControlDelegate(this, new SetBusyCallback(ApplyBusyState), new object[] { c });
        }
        private void OnRunQueryClicked(System.Object c, System.EventArgs e)
        {
            System.Threading.Thread t;
            string s;
            bool cN;
            int g;

            if (queryHelper == null)
                return;
            SetTabControlSelectedTab(gridSource, closingTab);

            // Removes pages from count-2 down to 0, keeping only the last page. Going backwards
            // keeps the remaining indices valid. With 4 pages it removes 2, 1 and 0, and with a
            // single page g is -1 and nothing is removed.
            g = GetTabPageCount(GetTabControlTabPages(gridSource)) - 2;
            while (g >= 0)
            {
                RemoveTabPageAt(GetTabControlTabPages(gridSource), g);
                g--;
            }

            ApplyBusyState(false);
            // An empty message clears the log and resets its colour to white.
            AppendLog("", false);

            t = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ExecuteSqlScript));

            // Selected text takes priority over the whole editor text.
            if (GetStringLength(GetEditorSelectedText(queryEditor)) > 0)
                s = (string)GetEditorSelectedText(queryEditor);
            else
                s = (string)GetControlText(queryEditor);

            // Text without spaces gets a shortcut. A table name becomes "SELECT * FROM name", and
            // "OrdersID" is cut to "Orders", which is wrapped the same way when that is a table.
            // The length check keeps a bare "ID" from being cut to nothing.
            cN = StringContains(s, " ");
            if (!cN)
            {
                if (IsEntryMatch(((ElleTix.Sys.GUI.SqlQueryHelper)queryHelper).TableNames, s))
                {
                    s = (string)ConcatStrings("SELECT * FROM ", s);
                }
                else if (StringEndsWith(s, "ID") && GetStringLength(s) > 2)
                {
                    s = (string)StringSubstring(s, 0, GetStringLength(s) - 2);
                    if (IsEntryMatch(((ElleTix.Sys.GUI.SqlQueryHelper)queryHelper).TableNames, s))
                        s = (string)ConcatStrings("SELECT * FROM ", s);
                }
            }

            // ExecuteSqlScript receives the final text as its thread argument.
            StartThreadWithArg(t, s);
        }
        /// <summary>
        /// Non-empty text is appended with a newline. The colour is set on every call, red when e
        /// is true, so a later message without e turns the log white again.
        /// </summary>
        private void AppendLog(string c, bool e)
        {
            if (!IsControlInvokeRequired(this))
            {
                if (GetStringLength(c) != 0)
                    SetControlText(logBox, ConcatThree(GetControlText(logBox), c, GetNewLine()));
                else
                    SetControlText(logBox, "");

                SetControlBackColor(logBox, e ? GetRedColor() : GetWhiteColor());
            }
            else
                InvokeControlDelegate(this, new AppendLogCallback(AppendLog), new object[] { c, e });
        }
        /// <summary>
        /// e numbers the tab caption, giving for example "Table 3". g is only carried through the
        /// re-invoke.
        /// </summary>
        private void AddResultTab(System.Data.DataTable c, int e, int g)
        {
            System.Windows.Forms.TabPage tpAt;
            System.Windows.Forms.DataGridView dt;
            if (!IsControlInvokeRequired(this))
            {
                tpAt = new System.Windows.Forms.TabPage((string)ConcatStrings("Table ", e.ToString()));
                // Inserted before the last page, so that page stays at the end, where the clearing
                // loop expects it.
                InsertTabPage(GetTabControlTabPages(gridSource), GetTabPageCount(GetTabControlTabPages(gridSource)) - 1, tpAt);
                dt = new System.Windows.Forms.DataGridView();
                if (hasErrors)
                    dt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                dt.AllowUserToAddRows = false;
                SetAllowUserToDeleteRows(dt, false);
                SetGridReadOnly(dt, true);
                // Handling DataError at all stops the grid from raising its default error dialog.
                dt.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(OnDataError);
                SetBackgroundColor(dt, GetWhiteColor());
                dt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                dt.ReadOnly = true;
                SetAllowUserToResizeRows(dt, false);
                dt.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(PaintRowNumber);
                dt.KeyDown += new System.Windows.Forms.KeyEventHandler(CopyGridSelectionOnKeyDown);
                AddControlToCollection(GetControlControls(tpAt), dt);
                dt.Dock = System.Windows.Forms.DockStyle.Fill;
                dt.DataSource = c;
                SetNullValue(GetDefaultCellStyle(dt), null);
                dt.KeyDown +=
                    new System.Windows.Forms.KeyEventHandler(OnGridKeyDown);
                // Every grid shares the control in backColor as its context menu.
                dt.ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip) backColor;
                // Only the most recently added grid becomes activeGrid, which the G shortcut and
                // the column finder use.
                activeGrid = dt;
                AddCellMouseDownHandler(dt, new System.Windows.Forms.DataGridViewCellMouseEventHandler(OnCellMouseDown));
            }
            else
                InvokeControlDelegate(this, new AddResultTabCallback(AddResultTab), new object[] { c, e, g });
        }

        /// <summary>
        /// The handler is attached to every grid, but it reacts only when activeGrid has focus, so
        /// grids in older tabs ignore G.
        /// </summary>
        private void OnGridKeyDown(object c, System.Windows.Forms.KeyEventArgs e)
        {
            if (GetKeyCode(e) != System.Windows.Forms.Keys.G)
                return;
            if (!IsControlFocused(activeGrid))
                return;

            ColumnFinder.ColumnFinderForm g = new ColumnFinder.ColumnFinderForm((System.Windows.Forms.DataGridView)activeGrid);
            SetFormOwner(g, FindParentForm(this));
            AddFormClosedHandler(g, new System.Windows.Forms.FormClosedEventHandler(OnGridFormClosed));

            ShowControl(g);
        }
        /// <summary>
        /// Looks for a column whose header equals the finder's SelectedColumnName. With no current
        /// cell it scrolls that column to the first displayed position and keeps scanning.
        /// Otherwise it moves the current cell to that column in the same row and stops. With no
        /// match nothing changes.
        /// </summary>
        private void OnGridFormClosed(System.Object c, System.Windows.Forms.FormClosedEventArgs e)
        {
            int r;

            r = 0;
            while (r < GetCollectionCount(GetGridColumns(activeGrid)))
            {
                if (AreStringsEqual(GetColumnHeaderText(GetColumnAt(GetGridColumns(activeGrid), r)), (c as ColumnFinder.ColumnFinderForm).SelectedColumnName))
                {
                    if (GetCurrentCell(activeGrid) == null)
                    {
                        SetFirstDisplayedColumnIndex(activeGrid, r);
                    }
                    else
                    {
                        SetCurrentCell(activeGrid, GetCellAt(GetRowCells(GetRowAt(GetGridRows(activeGrid), GetCellRowIndex(GetCurrentCell(activeGrid)))), r));
                        return;
                    }
                }
                r++;
            }
        }

        /// <summary>
        /// Copies c to the clipboard and discards any exception from the copy.
        /// </summary>
        private void TryExecuteSql(string c)
        {
            try
            {
                CopyTextToClipboard(c);
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Any button other than left stores the clicked column's header text in previewImage, or
        /// an empty string for the row-header column (index below 0).
        /// </summary>
        private void OnCellMouseDown(object c, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (GetMouseButton(e) != System.Windows.Forms.MouseButtons.Left)
            {
                if (GetMouseColumnIndex(e) < 0)
                    previewImage = "";
                else
                    previewImage = GetColumnHeaderText(GetColumnAt(GetGridColumns(c), GetMouseColumnIndex(e)));
                return;
            }

            // Header clicks, which have an index of -1, are ignored, and a left click on a data
            // cell makes it the current cell.
            if (GetMouseColumnIndex(e) < 0 || GetMouseRowIndex(e) < 0)
                return;

            SetCurrentCell((System.Windows.Forms.DataGridView)c, GetCellAt(GetRowCells(GetRowAt(GetGridRows((System.Windows.Forms.DataGridView)c), GetMouseRowIndex(e))), GetMouseColumnIndex(e)));
        }
        private void OnDataError(object c, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
