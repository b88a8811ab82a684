/*
 * Static helpers that each reach one member of ADO.NET, Windows Forms or Aspose.Cells through
 * untyped parameters: every method casts its object arguments to the concrete type and forwards to
 * a single call, property or indexer. The helpers share no state, so they can be called in any
 * order. Marking each one NoInlining keeps it as its own call frame rather than folding it into
 * the caller. A caller that passes the wrong runtime type gets an InvalidCastException from the
 * cast itself, before the wrapped member runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Aspose.Cells;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    public partial class GridMapper : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Signature for a method that takes a grid and two integers, so such a method can be
        /// handed as a Delegate to BeginInvokeOnControl together with a three-element argument
        /// array.
        /// </summary>
        private delegate void GridIndexHandler(DataGridView grid, int i, int o);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataColumn(object c, object e)
        {
            // The DataColumnCollection string indexer returns null when no column has that name,
            // so callers must check the result instead of expecting an exception.
            return ((DataColumnCollection)c)[(string)e];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt2(object c, int e)
        {
            // An index outside 0 to Count-1 throws IndexOutOfRangeException.
            return ((DataRowCollection)c)[e];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeRowCalculate(object c, object e, object g, object i)
        {
            ((OnRowCalculateHandler)c)(e, (DataRow)g, (string)i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ComputeExpression(object c, object e, object g)
        {
            // DataTable.Compute evaluates an aggregate expression over the rows that pass the
            // filter. For example, ("Sum(Qty)", "Price > 0") adds Qty over the priced rows, and
            // the result is DBNull when no row matches.
            return ((DataTable)c).Compute((string)e, (string)g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(object c)
        {
            return Utils.ConvertTo.Decimal(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeRowInit(object c, object e)
        {
            ((OnRowInitHandler)c)((DataRow)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstColumnByState(object c, DataGridViewElementStates e)
        {
            // Returns null when no column has all of the requested states, so a loop starting here
            // must handle an empty result.
            return ((DataGridViewColumnCollection)c).GetFirstColumn(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCellVisible(object c)
        {
            return ((DataGridViewCell)c).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNextColumnByState(object c, object e, DataGridViewElementStates g, DataGridViewElementStates i)
        {
            // Returns the next column after the given one that has all of the included states and
            // none of the excluded ones. The result is null past the last match, which ends a walk
            // started with GetFirstColumnByState.
            return ((DataGridViewColumnCollection)c).GetNextColumn((DataGridViewColumn)e, g, i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsGridReadOnly(object c)
        {
            return ((DataGridView)c).ReadOnly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object c)
        {
            return ((DataGridView)c).SelectedRows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCancelled(object c)
        {
            return ((CancelEventArgs)c).Cancel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ConfirmYesNo(object c)
        {
            return Msg.ShowYesNo((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteSelected(object c)
        {
            ((MiscDataGridView)c).DeleteSelectedRows();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AcceptRowChanges(object c)
        {
            ((DataRow)c).AcceptChanges();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MarkRowAdded(object c)
        {
            ((DataRow)c).SetAdded();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExportGridToExcel(object c)
        {
            UiUtils.ExportToExcel((DataGridView)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileFilter(object c, object e)
        {
            ((FileDialog)c).Filter = (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object c)
        {
            // The result is DialogResult.OK only when the user confirms the dialog. GetFileName
            // should be read only after that check.
            return ((CommonDialog)c).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName(object c)
        {
            return ((FileDialog)c).FileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenWorkbook(object c, object e)
        {
            ((Workbook)c).Open((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorksheets(object c)
        {
            return ((Workbook)c).Worksheets;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorksheetAt(object c, int e)
        {
            // Worksheets are indexed from zero, so 0 is the first sheet of the opened workbook.
            return ((Worksheets)c)[e];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type TypeFromHandle(RuntimeTypeHandle c)
        {
            // Turns a runtime type handle back into its Type, for example for AddColumn's column
            // type.
            return Type.GetTypeFromHandle(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddColumn(object c, object e, Type g)
        {
            // Adding a column whose name already exists in the table throws
            // DuplicateNameException.
            return ((DataColumnCollection)c).Add((string)e, g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCells(object c)
        {
            return ((Worksheet)c).Cells;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object c, int e, int g)
        {
            // Aspose.Cells indexes cells as [row, column], both from zero, so (0, 2) is the cell
            // in the first row and third column.
            return ((Cells)c)[e, g];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStringValue(object c)
        {
            return ((Cell)c).StringValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMaxColumn(object c)
        {
            // MaxColumn is a zero-based index, so a sheet whose last used column is C returns 2,
            // and the column count is MaxColumn + 1.
            return ((Cells)c).MaxColumn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandReadOnly(object c)
        {
            return ((DataGridViewBand)c).ReadOnly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetColumnDataType(object c)
        {
            return ((DataColumn)c).DataType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object c)
        {
            return ((Form)c).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeImpExcelDataValidate(object c, object e, object g, object i)
        {
            ((OnImpExcelDataValidateHandler)c)(e, (DataTable)g, (CancelEventArgs)i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeImpExcelRowAdding(object c, object e, object g)
        {
            ((OnImpExcelRowAddingHandler)c)(e, (DataRow)g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte ToKeyByte(Keys c)
        {
            return KeyToByte(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsToolItemVisible(object c)
        {
            return ((ToolStripItem)c).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsToolItemEnabled(object c)
        {
            return ((ToolStripItem)c).Enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandVisible(object c)
        {
            return ((DataGridViewBand)c).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreNotEqual(decimal c, decimal e)
        {
            // Decimal comparison is by numeric value, so 1.0m and 1.00m count as equal and this
            // returns false.
            return c != e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MatchesKey(object c, Keys e)
        {
            return IsKeyMatch(c, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetModifierKeys()
        {
            // Reads the current Shift, Control and Alt state at the moment of the call, for
            // example Keys.Control | Keys.Shift when both are held.
            return Control.ModifierKeys;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeCancelEvent(object c, object e, object g)
        {
            ((CancelEventHandler)c)(e, (CancelEventArgs)g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int MinOf(int c, int e)
        {
            return Math.Min(c, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeOnControl(object c, object e, object g)
        {
            // BeginInvoke queues the delegate on the control's UI thread and returns at once with
            // an IAsyncResult. The control's handle must already exist, and the argument array
            // must fit the delegate's parameters.
            return ((Control)c).BeginInvoke((Delegate)e, (object[])g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SelectNextControlOf(object c, object e, bool g, bool i, bool j, bool m)
        {
            // The four flags are forward, tabStopOnly, nested and wrap. The result is false when
            // no next control could be selected.
            return ((Control)c).SelectNextControl((Control)e, g, i, j, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandSelected(object c)
        {
            return ((DataGridViewBand)c).Selected;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditingControl(object c)
        {
            return ((DataGridView)c).EditingControl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowAt(object c, int e)
        {
            // Indexes the selected-row collection from zero. The order of the collection need not
            // match the order of the rows on screen.
            return ((DataGridViewSelectedRowCollection)c)[e];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object c, object e)
        {
            ((DataGridViewCell)c).Value = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountColumnsByState(object c, DataGridViewElementStates e)
        {
            // Counts only the columns that carry all of the given states, for example Visible.
            return ((DataGridViewColumnCollection)c).GetColumnCount(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancelled(object c, bool e)
        {
            ((CancelEventArgs)c).Cancel = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPaintRowIndex(object c)
        {
            // The row index is relative to the grid's rows collection, and it matches the Graphics
            // passed in the same event arguments.
            return ((DataGridViewRowPostPaintEventArgs)c).RowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object c)
        {
            return ((Control)c).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPaintGraphics(object c)
        {
            return ((DataGridViewRowPostPaintEventArgs)c).Graphics;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawCellBorder(object c, Rectangle e, Color g, int i, ButtonBorderStyle j, Color m, int o, ButtonBorderStyle p, Color r, int x, ButtonBorderStyle y, Color @as, int by, ButtonBorderStyle ce)
        {
            // The arguments give color, width and style for the left, top, right and bottom edges
            // in that order. A width of 0 or ButtonBorderStyle.None leaves that edge undrawn.
            ControlPaint.DrawBorder((Graphics)c, e, g, i, j, m, o, p, r, x, y, @as, by, ce);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetCurrentCellAddress(object c)
        {
            // X is the column index and Y is the row index. Both are -1 when the grid has no
            // current cell.
            return ((DataGridView)c).CurrentCellAddress;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormattingColumnIndex(object c)
        {
            return ((DataGridViewCellFormattingEventArgs)c).ColumnIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormattingRowIndex(object c)
        {
            return ((DataGridViewCellFormattingEventArgs)c).RowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormattingCellStyle(object c)
        {
            // Changing this style affects only the cell now being formatted, for this paint.
            return ((DataGridViewCellFormattingEventArgs)c).CellStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolItemText(object c)
        {
            return ((ToolStripItem)c).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridFilter(object c, object e)
        {
            ((MiscDataGridView)c).Filter = (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlFont(object c)
        {
            return ((Control)c).Font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFontFamily(object c)
        {
            return ((Font)c).FontFamily;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyCellDirty(object c, bool e)
        {
            ((DataGridView)c).NotifyCurrentCellDirty(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndGridEdit(object c)
        {
            // Returns false when the edit could not be ended, for example when the value fails to
            // parse and stays in edit mode.
            return ((DataGridView)c).EndEdit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CommitGridEdit(object c, DataGridViewDataErrorContexts e)
        {
            // The context tells the grid's DataError handling why the commit happened. The result
            // is false when the value could not be committed.
            return ((DataGridView)c).CommitEdit(e);
        }
    }
}
