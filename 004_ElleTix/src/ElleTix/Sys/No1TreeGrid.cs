/*
 * Combines a tree (tvMain), a data grid (grMain) and a strip of reference tab pages (tabRef) in
 * one user control. The constructor wires mouse, key, drag-drop and focus events on the grid and
 * tree. It also gives the grid a before-load action that reloads combo-menu columns and an
 * after-filter hook that refreshes the summary band. LoadReferences reads the table metadata for
 * tables whose columns point at the grid's table and adds tab pages for them. Entering the tree
 * loads the selected category's items unless the recycle view is active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using DbMapping;
using InputMethod;
using ElleTix.Db;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    public partial class No1TreeGrid : UserControl, ISupportInitialize
    {
        public No1TreeGrid()
        {
            components = null;
            initialized = true;
            isBound = true;
            filterText = "";
            InitializeComponent();
            // The settings button is shown only when the database config reports a development
            // setup.
            btnSettings.Visible = DbConfig.IsDev;

            grMain.GetDataGridView().MouseMove += OnGridMouseMove;
            grMain.GetDataGridView().KeyDown += OnSearchKeyDown;
            tvMain.tvMain.KeyDown += OnSearchKeyDown;
            grMain.GetDataGridView().MouseDown += RememberMouseLocation;
            tvMain.tvMain.DragOver += OnTreeDragOver;
            tvMain.tvMain.DragDrop += OnTreeDragDrop;
            tvMain.tvMain.Enter += OnTreeSelectionChanged;
            tvMain.tvMain.MouseUp += OnTreeMouseUpIgnored;
            grMain.AllowQuickFilter = true;
            // ConvertComboColumns is handed to the grid as its before-load action, so combo-menu
            // columns get fresh item lists around each load.
            grMain.SetBeforeLoad(new No1DataGrid.DeferredActionHandler(ConvertComboColumns));
            grMain.AfterFilter += UpdateBandVisibility;
            grMain.GridGuid = Guid.NewGuid().ToString();

            // Key presses typed into the filter box are passed through a TypingEngine built on
            // that same text box.
            TypingEngine engine = new TypingEngine(FilterTextBox.TextBox);
            FilterTextBox.TextBox.KeyPress += engine.OnKeyPress;
        }

        /// <summary>
        /// Builds the reference tabs for the grid's table; loai is kept in ItemKind, and dtConfig
        /// may be null, which skips caption overrides.
        /// </summary>
        public void LoadReferences(DataTable dtRefConfig, DataTable dtConfig, int loai)
        {
            configTable = dtConfig;
            ItemKind = loai;
            string tableName = grMain.Table.ToString();
            List<string> tableIds = new List<string>();
            // Returns one row per column whose REFTABLEID is the grid's table, so a table with two
            // such columns appears twice; single quotes in the table name are doubled.
            string sqlGetTabGroupTableId = "SELECT TABLETYPE, SCOLUMN.NAME AS COLNAME, MASTERTABLEID, STABLEDESC.ID, STABLEDESC.NAME, STABLEDESC.DESCRIPTION, STABLEDESC.NOTE " +
                "FROM SCOLUMN " +
                "INNER JOIN STABLEDESC ON STABLEDESC.ID = SCOLUMN.STABLEDESCID " +
                "WHERE REFTABLEID = (SELECT ID FROM STABLEDESC WHERE NAME = '" + tableName.Replace("'", "''") + "') ORDER BY DESCRIPTION";
            DataTable dtCols = Config.DbAccess.GetDataTable(sqlGetTabGroupTableId);
            foreach (DataRow dr in dtCols.Rows)
            {
                string tableId = dr["ID"].ToString();
                // Each referencing table is handled once, and 'pages' below gathers all of its
                // column rows from the query result.
                if (tableIds.Contains(tableId)) continue;
                tableIds.Add(tableId);
                TABLE_TYPE tabletype = (TABLE_TYPE)Convert.ToInt32(dr["TABLETYPE"]);
                // Link tables never get a tab.
                if (tabletype == TABLE_TYPE.LINK) continue;
                DataRow[] pages = dtCols.Select("ID='" + tableId + "'");
                STABLEDESCRow fRow = new STABLEDESCRow(dr);
                // For a detail table whose master is another table, the master's description is
                // used and one page is added per list form (FORMTYPE 0) of the master; if any page
                // was added, the table is done.
                if (tabletype == TABLE_TYPE.DETAIL)
                {
                    string masterTableId = dr["MASTERTABLEID"].ToString();
                    STABLEDESCRow masterTable = (STABLEDESCRow)Config.GetTableById(masterTableId);
                    if (masterTable != null)
                    {
                        if (masterTable.NAME == tableName)
                        {
                            fRow.DESCRIPTION = fRow.DESCRIPTION;
                        }
                        else
                        {
                            fRow.DESCRIPTION = masterTable.DESCRIPTION;
                            bool isAdd = false;
                            foreach (SFORMRow form in Config.FormRows.Values)
                            {
                                if (form.FORMTYPE == 0 && form.STABLEDESCID == masterTable.ID)
                                {
                                    string title = UiUtils.UpperFirstChar(form.NAME);
                                    AddTabPage(title, fRow, pages, form.LOAI, dtRefConfig);
                                    isAdd = true;
                                }
                            }
                            if (isAdd) continue;
                        }
                    }
                    // Otherwise a non-empty CAPTION configured for this table ID replaces the
                    // description.
                    if (dtConfig != null)
                    {
                        DataRow[] pageDt = dtConfig.Select("TABLEID='" + tableId + "'");
                        if (pageDt.Length > 0)
                        {
                            string caption = pageDt[0]["CAPTION"].ToString();
                            if (caption.Length > 0)
                                fRow.DESCRIPTION = caption;
                        }
                    }
                }
                // Falls back to pages for the list forms bound to the table itself, or to one page
                // titled from its description with loai -1.
                bool isAdded = false;
                foreach (SFORMRow form in Config.FormRows.Values)
                {
                    if (form.FORMTYPE == 0 && form.STABLEDESCID == fRow.ID)
                    {
                        string title = UiUtils.UpperFirstChar(form.NAME);
                        AddTabPage(title, fRow, pages, form.LOAI, dtRefConfig);
                        isAdded = true;
                    }
                }
                if (!isAdded)
                {
                    string note = UiUtils.UpperFirstChar(dr["DESCRIPTION"].ToString());
                    AddTabPage(note, fRow, pages, -1, dtRefConfig);
                }
            }
            // With exactly one page the right panel is collapsed; with zero or several it stays
            // open.
            if (tabRef.Pages.Count != 1) return;
            splitterRight.Panel2Collapsed = true;
        }

        /// <summary>
        /// The page Tag carries the table, its column rows and loai. The page starts hidden when
        /// dtRefConfig has a matching row, e.g. table 5 with loai -1 checks "ID='5' AND LOAI = -1".
        /// </summary>
        private void AddTabPage(string title, STABLEDESCRow table, DataRow[] dtRows, int loai, DataTable dtRefConfig)
        {
            KryptonPage tabLink = new KryptonPage();
            tabLink.Tag = new Item(table, dtRows, loai);
            tabLink.Text = title;
            tabRef.Pages.Add(tabLink);
            if (dtRefConfig.Select("ID='" + table.ID + "' AND LOAI = " + loai.ToString()).Length <= 0) return;
            tabLink.Visible = false;
        }

        /// <summary>
        /// Refreshes the tree, then clears and reloads the items of every combo-menu column in the
        /// grid.
        /// </summary>
        private void ConvertComboColumns()
        {
            tvMain.Refresh();
            foreach (DataGridViewColumn column in grMain.GetDataGridView().Columns)
            {
                if (!(column is DataGridViewComboMenuColumn)) continue;
                DataGridViewComboMenuColumn comboColumn = (DataGridViewComboMenuColumn)column;
                comboColumn.ClearItems();
                comboColumn.LoadItems();
            }
        }

        /// <summary>
        /// Writes ITEMSCOUNT from counts, keyed by row ID, for this node and its children. A node
        /// with no data row ends the walk, so its children are not visited.
        /// </summary>
        private void SetItemCounts(TreeNode node, Dictionary<string, int> counts)
        {
            DataRow row = tvMain.GetDataRow(node);
            if (row == null) return;
            string id = row["ID"].ToString();
            if (counts.ContainsKey(id)) row["ITEMSCOUNT"] = counts[id];
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode child in node.Nodes) SetItemCounts(child, counts);
            }
        }

        #region events & callbacks

        /// <summary>
        /// Summaries are recalculated after filtering only while the band is visible.
        /// </summary>
        private void UpdateBandVisibility(object c, EventArgs e)
        {
            if (!band.Visible) return;
            band.RefreshSummaries();
        }

        /// <summary>
        /// Only right-button presses are recorded, keeping the location where the last right-click
        /// started.
        /// </summary>
        private void RememberMouseLocation(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            lastMouseLocation = e.Location;
        }

        /// <summary>
        /// Runs when the tree gains focus. It does nothing without a selected node, without a
        /// filter value, or in the recycle view.
        /// </summary>
        private void OnTreeSelectionChanged(object sender, EventArgs e)
        {
            if (tvMain.tvMain.SelectedNode == null || filterValue == null) return;
            if (IsInRecycle) return;
            DataRow dataRow = tvMain.GetDataRow(tvMain.tvMain.SelectedNode);
            string nodeId = dataRow == null ? "" : dataRow["ID"].ToString();
            // A node with no data row is loaded as a reference table with an empty ID.
            TreeItemType itemType = dataRow == null ? TreeItemType.RefTable : (TreeItemType)Convert.ToInt32(dataRow["ITEMTYPE"]);
            LoadCategoryItems(tvMain.tvMain.SelectedNode, dataRow, nodeId, itemType);
        }
        #endregion
    }
}
