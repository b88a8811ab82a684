/*
 * Thin static wrappers that ColumnMappingForm code calls in place of direct member access. Most
 * take their receiver as object, cast it to a concrete WinForms, ADO.NET, Firebird or project
 * type, and then read a property, set one or call one member. A receiver of the wrong type throws
 * InvalidCastException at the cast, and a null receiver throws NullReferenceException at the
 * member access. Related wrappers form chains: grid binding, enumerator walks, DataTable row
 * building and Firebird command execution each need their steps called in a set order. Every
 * method is marked NoInlining, so each stays a real call and shows up as its own frame in stack
 * traces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Sys.Ts;
using ElleTix.Utils;

namespace ReportTemplates
{
	internal partial class ColumnMappingForm : No1Form, ElleTix.Sys.IAddEditForm, ElleTix.Sys.ITreeQuickAdd
	{
		/// <summary>
		/// Forwards to the startup helper with no arguments and returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeModule()
		{
			Startup.StartupHelper.BoeOhU7FKmS7A();
		}

		/// <summary>
		/// TrueValue and FalseValue set which bound values a check-box cell treats as checked and
		/// unchecked, and which value it writes back when toggled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckColumnTrueValue(object column, object value) => ((DataGridViewCheckBoxColumn)column).TrueValue = value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckColumnFalseValue(object column, object value) => ((DataGridViewCheckBoxColumn)column).FalseValue = value;

		/// <summary>
		/// Set this to false before SetGridDataSource, or binding a table generates a column for
		/// every data column alongside any columns added through AddGridColumn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridAutoGenerateColumns(object grid, bool value) => ((DataGridView)grid).AutoGenerateColumns = value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResizeFormByFactor(object form) => ((No1Form)form).ResizeByFactor();

		/// <summary>
		/// Because of NoInlining, the JIT cannot fold a call to this or AlwaysFalse into a constant
		/// at the call site, so the branch it feeds stays in the compiled code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue() => true;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse() => false;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetCheckBoxChecked(object checkBox) => ((CheckBox)checkBox).Checked;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLookupStringValue(object lookup) => ((No1LookupEdit)lookup).StringValue;

		/// <summary>
		/// A null string passes the cast and then throws NullReferenceException on Length.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text) => ((string)text).Length;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowWarningMessage(object message)
		{
			Msg.ShowWarning((string)message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowLookupDropDown(object lookup) => ((No1LookupEdit)lookup).showDropDown();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMapperId(object mapper) => ((No1FieldMapper)mapper).ID;

		/// <summary>
		/// Reads through the mapper's indexer with the key passed as given; how missing keys behave
		/// depends on No1FieldMapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMapperValue(object mapper, object key) => ((No1FieldMapper)mapper)[key];

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetMaxAutoId(object name)
		{
			return DbUtils.GetMaxAutoID((string)name);
		}

		/// <summary>
		/// Writes the field map's Value without conversion; GetFieldMapValue reads it back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFieldMapValue(object fieldMap, object value) => ((No1FieldMap)fieldMap).Value = value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridDataSource(object grid) => ((DataGridView)grid).DataSource;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridColumns(object grid) => ((DataGridView)grid).Columns;

		/// <summary>
		/// Starts an enumerator walk: call MoveNextEnumerator and read GetEnumeratorCurrent only
		/// after it returns true, since Current is undefined before the first successful move.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBaseCollectionEnumerator(object collection) => ((BaseCollection)collection).GetEnumerator();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object enumerator) => ((IEnumerator)enumerator).Current;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBandTag(object band) => ((DataGridViewBand)band).Tag;

		/// <summary>
		/// A null argument is concatenated as empty text, so ("ID", " = ", null) gives "ID = ".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return (string)first + (string)second + (string)third;
		}

		/// <summary>
		/// The filter uses DataTable expression syntax, and the result is a DataRow[] boxed as
		/// object; a malformed expression throws when Select parses it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SelectDataRows(object table, object filter) => ((DataTable)table).Select((string)filter);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetColumnDisplayIndex(object column) => ((DataGridViewColumn)column).DisplayIndex;

		/// <summary>
		/// A column name not in the row's table throws ArgumentException, and a value that cannot
		/// convert to the column's type throws as well.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataRowValue(object row, object columnName, object value) => ((DataRow)row)[(string)columnName] = value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetColumnWidth(object column) => ((DataGridViewColumn)column).Width;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextEnumerator(object enumerator) => ((IEnumerator)enumerator).MoveNext();

		/// <summary>
		/// Used to release whatever the caller passes; the receiver must implement IDisposable or
		/// the cast throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable) => ((IDisposable)disposable).Dispose();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsBandVisible(object band) => ((DataGridViewBand)band).Visible;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DataTableToArray(object table)
		{
			return ConvertTo.DataTableToArray((DataTable)table);
		}

		/// <summary>
		/// Returns the manager's Update result directly with no handling of a false return here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool UpdateManager(object manager) => ((No1Manager)manager).Update();

		/// <summary>
		/// Setting any value other than None on a form shown with ShowDialog ends the modal loop
		/// and hides the form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormDialogResult(object form, DialogResult result) => ((Form)form).DialogResult = result;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMapperDataRow(object mapper) => ((No1FieldMapper)mapper).GetDataRow();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMapperIsChanged(object mapper, bool value) => ((No1FieldMapper)mapper).IsChanged = value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool value) => ((Control)control).Enabled = value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FillMapper(object mapper, object source) => ((No1FieldMapper)mapper).Fill((string)source);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object checkBox, bool value) => ((CheckBox)checkBox).Checked = value;

		/// <summary>
		/// Each call adds another subscription, so calling it twice with the same handler makes
		/// every width change run that handler twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddColumnWidthChangedHandler(object grid, object handler) => ((DataGridView)grid).ColumnWidthChanged += (DataGridViewColumnEventHandler)handler;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTableName(object table, object name) => ((DataTable)table).TableName = (string)name;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableColumns(object table) => ((DataTable)table).Columns;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// DataColumnCollection.Add throws DuplicateNameException if the table already has a column
		/// with this name; the returned DataColumn is boxed as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddColumn(object columns, object name, Type type) => ((DataColumnCollection)columns).Add((string)name, type);

		/// <summary>
		/// Sort uses DataView sort syntax, for example "CAPTION ASC", applied after the filter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SelectRowsSorted(object table, object filter, object sort) => ((DataTable)table).Select((string)filter, (string)sort);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowValue(object row, object columnName) => ((DataRow)row)[(string)columnName];

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeaderText(object column, object text) => ((DataGridViewColumn)column).HeaderText = (string)text;

		/// <summary>
		/// Converts through ConvertTo.Int; the result for null or non-numeric input depends on that
		/// helper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ConvertToInt(object value)
		{
			return ConvertTo.Int(value);
		}

		/// <summary>
		/// DataGridViewColumn rejects a width below the column's MinimumWidth or above 65536 with
		/// ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnWidth(object column, int width) => ((DataGridViewColumn)column).Width = width;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandVisible(object band, bool value) => ((DataGridViewBand)band).Visible = value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandTag(object band, object tag) => ((DataGridViewBand)band).Tag = tag;

		/// <summary>
		/// Returns the new column's index in the collection, which is also its initial DisplayIndex
		/// unless changed later.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddGridColumn(object columns, object column) => ((DataGridViewColumnCollection)columns).Add((DataGridViewColumn)column);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridDataSource(object grid, object dataSource) => ((DataGridView)grid).DataSource = dataSource;

		/// <summary>
		/// Returns the result of CreateColumnSchema, evaluated again on every call because nothing
		/// here caches it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSharedInstance()
		{
			return CreateColumnSchema();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFieldMapValue(object fieldMap) => ((No1FieldMap)fieldMap).Value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FillDataTable(object source, object table)
		{
			ConvertTo.DataTable(source, (DataTable)table);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowTag(object row) => ((DbMapping.SCOLUMNRow)row).TAG;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowControlType(object row) => ((DbMapping.SCOLUMNRow)row).CONTROLTYPE;

		/// <summary>
		/// Ordinal equality on the casts: two nulls compare equal, and null never equals "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringsEqual(object first, object second)
		{
			return (string)first == (string)second;
		}

		/// <summary>
		/// The new row takes the table's schema but is not part of the table until AddDataRow adds
		/// it to the same table's Rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object NewDataRow(object table) => ((DataTable)table).NewRow();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowId(object row) => ((DbMapping.SCOLUMNRow)row).ID;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowCaption(object row) => ((DbMapping.SCOLUMNRow)row).CAPTION;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableRows(object table) => ((DataTable)table).Rows;

		/// <summary>
		/// Adding a row that already belongs to this or another table throws ArgumentException, so
		/// pair this with a row from NewDataRow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDataRow(object rows, object row) => ((DataRowCollection)rows).Add((DataRow)row);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetManagerCanClose(object manager) => ((No1Manager)manager).CanClose;

		/// <summary>
		/// On a closing event, setting Cancel to true keeps the form open.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCancelFlag(object args, bool value) => ((System.ComponentModel.CancelEventArgs)args).Cancel = value;

		/// <summary>
		/// ColumnIndex and RowIndex are -1 when the click lands on a row or column header, so check
		/// them before indexing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCellColumnIndex(object args) => ((DataGridViewCellMouseEventArgs)args).ColumnIndex;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetBandIndex(object band) => ((DataGridViewBand)band).Index;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRows(object grid) => ((DataGridView)grid).Rows;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCellRowIndex(object args) => ((DataGridViewCellMouseEventArgs)args).RowIndex;

		/// <summary>
		/// An index of -1, such as a header-click RowIndex, throws ArgumentOutOfRangeException
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowAt(object rows, int index) => ((DataGridViewRowCollection)rows)[index];

		/// <summary>
		/// For a grid bound to a DataTable this is a DataRowView, which GetViewRow turns into the
		/// underlying DataRow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBoundItem(object row) => ((DataGridViewRow)row).DataBoundItem;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetViewRow(object rowView) => ((DataRowView)rowView).Row;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnAt(object columns, int index) => ((DataGridViewColumnCollection)columns)[index];

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnDataPropertyName(object column) => ((DataGridViewColumn)column).DataPropertyName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowYesNoDialog(object message)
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

		/// <summary>
		/// Style changes made through GetFormattingCellStyle apply only to the cell being formatted
		/// in this paint pass, not to the stored column or row style.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFormattingRowIndex(object args) => ((DataGridViewCellFormattingEventArgs)args).RowIndex;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormattingCellStyle(object args) => ((DataGridViewCellFormattingEventArgs)args).CellStyle;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStyleFont(object style) => ((DataGridViewCellStyle)style).Font;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleFont(object style, object font) => ((DataGridViewCellStyle)style).Font = (Font)font;

		/// <summary>
		/// These fixed colors are returned by value; each call yields the same Color.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleForeColor(object style, Color color) => ((DataGridViewCellStyle)style).ForeColor = color;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetLightYellow()
		{
			return Color.LightYellow;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleBackColor(object style, Color color) => ((DataGridViewCellStyle)style).BackColor = color;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetLightBlue()
		{
			return Color.LightBlue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCellEventRowIndex(object args) => ((DataGridViewCellEventArgs)args).RowIndex;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCellEventColumnIndex(object args) => ((DataGridViewCellEventArgs)args).ColumnIndex;

		/// <summary>
		/// Converts the byte array through ConvertTo.StringEx; a non-byte[] argument throws at the
		/// cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BytesToString(object bytes)
		{
			return ConvertTo.StringEx((byte[])bytes);
		}

		/// <summary>
		/// Uses the culture-sensitive IndexOf overload; it returns -1 when the value is absent and
		/// 0 for an empty value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfString(object text, object value) => ((string)text).IndexOf((string)value);

		/// <summary>
		/// A start of -1 from a failed IndexOfString, or a start plus length past the end, throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringOf(object text, int start, int length) => ((string)text).Substring(start, length);

		/// <summary>
		/// Returns ReportRunner.CreateParamTable's result boxed as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReportRunner()
		{
			return ReportRunner.CreateParamTable();
		}

		/// <summary>
		/// First step of a query: GetCommandParameters and AddFbParameter bind values, then
		/// GetDatabaseTable runs it, which requires GetCommand to return an FbCommand.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDatabaseCommand(object database, object sql) => ((Database)database).GetCommand((string)sql);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCollectionEnumerator(object collection) => ((InternalDataCollectionBase)collection).GetEnumerator();

		/// <summary>
		/// Local wall-clock time, not UTC.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCommandParameters(object command) => ((FbCommand)command).Parameters;

		/// <summary>
		/// Returns the new FbParameter; SetParameterValue can take it because FbParameter derives
		/// from DbParameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddFbParameter(object parameters, object name, FbDbType type) => ((FbParameterCollection)parameters).Add((string)name, type);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetParameterValue(object parameter, object value) => ((DbParameter)parameter).Value = value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDatabaseTable(object database, object command) => ((Database)database).GetTable((FbCommand)command);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnName(object column) => ((DataColumn)column).ColumnName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetColumnDataType(object column) => ((DataColumn)column).DataType;

		/// <summary>
		/// Calls the form's own Dispose(bool); passing true also releases managed components.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeForm(object form, bool disposing) => ((ColumnMappingForm)form).Dispose(disposing);

		/// <summary>
		/// Each BeginInit needs a matching EndInit on the same object before the component is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitialize(object target) => ((System.ComponentModel.ISupportInitialize)target).BeginInit();

		/// <summary>
		/// Layout stays suspended until ResumeLayout is called on the same control; this and
		/// SuspendLayoutSecondary do the same thing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendLayoutPrimary(object control) => ((Control)control).SuspendLayout();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendLayoutSecondary(object control) => ((Control)control).SuspendLayout();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object control, Point location) => ((Control)control).Location = location;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name) => ((Control)control).Name = (string)name;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object control, Size size) => ((Control)control).Size = size;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object control, int index) => ((Control)control).TabIndex = index;

		/// <summary>
		/// With AutoSize true, the control may resize itself and override a size set by
		/// SetControlSize.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlAutoSize(object control, bool value) => ((Control)control).AutoSize = value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlBackColor(object control, Color color) => ((Control)control).BackColor = color;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		/// <summary>
		/// Sets the lookup editor's display style from the LookupStyle enum as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLookupStyle(object lookup, LookupStyle value) => ((No1LookupEdit)lookup).LookupStyle = value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTabStop(object control, bool value) => ((Control)control).TabStop = value;
	}
}
