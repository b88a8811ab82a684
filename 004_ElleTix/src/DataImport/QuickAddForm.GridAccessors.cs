/*
 * Thin static wrappers that each take untyped Object arguments, cast them to one concrete type and
 * forward to a single property, method or operator. The targets are Windows Forms controls and
 * grids, ADO.NET tables and rows, the Firebird client, strings and collections, and the form's own
 * grid, lookup, date picker and database classes. Every wrapper is marked NoInlining, so the JIT
 * keeps it as a separate call instead of folding it into the caller. No wrapper holds state or
 * checks its input: a wrong argument type fails at the cast with InvalidCastException, and a null
 * object whose member is used throws NullReferenceException. Some wrappers only work in sequence,
 * such as the enumerator calls or building and running a Firebird command, and they keep the
 * ordering rules of the APIs they wrap.
 */
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys;
using ElleTix.Sys.Ts;
using ElleTix.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DataImport
{
	internal partial class QuickAddForm : No1Form
	{
		/// <summary>
		/// Forwards to Control.ResumeLayout, which must balance an earlier SuspendLayout on the
		/// same control; performLayout true also runs any layout requested while it was suspended.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(Object control, Boolean performLayout) => ((Control)control).ResumeLayout(performLayout);
		/// <summary>
		/// Asks the control to lay out its children now, applying their docking and anchoring.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(Object control) => ((Control)control).PerformLayout();
		/// <summary>
		/// Has the same body as ResumeControlLayout, so the same SuspendLayout pairing rule
		/// applies.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayoutAgain(Object control, Boolean performLayout) => ((Control)control).ResumeLayout(performLayout);
		/// <summary>
		/// Text comes back boxed as Object; callers that need a String must cast it back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetControlText(Object control) => ((Control)control).Text;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetGridTableDescription(Object grid) => ((No1DataGrid)grid).TableDescription;
		/// <summary>
		/// String.Replace swaps every occurrence, e.g. ("a-b-c", "-", "_") gives "a_b_c". A null
		/// oldValue throws ArgumentNullException, an empty one throws ArgumentException, and a null
		/// newValue removes the matches.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object ReplaceText(Object text, Object oldValue, Object newValue) => ((String)text).Replace((String)oldValue, (String)newValue);
		/// <summary>
		/// With AutoGenerateColumns false, binding a DataSource creates no columns by itself, so
		/// only columns added through AddGridViewColumn appear. It has to be set before
		/// SetGridDataSource to affect that binding.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridAutoGenerateColumns(Object grid, Boolean value) => ((DataGridView)grid).AutoGenerateColumns = value;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetGridTable(Object grid) => ((No1DataGrid)grid).Table;
		/// <summary>
		/// String + treats null as empty, so ("A", null, "C") yields "AC" rather than throwing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object ConcatThreeStrings(Object first, Object second, Object third) =>
			((String)first) + ((String)second) + ((String)third);
		/// <summary>
		/// Passes the SQL text unchanged to Database.GetTable and returns its result untyped.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetDatabaseTable(Object database, Object sql) => ((Database)database).GetTable((String)sql);
		/// <summary>
		/// Returns the table's live column collection, so AddTableColumn on it changes the table
		/// itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetTableColumns(Object table) => ((DataTable)table).Columns;
		/// <summary>
		/// DataColumnCollection.Add creates, appends and returns the new DataColumn; a name already
		/// used in the table throws DuplicateNameException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object AddTableColumn(Object columns, Object name, Type type) => ((DataColumnCollection)columns).Add((String)name, type);
		/// <summary>
		/// Assigning a new source replaces the grid's current binding. With auto-generation off,
		/// only existing columns whose DataPropertyName names a source column show data.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridDataSource(Object grid, Object dataSource) => ((DataGridView)grid).DataSource = dataSource;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetColumnDataField(Object column) => ((No1GridColumn)column).DataField;
		/// <summary>
		/// String == compares ordinally and case-sensitively: two nulls are equal, null and "" are
		/// not, and "a" differs from "A".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean StringsEqual(Object left, Object right) => ((String)left) == ((String)right);
		/// <summary>
		/// Returns whatever MoLJg1gektb returns for the column, boxed as Object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object CallGridColumnMethod(Object column) => ((No1GridColumn)column).MoLJg1gektb();
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean GetShowOnQuickAddAsMultiValue(Object column) => ((No1GridColumn)column).ShowOnQuickAddAsMultiValue;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean GetColumnAllowDuplicate(Object column) => ((No1GridColumn)column).AllowDuplicate;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetColumnGridViewColumn(Object column) => ((No1GridColumn)column).GridViewColumn;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int32 GetGridViewColumnWidth(Object column) => ((DataGridViewColumn)column).Width;
		/// <summary>
		/// Passes the target uncast, then the two integers and two flags in the same order, to
		/// No1DataGrid.CreateQuickAddColumn and returns its result untyped.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object CallGridStaticHelper(Object target, Int32 first, Int32 second, Boolean firstFlag, Boolean secondFlag) => No1DataGrid.CreateQuickAddColumn(target, first, second, firstFlag, secondFlag);
		/// <summary>
		/// ReadOnly on a band, a whole row or column, applies to every cell in it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandReadOnly(Object band, Boolean value) => ((DataGridViewBand)band).ReadOnly = value;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetGridColumns(Object grid) => ((DataGridView)grid).Columns;
		/// <summary>
		/// Returns the index at which the column was added; a column that already belongs to a grid
		/// throws InvalidOperationException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int32 AddGridViewColumn(Object columns, Object column) => ((DataGridViewColumnCollection)columns).Add((DataGridViewColumn)column);
		/// <summary>
		/// The cast requires an actual List&lt;No1GridColumn&gt;; any other list type fails here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int32 GetGridColumnCount(Object columns) => ((List<No1GridColumn>)columns).Count;
		/// <summary>
		/// ColumnIndex indexes the grid's Columns collection, so passing it with
		/// GetGridColumns(grid) to GetColumnAt yields the column being formatted.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int32 GetFormattingColumnIndex(Object args) => ((DataGridViewCellFormattingEventArgs)args).ColumnIndex;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetColumnAt(Object columns, Int32 index) => ((DataGridViewColumnCollection)columns)[index];
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetColumnDataPropertyName(Object column) => ((DataGridViewColumn)column).DataPropertyName;
		/// <summary>
		/// ConvertEventArgs is supplied by a Binding's Format or Parse event; Value holds the value
		/// being converted.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetConvertEventValue(Object args) => ((ConvertEventArgs)args).Value;
		/// <summary>
		/// Length counts UTF-16 code units, and a null string throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int32 GetStringLength(Object text) => ((String)text).Length;
		/// <summary>
		/// Replacing Value here is how a Format or Parse handler hands the converted value back to
		/// the binding.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetConvertEventValue(Object args, Object value) => ((ConvertEventArgs)args).Value = value;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean IsColumnView(Object column) => ((No1GridColumn)column).IsViewColumn;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean GetShowOnQuickAdd(Object column) => ((No1GridColumn)column).ShowOnQuickAdd;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean GetColumnAllowEmpty(Object column) => ((No1GridColumn)column).AllowEmpty;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static GridColumnType GetColumnType(Object column) => ((No1GridColumn)column).ColumnType;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetColumnCaption(Object column) => ((No1GridColumn)column).Caption;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object ConcatTwoStrings(Object first, Object second) => ((String)first) + ((String)second);
		/// <summary>
		/// Changing Checked to a different value raises CheckedChanged, so handlers added through
		/// AddCheckedChangedHandler also fire on changes made in code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(Object checkBox, Boolean value) => ((CheckBox)checkBox).Checked = value;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(Object control, Boolean value) => ((Control)control).Enabled = value;
		/// <summary>
		/// The handler must be an EventHandler delegate; any other delegate type fails at the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCheckedChangedHandler(Object checkBox, Object handler) => ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int32 GetControlWidth(Object control) => ((Control)control).Width;
		/// <summary>
		/// Returns the larger value, e.g. (120, 80) gives 120.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int32 MaxOfInts(Int32 first, Int32 second) => Math.Max(first, second);
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetColumnRefTable(Object column) => ((No1GridColumn)column).RefTable;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object ConvertToText(Object value) => ConvertTo.String(value);
		/// <summary>
		/// Passes the SQL text to No1GridLookup.LoadData; LoadLookupEditData below does the same
		/// for No1LookupEdit, and the cast decides which class is expected.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadGridLookupData(Object lookup, Object sql) => ((No1GridLookup)lookup).LoadData((String)sql);
		/// <summary>
		/// A PasswordChar of '\0' shows text as typed; any other character masks each typed
		/// character.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBoxPasswordChar(Object textBox, Char passwordChar) => ((TextBox)textBox).PasswordChar = passwordChar;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadLookupEditData(Object lookup, Object sql) => ((No1LookupEdit)lookup).LoadData((String)sql);
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetColumnFormat(Object column) => ((No1GridColumn)column).Format;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDatePickerShowTime(Object picker, Boolean value) => ((No1DatePicker)picker).ShowTime = value;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDatePickerShowTimeOnly(Object picker, Boolean value) => ((No1DatePicker)picker).ShowTimeOnly = value;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int32 GetControlTop(Object control) => ((Control)control).Top;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTop(Object control, Int32 value) => ((Control)control).Top = value;
		/// <summary>
		/// Arguments go to Config.GetBackColor in the order allowEmpty then allowDuplicate;
		/// swapping them still compiles but asks for a different combination.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetConfigBackColor(Boolean allowEmpty, Boolean allowDuplicate) => Config.GetBackColor(allowEmpty, allowDuplicate);
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int32 GetControlHeight(Object control) => ((Control)control).Height;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLeft(Object control, Int32 value) => ((Control)control).Left = value;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int32 GetControlLeft(Object control) => ((Control)control).Left;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlWidth(Object control, Int32 value) => ((Control)control).Width = value;
		/// <summary>
		/// The cast requires an actual List&lt;CheckBox&gt;.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int32 GetCheckBoxCount(Object checkBoxes) => ((List<CheckBox>)checkBoxes).Count;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean GetCheckBoxChecked(Object checkBox) => ((CheckBox)checkBox).Checked;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandVisible(Object band, Boolean value) => ((DataGridViewBand)band).Visible = value;
		/// <summary>
		/// DataGridView.EndEdit returns false when the value in the cell being edited could not be
		/// committed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean EndGridEdit(Object grid) => ((DataGridView)grid).EndEdit();
		/// <summary>
		/// A value outside the bar's Minimum..Maximum range throws ArgumentOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressBarValue(Object progressBar, Int32 value) => ((ProgressBar)progressBar).Value = value;
		/// <summary>
		/// A Thread can be started only once; a second Start on the same object throws
		/// ThreadStateException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartThread(Object thread) => ((Thread)thread).Start();
		/// <summary>
		/// True when the caller runs on a thread other than the one owning the control's handle; in
		/// that case UI members must go through InvokeControlDelegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean GetInvokeRequired(Object control) => ((Control)control).InvokeRequired;
		/// <summary>
		/// Control.Invoke runs the delegate on the control's UI thread and blocks the caller until
		/// it returns. The args array must match the delegate's parameters, and the delegate's
		/// return value is passed back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object InvokeControlDelegate(Object control, Object method, Object args) => ((Control)control).Invoke((Delegate)method, (Object[])args);
		/// <summary>
		/// Invalidate only marks the control for repainting; the paint happens later in the message
		/// loop.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvalidateControl(Object control) => ((Control)control).Invalidate();
		/// <summary>
		/// On a form shown with ShowDialog, setting DialogResult to anything other than None closes
		/// it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogResult(Object form, DialogResult result) => ((Form)form).DialogResult = result;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearGridSelection(Object grid) => ((DataGridView)grid).ClearSelection();
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetGridRows(Object grid) => ((DataGridView)grid).Rows;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetRowAt(Object rows, Int32 index) => ((DataGridViewRowCollection)rows)[index];
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandSelected(Object band, Boolean value) => ((DataGridViewBand)band).Selected = value;
		/// <summary>
		/// An index outside the grid's rows throws ArgumentOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridFirstDisplayedRowIndex(Object grid, Int32 index) => ((DataGridView)grid).FirstDisplayedScrollingRowIndex = index;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetRowCells(Object row) => ((DataGridViewRow)row).Cells;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetCellAt(Object cells, Int32 index) => ((DataGridViewCellCollection)cells)[index];
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean GetCellVisible(Object cell) => ((DataGridViewCell)cell).Visible;
		/// <summary>
		/// The cell must belong to this grid and be visible, otherwise assigning it throws
		/// InvalidOperationException; GetCellVisible allows checking this first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridCurrentCell(Object grid, Object cell) => ((DataGridView)grid).CurrentCell = (DataGridViewCell)cell;
		/// <summary>
		/// BaseCollection is the Windows Forms base collection type, so the argument must derive
		/// from it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int32 GetBaseCollectionCount(Object collection) => ((BaseCollection)collection).Count;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object ConcatFourStrings(Object first, Object second, Object third, Object fourth) =>
			((String)first) + ((String)second) + ((String)third) + ((String)fourth);
		/// <summary>
		/// String.Concat with a null array throws ArgumentNullException, while null elements count
		/// as empty, e.g. {"A", null, "B"} gives "AB".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object ConcatStringArray(Object parts) => String.Concat((String[])parts);
		/// <summary>
		/// When users may add rows, this count includes the empty new row at the end; IsRowNew
		/// identifies it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int32 GetRowCount(Object rows) => ((DataGridViewRowCollection)rows).Count;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean IsRowNew(Object row) => ((DataGridViewRow)row).IsNewRow;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowWarningMessage(Object message) => Msg.ShowWarning((String)message);
		/// <summary>
		/// For a grid bound to a DataTable this is usually a DataRowView, which GetDataRowViewRow
		/// turns into the underlying DataRow for the field accessors.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetRowDataBoundItem(Object row) => ((DataGridViewRow)row).DataBoundItem;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetDataRowViewRow(Object rowView) => ((DataRowView)rowView).Row;
		/// <summary>
		/// An unknown column name or a value the column cannot store throws ArgumentException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataRowField(Object row, Object columnName, Object value) => ((DataRow)row)[(String)columnName] = value;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetControlEditValue(Object control) => ((INo1Control)control).EditValue;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SelectControl(Object control) => ((Control)control).Select();
		/// <summary>
		/// Like GetRowCount, this count includes the new-row placeholder when adding rows is
		/// allowed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int32 GetGridRowCount(Object grid) => ((DataGridView)grid).RowCount;
		/// <summary>
		/// A database NULL comes back as DBNull.Value, not null, so casting it to String fails.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetDataRowField(Object row, Object columnName) => ((DataRow)row)[(String)columnName];
		/// <summary>
		/// Trim removes leading and trailing whitespace only, e.g. "  ab c " gives "ab c".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object TrimText(Object text) => ((String)text).Trim();
		/// <summary>
		/// ToUpper uses the current culture, so results can differ by locale, e.g. "i" under a
		/// Turkish culture.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object ToUpperText(Object text) => ((String)text).ToUpper();
		/// <summary>
		/// A null key throws ArgumentNullException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean HashtableHasKey(Object table, Object key) => ((Hashtable)table).ContainsKey(key);
		/// <summary>
		/// AppendLine adds the line plus Environment.NewLine and returns the same builder.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object AppendLineToBuilder(Object builder, Object line) => ((StringBuilder)builder).AppendLine((String)line);
		/// <summary>
		/// Hashtable.Add throws ArgumentException for a key already present, so HashtableHasKey
		/// must be checked first wherever duplicate keys can occur.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddHashtableEntry(Object table, Object key, Object value) => ((Hashtable)table).Add(key, value);
		/// <summary>
		/// The filter uses DataTable expression syntax and returns a DataRow array, empty when
		/// nothing matches. A malformed filter throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object SelectTableRows(Object table, Object filter) => ((DataTable)table).Select((String)filter);
		/// <summary>
		/// ("ABCDE", 1, 3) gives "BCD"; a start plus length past the end, such as (…, 3, 3), throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetSubstring(Object text, Int32 startIndex, Int32 length) => ((String)text).Substring(startIndex, length);
		/// <summary>
		/// ("ABCDE", 2) gives "CDE"; a start equal to the length gives "", and a start beyond it
		/// throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetSubstringFrom(Object text, Int32 startIndex) => ((String)text).Substring(startIndex);
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int32 GetBuilderLength(Object builder) => ((StringBuilder)builder).Length;
		/// <summary>
		/// GetEnumeratorCurrent is valid only after MoveEnumeratorNext has returned true. A loop
		/// calls MoveEnumeratorNext, stops on false, and otherwise reads the current item.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetEnumeratorOf(Object enumerable) => ((IEnumerable)enumerable).GetEnumerator();
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetEnumeratorCurrent(Object enumerator) => ((IEnumerator)enumerator).Current;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean MoveEnumeratorNext(Object enumerator) => ((IEnumerator)enumerator).MoveNext();
		/// <summary>
		/// The enumerator over a BaseCollection follows the same MoveNext-then-Current order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetBaseCollectionEnumerator(Object collection) => ((BaseCollection)collection).GetEnumerator();
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean GetBandVisible(Object band) => ((DataGridViewBand)band).Visible;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetColumnCellType(Object column) => ((DataGridViewColumn)column).CellType;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean GetBandReadOnly(Object band) => ((DataGridViewBand)band).ReadOnly;
		/// <summary>
		/// Returns the command Database.GetCommand builds for the SQL. Its parameters are added
		/// with GetCommandParameters and AddCommandParameter, filled with SetParameterValue, and
		/// run with ExecuteDatabaseCommand.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetDatabaseCommand(Object database, Object sql) => ((Database)database).GetCommand((String)sql);
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static FirebirdSql.Data.FirebirdClient.FbDbType GetColumnDataType(Object column) => ((No1GridColumn)column).DataType;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetCommandParameters(Object command) => ((FirebirdSql.Data.FirebirdClient.FbCommand)command).Parameters;
		/// <summary>
		/// FbParameterCollection.Add creates the parameter with the given name and Firebird type
		/// and returns it, ready for SetParameterValue.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object AddCommandParameter(Object parameters, Object name, FirebirdSql.Data.FirebirdClient.FbDbType dbType) => ((FirebirdSql.Data.FirebirdClient.FbParameterCollection)parameters).Add((String)name, dbType);
		/// <summary>
		/// The value is set through the DbParameter base type, so any provider's parameter is
		/// accepted here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetParameterValue(Object parameter, Object value) => ((System.Data.Common.DbParameter)parameter).Value = value;
		/// <summary>
		/// The command must be a Firebird FbCommand such as one returned by GetDatabaseCommand.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ExecuteDatabaseCommand(Object database, Object command) => ((Database)database).ExecSql((FirebirdSql.Data.FirebirdClient.FbCommand)command);
		/// <summary>
		/// Invokes the delegate directly with the string value. A null handler, meaning no
		/// subscribers, throws NullReferenceException, so the caller must check for null first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RaiseQuickAddRecordPosted(Object handler, Object value) => ((QuickAddRecordPostedHandler)handler)((String)value);
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean IsDatabaseSqlServer(Object database) => ((Database)database).IsSqlServer;
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetDatabaseFirstField(Object database, Object sql) => ((Database)database).GetFirstField((String)sql);
		/// <summary>
		/// DbUtils.GetMaxAutoID returns a 64-bit value, so a caller must not narrow it to Int32
		/// without a range check.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal static Int64 GetMaxAutoIdFor(Object tableName) => DbUtils.GetMaxAutoID((String)tableName);
	}
}
