using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Design;
using ElleTix.Utils;
using ElleTix.Db;
using System.Data;
using FastReport;
using DbMapping;
using ComponentFactory.Krypton.Navigator;
using System.Linq;
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Toolkit;
using TextInput;

namespace ElleTix.Sys
{
    public partial class No1TreeGrid : System.Windows.Forms.UserControl, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// The Telex handler is attached to the search box, so Vietnamese Telex key sequences are
        /// turned into accented letters as the user types.
        /// </summary>
        public No1TreeGrid()
        {
            components = null;
            isLoaded = true;
            isInitialized = true;
            filterText = "";

            InitializeComponent();

            // The settings button is shown only when DbConfig.IsDev is set.
            btnSettings.Visible = DbConfig.IsDev;

            BindControlMouseMove(GetGridView(grMain), new System.Windows.Forms.MouseEventHandler(this.OnGridMouseMove));
            BindControlKeyDown(GetGridView(grMain), new KeyEventHandler(this.OnSearchKeyDown));
            tvMain.tvMain.KeyDown += new KeyEventHandler(this.OnSearchKeyDown);
            BindControlMouseDown(GetGridView(grMain), new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseDown));
            tvMain.tvMain.DragOver += new System.Windows.Forms.DragEventHandler(this.OnTreeDragOver);
            tvMain.tvMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnTreeDragDrop);
            tvMain.tvMain.Enter += new System.EventHandler(this.OnTreeSelectionChanged);
            tvMain.tvMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseUp);

            SetGridAllowQuickFilter(grMain, true);
            ApplyGridFilter(grMain, new No1DataGrid.PendingActionHandler(this.PrepareGridColumns));
            BindGridAfterFilter(grMain, new System.EventHandler(this.RefreshSummaryBand));
            SetGridGuid(grMain, Guid.NewGuid().ToString());

            TelexInputHandler telexHandler = new TelexInputHandler(searchBox.TextBox);
            searchBox.TextBox.KeyPress += new KeyPressEventHandler(telexHandler.OnKeyPress);
        }

        private void RefreshSummaryBand(object sender, EventArgs e)
        {
            // A hidden band is not recalculated after a filter; it is not refreshed when it is
            // shown again.
            if (!band.Visible)
                return;
            UpdateSummaryBand(band);
        }

        /// <summary>
        /// Runs as the grid's pending filter action: the tree table is reloaded first, then every
        /// combo menu column is reloaded and refreshed.
        /// </summary>
        private void PrepareGridColumns()
        {
            RefreshTreeTable(tvMain);
            foreach (var item in (IEnumerable)GetGridColumns(GetGridView(grMain)))
            {
                if (item is DataGridViewComboMenuColumn)
                {
                    ReloadComboMenuColumn((DataGridViewComboMenuColumn)item);
                    RefreshComboMenuColumn((DataGridViewComboMenuColumn)item);
                }
            }
        }

        /// <summary>
        /// The right-click location is stored in mouseDownPoint for later use.
        /// </summary>
        private void OnTreeMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Right) return;
            mouseDownPoint = e.Location;
        }

        /// <summary>
        /// Determine load controlled reference tables
        /// </summary>
        /// <param name="dtRefConfig">Reference tables configuration</param>
        /// <param name="dtConfig">Tables configuration</param>
        /// <param name="loai">Category</param>
        public void LoadReferences(System.Data.DataTable dtRefConfig, System.Data.DataTable dtConfig, int loai)
        {
            configTable = dtConfig;
            category = loai;
            string type = GetGridTable(grMain).ToString();
            // Single quotes in the table name are doubled so the name stays one SQL string literal
            // inside the subquery.
            string sqlTables = $"SELECT TABLETYPE, SCOLUMN.NAME AS COLNAME, MASTERTABLEID, STABLEDESC.ID, STABLEDESC.NAME, STABLEDESC.DESCRIPTION, STABLEDESC.NOTE FROM SCOLUMN INNER JOIN STABLEDESC ON STABLEDESC.ID = SCOLUMN.STABLEDESCID WHERE REFTABLEID = (SELECT ID FROM STABLEDESC WHERE NAME = '{type.Replace("'", "''")}') ORDER BY DESCRIPTION";
            DataTable dtTables = (DataTable)GetDatabaseTable(Config.Database, sqlTables);
            //Tables list
            List<string> lstTables = new List<string>();
            // One query row comes per referencing column, so a table that points here through
            // several columns appears several times; only its first row creates tabs.
            foreach (DataRow dr in dtTables.Rows)
            {
                var t = dr["ID"].ToString();
                if (lstTables.Contains(t))
                    continue;
                lstTables.Add(t);
                // The ID is recorded before the LINK check, so a LINK table is skipped for all of
                // its rows, not just the first.
                var tableType = (TABLE_TYPE)Convert.ToInt32(dr["TABLETYPE"]);
                if (tableType == TABLE_TYPE.LINK)
                    continue;
                // Every row for this table, one per referencing column, is kept with the tab so
                // the tab can match on any of those columns.
                DataRow[] stc = dtTables.Select($"ID='{t}'");
                var tableNameColumnExt = new DbMapping.STABLEDESCRow(dr);
                if (tableType == TABLE_TYPE.DETAIL)
                {
                    var masterTableId = dr["MASTERTABLEID"].ToString();
                    var drMasterTable = (DbMapping.STABLEDESCRow)GetTableById(masterTableId);
                    if (drMasterTable != null)
                    {
                        // A detail table whose master is the current table keeps its own
                        // description.
                        if (StringsEqual(GetStableDescName(drMasterTable), type))
                        {
                            SetStableDescDescription(tableNameColumnExt, GetStableDescDescription(tableNameColumnExt));
                        }
                        else
                        {

                            // A detail of some other master is shown under the master's
                            // description and gets a tab for each of the master's forms; it only
                            // falls through to the steps below if the master has none.
                            SetStableDescDescription(tableNameColumnExt, GetStableDescDescription(drMasterTable));
                            var hasSFORMROW = false;
                            foreach (var column in Config.Forms.Values)
                            {
                                if (GetFormType(column) != 0)
                                    continue;
                                if (StringsEqual(GetFormStableDescId(column), GetStableDescId(drMasterTable)))
                                {
                                    var columnDescription = (string)UppercaseFirstLetter(GetFormCaption(column));
                                    AddTabPage(columnDescription, tableNameColumnExt, stc, GetFormKind(column), dtRefConfig);
                                    hasSFORMROW = true;
                                }
                            }
                            if (hasSFORMROW)
                                continue;
                        }
                    }
                    // A non-empty CAPTION from the tables configuration overrides the description
                    // chosen above for detail tables.
                    if (dtConfig != null)
                    {
                        DataRow[] drsConfig = dtConfig.Select($"TABLEID='{t}'");
                        if (drsConfig.Length > 0)
                        {
                            var tableCaption = drsConfig[0]["CAPTION"].ToString();
                            if (tableCaption.Count() > 0)
                                SetStableDescDescription(tableNameColumnExt, tableCaption);
                        }
                    }
                }
                // A table gets one tab per form of type 0 bound to it; with no such form it gets a
                // single tab with form kind -1.
                bool bHasTable = false;
                foreach (DbMapping.SFORMRow SFORMROW in Config.Forms.Values)
                {
                    if (GetFormType(SFORMROW) != 0)
                        continue;
                    if (StringsEqual(GetFormStableDescId(SFORMROW), GetStableDescId(tableNameColumnExt)))
                    {
                        var columnDescription = (string)UppercaseFirstLetter(GetFormCaption(SFORMROW));
                        AddTabPage(columnDescription, tableNameColumnExt, stc, GetFormKind(SFORMROW), dtRefConfig);
                        bHasTable = true;
                    }
                }
                if (!bHasTable)
                {
                    var columnDescription = (string)UppercaseFirstLetter(dr["DESCRIPTION"].ToString());
                    AddTabPage(columnDescription, tableNameColumnExt, stc, -1, dtRefConfig);
                }
            }
            // Only one tab page remains, so the reference panel is collapsed.
            if (tabRef.Pages.Count == 1)
            {
                splitterRight.Panel2Collapsed = true;
            }
        }

        private void AddTabPage(string description, DbMapping.STABLEDESCRow STABLEDESCROW, DataRow[] stc, int SFORMROWID, DataTable dtRefConfig)
        {
            ComponentFactory.Krypton.Navigator.KryptonPage pageKrypton = new ComponentFactory.Krypton.Navigator.KryptonPage();
            pageKrypton.Tag = new Item(STABLEDESCROW, stc, SFORMROWID);
            pageKrypton.Text = description;
            tabRef.Pages.Add(pageKrypton);
            // A tab that matches a row of the reference configuration on both ID and LOAI is still
            // added, but hidden.
            if (dtRefConfig.Select($"ID='{GetStableDescId(STABLEDESCROW)}' AND LOAI = {SFORMROWID.ToString()}").Length <= 0)
                return;
            pageKrypton.Visible = false;
        }

        /// <summary>
        /// Shows the items of the selected tree node
        /// </summary>
        private void OnTreeSelectionChanged(object sender, EventArgs e)
        {
            // Nothing is shown until a node is selected and filterValue is set, or while
            // IsInRecycle is true.
            if (tvMain.tvMain.SelectedNode == null || filterValue == null)
                return;
            if (IsInRecycle)
                return;

            DataRow drItem = tvMain.GetDataRow(tvMain.tvMain.SelectedNode);
            // A node without a data row counts as a folder with an empty ID.
            string id = drItem != null ? drItem["ID"].ToString() : "";
            TreeItemType itemType = drItem != null ? (TreeItemType)Convert.ToInt32(drItem["ITEMTYPE"]) : TreeItemType.Folder;
            ShowNodeItems(tvMain.tvMain.SelectedNode, drItem, id, itemType);
        }

        /// <summary>
        /// Writes the item counts into the rows of the node and of all its descendants.
        /// </summary>
        private void UpdateItemsCount(System.Windows.Forms.TreeNode node, Dictionary<string, int> countData)
        {
            var dr = tvMain.GetDataRow(node);
            if (dr == null) return;
            string id = dr["ID"].ToString();
            // IDs missing from countData keep their current ITEMSCOUNT.
            if (countData.ContainsKey(id)) dr["ITEMSCOUNT"] = countData[id];

            if (node.Nodes.Count > 0)
            {
                // The count is written to every descendant, but the walk stops at any node that
                // has no data row, so that node's children are not reached.
                foreach (System.Windows.Forms.TreeNode tn in node.Nodes) UpdateItemsCount(tn, countData);
            }
        }
    }
}
