/*
 * Static forwarding helpers that each take loosely typed object arguments, cast them to one
 * concrete WinForms, ADO.NET, Firebird or application type, and then read a property, set a
 * property or make a single call. Each helper carries NoInlining, so the JIT keeps it as its own
 * stack frame. Several helpers are meant to be used in sequence, such as building a command,
 * adding a parameter, setting its value and executing it, or invoking a handler and then reading
 * the Cancel flag. A mismatched argument fails at the cast with InvalidCastException, and a null
 * receiver fails at the member access with NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Collections;
using System.Globalization;
using System.ComponentModel;
using System.Threading;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Sys;
using DbMapping;
using ElleTix.Utils;
using ElleTix.Db;
using ElleTix.Designer;

namespace ElleTix.Sys
{
    public partial class No1DataGrid : UserControl, ISupportInitialize, IManagement
    {
        /// <summary>
        /// Sets WrapMode on a DataGridViewCellStyle. NotSet leaves the value to be inherited from
        /// the enclosing style, while True and False override it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleWrapMode(object style, System.Windows.Forms.DataGridViewTriState wrapMode) => ((System.Windows.Forms.DataGridViewCellStyle)style).WrapMode = wrapMode;
        /// <summary>
        /// Padding is applied inside the cell bounds, so larger values leave less room for the
        /// content at the same column width.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStylePadding(object style, System.Windows.Forms.Padding padding) => ((System.Windows.Forms.DataGridViewCellStyle)style).Padding = padding;
        /// <summary>
        /// Returns the column's header cell as an object. To style the header, pass the result to
        /// GetCellStyle and then to the alignment or padding setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnHeaderCell(object column) => ((System.Windows.Forms.DataGridViewColumn)column).HeaderCell;
        /// <summary>
        /// The object returned is the cell's own style object rather than a copy, so the setters
        /// above change how this one cell is drawn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellStyle(object cell) => ((System.Windows.Forms.DataGridViewCell)cell).Style;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleAlignment(object style, System.Windows.Forms.DataGridViewContentAlignment alignment) => ((System.Windows.Forms.DataGridViewCellStyle)style).Alignment = alignment;
        /// <summary>
        /// Casting to DataGridViewBand lets the same helper mark either a column or a row
        /// read-only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandReadOnly(object band, bool readOnly) => ((System.Windows.Forms.DataGridViewBand)band).ReadOnly = readOnly;
        /// <summary>
        /// The name is cast to string, so passing any other type, such as a boxed number, throws at
        /// the cast. A null name passes the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name) => ((System.Windows.Forms.DataGridViewColumn)column).Name = (string)name;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int width) => ((System.Windows.Forms.DataGridViewColumn)column).Width = width;
        /// <summary>
        /// Once the column belongs to a grid, the display index must lie between 0 and the column
        /// count minus one, otherwise WinForms throws ArgumentOutOfRangeException. Other columns
        /// shift to make room for the new position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnDisplayIndex(object column, int displayIndex) => ((System.Windows.Forms.DataGridViewColumn)column).DisplayIndex = displayIndex;
        /// <summary>
        /// Works on both columns and rows through the DataGridViewBand base type. A hidden band
        /// keeps its data and its Index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object band, bool visible) => ((System.Windows.Forms.DataGridViewBand)band).Visible = visible;
        /// <summary>
        /// The data property name decides which field of the bound source fills this column, so it
        /// should match a column name in the table that is set as the data source.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnDataPropertyName(object column, object propertyName) => ((System.Windows.Forms.DataGridViewColumn)column).DataPropertyName = (string)propertyName;
        /// <summary>
        /// The tag is stored as is and can be any object. GetBandTag reads it back without casting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandTag(object band, object tag) => ((System.Windows.Forms.DataGridViewBand)band).Tag = tag;
        /// <summary>
        /// Links an application column definition to the WinForms column that displays it.
        /// GetGridColumnViewColumn reads this link back, so it returns whatever was assigned here
        /// last.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridColumnViewColumn(object gridColumn, object viewColumn) => ((No1GridColumn)gridColumn).GridViewColumn = (System.Windows.Forms.DataGridViewColumn)viewColumn;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ForwardCallWithFlags(object target, int firstIndex, int secondIndex, bool firstFlag, bool secondFlag)
        {
            // Passes all five arguments to CreateQuickAddColumn in the same order and returns its
            // result without change.
            return CreateQuickAddColumn(target, firstIndex, secondIndex, firstFlag, secondFlag);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SleepMilliseconds(int milliseconds) { System.Threading.Thread.Sleep(milliseconds); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBandTag(object band) => ((System.Windows.Forms.DataGridViewBand)band).Tag;
        /// <summary>
        /// If no handler is subscribed, the delegate is null and Invoke throws
        /// NullReferenceException, so callers must check the handler first. The row and column
        /// indexes are passed through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeEditValueChangedByLookup(object handler, object column, object text, int RowIndex, int ColumnIndex) => ((No1DataGrid.EditValueChangedByLookupHandler)handler).Invoke((No1GridColumn)column, (string)text, RowIndex, ColumnIndex);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetColumnAlwaysLoad(object gridColumn) => ((No1GridColumn)gridColumn).AlwaysLoad;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridColumnViewColumn(object gridColumn) => ((No1GridColumn)gridColumn).GridViewColumn;
        /// <summary>
        /// The object returned here is later cast to FbCommand by GetFirstRowFromCommand,
        /// GetTableFromCommand, GetCommandParameters and ExecuteSqlCommand, so those helpers work
        /// only if GetCommand produces an FbCommand.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateDatabaseCommand(object database, object sql) => ((ElleTix.Db.Database)database).GetCommand((string)sql);
        /// <summary>
        /// Only the args are cast to CustomLoadDataArgs. The sender is passed through untyped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeCustomLoadData(object handler, object sender, object args) => ((CustomLoadDataHandler)handler).Invoke(sender, (CustomLoadDataArgs)args);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatenateStrings(object parts)
        {
            // string.Concat treats null elements as empty strings, so {"a", null, "b"} gives "ab".
            // A null array throws ArgumentNullException.
            return string.Concat((string[])parts);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCommandText(object command, object text) => ((System.Data.Common.DbCommand)command).CommandText = (string)text;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFirstRowFromCommand(object database, object command) => ((ElleTix.Db.Database)database).GetFirstRow((FirebirdSql.Data.FirebirdClient.FbCommand)command);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableDescription(object tableName) { return Config.GetTableDesc((string)tableName); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStableDescriptionText(object row) => ((DbMapping.STABLEDESCRow)row).DESCRIPTION;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStableFunctionId(object row) => ((DbMapping.STABLEDESCRow)row).SFUNCTIONID;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasRoleRight(int functionId, RoleMode mode) { return DbUtils.CanDo(functionId, mode); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowNoViewRightsMessage() { UiUtils.ShowNoRightsToView(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableFromCommand(object database, object command) => ((ElleTix.Db.Database)database).GetTable((FirebirdSql.Data.FirebirdClient.FbCommand)command);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInvariantCulture() { return System.Globalization.CultureInfo.InvariantCulture; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableLocale(object table, object culture) => ((System.Data.DataTable)table).Locale = (System.Globalization.CultureInfo)culture;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeBeforeSetDataSource(object handler, object grid, object table) => ((No1DataGrid.BeforeSetDataSourceHandler)handler).Invoke(grid, (System.Data.DataTable)table);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableName(object table) => ((System.Data.DataTable)table).TableName;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableName(object table, object name) => ((System.Data.DataTable)table).TableName = (string)name;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableDataSet(object table) => ((System.Data.DataTable)table).DataSet;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataSetTables(object dataSet) => ((System.Data.DataSet)dataSet).Tables;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDataTableToCollection(object tables, object table) => ((System.Data.DataTableCollection)tables).Add((System.Data.DataTable)table);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBindingSourceDataSource(object bindingSource, object dataSource) => ((System.Windows.Forms.BindingSource)bindingSource).DataSource = dataSource;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBindingSourceDataMember(object bindingSource, object dataMember) => ((System.Windows.Forms.BindingSource)bindingSource).DataMember = (string)dataMember;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridViewDataSource(object gridView, object dataSource) => ((System.Windows.Forms.DataGridView)gridView).DataSource = dataSource;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowNoAccessRightsMessage() { UiUtils.ShowNoRightsToAccess(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeOnEditing(object handler, object recordId, object args) => ((No1DataGrid.OnEditingHandler)handler).Invoke((string)recordId, (System.ComponentModel.CancelEventArgs)args);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetCancelRequested(object args) => ((System.ComponentModel.CancelEventArgs)args).Cancel;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateAeFormFromConfig(object formId, object handler, object recordId) { return Config.CreateAeForm((string)formId, (CustomAeFormHandler)handler, (string)recordId); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyManagementTarget(object support, object management) => ((IManagementSupport)support).SetManagement((IManagement)management);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReloadAddEditForm(object form, object recordId) => ((IAddEditForm)form).ReLoad((string)recordId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeAfterCreatedForm(object handler, object form, object aeid) => ((No1DataGrid.AfterCreatedFormHandler)handler).Invoke((IAddEditForm)form, (string)aeid);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowFormDialog(object form) => ((System.Windows.Forms.Form)form).ShowDialog();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormId(object form) => ((IAddEditForm)form).GetID();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetHashtableCount(object table) => ((System.Collections.Hashtable)table).Count;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImageAt(object images, int index) => ((System.Windows.Forms.ImageList.ImageCollection)images)[index];
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowYesNoWithImage(object message, object image) { return Msg.ShowYesNo((string)message, (System.Drawing.Image)image); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewLineText() { return Environment.NewLine; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridSelectedCells(object gridView) => ((System.Windows.Forms.DataGridView)gridView).SelectedCells;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearGridRows(object rows) => ((System.Windows.Forms.DataGridViewRowCollection)rows).Clear();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHashtableKeys(object table) => ((System.Collections.Hashtable)table).Keys;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOf(object items) => ((System.Collections.IEnumerable)items).GetEnumerator();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNewGridRow(object row) => ((System.Windows.Forms.DataGridViewRow)row).IsNewRow;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveGridRow(object rows, object row) => ((System.Windows.Forms.DataGridViewRowCollection)rows).Remove((System.Windows.Forms.DataGridViewRow)row);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SortIntList(object list) => ((System.Collections.Generic.List<int>)list).Sort();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReverseIntList(object list) => ((System.Collections.Generic.List<int>)list).Reverse();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowDataBoundItem(object row) => ((System.Windows.Forms.DataGridViewRow)row).DataBoundItem;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataRowViewRow(object rowView) => ((System.Data.DataRowView)rowView).Row;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountReferences(object tableName, object recordId, object handler) { return DbUtils.CountRef((string)tableName, (string)recordId, (CustomCountRefHandler)handler); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowYesNoMessage(object message) { return Msg.ShowYesNo((string)message); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetIntListCount(object list) => ((System.Collections.Generic.List<int>)list).Count;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeOnDeleting(object handler, object recordId, bool Permanent, object args) => ((No1DataGrid.OnDeletingHandler)handler).Invoke((string)recordId, Permanent, (System.ComponentModel.CancelEventArgs)args);
        /// <summary>
        /// Raised through MiraRix rather than through this grid's own events, keyed by table name
        /// and record id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseRecordDeleting(object tableName, object recordId, bool Permanent, object args) { MiraRix.RaiseOnRecordDeleting((string)tableName, (string)recordId, Permanent, (System.ComponentModel.CancelEventArgs)args); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExecuteSqlText(object database, object sql) => ((ElleTix.Db.Database)database).ExecSql((string)sql);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeOnDeleted(object handler, object recordId, bool Permanent) => ((No1DataGrid.OnDeletedHandler)handler).Invoke((string)recordId, Permanent);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseRecordDeleted(object tableName, object recordId) { MiraRix.RaiseOnRecordDeleted((string)tableName, (string)recordId); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedGridRows(object gridView) => ((System.Windows.Forms.DataGridView)gridView).SelectedRows;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemEnabled(object item, bool enabled) => ((System.Windows.Forms.ToolStripItem)item).Enabled = enabled;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DataGridViewSelectionMode GetGridSelectionMode(object gridView) => ((System.Windows.Forms.DataGridView)gridView).SelectionMode;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowByIndex(object rows, int index) => ((System.Windows.Forms.DataGridViewSelectedRowCollection)rows)[index];
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CloneTableSchema(object table) => ((System.Data.DataTable)table).Clone();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ImportDataRow(object table, object row) => ((System.Data.DataTable)table).ImportRow((System.Data.DataRow)row);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static LicenseUsageMode GetLicenseUsageMode() { return LicenseManager.UsageMode; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsInDesignMode(object component) => ((No1DataGrid)component).DesignMode;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetColumnAllowDuplicate(object gridColumn) => ((No1GridColumn)gridColumn).AllowDuplicate;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetHitTestRowIndex(object hitTest) => ((System.Windows.Forms.DataGridView.HitTestInfo)hitTest).RowIndex;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row) => ((System.Windows.Forms.DataGridViewRow)row).Cells;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetHitTestColumnIndex(object hitTest) => ((System.Windows.Forms.DataGridView.HitTestInfo)hitTest).ColumnIndex;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellByIndex(object cells, int index) => ((System.Windows.Forms.DataGridViewCellCollection)cells)[index];
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell) => ((System.Windows.Forms.DataGridViewCell)cell).Value;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control) => ((System.Windows.Forms.Control)control).Text;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text) => ((System.Windows.Forms.Control)control).Text = (string)text;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetColumnAllowEmpty(object gridColumn) => ((No1GridColumn)gridColumn).AllowEmpty;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWrappedValue(object form) => ((SetValueDemo.SetValueForm)form).Value;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimText(object text) => ((string)text).Trim();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckDataExists(object tableName, object fieldName, object value, object recordId) { return DbUtils.IsDataExists((string)tableName, (string)fieldName, (string)value, (string)recordId); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCommandParameters(object command) => ((FirebirdSql.Data.FirebirdClient.FbCommand)command).Parameters;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static FirebirdSql.Data.FirebirdClient.FbDbType GetColumnDataType(object gridColumn) => ((No1GridColumn)gridColumn).DataType;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddFirebirdParameter(object parameters, object name, FirebirdSql.Data.FirebirdClient.FbDbType dbType) => ((FirebirdSql.Data.FirebirdClient.FbParameterCollection)parameters).Add((string)name, dbType);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetParameterValue(object parameter, object value) => ((System.Data.Common.DbParameter)parameter).Value = value;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExecuteSqlCommand(object database, object command) => ((ElleTix.Db.Database)database).ExecSql((FirebirdSql.Data.FirebirdClient.FbCommand)command);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object band) => ((System.Windows.Forms.DataGridViewBand)band).Index;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value) => ((System.Windows.Forms.DataGridViewCell)cell).Value = value;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ContainsText(object text, object value) => ((string)text).Contains((string)value);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ActivateControl(object control) => ((System.Windows.Forms.Control)control).Select();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CanLoginUser(object userName) { return DbUtils.CanLogin((string)userName); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellFormattedValue(object cell) => ((System.Windows.Forms.DataGridViewCell)cell).FormattedValue;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendText(object builder, object text) => ((System.Text.StringBuilder)builder).Append((string)text);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendChar(object builder, char value) => ((System.Text.StringBuilder)builder).Append(value);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSortedColumnCount(object columns) => ((System.Collections.Generic.SortedList<int, System.Windows.Forms.DataGridViewColumn>)columns).Count;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendNewLine(object builder) => ((System.Text.StringBuilder)builder).AppendLine();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyTextToClipboard(object text) { System.Windows.Forms.Clipboard.SetText((string)text); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.Keys GetModifierKeys() { return Control.ModifierKeys; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCellCancelColumnIndex(object args) => ((System.Windows.Forms.DataGridViewCellCancelEventArgs)args).ColumnIndex;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetColumnCellType(object column) => ((System.Windows.Forms.DataGridViewColumn)column).CellType;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCancelRequested(object args, bool cancel) => ((System.ComponentModel.CancelEventArgs)args).Cancel = cancel;
    }
}
