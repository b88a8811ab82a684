/*
 * Wraps single member reads, writes and calls on Windows Forms controls, grid columns and styles,
 * ADO.NET tables and rows, strings, delegates, hashtables, INI files and the configured database
 * as static helpers of No1DataGrid. Each helper takes its targets as object and casts them to the
 * concrete type before touching one member, so a wrong argument type fails with
 * InvalidCastException inside the helper rather than at the call site. Every helper is marked
 * NoInlining, so each stays a separate call frame. The helpers keep no state of their own; state
 * lives in the objects passed in, so getters and setters pair up on the same instance. Enumeration
 * and grid row access follow their libraries' call order, noted below.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Utils;
using Msg = ElleTix.Sys.Msg;
using ElleTix.Db;

namespace ElleTix.Sys
{
    public partial class No1DataGrid : UserControl, ISupportInitialize, IManagement
    {
        /// <summary>
        /// Returns the Undo entry of the project's Properties.Resources, typed as object, so the
        /// caller casts it to whatever type it needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUndoImage()
        {
            object resource = Properties.Resources.Undo;
            return resource;
        }
        /// <summary>
        /// The cast requires a ContainerControl, so a plain Control throws here; these dimensions
        /// are the reference size that AutoScaleMode scales against.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object containerControl, SizeF sizef)
        {
            ((ContainerControl)containerControl).AutoScaleDimensions = sizef;
        }
        /// <summary>
        /// Usually set together with SetAutoScaleDimensions; the mode decides whether those
        /// dimensions are compared with the current font or the current DPI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object containerControl, AutoScaleMode autoScaleMode)
        {
            ((ContainerControl)containerControl).AutoScaleMode = autoScaleMode;
        }
        /// <summary>
        /// Returns the control's live ControlCollection, not a snapshot, so adding to the result
        /// through AddControl changes the parent at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            ControlCollection controls = ((Control)control).Controls;
            return controls;
        }
        /// <summary>
        /// Adding a control that already sits in another collection moves it there from its old
        /// parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controlCollection, object control)
        {
            ((ControlCollection)controlCollection).Add((Control)control);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }
        /// <summary>
        /// Closes a BeginInit/EndInit batch on any ISupportInitialize component, such as a
        /// DataGridView; an object lacking the interface fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object value)
        {
            ((ISupportInitialize)value).EndInit();
        }
        /// <summary>
        /// With true, pending layout requests are performed immediately; with false, layout is only
        /// re-enabled and runs on the next request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool value)
        {
            ((Control)control).ResumeLayout(value);
        }
        /// <summary>
        /// Has the same body as ResumeControlLayout: both pass the flag straight to ResumeLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutAlternate(object control, bool value)
        {
            ((Control)control).ResumeLayout(value);
        }
        /// <summary>
        /// Forwards to Bootstrap.Bootstrapper.R7vDEuovImyqo with no arguments and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupTasks()
        {
            Bootstrap.Bootstrapper.R7vDEuovImyqo();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            // Application.StartupPath is the executable's folder without a trailing separator, so
            // a file name joined to it with ConcatStrings needs a separator in between.
            string startupPath = Application.StartupPath;
            return startupPath;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object value, object right)
        {
            // string.Concat treats null as empty, so ("", null) and (null, null) both give ""; a
            // non-string argument fails the cast first.
            object obj = string.Concat((string)value, (string)right);
            return obj;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Guid CreateNewGuid()
        {
            // Each call yields a new random GUID, so two calls never return a shared identity to
            // reuse.
            Guid result = Guid.NewGuid();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellBorderStyle(object dataGridView, DataGridViewCellBorderStyle value)
        {
            ((DataGridView)dataGridView).CellBorderStyle = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAlternatingRowsDefaultCellStyle(object dataGridView)
        {
            // Returns the grid's own style object; setting BackColor on it through
            // SetCellStyleBackColor restyles rows 1, 3, 5 and so on directly, with no assignment
            // back.
            DataGridViewCellStyle alternatingRowsDefaultCellStyle = ((DataGridView)dataGridView).AlternatingRowsDefaultCellStyle;
            return alternatingRowsDefaultCellStyle;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color MakeColorFromRgb(int num, int num2, int num3)
        {
            // Alpha is fixed at 255, and each component must lie in 0 to 255 or FromArgb throws
            // ArgumentException; for example (255, 255, 192) gives an opaque pale yellow.
            Color result = Color.FromArgb(num, num2, num3);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleBackColor(object dataGridViewCellStyle, System.Drawing.Color value)
        {
            ((DataGridViewCellStyle)dataGridViewCellStyle).BackColor = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCellStyle(object dataGridView)
        {
            // Like the alternating style, this is the live default style, so later setters on it
            // affect every cell that does not override it.
            DataGridViewCellStyle defaultCellStyle = ((DataGridView)dataGridView).DefaultCellStyle;
            return defaultCellStyle;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleSelectionBackColor(object dataGridViewCellStyle, System.Drawing.Color value)
        {
            ((DataGridViewCellStyle)dataGridViewCellStyle).SelectionBackColor = value;
        }
        /// <summary>
        /// The argument must already be a DataGridViewCellFormattingEventHandler delegate;
        /// subscribing the same handler twice makes it run twice per formatted cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCellFormattingHandler(object dataGridView, object dataGridReadCell)
        {
            ((DataGridView)dataGridView).CellFormatting += (DataGridViewCellFormattingEventHandler)dataGridReadCell;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            Color result = Color.Black;
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleSelectionForeColor(object dataGridViewCellStyle, System.Drawing.Color value)
        {
            ((DataGridViewCellStyle)dataGridViewCellStyle).SelectionForeColor = value;
        }
        /// <summary>
        /// Tooltips show for cells whose text is cut off or that have ToolTipText set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowCellToolTips(object dataGridView, bool showCellToolTips)
        {
            ((DataGridView)dataGridView).ShowCellToolTips = showCellToolTips;
        }
        /// <summary>
        /// With false, binding a data source creates no columns, so every column must be added
        /// explicitly, for example through AddGridColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoGenerateColumns(object dataGridView, bool autoGenerateColumns)
        {
            ((DataGridView)dataGridView).AutoGenerateColumns = autoGenerateColumns;
        }
        /// <summary>
        /// True makes every cell read-only, whatever the per-column settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridReadOnly(object dataGridView, bool value)
        {
            ((DataGridView)dataGridView).ReadOnly = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectionMode(object dataGridView, System.Windows.Forms.DataGridViewSelectionMode selectionMode)
        {
            ((DataGridView)dataGridView).SelectionMode = selectionMode;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnableDoubleBuffering(object control)
        {
            // The cast to Control happens here, so a non-control argument throws before
            // MiraRix.SetDoubleBuffered is reached.
            MiraRix.SetDoubleBuffered((Control)control);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDoubleBufferedControl(object control)
        {
            // The result is whatever MiraRix.RaiseInitGridView returns for the object, which is
            // passed through uncast.
            bool flag = MiraRix.RaiseInitGridView(control);
            return flag;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentCell(object dataGridView)
        {
            // CurrentCell is null when the grid has no current cell, for example when it has no
            // rows; passing that null to GetCellRowIndex or GetCellColumnIndex throws
            // NullReferenceException.
            DataGridViewCell dataGridViewCell = ((DataGridView)dataGridView).CurrentCell;
            return dataGridViewCell;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellRowIndex(object dataGridViewCell)
        {
            int rowIndex = ((DataGridViewCell)dataGridViewCell).RowIndex;
            return rowIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormattingRowIndex(object dataGridViewCellFormattingEventArgs)
        {
            // Indices come from the formatting event, not from CurrentCell, so they name the cell
            // being painted, which need not be the current cell.
            int rowIndex = ((DataGridViewCellFormattingEventArgs)dataGridViewCellFormattingEventArgs).RowIndex;
            return rowIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellColumnIndex(object dataGridViewCell)
        {
            int columnIndex = ((DataGridViewCell)dataGridViewCell).ColumnIndex;
            return columnIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormattingColumnIndex(object dataGridViewCellFormattingEventArgs)
        {
            int columnIndex = ((DataGridViewCellFormattingEventArgs)dataGridViewCellFormattingEventArgs).ColumnIndex;
            return columnIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormattingCellStyle(object dataGridViewCellFormattingEventArgs)
        {
            // Changes made to this style during CellFormatting apply to the cell being formatted,
            // not to the grid's DefaultCellStyle.
            DataGridViewCellStyle cellStyle = ((DataGridViewCellFormattingEventArgs)dataGridViewCellFormattingEventArgs).CellStyle;
            return cellStyle;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineDelegates(object a, object b)
        {
            // If either argument is null the other is returned unchanged; mismatched delegate
            // types throw ArgumentException. Delegates are immutable, so the result must be stored
            // back.
            Delegate result = Delegate.Combine((Delegate)a, (Delegate)b);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveDelegate(object source, object value)
        {
            // Removes the last matching occurrence of value's invocation list; when nothing
            // remains the result is null, so an event field assigned from it can become null.
            Delegate result = Delegate.Remove((Delegate)source, (Delegate)value);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object str)
        {
            // A null argument passes the cast and then throws NullReferenceException on Length.
            int length = ((string)str).Length;
            return length;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInDesignerHost(object control)
        {
            // Casts to Control and forwards to UiUtils.IsControlDesignerHosted.
            bool flag = UiUtils.IsControlDesignerHosted((Control)control);
            return flag;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RoleMode GetUserRole(object objectname)
        {
            // Forwards the name, cast to string, to DbUtils.GetRole and returns its RoleMode.
            RoleMode role = DbUtils.GetRole((string)objectname);
            return role;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnDataField(object no1GridColumn)
        {
            object dataField = ((No1GridColumn)no1GridColumn).DataField;
            return dataField;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object left, object right)
        {
            // String == is ordinal and case-sensitive: two nulls compare equal, null against ""
            // does not, and "A" against "a" is false.
            bool flag = (string)left == (string)right;
            return flag;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object left, object oldValue, object newValue)
        {
            // Replace throws ArgumentNullException for a null oldValue and ArgumentException for
            // an empty one; a null newValue deletes every match, so ("a'b", "'", null) gives "ab".
            object obj = ((string)left).Replace((string)oldValue, (string)newValue);
            return obj;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveVietnameseDiacritics(object textValue)
        {
            // Passes the text through DbUtils.LoaiBoDauTiengViet and returns its string result.
            string value = DbUtils.LoaiBoDauTiengViet((string)textValue);
            return value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBindingFilter(object bindingSource, object filter)
        {
            ((BindingSource)bindingSource).Filter = (string)filter;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object dataTable)
        {
            DataColumnCollection columns = ((DataTable)dataTable).Columns;
            return columns;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object columns, object name)
        {
            // Returns null when no column has that name, so the result can be tested before adding
            // the column with AddTableColumn.
            DataColumn column = ((DataColumnCollection)columns)[(string)name];
            return column;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddTableColumn(object columns, object name, Type type)
        {
            // Throws DuplicateNameException if the table already has a column of that name.
            DataColumn column = ((DataColumnCollection)columns).Add((string)name, type);
            return column;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object dataTable)
        {
            DataRowCollection rows = ((DataTable)dataTable).Rows;
            return rows;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInternalCollectionEnumerator(object internalDataCollectionBase)
        {
            // DataRowCollection and DataColumnCollection both derive from
            // InternalDataCollectionBase, so this one helper enumerates either rows or columns.
            IEnumerator enumerator = ((InternalDataCollectionBase)internalDataCollectionBase).GetEnumerator();
            return enumerator;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            // Current is only valid after MoveEnumeratorNext has returned true; reading it first,
            // or after the end, throws InvalidOperationException.
            object current = ((IEnumerator)enumerator).Current;
            return current;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveEnumeratorNext(object enumerator)
        {
            // Changing the underlying collection during the loop invalidates the enumerator, and
            // the next call throws.
            bool result = ((IEnumerator)enumerator).MoveNext();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitByCharsWithOptions(object source, object array, StringSplitOptions options)
        {
            // With RemoveEmptyEntries, "a,,b" split on ',' gives two parts; with None it gives
            // three, one of them "".
            object obj = ((string)source).Split((char[])array, options);
            return obj;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object str, object values, object value, object last)
        {
            // As with ConcatStrings, each null part counts as empty.
            object obj = string.Concat((string)str, (string)values, (string)value, (string)last);
            return obj;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object left, object s, object right)
        {
            object obj = string.Concat((string)left, (string)s, (string)right);
            return obj;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object dataGridView)
        {
            // Returns the live row collection used by GetGridRowCount and GetGridRowAt.
            DataGridViewRowCollection rows = ((DataGridView)dataGridView).Rows;
            return rows;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGridRowCount(object rows)
        {
            // When AllowUserToAddRows is true the count includes the blank new-row placeholder, so
            // 5 data rows report 6.
            int count = ((DataGridViewRowCollection)rows).Count;
            return count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGridSelection(object dataGridView)
        {
            ((DataGridView)dataGridView).ClearSelection();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRowAt(object rows, int index)
        {
            // The index must be between 0 and Count minus 1 or ArgumentOutOfRangeException is
            // thrown; fetching a row by index unshares it.
            DataGridViewRow result = ((DataGridViewRowCollection)rows)[index];
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandSelected(object dataGridViewBand, bool value)
        {
            ((DataGridViewBand)dataGridViewBand).Selected = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeEventHandler(object eventHandler, object sender, object e)
        {
            ((EventHandler)eventHandler)(sender, (EventArgs)e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataRowState GetDataRowState(object dataRow)
        {
            // Reading current values of a Deleted row throws, so this state should be checked
            // before GetDataRowValue.
            DataRowState rowState = ((DataRow)dataRow).RowState;
            return rowState;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object dataGridView)
        {
            // DataGridViewColumnCollection derives from BaseCollection, which is why
            // GetBaseCollectionEnumerator and GetBaseCollectionCount accept this result.
            DataGridViewColumnCollection columns = ((DataGridView)dataGridView).Columns;
            return columns;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaseCollectionEnumerator(object baseCollection)
        {
            IEnumerator enumerator = ((BaseCollection)baseCollection).GetEnumerator();
            return enumerator;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandVisible(object dataGridViewBand)
        {
            bool visible = ((DataGridViewBand)dataGridViewBand).Visible;
            return visible;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnDataPropertyName(object column)
        {
            // Unbound columns report an empty string here, not null.
            object dataPropertyName = ((DataGridViewColumn)column).DataPropertyName;
            return dataPropertyName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRowValue(object dataRow, object columnIndex)
        {
            // A column name the row lacks throws ArgumentException; a null field comes back as
            // DBNull.Value, not null.
            object result = ((DataRow)dataRow)[(string)columnIndex];
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ConvertToDate(object value)
        {
            // Forwards the raw value to ConvertTo.Date and returns its DateTime.
            DateTime date = ConvertTo.Date(value);
            return date;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCalendarFormat(object calendarColumn)
        {
            object format = ((CalendarColumn)calendarColumn).Format;
            return format;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataRowValue(object dataRow, object columnIndex, object value)
        {
            ((DataRow)dataRow)[(string)columnIndex] = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAllowUserToDeleteRows(object dataGridView)
        {
            // These getters and setters pair up so a permission can be read, changed and later put
            // back on the same grid.
            bool allowUserToDeleteRows = ((DataGridView)dataGridView).AllowUserToDeleteRows;
            return allowUserToDeleteRows;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToDeleteRows(object dataGridView, bool value)
        {
            ((DataGridView)dataGridView).AllowUserToDeleteRows = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAllowUserToAddRows(object dataGridView)
        {
            bool allowUserToAddRows = ((DataGridView)dataGridView).AllowUserToAddRows;
            return allowUserToAddRows;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToAddRows(object dataGridView, bool value)
        {
            ((DataGridView)dataGridView).AllowUserToAddRows = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsToolStripItemVisible(object toolStripItem)
        {
            // Reports false while a parent is hidden, even if the item's own Visible was set to
            // true.
            bool visible = ((ToolStripItem)toolStripItem).Visible;
            return visible;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumnAt(object columns, int index)
        {
            // Indexes by collection position, not screen order: the column at index 0 can be shown
            // third, with DisplayIndex 2.
            object result = ((DataGridViewColumnCollection)columns)[index];
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnWidth(object dataGridViewColumn)
        {
            int width = ((DataGridViewColumn)dataGridViewColumn).Width;
            return width;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnDisplayIndex(object dataGridViewColumn)
        {
            int displayIndex = ((DataGridViewColumn)dataGridViewColumn).DisplayIndex;
            return displayIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object array)
        {
            // Each element is turned into text with ToString and nulls count as empty, so {"w",
            // 120, null} gives "w120"; a null array throws ArgumentNullException.
            string result = string.Concat((object[])array);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBaseCollectionCount(object baseCollection)
        {
            int count = ((BaseCollection)baseCollection).Count;
            return count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteIniString(object iniPath, object section, object key, object value)
        {
            // Forwards the path, section, key and value, all cast to string, to
            // IniFile.WriteString.
            IniFile.WriteString((string)iniPath, (string)section, (string)key, (string)value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHashtableEntry(object hashtable, object key, object value)
        {
            ((Hashtable)hashtable).Add(key, value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadIniString(object iniPath, object Section, object Name)
        {
            // Forwards to IniFile.GetString with the path, section and name, and returns its
            // result uncast.
            object result = IniFile.GetString((string)iniPath, (string)Section, (string)Name);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitStringByChars(object source, object array)
        {
            // Empty entries are kept; a null or empty separator array splits on whitespace.
            object obj = ((string)source).Split((char[])array);
            return obj;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigDb()
        {
            // Returns Config.Db as object; GetDatabaseFirstField casts it back to Database.
            object db = Config.Db;
            return db;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDatabaseFirstField(object database, object SQL)
        {
            // Forwards the SQL text to Database.GetFirstField and returns its result as object.
            object firstField = ((Database)database).GetFirstField((string)SQL);
            return firstField;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillDataTable(object value, object tb)
        {
            // Only the target is cast to DataTable; the source value goes to ConvertTo.DataTable
            // uncast.
            ConvertTo.DataTable(value, (DataTable)tb);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HashtableContainsKey(object hashtable, object key)
        {
            bool result = ((Hashtable)hashtable).ContainsKey(key);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHashtableValue(object hashtable, object key)
        {
            // A missing key returns null, the same as a key stored with a null value;
            // HashtableContainsKey tells the two apart.
            object result = ((Hashtable)hashtable)[key];
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static GridColumnType GetColumnType(object no1GridColumn)
        {
            GridColumnType columnType = ((No1GridColumn)no1GridColumn).ColumnType;
            return columnType;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateGridColumn(object no1GridColumn, int colWidth, int index, bool visible)
        {
            // Casts the definition and calls No1DataGrid's own CreateColumn with the width, index
            // and visibility unchanged.
            object result = CreateColumn((No1GridColumn)no1GridColumn, colWidth, index, visible);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object left, object right)
        {
            // EndsWith(string) compares by the current culture, not ordinally.
            bool flag = ((string)left).EndsWith((string)right);
            return flag;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringText(object s, int startIndex, int length)
        {
            // startIndex plus length must stay within the string: "abcd" with (1, 3) gives "bcd",
            // while (2, 3) throws ArgumentOutOfRangeException.
            object result = ((string)s).Substring(startIndex, length);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object dataGridViewColumn, object value)
        {
            ((DataGridViewColumn)dataGridViewColumn).HeaderText = (string)value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnHeaderText(object dataGridViewColumn)
        {
            string headerText = ((DataGridViewColumn)dataGridViewColumn).HeaderText;
            return headerText;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object no1GridColumn, object value)
        {
            ((No1GridColumn)no1GridColumn).Caption = (string)value;
        }
        /// <summary>
        /// Calls the handler with the column definition and the grid column built from it; a null
        /// handler throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeColumnEditCreated(
            object onColumnEditCreatedHandler,
            object no1GridColumn,
            object dataGridViewColumn
        )
        {
            ((OnColumnEditCreatedHandler)onColumnEditCreatedHandler)((No1GridColumn)no1GridColumn, (DataGridViewColumn)dataGridViewColumn);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddGridColumn(object columns, object dataGridViewComboColumn)
        {
            // Returns the new column's index; a column that already belongs to a grid cannot be
            // added again and throws InvalidOperationException.
            int result = ((DataGridViewColumnCollection)columns).Add((DataGridViewColumn)dataGridViewComboColumn);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeRowsMode(object dataGridView, DataGridViewAutoSizeRowsMode dataGridViewAutoSizeRowsMode)
        {
            ((DataGridView)dataGridView).AutoSizeRowsMode = dataGridViewAutoSizeRowsMode;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPairCount(object list)
        {
            // The argument must be a List<Pair>; other list types fail the cast.
            int count = ((List<Pair>)list).Count;
            return count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnRefTable(object no1GridColumn)
        {
            object refTable = ((No1GridColumn)no1GridColumn).RefTable;
            return refTable;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboMenuTableName(object dataGridViewComboMenuColumn, object tablename)
        {
            ((DataGridViewComboMenuColumn)dataGridViewComboMenuColumn).TableName = (string)tablename;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshComboMenuColumn(object dataGridViewComboMenuColumn)
        {
            ((DataGridViewComboMenuColumn)dataGridViewComboMenuColumn).Refresh();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnCaption(object no1GridColumn)
        {
            object caption = ((No1GridColumn)no1GridColumn).Caption;
            return caption;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowWarningMessage(object text)
        {
            Msg.ShowWarning((string)text);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowNullWhenZero(object target, bool value)
        {
            ((NumericDataGridViewColumn)target).ShowNullWhenZero = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnFormat(object no1GridColumn)
        {
            object format = ((No1GridColumn)no1GridColumn).Format;
            return format;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDecimalLength(object target, int value)
        {
            ((NumericDataGridViewColumn)target).DecimalLength = value;
        }
        /// <summary>
        /// The result is DbUtils.CountRows called with the object, uncast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSecondaryDbInt(object db)
        {
            int result = DbUtils.CountRows(db);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDecimalPlaceCount(object obj)
        {
            // The argument must be a string, which goes to MiraRix.GetDecimalPlaces.
            int decimalPlaces = MiraRix.GetDecimalPlaces((string)obj);
            return decimalPlaces;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCalendarFormat(object calendarColumn, object vl)
        {
            ((CalendarColumn)calendarColumn).Format = (string)vl;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLookupTableName(object dataGridViewGridLookupColumn, object tablename)
        {
            ((DataGridViewGridLookupColumn)dataGridViewGridLookupColumn).TableName = (string)tablename;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshLookupColumn(object dataGridViewGridLookupColumn)
        {
            ((DataGridViewGridLookupColumn)dataGridViewGridLookupColumn).Refresh();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandDefaultCellStyle(object dataGridViewBand)
        {
            // A row's or column's own DefaultCellStyle overrides the grid's default for that band,
            // and reading it creates one when none exists yet.
            DataGridViewCellStyle defaultCellStyle = ((DataGridViewBand)dataGridViewBand).DefaultCellStyle;
            return defaultCellStyle;
        }
    }
}
