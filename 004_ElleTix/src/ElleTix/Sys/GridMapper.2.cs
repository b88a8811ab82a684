#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Aspose.Cells;
using ElleTix.Db;
using ElleTix.Db.Attributes;
using ElleTix.Utils;

#endregion

namespace ElleTix.Sys
{
    public partial class GridMapper : UserControl, ISupportInitialize
    {
        internal static void InvokeRowCalculate(object handler, object sender, object row, object columnName)
        {
            ((OnRowCalculateHandler)handler).Invoke(sender, (DataRow)row, (string)columnName);
        }

        internal static object ComputeExpression(object table, object expression, object filter)
        {
            // DataTable.Compute takes an aggregate expression and a row filter in RowFilter
            // syntax. When the filter matches no rows, aggregates such as Sum return DBNull rather
            // than zero, so callers must convert the result before doing arithmetic on it.
            return ((DataTable)table).Compute((string)expression, (string)filter);
        }

        internal static decimal ToDecimal(object value)
        {
            return ConvertTo.Decimal(value);
        }

        internal static void RaiseRowInit(object handler, object row)
        {
            ((OnRowInitHandler)handler).Invoke((DataRow)row);
        }

        internal static object GetFirstColumn2(object columns, DataGridViewElementStates states)
        {
            // Returns null when no column matches the requested states.
            return ((DataGridViewColumnCollection)columns).GetFirstColumn(states);
        }

        internal static bool IsCellVisible(object cell)
        {
            return ((DataGridViewCell)cell).Visible;
        }

        internal static object GetNextColumn2(object columns, object column, DataGridViewElementStates includeFilter, DataGridViewElementStates excludeFilter)
        {
            // Returns null after the last column that matches the filters. Loops over columns must
            // stop on null.
            return ((DataGridViewColumnCollection)columns).GetNextColumn((DataGridViewColumn)column, includeFilter, excludeFilter);
        }

        internal static bool IsGridReadOnly(object grid)
        {
            return ((DataGridView)grid).ReadOnly;
        }

        internal static object GetSelectedRows(object grid)
        {
            return ((DataGridView)grid).SelectedRows;
        }

        internal static bool IsCancelled(object args)
        {
            return ((CancelEventArgs)args).Cancel;
        }

        internal static DialogResult ShowYesNoDialog(object message)
        {
            return Msg.ShowYesNo((string)message);
        }

        internal static void DeleteSelectedRows3(object grid)
        {
            ((MiscDataGridView)grid).DeleteSelectedRows();
        }

        /// <summary>
        /// This clears the row's original values. After it runs, the row no longer counts as
        /// changed for GetChanges or for an adapter update.
        /// </summary>
        internal static void AcceptRowChanges(object row)
        {
            ((DataRow)row).AcceptChanges();
        }

        /// <summary>
        /// SetAdded throws InvalidOperationException unless the row is Unchanged. A freshly
        /// modified row must go through AcceptRowChanges first so that it can be re-marked as
        /// added.
        /// </summary>
        internal static void MarkRowAdded(object row)
        {
            ((DataRow)row).SetAdded();
        }

        internal static void ExportGridToExcel(object grid)
        {
            UiUtils.ExportToExcel((DataGridView)grid);
        }

        internal static void SetFileFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        internal static DialogResult ShowCommonDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        internal static object GetFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        internal static void OpenWorkbook(object workbook, object fileName)
        {
            ((Workbook)workbook).Open((string)fileName);
        }

        internal static object GetWorksheets(object workbook)
        {
            return ((Workbook)workbook).Worksheets;
        }

        internal static object GetWorksheetAt(object worksheets, int index)
        {
            // The worksheet index is zero-based, so 0 is the first sheet of the workbook.
            return ((Worksheets)worksheets)[index];
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static object AddDataColumn(object columns, object columnName, Type type)
        {
            return ((DataColumnCollection)columns).Add((string)columnName, type);
        }

        internal static object GetCells(object worksheet)
        {
            return ((Worksheet)worksheet).Cells;
        }

        internal static object GetCellAt(object cells, int row, int column)
        {
            // Row and column indexes are zero-based. Index 0 is spreadsheet row 1 and column A.
            return ((Cells)cells)[row, column];
        }

        internal static object GetCellString(object cell)
        {
            // StringValue is the cell's displayed text with formatting applied, not its raw typed
            // value.
            return ((Cell)cell).StringValue;
        }

        internal static int GetMaxColumn(object cells)
        {
            // This is the zero-based index of the last column that holds data, so the number of
            // columns is this value plus one.
            return ((Cells)cells).MaxColumn;
        }

        internal static bool IsBandReadOnly(object band)
        {
            return ((DataGridViewBand)band).ReadOnly;
        }

        internal static Type GetDataType(object column)
        {
            return ((DataColumn)column).DataType;
        }

        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static void RaiseImpExcelDataValidate(object handler, object sender, object table, object args)
        {
            ((OnImpExcelDataValidateHandler)handler).Invoke(sender, (DataTable)table, (CancelEventArgs)args);
        }

        internal static void RaiseImpExcelRowAdding(object handler, object sender, object row)
        {
            ((OnImpExcelRowAddingHandler)handler).Invoke(sender, (DataRow)row);
        }

        internal static byte GetKeyCode(Keys key)
        {
            return KeyToByte(key);
        }

        internal static bool IsItemVisible(object item)
        {
            return ((ToolStripItem)item).Visible;
        }

        internal static bool IsItemEnabled(object item)
        {
            return ((ToolStripItem)item).Enabled;
        }

        internal static bool IsBandVisible(object band)
        {
            return ((DataGridViewBand)band).Visible;
        }

        internal static bool AreDecimalsDifferent(decimal first, decimal second)
        {
            // Decimal equality compares values and ignores scale, so 1.0m and 1.00m count as
            // equal. A recalculation that only changes trailing zeros is therefore not reported as
            // different.
            return first != second;
        }

        internal static bool IsKeyDown(object target, Keys key)
        {
            return IsKeyPressed(target, key);
        }

        internal static Keys GetModifierKeys()
        {
            // This reads the modifier keys held at the moment of the call, not the ones held when
            // the triggering event was raised.
            return Control.ModifierKeys;
        }

        internal static void RaiseCancelEvent(object handler, object sender, object args)
        {
            ((CancelEventHandler)handler).Invoke(sender, (CancelEventArgs)args);
        }

        internal static int GetCollectionCount(object collection)
        {
            return ((BaseCollection)collection).Count;
        }

        internal static int MinOf(int first, int second)
        {
            return Math.Min(first, second);
        }

        internal static object BeginInvokeOnControl(object control, object method, object args)
        {
            // BeginInvoke queues the call on the control's UI thread and returns at once. The
            // delegate runs only after the current event handler has finished. The args array must
            // match the delegate's parameters in count and type.
            return ((Control)control).BeginInvoke((Delegate)method, (object[])args);
        }

        internal static bool SelectNextControlFrom(object container, object control, bool forward, bool tabStopOnly, bool nested, bool wrap)
        {
            // With wrap set to true, selection cycles from the last control back to the first
            // instead of stopping.
            return ((Control)container).SelectNextControl((Control)control, forward, tabStopOnly, nested, wrap);
        }

        internal static bool IsBandSelected(object band)
        {
            return ((DataGridViewBand)band).Selected;
        }

        internal static object GetEditingControl(object grid)
        {
            return ((DataGridView)grid).EditingControl;
        }

        internal static object GetSelectedRowAt(object rows, int index)
        {
            return ((DataGridViewSelectedRowCollection)rows)[index];
        }

        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell)cell).Value = value;
        }

        internal static int GetColumnCount2(object columns, DataGridViewElementStates states)
        {
            // This counts only the columns whose states include every flag passed in.
            return ((DataGridViewColumnCollection)columns).GetColumnCount(states);
        }

        internal static void SetCancel(object args, bool cancel)
        {
            ((CancelEventArgs)args).Cancel = cancel;
        }

        internal static int GetRowIndex(object args)
        {
            // The row index here belongs to the row being painted, which is not necessarily the
            // current row.
            return ((DataGridViewRowPostPaintEventArgs)args).RowIndex;
        }

        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        internal static object GetGraphics(object args)
        {
            return ((DataGridViewRowPostPaintEventArgs)args).Graphics;
        }

        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        internal static void DrawCellBorder(object graphics, Rectangle bounds,
            Color leftColor, int leftWidth, ButtonBorderStyle leftStyle,
            Color topColor, int topWidth, ButtonBorderStyle topStyle,
            Color rightColor, int rightWidth, ButtonBorderStyle rightStyle,
            Color bottomColor, int bottomWidth, ButtonBorderStyle bottomStyle)
        {
            // The four sides are drawn independently. A width of 0 or the style None leaves that
            // side undrawn.
            ControlPaint.DrawBorder((Graphics)graphics, bounds,
                leftColor, leftWidth, leftStyle,
                topColor, topWidth, topStyle,
                rightColor, rightWidth, rightStyle,
                bottomColor, bottomWidth, bottomStyle);
        }

        internal static Point GetCurrentCellAddress(object grid)
        {
            // Returns (-1, -1) when the grid has no current cell, so check the address before
            // indexing rows or columns with it.
            return ((DataGridView)grid).CurrentCellAddress;
        }

        internal static int GetFormattingColumnIndex(object args)
        {
            return ((DataGridViewCellFormattingEventArgs)args).ColumnIndex;
        }

        internal static int GetFormattingRowIndex(object args)
        {
            return ((DataGridViewCellFormattingEventArgs)args).RowIndex;
        }

        internal static object GetCellStyle(object args)
        {
            return ((DataGridViewCellFormattingEventArgs)args).CellStyle;
        }

        internal static object GetItemText(object item)
        {
            return ((ToolStripItem)item).Text;
        }

        internal static void SetGridFilter(object grid, object filter)
        {
            ((MiscDataGridView)grid).Filter = (string)filter;
        }

        internal static object GetFont(object control)
        {
            return ((Control)control).Font;
        }

        internal static object GetFontFamily(object font)
        {
            return ((System.Drawing.Font)font).FontFamily;
        }

        /// <summary>
        /// Passing true marks the current cell as dirty, so the grid will commit its value. This is
        /// needed for cells such as check boxes, whose edits otherwise only commit when the cell
        /// loses focus.
        /// </summary>
        internal static void NotifyCellDirty(object grid, bool dirty)
        {
            ((DataGridView)grid).NotifyCurrentCellDirty(dirty);
        }

        /// <summary>
        /// Returns false when the edit cannot be committed, for example after a parse or validation
        /// failure. In that case the cell stays in edit mode.
        /// </summary>
        internal static bool EndCellEdit(object grid)
        {
            return ((DataGridView)grid).EndEdit();
        }

        internal static bool CommitCellEdit(object grid, DataGridViewDataErrorContexts context)
        {
            return ((DataGridView)grid).CommitEdit(context);
        }

        private delegate void GridCallback(DataGridView grid, int i, int o);
    }
}
