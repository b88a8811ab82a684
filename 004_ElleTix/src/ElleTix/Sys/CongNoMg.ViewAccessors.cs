/*
 * Static forwarding helpers for CongNoMg. Each one takes its arguments typed as object, casts them
 * to one concrete type, and makes a single call, property read or assignment. The result comes
 * back as object, bool, int, decimal or DialogResult. No helper keeps state, but several are meant
 * to be chained: get an enumerator, call AdvanceEnumerator, then GetEnumeratorCurrent; or
 * GetDbCommand, GetCommandParameters, AddFbParameter, SetParameterValue, then GetTableByCommand.
 * An argument of the wrong type throws InvalidCastException at the cast, and a null target throws
 * at the member access that follows.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

using FirebirdSql.Data.FirebirdClient;

using DbMapping;

using ElleTix.Db;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    public partial class CongNoMg : UserControl, ITestingSupport
    {
        /// <summary>
        /// The handler must already be a ViewLoader.GetTableForEdittingRecordHandler instance; a
        /// delegate of another type fails the cast even if its signature matches. Each call adds
        /// another subscription, so adding the same handler twice makes it run twice.
        /// </summary>
        internal static void AddGetTableForEditHandler(object loader, object handler)
        {
            ((ViewLoader)loader).GetTableForEdittingRecord += (ViewLoader.GetTableForEdittingRecordHandler)handler;
        }

        internal static void SetColumnWidth(object column, int width)
        {
            ((DataGridViewColumn)column).Width = width;
        }

        /// <summary>
        /// Returns a new enumerator positioned before the first element, so AdvanceEnumerator must
        /// run once before GetEnumeratorCurrent reads anything.
        /// </summary>
        internal static object GetDataCollectionEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        /// <summary>
        /// Reads the element at the current position without moving, so repeated calls return the
        /// same element until AdvanceEnumerator runs again.
        /// </summary>
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// The three strings go to ViewLoader.GetSql in the same order, and nulls are passed on as
        /// null.
        /// </summary>
        internal static object GetViewSql(object loader, object first, object second, object third)
        {
            return ((ViewLoader)loader).GetSql((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Setting by name throws ArgumentException when the row's table has no column with that
        /// name.
        /// </summary>
        internal static void SetRowValue(object row, object columnName, object value)
        {
            ((DataRow)row)[(string)columnName] = value;
        }

        /// <summary>
        /// Returns false once the sequence is exhausted; after that, GetEnumeratorCurrent has no
        /// valid element to return.
        /// </summary>
        internal static bool AdvanceEnumerator(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static void ApplyLanguage(object control)
        {
            Language.LoadLanguage((Control)control);
        }

        /// <summary>
        /// Joins the elements with no separator, and null elements count as empty. For example,
        /// {"a", null, "b"} gives "ab", while a null array throws ArgumentNullException.
        /// </summary>
        internal static object ConcatStrings(object values)
        {
            return string.Concat((string[])values);
        }

        internal static object GetFirstRowValue(object database, object sql)
        {
            return ((Database)database).GetFirstRow((string)sql);
        }

        internal static object GetSelectedGridRow(object grid)
        {
            return ((MiscDataGridView)grid).SelectedRow;
        }

        internal static object GetFilterConfig(object row)
        {
            return ((SFORMRow)row).FILTERCONFIG;
        }

        internal static void AddEditValueChangedHandler(object manager, object handler)
        {
            ((FilterManager)manager).OnEditValueChanged += (No1ControlChangedHandler)handler;
        }

        internal static void EndFilterInit(object manager)
        {
            ((FilterManager)manager).EndInit();
        }

        internal static DockStyle GetControlDock(object control)
        {
            return ((Control)control).Dock;
        }

        internal static int GetArrangedCount(object collection)
        {
            return ((ArrangedElementCollection)collection).Count;
        }

        /// <summary>
        /// If either delegate is null the other is returned unchanged. Both must be of the same
        /// delegate type, or Delegate.Combine throws ArgumentException.
        /// </summary>
        internal static object CombineDelegates(object first, object second)
        {
            return Delegate.Combine((Delegate)first, (Delegate)second);
        }

        /// <summary>
        /// Removes the last occurrence of the value's invocation list from the source; removing A
        /// from A, B, A leaves A, B. The result is null when nothing is left, so it must be checked
        /// before invoking.
        /// </summary>
        internal static object RemoveDelegate(object source, object value)
        {
            return Delegate.Remove((Delegate)source, (Delegate)value);
        }

        internal static void LoadViewData(object loader)
        {
            ((ViewLoader)loader).LoadData();
        }

        internal static object GetToolStripItemText(object item)
        {
            return ((ToolStripItem)item).Text;
        }

        internal static void SetGridFilter(object grid, object filter)
        {
            ((MiscDataGridView)grid).Filter = (string)filter;
        }

        /// <summary>
        /// Unlike ConcatStrings, each element is turned into text with ToString and null elements
        /// add nothing, so {"x", 5, null} gives "x5".
        /// </summary>
        internal static object ConcatObjects(object values)
        {
            return string.Concat((object[])values);
        }

        /// <summary>
        /// Any null argument counts as an empty string, so ("a", null, "b", "c") gives "abc".
        /// </summary>
        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static object GetRowTable(object row)
        {
            return ((DataRow)row).Table;
        }

        internal static object GetColumnName(object column)
        {
            return ((DataColumn)column).ColumnName;
        }

        /// <summary>
        /// Compares content with the string operator, not references. Two nulls are equal, and null
        /// differs from the empty string.
        /// </summary>
        internal static bool IsStringDifferent(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// Only marks the control for repainting; the paint happens later on the message loop, not
        /// inside this call.
        /// </summary>
        internal static void InvalidateControl(object control)
        {
            ((Control)control).Invalidate();
        }

        /// <summary>
        /// Invokes the delegate directly, so a null handler throws NullReferenceException instead
        /// of being skipped.
        /// </summary>
        internal static void RaiseEventHandler(object handler, object sender, object args)
        {
            ((EventHandler)handler).Invoke(sender, (EventArgs)args);
        }

        internal static void NotifyCustomLoad(object manager, object name, object args)
        {
            ((FilterManager)manager).OnCustomLoadData((string)name, (CustomLoadDataArgs)args);
        }

        internal static void ForwardCustomLoadData(object support, object args)
        {
            ((ICongNoSupport)support).CustomLoadData((CustomLoadDataArgs)args);
        }

        internal static bool IsToolButtonChecked(object button)
        {
            return ((ToolStripButton)button).Checked;
        }

        internal static object GetSelectedTreeId(object tree)
        {
            return ((No1TreeTable)tree).SelectedID;
        }

        internal static object GetSelectedTreeNode(object tree)
        {
            return ((TreeView)tree).SelectedNode;
        }

        internal static object GetTreeNodeId(object tree, object node)
        {
            return ((No1TreeTable)tree).GetID((TreeNode)node);
        }

        /// <summary>
        /// A node's collection holds only its direct children, so walking a whole tree needs this
        /// call on each node in turn.
        /// </summary>
        internal static object GetTreeNodeChildren(object node)
        {
            return ((TreeNode)node).Nodes;
        }

        /// <summary>
        /// Counts direct children only, not deeper descendants.
        /// </summary>
        internal static int GetTreeNodeCount(object nodes)
        {
            return ((TreeNodeCollection)nodes).Count;
        }

        internal static object GetTreeNodeEnumerator(object nodes)
        {
            return ((TreeNodeCollection)nodes).GetEnumerator();
        }

        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        internal static object GetEnumerableEnumerator(object enumerable)
        {
            return ((IEnumerable)enumerable).GetEnumerator();
        }

        /// <summary>
        /// When the grid is bound to a DataTable this is a DataRowView, which GetDataRowViewRow
        /// unwraps to its DataRow. An unbound row gives null.
        /// </summary>
        internal static object GetRowDataBoundItem(object row)
        {
            return ((DataGridViewRow)row).DataBoundItem;
        }

        internal static object GetDataRowViewRow(object rowView)
        {
            return ((DataRowView)rowView).Row;
        }

        internal static decimal ToDecimalValue(object value)
        {
            return ConvertTo.Decimal(value);
        }

        /// <summary>
        /// Decimal addition throws OverflowException instead of wrapping, and keeps the larger
        /// scale, so 1.50 + 2.5 gives 4.00.
        /// </summary>
        internal static decimal AddDecimals(decimal first, decimal second)
        {
            return first + second;
        }

        /// <summary>
        /// Holds only fully selected rows, so when cells are selected one by one this collection
        /// can be empty.
        /// </summary>
        internal static object GetSelectedGridRows(object grid)
        {
            return ((DataGridView)grid).SelectedRows;
        }

        /// <summary>
        /// DataGridViewSelectedRowCollection, returned by GetSelectedGridRows, derives from
        /// BaseCollection, so this reads how many rows are selected.
        /// </summary>
        internal static int GetBaseCollectionCount(object collection)
        {
            return ((BaseCollection)collection).Count;
        }

        /// <summary>
        /// Assigning a new source rebinds the grid. When AutoGenerateColumns is on, the columns can
        /// be rebuilt, which drops widths set earlier through SetColumnWidth.
        /// </summary>
        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((DataGridView)grid).DataSource = dataSource;
        }

        internal static object GetDbCommand(object database, object sql)
        {
            return ((Database)database).GetCommand((string)sql);
        }

        internal static object GetCommandParameters(object command)
        {
            return ((FbCommand)command).Parameters;
        }

        internal static object AddFbParameter(object parameters, object name, FbDbType type)
        {
            // Adds a parameter with only a name and a Firebird type; its value stays unset until
            // SetParameterValue assigns one.
            return ((FbParameterCollection)parameters).Add((string)name, type);
        }

        internal static void SetParameterValue(object parameter, object value)
        {
            ((DbParameter)parameter).Value = value;
        }

        internal static object GetTableByCommand(object database, object command)
        {
            return ((Database)database).GetTable((FbCommand)command);
        }

        internal static object GetColumnByName(object columns, object name)
        {
            // Returns null instead of throwing when no column has that name, so it can serve as a
            // presence test.
            return ((DataColumnCollection)columns)[(string)name];
        }

        /// <summary>
        /// Throws OverflowException when the result falls below decimal's range.
        /// </summary>
        internal static decimal SubtractDecimals(decimal first, decimal second)
        {
            return first - second;
        }

        internal static object GetStableDescId(object row)
        {
            return ((SFORMRow)row).STABLEDESCID;
        }

        internal static object GetConfigTableById(object id)
        {
            return Config.GetTableByID((string)id);
        }

        internal static bool IsDecimalLess(decimal first, decimal second)
        {
            // Decimal comparison ignores trailing zeros, so 2.0 < 2 is false.
            return first < second;
        }

        internal static void ShowWarningMessage(object message)
        {
            Msg.ShowWarning((string)message);
        }

        internal static object CreateEditForm(object tableName, object handler, object id)
        {
            return Config.CreateAeForm((string)tableName, (CustomAeFormHandler)handler, (string)id);
        }

        internal static void ReloadEditForm(object form, object id)
        {
            ((IAddEditForm)form).ReLoad((string)id);
        }

        internal static void SetEditFormValue(object form, object name, object value)
        {
            ((IAddEditForm)form).SetValue((string)name, value);
        }

        internal static int GetRowType(object row)
        {
            return ((SFORMRow)row).LOAI;
        }

        internal static void ApplySingleMode(object support, bool singleMode)
        {
            ((ISingleModeSupport)support).SetSingleMode(singleMode);
        }

        /// <summary>
        /// Blocks until the form closes, then reports how it was closed. A form that is already
        /// visible makes ShowDialog throw InvalidOperationException.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static bool CheckDataSaved(object support)
        {
            return ((ISaveStateSupport)support).IsDataSaved();
        }

        internal static object GetEditFormId(object form)
        {
            return ((IAddEditForm)form).GetID();
        }

        /// <summary>
        /// Returns the form's table from GetResultTable, which ConvertDataTableToArray can then
        /// turn into an array.
        /// </summary>
        internal static object GetWrappedValue(object form)
        {
            return ((TreeGridColumnConfig.FilterSetupForm)form).GetResultTable();
        }

        internal static object ConvertDataTableToArray(object table)
        {
            return ConvertTo.DataTableToArray((DataTable)table);
        }

        /// <summary>
        /// The value must be a byte array or null; any other type fails the cast. UpdateRow is the
        /// helper that calls Update on such a row.
        /// </summary>
        internal static void SetFilterConfig(object row, object value)
        {
            ((SFORMRow)row).FILTERCONFIG = (byte[])value;
        }

        internal static void UpdateRow(object row)
        {
            ((BaseRow<SFORMInfo>)row).Update();
        }

        internal static object GetLastTemplateId(object row)
        {
            return ((SFORMRow)row).LASTTEMPLATEID;
        }

        internal static void AddAfterCreateEditFormHandler(object edit, object handler)
        {
            ((No1LookupEdit)edit).AfterCreateEditForm += (No1LookupEdit.OnEditFormCreatedHandler)handler;
        }

        internal static void AddCustomDesignHandler(object report, object handler)
        {
            ((PrintReport)report).CustomDesign += (CancelEventHandler)handler;
        }

        internal static void AddReportRequestHandler(object report, object handler)
        {
            ((PrintReport)report).OnReportRequest += (OnReportRequestHandler)handler;
        }

        internal static object GetLookupStringValue(object edit)
        {
            return ((No1LookupEdit)edit).StringValue;
        }

        internal static void ReloadHostForm(object form, object id)
        {
            ((ReportTemplates.ColumnMappingForm)form).ReLoad((string)id);
        }

        internal static void SetHostFormValue(object form, object name, object value)
        {
            ((ReportTemplates.ColumnMappingForm)form).SetValue((string)name, value);
        }

        internal static void AttachViewLoader(object form, object loader)
        {
            ((ReportTemplates.ColumnMappingForm)form).LoadTemplate((ViewLoader)loader);
        }

        /// <summary>
        /// The flag is read by the code that raised the event after all handlers return; true asks
        /// it to skip its own handling.
        /// </summary>
        internal static void SetCancel(object args, bool cancel)
        {
            ((CancelEventArgs)args).Cancel = cancel;
        }

        internal static void SetLastTemplateId(object row, object templateId)
        {
            ((SFORMRow)row).LASTTEMPLATEID = (string)templateId;
        }

        internal static object GetGridDataSource(object grid)
        {
            return ((DataGridView)grid).DataSource;
        }

        internal static object GetBindingDataSource(object binding)
        {
            return ((BindingSource)binding).DataSource;
        }

        internal static object GetDataSetTables(object dataSet)
        {
            return ((DataSet)dataSet).Tables;
        }

        /// <summary>
        /// An index outside 0 to Count - 1 throws IndexOutOfRangeException.
        /// </summary>
        internal static object GetTableAt(object tables, int index)
        {
            return ((DataTableCollection)tables)[index];
        }

        internal static object GetTableDefaultView(object table)
        {
            return ((DataTable)table).DefaultView;
        }

        internal static object GetBindingFilter(object binding)
        {
            return ((BindingSource)binding).Filter;
        }

        /// <summary>
        /// Takes DataColumn expression syntax such as "Name = 'x'". An empty string shows all rows,
        /// and an invalid expression throws when it is set.
        /// </summary>
        internal static void SetViewRowFilter(object view, object filter)
        {
            ((DataView)view).RowFilter = (string)filter;
        }

        internal static object ConvertViewToTable(object view)
        {
            // Copies only the rows that pass the view's current RowFilter into a new DataTable.
            // That table keeps the source table's name, which is why SetTableName may be needed
            // before AddDataTable.
            return ((DataView)view).ToTable();
        }

        internal static void SetTableName(object table, object name)
        {
            ((DataTable)table).TableName = (string)name;
        }

        /// <summary>
        /// Add throws DuplicateNameException when the collection already has a table with that
        /// name, and ArgumentException when the table already belongs to another DataSet.
        /// </summary>
        internal static void AddDataTable(object tables, object table)
        {
            ((DataTableCollection)tables).Add((DataTable)table);
        }

        internal static object GetRowName(object row)
        {
            return ((SFORMRow)row).NAME;
        }

        internal static object BuildReportFilter(object manager, object report)
        {
            return ((FilterManager)manager).BuildReportFilter((INo1Report)report);
        }

        internal static object GetTemplateReport(object templateId, object dataSet, object first, object second, object third)
        {
            return ViewPlayer.GetReportByTemplate((string)templateId, (DataSet)dataSet, (string)first, (string)second, (string)third);
        }

        /// <summary>
        /// PerformClick raises Click only when the item is enabled and available; otherwise the
        /// call does nothing.
        /// </summary>
        internal static void ClickToolItem(object item)
        {
            ((ToolStripItem)item).PerformClick();
        }

        internal static void ResetGridState(object grid)
        {
            ((MiscDataGridView)grid).ResetState();
        }

        internal static int GetGridRowCount(object grid)
        {
            // RowCount includes the new-row placeholder when users may add rows, so it can be one
            // more than the number of data rows.
            return ((DataGridView)grid).RowCount;
        }

        internal static void WriteTestLog(object message, bool isErrorMessage)
        {
            // The flag marks the entry as an error or as an ordinary log line.
            SystemTesting.SetLog((string)message, isErrorMessage);
        }

        internal static void CloseActiveTabPage()
        {
            UiUtils.CloseActiveTab();
        }
    }
}
