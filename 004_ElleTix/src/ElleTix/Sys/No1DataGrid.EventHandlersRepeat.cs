/*
 * Event handlers for the grid control. They keep the add and delete buttons and the focused-row
 * callback in step with the selection, send user row deletion to DoDelete, and apply a chosen
 * value to the column under the last hit test. The isSelectionSuppressed flag, set and cleared by
 * the pause and resume handlers, decides whether that value filters the loaded data or is written
 * to the database for the selected cells.
 */
using System;
using System.Windows.Forms;
using System.Data;
using FastReport;
using ElleTix.Utils;
using ElleTix.Db;
using ElleTix.Sys.Ts;
using ElleTix.Designer;
using System.ComponentModel;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;

namespace ElleTix.Sys
{
    public partial class No1DataGrid : UserControl, ISupportInitialize, IManagement
    {
        private void updateButtonStates(object c, EventArgs e)
        {
            // The callback gets, in order, whether any cell is selected, the IsGridReadOnly
            // result, and both combined; the delete button uses that combined value.
            if (focusedRowChangedHandler != null)
                focusedRowChangedHandler(dataGridView.SelectedCells.Count > 0, IsGridReadOnly(dataGridView), IsGridReadOnly(dataGridView) && dataGridView.SelectedCells.Count > 0);
            if (addButton != null)
                addButton.Enabled = IsGridReadOnly(dataGridView);
            if (deleteButton != null)
                deleteButton.Enabled = IsGridReadOnly(dataGridView) && dataGridView.SelectedCells.Count > 0;
        }

        private void HandleUserDeletingRow(object c, DataGridViewRowCancelEventArgs e)
        {
            // When isReadOnly is set, the built-in row removal is cancelled and DoDelete(true)
            // runs instead; adding rows is switched off either way.
            if (isReadOnly)
            {
                e.Cancel = true;
                DoDelete(true);
            }
            dataGridView.AllowUserToAddRows = false;
        }

        void UpdateRecordField(string c, DataRow e)
        {
            if (hitTestInfo.ColumnIndex < 0)
            {
                return;
            }
            if (!CheckRoleAccess((int)roleMode, RoleMode.EditNew))
            {
                ShowNoAccessMessage();
                return;
            }

            DataGridViewColumn dataGridViewColumn = dataGridView.Columns[hitTestInfo.ColumnIndex];
            No1GridColumn gridColumn = dataGridViewColumn.Tag as No1GridColumn;

            if (!isSelectionSuppressed)
            {
                string filter;
                // In filter mode, quotes are doubled, so O'Neil gives Field='O''Neil'; an empty
                // value loads with an empty filter.
                if (c.Length != 0)
                    filter = GetColumnDataField(gridColumn).ToString() + "='" + c.Replace("'", "''") + "'";
                else
                    filter = "";
                LoadData(filter);
                return;
            }

            if (dataGridView.SelectedCells.Count == 0)
            {
                return;
            }
            // Only selected cells in the hit-tested column are written, with one UPDATE per row
            // keyed by its ID; then the cell shows the new value.
            foreach (DataGridViewCell dc in dataGridView.SelectedCells)
            {
                if (dc.ColumnIndex != dataGridViewColumn.Index) continue;
                DataRowView rowView = dataGridView.Rows[dc.RowIndex].DataBoundItem as DataRowView;
                string sql = "UPDATE \"" + currentKey.ToString() + "\" SET \"" + GetColumnDataField(gridColumn).ToString() + "\" = '" + c.Replace("'", "''")
                    + "' WHERE ID = '" + rowView.Row["ID"].ToString().Replace("'", "''") + "'";
                ExecuteSql(Config.Db, sql);
                dc.Value = c;
            }
        }

        private void ResumeSelectionTracking(object c, EventArgs e)
        {
            isSelectionSuppressed = false;
        }

        private void PauseSelectionTracking(object c, EventArgs e)
        {
            isSelectionSuppressed = true;
        }

        private void RebuildComboMenuColumns(object c, EventArgs e)
        {
            // Data is refreshed first; any column whose view column is not a
            // DataGridViewComboMenuColumn is skipped.
            RefreshData();
            foreach (No1GridColumn col in Columns)
            {
                if (GetColumnType(col) != GridColumnType.ComboMenu) continue;
                DataGridViewComboMenuColumn m = GetGridColumnViewColumn(col) as DataGridViewComboMenuColumn;
                if (m == null) continue;
                RefreshComboMenuColumn(m);
            }
        }
    }
}
