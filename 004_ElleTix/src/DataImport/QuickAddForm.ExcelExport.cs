/*
 * Handles two grid actions: a choice dialog either imports an Excel file or saves a workbook whose
 * first row holds the grid's column captions, and a second handler deletes rows flagged in
 * SYSTEM_ERROR from the grid's backing table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix.Designer;
using ElleTix.PluginHelper;
using ElleTix.Sys;
using Aspose.Cells;

namespace DataImport
{
    internal partial class QuickAddForm : No1Form
    {
        private void ExportToExcel(object c, EventArgs e)
        {
            ChonFileHayXuatFileMau chonXuat=new ChonFileHayXuatFileMau();
            DialogResult res = chonXuat.ShowDialog();
            // OK hands off to the import and stops; only Ignore or Retry go on to the template
            // export, and any other result cancels.
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                ImportExcelFile();
                return;
            }

            if (res != System.Windows.Forms.DialogResult.Ignore && res != System.Windows.Forms.DialogResult.Retry) return;

            SaveFileDialog dlgSaveExcel = new SaveFileDialog();
            dlgSaveExcel.Filter = "Excel file (*.xls)|*.xls;";
            if (dlgSaveExcel.ShowDialog() != DialogResult.OK) return;

            Workbook wb = new Workbook();

            Worksheet ws = (Worksheet)wb.Worksheets[0];
            int col = 0;

            Cell cell = null;
            foreach (No1GridColumn coll in ((No1DataGrid)dataGrid).Columns)
            {
                // Retry skips columns whose band is hidden, while Ignore writes every column; col
                // advances only for written captions, so they stay contiguous from column 0.
                if (!GetBandVisible(GetColumnGridViewColumn(coll)) && res != DialogResult.Ignore)
                {
                    continue;
                }

                cell = ws.Cells[0, col];
                cell.PutValue(GetColumnCaption(coll));
                col++;
            }

            // A failure to save or open the file is shown as a warning instead of being thrown.
            try
            {
                wb.Save(dlgSaveExcel.FileName);
                if (ShowYesNoMessage("Bạn có muốn mở file đã xuất không?") == DialogResult.Yes)
                {
                    StartProcess(dlgSaveExcel.FileName);
                }
            }
            catch(Exception ex)
            {
                ShowWarningMessage(ex.Message);
            }
        }

        private void RemoveRowsWithErrors(object c, EventArgs e)
        {
            DataTable tbl = GetGridDataSource(dataSource) as DataTable;
            // Walking backward keeps RemoveAt from shifting rows not yet visited.
            for (int i = tbl.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = tbl.Rows[i];
                // DBNull counts as no error, so with flags null, true, false only the second row
                // is removed.
                if (row["SYSTEM_ERROR"] == (object)DBNull.Value)
                {
                    continue;
                }

                if (!ToBool(row["SYSTEM_ERROR"]))
                {
                    continue;
                }

                tbl.Rows.RemoveAt(i);
            }
        }
    }
}
