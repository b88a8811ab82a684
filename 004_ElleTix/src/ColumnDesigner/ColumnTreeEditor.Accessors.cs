/*
 * Static helpers that take their arguments as plain objects, cast each to the concrete tree, data,
 * form or column type it needs, and forward exactly one member access or call, returning the
 * result still typed as object. Callers can read and write column settings, tree nodes, data rows
 * and table metadata, drawing arguments, dialogs and the clipboard without naming those types. The
 * helpers keep no state of their own, and the static constructor only sets ColumnDefinitions. A
 * few must be called in a fixed order: create a row, fill it, then add it; advance an enumerator
 * before reading its current item, then dispose it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows.Forms;
using ElleTix.Utils;
using System.IO;
using DbMapping;
using System.Drawing;
using System.Collections;
using FastColoredTextBoxNS;
using ElleTix.Db;
using ElleTix.Sys;
using FastReport;
using ElleTix.Sys.Ts;
using ReportColumns;
using TableDialogs;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace ColumnDesigner
{
	internal partial class ColumnTreeEditor : UserControl, INo1Control
	{
		/// <summary>
		/// Runs once, before any static member of the class is first used, so ColumnDefinitions
		/// holds a string value from that point on.
		/// </summary>
		static ColumnTreeEditor()
		{
			ColumnDefinitions = "";
		}

		/// <summary>
		/// Returns a constant, so every caller sees the feature as available.
		/// </summary>
		internal static bool IsAvailable()
		{
			return true;
		}

		/// <summary>
		/// Returns a constant false.
		/// </summary>
		internal static bool IsBlocked()
		{
			return false;
		}

		/// <summary>
		/// Every cast helper below throws InvalidCastException when handed an argument of another
		/// type, and those that read a member of the cast result throw NullReferenceException on
		/// null.
		/// </summary>
		internal static object GetEventNode(object args)
		{
			return ((NodeEventArgs)args).Node;
		}

		internal static object GetNodeTag(object node)
		{
			return ((TreeNodeAdv)node).Tag;
		}

		internal static bool GetSkipColumnCreation(object column)
		{
			return ((ColumnNode)column).DontCreateColumn;
		}

		internal static bool IsColumnChecked(object column)
		{
			return ((ColumnNode)column).Checked;
		}

		internal static object GetParentNode(object node)
		{
			return ((Node)node).Parent;
		}

		internal static int GetChildCount(object nodes)
		{
			return ((Collection<Node>)nodes).Count;
		}

		internal static object GetDrawFont(object args)
		{
			return ((DrawEventArgs)args).Font;
		}

		internal static void SetDrawFont(object args, object font)
		{
			((DrawEventArgs)args).Font = (Font)font;
		}

		internal static object GetErrorBrush()
		{
			return Brushes.Red;
		}

		internal static void SetBackgroundBrush(object args, object brush)
		{
			((DrawEventArgs)args).BackgroundBrush = (Brush)brush;
		}

		internal static bool IsNodeSelected(object node)
		{
			return ((TreeNodeAdv)node).IsSelected;
		}

		internal static object GetHighlightBrush()
		{
			return Brushes.LightYellow;
		}

		/// <summary>
		/// Despite the brush naming, this forwards to CreateFieldTable and returns whatever that
		/// produces.
		/// </summary>
		internal static object GetFallbackBrush()
		{
			return CreateFieldTable();
		}

		internal static void SetTreeModel(object tree, object model)
		{
			((TreeViewAdv)tree).Model = (ITreeModel)model;
		}

		internal static object GetTableName(object row)
		{
			return ((STABLEDESCRow)row).NAME;
		}

		internal static void SetColumnVisible(object column, bool visible)
		{
			((TreeColumn)column).IsVisible = visible;
		}

		internal static void SetColumnWidth(object column, int width)
		{
			((TreeColumn)column).Width = width;
		}

		internal static object GetTableId(object row)
		{
			return ((STABLEDESCRow)row).ID;
		}

		/// <summary>
		/// Blocks until the form closes; the returned DialogResult is how the caller learns whether
		/// the user confirmed.
		/// </summary>
		internal static DialogResult ShowFormDialog(object form)
		{
			return ((Form)form).ShowDialog();
		}

		internal static object GetTableRefId(object form)
		{
			return ((AddTableForm)form).STABLEDESCID;
		}

		internal static object FindTableById(object id)
		{
			return Config.GetTableByID((string)id);
		}

		internal static void ClearNodes(object nodes)
		{
			((Collection<Node>)nodes).Clear();
		}

		internal static object GetColumnId(object row)
		{
			return ((SCOLUMNRow)row).ID;
		}

		internal static object GetColumnRefId(object form)
		{
			return ((AddTableForm)form).COLID;
		}

		/// <summary>
		/// Uses string equality, which compares characters ordinally and treats two nulls as equal;
		/// for example, "ID" and "id" are not equal.
		/// </summary>
		internal static bool AreStringsEqual(object first, object second)
		{
			return (string)first == (string)second;
		}

		/// <summary>
		/// IEnumerator contract: call this and get true before reading GetCurrentItem; false means
		/// the rows are exhausted.
		/// </summary>
		internal static bool AdvanceEnumerator(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		internal static object GetTableDescription(object row)
		{
			return ((STABLEDESCRow)row).DESCRIPTION;
		}

		internal static object GetImages(object imageList)
		{
			return ((ImageList)imageList).Images;
		}

		internal static object GetImageAt(object images, int index)
		{
			return ((ImageList.ImageCollection)images)[index];
		}

		/// <summary>
		/// Forwards to GetVisible on the column node, so its result is that visibility flag.
		/// </summary>
		internal static bool ValidateColumn(object column)
		{
			return ((ColumnNode)column).GetVisible();
		}

		internal static object GetTotal(object column)
		{
			return ((ColumnNode)column).Total;
		}

		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		/// <summary>
		/// Returns the node's source identifier from GetSourceId.
		/// </summary>
		internal static object GetComputedValue(object column)
		{
			return ((ColumnNode)column).GetSourceId();
		}

		internal static object GetCondition2(object column)
		{
			return ((ColumnNode)column).Condition;
		}

		internal static object GetAlias(object column)
		{
			return ((ColumnNode)column).Alias;
		}

		internal static object GetRows(object table)
		{
			return ((DataTable)table).Rows;
		}

		/// <summary>
		/// Works for any InternalDataCollectionBase, which includes DataRowCollection from GetRows.
		/// </summary>
		internal static int GetRowCount(object collection)
		{
			return ((InternalDataCollectionBase)collection).Count;
		}

		internal static object GetColumnTableId(object row)
		{
			return ((SCOLUMNRow)row).STABLEDESCID;
		}

		/// <summary>
		/// Exact negation of AreStringsEqual, with the same ordinal and null rules.
		/// </summary>
		internal static bool AreStringsDifferent(object first, object second)
		{
			return (string)first != (string)second;
		}

		/// <summary>
		/// The new row carries the table's schema but is not yet in Rows; fill it with SetRowValue
		/// and then pass it to AddRow, or it never appears in the table.
		/// </summary>
		internal static object CreateRow(object table)
		{
			return ((DataTable)table).NewRow();
		}

		/// <summary>
		/// The DataRow indexer throws ArgumentException when the table has no column with that
		/// name.
		/// </summary>
		internal static void SetRowValue(object row, object columnName, object value)
		{
			((DataRow)row)[(string)columnName] = value;
		}

		internal static object GetCaption(object column)
		{
			return ((ColumnNode)column).Caption;
		}

		internal static object GetSort(object column)
		{
			return ((ColumnNode)column).Sort;
		}

		internal static bool IsNotEmpty(object column)
		{
			return ((ColumnNode)column).NotEmpty;
		}

		internal static bool IsNotDuplicate(object column)
		{
			return ((ColumnNode)column).NotDuplicate;
		}

		internal static object GetFormula(object column)
		{
			return ((ColumnNode)column).Formula;
		}

		internal static bool IsReadOnly(object column)
		{
			return ((ColumnNode)column).ReadOnly;
		}

		internal static object GetSelectOrder(object column)
		{
			return ((ColumnNode)column).SelectOrder;
		}

		internal static object GetReplace(object column)
		{
			return ((ColumnNode)column).Replace;
		}

		/// <summary>
		/// Returns the node's extra text, which RemoveCondition writes.
		/// </summary>
		internal static object GetFormattedValue(object column)
		{
			return ((ColumnNode)column).GetExtraText();
		}

		internal static void AddRow(object rows, object row)
		{
			((DataRowCollection)rows).Add((DataRow)row);
		}

		internal static object GetRefTableId(object row)
		{
			return ((SCOLUMNRow)row).REFTABLEID;
		}

		internal static object GetColumnCaption(object row)
		{
			return ((SCOLUMNRow)row).CAPTION;
		}

		/// <summary>
		/// string.Concat treats a null part as empty: ("a", null, "c") yields "ac".
		/// </summary>
		internal static object ConcatThree(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		internal static object ConcatFour(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		/// <summary>
		/// The filter uses DataTable expression syntax and the result is a DataRow array of the
		/// matching rows, empty when none match.
		/// </summary>
		internal static object SelectRows(object table, object filter)
		{
			return ((DataTable)table).Select((string)filter);
		}

		internal static object GetRowValue(object row, object columnName)
		{
			return ((DataRow)row)[(string)columnName];
		}

		internal static bool ToBool(object value)
		{
			return ConvertTo.Bool(value);
		}

		internal static void SetColumnChecked(object column, bool value)
		{
			((ColumnNode)column).Checked = value;
		}

		internal static void SetCaption(object column, object value)
		{
			((ColumnNode)column).Caption = (string)value;
		}

		internal static void SetTotal(object column, object value)
		{
			((ColumnNode)column).Total = (string)value;
		}

		internal static void SetSort(object column, object value)
		{
			((ColumnNode)column).Sort = (string)value;
		}

		internal static void SetCondition(object column, object value)
		{
			((ColumnNode)column).Condition = (string)value;
		}

		internal static void SetNotDuplicate(object column, bool value)
		{
			((ColumnNode)column).NotDuplicate = value;
		}

		internal static void SetNotEmpty(object column, bool value)
		{
			((ColumnNode)column).NotEmpty = value;
		}

		/// <summary>
		/// Sets nothing directly; hands the string to LoadParamCaption on the node.
		/// </summary>
		internal static void ApplyExpression(object column, object value)
		{
			((ColumnNode)column).LoadParamCaption((string)value);
		}

		internal static void SetFormula(object column, object value)
		{
			((ColumnNode)column).Formula = (string)value;
		}

		internal static void SetDontCreateColumn(object column, bool value)
		{
			((ColumnNode)column).DontCreateColumn = value;
		}

		internal static void SetReadOnly2(object column, bool value)
		{
			((ColumnNode)column).ReadOnly = value;
		}

		internal static void SetSelectOrder(object column, object value)
		{
			((ColumnNode)column).SelectOrder = (string)value;
		}

		internal static void SetReplace(object column, object value)
		{
			((ColumnNode)column).Replace = (string)value;
		}

		internal static void SetAlias(object column, object value)
		{
			((ColumnNode)column).Alias = (string)value;
		}

		/// <summary>
		/// Forwards to SetVisible, the setter paired with ValidateColumn.
		/// </summary>
		internal static void SetCheckedState(object column, bool value)
		{
			((ColumnNode)column).SetVisible(value);
		}

		/// <summary>
		/// Writes the string through SetExtraText; GetFormattedValue reads the same value back.
		/// </summary>
		internal static void RemoveCondition(object column, object value)
		{
			((ColumnNode)column).SetExtraText((string)value);
		}

		internal static void FillDataTable(object source, object table)
		{
			ConvertTo.DataTable(source, (DataTable)table);
		}

		internal static object GetRowAt(object rows, int index)
		{
			return ((DataRowCollection)rows)[index];
		}

		internal static object GetRootNode(object tree)
		{
			return ((TreeViewAdv)tree).Root;
		}

		internal static void ExpandNode(object node)
		{
			((TreeNodeAdv)node).Expand();
		}

		/// <summary>
		/// Pair with AdvanceEnumerator and GetCurrentItem, then release the enumerator with
		/// DisposeObject.
		/// </summary>
		internal static object GetRowEnumerator(object collection)
		{
			return ((InternalDataCollectionBase)collection).GetEnumerator();
		}

		internal static object GetCurrentItem(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		internal static void SetTableName(object table, object name)
		{
			((DataTable)table).TableName = (string)name;
		}

		internal static object GetColumns(object table)
		{
			return ((DataTable)table).Columns;
		}

		/// <summary>
		/// Turns a RuntimeTypeHandle into the Type that AddColumn expects for the column's data
		/// type.
		/// </summary>
		internal static Type ResolveType(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Returns the new DataColumn; adding a name that already exists in the collection throws
		/// DuplicateNameException.
		/// </summary>
		internal static object AddColumn(object columns, object name, Type type)
		{
			return ((DataColumnCollection)columns).Add((string)name, type);
		}

		/// <summary>
		/// If first is null the result is second; the caller must store the returned delegate,
		/// because delegates are immutable.
		/// </summary>
		internal static object CombineHandlers(object first, object second)
		{
			return Delegate.Combine((Delegate)first, (Delegate)second);
		}

		/// <summary>
		/// Removes the last occurrence of value's invocation list; returns null when nothing is
		/// left.
		/// </summary>
		internal static object RemoveHandler(object source, object value)
		{
			return Delegate.Remove((Delegate)source, (Delegate)value);
		}

		internal static object ConvertTableToArray(object table)
		{
			return ConvertTo.DataTableToArray((DataTable)table);
		}

		internal static void SelectControl(object control)
		{
			((Control)control).Select();
		}

		internal static object GetEventPath(object args)
		{
			return ((TreePathEventArgs)args).Path;
		}

		internal static object GetLastNode(object path)
		{
			return ((TreePath)path).LastNode;
		}

		internal static void SetItemEnabled(object item, bool enabled)
		{
			((ToolStripItem)item).Enabled = enabled;
		}

		internal static object GetSelectedNode(object tree)
		{
			return ((TreeViewAdv)tree).SelectedNode;
		}

		/// <summary>
		/// The cast requires a ReadOnlyCollection of TreeNodeAdv.
		/// </summary>
		internal static int GetSelectedCount(object nodes)
		{
			return ((ReadOnlyCollection<TreeNodeAdv>)nodes).Count;
		}

		internal static void RefreshTreeView(object tree)
		{
			((TreeViewAdv)tree).FullUpdate();
		}

		internal static DialogResult ShowYesNoPrompt(object text)
		{
			return Msg.ShowYesNo((string)text);
		}

		internal static object ConcatTwo(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		internal static object GetColumnName(object row)
		{
			return ((SCOLUMNRow)row).NAME;
		}

		/// <summary>
		/// Clipboard calls need an STA thread; SetText throws ArgumentNullException on null or
		/// empty text.
		/// </summary>
		internal static void CopyTextToClipboard(object text)
		{
			Clipboard.SetText((string)text);
		}

		internal static object GetModelRoot(object model)
		{
			return ((TreeModel)model).Root;
		}

		internal static void ShowWarningMessage(object text)
		{
			Msg.ShowWarning((string)text);
		}

		internal static void SetControlBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		internal static void CopyDataToClipboard(object data)
		{
			Clipboard.SetDataObject(data);
		}

		/// <summary>
		/// Returns null when the clipboard holds no data.
		/// </summary>
		internal static object GetClipboardData()
		{
			return Clipboard.GetDataObject();
		}

		/// <summary>
		/// Asks the data object for content stored under the given Type's format; the result is
		/// null if that format is absent.
		/// </summary>
		internal static object GetDataFromObject(object dataObject, Type format)
		{
			return ((IDataObject)dataObject).GetData(format);
		}
	}
}
