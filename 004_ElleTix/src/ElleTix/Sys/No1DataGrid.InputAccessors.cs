/*
 * Thin static helpers for the grid and its partial class. Each takes its target as a plain object,
 * casts it to the expected WinForms, FastReport-era or project type, and then does one thing:
 * reads or writes a single property, calls one method, or invokes one delegate. A wrong runtime
 * type throws InvalidCastException at the cast, and a null target throws NullReferenceException on
 * the member access. NoInlining keeps each helper as its own frame in stack traces. The file ends
 * with the delegate types the grid uses for its events and callbacks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using FastReport;
using System.Data;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using System.Runtime.CompilerServices;
using ElleTix.Utils;
using ElleTix.Sys.Ts;
using FastReport.Export.Image;
using FastReport.Export.Pdf;
using FastReport.Export.Xml;
using ElleTix.Designer;

namespace ElleTix.Sys
{
    public partial class No1DataGrid : UserControl, ISupportInitialize, IManagement
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetKeyCode(object c) => ((KeyEventArgs)c).KeyCode;

        /// <summary>
        /// Reports only the Shift modifier of the key event, so combined presses such as Shift+Ctrl
        /// still give true here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsShiftDown(object c) => ((KeyEventArgs)c).Shift;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAltDown(object c) => ((KeyEventArgs)c).Alt;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlDown(object c) => ((KeyEventArgs)c).Control;

        /// <summary>
        /// DataGridView reports -1 here when the event came from the column header row rather than
        /// a data row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetEventRowIndex(object c) => ((DataGridViewCellEventArgs)c).RowIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsGridReadOnly(object c) => ((DataGridView)c).ReadOnly;

        /// <summary>
        /// Calls every handler in a multicast delegate in subscription order, passing the same
        /// three flags to each; a null delegate throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeFocusedRowChanged(object c, bool CanRemove, bool canAdd, bool CanEdit) => ((OnFocusedRowChangedHandler)c).Invoke(CanRemove, canAdd, CanEdit);

        /// <summary>
        /// Returns the mouse position in screen coordinates; convert it with ToClientPoint before
        /// hit-testing the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetCursorPosition()
        {
            return Cursor.Position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point ToClientPoint(object c, Point e) => ((Control)c).PointToClient(e);

        /// <summary>
        /// The two ints are client x and y, and the result is the grid's HitTestInfo returned as
        /// object, so callers cast it back to read the row, column and hit type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object HitTestGrid(object c, int e, int g) => ((DataGridView)c).HitTest(e, g);

        /// <summary>
        /// DataGridViewBand is the base of both rows and columns, so this works for either.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandSelected(object c) => ((DataGridViewBand)c).Selected;

        /// <summary>
        /// Passing null clears the current cell; a cell from another grid is rejected by
        /// DataGridView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurrentCell(object c, object e) => ((DataGridView)c).CurrentCell = (DataGridViewCell)e;

        /// <summary>
        /// Casts the menu and row before invoking, so handlers receive typed arguments even though
        /// callers hold plain objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeContextMenuShowing(object c, object e, object g) => ((OnContextMenuShowingHandler)c).Invoke((ContextMenuStrip)e, (DataRow)g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsToolStripItemEnabled(object c) => ((ToolStripItem)c).Enabled;

        /// <summary>
        /// Passes the object through as a string key and returns whatever the configuration store
        /// gives back, untyped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadTableConfig(object c)
        {
            return Config.GetTableConfig((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ContextMenuStrip GetComboColumnContextMenu(object c) => ((DataGridViewComboMenuColumn)c).ContextMenu;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDown(object c, object e) => ((ToolStripDropDownItem)c).DropDown = (ToolStripDropDown)e;

        /// <summary>
        /// Reads the column's registration flag; because += adds a new subscription on every call,
        /// checking this first keeps one handler from being attached twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasMenuItemClickedHandler(object c) => ((DataGridViewComboMenuColumn)c).OnMenuItemClickedRegistered;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMenuItemClickedHandler(object c, object e) => ((DataGridViewComboMenuColumn)c).OnMenuItemClicked += (DataGridViewComboMenuColumn.OnMenuItemClickedHandler)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDropDown(object c) => ((ToolStripDropDownItem)c).DropDown;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearToolStripItems(object c) => ((ToolStripItemCollection)c).Clear();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SortOrder GetSortOrder(object c) => ((DataGridView)c).SortOrder;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemChecked(object c, bool e) => ((ToolStripMenuItem)c).Checked = e;

        /// <summary>
        /// Returns the index at which the item was placed in the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToolStripItem(object c, object e) => ((ToolStripItemCollection)c).Add((ToolStripItem)e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTag(object c, object e) => ((ToolStripItem)c).Tag = e;

        /// <summary>
        /// Null when the grid is not sorted, matching SortOrder.None from GetSortOrder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSortedColumn(object c) => ((DataGridView)c).SortedColumn;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItemTag(object c) => ((ToolStripItem)c).Tag;

        /// <summary>
        /// Takes a ListSortDirection, which differs from the SortOrder enum that GetSortOrder
        /// returns, so callers map between the two.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortByColumn(object c, object e, ListSortDirection g) => ((DataGridView)c).Sort((DataGridViewColumn)e, g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MouseButtons GetMouseButton(object c) => ((MouseEventArgs)c).Button;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowDropDown(object c, Point e) => ((ToolStripDropDown)c).Show(e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDropDownVisible(object c) => ((ToolStripDropDown)c).Visible;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HideControl(object c) => ((Control)c).Hide();

        /// <summary>
        /// -1 when the event came from the row header column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetEventColumnIndex(object c) => ((DataGridViewCellEventArgs)c).ColumnIndex;

        /// <summary>
        /// Reading Handle forces the window handle to be created if the control does not have one
        /// yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetControlHandle(object c) => ((Control)c).Handle;

        /// <summary>
        /// The caller owns the returned Graphics and is responsible for disposing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateGraphicsFromHandle(IntPtr c)
        {
            return Graphics.FromHwnd(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlFont(object c) => ((Control)c).Font;

        /// <summary>
        /// The size is in the units of the given Graphics, in pixels for one made by
        /// CreateGraphicsFromHandle, and it depends on the font passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SizeF MeasureStringSize(object c, object e, object g) => ((Graphics)c).MeasureString((string)e, (Font)g);

        /// <summary>
        /// Math.Round rounds midpoints to the even neighbour, so RoundValue(2.5, 0) gives 2 and
        /// RoundValue(3.5, 0) gives 4; the digit count must be 0 to 15, or it throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundValue(double c, int e)
        {
            return Math.Round(c, e);
        }

        /// <summary>
        /// Only takes effect when called on the args of a CellToolTipTextNeeded event while it is
        /// being handled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipText(object c, object e) => ((DataGridViewCellToolTipTextNeededEventArgs)c).ToolTipText = (string)e;

        /// <summary>
        /// Hands the object unchanged to the report processor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessReportItem(object c)
        {
            ReportProcessor.PrepareReport(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreRowHeadersVisible(object c) => ((DataGridView)c).RowHeadersVisible;

        /// <summary>
        /// This accessor and the next two read from row post-paint args, whose Graphics is valid
        /// only while that paint handler runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPostPaintRowIndex(object c) => ((DataGridViewRowPostPaintEventArgs)c).RowIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object c) => ((DataGridView)c).RowCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPostPaintGraphics(object c) => ((DataGridViewRowPostPaintEventArgs)c).Graphics;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowHeadersWidth(object c) => ((DataGridView)c).RowHeadersWidth;

        /// <summary>
        /// The grid enforces a range for this width; a value outside it throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersWidth(object c, int e) => ((DataGridView)c).RowHeadersWidth = e;

        /// <summary>
        /// Returns a shared framework brush; it is not owned by the caller and must not be
        /// disposed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTextBrush()
        {
            return SystemBrushes.ControlText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetRowBounds(object c) => ((DataGridViewRowPostPaintEventArgs)c).RowBounds;

        /// <summary>
        /// The two floats are the x and y of the text's top-left corner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawStringAt(object c, object e, object g, object i, float j, float m) => ((Graphics)c).DrawString((string)e, (Font)g, (Brush)i, j, m);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnCount(object c) => ((DataGridView)c).ColumnCount;

        /// <summary>
        /// With the bool true, only the part of the row inside the visible area is returned; with
        /// false, the full row rectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetRowDisplayRect(object c, int e, bool g) => ((DataGridView)c).GetRowDisplayRectangle(e, g);

        /// <summary>
        /// Shared framework pen, not owned by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLightGrayPen()
        {
            return Pens.LightGray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSmallerValue(int c, int e)
        {
            return Math.Min(c, e);
        }

        /// <summary>
        /// Draws from (g, i) to (j, m).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawLineSegment(object c, object e, int g, int i, int j, int m) => ((Graphics)c).DrawLine((Pen)e, g, i, j, m);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRowTable(object c) => ((DataRow)c).Table;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataColumnName(object c) => ((DataColumn)c).ColumnName;

        /// <summary>
        /// The column must belong to the row's table, or DataRow rejects the assignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataRowValue2(object c, object e, object g) => ((DataRow)c)[(DataColumn)e] = g;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvalidateGridRow(object c, int e) => ((DataGridView)c).InvalidateRow(e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object c) => ((Control)c).Refresh();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandDisplayed(object c) => ((DataGridViewBand)c).Displayed;

        /// <summary>
        /// The index must point at a row the grid can show at the top; an out-of-range index
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFirstDisplayedScrollingRow(object c, int e) => ((DataGridView)c).FirstDisplayedScrollingRowIndex = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTableType(object c) => ((DbMapping.STABLEDESCRow)c).TABLETYPE;

        /// <summary>
        /// Returns the shared system wait cursor; SetControlCursor applies it and GetDefaultCursor
        /// gives the normal arrow back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWaitCursor()
        {
            return Cursors.WaitCursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object c, object e) => ((Control)c).Cursor = (Cursor)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetShowOnQuickAddMultiValue(object c) => ((No1GridColumn)c).ShowOnQuickAddAsMultiValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveLastUpdate(object c)
        {
            Config.SetLastUpdate((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeCallback(object c) => ((DeferredActionHandler)c).Invoke();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnListCount(object c) => ((List<No1GridColumn>)c).Count;

        /// <summary>
        /// Returns the form's SelectedRowIndex result, not a count of items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNestedCount(object c) => ((ColumnSelection.ColumnSelectionForm)c).SelectedRowIndex();

        /// <summary>
        /// Reads the column by name from the row view; an unknown name throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowViewValue(object c, object e) => ((DataRowView)c)[(string)e];

        /// <summary>
        /// DataRowCollection.Remove takes the row out of the table at once and leaves it detached,
        /// rather than marking it Deleted for a later update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveDataRow(object c, object e) => ((DataRowCollection)c).Remove((DataRow)e);

        /// <summary>
        /// Casts the second argument to the grid and forwards the third untouched as the new-record
        /// form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeInitNewRecord(object c, object e, object g) => ((OnInitNewRecordHandler)c).Invoke((No1DataGrid)e, g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AutoSizeGridColumns(object c)
        {
            MiscDataGridView.AutoSizeColumns((DataGridView)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataGridViewAutoSizeRowsMode GetAutoSizeRowsMode(object c) => ((DataGridView)c).AutoSizeRowsMode;

        /// <summary>
        /// Timer here is the WinForms timer, so Tick runs on the UI thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTimerTick(object c, object e) => ((Timer)c).Tick += (EventHandler)e;

        /// <summary>
        /// The interval is in milliseconds and must be positive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerInterval(object c, int e) => ((Timer)c).Interval = e;

        /// <summary>
        /// Setting true starts the timer and false stops it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerEnabled(object c, bool e) => ((Timer)c).Enabled = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForceResizeRows(object c)
        {
            UiUtils.ForceResizeRows((DataGridView)c);
        }

        public delegate void AfterCreatedFormHandler(IAddEditForm form, string ID);

        public delegate void BeforeSetDataSourceHandler(object sender, DataTable dt);

        public delegate void EditValueChangedByLookupHandler(No1GridColumn col, string NewID, int RowIndex, int ColumnIndex);

        /// <summary>
        /// Each handler may set cancel to true; with several handlers, each one sees the value the
        /// previous one left.
        /// </summary>
        public delegate void OnAddingHandler(ref bool cancel);

        public delegate void OnColumnEditCreatedHandler(No1GridColumn col, DataGridViewColumn columnEdit);

        public delegate void OnContextMenuShowingHandler(ContextMenuStrip menu, DataRow SelectingRow);

        public delegate void OnDeletedHandler(string ID, bool Permanent);

        /// <summary>
        /// Handlers cancel by setting Cancel on the passed CancelEventArgs, which the caller reads
        /// after invoking.
        /// </summary>
        public delegate void OnDeletingHandler(string ID, bool Permanent, CancelEventArgs e);

        public delegate void OnEditingHandler(string ID, CancelEventArgs e);

        /// <summary>
        /// The three flags tell subscribers whether remove, add and edit are currently allowed for
        /// the focused row.
        /// </summary>
        public delegate void OnFocusedRowChangedHandler(bool CanRemove, bool canAdd, bool CanEdit);

        public delegate void OnInitNewRecordHandler(No1DataGrid grid, object aeform);

        private delegate void VoidCallbackHandler();

        /// <summary>
        /// Parameterless callback type that InvokeCallback casts to and runs.
        /// </summary>
        internal delegate void DeferredActionHandler();
    }
}
