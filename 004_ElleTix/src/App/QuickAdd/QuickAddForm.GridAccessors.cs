/*
 * Wraps grid, clipboard, keyboard, toolbar, dialog, spreadsheet and data-table operations as
 * static members that take their targets as object, cast each to its concrete type, and pass the
 * call through to a single property, indexer or method. Callers can therefore hold untyped
 * references and get back object, int, bool, Color, Type or DialogResult. A target of the wrong
 * type throws InvalidCastException at the cast, and a null target gets past the cast and then
 * throws NullReferenceException when its member is used. No member keeps state, so calls can come
 * in any order.
 */
using ElleTix.Sys;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace App.QuickAdd
{
    internal partial class QuickAddForm : ElleTix.Sys.No1Form
    {
        /// <summary>
        /// DisplayIndex is the on-screen position, which can differ from the collection index
        /// returned below once columns are reordered.
        /// </summary>
        internal static int GetColumnDisplayIndex(object column) => ((DataGridViewColumn)column).DisplayIndex;

        /// <summary>
        /// Accepts any DataGridViewBand, so one helper serves both rows and columns.
        /// </summary>
        internal static int GetBandIndex(object band) => ((DataGridViewBand)band).Index;

        internal static object GetClipboardText() => Clipboard.GetText();

        /// <summary>
        /// The separators must be a char[]; without options, empty pieces are kept, so "a\t\tb"
        /// split on tab yields three parts, the middle one empty.
        /// </summary>
        internal static object SplitText(object text, object separators) => ((string)text).Split((char[])separators);

        internal static object GetSelectedRows(object grid) => ((DataGridView)grid).SelectedRows;

        /// <summary>
        /// The indexer throws ArgumentOutOfRangeException for an index outside 0 to Count - 1.
        /// </summary>
        internal static object GetSelectedRow(object rows, int index) => ((DataGridViewSelectedRowCollection)rows)[index];

        internal static int GetColumnCount(object grid) => ((DataGridView)grid).ColumnCount;

        /// <summary>
        /// The cast needs exactly SortedList&lt;int, int&gt;; a list with other type arguments
        /// throws.
        /// </summary>
        internal static int GetSortedCount(object list) => ((SortedList<int, int>)list).Count;

        internal static int MinOf(int first, int second) => Math.Min(first, second);

        internal static object GetCellValue(object cell) => ((DataGridViewCell)cell).Value;

        /// <summary>
        /// String inequality compares values, not references; two nulls count as equal, while null
        /// and "" count as different, and a boxed non-string throws at the cast.
        /// </summary>
        internal static bool IsTextDifferent(object first, object second) => (string)first != (string)second;

        internal static int GetCellColumnIndex(object cell) => ((DataGridViewCell)cell).ColumnIndex;

        internal static object GetBandTag(object band) => ((DataGridViewBand)band).Tag;

        /// <summary>
        /// Only for DataGridViewComboMenuColumn; columns of the grid-lookup type go through
        /// LookupIdByDisplayGrid instead.
        /// </summary>
        internal static object LookupIdByDisplay(object column, object display) => ((DataGridViewComboMenuColumn)column).GetIDByDisplay((string)display);

        internal static void SetCellValue(object cell, object value) => ((DataGridViewCell)cell).Value = value;

        internal static object GetCellStyle(object cell) => ((DataGridViewCell)cell).Style;

        internal static Color GetLightBlueColor() => Color.LightBlue;

        internal static void SetStyleBackColor(object style, Color color) => ((DataGridViewCellStyle)style).BackColor = color;

        internal static Type GetCellValueType(object cell) => ((DataGridViewCell)cell).ValueType;

        /// <summary>
        /// For example, "12" with typeof(int) gives boxed 12, while "abc" throws FormatException
        /// and null with a value type throws InvalidCastException.
        /// </summary>
        internal static object ConvertValue(object value, Type type) => Convert.ChangeType(value, type);

        /// <summary>
        /// Passing true tells the grid that the current cell holds an uncommitted change, so the
        /// grid treats the edit as pending.
        /// </summary>
        internal static void NotifyCellDirty(object grid, bool dirty) => ((DataGridView)grid).NotifyCurrentCellDirty(dirty);

        /// <summary>
        /// The dimension is zero-based; a dimension at or beyond the array's rank throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static int GetArrayLength(object array, int dimension) => ((Array)array).GetLength(dimension);

        internal static DialogResult ShowMessage(object text) => MessageBox.Show((string)text);

        internal static Keys GetKeyCode(object args) => ((KeyEventArgs)args).KeyCode;

        /// <summary>
        /// Read together with GetKeyCode to tell a chord such as Ctrl+V from the bare key.
        /// </summary>
        internal static bool IsControlKeyDown(object args) => ((KeyEventArgs)args).Control;

        internal static bool IsItemEnabled(object item) => ((ToolStripItem)item).Enabled;

        internal static void ClickItem(object item) => ((ToolStripItem)item).PerformClick();

        internal static object GetItemText(object item) => ((ToolStripItem)item).Text;

        internal static object GetGridDataSource(object grid) => ((DataGridView)grid).DataSource;

        /// <summary>
        /// NewRow only builds a row with the table's schema; the row joins the table once
        /// AddDataRow adds it to the Rows collection.
        /// </summary>
        internal static object CreateNewRow(object table) => ((DataTable)table).NewRow();

        internal static object GetTableRows(object table) => ((DataTable)table).Rows;

        internal static void AddDataRow(object rows, object row) => ((DataRowCollection)rows).Add((DataRow)row);

        /// <summary>
        /// Update repaints already-invalidated areas right away instead of waiting for the message
        /// loop.
        /// </summary>
        internal static void RefreshControl(object control) => ((Control)control).Update();

        internal static void ShowErrorMessage(object text) => Msg.ShowError((string)text);

        internal static void SelectItem(object item) => ((ToolStripItem)item).Select();

        internal static void SelectAllText(object textBox) => ((ToolStripTextBox)textBox).SelectAll();

        internal static void RemoveGridRow(object rows, object row) => ((DataGridViewRowCollection)rows).Remove((DataGridViewRow)row);

        /// <summary>
        /// Unlike SplitText, this overload can drop empty pieces when given
        /// StringSplitOptions.RemoveEmptyEntries.
        /// </summary>
        internal static object SplitTextWithOptions(object text, object separators, StringSplitOptions options) => ((string)text).Split((char[])separators, options);

        internal static object GetCurrentCell(object grid) => ((DataGridView)grid).CurrentCell;

        internal static int GetFormattingRowIndex(object args) => ((DataGridViewCellFormattingEventArgs)args).RowIndex;

        internal static int GetCellRowIndex(object cell) => ((DataGridViewCell)cell).RowIndex;

        /// <summary>
        /// Changes made to this style apply only to the cell being formatted in that event.
        /// </summary>
        internal static object GetFormattingCellStyle(object args) => ((DataGridViewCellFormattingEventArgs)args).CellStyle;

        internal static void SetSelectionBackColor(object style, Color color) => ((DataGridViewCellStyle)style).SelectionBackColor = color;

        internal static bool ToBool(object value) => ElleTix.Utils.ConvertTo.Bool(value);

        internal static Color GetLightPinkColor() => Color.LightPink;

        internal static bool IsControlVisible(object control) => ((Control)control).Visible;

        /// <summary>
        /// Setting Cancel to true stops the action that raised the event.
        /// </summary>
        internal static void SetCancel(object args, bool cancel) => ((CancelEventArgs)args).Cancel = cancel;

        internal static void SetFileFilter(object dialog, object filter) => ((FileDialog)dialog).Filter = (string)filter;

        internal static DialogResult ShowCommonDialog(object dialog) => ((CommonDialog)dialog).ShowDialog();

        internal static object GetFileName(object dialog) => ((FileDialog)dialog).FileName;

        /// <summary>
        /// The workbook object must already exist; this loads the named file into it.
        /// </summary>
        internal static void OpenWorkbook(object workbook, object fileName) => ((Aspose.Cells.Workbook)workbook).Open((string)fileName);

        internal static object GetWorksheets(object workbook) => ((Aspose.Cells.Workbook)workbook).Worksheets;

        internal static object GetWorksheet(object worksheets, int index) => ((Aspose.Cells.Worksheets)worksheets)[index];

        internal static object GetWorksheetCells(object worksheet) => ((Aspose.Cells.Worksheet)worksheet).Cells;

        /// <summary>
        /// Row and column are zero-based indexes into the worksheet.
        /// </summary>
        internal static object GetCellAt(object cells, int row, int column) => ((Aspose.Cells.Cells)cells)[row, column];

        internal static object GetStringValue(object cell) => ((Aspose.Cells.Cell)cell).StringValue;

        /// <summary>
        /// MaxColumn is the zero-based index of the last column holding data, so the column count
        /// is MaxColumn + 1.
        /// </summary>
        internal static int GetMaxColumn(object cells) => ((Aspose.Cells.Cells)cells).MaxColumn;

        internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();

        internal static object GetHeaderText(object column) => ((DataGridViewColumn)column).HeaderText;

        /// <summary>
        /// InternalDataCollectionBase is the base of DataRowCollection and DataColumnCollection, so
        /// this and GetDataCount accept either.
        /// </summary>
        internal static object GetCollectionEnumerator(object collection) => ((InternalDataCollectionBase)collection).GetEnumerator();

        internal static int GetMaxRow(object cells) => ((Aspose.Cells.Cells)cells).MaxRow;

        internal static int GetDictionaryCount(object dictionary) => ((Dictionary<string, string>)dictionary).Count;

        internal static object GetComboTableName(object column) => ((DataGridViewComboMenuColumn)column).TableName;

        internal static object GetTableConfig(object tableName) => Config.GetTableConfig((string)tableName);

        internal static object GetDescription(object row) => ((DbMapping.STABLEDESCRow)row).DESCRIPTION;

        internal static object GetNewLine() => Environment.NewLine;

        internal static DialogResult ShowYesNoMessage(object text) => Msg.ShowYesNo((string)text);

        /// <summary>
        /// Casts to this same form class and returns the result of its LookupValue method.
        /// </summary>
        internal static object GetProvider(object form) => ((App.QuickAdd.QuickAddForm)form).LookupValue();

        internal static int GetImageIndex(object imageId) => Config.ImageIDToIndex((string)imageId);

        internal static object GetImageList() => Config.ImgList;

        internal static object GetImages(object imageList) => ((ImageList)imageList).Images;

        internal static int GetImageCount(object images) => ((ImageList.ImageCollection)images).Count;

        internal static object LookupSortOrder(object tableName, object parentId) => No1TreeTable.GetSortOrder((string)tableName, (string)parentId);

        internal static void ExecuteSql(object database, object sql) => ((ElleTix.Db.Database)database).ExecSql((string)sql);

        internal static void ReloadComboData(object column) => ((DataGridViewComboMenuColumn)column).RefreshItems();

        internal static void ReloadColumn(object column) => ((DataGridViewComboMenuColumn)column).Refresh();

        internal static object LookupIdByDisplayGrid(object column, object display) => ((DataGridViewGridLookupColumn)column).GetIDByDisplay((string)display);

        internal static void SetCellRawValue(object cell, object value) => ((Aspose.Cells.Cell)cell).Value = value;

        internal static void SaveWorkbook(object workbook, object fileName) => ((Aspose.Cells.Workbook)workbook).Save((string)fileName);

        /// <summary>
        /// Process.Start with a file name opens the file in its associated program and can return
        /// null when no new process is started.
        /// </summary>
        internal static object StartProcess(object fileName) => System.Diagnostics.Process.Start((string)fileName);

        internal static object GetErrorMessage(object exception) => ((Exception)exception).Message;

        internal static int GetDataCount(object collection) => ((InternalDataCollectionBase)collection).Count;

        internal static object GetDataRow(object rows, int index) => ((DataRowCollection)rows)[index];

        /// <summary>
        /// RemoveAt detaches the row from the collection at once rather than marking it Deleted, so
        /// later index positions shift down by one.
        /// </summary>
        internal static void RemoveDataRowAt(object rows, int index) => ((DataRowCollection)rows).RemoveAt(index);

        private delegate void IndexCallback(int i);

        /// <summary>
        /// Has the same signature as IndexCallback but is a distinct type, so an instance of one
        /// cannot be assigned to the other.
        /// </summary>
        private delegate void PositionCallback(int i);

        private delegate void StatusCallback(string status);

        private delegate void SuccessCallback(bool bOk);

        /// <summary>
        /// Carries the target row, a column given as a string, and the value for that cell.
        /// </summary>
        private delegate void RowValueCallback(DataRow row, string column, object value);
    }
}
