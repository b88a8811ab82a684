/*
 * Each static helper takes its arguments as object, casts them to the concrete WinForms, Krypton,
 * data-access or role-row type, and forwards exactly one call or property access. The helpers hold
 * no fields and share no state, so each can be called on its own, but some only make sense in
 * sequence: the enumerator helpers must advance before reading the current item, and role rows are
 * filled in before they are committed and their ID read. Because every argument is cast on entry,
 * a wrong runtime type throws InvalidCastException inside the helper rather than at the caller. A
 * cast of null to a reference type succeeds, so null instead fails later, when a member is used.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Db;
using ElleTix.Sys.Properties;
using ElleTix.Sys.Ts;
using ElleTix.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElleTix.Sys.GUI
{
    public partial class UserMg : No1Form
    {
        /// <summary>
        /// The cast requires a No1Form, so any other form type throws before ResizeByFactor runs.
        /// </summary>
        internal static void ResizeFormByFactor(object form) => ((No1Form)form).ResizeByFactor();

        /// <summary>
        /// TrueValue is the cell value that a checked box stands for. Together with
        /// SetCheckBoxFalseValue, it lets a bound column store values other than true and false,
        /// for example 1 and 0.
        /// </summary>
        internal static void SetCheckBoxTrueValue(object column, object value) => ((DataGridViewCheckBoxColumn)column).TrueValue = value;

        internal static void SetCheckBoxFalseValue(object column, object value) => ((DataGridViewCheckBoxColumn)column).FalseValue = value;

        internal static void SetNavigatorSelectedIndex(object navigator, int index) => ((KryptonNavigator)navigator).SelectedIndex = index;

        /// <summary>
        /// These two take no input and read no state, so their result never varies.
        /// </summary>
        internal static bool AlwaysTrue() => true;

        internal static bool AlwaysFalse() => false;

        /// <summary>
        /// The SQL text goes to Database.GetTable unchanged. A non-string argument throws on the
        /// cast, while null passes through as a null string.
        /// </summary>
        internal static object GetDatabaseTable(object database, object sql) => ((Database)database).GetTable((string)sql);

        internal static object GetTableRows(object table) => ((DataTable)table).Rows;

        /// <summary>
        /// This starts a manual walk over table rows: get the enumerator here, read
        /// GetEnumeratorCurrent only after AdvanceEnumerator returns true, and pass the enumerator
        /// to DisposeObject only if it implements IDisposable, because that cast throws otherwise.
        /// </summary>
        internal static object GetCollectionEnumerator(object collection) => ((InternalDataCollectionBase)collection).GetEnumerator();

        internal static object GetEnumeratorCurrent(object enumerator) => ((IEnumerator)enumerator).Current;

        /// <summary>
        /// The DataRow string indexer throws ArgumentException for a column the table lacks. The
        /// value comes back boxed and can be DBNull.Value for an empty field.
        /// </summary>
        internal static object GetRowValue(object row, object columnName) => ((DataRow)row)[(string)columnName];

        internal static object GetTreeNodes(object treeView) => ((TreeView)treeView).Nodes;

        /// <summary>
        /// Returns the index the node received, which is its position at the end of the collection.
        /// </summary>
        internal static int AddTreeNode(object nodes, object node) => ((TreeNodeCollection)nodes).Add((TreeNode)node);

        /// <summary>
        /// Returns false once the items are exhausted. Current is not meaningful before the first
        /// true result or after a false one.
        /// </summary>
        internal static bool AdvanceEnumerator(object enumerator) => ((IEnumerator)enumerator).MoveNext();

        internal static void DisposeObject(object disposable) => ((IDisposable)disposable).Dispose();

        internal static void CloseForm(object form) => ((Form)form).Close();

        /// <summary>
        /// A null text throws NullReferenceException rather than returning zero.
        /// </summary>
        internal static int GetStringLength(object text) => ((string)text).Length;

        internal static void SetControlVisible(object control, bool visible) => ((Control)control).Visible = visible;

        internal static void SetToolStripItemEnabled(object item, bool enabled) => ((ToolStripItem)item).Enabled = enabled;

        /// <summary>
        /// string.Concat treats null parts as empty, so ("a", null, "c") gives "ac". A part that is
        /// not a string throws on its cast.
        /// </summary>
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static void LoadGridData(object grid, object sql) => ((No1DataGrid)grid).LoadData((string)sql);

        internal static void SetControlEnabled(object control, bool enabled) => ((Control)control).Enabled = enabled;

        internal static void SetGridDataSource(object grid, object dataSource) => ((DataGridView)grid).DataSource = dataSource;

        internal static object GetTableColumns(object table) => ((DataTable)table).Columns;

        /// <summary>
        /// Turns a RuntimeTypeHandle into its Type, for example to supply the column type that
        /// AddDataColumn needs.
        /// </summary>
        internal static Type ResolveTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// DataColumnCollection.Add throws DuplicateNameException if the table already has a column
        /// with that name.
        /// </summary>
        internal static object AddDataColumn(object columns, object columnName, Type type) => ((DataColumnCollection)columns).Add((string)columnName, type);

        /// <summary>
        /// The handler must be an EventHandler delegate. Subscribing the same handler twice makes
        /// it run twice per filter.
        /// </summary>
        internal static void AddAfterFilterHandler(object grid, object handler) => ((MiscDataGridView)grid).AfterFilter += (EventHandler)handler;

        internal static void LoadSearchableData(object grid, object table) => ((MiscDataGridView)grid).LoadDataSearchable((DataTable)table);

        internal static object GetSelectedId(object tree) => ((No1TreeTable)tree).SelectedID;

        internal static object GetGridRows(object grid) => ((DataGridView)grid).Rows;

        /// <summary>
        /// The index is zero-based. An index at or beyond GetGridRowCount throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetGridRowAt(object rows, int index) => ((DataGridViewRowCollection)rows)[index];

        /// <summary>
        /// To reach the DataRow behind a grid row, chain GetGridRowAt, GetRowBoundItem and
        /// GetDataRowViewRow. If the bound item is not a DataRowView the cast throws, and if it is
        /// null the Row access throws.
        /// </summary>
        internal static object GetRowBoundItem(object row) => ((DataGridViewRow)row).DataBoundItem;

        internal static object GetDataRowViewRow(object rowView) => ((DataRowView)rowView).Row;

        /// <summary>
        /// Compares string contents, not references. Two nulls count as equal, and null against ""
        /// counts as unequal.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static object GetCellStyle(object cell) => ((DataGridViewCell)cell).Style;

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Setting both ForeColor and SelectionForeColor keeps the text color the same whether or
        /// not the row is selected.
        /// </summary>
        internal static void SetCellStyleForeColor(object style, Color color) => ((DataGridViewCellStyle)style).ForeColor = color;

        internal static void SetCellStyleSelectionForeColor(object style, Color color) => ((DataGridViewCellStyle)style).SelectionForeColor = color;

        internal static int GetBandIndex(object band) => ((DataGridViewBand)band).Index;

        /// <summary>
        /// Indexes run column first, then row, so (grid, 2, 5) addresses the third column of the
        /// sixth row. The given cell replaces the one at that position.
        /// </summary>
        internal static void SetGridCell(object grid, int columnIndex, int rowIndex, object cell) => ((DataGridView)grid)[columnIndex, rowIndex] = (DataGridViewCell)cell;

        /// <summary>
        /// Clone returns a new cell object that copies the source's settings, so it can be placed
        /// with SetGridCell while the original stays where it is.
        /// </summary>
        internal static object CloneGridCell(object cell) => ((DataGridViewCell)cell).Clone();

        internal static int GetGridRowCount(object rows) => ((DataGridViewRowCollection)rows).Count;

        internal static int ConvertToInt(object value)
        {
            return ConvertTo.Int(value);
        }

        internal static void SetRowValue(object row, object columnName, object value) => ((DataRow)row)[(string)columnName] = value;

        /// <summary>
        /// Passes both arguments in the same order to DbUtils.HasRoleMode and returns its answer.
        /// </summary>
        internal static bool HasRoleMode(int mode, RoleMode roleMode)
        {
            return DbUtils.HasRoleMode(mode, roleMode);
        }

        /// <summary>
        /// Each of these add, edit and delete helpers returns the tree's or grid's own boolean
        /// result. EditGridItem is the exception and returns nothing.
        /// </summary>
        internal static bool AddTreeItem(object tree, bool quickAdd) => ((No1TreeTable)tree).DoAddItem(quickAdd);

        internal static bool EditTreeItem(object tree) => ((No1TreeTable)tree).DoEdit();

        internal static bool DeleteTreeItem(object tree, bool permanent) => ((No1TreeTable)tree).DoDelete(permanent);

        internal static bool AddGridItem(object grid, bool quickAdd) => ((No1DataGrid)grid).DoAdd(quickAdd);

        internal static void EditGridItem(object grid) => ((No1DataGrid)grid).DoEdit();

        internal static bool DeleteGridItem(object grid, bool permanent) => ((No1DataGrid)grid).DoDelete(permanent);

        /// <summary>
        /// Inserts a new node built from the text at the given position and shifts later nodes
        /// down. Index 0 puts it first.
        /// </summary>
        internal static object InsertTreeNode(object nodes, int index, object text) => ((TreeNodeCollection)nodes).Insert(index, (string)text);

        internal static int GetAllImageIndex()
        {
            return Config.AllImageIndex;
        }

        internal static void SetTreeNodeImageIndex(object node, int index) => ((TreeNode)node).ImageIndex = index;

        internal static int GetTreeNodeImageIndex(object node) => ((TreeNode)node).ImageIndex;

        /// <summary>
        /// ImageIndex and SelectedImageIndex are separate properties, so set both if a node's icon
        /// should stay the same when it is selected.
        /// </summary>
        internal static void SetTreeNodeSelectedImageIndex(object node, int index) => ((TreeNode)node).SelectedImageIndex = index;

        internal static object GetToolStripItemText(object item) => ((ToolStripItem)item).Text;

        /// <summary>
        /// Assigns the string to the grid's Filter property. Which syntax is accepted depends on
        /// MiscDataGridView.
        /// </summary>
        internal static void SetGridFilter(object grid, object filter) => ((MiscDataGridView)grid).Filter = (string)filter;

        /// <summary>
        /// SelectedNode is null when nothing is selected, and passing that to GetTreeNodeText
        /// throws NullReferenceException.
        /// </summary>
        internal static object GetSelectedTreeNode(object treeView) => ((TreeView)treeView).SelectedNode;

        internal static object GetTreeNodeAt(object nodes, int index) => ((TreeNodeCollection)nodes)[index];

        internal static object ConcatTwoStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static object GetTreeNodeText(object node) => ((TreeNode)node).Text;

        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// A RowIndex of -1 means the click hit the column header, and a ColumnIndex of -1 means it
        /// hit the row header.
        /// </summary>
        internal static int GetMouseEventRowIndex(object args) => ((DataGridViewCellMouseEventArgs)args).RowIndex;

        internal static int GetMouseEventColumnIndex(object args) => ((DataGridViewCellMouseEventArgs)args).ColumnIndex;

        internal static object GetGridCell(object grid, int columnIndex, int rowIndex) => ((DataGridView)grid)[columnIndex, rowIndex];

        /// <summary>
        /// Repaints only the one row, for example after its cell styles change.
        /// </summary>
        internal static void InvalidateGridRow(object grid, int rowIndex) => ((DataGridView)grid).InvalidateRow(rowIndex);

        internal static object GetGridDataRow(object grid, int index) => ((MiscDataGridView)grid).GetDataRow(index);

        /// <summary>
        /// Group-role rows are filled in this order: group user id, function id and mode.
        /// CommitGroupRole then writes them through BaseRow&lt;SGROUPROLEInfo&gt;.Update, and
        /// GetGroupRoleId reads ID. The row must be both an SGROUPROLERow and that BaseRow type, or
        /// a cast throws.
        /// </summary>
        internal static void SetGroupUserId(object row, object groupUserId) => ((DbMapping.SGROUPROLERow)row).SGROUPUSERID = (string)groupUserId;

        internal static void SetFunctionId(object row, object functionId) => ((DbMapping.SGROUPROLERow)row).SFUNCTIONID = (string)functionId;

        internal static void SetGroupRoleMode(object row, int mode) => ((DbMapping.SGROUPROLERow)row).MODE = mode;

        internal static void CommitGroupRole(object row) => ((BaseRow<DbMapping.SGROUPROLEInfo>)row).Update();

        internal static object GetGroupRoleId(object row) => ((DbMapping.SGROUPROLERow)row).ID;

        /// <summary>
        /// Runs the SQL through Database.ExecSql, which returns nothing to the caller.
        /// </summary>
        internal static void ExecuteSqlCommand(object database, object sql) => ((Database)database).ExecSql((string)sql);

        internal static void RefreshControl(object control) => ((Control)control).Refresh();

        /// <summary>
        /// Report-role rows follow the same fill, commit and read-ID sequence as group-role rows,
        /// keyed by report id instead of function id.
        /// </summary>
        internal static void SetReportRoleGroupUserId(object row, object groupUserId) => ((DbMapping.SREPORTROLERow)row).SGROUPUSERID = (string)groupUserId;

        internal static void SetReportRoleReportId(object row, object reportId) => ((DbMapping.SREPORTROLERow)row).SREPORTID = (string)reportId;

        internal static void SetReportRoleMode(object row, int mode) => ((DbMapping.SREPORTROLERow)row).MODE = mode;

        internal static void CommitReportRole(object row) => ((BaseRow<DbMapping.SREPORTROLEInfo>)row).Update();

        internal static object GetReportRoleId(object row) => ((DbMapping.SREPORTROLERow)row).ID;

        internal static void SetFormFieldValue(object form, object fieldName, object value) => ((IAddEditForm)form).SetValue((string)fieldName, value);

        /// <summary>
        /// Disposes the form only when disposing is true. A false argument does nothing.
        /// </summary>
        internal static void DisposeKryptonForm(object form, bool disposing) { if (disposing) ((KryptonForm)form).Dispose(); }

        /// <summary>
        /// BeginInit is meant to be paired with a later EndInit on the same component.
        /// </summary>
        internal static void StartInitialization(object component) => ((ISupportInitialize)component).BeginInit();

        /// <summary>
        /// Identical to SuspendControlLayout. SuspendLayout calls nest, and layout runs again only
        /// after a matching ResumeLayout for each one.
        /// </summary>
        internal static void BeginControlLayout(object control) => ((Control)control).SuspendLayout();

        internal static object GetSplitPanelOne(object splitContainer) => ((KryptonSplitContainer)splitContainer).Panel1;

        internal static object GetSplitPanelTwo(object splitContainer) => ((KryptonSplitContainer)splitContainer).Panel2;

        internal static void SuspendControlLayout(object control) => ((Control)control).SuspendLayout();

        internal static object GetControlChildren(object control) => ((Control)control).Controls;

        internal static void AddChildControl(object controls, object control) => ((Control.ControlCollection)controls).Add((Control)control);

        internal static void SetControlDock(object control, DockStyle dock) => ((Control)control).Dock = dock;

        internal static void SetControlLocation(object control, Point location) => ((Control)control).Location = location;

        internal static void SetControlName2(object control, object name) => ((Control)control).Name = (string)name;

        internal static void SetControlSize(object control, Size size) => ((Control)control).Size = size;

        internal static void SetControlTabIndex(object control, int tabIndex) => ((Control)control).TabIndex = tabIndex;

        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        internal static void SetControlCursor(object control, object cursor) => ((Control)control).Cursor = (Cursor)cursor;

        internal static void SetSplitContainerName(object splitContainer, object name) => ((KryptonSplitContainer)splitContainer).Name = (string)name;

        /// <summary>
        /// The distance is in pixels, measured from the left or the top depending on the
        /// container's Orientation.
        /// </summary>
        internal static void SetSplitterDistance(object splitContainer, int distance) => ((KryptonSplitContainer)splitContainer).SplitterDistance = distance;

        internal static void SetSplitContainerOrientation(object splitContainer, Orientation orientation) => ((KryptonSplitContainer)splitContainer).Orientation = orientation;

        internal static void SetTreeAutoLoad(object tree, bool value) => ((No1TreeTable)tree).AutoLoad = value;

        internal static void SetTreeReadOnly(object tree, bool value) => ((No1TreeTable)tree).ReadOnly = value;

        internal static void SetTreeTable(object tree, object table) => ((No1TreeTable)tree).Table = table;

        /// <summary>
        /// Each handler must be exactly the matching No1TreeTable delegate type, or the cast
        /// throws.
        /// </summary>
        internal static void AddTreeDeletedHandler(object tree, object handler) => ((No1TreeTable)tree).OnDeleted += (No1TreeTable.OnDeletedHandler)handler;

        internal static void AddTreeFocusedNodeChangedHandler(object tree, object handler) => ((No1TreeTable)tree).OnFocusedNodeChanged += (No1TreeTable.OnFocusedNodeChangedHandler)handler;

        internal static void AddTreeCustomNodeHandler(object tree, object handler) => ((No1TreeTable)tree).OnCustomNode += (No1TreeTable.OnCustomNodeHandler)handler;

        internal static void SetControlFont(object control, object font) => ((Control)control).Font = (Font)font;

        internal static object GetToolStripItems(object toolStrip) => ((ToolStrip)toolStrip).Items;

        /// <summary>
        /// AddRange appends the array's items in array order.
        /// </summary>
        internal static void AddToolStripItems(object items, object newItems) => ((ToolStripItemCollection)items).AddRange((ToolStripItem[])newItems);

        internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;

        /// <summary>
        /// Returns whatever Resources.GetToolStripImage yields. SetToolStripItemImage later casts
        /// it to Image.
        /// </summary>
        internal static object LoadEmbeddedResource()
        {
            return Resources.GetToolStripImage();
        }

        internal static void SetToolStripItemImage(object item, object image) => ((ToolStripItem)item).Image = (Image)image;

        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        /// <summary>
        /// Used with GetMagentaColor, this makes magenta pixels in the item's image draw as
        /// transparent.
        /// </summary>
        internal static void SetToolStripImageTransparentColor(object item, Color color) => ((ToolStripItem)item).ImageTransparentColor = color;

        internal static void SetToolStripItemName(object item, object name) => ((ToolStripItem)item).Name = (string)name;

        /// <summary>
        /// Whether this fixed size takes effect depends on the item's AutoSize setting.
        /// </summary>
        internal static void SetToolStripItemSize(object item, Size size) => ((ToolStripItem)item).Size = size;
    }
}
