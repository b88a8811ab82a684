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
            if (focusedRowChangedHandler != null)
                focusedRowChangedHandler(dataGridView.SelectedCells.Count > 0, IsGridReadOnly(dataGridView), IsGridReadOnly(dataGridView) && dataGridView.SelectedCells.Count > 0);
            if (addButton != null)
                addButton.Enabled = IsGridReadOnly(dataGridView) && dataGridView.SelectedCells.Count > 0;
            if (deleteButton != null)
                deleteButton.Enabled = IsGridReadOnly(dataGridView);
        }

        private void HandleUserDeletingRow(object c, DataGridViewRowCancelEventArgs e)
        {
            // In read-only mode the grid's own row removal is cancelled and DoDelete handles the
            // delete instead.
            if (isReadOnly)
            {
                e.Cancel = true;
                DoDelete(true);
            }
            dataGridView.AllowUserToAddRows = false;
        }

        private void OnContextMenuOpening(object c, System.ComponentModel.CancelEventArgs e)
        {
            Point p = System.Windows.Forms.Cursor.Position;
            p = dataGridView.PointToClient(p);
            hitTestInfo = dataGridView.HitTest(p.X, p.Y);

            // A right-click on an unselected row moves the current cell there first, so the menu
            // acts on the row under the cursor; a click inside an existing selection keeps that
            // selection.
            if (hitTestInfo.RowIndex >= 0 && hitTestInfo.ColumnIndex >= 0
                && !dataGridView.Rows[hitTestInfo.RowIndex].Selected)
            {
                dataGridView.CurrentCell = dataGridView.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex];
            }
            if (jlir6srAqg != null)
                jlir6srAqg(rowContextMenu, SelectedRow);

            zONrICogc2.Enabled = hitTestInfo.ColumnIndex >= 0 && hitTestInfo.RowIndex >= 0;
            filterMenuItem.Enabled = hitTestInfo.ColumnIndex >= 0;
            deleteMenuItem.Enabled = zONrICogc2.Enabled;
            copyMenuItem.Enabled = zONrICogc2.Enabled;

            // The table caption is looked up once and kept, so later openings reuse the stored
            // name.
            if (this.tableName == "" && this.currentKey != null)
                this.tableName = (string)GetTableDescriptionText(GetTableDescription(this.currentKey.ToString()));
            TableAddEditConfig TableEditConf = (TableAddEditConfig)Config.GetConfig(this.currentKey.ToString());

            addMenuItem.Text = "Thêm " + tableName;
            editMenuItem.Enabled = zONrICogc2.Enabled;
            clearMenuItem.Enabled = zONrICogc2.Enabled;

            // A click outside any column clears both dropdowns so no stale column menu stays
            // attached.
            if (hitTestInfo.ColumnIndex < 0)
            {
                zONrICogc2.DropDown = null;
                filterMenuItem.DropDown = null;
                zONrICogc2.Text = "Đặt giá trị";
            }
            else
            {
                DataGridViewColumn dataGridViewColumn = dataGridView.Columns[hitTestInfo.ColumnIndex];
                No1GridColumn col = dataGridViewColumn.Tag as No1GridColumn;
                // Without a grid column descriptor the method returns here, leaving the item texts
                // and dropdowns as the previous opening set them.
                if (col == null)
                    return;

                if (GetColumnType(col) == GridColumnType.ComboMenu && GetGridColumnViewColumn(col) is DataGridViewComboMenuColumn)
                {
                    DataGridViewComboMenuColumn m = GetGridColumnViewColumn(col) as DataGridViewComboMenuColumn;
                    zONrICogc2.DropDown = GetColumnContextMenu(m);
                    filterMenuItem.DropDown = GetColumnContextMenu(m);
                    m.InternalProcess = false;
                    // The handler is attached only when none is present, so reopening the menu
                    // over the same column does not make one pick run UpdateRecordField several
                    // times.
                    if (!HasMenuItemClickedHandlers(m))
                        AddMenuItemClickedHandler(m, new DataGridViewComboMenuColumn.OnMenuItemClickedHandler(UpdateRecordField));
                }
                else
                {
                    zONrICogc2.DropDown = null;
                    filterMenuItem.DropDown = null;
                }
                zONrICogc2.Text = "Đặt " + GetColumnCaption(col);
                filterMenuItem.Text = "Lọc " + GetColumnCaption(col);
            }
            BEEX13mTIi(refreshMenuItem);
        }

        /// <summary>
        /// Handles a pick from a combo-menu column's dropdown. While selection tracking is not
        /// paused it filters the grid by the picked value; while paused it writes that value to
        /// every selected cell in the clicked column.
        /// </summary>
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
                // An empty value yields an empty filter, which reloads the grid without a filter.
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
            foreach (DataGridViewCell dc in dataGridView.SelectedCells)
            {
                // Selected cells in other columns are skipped, so a selection spanning several
                // columns changes only the clicked one.
                if (dc.ColumnIndex != dataGridViewColumn.Index) continue;
                DataRowView rowView = dataGridView.Rows[dc.RowIndex].DataBoundItem as DataRowView;
                // Each selected row gets its own UPDATE keyed on its ID, so a grid of N selected
                // rows in this column runs N statements. Single quotes in the value and the ID are
                // doubled before being placed inside the quoted literals.
                string sql = "UPDATE \"" + currentKey.ToString() + "\" SET \"" + GetColumnDataField(gridColumn).ToString() + "\" = '" + c.Replace("'", "''")
                    + "' WHERE ID = '" + rowView.Row["ID"].ToString().Replace("'", "''") + "'";
                ExecuteSql(Config.fjoJkRrgZjm, sql);
                // The cell is set only after its UPDATE has run, so the grid shows the new value
                // only for rows that were written.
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

        /// <summary>
        /// Reloads the data first, then refreshes every combo-menu column so their menus are built
        /// from the reloaded data.
        /// </summary>
        private void RebuildComboMenuColumns(object c, EventArgs e)
        {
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
