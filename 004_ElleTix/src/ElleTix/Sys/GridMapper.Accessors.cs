/*
 * Adds to GridMapper a set of internal static helpers that take their arguments as object, cast
 * each one to a concrete grid, data, config-row or control type, and perform one member access,
 * call, event subscription or delegate operation. They keep no state of their own. Any state lives
 * in the grid, table, hashtable, loader or mapper passed in. A wrong argument type fails with
 * InvalidCastException at the cast, before the member runs. Several helpers only work when called
 * in order, such as the enumerator calls, creating a row before adding it, or naming a table
 * before adding it to a DataSet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// gridview ve datasource ile field mapping olayını birleştirir.
    /// </summary>
    public partial class GridMapper : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Casts grid to BaseDataGridView, so any other type throws InvalidCastException.
        /// NoInlining, which every helper here carries, keeps each one as its own call instead of
        /// letting the JIT fold it into the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseEnterForTab(object grid, bool value) => ((BaseDataGridView)grid).UseEnterForTab = value;

        /// <summary>
        /// Subscribes with +=, so calling this twice with the same handler makes it run twice each
        /// time the event is raised. The handler must be a KeyEnterKeyPressedHandler or the cast
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEnterKeyPressedHandler(object grid, object handler) => ((BaseDataGridView)grid).OnEnterKeyPressed += (KeyEnterKeyPressedHandler)handler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Guid CreateGuid()
        {
            return Guid.NewGuid();
        }

        /// <summary>
        /// Returns the grid's own DefaultCellStyle object rather than a new one. Changes made to it
        /// through the selection-colour setters therefore reach every cell that inherits that
        /// style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCellStyle(object grid) => ((DataGridView)grid).DefaultCellStyle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetLightGrayColor()
        {
            return Color.LightGray;
        }

        /// <summary>
        /// Pairs with the colour getters. For example, passing the default style with LightGray
        /// here and Black to SetSelectionForeColor gives selected cells a light gray background
        /// with black text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectionBackColor(object style, Color color) => ((DataGridViewCellStyle)style).SelectionBackColor = color;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectionForeColor(object style, Color color) => ((DataGridViewCellStyle)style).SelectionForeColor = color;

        /// <summary>
        /// Despite its name, this returns whatever MiraRix.RaiseInitGridView reports for item,
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSystemItem(object item)
        {
            return MiraRix.RaiseInitGridView(item);
        }

        /// <summary>
        /// Casts to MiscDataGridView, a narrower type than the DataGridView that GetColumns
        /// accepts, so a plain DataGridView passed here throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HideGridColumn(object grid, object name) => ((MiscDataGridView)grid).HideColumn((string)name);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumns(object grid) => ((DataGridView)grid).Columns;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object columns, object name) => ((DataGridViewColumnCollection)columns)[(string)name];

        /// <summary>
        /// OnLeave is protected on Control, so this static member of GridMapper is what lets other
        /// code raise the Leave event of a GridMapper instance with the given args.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseLeaveEvent(object control, object args) => ((GridMapper)control).OnLeave((EventArgs)args);

        /// <summary>
        /// Counterpart of RaiseLeaveEvent for the Enter event. args must be an EventArgs or a
        /// derived type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseEnterEvent(object control, object args) => ((GridMapper)control).OnEnter((EventArgs)args);

        /// <summary>
        /// CurrentCell is null when the grid has no current cell, and the cell helpers that follow
        /// would then throw NullReferenceException on that result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentCell(object grid) => ((DataGridView)grid).CurrentCell;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCellReadOnly(object cell) => ((DataGridViewCell)cell).ReadOnly;

        /// <summary>
        /// ColumnIndex is the position in Columns, not the on-screen order. To get the visual
        /// position, pass it to GetColumnAt and read GetColumnDisplayIndex. For example, a column
        /// at index 3 that the user dragged to the front has DisplayIndex 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellColumnIndex(object cell) => ((DataGridViewCell)cell).ColumnIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object columns, int index) => ((DataGridViewColumnCollection)columns)[index];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnDisplayIndex(object column) => ((DataGridViewColumn)column).DisplayIndex;

        /// <summary>
        /// RowIndex is -1 for a cell taken from a shared row, so check it before using it as an
        /// index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellRowIndex(object cell) => ((DataGridViewCell)cell).RowIndex;

        /// <summary>
        /// DesignMode is protected on Component. This static member of GridMapper is what exposes
        /// it, so callers can tell whether the control is hosted in a designer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInDesignMode(object component) => ((GridMapper)component).DesignMode;

        /// <summary>
        /// Sets the band's GridView property. RefreshSummaryBand later calls UpdateSummary on the
        /// same band.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSummaryGridView(object band, object grid) => ((SummaryBand)band).GridView = (DataGridView)grid;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color color) => ((Control)control).BackColor = color;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisible(object control, bool visible) => ((Control)control).Visible = visible;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindGridMapper(object fieldMapper, object gridMapper) => ((No1FieldMapper)fieldMapper).BindGridMapper((GridMapper)gridMapper);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedId(object grid) => ((MiscDataGridView)grid).SelectedID;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table) => ((DataTable)table).Rows;

        /// <summary>
        /// RowCount includes the new-row placeholder when AllowUserToAddRows is true. For example,
        /// a grid showing 5 data rows plus the empty entry line reports 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object grid) => ((DataGridView)grid).RowCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridReadOnly(object grid, bool readOnly) => ((DataGridView)grid).ReadOnly = readOnly;

        /// <summary>
        /// Each call adds another subscription with +=, so repeated calls stack handlers on the
        /// same loader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumnCreatingHandler(object loader, object handler) => ((ViewLoader)loader).OnColumnCreating += (OnColumnCreatingHandler)handler;

        /// <summary>
        /// Same stacking rule as AddColumnCreatingHandler, applied to the CustomLoadData event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCustomLoadDataHandler(object loader, object handler) => ((ViewLoader)loader).CustomLoadData += (CustomLoadDataHandler)handler;

        /// <summary>
        /// layout is cast to byte[] and grid to MiscDataGridView, then both are passed with the two
        /// flags to ViewLoader.Load. A null layout passes the cast as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadView(object loader, object layout, object grid, bool editable, bool withSortOrder) => ((ViewLoader)loader).Load((byte[])layout, (MiscDataGridView)grid, editable, withSortOrder);

        /// <summary>
        /// Calling Invoke on a null handler throws NullReferenceException, so an event field must
        /// be checked for null before it is passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeEventHandler(object handler, object sender, object args) => ((EventHandler)handler).Invoke(sender, (EventArgs)args);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RestoreGridLayout(object grid) => ((BaseDataGridView)grid).RestoreLayout();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMapperTable(object fieldMapper) => ((No1FieldMapper)fieldMapper).Table;

        /// <summary>
        /// string.Concat treats null arguments as empty, so ConcatStrings(null, "x") yields "x". A
        /// non-string argument throws at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeLoadData(object loader) => ((ViewLoader)loader).LoadData();

        /// <summary>
        /// Delegate.Combine returns value when source is null and source when value is null, which
        /// is how an event field grows from empty to its first handler. Two delegates of different
        /// types throw ArgumentException. The result must be cast back to the field's delegate
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineDelegates(object source, object value)
        {
            return Delegate.Combine((Delegate)source, (Delegate)value);
        }

        /// <summary>
        /// Delegate.Remove returns source unchanged if value is not in its invocation list, and
        /// returns null once the last handler is removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveDelegate(object source, object value)
        {
            return Delegate.Remove((Delegate)source, (Delegate)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnableConfigId(object row) => ((SCOLUMNRow)row).ENABLECONFIGID;

        /// <summary>
        /// Passes the id to DbUtils.GetTrueFalseByConfigID unchanged, so configId must be a string
        /// or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsConfigEnabled(object configId)
        {
            return DbUtils.GetTrueFalseByConfigID((string)configId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTitleConfigId(object row) => ((SCOLUMNRow)row).TITLECONFIGID;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigTextValue(object configId)
        {
            return DbUtils.GetTextValByConfgID((string)configId);
        }

        /// <summary>
        /// Reading Length on a null string throws NullReferenceException, so a text from
        /// GetConfigTextValue must be checked for null first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text) => ((string)text).Length;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object column, object text) => ((DataGridViewColumn)column).HeaderText = (string)text;

        /// <summary>
        /// Calls a column-init callback with the grid column and its SCOLUMNRow. As with
        /// InvokeEventHandler, a null handler throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeColumnInit(object handler, object column, object configColumn) => ((OnColumnInitHandler)handler).Invoke((DataGridViewColumn)column, (SCOLUMNRow)configColumn);

        /// <summary>
        /// DataRowCollection.Add throws ArgumentException if the row already belongs to this or
        /// another table, so a row from CreateDataRow can be added only once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDataRow(object rows, object row) => ((DataRowCollection)rows).Add((DataRow)row);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object control) => ((Control)control).Refresh();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TriggerCalculation(object fieldMapper, object value) => ((No1FieldMapper)fieldMapper).RaiseOnCalculation(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TriggerChanged(object fieldMapper, object value) => ((No1FieldMapper)fieldMapper).RaiseChangedEvent(value);

        /// <summary>
        /// Clears every selected cell, row and column. SetBandSelected can then mark a single row
        /// or column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGridSelection(object grid) => ((DataGridView)grid).ClearSelection();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid) => ((DataGridView)grid).Rows;

        /// <summary>
        /// Enumerator protocol: call MoveToNextRow first, and read GetCurrentItem only while it
        /// keeps returning true. Reading Current before the first MoveNext or after the end is not
        /// valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowEnumerator(object items) => ((IEnumerable)items).GetEnumerator();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object enumerator) => ((IEnumerator)enumerator).Current;

        /// <summary>
        /// DataBoundItem is null for an unbound row or for the new-row placeholder. For a grid
        /// bound to a DataTable or DataView it is a DataRowView, which GetDataRowFromView unwraps
        /// to its DataRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoundItem(object row) => ((DataGridViewRow)row).DataBoundItem;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRowFromView(object rowView) => ((DataRowView)rowView).Row;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandSelected(object band, bool selected) => ((DataGridViewBand)band).Selected = selected;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object band) => ((DataGridViewBand)band).Index;

        /// <summary>
        /// GetRowDisplayRectangle returns an empty rectangle when the row is not on screen. With
        /// cutOverflow true, a partly visible row is clipped. For example, a 22-pixel row with 10
        /// pixels showing gives a height of 10, which can be compared with GetControlHeight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetRowDisplayBounds(object grid, int rowIndex, bool cutOverflow) => ((DataGridView)grid).GetRowDisplayRectangle(rowIndex, cutOverflow);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object control) => ((Control)control).Height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object control) => ((Control)control).Controls;

        /// <summary>
        /// index must run from 0 to the collection's Count minus 1, or the indexer throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControlAt(object controls, int index) => ((Control.ControlCollection)controls)[index];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlVisible(object control) => ((Control)control).Visible;

        /// <summary>
        /// Scrolls so the given row is at the top. An index outside the grid's rows throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFirstDisplayedRowIndex(object grid, int rowIndex) => ((DataGridView)grid).FirstDisplayedScrollingRowIndex = rowIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveToNextRow(object enumerator) => ((IEnumerator)enumerator).MoveNext();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRowAt(object rows, int index) => ((DataGridViewRowCollection)rows)[index];

        /// <summary>
        /// Like GetRowCount, this count includes the new-row placeholder when the grid allows
        /// adding rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGridRowCount(object rows) => ((DataGridViewRowCollection)rows).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMapperId(object fieldMapper) => ((No1FieldMapper)fieldMapper).ID;

        /// <summary>
        /// Joins all elements in order. Null elements count as empty, but a null array throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object parts)
        {
            return string.Concat((string[])parts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeCustomLoadData(object handler, object sender, object args) => ((CustomLoadDataHandler)handler).Invoke(sender, (CustomLoadDataArgs)args);

        /// <summary>
        /// Copy duplicates both schema and rows into a table that belongs to no DataSet, so the
        /// result can be passed to AddDataTable. CloneDataTable copies the schema only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CopyDataTable(object table) => ((DataTable)table).Copy();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataSetTables(object dataSet) => ((DataSet)dataSet).Tables;

        /// <summary>
        /// Works for a DataSet's table collection and for a table's row or column collection, since
        /// all of them derive from InternalDataCollectionBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount2(object collection) => ((InternalDataCollectionBase)collection).Count;

        /// <summary>
        /// Set the name before AddDataTable, because the collection rejects a second table with the
        /// same name and namespace. For example, adding two copies both named Items fails on the
        /// second one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTableName(object table, object name) => ((DataTable)table).TableName = (string)name;

        /// <summary>
        /// Throws ArgumentException if the table already belongs to a DataSet, so a table taken
        /// from one set must be copied before it is added to another.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDataTable(object tables, object table) => ((DataTableCollection)tables).Add((DataTable)table);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUpdateMapCount(object maps) => ((List<UpdateMap>)maps).Count;

        /// <summary>
        /// DataSource may be a BindingSource. In that case GetBindingDataSource reaches the object
        /// underneath, such as a DataTable or DataSet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridDataSource(object grid) => ((DataGridView)grid).DataSource;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBindingDataSource(object bindingSource) => ((BindingSource)bindingSource).DataSource;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataTableAt(object tables, int index) => ((DataTableCollection)tables)[index];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaseEnumerator(object collection) => ((BaseCollection)collection).GetEnumerator();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandTag(object band) => ((DataGridViewBand)band).Tag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValueByName(object row, object name) => ((BaseRow<SCOLUMNInfo>)row)[(string)name];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ConvertToBool(object value)
        {
            return ConvertTo.Bool(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTag(object row) => ((SCOLUMNRow)row).TAG;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRowValue(object row, object columnName) => ((DataRow)row)[(string)columnName];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnHeaderText(object column) => ((DataGridViewColumn)column).HeaderText;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// ContainsKey throws ArgumentNullException for a null key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasHashKey(object table, object key) => ((Hashtable)table).ContainsKey(key);

        /// <summary>
        /// Hashtable.Add throws ArgumentException for a key that is already present, so HasHashKey
        /// is the check to run before adding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHashEntry(object table, object key, object value) => ((Hashtable)table).Add(key, value);

        /// <summary>
        /// Displayed is true only while the row or column is at least partly on screen, which is
        /// separate from its Visible setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandDisplayed(object band) => ((DataGridViewBand)band).Displayed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row) => ((DataGridViewRow)row).Cells;

        /// <summary>
        /// The cell collection's string indexer throws ArgumentException when no column has that
        /// name, whereas GetDataColumnByName returns null instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object cells, object name) => ((DataGridViewCellCollection)cells)[(string)name];

        /// <summary>
        /// Setting CurrentCell to a cell in a hidden row or column throws
        /// InvalidOperationException. Passing null clears the current cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurrentCell(object grid, object cell) => ((DataGridView)grid).CurrentCell = (DataGridViewCell)cell;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowWarningMessage(object message)
        {
            Msg.ShowWarning((string)message);
        }

        /// <summary>
        /// RowIndex is -1 when the event came from a column header cell. GetEventColumnIndex
        /// likewise gives -1 for a row header cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetEventRowIndex(object args) => ((DataGridViewCellEventArgs)args).RowIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetEventColumnIndex(object args) => ((DataGridViewCellEventArgs)args).ColumnIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FetchDataRow(object grid, int index) => ((MiscDataGridView)grid).GetDataRow(index);

        /// <summary>
        /// Commits a pending cell edit, so the value read afterwards with GetCellValue includes
        /// what the user typed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CommitGridEdit(object grid) => ((MiscDataGridView)grid).EndEdit();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLookupTableName(object column) => ((DataGridViewGridLookupColumn)column).TableName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object cells, int index) => ((DataGridViewCellCollection)cells)[index];

        /// <summary>
        /// Value is the cell's raw object and may be null. ConvertToString turns it into text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell) => ((DataGridViewCell)cell).Value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertToString(object value)
        {
            return ConvertTo.String(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstDatabaseRow(object database, object sql) => ((Database)database).GetFirstRow((string)sql);

        /// <summary>
        /// The DataRow indexer throws ArgumentException when the table has no column of that name.
        /// Writing to a column made computed by SetColumnExpression also fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataRowValue(object row, object columnName, object value) => ((DataRow)row)[(string)columnName] = value;

        /// <summary>
        /// Only repaints the one row, and the index must be valid for the grid's Rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvalidateGridRow(object grid, int rowIndex) => ((DataGridView)grid).InvalidateRow(rowIndex);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshSummaryBand(object band) => ((SummaryBand)band).UpdateSummary();

        /// <summary>
        /// Copies the schema without any rows, giving an empty table that CreateDataRow and
        /// AddDataRow can then fill.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CloneDataTable(object table) => ((DataTable)table).Clone();

        /// <summary>
        /// NewRow builds a row with the table's schema that stays detached, and out of Rows, until
        /// it is passed to AddDataRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDataRow(object table) => ((DataTable)table).NewRow();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object table) => ((DataTable)table).Columns;

        /// <summary>
        /// Yields the items of a table, row or column collection through the same MoveToNextRow and
        /// GetCurrentItem protocol.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object collection) => ((InternalDataCollectionBase)collection).GetEnumerator();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object column) => ((DataColumn)column).ColumnName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormula(object row) => ((SCOLUMNRow)row).FORMULA;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataPropertyName(object column) => ((DataGridViewColumn)column).DataPropertyName;

        /// <summary>
        /// Returns null when no column has that name, so check the result before passing it to
        /// SetColumnExpression.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataColumnByName(object columns, object name) => ((DataColumnCollection)columns)[(string)name];

        /// <summary>
        /// Setting Expression makes the column computed and read-only, and an unparsable expression
        /// throws. For example, "Price * Qty" makes each row's value the product of those two
        /// columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnExpression(object column, object expression) => ((DataColumn)column).Expression = (string)expression;

        /// <summary>
        /// Positional access to a table's rows. index must run from 0 to the row count minus 1, or
        /// the indexer throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRowByIndex(object rows, int index) => ((DataRowCollection)rows)[index];
    }
}
