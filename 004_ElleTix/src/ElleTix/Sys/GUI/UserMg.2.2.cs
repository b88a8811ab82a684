using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

using ElleTix.Utils;

namespace ElleTix.Sys.GUI
{
    public partial class UserMg : No1Form
    {
        internal static void ResizeForm(object form)
        {
            ((No1Form)form).ResizeByFactor();
        }

        internal static void SetCheckBoxTrueValue(object column, object value)
        {
            ((DataGridViewCheckBoxColumn)column).TrueValue = value;
        }

        internal static void SetCheckBoxFalseValue(object column, object value)
        {
            ((DataGridViewCheckBoxColumn)column).FalseValue = value;
        }

        internal static void SetNavigatorSelectedIndex(object navigator, int index)
        {
            ((KryptonNavigator)navigator).SelectedIndex = index;
        }

        internal static object GetTable3(object database, object sql)
        {
            return ((ElleTix.Db.Database)database).GetTable((string)sql);
        }

        internal static object GetDataTableRows(object table)
        {
            // Rows is the table's live collection, so later changes to the table show up in it.
            return ((DataTable)table).Rows;
        }

        internal static object GetCollectionEnumerator(object collection)
        {
            // DataRowCollection and DataColumnCollection both derive from
            // InternalDataCollectionBase, so either can be enumerated through this method.
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object enumerator)
        {
            // Read Current only after MoveNext has returned true. Before the first MoveNext or
            // after the end, the value is not valid.
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        internal static object GetRowValue(object row, object column)
        {
            // An unknown column name throws ArgumentException. A database NULL comes back as
            // DBNull.Value, not null.
            return ((DataRow)row)[(string)column];
        }

        internal static object GetTreeNodes(object tree)
        {
            return ((TreeView)tree).Nodes;
        }

        internal static int AddTreeNode(object nodes, object node)
        {
            // Returns the index of the added node. Adding a node that already belongs to a tree
            // throws ArgumentException.
            return ((TreeNodeCollection)nodes).Add((TreeNode)node);
        }

        internal static bool MoveNextItem(object enumerator)
        {
            // Returns false once the rows are used up. Adding or removing rows while enumerating
            // makes this throw InvalidOperationException.
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        internal static int GetStringLength(object text)
        {
            // A null text throws NullReferenceException rather than returning 0.
            return ((string)text).Length;
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        internal static void SetToolStripItemEnabled(object item, bool enabled)
        {
            ((ToolStripItem)item).Enabled = enabled;
        }

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            // string.Concat treats a null argument as "", so the result is never null. For
            // example, "a", null, "b" gives "ab". A non-string argument throws
            // InvalidCastException at the cast.
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static void LoadGridData(object grid, object sql)
        {
            ((No1DataGrid)grid).LoadData((string)sql);
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((DataGridView)grid).DataSource = dataSource;
        }

        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            // Turns a typeof handle into the Type that AddDataColumn expects.
            return Type.GetTypeFromHandle(handle);
        }

        internal static object AddDataColumn(object columns, object name, Type type)
        {
            // A column name already in the table throws DuplicateNameException.
            return ((DataColumnCollection)columns).Add((string)name, type);
        }

        internal static void SubscribeAfterFilter(object grid, object handler)
        {
            ((MiscDataGridView)grid).AfterFilter += (EventHandler)handler;
        }

        internal static void LoadSearchableData(object grid, object table)
        {
            ((MiscDataGridView)grid).LoadDataSearchable((DataTable)table);
        }

        internal static object GetSelectedId(object tree)
        {
            return ((No1TreeTable)tree).SelectedID;
        }

        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        internal static object GetGridRowAt(object rows, int index)
        {
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException.
            return ((DataGridViewRowCollection)rows)[index];
        }

        internal static object GetRowDataBoundItem(object row)
        {
            // DataBoundItem is null for the grid's new-row placeholder and for an unbound grid.
            // Passing that null on to GetDataRowViewRow throws NullReferenceException.
            return ((DataGridViewRow)row).DataBoundItem;
        }

        internal static object GetDataRowViewRow(object rowView)
        {
            return ((DataRowView)rowView).Row;
        }

        /// <summary>
        /// String == compares by value, ordinal and case-sensitive. Two nulls count as equal, but
        /// null and "" do not.
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static object GetCellStyle(object cell)
        {
            return ((DataGridViewCell)cell).Style;
        }

        internal static Color GetTransparentColor()
        {
            // Returns Color.Transparent, which SetCellForeColor and SetCellSelectionForeColor can
            // apply to a cell style.
            return Color.Transparent;
        }

        internal static void SetCellForeColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).ForeColor = color;
        }

        internal static void SetCellSelectionForeColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).SelectionForeColor = color;
        }

        internal static int GetBandIndex(object band)
        {
            // Index is -1 for a shared row or a band not yet added to a grid, so check for it
            // before using it as a grid coordinate.
            return ((DataGridViewBand)band).Index;
        }

        internal static void SetGridCell(object grid, int column, int row, object cell)
        {
            ((DataGridView)grid)[column, row] = (DataGridViewCell)cell;
        }

        internal static object CloneCell(object cell)
        {
            return ((DataGridViewCell)cell).Clone();
        }

        internal static int GetRowCount(object rows)
        {
            // With AllowUserToAddRows on, the count includes the new-row placeholder, which has no
            // bound data item.
            return ((DataGridViewRowCollection)rows).Count;
        }

        internal static int ToInt(object value)
        {
            return ConvertTo.Int(value);
        }

        internal static void SetRowValue(object row, object column, object value)
        {
            ((DataRow)row)[(string)column] = value;
        }

        internal static bool CheckRolePermission(int functionId, RoleMode mode)
        {
            return DbUtils.CheckRole(functionId, mode);
        }

        internal static bool AddTreeItem(object tree, bool quickAdd)
        {
            return ((No1TreeTable)tree).DoAddItem(quickAdd);
        }

        internal static bool EditTreeItem(object tree)
        {
            return ((No1TreeTable)tree).DoEdit();
        }

        internal static bool DeleteTreeItem(object tree, bool permanent)
        {
            return ((No1TreeTable)tree).DoDelete(permanent);
        }

        internal static bool AddGridItem(object grid, bool quickAdd)
        {
            return ((No1DataGrid)grid).DoAdd(quickAdd);
        }

        internal static void EditGridItem(object grid)
        {
            ((No1DataGrid)grid).DoEdit();
        }

        internal static bool DeleteGridItem(object grid, bool permanent)
        {
            return ((No1DataGrid)grid).DoDelete(permanent);
        }

        internal static object InsertTreeNode(object nodes, int index, object text)
        {
            // Creates the node from the text and returns it, so its image indexes can be set
            // afterwards.
            return ((TreeNodeCollection)nodes).Insert(index, (string)text);
        }

        internal static int GetAllImageIndex()
        {
            return Config.AllImageIndex;
        }

        internal static void SetTreeNodeImageIndex(object node, int index)
        {
            ((TreeNode)node).ImageIndex = index;
        }

        internal static int GetTreeNodeImageIndex(object node)
        {
            // Returns -1 when no image index has been set on the node.
            return ((TreeNode)node).ImageIndex;
        }

        internal static void SetTreeNodeSelectedImageIndex(object node, int index)
        {
            ((TreeNode)node).SelectedImageIndex = index;
        }

        internal static object GetToolStripItemText(object item)
        {
            return ((ToolStripItem)item).Text;
        }

        internal static void SetGridFilter(object grid, object filter)
        {
            ((MiscDataGridView)grid).Filter = (string)filter;
        }

        internal static object GetSelectedTreeNode(object tree)
        {
            // SelectedNode is null when nothing is selected.
            return ((TreeView)tree).SelectedNode;
        }

        internal static object GetTreeNodeAt(object nodes, int index)
        {
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException.
            return ((TreeNodeCollection)nodes)[index];
        }

        internal static object ConcatTwoStrings(object first, object second)
        {
            // Null arguments become "" here as well, so the result is never null.
            return string.Concat((string)first, (string)second);
        }

        internal static object GetTreeNodeText(object node)
        {
            return ((TreeNode)node).Text;
        }

        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            // Null arguments become "" here as well, so the result is never null.
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static int GetMouseRowIndex(object args)
        {
            // RowIndex is -1 when the click is on the column header. Check for it before passing
            // it to GetGridCell or InvalidateGridRow.
            return ((DataGridViewCellMouseEventArgs)args).RowIndex;
        }

        internal static int GetMouseColumnIndex(object args)
        {
            // ColumnIndex is -1 when the click is on the row header.
            return ((DataGridViewCellMouseEventArgs)args).ColumnIndex;
        }

        internal static object GetGridCell(object grid, int column, int row)
        {
            // The indexer takes the column first, then the row, which is the reverse of the usual
            // row-then-column order.
            return ((DataGridView)grid)[column, row];
        }

        internal static void InvalidateGridRow(object grid, int row)
        {
            ((DataGridView)grid).InvalidateRow(row);
        }

        internal static object GetGridDataRow(object grid, int index)
        {
            return ((MiscDataGridView)grid).GetDataRow(index);
        }

        internal static void SetRoleGroupUserId(object row, object groupUserId)
        {
            ((DbMapping.SGROUPROLERow)row).SGROUPUSERID = (string)groupUserId;
        }

        internal static void SetRoleFunctionId(object row, object functionId)
        {
            ((DbMapping.SGROUPROLERow)row).SFUNCTIONID = (string)functionId;
        }

        internal static void SetRoleGroupMode(object row, int mode)
        {
            ((DbMapping.SGROUPROLERow)row).MODE = mode;
        }

        internal static void UpdateRoleGroupRow(object row)
        {
            ((ElleTix.Db.BaseRow<DbMapping.SGROUPROLEInfo>)row).Update();
        }

        internal static object GetRoleGroupRowId(object row)
        {
            return ((DbMapping.SGROUPROLERow)row).ID;
        }

        internal static void ExecuteSql(object database, object sql)
        {
            ((ElleTix.Db.Database)database).ExecSql((string)sql);
        }

        internal static void RefreshControl(object control)
        {
            ((Control)control).Refresh();
        }

        internal static void SetReportRoleGroupUserId(object row, object groupUserId)
        {
            ((DbMapping.SREPORTROLERow)row).SGROUPUSERID = (string)groupUserId;
        }

        internal static void SetReportRoleReportId(object row, object reportId)
        {
            ((DbMapping.SREPORTROLERow)row).SREPORTID = (string)reportId;
        }

        internal static void SetReportRoleMode(object row, int mode)
        {
            ((DbMapping.SREPORTROLERow)row).MODE = mode;
        }

        internal static void UpdateReportRoleRow(object row)
        {
            ((ElleTix.Db.BaseRow<DbMapping.SREPORTROLEInfo>)row).Update();
        }

        internal static object GetReportRoleRowId(object row)
        {
            return ((DbMapping.SREPORTROLERow)row).ID;
        }

        internal static void SetFormValue(object form, object name, object value)
        {
            ((IAddEditForm)form).SetValue((string)name, value);
        }

        internal static void DisposeKryptonForm(object form, bool disposing)
        {
            ((KryptonForm)form).Dispose(disposing);
        }

        internal static void BeginInitComponent(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static object GetSplitPanel1(object splitContainer)
        {
            return ((KryptonSplitContainer)splitContainer).Panel1;
        }

        internal static object GetSplitPanel2(object splitContainer)
        {
            return ((KryptonSplitContainer)splitContainer).Panel2;
        }

        internal static void SuspendLayoutForControl(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddChildControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlName2(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        internal static void SetSplitContainerName(object splitContainer, object name)
        {
            ((KryptonSplitContainer)splitContainer).Name = (string)name;
        }

        internal static void SetSplitterDistance(object splitContainer, int distance)
        {
            ((KryptonSplitContainer)splitContainer).SplitterDistance = distance;
        }

        internal static void SetSplitOrientation(object splitContainer, Orientation orientation)
        {
            ((KryptonSplitContainer)splitContainer).Orientation = orientation;
        }

        internal static void SetTreeAutoLoad(object tree, bool value)
        {
            ((No1TreeTable)tree).AutoLoad = value;
        }

        internal static void SetTreeReadOnly(object tree, bool value)
        {
            ((No1TreeTable)tree).ReadOnly = value;
        }

        internal static void SetTreeTable(object tree, object table)
        {
            ((No1TreeTable)tree).Table = table;
        }

        internal static void SubscribeTreeDeleted(object tree, object handler)
        {
            ((No1TreeTable)tree).OnDeleted += (No1TreeTable.OnDeletedHandler)handler;
        }

        internal static void SubscribeTreeFocusedNodeChanged(object tree, object handler)
        {
            ((No1TreeTable)tree).OnFocusedNodeChanged += (No1TreeTable.OnFocusedNodeChangedHandler)handler;
        }

        internal static void SubscribeTreeCustomNode(object tree, object handler)
        {
            ((No1TreeTable)tree).OnCustomNode += (No1TreeTable.OnCustomNodeHandler)handler;
        }

        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        internal static void AddToolStripItems(object items, object newItems)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])newItems);
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object GetResourceImage()
        {
            return ElleTix.Sys.Properties.Resources.GetImage();
        }

        internal static void SetToolStripItemImage(object item, object image)
        {
            ((ToolStripItem)item).Image = (Image)image;
        }

        internal static Color GetMagentaColor()
        {
            // Pixels of this color in a toolbar image are drawn as transparent when the color is
            // passed to SetToolStripItemTransparentColor.
            return Color.Magenta;
        }

        internal static void SetToolStripItemTransparentColor(object item, Color color)
        {
            ((ToolStripItem)item).ImageTransparentColor = color;
        }

        internal static void SetToolStripItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        internal static void SetToolStripItemSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }
    }
}
