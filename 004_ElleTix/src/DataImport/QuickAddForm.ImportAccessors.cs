/*
 * Thin static accessors that take and return plain object values and cast them to concrete types
 * such as DataGridView, DataTable, ToolStripItem, Aspose.Cells workbooks and cells, and ElleTix
 * config and message helpers, then perform a single member access or call. Each cast runs at call
 * time, so passing the wrong runtime type throws InvalidCastException, and passing null where a
 * member is read throws NullReferenceException. No helper keeps state; the caller owns every
 * object passed in. The private delegates at the end give callback signatures visible to the rest
 * of the partial QuickAddForm class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Db;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Utils;
using ElleTix.Sys.Ts;
using System.Data.OleDb;
using Aspose.Cells;
using System.Collections;

namespace DataImport
{
    internal partial class QuickAddForm : ElleTix.Sys.No1Form
    {
        internal static object LoadTableDesc(object tableName)
        {
            return ElleTix.Sys.Config.GetTableDesc((string)tableName);
        }

        internal static Guid CreateGuid()
        {
            return Guid.NewGuid();
        }

        /// <summary>
        /// Both casts are unchecked by the caller, so tableDesc must be a STABLEDESCRow and
        /// controller an AeController or null.
        /// </summary>
        internal static void RaiseRecordSaved(object tableName, bool isAdd, object tableDesc, int loai, object controller)
        {
            ElleTix.Sys.MiraRix.RaiseOnRecordSaved((string)tableName, isAdd, (DbMapping.STABLEDESCRow)tableDesc, loai, (ElleTix.Sys.AeController)controller);
        }

        internal static int GetColumnDisplayIndex(object column) => ((DataGridViewColumn)column).DisplayIndex;

        internal static int GetBandIndex(object band) => ((DataGridViewBand)band).Index;

        internal static object GetClipboardText()
        {
            return System.Windows.Forms.Clipboard.GetText();
        }

        /// <summary>
        /// Empty entries are kept: splitting "a\t\tb" on '\t' gives three parts, "a", "" and "b";
        /// use SplitTextWithOptions to drop them.
        /// </summary>
        internal static object SplitText(object text, object separators) => ((string)text).Split((char[])separators);

        internal static object GetSelectedRows(object grid) => ((DataGridView)grid).SelectedRows;

        internal static object GetSelectedRowAt(object rows, int index) => ((DataGridViewSelectedRowCollection)rows)[index];

        internal static int GetColumnCount(object grid) => ((DataGridView)grid).ColumnCount;

        internal static int GetSortedCount(object list) => ((SortedList<int, int>)list).Count;

        internal static int MinOf(int first, int second)
        {
            return Math.Min(first, second);
        }

        internal static object GetCellValue(object cell) => ((DataGridViewCell)cell).Value;

        /// <summary>
        /// Compares string values ordinally with the string inequality operator, not references;
        /// two nulls count as equal, while null and "" count as different.
        /// </summary>
        internal static bool IsTextDifferent(object first, object second)
        {
            return (string)first != (string)second;
        }

        internal static int GetCellColumnIndex(object cell) => ((DataGridViewCell)cell).ColumnIndex;

        internal static object GetBandTag(object band) => ((DataGridViewBand)band).Tag;

        /// <summary>
        /// The display text is cast to string, so a non-string value throws here instead of being
        /// looked up.
        /// </summary>
        internal static object LookupIdByDisplay(object column, object display) => ((ElleTix.Sys.DataGridViewComboMenuColumn)column).GetIDByDisplay((string)display);

        internal static void SetCellValue(object cell, object value) => ((DataGridViewCell)cell).Value = value;

        /// <summary>
        /// Reading DataGridViewCell.Style gives the cell its own style object, so colors set on it
        /// stay with that cell rather than the column or grid defaults.
        /// </summary>
        internal static object GetCellStyle(object cell) => ((DataGridViewCell)cell).Style;

        internal static Color GetLightBlueColor()
        {
            return Color.LightBlue;
        }

        internal static void SetStyleBackColor(object style, Color color) => ((DataGridViewCellStyle)style).BackColor = color;

        internal static Type GetCellValueType(object cell) => ((DataGridViewCell)cell).ValueType;

        /// <summary>
        /// Convert.ChangeType needs an IConvertible value: "12" to int gives 12, "abc" to int
        /// throws FormatException, "99999999999" to int throws OverflowException, and null to a
        /// value type throws InvalidCastException.
        /// </summary>
        internal static object ConvertValue(object value, Type type)
        {
            return Convert.ChangeType(value, type);
        }

        /// <summary>
        /// Passing true marks the current cell as holding an uncommitted edit and raises
        /// CurrentCellDirtyStateChanged on the grid.
        /// </summary>
        internal static void NotifyCellDirty(object grid, bool dirty) => ((DataGridView)grid).NotifyCurrentCellDirty(dirty);

        /// <summary>
        /// The dimension is zero-based: for an object[3,5] array, dimension 0 gives 3 and dimension
        /// 1 gives 5; a dimension outside the array's rank throws IndexOutOfRangeException.
        /// </summary>
        internal static int GetArrayLength(object array, int dimension) => ((Array)array).GetLength(dimension);

        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static Keys GetKeyCode(object args) => ((KeyEventArgs)args).KeyCode;

        internal static bool IsControlDown(object args) => ((KeyEventArgs)args).Control;

        internal static bool IsItemEnabled(object item) => ((ToolStripItem)item).Enabled;

        internal static void ClickItem(object item) => ((ToolStripItem)item).PerformClick();

        internal static object GetItemText(object item) => ((ToolStripItem)item).Text;

        internal static object GetGridDataSource(object grid) => ((DataGridView)grid).DataSource;

        /// <summary>
        /// NewRow only builds a detached row with the table's schema; it is not part of Rows until
        /// AddTableRow adds it.
        /// </summary>
        internal static object CreateTableRow(object table) => ((DataTable)table).NewRow();

        internal static object GetTableRows(object table) => ((DataTable)table).Rows;

        /// <summary>
        /// The row must come from NewRow on the same table, otherwise DataRowCollection.Add throws
        /// ArgumentException.
        /// </summary>
        internal static void AddTableRow(object rows, object row) => ((DataRowCollection)rows).Add((DataRow)row);

        /// <summary>
        /// Control.Update repaints regions that are already invalid, synchronously, but does not
        /// invalidate anything itself.
        /// </summary>
        internal static void RefreshControl(object control) => ((Control)control).Update();

        internal static void ShowErrorMessage(object text)
        {
            ElleTix.Sys.Msg.ShowError((string)text);
        }

        internal static void SelectItem(object item) => ((ToolStripItem)item).Select();

        internal static void SelectAllText(object textBox) => ((ToolStripTextBox)textBox).SelectAll();

        internal static void RemoveGridRow(object rows, object row) => ((DataGridViewRowCollection)rows).Remove((DataGridViewRow)row);

        /// <summary>
        /// With StringSplitOptions.RemoveEmptyEntries, "a\t\tb" split on '\t' gives only "a" and
        /// "b".
        /// </summary>
        internal static object SplitTextWithOptions(object text, object separators, StringSplitOptions options) => ((string)text).Split((char[])separators, options);

        internal static object GetCurrentCell(object grid) => ((DataGridView)grid).CurrentCell;

        internal static int GetFormattingRowIndex(object args) => ((DataGridViewCellFormattingEventArgs)args).RowIndex;

        internal static int GetCellRowIndex(object cell) => ((DataGridViewCell)cell).RowIndex;

        /// <summary>
        /// The style comes from the formatting event, so changes apply to that painting of the cell
        /// and are not stored on the cell.
        /// </summary>
        internal static object GetFormattingCellStyle(object args) => ((DataGridViewCellFormattingEventArgs)args).CellStyle;

        internal static void SetSelectionBackColor(object style, Color color) => ((DataGridViewCellStyle)style).SelectionBackColor = color;

        internal static bool ToBool(object value)
        {
            return ElleTix.Utils.ConvertTo.Bool(value);
        }

        internal static Color GetLightPinkColor()
        {
            return Color.LightPink;
        }

        internal static bool IsControlVisible(object control) => ((Control)control).Visible;

        /// <summary>
        /// Setting Cancel to true in a CancelEventArgs handler stops the pending action that raised
        /// the event.
        /// </summary>
        internal static void SetCancel(object args, bool cancel) => ((System.ComponentModel.CancelEventArgs)args).Cancel = cancel;

        internal static void SetFileFilter(object dialog, object filter) => ((FileDialog)dialog).Filter = (string)filter;

        /// <summary>
        /// Returns the button the user chose; GetFileName is only meaningful after this returns
        /// DialogResult.OK.
        /// </summary>
        internal static DialogResult ShowDialogResult(object dialog) => ((CommonDialog)dialog).ShowDialog();

        internal static object GetFileName(object dialog) => ((FileDialog)dialog).FileName;

        internal static void OpenWorkbook(object workbook, object fileName) => ((Workbook)workbook).Open((string)fileName);

        internal static object GetWorksheets(object workbook) => ((Workbook)workbook).Worksheets;

        internal static object GetWorksheetAt(object worksheets, int index) => ((Worksheets)worksheets)[index];

        internal static object GetWorksheetCells(object worksheet) => ((Worksheet)worksheet).Cells;

        /// <summary>
        /// Aspose.Cells indexes rows and columns from zero, so [0, 0] is the top-left cell A1.
        /// </summary>
        internal static object GetCellAt(object cells, int row, int column) => ((Cells)cells)[row, column];

        /// <summary>
        /// StringValue gives the cell's value as a string, so numbers and dates come back as text.
        /// </summary>
        internal static object GetCellText(object cell) => ((Cell)cell).StringValue;

        /// <summary>
        /// MaxColumn is the index of the last used column, not a count; a loop over columns should
        /// include it.
        /// </summary>
        internal static int GetMaxColumn(object cells) => ((Cells)cells).MaxColumn;

        internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();

        internal static object GetColumnHeaderText(object column) => ((DataGridViewColumn)column).HeaderText;

        /// <summary>
        /// InternalDataCollectionBase is the common base of DataRowCollection, DataColumnCollection
        /// and DataTableCollection, so any of these can be enumerated here.
        /// </summary>
        internal static object GetRowEnumerator(object collection) => ((InternalDataCollectionBase)collection).GetEnumerator();

        /// <summary>
        /// Like MaxColumn, MaxRow is a zero-based index, so a sheet whose data ends at row 10
        /// reports 9.
        /// </summary>
        internal static int GetMaxRow(object cells) => ((Cells)cells).MaxRow;

        internal static int GetDictionaryCount(object dictionary) => ((Dictionary<string, string>)dictionary).Count;

        internal static object GetComboTableName(object column) => ((ElleTix.Sys.DataGridViewComboMenuColumn)column).TableName;

        internal static object LoadTableConfig(object tableName)
        {
            return ElleTix.Sys.Config.GetTableConfig((string)tableName);
        }

        internal static object GetDescription(object tableDesc) => ((STABLEDESCRow)tableDesc).DESCRIPTION;

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        internal static DialogResult ShowYesNoMessage(object text)
        {
            return ElleTix.Sys.Msg.ShowYesNo((string)text);
        }

        internal static object GetQuickAddImageValue(object form) => ((ItemQuickAddForm)form).GetImageValue();

        internal static int GetImageIndex(object imageId)
        {
            return ElleTix.Sys.Config.ImageIDToIndex((string)imageId);
        }

        internal static object GetImageList()
        {
            return ElleTix.Sys.Config.ImgList;
        }

        internal static object GetImages(object imageList) => ((ImageList)imageList).Images;
        
        internal static int GetImageCount(object images) => ((ImageList.ImageCollection)images).Count;
        
        internal static object GetTreeSortOrder(object tableName, object parentId)
        {
            return ElleTix.Sys.No1TreeTable.GetSortOrder((string)tableName, (string)parentId);
        }

        internal static void ExecuteSql(object database, object sql) => ((ElleTix.Db.Database)database).ExecSql((string)sql);

        internal static void ReloadItems(object column) => ((ElleTix.Sys.DataGridViewComboMenuColumn)column).RefreshItems();

        internal static void RefreshComboColumn(object column) => ((ElleTix.Sys.DataGridViewComboMenuColumn)column).Refresh();

        internal static object LookupGridIdByDisplay(object column, object display) => ((ElleTix.Sys.DataGridViewGridLookupColumn)column).GetIDByDisplay((string)display);

        internal static void SetAsposeCellValue(object cell, object value) => ((Cell)cell).Value = value;

        internal static void SaveWorkbook(object workbook, object fileName) => ((Workbook)workbook).Save((string)fileName);

        /// <summary>
        /// Returns the started Process, or null when no new process is started.
        /// </summary>
        internal static object StartProcess(object fileName)
        {
            return System.Diagnostics.Process.Start((string)fileName);
        }

        internal static object GetExceptionMessage(object exception) => ((Exception)exception).Message;

        internal static int GetCollectionCount(object collection) => ((InternalDataCollectionBase)collection).Count;

        /// <summary>
        /// Removing a row shifts the indexes of later rows down by one, so removing several rows by
        /// index in a rising loop skips the row after each one removed.
        /// </summary>
        internal static void RemoveRowAt(object rows, int index) => ((DataRowCollection)rows).RemoveAt(index);

        /// <summary>
        /// Callback signatures for the rest of QuickAddForm; each declares only the arguments
        /// passed, with no return value.
        /// </summary>
        private delegate void OkCallback(bool bOk);

        private delegate void StatusCallback(string status);

        private delegate void IndexCallback(int i);

        private delegate void ImportBatchHandler(int i);

        private delegate void RowValueCallback(DataRow row, string column, object value);
    }
}
