/*
 * Gives the grid control a set of static one-line forwarders, each taking loosely typed arguments,
 * casting them to the concrete type it needs and doing a single call, read or assignment on
 * database, grid, column, string or dialog objects. The forwarders share no state and need no call
 * order; each result comes straight from the wrapped member. Where an argument arrives as object,
 * a wrong type fails with InvalidCastException at the cast.
 */
namespace ElleTix.Sys
{
    using DbMapping;
    using FastReport;
    using FirebirdSql.Data.FirebirdClient;
    using ElleTix.Designer;
    using ElleTix.Db;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Data.Common;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    public partial class No1DataGrid : UserControl, ISupportInitialize, IManagement
    {

        /// <summary>
        /// NoInlining keeps this as its own call frame; the five arguments pass to
        /// CreateQuickAddColumn unchanged and in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ForwardToHelper(object c, int e, int g, bool i, bool j) => 
            CreateQuickAddColumn(c, e, g, i, j);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Pause(int c)
        {
            // Blocks the calling thread for c milliseconds, so on the UI thread the grid stops
            // repainting meanwhile; 0 only yields the time slice, -1 waits forever and other
            // negatives throw ArgumentOutOfRangeException.
            System.Threading.Thread.Sleep(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAlwaysLoad(object c) => ((No1GridColumn) c).AlwaysLoad;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDatabaseCommand(object c, object e) => ((Database) c).GetCommand((string) e);

        /// <summary>
        /// Null elements count as empty strings, so the array a, null, b joins to ab.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c) => 
            string.Concat((string[]) c);

        /// <summary>
        /// The command argument must be an FbCommand, such as one obtained through
        /// GetDatabaseCommand.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstRowOfCommand(object c, object e) => ((Database) c).GetFirstRow((FbCommand) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableDescriptionText(object c) => ((STABLEDESCRow) c).DESCRIPTION;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredFunctionId(object c) => ((STABLEDESCRow) c).SFUNCTIONID;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckRoleAccess(int c, RoleMode e) => 
            DbUtils.CanDo(c, e);

        /// <summary>
        /// A table that already belongs to a DataSet cannot be added and makes Add throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTableToCollection(object c, object e) => ((DataTableCollection) c).Add((DataTable) e);

        /// <summary>
        /// Assigning rebinds the grid and rebuilds its rows; null removes the binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object c, object e) => ((DataGridView) c).DataSource = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowNoAccessMessage()
        {
            UiUtils.ShowNoRightsToAccess();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateAddEditForm(object c, object e, object g) => 
            Config.CreateAeForm((string) c, (CustomAeFormHandler) e, (string) g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyManagement(object c, object e) => ((IManagementSupport) c).SetManagement((IManagement) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine() => 
            Environment.NewLine;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedCells(object c) => ((DataGridView) c).SelectedCells;

        /// <summary>
        /// Clear throws InvalidOperationException while the grid has a DataSource, so this suits
        /// only unbound grids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearRows(object c) => ((DataGridViewRowCollection) c).Clear();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsNewRow(object c) => ((DataGridViewRow) c).IsNewRow;

        /// <summary>
        /// The row for new records cannot be removed, which GetIsNewRow lets a caller check first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveRow(object c, object e) => ((DataGridViewRowCollection) c).Remove((DataGridViewRow) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExecuteSql(object c, object e) => ((Database) c).ExecSql((string) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object c) => ((DataGridView) c).SelectedRows;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemEnabled(object c, bool e) => ((ToolStripItem) c).Enabled = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataGridViewSelectionMode GetSelectionMode(object c) => ((DataGridView) c).SelectionMode;

        /// <summary>
        /// An index outside 0 to Count minus 1 throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowAt(object c, int e) => ((DataGridViewSelectedRowCollection) c)[e];

        /// <summary>
        /// ImportRow copies the values and the row state, so an added or modified row keeps that
        /// state in the target table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ImportTableRow(object c, object e) => ((DataTable) c).ImportRow((DataRow) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAllowDuplicate(object c) => ((No1GridColumn) c).AllowDuplicate;

        /// <summary>
        /// RowIndex is -1 when the hit point is on the column headers or outside any row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHitRowIndex(object c) => ((DataGridView.HitTestInfo) c).RowIndex;

        /// <summary>
        /// ColumnIndex is -1 when the hit point is on the row headers or outside any column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHitColumnIndex(object c) => ((DataGridView.HitTestInfo) c).ColumnIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object c, int e) => ((DataGridViewCellCollection) c)[e];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAllowEmpty(object c) => ((No1GridColumn) c).AllowEmpty;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValueHolderValue(object c) => 
            ((ValueDialogs.ValueInputDialog) c).Value;

        /// <summary>
        /// Only leading and trailing whitespace goes, so "  a b " gives "a b"; a null string throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object c) => ((string) c).Trim();

        /// <summary>
        /// Returns the newly created parameter, so the caller can set its value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddParameter(object c, object e, FbDbType g) => 
            ((FbParameterCollection) c).Add((string) e, g);

        /// <summary>
        /// The match is ordinal and case sensitive, and an empty search string always counts as
        /// contained.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringContains(object c, object e) => ((string) c).Contains((string) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectControl(object c) => ((Control) c).Select();

        /// <summary>
        /// ColumnIndex names the column whose cell raised the cancellable event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCancelColumnIndex(object c) => ((DataGridViewCellCancelEventArgs) c).ColumnIndex;
    }
}
