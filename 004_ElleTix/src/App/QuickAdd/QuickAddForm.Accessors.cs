/*
 * Static one-line accessors for the quick-add form. Each method takes its receiver as object,
 * casts it to one concrete type (WinForms controls and grids, ADO.NET tables and rows, Firebird
 * commands, or the application's grid, lookup and database classes), then does one read, write or
 * call on it. Reference results come back as object, while int, bool, enum and struct results keep
 * their own types. The methods keep no state, so callers supply every receiver and argument. A
 * receiver of the wrong type throws InvalidCastException at the cast, and a null receiver throws
 * NullReferenceException at the member access.
 */
namespace App.QuickAdd
{
    using ComponentFactory.Krypton.Toolkit;
    using DbMapping;
    using FirebirdSql.Data.FirebirdClient;
    using ElleTix.Db;
    using ElleTix.PluginHelper;
    using ElleTix.Sys;
    using ElleTix.Sys.Ts;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using ElleTix.Utils;
    using System.Runtime.CompilerServices;

    internal partial class QuickAddForm : ElleTix.Sys.No1Form
    {

		        /// <summary>
		        /// The cast is to the Control base class, so any control derived from it is
		        /// accepted, and Text is returned as object.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetControlText(object c) => ((System.Windows.Forms.Control)c).Text; 
 
		        /// <summary>
		        /// Each No1GridColumn reader in this class casts exactly as this one does: it
		        /// accepts a No1DataGrid or a subclass of it, and anything else fails at the cast.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetGridTableDescription(object c) => ((No1DataGrid)c).TableDescription; 
 
		        /// <summary>
		        /// string.Replace changes every ordinal occurrence, so ReplaceText("a_b_c", "_", "
		        /// ") gives "a b c". A null or empty search string throws, and a null replacement
		        /// deletes the matches.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object ReplaceText(object c, object e, object g) => ((string)c).Replace((string)e, (string)g); 
 
		        /// <summary>
		        /// When this is false, a later SetGridDataSource does not create a column for each
		        /// data field. Columns generated before the flag was cleared stay in the grid, so
		        /// the order of these two calls matters.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetAutoGenerateColumns(object c, bool e) => ((System.Windows.Forms.DataGridView)c).AutoGenerateColumns = e; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetGridTable(object c) => ((No1DataGrid)c).Table; 
 
		        /// <summary>
		        /// C# concatenation treats a null string as empty, so ConcatThree(null, "X", "Y")
		        /// yields "XY". An operand that is not a string fails at its cast.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object ConcatThree(object c, object e, object g) => ((string)c) + ((string)e) + ((string)g); 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetTableFromDatabase(object c, object e) => ((Database)c).GetTable((string)e); 
 
		        /// <summary>
		        /// Returns the live DataColumnCollection, not a copy, so columns added to it
		        /// through AddDataColumn appear in the table at once.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetDataTableColumns(object c) => ((System.Data.DataTable)c).Columns; 
 
		        /// <summary>
		        /// Creates a column of type g and appends it to the collection, then returns the
		        /// new column. A name that is already in the table throws DuplicateNameException.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object AddDataColumn(object c, object e, System.Type g) => ((System.Data.DataColumnCollection)c).Add((string)e, g); 
 
		        /// <summary>
		        /// Setting DataSource rebinds the grid. When AutoGenerateColumns is off, existing
		        /// columns get their data by matching their DataPropertyName to the field names.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetGridDataSource(object c, object e) => ((System.Windows.Forms.DataGridView)c).DataSource = e; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetGridColumnDataField(object c) => ((No1GridColumn)c).DataField; 
 
		        /// <summary>
		        /// Both operands are cast to string before ==, so the comparison is of contents,
		        /// ordinal and case-sensitive, and not of references. Two nulls compare equal, and
		        /// null does not equal "".
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static bool AreStringsEqual(object c, object e) => ((string)c) == ((string)e); 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object ReadColumnValue(object c) => ((No1GridColumn)c).Value; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static bool GetShowOnQuickAddAsMultiValue(object c) => ((No1GridColumn)c).ShowOnQuickAddAsMultiValue; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static bool GetAllowDuplicate(object c) => ((No1GridColumn)c).AllowDuplicate; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetGridViewColumn(object c) => ((No1GridColumn)c).GridViewColumn; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static int GetColumnWidth(object c) => ((System.Windows.Forms.DataGridViewColumn)c).Width; 
 
		        /// <summary>
		        /// Passes the receiver and the four values straight through to
		        /// No1DataGrid.CreateQuickAddColumn in the same order, with no cast of its own.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object InvokeDataGridHelper(object c, int e, int g, bool i, bool j) => No1DataGrid.CreateQuickAddColumn(c, e, g, i, j); 
 
		        /// <summary>
		        /// DataGridViewBand is the shared base class of rows and columns, so this setter
		        /// works for either one. SetBandVisible, SetBandSelected, IsBandVisible and
		        /// IsBandReadOnly work the same way.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetBandReadOnly(object c, bool e) => ((System.Windows.Forms.DataGridViewBand)c).ReadOnly = e; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetGridColumns(object c) => ((System.Windows.Forms.DataGridView)c).Columns; 
 
		        /// <summary>
		        /// Returns the index the new column receives. A column that already belongs to a
		        /// grid throws InvalidOperationException.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static int AddGridColumn(object c, object e) => ((System.Windows.Forms.DataGridViewColumnCollection)c).Add((System.Windows.Forms.DataGridViewColumn)e); 
 
		        /// <summary>
		        /// The cast needs a List&lt;No1GridColumn&gt; or a subclass of it. An array, or a
		        /// list of another element type, fails even if it holds the same items.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static int GetGridColumnCount(object c) => ((List<No1GridColumn>)c).Count; 
 
		        /// <summary>
		        /// Together with GetGridColumns and GetGridColumnAt, this reaches the column whose
		        /// cell is being formatted: ColumnIndex 2 leads to Columns[2].
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static int GetCellFormattingColumnIndex(object c) => ((System.Windows.Forms.DataGridViewCellFormattingEventArgs)c).ColumnIndex; 
 
		        /// <summary>
		        /// The indexer throws ArgumentOutOfRangeException when the index is outside 0 to
		        /// Count-1.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetGridColumnAt(object c, int e) => ((System.Windows.Forms.DataGridViewColumnCollection)c)[e]; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetColumnDataPropertyName(object c) => ((System.Windows.Forms.DataGridViewColumn)c).DataPropertyName; 
 
		        /// <summary>
		        /// ConvertEventArgs comes from a Binding's Format or Parse event. Writing Value
		        /// back through SetConvertEventValue replaces what the binding shows or stores.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetConvertEventValue(object c) => ((System.Windows.Forms.ConvertEventArgs)c).Value; 
 
		        /// <summary>
		        /// The Length of a null string throws NullReferenceException, so a null must be
		        /// handled before this call.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static int GetStringLength(object c) => ((string)c).Length; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetConvertEventValue(object c, object e) => ((System.Windows.Forms.ConvertEventArgs)c).Value = e; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static bool IsViewColumn(object c) => ((No1GridColumn)c).IsViewColumn; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static bool GetShowOnQuickAdd(object c) => ((No1GridColumn)c).ShowOnQuickAdd; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static bool GetAllowEmpty(object c) => ((No1GridColumn)c).AllowEmpty; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static GridColumnType GetColumnType(object c) => ((No1GridColumn)c).ColumnType; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetColumnCaption(object c) => ((No1GridColumn)c).Caption; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object ConcatTwo(object c, object e) => ((string)c) + ((string)e); 
 
		        /// <summary>
		        /// CheckedChanged is raised only when the value really changes. Setting the same
		        /// value again fires nothing, and setting it before AddCheckedChangedHandler runs
		        /// no handler.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetCheckBoxChecked(object c, bool e) => ((System.Windows.Forms.CheckBox)c).Checked = e; 
 
		        /// <summary>
		        /// A disabled control also disables its child controls.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetControlEnabled(object c, bool e) => ((System.Windows.Forms.Control)c).Enabled = e; 
 
		        /// <summary>
		        /// Each call subscribes once more, so registering the same handler twice makes it
		        /// run twice for each change.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void AddCheckedChangedHandler(object c, object e) => ((System.Windows.Forms.CheckBox)c).CheckedChanged += (System.EventHandler)e; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static int GetControlWidth(object c) => ((System.Windows.Forms.Control)c).Width; 
 
		        /// <summary>
		        /// Math.Max returns the larger value: MaxOfTwo(120, 85) gives 120.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static int MaxOfTwo(int c, int e) => Math.Max(c, e); 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetColumnRefTable(object c) => ((No1GridColumn)c).RefTable; 
 
		        /// <summary>
		        /// The value reaches ConvertTo.String with no cast, so null, DBNull or any other
		        /// type is passed on unchanged.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object ConvertToString(object c) => ElleTix.Utils.ConvertTo.String(c); 
 
		        /// <summary>
		        /// No1GridLookup and No1LookupEdit each have their own LoadData. The receivers are
		        /// cast to different types, so the wrapper has to match the control's class.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void LoadGridLookupData(object c, object e) => ((No1GridLookup)c).LoadData((string)e); 
 
		        /// <summary>
		        /// A PasswordChar of '\0' shows the text as typed. Any other character is shown in
		        /// place of every character entered.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetPasswordChar(object c, char e) => ((System.Windows.Forms.TextBox)c).PasswordChar = e; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void LoadLookupEditData(object c, object e) => ((No1LookupEdit)c).LoadData((string)e); 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetColumnFormat(object c) => ((No1GridColumn)c).Format; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetDatePickerShowTime(object c, bool value) => ((No1DatePicker)c).ShowTime = value; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetDatePickerShowTimeOnly(object c, bool value) => ((No1DatePicker)c).ShowTimeOnly = value; 
 
		        /// <summary>
		        /// Top, Left, Width and Height are in pixels, relative to the parent's client area.
		        /// A control placed right below another one with Top 40 and Height 23 would get Top
		        /// 63.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static int GetControlTop(object c) => ((System.Windows.Forms.Control)c).Top; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetControlTop(object c, int e) => ((System.Windows.Forms.Control)c).Top = e; 
 
		        /// <summary>
		        /// Both flags go to Config.GetBackColor in the same order, with allowEmpty first.
		        /// Swapping the arguments changes which combination is looked up.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static System.Drawing.Color GetConfigBackColor(bool allowEmpty, bool allowDuplicate) => ElleTix.Sys.Config.GetBackColor(allowEmpty, allowDuplicate); 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static int GetControlHeight(object c) => ((System.Windows.Forms.Control)c).Height; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetControlLeft(object c, int e) => ((System.Windows.Forms.Control)c).Left = e; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static int GetControlLeft(object c) => ((System.Windows.Forms.Control)c).Left; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetControlWidth(object c, int e) => ((System.Windows.Forms.Control)c).Width = e; 
 
		        /// <summary>
		        /// The cast needs a List&lt;CheckBox&gt; or a subclass of it, just as
		        /// GetGridColumnCount needs its list type.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static int GetCheckBoxListCount(object c) => ((List<System.Windows.Forms.CheckBox>)c).Count; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static bool IsCheckBoxChecked(object c) => ((System.Windows.Forms.CheckBox)c).Checked; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetBandVisible(object c, bool e) => ((System.Windows.Forms.DataGridViewBand)c).Visible = e; 
 
		        /// <summary>
		        /// Commits the cell that is being edited. It returns false if the commit failed,
		        /// and the pending value is then not written to the data source.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static bool EndGridEdit(object c) => ((System.Windows.Forms.DataGridView)c).EndEdit();
 		        /// <summary>
 		        /// A Value outside Minimum to Maximum throws ArgumentOutOfRangeException. With the
 		        /// default range of 0 to 100, a value of 101 fails.
 		        /// </summary>
 		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetProgressBarValue(object c, int e) => ((System.Windows.Forms.ProgressBar)c).Value = e; 
 
		        /// <summary>
		        /// A Thread object can be started only once. A second Start throws
		        /// ThreadStateException.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void StartThread(object c) => ((System.Threading.Thread)c).Start(); 
 
		        /// <summary>
		        /// This is true when the caller runs on a thread other than the one that created
		        /// the control's handle. Touching the control from there has to go through
		        /// InvokeControl.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static bool IsInvokeRequired(object c) => ((System.Windows.Forms.Control)c).InvokeRequired; 
 
		        /// <summary>
		        /// Runs the delegate on the control's UI thread with g as its argument array,
		        /// matched to the delegate's parameters in order. It blocks the caller until the
		        /// delegate returns, then passes back the delegate's return value.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object InvokeControl(object c, object e, object g) => ((System.Windows.Forms.Control)c).Invoke((Delegate)e, (object[])g); 
 
		        /// <summary>
		        /// This only marks the control for repainting. The painting itself happens later,
		        /// when the UI thread handles its messages.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void InvalidateControl(object c) => ((System.Windows.Forms.Control)c).Invalidate(); 
 
		        /// <summary>
		        /// On a form shown with ShowDialog, any value other than None closes the form, and
		        /// ShowDialog returns that value.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetFormDialogResult(object c, System.Windows.Forms.DialogResult e) => ((System.Windows.Forms.Form)c).DialogResult = e; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void ClearGridSelection(object c) => ((System.Windows.Forms.DataGridView)c).ClearSelection(); 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetGridRows(object c) => ((System.Windows.Forms.DataGridView)c).Rows; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetGridRowAt(object c, int e) => ((System.Windows.Forms.DataGridViewRowCollection)c)[e]; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetBandSelected(object c, bool e) => ((System.Windows.Forms.DataGridViewBand)c).Selected = e; 
 
		        /// <summary>
		        /// Scrolls so that row e is the top visible row. An index outside the grid's rows
		        /// throws.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetFirstDisplayedRowIndex(object c, int e) => ((System.Windows.Forms.DataGridView)c).FirstDisplayedScrollingRowIndex = e; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetRowCells(object c) => ((System.Windows.Forms.DataGridViewRow)c).Cells; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetCellAt(object c, int e) => ((System.Windows.Forms.DataGridViewCellCollection)c)[e]; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static bool IsCellVisible(object c) => ((System.Windows.Forms.DataGridViewCell)c).Visible; 
 
		        /// <summary>
		        /// A cell in a hidden row or column cannot become current: setting it throws
		        /// InvalidOperationException, which IsCellVisible can check beforehand. Null clears
		        /// the current cell.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetCurrentCell(object c, object e) => ((System.Windows.Forms.DataGridView)c).CurrentCell = (System.Windows.Forms.DataGridViewCell)e; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static int GetBaseCollectionCount(object c) => ((System.Windows.Forms.BaseCollection)c).Count; 
 
		        /// <summary>
		        /// Null operands count as empty here, as they do in ConcatThree.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object ConcatFour(object c, object e, object g, object i) => ((string)c) + ((string)e) + ((string)g) + ((string)i); 
 
		        /// <summary>
		        /// string.Concat treats null elements as empty, so { "A", null, "B" } gives "AB". A
		        /// null array throws ArgumentNullException.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object ConcatArray(object c) => string.Concat((string[])c); 
 
		        /// <summary>
		        /// When users may add rows, Count includes the placeholder row for new entries at
		        /// the bottom. IsNewRow identifies that row.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static int GetRowCount(object c) => ((System.Windows.Forms.DataGridViewRowCollection)c).Count; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static bool IsNewRow(object c) => ((System.Windows.Forms.DataGridViewRow)c).IsNewRow; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void ShowWarning(object c) { ElleTix.Sys.Msg.ShowWarning((string)c); }
 
		        /// <summary>
		        /// For a grid bound to a DataTable, the bound item is a DataRowView, and
		        /// GetDataRowViewRow unwraps it to the DataRow behind it. It may be null for the
		        /// new-row placeholder.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetDataBoundItem(object c) => ((System.Windows.Forms.DataGridViewRow)c).DataBoundItem; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetDataRowViewRow(object c) => ((System.Data.DataRowView)c).Row; 
 
		        /// <summary>
		        /// The string indexer throws ArgumentException when no column has that name.
		        /// Storing the value marks the row as modified.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetDataRowValue(object c, object e, object g) => ((System.Data.DataRow)c)[(string)e] = g; 
 
		        /// <summary>
		        /// The cast is to the INo1Control interface, so any class that implements it is
		        /// accepted, whatever its base class.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetControlEditValue(object c) => ((INo1Control)c).EditValue; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SelectControl(object c) => ((System.Windows.Forms.Control)c).Select(); 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static int GetGridRowCount(object c) => ((System.Windows.Forms.DataGridView)c).RowCount; 
 
		        /// <summary>
		        /// An unset field reads as DBNull.Value and not as null. A missing column name
		        /// throws ArgumentException.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetDataRowValue(object c, object e) => ((System.Data.DataRow)c)[(string)e]; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object TrimString(object c) => ((string)c).Trim(); 
 
		        /// <summary>
		        /// ToUpper uses the current culture, so under a Turkish culture "i" becomes "İ"
		        /// instead of "I".
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object ToUpperString(object c) => ((string)c).ToUpper(); 
 
		        /// <summary>
		        /// A null key throws ArgumentNullException.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static bool HashtableContainsKey(object c, object e) => ((Hashtable)c).ContainsKey(e); 
 
		        /// <summary>
		        /// Appends the text followed by Environment.NewLine, then returns the same builder
		        /// as object.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object AppendLine4(object c, object e) => ((StringBuilder)c).AppendLine((string)e); 
 
		        /// <summary>
		        /// Adding a key that is already present throws ArgumentException, so ContainsKey is
		        /// the check that comes first.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void HashtableAdd(object c, object e, object g) => ((Hashtable)c).Add(e, g); 
 
		        /// <summary>
		        /// The filter uses DataColumn expression syntax, with string literals in single
		        /// quotes. The matches come back as a DataRow[] that is empty, not null, when no
		        /// row matches.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object SelectDataRows(object c, object e) => ((System.Data.DataTable)c).Select((string)e); 
 
		        /// <summary>
		        /// The arguments are the start index and the length: SubstringRange("ABCDEF", 1, 3)
		        /// gives "BCD". Any range that runs past the end throws
		        /// ArgumentOutOfRangeException.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object SubstringRange(object c, int e, int g) => ((string)c).Substring(e, g); 
 
		        /// <summary>
		        /// Returns the text from index e to the end: SubstringFrom("ABCDEF", 4) gives "EF",
		        /// and an index equal to Length gives "".
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object SubstringFrom(object c, int e) => ((string)c).Substring(e); 
 
		        /// <summary>
		        /// The count includes any newlines already appended, so after AppendLine("x") on
		        /// Windows the length is 3.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static int GetBuilderLength(object c) => ((System.Text.StringBuilder)c).Length; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetEnumerator7(object c) => ((System.Collections.IEnumerable)c).GetEnumerator(); 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetCurrent(object c) => ((IEnumerator)c).Current; 
 
		        /// <summary>
		        /// Follows the enumerator protocol: MoveNext has to return true before GetCurrent
		        /// is read, and false means the sequence has ended.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static bool MoveNext8(object c) => ((IEnumerator)c).MoveNext(); 
 
		        /// <summary>
		        /// Enumerates a WinForms BaseCollection, such as a row or column collection.
		        /// GetEnumerator7 does the same for any IEnumerable.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetBaseCollectionEnumerator(object c) => ((System.Windows.Forms.BaseCollection)c).GetEnumerator(); 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static bool IsBandVisible(object c) => ((System.Windows.Forms.DataGridViewBand)c).Visible; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static System.Type GetColumnCellType(object c) => ((System.Windows.Forms.DataGridViewColumn)c).CellType; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static bool IsBandReadOnly(object c) => ((System.Windows.Forms.DataGridViewBand)c).ReadOnly; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetDatabaseCommand(object c, object e) => ((Database)c).GetCommand((string)e); 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static FbDbType GetColumnDataType(object c) => ((No1GridColumn)c).DataType; 
 
		        /// <summary>
		        /// Returns the command's own parameter collection. Parameters added to it are sent
		        /// when ExecuteSql2 runs that command.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetCommandParameters(object c) => ((FbCommand)c).Parameters; 
 
		        /// <summary>
		        /// Adds a parameter of type g and returns it. Its value is then set through
		        /// SetDbParameterValue, which works on the DbParameter base class. Values have to
		        /// be set before the command runs.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object AddParameter(object c, object e, FbDbType g) => ((FbParameterCollection)c).Add((string)e, g); 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void SetDbParameterValue(object c, object e) => ((System.Data.Common.DbParameter)c).Value = e; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void ExecuteSql2(object c, object e) => ((Database)c).ExecSql((FbCommand)e); 
 
		        /// <summary>
		        /// Invoking a null delegate throws NullReferenceException, so the handler has to
		        /// exist before this call.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void InvokeRecordPosted(object c, object e) => ((QuickAddRecordPostedHandler)c).Invoke((string)e); 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static bool IsSqlServer(object c) => ((Database)c).IsSqlServer; 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetFirstField6(object c, object e) => ((Database)c).GetFirstField((string)e); 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static long GetMaxAutoId(object c) => ElleTix.Sys.DbUtils.GetMaxAutoID((string)c); 
 
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static object GetTableDescription(object c) => ElleTix.Sys.Config.GetTableDesc((string)c); 
 
		        /// <summary>
		        /// Every call returns a new random GUID.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static Guid NewGuid() => System.Guid.NewGuid(); 
 
		        /// <summary>
		        /// The row and the controller are cast to STABLEDESCRow and AeController. Null
		        /// values pass through those casts unchanged, and with isAdd and loai they go to
		        /// MiraRix.RaiseOnRecordSaved in this order.
		        /// </summary>
		        [MethodImpl(MethodImplOptions.NoInlining)]
		        internal static void RaiseRecordSaved(object c, bool isAdd, object e, int loai, object g) => ElleTix.Sys.MiraRix.RaiseOnRecordSaved((string)c, isAdd, (DbMapping.STABLEDESCRow)e, loai, (ElleTix.Sys.AeController)g); 

    }
}
