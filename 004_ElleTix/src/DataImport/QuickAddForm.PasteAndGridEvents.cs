/*
 * Writes tab-separated clipboard text into a DataGridView bound to a DataTable, and handles the
 * grid and form events around that paste. Values are placed from the single selected row downward,
 * following the on-screen order of visible columns. Combo-menu columns turn pasted display text
 * into a value member. Ctrl+V goes through the edit menu item, which is enabled only while exactly
 * one row is selected. A row-count box adds blank rows, since the paste fills existing rows only,
 * and rows whose SYSTEM_ERROR field is true are drawn pink.
 */
using ElleTix.Db;
using ElleTix.Designer;
using ElleTix.PluginHelper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using ElleTix.Sys;
using System.Data;
using System.Windows.Forms;
using Aspose.Cells;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DataImport
{
    internal partial class QuickAddForm : ElleTix.Sys.No1Form
    {
        /// <summary>
        /// Chooses between InsertRows and UpdateRows depending on whether a column is currently
        /// being edited.
        /// </summary>
        private bool IsPasteAllowed()
        {
            if (this.editingColumn == null)
            {
                return InsertRows();
            }
            return UpdateRows();
        }

        private void PasteClipboardIntoGrid()
        {
            try
            {
                // Keys by DisplayIndex so pasted values follow what the user sees. For example,
                // visible columns with DisplayIndex 2, 0 and 5 sort as 0, 2, 5, and values[0]
                // lands in the column shown first.
                SortedList<int, int> sortedList = new System.Collections.Generic.SortedList<int, int>();
                foreach (System.Windows.Forms.DataGridViewColumn dataGridViewColumn in this.dataSource.Columns)
                {
                    if (dataGridViewColumn.Visible)
                        sortedList.Add(dataGridViewColumn.DisplayIndex, dataGridViewColumn.Index);
                }
                string text = Clipboard.GetText();
                string[] lines = text.Split('\n');
                // Throws if no row is selected. Ctrl+V only reaches the paste through
                // editMenuItem, which UpdateControlStates enables for exactly one selected row.
                int rowIndex = this.dataSource.SelectedRows[0].Index;
                // With startColumn 1, startColumn + index - 1 equals index, so the first pasted
                // value goes to the first displayed column.
                int startColumn = 1;
                foreach (string line in lines)
                {
                    // No rows are created here. Pasting stops when the grid runs out of rows or at
                    // the first empty line, such as the one after a trailing '\n'.
                    if (rowIndex < this.dataSource.Rows.Count && line.Length > 0)
                    {
                        string[] values = line.Split('\t');
                        for (int index = 0; index < values.Length; ++index)
                        {
                            // Values beyond the last visible column are dropped for that line.
                            if (startColumn + index - 1 < Math.Min(this.dataSource.ColumnCount, sortedList.Count))
                            {
                                System.Windows.Forms.DataGridViewCell cell = this.dataSource.Rows[rowIndex].Cells[sortedList.Values[startColumn + index - 1]];
                                // A cell that already holds the same text is left untouched, so it
                                // is not marked dirty.
                                if (cell.Value != null && cell.Value.ToString() == values[index])
                                    continue;
                                // Splitting on '\n' leaves the '\r' of Windows line endings on the
                                // last value of each line.
                                values[index] = values[index].Replace("\r", "");
                                System.Windows.Forms.DataGridViewColumn column = this.dataSource.Columns[cell.ColumnIndex];
                                // In other column types, Convert.ChangeType throws FormatException
                                // on unconvertible text. This ends the whole paste, but cells
                                // already written keep their new values.
                                if ((column.Tag as ElleTix.Sys.No1GridColumn).ColumnType == ElleTix.Sys.GridColumnType.ComboMenu)
                                {
                                    ElleTix.Sys.DataGridViewComboMenuColumn comboColumn = column as ElleTix.Sys.DataGridViewComboMenuColumn;
                                    string valueMember = comboColumn.GetValueMember(values[index]);
                                    // Text with no matching combo entry blanks the cell and
                                    // highlights it light blue, so the user can find it.
                                    if (valueMember == null)
                                    {
                                        cell.Value = "";
                                        cell.Style.BackColor = System.Drawing.Color.LightBlue;
                                    }
                                    else
                                        cell.Value = valueMember;
                                }
                                else
                                    cell.Value = Convert.ChangeType(values[index], cell.ValueType);
                                // Making the cell current and flagging it dirty treats the value
                                // like a user edit, so the grid commits it.
                                this.dataSource.CurrentCell = cell;
                                this.dataSource.NotifyCurrentCellDirty(true);
                            }
                            else
                                break;
                        }
                        ++rowIndex;
                    }
                    else
                        break;
                }
            }
            catch (FormatException)
            {
                Msg.ShowInfo("The data you pasted is in the wrong format for the cell");
            }
        }

        private void HandleFormLoad(object sender, System.EventArgs e)
        {
        }

        private void HandleGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.V)
            {
                // Routing the shortcut through the menu item applies the same enabled check as a
                // menu click.
                if (e.Control && this.editMenuItem.Enabled)
                {
                    this.editMenuItem.PerformClick();
                }
            }
        }

        private void UpdateControlStates(object sender, System.EventArgs e)
        {
            this.editMenuItem.Enabled = (this.dataSource.SelectedRows.Count == 1);
            this.hasRowsControl.Enabled = (this.dataSource.SelectedRows.Count > 0);
        }

        private void HandlePasteClick(object sender, System.EventArgs e)
        {
            this.PasteClipboardIntoGrid();
        }

        private void HandleRowCountEntered(object sender, System.EventArgs e)
        {
            int num;
            // Accepts only whole numbers from 1 to 9999. Anything else shows the error and
            // reselects the box text for correction.
            if (!int.TryParse(this.rowCountBox.Text, out num) || num <= 0 || num >= 10000)
            {
                Msg.ShowError("Số dòng phải nằm trong khoảng từ 1 đến 9999");
                this.rowCountBox.Select();
                this.rowCountBox.SelectAll();
                return;
            }
            // Rows are added to the bound table, not to the grid, so the grid shows them through
            // data binding.
            DataTable dataTable = this.dataSource.DataSource as DataTable;
            for (int j = 0; j < num; ++j)
            {
                DataRow dataRow = dataTable.NewRow();
                dataTable.Rows.Add(dataRow);
            }
            this.dataSource.Refresh();
        }

        private void HandleRemoveRowsClick(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewRow row in this.dataSource.SelectedRows)
                this.dataSource.Rows.Remove(row);
        }

        private void UpdateLineCount(object sender, System.EventArgs e)
        {
            try
            {
                string text = Clipboard.GetText();
                // Splitting on both '\r' and '\n' and dropping empty entries counts non-empty
                // lines for either line ending. An empty clipboard gives 1. Clipboard errors are
                // ignored and leave the box as it was.
                string[] lines = text.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
                this.rowCountBox.Text = lines.Length == 0 ? "1" : lines.Length.ToString();
            }
            catch
            {
            }
        }

        private void FormatCellValue(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            System.Windows.Forms.DataGridViewCell dataGridViewCell = this.dataSource.CurrentCell;
            // Gives the current cell its own selection color so it stands out within a selected
            // row.
            if (dataGridViewCell != null && e.RowIndex == dataGridViewCell.RowIndex && e.ColumnIndex == dataGridViewCell.ColumnIndex)
                e.CellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(184, 106, 55);
            try
            {
                // The grid's new-row placeholder has no bound DataRowView, so it is skipped.
                if (this.dataSource.Rows[e.RowIndex].IsNewRow)
                    return;
                DataRow dataRow = (this.dataSource.Rows[e.RowIndex].DataBoundItem as System.Data.DataRowView).Row;
                // DBNull is checked first because Convert.ToBoolean throws on it. A table without
                // SYSTEM_ERROR throws too, and the empty catch then leaves the default colors.
                if (dataRow["SYSTEM_ERROR"] != System.DBNull.Value && Convert.ToBoolean(dataRow["SYSTEM_ERROR"]))
                    e.CellStyle.BackColor = System.Drawing.Color.LightPink;
            }
            catch { }
        }

        private void HandleFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing is blocked for as long as closeConfirmation is visible.
            e.Cancel = this.closeConfirmation.Visible;
        }

        private void HandleFormShown(object sender, System.EventArgs e)
        {
        }
    }
}
