/*
 * Static helpers that each take loosely typed object arguments, cast them to a concrete WinForms,
 * ADO.NET or Aspose.Cells type, and make one call or property read on it. None of them keeps
 * state. Arguments are not checked, so a wrong type surfaces as an InvalidCastException from the
 * cast. The key helpers forward to other GridMapper members instead of casting.
 */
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

        /// <summary>
        /// Invoking through a null handler throws NullReferenceException, so callers must confirm a
        /// subscriber exists before raising.
        /// </summary>
        internal static void RaiseRowInit(object handler, object row)
        {
            ((OnRowInitHandler)handler).Invoke((DataRow)row);
        }

        /// <summary>
        /// Returns null when no column has the requested states, which ends a walk before it
        /// starts.
        /// </summary>
        internal static object GetFirstColumn2(object columns, DataGridViewElementStates states)
        {
            return ((DataGridViewColumnCollection)columns).GetFirstColumn(states);
        }

        /// <summary>
        /// Used with GetFirstColumn2 to walk columns that match includeFilter and lack
        /// excludeFilter; a null result means the walk has passed the last such column.
        /// </summary>
        internal static object GetNextColumn2(object columns, object column, DataGridViewElementStates includeFilter, DataGridViewElementStates excludeFilter)
        {
            return ((DataGridViewColumnCollection)columns).GetNextColumn((DataGridViewColumn)column, includeFilter, excludeFilter);
        }

        /// <summary>
        /// The message must already be a string, since the cast does not convert other values.
        /// </summary>
        internal static DialogResult ShowYesNoDialog(object message)
        {
            return Msg.ShowYesNo((string)message);
        }

        internal static void DeleteSelectedRows3(object grid)
        {
            ((MiscDataGridView)grid).DeleteSelectedRows();
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// DataColumnCollection.Add throws DuplicateNameException when the table already has a
        /// column with that name.
        /// </summary>
        internal static object AddDataColumn(object columns, object columnName, Type type)
        {
            return ((DataColumnCollection)columns).Add((string)columnName, type);
        }

        /// <summary>
        /// Reads the cell's text form rather than its typed value, so numbers and dates arrive as
        /// strings.
        /// </summary>
        internal static object GetCellString(object cell)
        {
            return ((Cell)cell).StringValue;
        }

        internal static Type GetDataType(object column)
        {
            return ((DataColumn)column).DataType;
        }

        /// <summary>
        /// Same null-handler rule as RaiseRowInit; the handler gets the whole imported table
        /// together with the cancel arguments.
        /// </summary>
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

        /// <summary>
        /// Decimal comparison is by value and ignores scale, so 1.0m and 1.00m give false.
        /// </summary>
        internal static bool AreDecimalsDifferent(decimal first, decimal second)
        {
            return first != second;
        }

        internal static bool IsKeyDown(object target, Keys key)
        {
            return IsKeyPressed(target, key);
        }

        /// <summary>
        /// A listener sets Cancel on the shared args, and the caller reads it back after this
        /// returns.
        /// </summary>
        internal static void RaiseCancelEvent(object handler, object sender, object args)
        {
            ((CancelEventHandler)handler).Invoke(sender, (CancelEventArgs)args);
        }

        internal static int GetCollectionCount(object collection)
        {
            return ((BaseCollection)collection).Count;
        }

        /// <summary>
        /// Returns false when no control was activated, for example when wrap is false and control
        /// is the last in tab order.
        /// </summary>
        internal static bool SelectNextControlFrom(object container, object control, bool forward, bool tabStopOnly, bool nested, bool wrap)
        {
            return ((Control)container).SelectNextControl((Control)control, forward, tabStopOnly, nested, wrap);
        }

        internal static int GetColumnCount2(object columns, DataGridViewElementStates states)
        {
            return ((DataGridViewColumnCollection)columns).GetColumnCount(states);
        }

        internal static void SetCancel(object args, bool cancel)
        {
            ((CancelEventArgs)args).Cancel = cancel;
        }

        internal static int GetRowIndex(object args)
        {
            return ((DataGridViewRowPostPaintEventArgs)args).RowIndex;
        }

        internal static object GetGraphics(object args)
        {
            return ((DataGridViewRowPostPaintEventArgs)args).Graphics;
        }

        internal static object GetCellStyle(object args)
        {
            return ((DataGridViewCellFormattingEventArgs)args).CellStyle;
        }

        internal static object GetItemText(object item)
        {
            return ((ToolStripItem)item).Text;
        }

        internal static object GetFont(object control)
        {
            return ((Control)control).Font;
        }

        /// <summary>
        /// Returns false when the edited value could not be committed, and the cell stays in edit
        /// mode.
        /// </summary>
        internal static bool EndCellEdit(object grid)
        {
            return ((DataGridView)grid).EndEdit();
        }

        /// <summary>
        /// The context is passed on to any DataError event raised while the pending value is
        /// committed.
        /// </summary>
        internal static bool CommitCellEdit(object grid, DataGridViewDataErrorContexts context)
        {
            return ((DataGridView)grid).CommitEdit(context);
        }

        private delegate void GridCallback(DataGridView grid, int i, int o);
    }
}
