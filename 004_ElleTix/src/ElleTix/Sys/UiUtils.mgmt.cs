using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Aspose.Cells;

namespace ElleTix.Sys
{
    public static partial class UiUtils
    {
        /// <summary>Asks for a workbook file and writes the grid's visible columns and rows to it.</summary>
        public static void ExportToExcel(DataGridView grid)
        {
            using (SaveFileDialog d = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx|Excel 97-2003 (*.xls)|*.xls", FileName = "DanhSach.xlsx" })
            {
                if (d.ShowDialog(grid.FindForm()) != DialogResult.OK) return;
                try
                {
                    ExportToExcel(grid, d.FileName);
                    Msg.ShowInfo("Đã xuất dữ liệu ra file " + d.FileName);
                }
                catch (Exception ex) { ProcessException(ex); }
            }
        }

        /// <summary>
        /// Writes the grid to a workbook: the first row holds the captions of the visible columns (in
        /// display order), then one row per grid row with the cell values (numbers and dates as such).
        /// </summary>
        public static void ExportToExcel(DataGridView grid, string fileName)
        {
            Workbook book = new Workbook();
            Cells cells = book.Worksheets[0].Cells;
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn v in grid.Columns) if (v.Visible) columns.Add(v);
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            for (int col = 0; col < columns.Count; col++)
            {
                DataGridViewColumn c = columns[col];
                cells[0, col].PutValue(c.HeaderText);
                Style s = cells[0, col].GetStyle();
                s.Font.IsBold = true;
                cells[0, col].SetStyle(s);
                int r = 1;
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (row.IsNewRow || !row.Visible) continue;
                    object v = row.Cells[c.Index].Value;
                    if (v != null && v != DBNull.Value)
                        cells[r, col].PutValue(v is string || v is DateTime || v is bool || v is IConvertible ? v : row.Cells[c.Index].FormattedValue);
                    r++;
                }
            }
            book.Save(fileName);
        }
    }
}
