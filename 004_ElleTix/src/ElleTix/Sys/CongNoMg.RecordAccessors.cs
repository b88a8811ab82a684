/*
 * Each static method here takes its arguments as plain objects, casts them to the concrete type it
 * expects, and forwards exactly one member access or call, returning the result as an object or as
 * a typed value for bools, ints, decimals and DockStyle. No state is shared between methods, but
 * several are meant to be chained: an enumerator from GetCollectionEnumerator or GetItemEnumerator
 * is driven by MoveNextItem and read with GetCurrentItem, and grid rows flow through GetBoundItem
 * then GetViewRow. An argument of the wrong runtime type throws InvalidCastException at the cast.
 */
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
using ColumnSelection;
using ReportTemplates;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    public partial class CongNoMg : UserControl, ITestingSupport
    {
        /// <summary>
        /// The handler must already be a GetTableForEdittingRecordHandler delegate; the cast does
        /// not adapt other delegate types.
        /// </summary>
        internal static void AddGetTableForEditingRecordHandler(object loader, object handler)
        {
            ((ViewLoader)loader).GetTableForEdittingRecord += (ViewLoader.GetTableForEdittingRecordHandler)handler;
        }

        /// <summary>
        /// The returned enumerator is positioned before the first element, so MoveNextItem must be
        /// called before GetCurrentItem.
        /// </summary>
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        /// <summary>
        /// Current is only meaningful after MoveNextItem has returned true.
        /// </summary>
        internal static object GetCurrentItem(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// A null argument passes through the string cast as a null string instead of throwing.
        /// </summary>
        internal static object InvokeGetSql(object loader, object first, object second, object third)
        {
            return ((ViewLoader)loader).GetSql((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Returns false once the collection is exhausted, ending the caller's loop.
        /// </summary>
        internal static bool MoveNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// string.Concat treats null elements as empty, so {"a", null, "b"} yields "ab".
        /// </summary>
        internal static object ConcatStringArray(object values)
        {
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

        internal static object GetItemText(object item)
        {
            return ((ToolStripItem)item).Text;
        }

        /// <summary>
        /// Each element is converted with ToString and nulls become empty, so {"Id=", 5} yields
        /// "Id=5".
        /// </summary>
        internal static object ConcatObjectArray(object values)
        {
            return string.Concat((object[])values);
        }

        /// <summary>
        /// Uses ordinal value comparison, so two nulls compare equal, while null and "" compare
        /// unequal.
        /// </summary>
        internal static bool IsStringNotEqual(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// Invoking a null handler throws NullReferenceException, so callers must check for
        /// subscribers first.
        /// </summary>
        internal static void InvokeEventHandler(object handler, object sender, object args)
        {
            ((EventHandler)handler).Invoke(sender, (EventArgs)args);
        }

        internal static void RaiseCustomLoadData(object filterManager, object name, object args)
        {
            ((FilterManager)filterManager).LoadData((string)name, (CustomLoadDataArgs)args);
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

        /// <summary>
        /// Pairs with GetSelectedNode; the node argument comes from that call or from iterating
        /// GetChildNodes.
        /// </summary>
        internal static object GetNodeId(object tree, object node)
        {
            return ((No1TreeTable)tree).GetID((TreeNode)node);
        }

        /// <summary>
        /// The returned TreeNodeCollection can be walked with GetItemEnumerator, MoveNextItem and
        /// GetCurrentItem.
        /// </summary>
        internal static object GetChildNodes(object node)
        {
            return ((TreeNode)node).Nodes;
        }

        /// <summary>
        /// Works for any IEnumerable, such as a grid's selected rows or a node's children.
        /// </summary>
        internal static object GetItemEnumerator(object items)
        {
            return ((IEnumerable)items).GetEnumerator();
        }

        /// <summary>
        /// For a grid bound to a DataTable this is a DataRowView, which GetViewRow unwraps. Unbound
        /// rows give null.
        /// </summary>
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
            return ConvertTo.Decimal(value);
        }

        /// <summary>
        /// Unlike GetSelectedRow, this returns the standard collection of all selected rows.
        /// </summary>
        internal static object GetSelectedRows(object grid)
        {
            return ((DataGridView)grid).SelectedRows;
        }

        internal static object GetTableById(object id)
        {
            return Config.GetTableByID((string)id);
        }

        /// <summary>
        /// Plain decimal comparison: 1.5m against 2m gives true, and equal values give false.
        /// </summary>
        internal static bool IsLessThanDecimal(decimal first, decimal second)
        {
            return first < second;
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

        internal static void InvokeSetSingleMode(object support, bool singleMode)
        {
            ((ISingleModeSupport)support).SetSingleMode(singleMode);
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

        internal static void AddOnReportRequestHandler(object report, object handler)
        {
            ((PrintReport)report).OnReportRequest += (OnReportRequestHandler)handler;
        }

        internal static object GetStringValue(object lookupEdit)
        {
            return ((No1LookupEdit)lookupEdit).StringValue;
        }

        internal static void InvokeEditFormLoad(object form, object loader)
        {
            ((ReportTemplateEditForm)form).BuildColumnSettings((ViewLoader)loader);
        }

        /// <summary>
        /// DefaultView is a single view per table, so a filter set on it affects every binding that
        /// uses that view.
        /// </summary>
        internal static object GetDefaultView(object table)
        {
            return ((DataTable)table).DefaultView;
        }

        /// <summary>
        /// Setting RowFilter immediately re-filters the view. The string uses DataColumn expression
        /// syntax, and an invalid expression throws.
        /// </summary>
        internal static void SetRowFilter(object view, object filter)
        {
            ((DataView)view).RowFilter = (string)filter;
        }

        /// <summary>
        /// Copies only the rows currently visible through the view's filter and sort into a new
        /// table, leaving the source table unchanged.
        /// </summary>
        internal static object ViewToTable(object view)
        {
            return ((DataView)view).ToTable();
        }

        /// <summary>
        /// DataTableCollection.Add throws if the table already belongs to a DataSet or if its name
        /// already exists in this collection.
        /// </summary>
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
            return ((FilterManager)filterManager).BuildFilter((INo1Report)report);
        }

        internal static object GetReportByTemplate(object templateId, object dataSet, object first, object second, object third)
        {
            // All three trailing arguments are cast to string, so null values pass through
            // unchanged.
            return ViewPlayer.GetReportByTemplate((string)templateId, (DataSet)dataSet, (string)first, (string)second, (string)third);
        }

        internal static void PerformItemClick(object item)
        {
            ((ToolStripItem)item).PerformClick();
        }

        internal static void InvokeGridAction(object grid)
        {
            ((MiscDataGridView)grid).ResetState();
        }

        /// <summary>
        /// RowCount includes the placeholder new row when the grid allows users to add rows.
        /// </summary>
        internal static int GetRowCount(object grid)
        {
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
