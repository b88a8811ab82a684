/*
 * Keeps toolbar buttons and context menu items in step with the grid's read-only state and
 * selection, and acts on clicks in combo-menu column menus. The context menu handler stores its
 * hit-test result in hitTestInfo, and the later combo menu click handler reads it to know which
 * column was targeted. The isSuppressed flag, set by SuspendEvents and cleared by ResumeEvents,
 * decides whether a combo menu click filters the grid through LoadData or writes the chosen value
 * to the database for the selected cells.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    public partial class No1DataGrid : UserControl, ISupportInitialize, IManagement
    {
        #region Event Handlers

        void UpdateToolbarState(object sender, EventArgs e)
        {
            if (this.focusedRowChanged != null)
            {
                // Passes the listener whether any cell is selected, whether the grid is read-only,
                // and whether both hold; the last matches the delete button's rule.
                this.focusedRowChanged(this.dataGridView.SelectedCells.Count > 0, this.dataGridView.ReadOnly, this.dataGridView.ReadOnly && this.dataGridView.SelectedCells.Count > 0);
            }
            if (this.addButton != null)
            {
                // Add needs only a read-only grid; delete needs a read-only grid and a selection.
                this.addButton.Enabled = this.dataGridView.ReadOnly;
            }
            if (this.deleteButton != null)
            {
                this.deleteButton.Enabled = this.dataGridView.ReadOnly && this.dataGridView.SelectedCells.Count > 0;
            }
        }

        void OnUserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // When locked, the grid's own row removal is cancelled and deletion goes through
            // DoDelete instead; either way the new-row placeholder is switched off afterwards.
            if (this.isLocked)
            {
                e.Cancel = true;
                this.DoDelete(true);
            }
            this.dataGridView.AllowUserToAddRows = false;
        }

        void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            // MousePosition is in screen coordinates, so it is converted to grid coordinates
            // before hit testing; the result is kept for UpdateDataOnComboMenuItemClicked, which
            // runs after the menu opens.
            Point point = this.dataGridView.PointToClient(Control.MousePosition);
            this.hitTestInfo = this.dataGridView.HitTest(point.X, point.Y);
            if (this.hitTestInfo.RowIndex >= 0 && this.hitTestInfo.ColumnIndex >= 0)
            {
                // Right-clicking an unselected row moves the current cell there, so the
                // SelectedRow passed to contextMenuShowing is the clicked row; an existing
                // selection under the pointer is left intact.
                if (!this.dataGridView.Rows[this.hitTestInfo.RowIndex].Selected)
                {
                    this.dataGridView.CurrentCell = this.dataGridView.Rows[this.hitTestInfo.RowIndex].Cells[this.hitTestInfo.ColumnIndex];
                }
            }
            if (this.contextMenuShowing != null)
            {
                this.contextMenuShowing(this.contextMenu, this.SelectedRow);
            }
            // Row-level items need a real cell, but filtering needs only a column, so a click on a
            // column header (row index -1) still enables it.
            this.setValueMenuItem.Enabled = this.hitTestInfo.ColumnIndex >= 0 && this.hitTestInfo.RowIndex >= 0;
            this.filterMenuItem.Enabled = this.hitTestInfo.ColumnIndex >= 0;
            this.setMenuItem.Enabled = this.setValueMenuItem.Enabled;
            this.deleteMenuItem.Enabled = this.setValueMenuItem.Enabled;
            // The item name is looked up once from the table description and cached for later
            // openings.
            if (this.itemName == "" && this.tableConfig != null)
            {
                this.itemName = (string)GetStableDescriptionText(GetTableDescription(this.tableConfig.ToString()));
            }
            TableAddEditConfig config = Config.GetTableConfig(this.tableConfig.ToString());
            this.addMenuItem.Text = "Thêm " + this.itemName;
            this.clearMenuItem.Enabled = this.setValueMenuItem.Enabled;
            this.editMenuItem.Enabled = this.setValueMenuItem.Enabled;
            if (this.hitTestInfo.ColumnIndex < 0)
            {
                this.setValueMenuItem.DropDown = null;
                this.filterMenuItem.DropDown = null;
                this.setValueMenuItem.Text = "Đặt giá trị";
            }
            else
            {
                DataGridViewColumn dataGridViewColumn = this.dataGridView.Columns[this.hitTestInfo.ColumnIndex];
                No1GridColumn col = dataGridViewColumn.Tag as No1GridColumn;
                // A column without a No1GridColumn tag ends the handler here, leaving menu texts
                // from the previous opening and skipping UpdateMenuItemState.
                if (col == null)
                    return;
                if (col.Type == GridColumnType.ComboMenu && GetGridColumnViewColumn(col) is DataGridViewComboMenuColumn)
                {
                    DataGridViewComboMenuColumn column = GetGridColumnViewColumn(col) as DataGridViewComboMenuColumn;
                    this.setValueMenuItem.DropDown = GetComboColumnContextMenu(column);
                    this.filterMenuItem.DropDown = GetComboColumnContextMenu(column);
                    column.InternalProcess = false;
                    // Subscribing only when no handler is present keeps one click from running the
                    // update several times after repeated openings.
                    if (!HasMenuItemClickedHandler(column))
                    {
                        column.OnMenuItemClicked += new DataGridViewComboMenuColumn.OnMenuItemClickedHandler(UpdateDataOnComboMenuItemClicked);
                    }
                }
                else
                {
                    this.setValueMenuItem.DropDown = null;
                    this.filterMenuItem.DropDown = null;
                }
                this.setValueMenuItem.Text = "Đặt " + col.HeaderText;
                this.filterMenuItem.Text = "Lọc " + col.HeaderText;
            }
            this.UpdateMenuItemState(this.removeMenuItem);
        }

        void UpdateDataOnComboMenuItemClicked(string value, DataRow selectedRow)
        {
            // A last hit test outside any column makes the click do nothing.
            if (this.hitTestInfo.ColumnIndex < 0)
                return;
            if (!HasRoleRight((int)this.currentRole, RoleMode.EditNew))
            {
                ShowNoAccessRightsMessage();
                return;
            }
            DataGridViewColumn dataGridViewColumn = this.dataGridView.Columns[this.hitTestInfo.ColumnIndex];
            No1GridColumn column = dataGridViewColumn.Tag as No1GridColumn;
            // Outside suspension the choice filters the grid: value O'Neil gives Field='O''Neil'
            // with the quote doubled, and an empty value reloads with no filter.
            if (!this.isSuppressed)
            {
                string filter;
                if (value.Length != 0)
                {
                    filter = GetColumnDataField(column).ToString() + "='" + value.Replace("'", "''") + "'";
                }
                else
                {
                    filter = "";
                }
                this.LoadData(filter);
                return;
            }
            DataGridViewSelectedCellCollection cells = this.dataGridView.SelectedCells;
            if (cells.Count == 0)
                return;
            foreach (DataGridViewCell cell in cells)
            {
                // Only selected cells in the clicked column are written, each by its row's ID,
                // e.g. UPDATE "T" SET "F" = 'v' WHERE ID = '7'; the cell value is then set so the
                // grid matches without a reload.
                if (cell.ColumnIndex != dataGridViewColumn.Index)
                    continue;
                DataRowView row = this.dataGridView.Rows[cell.RowIndex].DataBoundItem as DataRowView;
                string updateSql = string.Concat(new string[]
                    {"UPDATE \"",
                        this.tableConfig.ToString(),
                        "\" SET \"",
                        GetColumnDataField(column).ToString(),
                        "\" = '",
                        value.Replace("'", "''"),
                        "' WHERE ID = '",
                        row.Row["ID"].ToString().Replace("'", "''"),
                        "'"});
                ExecuteSqlText(Config.DbAccess, updateSql);
                cell.Value = value;
            }
        }

        void ResumeEvents(object sender, EventArgs e)
        {
            this.isSuppressed = false;
        }

        void SuspendEvents(object sender, EventArgs e)
        {
            this.isSuppressed = true;
        }

        void RebuildColumnMenus(object sender, EventArgs e)
        {
            // Data is refreshed first; non-combo columns and those whose view column is not a
            // DataGridViewComboMenuColumn are skipped.
            this.RefreshData();
            foreach (No1GridColumn column in this.Columns)
            {
                if (column.Type != GridColumnType.ComboMenu)
                    continue;
                DataGridViewComboMenuColumn comboColumn = GetGridColumnViewColumn(column) as DataGridViewComboMenuColumn;
                if (comboColumn != null)
                {
                    RefreshComboMenuColumn(comboColumn);
                }
            }
        }

        #endregion
    }
}
