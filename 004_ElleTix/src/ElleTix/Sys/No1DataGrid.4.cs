using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;
using System.Drawing;
using System.Text;
using ElleTix;
using ElleTix.Db;
using ElleTix.Utils;
using Font = System.Drawing.Font;
using ElleTix.Designer;

namespace ElleTix.Sys
{
    public partial class No1DataGrid : UserControl, ISupportInitialize, IManagement
    {
        /// <summary>
        /// Each helper takes object and casts it to the concrete type. An argument of the wrong
        /// type throws InvalidCastException. A null passes the cast but throws
        /// NullReferenceException on member access, except where only string casts are involved.
        /// Each resource access builds a new image that the caller owns.
        /// </summary>
        internal static object GetUndoIcon()
        {
            return Properties.Resources.Undo;
        }

        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void EndInitialize(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Both ResumeLayout helpers forward the flag unchanged. The argument decides whether
        /// layout runs, not the helper's name.
        /// </summary>
        internal static void ResumeLayoutPerformLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void ResumeLayoutSuspended(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static object GetStartupPath()
        {
            // The path has no trailing separator, so a file name joined by plain concatenation
            // needs a leading backslash.
            return Application.StartupPath;
        }

        internal static object ConcatStrings(object first, object second)
        {
            // string.Concat treats a null argument as empty. For example, Concat(null, "a.ini")
            // gives "a.ini".
            return string.Concat((string)first, (string)second);
        }

        internal static Guid NewGuidValue()
        {
            return Guid.NewGuid();
        }

        internal static void SetCellBorderStyle(object grid, DataGridViewCellBorderStyle style)
        {
            ((DataGridView)grid).CellBorderStyle = style;
        }

        internal static object GetAlternatingRowsCellStyle(object grid)
        {
            return ((DataGridView)grid).AlternatingRowsDefaultCellStyle;
        }

        internal static Color MakeColorFromRgb(int red, int green, int blue)
        {
            // Alpha is 255. Each component must be 0–255, or ArgumentException is thrown.
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetCellStyleBackColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).BackColor = color;
        }

        internal static object GetDefaultCellStyle(object grid)
        {
            return ((DataGridView)grid).DefaultCellStyle;
        }

        internal static void SetCellStyleSelectionBackColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).SelectionBackColor = color;
        }

        internal static void AddCellFormattingHandler(object grid, object handler)
        {
            ((DataGridView)grid).CellFormatting += (DataGridViewCellFormattingEventHandler)handler;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static void SetCellStyleSelectionForeColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).SelectionForeColor = color;
        }

        internal static void SetShowCellToolTips(object grid, bool show)
        {
            ((DataGridView)grid).ShowCellToolTips = show;
        }

        internal static void SetAutoGenerateColumns(object grid, bool autoGenerate)
        {
            ((DataGridView)grid).AutoGenerateColumns = autoGenerate;
        }

        internal static void SetGridReadOnly(object grid, bool readOnly)
        {
            ((DataGridView)grid).ReadOnly = readOnly;
        }

        internal static void SetSelectionMode(object grid, DataGridViewSelectionMode mode)
        {
            ((DataGridView)grid).SelectionMode = mode;
        }

        internal static void EnableDoubleBuffering(object control)
        {
            MiraRix.SetDoubleBuffered((Control)control);
        }

        internal static bool IsSystemFlagSet(object value)
        {
            return MiraRix.OtipcGrqTSr(value);
        }

        internal static object GetCurrentCell(object grid)
        {
            // This is null when the grid has no cells, and the index helpers then throw.
            return ((DataGridView)grid).CurrentCell;
        }

        internal static int GetCellRowIndex(object cell)
        {
            // The header cell reports -1.
            return ((DataGridViewCell)cell).RowIndex;
        }

        internal static int GetFormattingRowIndex(object args)
        {
            return ((DataGridViewCellFormattingEventArgs)args).RowIndex;
        }

        internal static int GetCellColumnIndex(object cell)
        {
            return ((DataGridViewCell)cell).ColumnIndex;
        }

        internal static int GetFormattingColumnIndex(object args)
        {
            return ((DataGridViewCellFormattingEventArgs)args).ColumnIndex;
        }

        internal static object GetFormattingCellStyle(object args)
        {
            // Changes to this style apply only to the cell being formatted in this pass. They are
            // not stored on the cell.
            return ((DataGridViewCellFormattingEventArgs)args).CellStyle;
        }

        internal static object CombineDelegates(object first, object second)
        {
            // A null on either side returns the other delegate unchanged. Delegates of different
            // types throw ArgumentException.
            return Delegate.Combine((Delegate)first, (Delegate)second);
        }

        internal static object RemoveDelegate(object source, object value)
        {
            // The last matching entry is removed. The result is null once the invocation list is
            // empty, so check for null before InvokeEventHandler.
            return Delegate.Remove((Delegate)source, (Delegate)value);
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static bool IsDesignerHosted(object control)
        {
            return UiUtils.IsControlDesignerHosted((Control)control);
        }

        internal static RoleMode GetUserRole(object userName)
        {
            return DbUtils.GetRole((string)userName);
        }

        internal static object GetColumnDataField(object column)
        {
            return ((No1GridColumn)column).DataField;
        }

        internal static bool AreStringsEqual(object first, object second)
        {
            // The casts make == compare string contents, not object references. Two equal strings
            // held in separate instances compare true, and null == null is true.
            return (string)first == (string)second;
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // A null or empty oldValue throws. A null newValue removes every match.
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static object RemoveVietnameseDiacritics(object text)
        {
            return DbUtils.LoaiBoDauTiengViet((string)text);
        }

        internal static void SetBindingFilter(object bindingSource, object filter)
        {
            ((BindingSource)bindingSource).Filter = (string)filter;
        }

        internal static object GetDataTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        internal static object GetDataColumnByName(object columns, object name)
        {
            return ((DataColumnCollection)columns)[(string)name];
        }

        internal static object AddDataColumn(object columns, object name, Type dataType)
        {
            // Adding a name that already exists in the table throws DuplicateNameException.
            return ((DataColumnCollection)columns).Add((string)name, dataType);
        }

        internal static object GetDataTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        internal static object GetCollectionEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        internal static bool MoveEnumeratorNext(object enumerator)
        {
            // Call MoveNext before the first Current. Changing the collection while enumerating
            // makes later MoveNext calls throw.
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static object SplitStringWithOptions(object text, object separators, StringSplitOptions options)
        {
            // With RemoveEmptyEntries, "a,,b" split on ',' gives ["a","b"]. With None it gives
            // ["a","","b"].
            return ((string)text).Split((char[])separators, options);
        }

        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        internal static int GetRowCount2(object rows)
        {
            // When AllowUserToAddRows is true, this count includes the new-row placeholder at the
            // end.
            return ((DataGridViewRowCollection)rows).Count;
        }

        internal static void ClearGridSelection(object grid)
        {
            ((DataGridView)grid).ClearSelection();
        }

        internal static object GetRowAt(object rows, int index)
        {
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException.
            return ((DataGridViewRowCollection)rows)[index];
        }

        internal static void SetBandSelected(object band, bool selected)
        {
            ((DataGridViewBand)band).Selected = selected;
        }

        internal static void InvokeEventHandler(object handler, object sender, object args)
        {
            ((EventHandler)handler).Invoke(sender, (EventArgs)args);
        }

        internal static DataRowState GetDataRowState(object row)
        {
            return ((DataRow)row).RowState;
        }

        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        internal static object GetBaseCollectionEnumerator(object collection)
        {
            // DataGridViewColumnCollection derives from BaseCollection, so grid columns pass this
            // cast. DataGridViewRowCollection does not.
            return ((BaseCollection)collection).GetEnumerator();
        }

        internal static bool IsBandVisible(object band)
        {
            return ((DataGridViewBand)band).Visible;
        }

        internal static object GetDataPropertyName(object column)
        {
            return ((DataGridViewColumn)column).DataPropertyName;
        }

        internal static object GetDataRowValue(object row, object columnName)
        {
            // An unknown column name throws ArgumentException. A null field comes back as
            // DBNull.Value, not null. Reading a row whose state is Deleted throws, so check
            // GetDataRowState first.
            return ((DataRow)row)[(string)columnName];
        }

        internal static DateTime ConvertToDate(object value)
        {
            return ConvertTo.Date(value);
        }

        internal static object GetCalendarFormat(object column)
        {
            return ((CalendarColumn)column).Format;
        }

        internal static void SetDataRowValue(object row, object columnName, object value)
        {
            ((DataRow)row)[(string)columnName] = value;
        }

        internal static bool GetAllowUserToDeleteRows(object grid)
        {
            return ((DataGridView)grid).AllowUserToDeleteRows;
        }

        internal static void SetAllowUserToDeleteRows(object grid, bool allow)
        {
            ((DataGridView)grid).AllowUserToDeleteRows = allow;
        }

        internal static bool GetAllowUserToAddRows(object grid)
        {
            return ((DataGridView)grid).AllowUserToAddRows;
        }

        internal static void SetAllowUserToAddRows(object grid, bool allow)
        {
            ((DataGridView)grid).AllowUserToAddRows = allow;
        }

        internal static bool IsToolStripItemVisible(object item)
        {
            return ((ToolStripItem)item).Visible;
        }

        internal static object GetColumnAt(object columns, int index)
        {
            return ((DataGridViewColumnCollection)columns)[index];
        }

        internal static int GetColumnWidth(object column)
        {
            return ((DataGridViewColumn)column).Width;
        }

        internal static int GetColumnDisplayIndex(object column)
        {
            // DisplayIndex is the on-screen position after the user drags columns. It can differ
            // from the column's index in the Columns collection, so save and restore the two
            // separately.
            return ((DataGridViewColumn)column).DisplayIndex;
        }

        internal static object ConcatObjectArray(object values)
        {
            // Each element is turned into text with ToString, and null elements add nothing. A
            // null array throws ArgumentNullException.
            return string.Concat((object[])values);
        }

        internal static int GetBaseCollectionCount(object collection)
        {
            return ((BaseCollection)collection).Count;
        }

        internal static void WriteIniString(object section, object key, object value, object fileName)
        {
            IniFile.WriteString((string)section, (string)key, (string)value, (string)fileName);
        }

        internal static void AddHashtableEntry(object table, object key, object value)
        {
            ((Hashtable)table).Add(key, value);
        }

        internal static object ReadIniString(object section, object key, object fileName)
        {
            return IniFile.GetString((string)section, (string)key, (string)fileName);
        }

        internal static object SplitByChars(object text, object separators)
        {
            // Empty pieces are kept here. A null or empty separator array splits on whitespace.
            return ((string)text).Split((char[])separators);
        }

        internal static object GetDatabaseConfig()
        {
            return Config.Db;
        }

        internal static object GetFirstFieldValue(object database, object sql)
        {
            return ((Database)database).GetFirstField((string)sql);
        }

        internal static void ConvertToDataTable(object source, object table)
        {
            ConvertTo.DataTable(source, (DataTable)table);
        }

        internal static bool HashtableContainsKey(object table, object key)
        {
            return ((Hashtable)table).ContainsKey(key);
        }

        internal static object GetHashtableValue(object table, object key)
        {
            // A missing key returns null, the same as a key stored with a null value. Use
            // HashtableContainsKey to tell the two apart.
            return ((Hashtable)table)[key];
        }

        internal static GridColumnType GetColumnType(object column)
        {
            return ((No1GridColumn)column).ColumnType;
        }

        internal static object CreateConfiguredColumn(object column, int colWidth, int index, bool visible)
        {
            return CreateColumn((No1GridColumn)column, colWidth, index, visible);
        }

        internal static bool StringEndsWith(object text, object suffix)
        {
            // This overload compares using the current culture, not ordinal rules.
            return ((string)text).EndsWith((string)suffix);
        }

        internal static object GetSubstring(object text, int startIndex, int length)
        {
            // startIndex plus length must not exceed the string length. For example, "abcdef" with
            // (2, 3) gives "cde", while (4, 3) throws ArgumentOutOfRangeException.
            return ((string)text).Substring(startIndex, length);
        }

        internal static void SetColumnHeaderText(object column, object headerText)
        {
            ((DataGridViewColumn)column).HeaderText = (string)headerText;
        }

        internal static object GetColumnHeaderText(object column)
        {
            return ((DataGridViewColumn)column).HeaderText;
        }

        internal static void SetColumnCaption(object column, object caption)
        {
            ((No1GridColumn)column).Caption = (string)caption;
        }

        internal static void InvokeColumnEditCreated(object handler, object column, object gridColumn)
        {
            ((OnColumnEditCreatedHandler)handler).Invoke((No1GridColumn)column, (DataGridViewColumn)gridColumn);
        }

        internal static int AddGridColumn(object columns, object column)
        {
            // Returns the index at which the column was added.
            return ((DataGridViewColumnCollection)columns).Add((DataGridViewColumn)column);
        }

        internal static void SetAutoSizeRowsMode(object grid, DataGridViewAutoSizeRowsMode mode)
        {
            ((DataGridView)grid).AutoSizeRowsMode = mode;
        }

        internal static int GetPairCount(object pairs)
        {
            return ((List<Pair>)pairs).Count;
        }

        /// <summary>
        /// The DataColumnCollection string indexer is case-insensitive and returns null when no
        /// column matches, so callers can test for null before calling AddDataColumn.
        /// </summary>
        internal static object GetColumnRefTable(object column)
        {
            return ((No1GridColumn)column).RefTable;
        }

        internal static void SetComboMenuTableName(object column, object tableName)
        {
            ((DataGridViewComboMenuColumn)column).TableName = (string)tableName;
        }

        internal static void RefreshComboMenuColumn(object column)
        {
            ((DataGridViewComboMenuColumn)column).Refresh();
        }

        internal static object GetColumnCaption(object column)
        {
            return ((No1GridColumn)column).Caption;
        }

        internal static void ShowWarningMessage(object message)
        {
            Msg.ShowWarning((string)message);
        }

        internal static void SetShowNullWhenZero(object column, bool value)
        {
            ((NumericDataGridViewColumn)column).ShowNullWhenZero = value;
        }

        internal static object GetColumnFormat(object column)
        {
            return ((No1GridColumn)column).Format;
        }

        internal static void SetDecimalLength(object column, int value)
        {
            ((NumericDataGridViewColumn)column).DecimalLength = value;
        }

        internal static int GetDbCountResult(object value)
        {
            return DbUtils.Iy1VFaGoPM(value);
        }

        internal static int CountDecimalPlaces(object format)
        {
            return MiraRix.GetDecimalPlaces((string)format);
        }

        internal static void SetCalendarFormat(object column, object format)
        {
            ((CalendarColumn)column).Format = (string)format;
        }

        internal static void SetGridLookupTableName(object column, object tableName)
        {
            ((DataGridViewGridLookupColumn)column).TableName = (string)tableName;
        }

        internal static void RefreshGridLookupColumn(object column)
        {
            ((DataGridViewGridLookupColumn)column).Refresh();
        }

        internal static object GetBandDefaultCellStyle(object band)
        {
            return ((DataGridViewBand)band).DefaultCellStyle;
        }
    }
}
