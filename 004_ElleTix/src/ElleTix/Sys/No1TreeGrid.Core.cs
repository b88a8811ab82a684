/*
 * Links a category tree (tvMain) to an item grid (grMain). Choosing a node turns it into a WHERE
 * clause on the category column and reloads the grid. Dragging selected grid rows onto a node runs
 * one UPDATE per item ID and then refreshes the grid. EndInit must run first: it sets the flags
 * and filterValue that the node handler checks, wires new-record defaults, and loads either the
 * tree or the grid. A row change restarts a 300 ms timer whose tick fills the audit labels and
 * queries the open reference tab, and a second timer reloads the grid when Config reports that the
 * table changed after lastLoad.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using DbMapping;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys
{
    /// <summary>
    /// The main body of No1TreeGrid, whose declarations were missing: a category tree
    /// (TreeCategory, a tree table) beside the grid of the items (DataGrid) whose CategoryField
    /// names their category. Choosing a category shows its items and those of the categories
    /// under it ("Tất cả": every item, "Chưa thiết lập": those without one, "Thùng rác": the
    /// deleted ones); items dragged onto a category move into it; a new item takes the chosen
    /// category. Under the grid, the creation and last change of the chosen item and one tab per
    /// table that refers to the items' table, with its rows that refer to the chosen item.
    /// </summary>
    public partial class No1TreeGrid
    {
        /// <summary>The pictures of the tree's own nodes (the shared list's blank placeholders).</summary>
        internal static class TreeImages
        {
            /// <summary>
            /// Each property reads Config again on every access, so the tree uses whatever list and
            /// indices Config holds at that moment.
            /// </summary>
            public static ImageList ImageList { get { return Config.ImgList; } }
            public static int AllIndex { get { return Config.AllImageIndex; } }
            public static int UnsetIndex { get { return Config.GetUnsetImageIndex(); } }
            public static int TrashIndex { get { return Config.GetTrashImageIndex(); } }
        }

        /// <summary>A reference tab: the referring table, its referring columns and its LOAI.</summary>
        internal class Item
        {
            public readonly STABLEDESCRow Table;
            /// <summary>
            /// Configuration rows whose COLNAME values name the referring columns; the tab's query
            /// ORs one equality per row.
            /// </summary>
            public readonly DataRow[] Rows;
            /// <summary>
            /// A negative value leaves the LOAI condition out of the tab's query.
            /// </summary>
            public readonly int Loai;
            /// <summary>
            /// Null until the tab is first shown; it is then created once and reused for every
            /// later load.
            /// </summary>
            public MiscDataGridView Grid;
            public Item(STABLEDESCRow table, DataRow[] rows, int loai) { Table = table; Rows = rows; Loai = loai; }
        }

        /// <summary>
        /// Compared by reference in the handlers: unsetNode selects items with a null or empty
        /// category and accepts drops, and trashNode switches the grid to recycle mode.
        /// </summary>
        private TreeNode allNode, unsetNode, trashNode;
        /// <summary>
        /// changedHandler is raised after the grid creates an add/edit form.
        /// </summary>
        private EventHandler totalBandChanged, changedHandler;
        /// <summary>
        /// EndInit sets this to the tree's Table; while it is null, focus changes on the tree load
        /// nothing.
        /// </summary>
        private object filterValue;
        private object categoryField;
        /// <summary>
        /// BeginInit clears initialized and EndInit sets it, while isInitialized is set by EndInit
        /// and gates OnTreeFocusedNodeChanged.
        /// </summary>
        private bool isBound, initialized, isInitialized;
        private string filterText = "";
        private Point mouseDownPoint, lastMouseLocation;
        private DataTable configTable;
        /// <summary>
        /// Passed to LoadReferences from EndInit.
        /// </summary>
        private int ItemKind = -1;
        /// <summary>
        /// ID of the chosen category row; null for nodes without a row, in which case new records
        /// get no category.
        /// </summary>
        private string categoryId;
        /// <summary>
        /// Tick count of the last grid load, which OnCheckTimerTick hands to Config.NeedRefresh.
        /// </summary>
        private int lastLoad = Environment.TickCount;

        #region Properties
        public No1DataGrid DataGrid { get { return grMain; } }
        public No1TreeTable TreeCategory { get { return tvMain; } }
        /// <summary>
        /// Reads and writes the split container's SplitterDistance directly.
        /// </summary>
        public int SplitPosition { get { return SplitContainer.SplitterDistance; } set { SplitContainer.SplitterDistance = value; } }
        /// <summary>The items' column holding their category's ID.</summary>
        public object CategoryField { get { return categoryField; } set { categoryField = value; } }
        public ToolStripTextBox FilterTextBox { get { return searchBox; } }
        /// <summary>Showing the deleted items (the Thùng rác node).</summary>
        public bool IsInRecycle { get { return grMain.RecycleMode; } }
        /// <summary>
        /// Subscriptions go through AddChanged and RemoveChanged rather than a field-like event.
        /// </summary>
        public event EventHandler Changed { add { AddChanged(value); } remove { RemoveChanged(value); } }
        public event EventHandler TotalBandChanged { add { AddTotalBandChanged(value); } remove { RemoveTotalBandChanged(value); } }
        /// <summary>
        /// Empty when no category field is set; the filter, drag, drop and new-record paths all
        /// skip their category work on an empty value.
        /// </summary>
        private string Category { get { return categoryField == null ? "" : categoryField.ToString(); } }
        #endregion

        /// <summary>
        /// Clears initialized only; isInitialized keeps the value from an earlier EndInit.
        /// </summary>
        public void BeginInit() { initialized = false; }

        /// <summary>Loads the categories and the items, and the reference tabs of the items' table.</summary>
        public void EndInit()
        {
            // Both flags are set before the designer check below, so the tree's focus handler is
            // armed even at design time.
            initialized = isInitialized = true;
            filterValue = tvMain.Table;
            // Subscribed on every call, so calling EndInit twice would apply the category to new
            // records twice.
            grMain.OnInitNewRecord += OnGridInitNewRecord;
            // Stops before any database access at design time or when the grid has no table.
            if (DesignMode || UiUtils.IsControlDesignerHosted(this) || grMain.TableName.Length == 0) return;
            STABLEDESCRow table = Config.GetTableDesc(grMain.TableName);
            // ID is a string column and LOAI an int column; the table stays empty when the
            // description has no REFCONFIG text.
            DataTable refConfig = new DataTable("Data") { Columns = { "ID", { "LOAI", typeof(int) } } };
            if (table != null && table.REFCONFIG != null && table.REFCONFIG.Length > 0) ConvertTo.DataTable(table.REFCONFIG, refConfig);
            LoadReferences(refConfig, null, ItemKind);
            // With a tree table the grid is not loaded here, so its rows come from the tree's node
            // handlers; otherwise the grid loads with an empty filter, meaning every item.
            if (tvMain.TableName.Length > 0) tvMain.LoadData();
            else grMain.LoadData("");
        }

        #region Categories
        /// <summary>Shows the items of a category node (and of the categories under it).</summary>
        private void LoadCategoryItems(TreeNode node, DataRow row, string id, TreeItemType type)
        {
            // An empty clause means no filter, which is what "Tất cả" and any node without a row
            // get.
            string where = "";
            bool recycle = node != null && node == trashNode;
            categoryId = null;
            // The null check keeps a null node from matching an unsetNode that has not been built
            // yet; with Category CATID the clause is ("CATID" IS NULL OR "CATID" = '').
            if (node == unsetNode && node != null) where = "(\"" + Category + "\" IS NULL OR \"" + Category + "\" = '')";
            else if (row != null && Category.Length > 0)
            {
                categoryId = id;
                // Single quotes are doubled, so the ID O'A becomes 'O''A'.
                string ids = "'" + id.Replace("'", "''") + "'";
                // Its result is inserted after a comma inside IN (...), so it has to be a
                // comma-separated list of SQL literals or empty.
                string below = BuildNodeFilter(node);
                where = "\"" + Category + "\" IN (" + ids + (below.Length > 0 ? "," + below : "") + ")";
            }
            // The add button is disabled in the trash, and OnGridAdding blocks the grid's own add
            // path as well.
            grMain.RecycleMode = recycle;
            tsbAdd.Enabled = !recycle;
            grMain.LoadData(where);
            // Stamped after the load, so the check timer does not reload the grid again right
            // away.
            lastLoad = Environment.TickCount;
        }

        private void OnTreeFocusedNodeChanged(TreeNode node, DataRow r, string ID, TreeItemType type)
        {
            if (isInitialized && filterValue != null) LoadCategoryItems(node, r, ID, type);
        }

        /// <summary>After each load of the tree: its own nodes.</summary>
        private void OnCustomNodeCellDisplayText()
        {
            // Every tree load rebuilds the tree's own nodes.
            BuildRootNodes();
        }

        /// <summary>A new item takes the chosen category.</summary>
        private void OnGridInitNewRecord(No1DataGrid grid, object form)
        {
            // Applies only when a category row is chosen, a category field exists, and the form
            // implements IAddEditForm.
            if (categoryId != null && Category.Length > 0 && form is IAddEditForm) ((IAddEditForm)form).SetValue(Category, categoryId);
        }

        private void OnGridAdding(ref bool cancel) { cancel = IsInRecycle; }
        /// <summary>
        /// Raises Changed once for each form the grid creates.
        /// </summary>
        private void OnGridAfterCreatedForm(IAddEditForm form, string ID) { if (changedHandler != null) changedHandler(this, EventArgs.Empty); }
        #endregion

        #region Moving items to a category
        /// <summary>Dragging selected items (left button held, moved past 5 pixels) starts a move.</summary>
        private void OnGridMouseMove(object sender, MouseEventArgs e)
        {
            // A drag needs the left button, a category field, and a view that is not the trash.
            if (e.Button != MouseButtons.Left || Category.Length == 0 || IsInRecycle) return;
            DataGridView g = grMain.GridView;
            DataGridView.HitTestInfo hit = g.HitTest(e.X, e.Y);
            // The pointer must be over a data row and at least one row must be selected.
            if (hit.RowIndex < 0 || g.SelectedRows.Count == 0) return;
            List<string> ids = new List<string>();
            // Collects the IDs of every selected row, not just the one under the pointer; rows not
            // bound to a DataRowView are skipped.
            foreach (DataGridViewRow r in g.SelectedRows)
            {
                DataRowView v = r.DataBoundItem as DataRowView;
                if (v != null) ids.Add(ConvertTo.String(v.Row["ID"]));
            }
            // A string[] payload is what OnTreeDragOver and OnTreeDragDrop look for.
            if (ids.Count > 0) g.DoDragDrop(ids.ToArray(), DragDropEffects.Move);
        }

        /// <summary>Items are dropped on a category, or on Chưa thiết lập.</summary>
        private void OnTreeDragOver(object sender, DragEventArgs e)
        {
            // Drags carrying any other payload keep their default effect.
            if (!e.Data.GetDataPresent(typeof(string[]))) return;
            // The event's X and Y are screen coordinates, so they are converted to the tree's
            // client area first.
            TreeNode node = tvMain.tvMain.GetNodeAt(tvMain.tvMain.PointToClient(new Point(e.X, e.Y)));
            // A move is allowed only onto unsetNode or a node backed by a data row; other nodes
            // refuse the drop.
            e.Effect = node != null && (node == unsetNode || tvMain.GetDataRow(node) != null) ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>The dropped items take the category they were dropped on.</summary>
        private void OnTreeDragDrop(object sender, DragEventArgs e)
        {
            string[] ids = e.Data.GetData(typeof(string[])) as string[];
            TreeNode node = tvMain.tvMain.GetNodeAt(tvMain.tvMain.PointToClient(new Point(e.X, e.Y)));
            if (ids == null || node == null || Category.Length == 0) return;
            // Edit rights are checked against the table's SFUNCTIONID, or against "" when the
            // table has no description.
            if (!DbUtils.CanEdit(Config.GetTableDesc(grMain.TableName) == null ? "" : Config.GetTableDesc(grMain.TableName).SFUNCTIONID)) { UiUtils.ShowNoRightsToAccess(); return; }
            // Dropping on unsetNode stores DBNull, which clears the items' category.
            string target = node == unsetNode ? null : tvMain.GetID(node);
            foreach (string id in ids)
            {
                // Table and column names are quoted identifiers and the values are parameters;
                // each UPDATE runs separately, so a failure partway leaves the earlier items
                // already moved.
                FbCommand cmd = Config.Db.GetCommand("UPDATE \"" + grMain.TableName + "\" SET \"" + Category + "\" = @CATEGORY WHERE ID = @ID");
                cmd.Parameters.Add("@CATEGORY", FbDbType.VarChar).Value = (object)target ?? DBNull.Value;
                cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = id;
                Config.Db.ExecSql(cmd);
            }
            // Marks the table as changed so that other screens' NeedRefresh checks reload it.
            Config.SetLastUpdate(grMain.TableName);
            grMain.RefreshData();
        }

        private void OnTreeMouseUpIgnored(object sender, MouseEventArgs e) { }
        #endregion

        #region Grid, search and tabs
        private void OnAddClick(object sender, EventArgs e) { grMain.DoAdd(false); }
        private void OnEditClick(object sender, EventArgs e) { grMain.DoEdit(); }
        /// <summary>
        /// In the trash the grid's delete receives true.
        /// </summary>
        private void OnRemoveClick(object sender, EventArgs e) { grMain.DoDelete(IsInRecycle); }
        private void OnExportExcelClick(object sender, EventArgs e) { UiUtils.ExportToExcel(grMain.GridView); }
        /// <summary>
        /// Reloads the tree, not the grid, so the grid reloads only through the tree's node
        /// handlers.
        /// </summary>
        private void OnRefreshClick(object sender, EventArgs e) { tvMain.LoadData(); }
        private void OnTotalClick(object sender, EventArgs e)
        {
            // The button's checked state is toggled by hand and then drives whether the band is
            // shown.
            tsbTong.Checked = !tsbTong.Checked;
            ShowTotalBand(tsbTong.Checked);
        }

        private void ShowTotalBand(bool visible)
        {
            // The band is bound to the grid's view again each time, before its visibility and
            // summary are updated.
            band.GridView = grMain.GridView;
            band.Visible = visible;
            band.UpdateSummary();
        }

        private void OnGridFocusedRowChanged(bool canRemove, bool canAdd, bool canEdit)
        {
            tsbEdit.Enabled = canEdit;
            tsbRemove.Enabled = canRemove;
            delayTimer.Interval = 300;
            // Switching the timer off and on again restarts it, so quick row changes produce a
            // single tick 300 ms after the last one.
            delayTimer.Enabled = false;
            delayTimer.Enabled = true;
        }

        /// <summary>After the selection settles: the chosen item's creation and last change, and the open reference tab.</summary>
        private void OnDelayTimerTick(object sender, EventArgs e)
        {
            // The timer acts as a one-shot delay.
            delayTimer.Enabled = false;
            DataRow r = grMain.SelectedRow;
            // Rows without a TIMECREATED column show only the label text.
            lblKhoiTao.Text = "Khởi tạo: " + (r != null && r.Table.Columns.Contains("TIMECREATED") ? ConvertTo.String(r["TIMECREATED"]) : "");
            lblKhoiTaoBoi.Text = "Khởi tạo bởi: " + UserName(r, "USERCREATEDID");
            lblSuaDoiGanNhat.Text = "Sửa đổi gần nhất: " + (r != null && r.Table.Columns.Contains("TIMEMODIFIED") ? ConvertTo.String(r["TIMEMODIFIED"]) : "");
            lblSuaDoiBoi.Text = "Sửa đổi bởi: " + UserName(r, "USERMODIFIEDID");
            // Reloads the open reference tab for the newly chosen row.
            OnRefTabSelectedPageChanged(tabRef, EventArgs.Empty);
        }

        private static string UserName(DataRow r, string column)
        {
            // Returns "" for no row, no such column, or an empty user ID, so no query is run in
            // those cases.
            if (r == null || !r.Table.Columns.Contains(column) || ConvertTo.String(r[column]).Length == 0) return "";
            // Runs one SUSER query per label, with single quotes in the ID doubled.
            return ConvertTo.String(Config.Db.GetFirstField("SELECT NAME FROM SUSER WHERE ID = '" + ConvertTo.String(r[column]).Replace("'", "''") + "'"));
        }

        /// <summary>The rows of the open reference tab's table that refer to the chosen item.</summary>
        private void OnRefTabSelectedPageChanged(object sender, EventArgs e)
        {
            KryptonPage page = tabRef.SelectedPage;
            // Pages whose Tag is not an Item are ignored.
            Item item = page == null ? null : page.Tag as Item;
            if (item == null) return;
            if (item.Grid == null)
            {
                item.Grid = new MiscDataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
                page.Controls.Add(item.Grid);
            }
            // The same @ID value is compared against every referring column.
            string id = grMain.GetCurrentID();
            List<string> where = new List<string>();
            // Names are trimmed, so configuration rows A and B give "A" = @ID OR "B" = @ID.
            foreach (DataRow c in item.Rows) where.Add("\"" + ConvertTo.String(c["COLNAME"]).Trim() + "\" = @ID");
            // Only rows with STATUS 30 are listed; the LOAI condition is added only when Loai >= 0
            // and the table has a LOAI column, for example Loai 2 adds " AND LOAI = 2".
            FbCommand cmd = Config.Db.GetCommand("SELECT * FROM \"" + item.Table.NAME + "\" WHERE STATUS = 30 AND (" + string.Join(" OR ", where.ToArray()) + ")"
                + (item.Loai >= 0 && Config.GetColumns(item.Table.NAME) != null && Config.GetColumns(item.Table.NAME).ContainsKey("LOAI") ? " AND LOAI = " + item.Loai : ""));
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = id;
            item.Grid.LoadDataSearchable(Config.Db.GetTable(cmd));
        }

        /// <summary>Reloads the items when another screen changed their table.</summary>
        private void OnCheckTimerTick(object sender, EventArgs e)
        {
            // Skips the reload when the control is hidden, the grid has no table, or nothing has
            // changed since lastLoad.
            if (!Visible || grMain.TableName.Length == 0 || !Config.NeedRefresh(grMain.TableName, lastLoad)) return;
            // Stamped before the refresh, so the next tick compares against this reload.
            lastLoad = Environment.TickCount;
            grMain.RefreshData();
        }
        #endregion

        #region Helpers of the handlers (their declarations were missing)
        /// <summary>
        /// Each helper casts its object arguments to one concrete type and forwards to a single
        /// member; an argument of another type throws InvalidCastException.
        /// </summary>
        internal static ImageList GetImageList(object tree) => ((TreeView)tree).ImageList;
        internal static ImageList GetSharedImageList() => TreeImages.ImageList;
        /// <summary>
        /// True only when the inner tree has an image list of its own and not Config's shared list.
        /// </summary>
        internal static bool HasOwnImageList(object tree) => ((No1TreeTable)tree).tvMain.ImageList != null && ((No1TreeTable)tree).tvMain.ImageList != Config.ImgList;
        internal static int GetUnsetImageIndex() => TreeImages.UnsetIndex;
        internal static int GetTrashImageIndex() => TreeImages.TrashIndex;
        internal static object GetRow(object rows, int index) => ((DataGridViewRowCollection)rows)[index];
        internal static void SetRowSelected(object row, bool value) => ((DataGridViewRow)row).Selected = value;
        internal static Point GetMousePosition() => Control.MousePosition;
        internal static object GetNodeAt(object tree, Point p) => ((TreeView)tree).GetNodeAt(p);
        internal static Point PointToTreeClient(object tree, Point p) => ((TreeView)tree).PointToClient(p);
        internal static void SelectTreeNode(object tree, object node) => ((No1TreeTable)tree).tvMain.SelectedNode = (TreeNode)node;
        internal static bool IsReadOnlyTree(object tree) => ((No1TreeTable)tree).ReadOnly;
        internal static void ShowMenu(object menu, Point p) => ((ContextMenuStrip)menu).Show(p);
        internal static Image GetAddImage() => Properties.Resources.Add;
        internal static Image GetEditImage() => Properties.Resources.Edit;
        internal static Image GetRemoveImage() => Properties.Resources.Delete;
        internal static Image GetImportExcelImage() => Properties.Resources.folder_solid;
        internal static Image GetExportExcelImage() => Properties.Resources.savefile;
        internal static Image GetAnalysisImage() => Properties.Resources.Report;
        internal static object GetColumnSource(object column) => ((No1GridColumn)column).ComboMenuSource ?? "";
        internal static void ClearDropDownItems(object column) => ((DataGridViewComboMenuColumn)column).ClearItems();
        internal static void ReloadComboMenuColumn(object column) => ((DataGridViewComboMenuColumn)column).LoadItems();
        internal static void InvalidateGridView(object grid) => ((DataGridView)grid).Invalidate();
        internal static TreeItemType GetItemType(object tree, object node) => ((No1TreeTable)tree).GetNodeType((TreeNode)node);
        /// <summary>
        /// A null ID becomes "", and single quotes are doubled so the value can go inside an SQL
        /// literal.
        /// </summary>
        internal static string GetNodeValue(object tree, object node) => (((No1TreeTable)tree).GetID((TreeNode)node) ?? "").Replace("'", "''");
        internal static void ReloadTree(object tree) => ((No1TreeTable)tree).LoadData();
        /// <summary>
        /// Does exactly what ReloadTree does.
        /// </summary>
        internal static void RefreshTree(object tree) => ((No1TreeTable)tree).LoadData();
        internal static void CollapseAll(object tree, bool all) => ((No1TreeTable)tree).CollapseAll(all);
        internal static void ExpandAll(object tree, bool all) => ((No1TreeTable)tree).ExpandAll(all);
        internal static void RefreshGrid(object grid) => ((No1DataGrid)grid).RefreshData();
        internal static void UpdateGrid(object grid) => ((No1DataGrid)grid).GridView.Refresh();
        internal static void ApplyFilter(object grid, object text) => ((No1DataGrid)grid).SetSearchText((string)text);
        internal static void FocusSearchBox(object box) => ((ToolStripTextBox)box).Focus();
        internal static void SelectSearchText(object box) => ((ToolStripTextBox)box).SelectAll();
        internal static void ActivateSearchBox(object box) => ((ToolStripTextBox)box).TextBox.Select();
        internal static void ForwardGridKeyDown(object grid, object sender, object e) => ((No1DataGrid)grid).ProcessKeyDown((KeyEventArgs)e);
        internal static bool GetChecked(object button) => ((ToolStripButton)button).Checked;
        /// <summary>
        /// Delegate.Remove returns source without the last occurrence of value's invocation list,
        /// or null when nothing is left.
        /// </summary>
        internal static object RemoveHandlers(object source, object value) => Delegate.Remove((Delegate)source, (Delegate)value);
        #endregion
    }
}
