/*
 * Handles the quick-add grid's clipboard and row tools: it pastes tab-separated text into cells,
 * adds blank rows to the bound DataTable, deletes selected rows and styles rows that carry an
 * error flag. UpdateSelectionState enables obowaiWmQl only while exactly one row is selected, and
 * Ctrl+V in the grid clicks obowaiWmQl only while it is enabled. CountPastedLines writes the
 * clipboard's line count into rowCountBox, which is the box GenerateRows reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys;

namespace App.QuickAdd;

internal partial class QuickAddForm : No1Form
{
    private void PasteCells()
    {
        try
        {
            // Maps display position to column index for visible columns only, so pasted cell i
            // goes to the i-th visible column in on-screen order; for example, visible columns at
            // display 0, 2 and 5 receive cells 0, 1 and 2.
            var sortedList = new SortedList<int, int>();
            foreach (DataGridViewColumn item in dataSource.Columns)
                if (item.Visible)
                    sortedList.Add(item.DisplayIndex, item.Index);

            //Read clipboard
            var content = Clipboard.GetText();

            //Split clipboard to lines
            var lines = content.Split('\n');

            //Start at the first selected row
            var rowIndex = dataSource.SelectedRows[0].Index;
            var columnIndex = 1;
            foreach (var line in lines)
            {
                // Stops past the last grid row or at the first empty line, which includes the
                // empty piece after a trailing newline; an empty line in the middle also ends the
                // paste.
                if (rowIndex >= dataSource.Rows.Count || line.Length == 0)
                    break;
                var cells = line.Split('\t');
                for (var i = 0; i < cells.Length; i++)
                {
                    // Cells beyond the visible columns are dropped: with three visible columns,
                    // "a\tb\tc\td" writes only a, b and c.
                    if (columnIndex + i - 1 >= Math.Min(dataSource.ColumnCount, sortedList.Count)) break;
                    var dataGridViewCell = dataSource.Rows[rowIndex].Cells[sortedList.Values[columnIndex + i - 1]];
                    // Removes the \r that \r\n line endings leave after splitting on \n.
                    cells[i] = cells[i].Replace("\r", "");
                    if (dataGridViewCell.Value != null && dataGridViewCell.Value.ToString() == cells[i]) continue;
                    var column = dataSource.Columns[dataGridViewCell.ColumnIndex];
                    if (GetColumnType(column.Tag as No1GridColumn) == GridColumnType.ComboMenu)
                    {
                        var comboC = column as DataGridViewComboMenuColumn;
                        // Combo cells get the id that matches the pasted display text; unknown
                        // text clears the cell and marks it light blue.
                        var id = (string)LookupIdByDisplay(comboC, cells[i]);
                        if (id == null)
                        {
                            dataGridViewCell.Value = "";
                            dataGridViewCell.Style.BackColor = Color.LightBlue;
                        }
                        else
                            dataGridViewCell.Value = id;
                    }
                    else
                    {
                        // Text that cannot be converted to the cell's value type throws
                        // FormatException, which is caught below; cells written earlier in the
                        // paste keep their new values.
                        dataGridViewCell.Value = Convert.ChangeType(cells[i], dataGridViewCell.ValueType);
                    }

                    // Making the cell current and flagging it dirty marks the change as a pending
                    // edit on the grid.
                    dataSource.CurrentCell = dataGridViewCell;
                    dataSource.NotifyCurrentCellDirty(true);
                }

                rowIndex++;
            }
        }
        catch (FormatException)
        {
            ShowMessage("The data you pasted is in the wrong format for the cell");
        }
    }

    private void OnPasteClick(object sender, EventArgs e)
    {
        PasteCells();
    }

    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.V && e.Control && obowaiWmQl.Enabled)
            obowaiWmQl.PerformClick();
    }

    private void UpdateSelectionState(object sender, EventArgs e)
    {
        obowaiWmQl.Enabled = dataSource.SelectedRows.Count == 1;
        hasRowSelection.Enabled = (dataSource.SelectedRows.Count > 0);
    }

    private void GenerateRows(object sender, EventArgs e)
    {
        int num;
        // Accepts only 1 to 9999 rows; otherwise it shows the message and selects the box text so
        // it can be retyped.
        if (!int.TryParse(rowCountBox.Text, out num) || num <= 0 || num >= 10000)
        {
            ShowErrorMessage("Số dòng phải nằm trong khoảng từ 1 đến 9999");
            rowCountBox.Select();
            rowCountBox.SelectAll();
            return;
        }

        var dataTable = dataSource.DataSource as DataTable;
        for (var num2 = 0; num2 < num; num2++)
        {
            var dataRow = dataTable.NewRow();
            dataTable.Rows.Add(dataRow);
        }

        dataSource.Refresh();
    }

    private void DeleteSelectedRows(object sender, EventArgs e)
    {
        foreach (DataGridViewRow row in dataSource.SelectedRows)
            dataSource.Rows.Remove(row);
    }

    private void CountPastedLines(object sender, EventArgs e)
    {
        try
        {
            var text = Clipboard.GetText();
            // Blank lines are dropped, so "a\r\nb\r\n" gives 2; an empty clipboard gives 1, and
            // any exception leaves the box unchanged.
            var array = text.Split(new char[]
            {
                '\r',
                '\n'
            }, StringSplitOptions.RemoveEmptyEntries);
            this.rowCountBox.Text = array.Length == 0 ? "1" : array.Length.ToString();
        }
        catch
        {
        }
    }

    private void FormatErrorCell(object sender, DataGridViewCellFormattingEventArgs e)
    {
        var dataGridViewCell = dataSource.CurrentCell;
        // Gives the current cell its own selection colour.
        if (dataGridViewCell != null && e.RowIndex == dataGridViewCell.RowIndex && e.ColumnIndex == dataGridViewCell.ColumnIndex)
            e.CellStyle.SelectionBackColor = Color.FromArgb(184, 106, 55);

        try
        {
            // Rows whose SYSTEM_ERROR value is true get a pink background; the new row, a null
            // value or any exception leaves the style unchanged.
            if (dataSource.Rows[e.RowIndex].IsNewRow) return;
            var dataRow = (dataSource.Rows[e.RowIndex].DataBoundItem as DataRowView).Row;
            if (dataRow.IsNull("SYSTEM_ERROR")) return;
            if (Convert.ToBoolean(dataRow["SYSTEM_ERROR"]))
                e.CellStyle.BackColor = Color.LightPink;
        }
        catch
        {
        }
    }

    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        // Closing is refused while closingState is visible.
        e.Cancel = closingState.Visible;
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
    }

    private void OnFormShown(object sender, EventArgs e)
    {
    }
}
