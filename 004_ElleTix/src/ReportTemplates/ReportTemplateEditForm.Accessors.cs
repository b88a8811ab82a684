/*
 * Gives the report-template edit form static one-line forwarding helpers. Each takes its arguments
 * as object, casts them to a concrete WinForms, ADO.NET, Firebird or application type, and then
 * does a single property get or set, a method call or a constant return. Casts are unchecked, so
 * an argument of the wrong type throws InvalidCastException inside the helper, and a null target
 * throws NullReferenceException as soon as a member is touched. Every helper is marked NoInlining,
 * so the JIT keeps it as a separate call. The class holds no state here; DisposeBase is the only
 * instance method, and it exists so the static DisposeForm can reach the base Dispose.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;

namespace ReportTemplates
{
	internal partial class ReportTemplateEditForm : No1Form, IAddEditForm, ITreeQuickAdd
	{
		/// <summary>
		/// The value given here is what the grid treats as ticked when it reads or writes the bound
		/// cell, so its type has to match the bound data (for example 1 for an integer column
		/// rather than true).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxTrueValue(object column, object value)
		{
			((DataGridViewCheckBoxColumn)column).TrueValue = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxFalseValue(object column, object value)
		{
			((DataGridViewCheckBoxColumn)column).FalseValue = value;
		}

		/// <summary>
		/// With false, binding a data source creates no columns by itself, so every column has to
		/// be added explicitly, for example through AddGridColumn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoGenerateColumns(object grid, bool value)
		{
			((DataGridView)grid).AutoGenerateColumns = value;
		}

		/// <summary>
		/// The cast needs a No1Form, so any form passed here must derive from it, as this form
		/// does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResizeFormByFactor(object form)
		{
			((No1Form)form).ResizeByFactor();
		}

		/// <summary>
		/// Both constant helpers give callers a bool that is fixed at compile time but still
		/// reached through a real call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCheckBoxChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLookupStringValue(object lookup)
		{
			return ((No1LookupEdit)lookup).StringValue;
		}

		/// <summary>
		/// Counts UTF-16 code units, and a null string throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowWarningMessage(object message)
		{
			Msg.ShowWarning((string)message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowLookupDropDown(object lookup)
		{
			((No1LookupEdit)lookup).showDropDown();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMappedId(object mapper)
		{
			return ((No1FieldMapper)mapper).ID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMappedField(object mapper, object key)
		{
			return ((No1FieldMapper)mapper)[key];
		}

		/// <summary>
		/// Forwards the table name to DbUtils.GetMaxAutoID and returns its long result unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetMaxAutoId(object tableName)
		{
			return DbUtils.GetMaxAutoID((string)tableName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFieldMapValue(object fieldMap, object value)
		{
			((No1FieldMap)fieldMap).Value = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridDataSource(object grid)
		{
			return ((DataGridView)grid).DataSource;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridColumns(object grid)
		{
			return ((DataGridView)grid).Columns;
		}

		/// <summary>
		/// Together with MoveNextItem, GetEnumeratorCurrent and DisposeObject, this makes up a
		/// hand-driven foreach: get the enumerator, call MoveNextItem, and read Current only while
		/// it returns true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCollectionEnumerator(object collection)
		{
			return ((BaseCollection)collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBandTag(object band)
		{
			return ((DataGridViewBand)band).Tag;
		}

		/// <summary>
		/// C# concatenation treats a null operand as empty, so "a", null, "c" gives "ac" instead of
		/// throwing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return (string)first + (string)second + (string)third;
		}

		/// <summary>
		/// The filter uses DataTable expression syntax and returns a DataRow array, which is empty
		/// when nothing matches; a malformed expression throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SelectTableRows(object table, object filter)
		{
			return ((DataTable)table).Select((string)filter);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetColumnDisplayIndex(object column)
		{
			return ((DataGridViewColumn)column).DisplayIndex;
		}

		/// <summary>
		/// The column is looked up by name, and a name the table lacks throws ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowValue(object row, object columnName, object value)
		{
			((DataRow)row)[(string)columnName] = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetColumnWidth(object column)
		{
			return ((DataGridViewColumn)column).Width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextItem(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		/// <summary>
		/// Only types that implement IDisposable are accepted; anything else fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsBandVisible(object band)
		{
			return ((DataGridViewBand)band).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertTableToArray(object table)
		{
			return ConvertTo.DataTableToArray((DataTable)table);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool RunManagerUpdate(object manager)
		{
			return ((No1Manager)manager).Update();
		}

		/// <summary>
		/// Setting DialogResult on a form shown modally closes it and hands the value back to the
		/// caller of ShowDialog.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogResult(object form, DialogResult value)
		{
			((Form)form).DialogResult = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMappedDataRow(object mapper)
		{
			return ((No1FieldMapper)mapper).GetDataRow();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMapperChanged(object mapper, bool value)
		{
			((No1FieldMapper)mapper).IsChanged = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool value)
		{
			((Control)control).Enabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FillMapper(object mapper, object id)
		{
			((No1FieldMapper)mapper).Fill((string)id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object checkBox, bool value)
		{
			((CheckBox)checkBox).Checked = value;
		}

		/// <summary>
		/// Uses +=, so registering the same handler twice makes it run twice on each width change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddColumnWidthChangedHandler(object grid, object handler)
		{
			((DataGridView)grid).ColumnWidthChanged += (DataGridViewColumnEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTableName(object table, object name)
		{
			((DataTable)table).TableName = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableColumns(object table)
		{
			return ((DataTable)table).Columns;
		}

		/// <summary>
		/// Turns a runtime type handle into a Type, which is the form AddDataColumn expects for its
		/// type argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Returns the new DataColumn; a name already in the collection throws
		/// DuplicateNameException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddDataColumn(object columns, object name, Type type)
		{
			return ((DataColumnCollection)columns).Add((string)name, type);
		}

		/// <summary>
		/// The sort string follows DataView syntax, for example "ID ASC", and orders the returned
		/// array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SelectSortedRows(object table, object filter, object sort)
		{
			return ((DataTable)table).Select((string)filter, (string)sort);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowValue(object row, object columnName)
		{
			return ((DataRow)row)[(string)columnName];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeaderText(object column, object text)
		{
			((DataGridViewColumn)column).HeaderText = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ConvertToInt(object value)
		{
			return ConvertTo.Int(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnWidth(object column, int value)
		{
			((DataGridViewColumn)column).Width = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandVisible(object band, bool value)
		{
			((DataGridViewBand)band).Visible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandTag(object band, object value)
		{
			((DataGridViewBand)band).Tag = value;
		}

		/// <summary>
		/// Returns the position the column received in the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddGridColumn(object columns, object column)
		{
			return ((DataGridViewColumnCollection)columns).Add((DataGridViewColumn)column);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridDataSource(object grid, object value)
		{
			((DataGridView)grid).DataSource = value;
		}

		/// <summary>
		/// Forwards to BuildColumnTable and returns its result unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInitialValue()
		{
			return BuildColumnTable();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFieldMapValue(object fieldMap)
		{
			return ((No1FieldMap)fieldMap).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadDataTable(object source, object table)
		{
			ConvertTo.DataTable(source, (DataTable)table);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnTag(object row)
		{
			return ((DbMapping.SCOLUMNRow)row).TAG;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnControlType(object row)
		{
			return ((DbMapping.SCOLUMNRow)row).CONTROLTYPE;
		}

		/// <summary>
		/// The string == operator compares content ordinally, so two nulls count as equal and null
		/// never equals "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object first, object second)
		{
			return (string)first == (string)second;
		}

		/// <summary>
		/// The new row takes the table's schema but stays detached until it is passed to
		/// AddTableRow with that table's Rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateNewRow(object table)
		{
			return ((DataTable)table).NewRow();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnId(object row)
		{
			return ((DbMapping.SCOLUMNRow)row).ID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnCaption(object row)
		{
			return ((DbMapping.SCOLUMNRow)row).CAPTION;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableRows(object table)
		{
			return ((DataTable)table).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTableRow(object rows, object row)
		{
			((DataRowCollection)rows).Add((DataRow)row);
		}

		/// <summary>
		/// Reports the manager's CanClose flag; SetCancelRequested below is the matching way to
		/// stop a closing event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CanManagerClose(object manager)
		{
			return ((No1Manager)manager).CanClose;
		}

		/// <summary>
		/// In a closing handler, setting Cancel to true keeps the form open.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCancelRequested(object args, bool value)
		{
			((CancelEventArgs)args).Cancel = value;
		}

		/// <summary>
		/// A click on a header cell gives -1 here, and the same holds for GetMouseRowIndex, so
		/// callers must check for it before indexing rows or columns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMouseColumnIndex(object args)
		{
			return ((DataGridViewCellMouseEventArgs)args).ColumnIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetBandIndex(object band)
		{
			return ((DataGridViewBand)band).Index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRows(object grid)
		{
			return ((DataGridView)grid).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMouseRowIndex(object args)
		{
			return ((DataGridViewCellMouseEventArgs)args).RowIndex;
		}

		/// <summary>
		/// An index outside 0..Count-1 throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowAt(object rows, int index)
		{
			return ((DataGridViewRowCollection)rows)[index];
		}

		/// <summary>
		/// When the grid is bound to a DataTable, the bound item is a DataRowView, and GetViewRow
		/// then gives its underlying DataRow, taking a grid row back to the data row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBoundItem(object row)
		{
			return ((DataGridViewRow)row).DataBoundItem;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetViewRow(object rowView)
		{
			return ((DataRowView)rowView).Row;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnAt(object columns, int index)
		{
			return ((DataGridViewColumnCollection)columns)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnDataPropertyName(object column)
		{
			return ((DataGridViewColumn)column).DataPropertyName;
		}

		/// <summary>
		/// Returns the DialogResult that Msg.ShowYesNo produced, so callers compare it with
		/// DialogResult.Yes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowYesNoQuestion(object message)
		{
			return Msg.ShowYesNo((string)message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowInfoMessage(object message)
		{
			Msg.ShowInfo((string)message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatTwoStrings(object first, object second)
		{
			return (string)first + (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFormattingRowIndex(object args)
		{
			return ((DataGridViewCellFormattingEventArgs)args).RowIndex;
		}

		/// <summary>
		/// Changing the CellStyle from a CellFormatting handler affects only the cell being painted
		/// at that moment, not the column's stored style.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormattingCellStyle(object args)
		{
			return ((DataGridViewCellFormattingEventArgs)args).CellStyle;
		}

		/// <summary>
		/// The font may be null when the style inherits its font, so callers must allow for that
		/// before deriving a new one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellStyleFont(object style)
		{
			return ((DataGridViewCellStyle)style).Font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellStyleFont(object style, object font)
		{
			((DataGridViewCellStyle)style).Font = (Font)font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellStyleForeColor(object style, Color value)
		{
			((DataGridViewCellStyle)style).ForeColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetLightYellowColor()
		{
			return Color.LightYellow;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellStyleBackColor(object style, Color value)
		{
			((DataGridViewCellStyle)style).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetLightBlueColor()
		{
			return Color.LightBlue;
		}

		/// <summary>
		/// Row and column indexes from a cell event can be -1 for header cells, as with the mouse
		/// variants.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCellEventRowIndex(object args)
		{
			return ((DataGridViewCellEventArgs)args).RowIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCellEventColumnIndex(object args)
		{
			return ((DataGridViewCellEventArgs)args).ColumnIndex;
		}

		/// <summary>
		/// Forwards the byte array to ConvertTo.StringEx; no encoding is chosen here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertBytesToString(object bytes)
		{
			return ConvertTo.StringEx((byte[])bytes);
		}

		/// <summary>
		/// Returns -1 when the value is absent; for "abc=def" and "=" it returns 3, which
		/// GetSubstring(text, 0, 3) turns into "abc".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindSubstringIndex(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		/// <summary>
		/// A negative start or a length past the end throws ArgumentOutOfRangeException, so a -1
		/// from FindSubstringIndex has to be checked before it is used here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSubstring(object text, int startIndex, int length)
		{
			return ((string)text).Substring(startIndex, length);
		}

		/// <summary>
		/// Takes no arguments and returns whatever the ReportRunner member returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RunReport()
		{
			return ReportRunner.uuoJn02pdGp();
		}

		/// <summary>
		/// The Firebird query path runs here: build the command, get its parameters, add typed
		/// parameters, set their values, then run it through GetTableByCommand.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDatabaseCommand(object database, object sql)
		{
			return ((Database)database).GetCommand((string)sql);
		}

		/// <summary>
		/// InternalDataCollectionBase is the base of ADO.NET collections such as DataRowCollection,
		/// so this enumerates table rows or columns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInternalEnumerator(object collection)
		{
			return ((InternalDataCollectionBase)collection).GetEnumerator();
		}

		/// <summary>
		/// DateTime.Now is local time, not UTC.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetCurrentTime()
		{
			return DateTime.Now;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCommandParameters(object command)
		{
			return ((FbCommand)command).Parameters;
		}

		/// <summary>
		/// Returns the new FbParameter, which SetParameterValue then fills; the name has to match a
		/// parameter in the SQL text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddFirebirdParameter(object parameters, object name, FbDbType type)
		{
			return ((FbParameterCollection)parameters).Add((string)name, type);
		}

		/// <summary>
		/// The cast goes through the DbParameter base type, so any provider's parameter object is
		/// accepted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetParameterValue(object parameter, object value)
		{
			((DbParameter)parameter).Value = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableByCommand(object database, object command)
		{
			return ((Database)database).GetTable((FbCommand)command);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnName(object column)
		{
			return ((DataColumn)column).ColumnName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetColumnDataType(object column)
		{
			return ((DataColumn)column).DataType;
		}

		/// <summary>
		/// Static entry point for disposal that passes through to DisposeBase on the given form
		/// instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeForm(object form, bool disposing)
		{
			((ReportTemplateEditForm)form).DisposeBase(disposing);
		}

		/// <summary>
		/// base.Dispose is a non-virtual call to No1Form's implementation, so it runs the
		/// base-class disposal and skips any Dispose(bool) override declared in this class.
		/// </summary>
		private void DisposeBase(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each BeginInit has to be matched by a later EndInit on the same component, or it stays
		/// in its initializing state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitialize(object component)
		{
			((ISupportInitialize)component).BeginInit();
		}

		/// <summary>
		/// The two suspend helpers have identical bodies; each suspension needs a matching
		/// ResumeLayout before pending layout runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendFormLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		/// <summary>
		/// Controls that do not support a transparent background throw ArgumentException when this
		/// color is assigned through SetControlBackColor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlBackColor(object control, Color value)
		{
			((Control)control).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLookupStyle(object lookup, LookupStyle value)
		{
			((No1LookupEdit)lookup).LookupStyle = value;
		}

		/// <summary>
		/// With false, the control is skipped when focus moves by the Tab key but can still be
		/// clicked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTabStop(object control, bool value)
		{
			((Control)control).TabStop = value;
		}
	}
}
