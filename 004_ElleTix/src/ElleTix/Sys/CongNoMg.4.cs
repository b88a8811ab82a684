using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms.Layout;
using DbMapping;
using ElleTix.Db;
using ComponentFactory.Krypton.Toolkit;
using ColumnChooser2;
using ReportTemplates;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    public partial class CongNoMg : UserControl, ITestingSupport
    {
        internal static void AddGetTableForEditingRecordHandler(object loader, object handler)
        {
            ((ViewLoader)loader).GetTableForEdittingRecord += (ViewLoader.GetTableForEdittingRecordHandler)handler;
        }

        internal static void SetColumnWidth(object column, int width)
        {
            ((DataGridViewColumn)column).Width = width;
        }

        internal static object GetCollectionEnumerator(object collection)
        {
            // The enumerator is returned boxed as object, so callers must step it with
            // MoveNextItem before reading GetCurrentItem. Reading Current before the first
            // MoveNext, or after it returns false, is not valid.
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        internal static object GetCurrentItem(object enumerator)
        {
            // The value only has meaning after MoveNextItem has returned true.
            return ((IEnumerator)enumerator).Current;
        }

        internal static object InvokeGetSql(object loader, object first, object second, object third)
        {
            // Every helper here takes object and casts back inside, so a wrong runtime type throws
            // InvalidCastException at the cast, not at the caller. A null reference passes the
            // cast and then fails on the member access, except where the member is static.
            return ((ViewLoader)loader).GetSql((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// The DataRow indexer throws ArgumentException if the table has no column by that name. A
        /// value of the wrong type throws when the row converts it to the column type.
        /// </summary>
        internal static void SetRowValue(object row, object columnName, object value)
        {
            ((DataRow)row)[(string)columnName] = value;
        }

        internal static bool MoveNextItem(object enumerator)
        {
            // False means the end of the collection. The collection must not change while it is
            // being enumerated, or the next call throws InvalidOperationException.
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static void ApplyLanguage(object control)
        {
            Language.LoadLanguage((Control)control);
        }

        internal static object ConcatStringArray(object values)
        {
            // string.Concat treats null elements as empty strings. A null array itself is also
            // accepted and yields an empty string.
            return string.Concat((string[])values);
        }

        internal static object GetFirstRow4(object database, object sql)
        {
            return ((Database)database).GetFirstRow((string)sql);
        }

        internal static object GetSelectedRow(object grid)
        {
            return ((MiscDataGridView)grid).SelectedRow;
        }

        internal static object GetFilterConfig(object formRow)
        {
            return ((SFORMRow)formRow).FILTERCONFIG;
        }

        internal static void AddEditValueChangedHandler(object filterManager, object handler)
        {
            ((FilterManager)filterManager).OnEditValueChanged += (No1ControlChangedHandler)handler;
        }

        internal static void EndInitFilter(object filterManager)
        {
            ((FilterManager)filterManager).EndInit();
        }

        internal static DockStyle GetDock(object control)
        {
            return ((Control)control).Dock;
        }

        internal static int GetArrangedElementCount(object collection)
        {
            return ((ArrangedElementCollection)collection).Count;
        }

        /// <summary>
        /// If either delegate is null, Delegate.Combine returns the other one unchanged, so
        /// combining onto an empty event field needs no null check.
        /// </summary>
        internal static object CombineDelegates(object first, object second)
        {
            return Delegate.Combine((Delegate)first, (Delegate)second);
        }

        /// <summary>
        /// Delegate.Remove returns null once the last handler has been removed, and returns the
        /// source unchanged when the value is not in its list, so callers must store the result and
        /// allow for null.
        /// </summary>
        internal static object RemoveDelegate(object source, object value)
        {
            return Delegate.Remove((Delegate)source, (Delegate)value);
        }

        internal static void LoadViewData(object loader)
        {
            ((ViewLoader)loader).LoadData();
        }

        internal static object GetItemText(object item)
        {
            return ((ToolStripItem)item).Text;
        }

        internal static void SetGridFilter(object grid, object filter)
        {
            ((MiscDataGridView)grid).Filter = (string)filter;
        }

        internal static object ConcatObjectArray(object values)
        {
            // Each element is turned into text with ToString, and null elements add nothing.
            // Concatenating 5, "-" and 2 gives "5-2".
            return string.Concat((object[])values);
        }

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

        internal static bool IsStringNotEqual(object first, object second)
        {
            // This is an ordinal, case-sensitive comparison, and two nulls count as equal, so "a"
            // and "A" differ while null and null do not.
            return (string)first != (string)second;
        }

        internal static void InvalidateControl(object control)
        {
            ((Control)control).Invalidate();
        }

        internal static void InvokeEventHandler(object handler, object sender, object args)
        {
            ((EventHandler)handler).Invoke(sender, (EventArgs)args);
        }

        internal static void RaiseCustomLoadData(object filterManager, object name, object args)
        {
            ((FilterManager)filterManager).PheWWcRhPR((string)name, (CustomLoadDataArgs)args);
        }

        internal static void InvokeCustomLoadData(object support, object args)
        {
            ((ICongNoSupport)support).CustomLoadData((CustomLoadDataArgs)args);
        }

        internal static bool IsButtonChecked(object button)
        {
            return ((ToolStripButton)button).Checked;
        }

        internal static object GetSelectedId(object tree)
        {
            return ((No1TreeTable)tree).SelectedID;
        }

        internal static object GetSelectedNode(object tree)
        {
            return ((TreeView)tree).SelectedNode;
        }

        internal static object GetNodeId(object tree, object node)
        {
            return ((No1TreeTable)tree).GetID((TreeNode)node);
        }

        internal static object GetChildNodes(object node)
        {
            return ((TreeNode)node).Nodes;
        }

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

        internal static object GetItemEnumerator(object items)
        {
            return ((IEnumerable)items).GetEnumerator();
        }

        internal static object GetBoundItem(object row)
        {
            return ((DataGridViewRow)row).DataBoundItem;
        }

        internal static object GetViewRow(object rowView)
        {
            return ((DataRowView)rowView).Row;
        }

        internal static decimal ConvertToDecimal(object value)
        {
            // Whatever ConvertTo.Decimal yields for null or DBNull is what feeds these sums, so
            // grid cells without a value must convert without throwing for a total to succeed.
            return ConvertTo.Decimal(value);
        }

        /// <summary>
        /// Decimal addition throws OverflowException past about 7.9e28 rather than wrapping, so a
        /// running total of amounts either stays exact or fails loudly. For example, 10.25 + 0.75
        /// gives 11.00 and keeps its scale of two places.
        /// </summary>
        internal static decimal AddDecimals(decimal first, decimal second)
        {
            return first + second;
        }

        internal static object GetSelectedRows(object grid)
        {
            return ((DataGridView)grid).SelectedRows;
        }

        internal static int GetBaseCollectionCount(object collection)
        {
            return ((BaseCollection)collection).Count;
        }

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
            // The parameter is created with a fixed Firebird type and returned, so its value is
            // set afterwards with SetParameterValue. The name must match the one used in the
            // command's SQL.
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
            // The DataColumnCollection string indexer returns null for a name it does not have
            // instead of throwing, so callers must check the result.
            return ((DataColumnCollection)columns)[(string)name];
        }

        internal static decimal SubtractDecimals(decimal first, decimal second)
        {
            // Subtraction follows the same overflow rule. For example, 100.00 - 120.50 gives
            // -20.50, and IsLessThanDecimal can then compare that result against zero.
            return first - second;
        }

        internal static object GetStableDescId(object formRow)
        {
            return ((SFORMRow)formRow).STABLEDESCID;
        }

        internal static object GetTableById(object id)
        {
            return Config.GetTableByID((string)id);
        }

        internal static bool IsLessThanDecimal(decimal first, decimal second)
        {
            return first < second;
        }

        internal static void ShowWarningMessage(object message)
        {
            Msg.ShowWarning((string)message);
        }

        internal static object CreateAddEditForm(object formId, object handler, object id)
        {
            return Config.CreateAeForm((string)formId, (CustomAeFormHandler)handler, (string)id);
        }

        internal static void ReloadForm(object form, object id)
        {
            ((IAddEditForm)form).ReLoad((string)id);
        }

        internal static void SetFormValue(object form, object name, object value)
        {
            ((IAddEditForm)form).SetValue((string)name, value);
        }

        internal static int GetRowType(object formRow)
        {
            return ((SFORMRow)formRow).LOAI;
        }

        internal static void InvokeSetSingleMode(object support, bool singleMode)
        {
            ((ISingleModeSupport)support).SetSingleMode(singleMode);
        }

        internal static DialogResult ShowFormDialog(object form)
        {
            // This call blocks until the form closes. The DialogResult is the only outcome the
            // caller sees, so a form closed any other way reports Cancel.
            return ((Form)form).ShowDialog();
        }

        internal static bool CheckDataSaved(object support)
        {
            return ((ISaveStateSupport)support).IsDataSaved();
        }

        internal static object GetFormId(object form)
        {
            return ((IAddEditForm)form).GetID();
        }

        internal static object GetSourceValue(object chooser)
        {
            return ((ColumnChooserForm)chooser).BuildConfigTable();
        }

        internal static object DataTableToArray(object table)
        {
            return ConvertTo.DataTableToArray((DataTable)table);
        }

        internal static void SetFilterConfig(object formRow, object config)
        {
            ((SFORMRow)formRow).FILTERCONFIG = (byte[])config;
        }

        internal static void UpdateRow(object row)
        {
            ((BaseRow<SFORMInfo>)row).Update();
        }

        internal static object GetLastTemplateId(object formRow)
        {
            return ((SFORMRow)formRow).LASTTEMPLATEID;
        }

        internal static void AddAfterCreateEditFormHandler(object lookupEdit, object handler)
        {
            ((No1LookupEdit)lookupEdit).AfterCreateEditForm += (No1LookupEdit.OnEditFormCreatedHandler)handler;
        }

        internal static void AddCustomDesignHandler(object report, object handler)
        {
            ((PrintReport)report).CustomDesign += (CancelEventHandler)handler;
        }

        internal static void AddOnReportRequestHandler(object report, object handler)
        {
            ((PrintReport)report).OnReportRequest += (OnReportRequestHandler)handler;
        }

        internal static object GetStringValue(object lookupEdit)
        {
            return ((No1LookupEdit)lookupEdit).StringValue;
        }

        internal static void ReloadEditForm(object form, object id)
        {
            ((ReportTemplateEditForm)form).ReLoad((string)id);
        }

        internal static void SetEditFormValue(object form, object name, object value)
        {
            ((ReportTemplateEditForm)form).SetValue((string)name, value);
        }

        internal static void InvokeEditFormLoad(object form, object loader)
        {
            ((ReportTemplateEditForm)form).BuildColumnSettings((ViewLoader)loader);
        }

        internal static void SetCancel(object args, bool cancel)
        {
            ((CancelEventArgs)args).Cancel = cancel;
        }

        internal static void SetLastTemplateId(object formRow, object templateId)
        {
            ((SFORMRow)formRow).LASTTEMPLATEID = (string)templateId;
        }

        internal static object GetGridDataSource(object grid)
        {
            return ((DataGridView)grid).DataSource;
        }

        internal static object GetBindingDataSource(object bindingSource)
        {
            return ((BindingSource)bindingSource).DataSource;
        }

        internal static object GetDataSetTables(object dataSet)
        {
            return ((DataSet)dataSet).Tables;
        }

        internal static object GetTableAt(object tables, int index)
        {
            // Index 0 is the first table. An index at or past Count throws
            // IndexOutOfRangeException.
            return ((DataTableCollection)tables)[index];
        }

        internal static object GetDefaultView(object table)
        {
            return ((DataTable)table).DefaultView;
        }

        internal static object GetBindingFilter(object bindingSource)
        {
            // Reading the filter before the data is copied lets the copy match what the user sees
            // in the grid.
            return ((BindingSource)bindingSource).Filter;
        }

        internal static void SetRowFilter(object view, object filter)
        {
            ((DataView)view).RowFilter = (string)filter;
        }

        internal static object ViewToTable(object view)
        {
            // The copy holds only the rows that pass the view's current RowFilter and sort, so the
            // filter must be set before this call.
            return ((DataView)view).ToTable();
        }

        internal static void SetTableName(object table, object name)
        {
            ((DataTable)table).TableName = (string)name;
        }

        internal static void AddTable(object tables, object table)
        {
            ((DataTableCollection)tables).Add((DataTable)table);
        }

        internal static object GetName(object formRow)
        {
            return ((SFORMRow)formRow).NAME;
        }

        internal static object ProcessReport(object filterManager, object report)
        {
            return ((FilterManager)filterManager).ywrWABk8EC((INo1Report)report);
        }

        internal static object GetReportByTemplate(object templateId, object dataSet, object first, object second, object third)
        {
            return ViewPlayer.GetReportByTemplate((string)templateId, (DataSet)dataSet, (string)first, (string)second, (string)third);
        }

        internal static void PerformItemClick(object item)
        {
            ((ToolStripItem)item).PerformClick();
        }

        internal static void InvokeGridAction(object grid)
        {
            ((MiscDataGridView)grid).bVRQ9elVnP();
        }

        internal static int GetRowCount(object grid)
        {
            // RowCount includes the new-row placeholder when the grid allows adding rows.
            return ((DataGridView)grid).RowCount;
        }

        internal static void SetTestLog(object message, bool isErrorMessage)
        {
            SystemTesting.SetLog((string)message, isErrorMessage);
        }

        internal static void CloseActiveTab()
        {
            UiUtils.CloseActiveTab();
        }
    }
}
