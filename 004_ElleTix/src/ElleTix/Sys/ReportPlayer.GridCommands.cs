/*
 * Handles three grid commands of the report player: exporting the grid to an Excel workbook,
 * selecting every non-fixed row, and auto-sizing over the current selection. The export builds an
 * Aspose.Cells workbook in two passes. First, the items in measuredCells become floating text
 * boxes inside sheet row 0. Then each grid cell is written one sheet row lower, with its font,
 * alignment, back color and wrapping copied from its view, and its spans turned into merged
 * regions. A list of visited positions stops cells covered by a span from being written twice.
 */
using FastReport;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Aspose.Cells;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;
using Style = Aspose.Cells.Style;

namespace ElleTix.Sys
{
    public partial class ReportPlayer: UserControl
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExportToExcelClick(object c, System.EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel 2007 file (*.xlsx)|*.xlsx|Excel 2003 file (*.csv)|*.csv";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            var workbook = new Workbook();
            var sheet = (Worksheet)workbook.Worksheets[0];

            // Row 0 must be tall enough for the lowest measured item; e.g. items with Top 10 and
            // Height 20, and with Top 5 and Height 40, give 45.
            int headerHeight = 0;
            foreach (var item in measuredCells)
                headerHeight = Math.Max(headerHeight, item.Top + item.Height);

            // Grid column widths are divided by 7.3 for the sheet, so a width of 73 becomes 10.
            for (int col = 0; col < ReportGrid.ColumnsCount; col++)
                sheet.Cells.Columns[col].Width = ReportGrid.Columns[col].Width / 7.3;
            sheet.Cells.Columns[ReportGrid.ColumnsCount].Width = 1000d;

            var p = sheet.PageSetup;
            // Each grid margin is divided by 24 for the page setup, so 48 becomes 2.
            p.LeftMargin = pageMargins.Left / 24;
            p.RightMargin = pageMargins.Right / 24;
            p.TopMargin = pageMargins.Top / 24;
            p.BottomMargin = pageMargins.Bottom / 24;

            sheet.Cells.Rows[0].Height = headerHeight;

            // Column 0 is made 1000 wide while the text boxes are added and placed, and its scaled
            // width is put back after the loop.
            double firstColumnWidth = sheet.Cells.Columns[0].Width;
            sheet.Cells.Columns[0].Width = 1000d;
            foreach (var item in measuredCells)
            {
                // Each box is created at the top-left corner with the item's size and then moved
                // to the item's Left and Top. If the move throws, the error is swallowed and the
                // box stays at the corner.
                int index = sheet.TextBoxes.Add(0, 0, item.Height, item.Width);
                Aspose.Cells.Drawing.TextBox textBox = (Aspose.Cells.Drawing.TextBox)sheet.TextBoxes[index];
                textBox.Placement = Aspose.Cells.Drawing.PlacementType.MoveAndSize;
                try
                {
                    textBox.Left = item.Left;
                    textBox.Top = item.Top;
                }
                catch
                {
                }

                textBox.LineFormat.IsVisible = false;
                textBox.Text = item.Text;
                // Font and alignment are copied only when the item has a TextSource. Alignment
                // maps Center and Right (or Bottom) and treats any other value as Left (or Top).
                // The font size is cut to an int, so 9.5 becomes 9.
                if (item.TextSource != null)
                {
                    textBox.Font.IsBold = item.TextSource.Font.Bold;
                    textBox.TextHorizontalAlignment = item.TextSource.HorzAlign == HorzAlign.Center
                        ? TextAlignmentType.Center
                        : item.TextSource.HorzAlign == HorzAlign.Right ? TextAlignmentType.Right : TextAlignmentType.Left;
                    textBox.FillFormat.BackColor = Color.Transparent;
                    textBox.Font.Size = (int)item.TextSource.Font.Size;
                    textBox.TextVerticalAlignment = item.TextSource.VertAlign == VertAlign.Center
                        ? TextAlignmentType.Center
                        : item.TextSource.VertAlign == VertAlign.Bottom ? TextAlignmentType.Bottom : TextAlignmentType.Top;
                }
            }
            sheet.Cells.Columns[0].Width = firstColumnWidth;

            int RowFrom, ColFrom;
            SourceGrid.Cells.Cell cell;
            Aspose.Cells.Cell xlsCell;
            Style xlsCellStyle;
            // Holds every grid position already written or covered by a merged span, keyed as row
            // * 100 + column; e.g. row 3, column 7 gives 307.
            List<int> list = new List<int>();
            for (RowFrom = 0; RowFrom < ReportGrid.RowsCount; RowFrom++)
            {
                for (ColFrom = 0; ColFrom < ReportGrid.ColumnsCount; ColFrom++)
                {
                    // A position inside an earlier span's merged block is skipped, so only the
                    // span's top-left cell supplies the value and style.
                    if (list.Contains(RowFrom * 100 + ColFrom))
                        continue;

                    cell = ReportGrid[RowFrom, ColFrom] as SourceGrid.Cells.Cell;
                    int columnSpan = cell.ColumnSpan;
                    int rowSpan = cell.RowSpan;
                    // The sheet row is the grid row plus one, because sheet row 0 holds the text
                    // boxes.
                    xlsCell = sheet.Cells[1 + RowFrom, ColFrom];
                    // The comparison value is written when it is not null; otherwise the cell's
                    // own Value is written.
                    xlsCell.PutValue(GetCompareValue(cell) == null ?
                                        cell.Value :
                                        GetCompareValue(cell));

                    // Cells whose view is a ReportPlayerCell keep the sheet's default style.
                    if (!(cell.View is CellValues.ReportPlayerCell))
                    {
                        xlsCellStyle = xlsCell.GetStyle();
                        xlsCellStyle.Font.DoubleSize = cell.View.Font.Size;
                        xlsCellStyle.Font.IsBold = cell.View.Font.Bold;
                        xlsCellStyle.Font.IsItalic = cell.View.Font.Italic;
                        SetFontName(xlsCellStyle.Font, GetFontName(cell.View.Font));

                        var content = cell.View.TextAlignment;

                        // Every handled case centers the text vertically, whatever its top or
                        // bottom setting. Any alignment not listed leaves the style's alignment
                        // unchanged.
                        switch (content)
                        {
                            case DevAge.Drawing.ContentAlignment.TopLeft:
                            case DevAge.Drawing.ContentAlignment.MiddleLeft:
                            case DevAge.Drawing.ContentAlignment.BottomLeft:
                                xlsCellStyle.VerticalAlignment = TextAlignmentType.Center;
                                xlsCellStyle.HorizontalAlignment = TextAlignmentType.Left;
                                break;
                            case DevAge.Drawing.ContentAlignment.TopCenter:
                            case DevAge.Drawing.ContentAlignment.MiddleCenter:
                            case DevAge.Drawing.ContentAlignment.BottomCenter:
                                xlsCellStyle.VerticalAlignment = TextAlignmentType.Center;
                                xlsCellStyle.HorizontalAlignment = TextAlignmentType.Center;
                                break;
                            case DevAge.Drawing.ContentAlignment.TopRight:
                            case DevAge.Drawing.ContentAlignment.MiddleRight:
                            case DevAge.Drawing.ContentAlignment.BottomRight:
                                xlsCellStyle.VerticalAlignment = TextAlignmentType.Center;
                                xlsCellStyle.HorizontalAlignment = TextAlignmentType.Right;
                                break;
                        }

                        SetStyleBackColor(xlsCellStyle, GetViewBackColor(cell.View));
                        SetStyleWordWrap(xlsCellStyle, GetViewWordWrap(cell.View));
                        xlsCell.SetStyle(xlsCellStyle);
                    }

                    // A merge is made only when the span covers more than one cell; e.g. rowSpan 2
                    // and columnSpan 3 merge a 2 by 3 block starting at sheet row RowFrom + 1.
                    if (columnSpan * rowSpan > 1)
                        sheet.Cells.Merge(RowFrom + 1, ColFrom, rowSpan, columnSpan);

                    // Every position the span covers is marked, including the current one.
                    for (int row = 0; row < rowSpan; row++)
                    {
                        for (int col = 0; col < columnSpan; col++)
                            list.Add((RowFrom + row) * 100 + (ColFrom + col));
                    }
                }
            }

            try
            {
                // If saving fails, the message is shown and the method returns without offering to
                // open the file.
                workbook.Save(saveFileDialog.FileName);
            }
            catch (Exception ex)
            {
                ShowWarningMessage(ex.Message);
                return;
            }

            // Asks whether to open the exported file, and opens it only on Yes.
            if (ShowQuestionMessage("Bạn có muốn mở file đã xuất không?") == DialogResult.Yes)
                OpenFile(saveFileDialog.FileName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectAllRows(object c, System.EventArgs e)
        {
            // The range starts at the first non-fixed row and spans all remaining rows and all
            // columns; e.g. with 2 fixed rows out of 10, rows 2 to 9 are selected.
            ReportGrid.Selection.SelectRange(SourceGrid.Range.From(new Position(ReportGrid.FixedRows, 0), ReportGrid.RowsCount - ReportGrid.FixedRows, ReportGrid.ColumnsCount), true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AutoSizeColumns(object c, System.EventArgs e)
        {
            // Only the currently selected region is passed to AutoSizeRegion.
            AutoSizeRegion(ReportGrid, ReportGrid.Selection.GetSelectionRegion());
        }
    }
}
