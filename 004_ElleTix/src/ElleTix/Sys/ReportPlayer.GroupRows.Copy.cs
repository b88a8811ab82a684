/*
 * Turns report bands into rows of the viewer's grid. AddSummaryBand sends each table in a summary
 * band through AddTableRows and then draws the band's text objects into one added row that spans
 * the whole grid. AddTableRows appends one grid row per table row and fills cells, turning cells
 * into link cells where HandleLinkRequest accepts them and skipping positions already covered by
 * spans. For data rows it also adds the row's values to the report totals evaluated by the given
 * data band. Both methods grow the shared ReportGrid and read the shared fastReport.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using FastReport;
using FastReport.Data;
using FastReport.Table;
using SourceGrid;
using SourceGrid.Cells;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    public partial class ReportPlayer : System.Windows.Forms.UserControl
    {
        private void AddSummaryBand(ReportSummaryBand band)
        {
            List<ReportDrawing.DrawableReportObject> drawables = null;
            // The height starts as the band height, and each table's height is taken from it. For
            // example, a band of 120 with one table of 40 gives a text row of 80.
            int height = (int)band.Height;
            // This holds the height of the last table seen, and each text drawable is later moved
            // up by that amount.
            int tableHeight = 0;

            foreach (object child in band.Objects)
            {
                TableObject table = child as TableObject;
                if (table == null)
                {
                    continue;
                }
                AddTableRows(null, table, -1, RowType.Summary, null, "");
                tableHeight = (int)table.Height;
                height -= tableHeight;
            }

            // The graphics object comes from this control's handle, is used only to build the
            // drawables, and is disposed after the loop.
            using (Graphics graphics = Graphics.FromHwnd(Handle))
            {
                foreach (object child in band.Objects)
                {
                    TextObject text = child as TextObject;
                    if (text == null)
                    {
                        continue;
                    }
                    if (drawables == null)
                    {
                        drawables = new List<ReportDrawing.DrawableReportObject>();
                    }
                    object value = null;
                    ReportDrawing.DrawableReportObject drawable = new ReportDrawing.DrawableReportObject(graphics, text, wTTJGAGCSkp(fastReport, text, text.Text, null, -1, ref value));
                    drawable.Top -= tableHeight;
                    drawables.Add(drawable);
                }
            }

            // If the band has no text objects, it adds only its table rows and no extra row.
            if (drawables == null)
            {
                return;
            }

            // Adds one row to the grid and puts a single cell at column 0 that spans every column.
            ReportGrid.Redim(ReportGrid.RowsCount + 1, ReportGrid.ColumnsCount);
            ReportCells.ReportPlayerCell view = new ReportCells.ReportPlayerCell(drawables, this);
            Cell cell = new Cell();
            cell.ColumnSpan = ReportGrid.ColumnsCount;
            cell.View = view;
            ReportGrid[ReportGrid.Rows.Count - 1, 0] = cell;
            ((GridRow)GetCellRow(ReportGrid.GetCell(ReportGrid.Rows.Count - 1, 0))).RowType = RowType.Total;

            GridRow lastRow = (GridRow)ReportGrid.Rows[ReportGrid.RowsCount - 1];
            // Autosizing is turned off so that the fixed height set below is kept.
            lastRow.AutoSizeMode = SourceGrid.AutoSizeMode.None;
            lastRow.Height = height;
        }

        /// <summary>
        /// Returns the text after the first dot, without one trailing "]". For example,
        /// "[Orders.Amount]" becomes "Amount", "a.b.c" becomes "b.c", and text with no dot returns
        /// "".
        /// </summary>
        private string GetTotalColumnName(string expression)
        {
            int dotIndex = expression.IndexOf(".");
            if (dotIndex < 0)
            {
                return "";
            }
            expression = expression.Substring(dotIndex + 1);
            if (expression.EndsWith("]"))
            {
                expression = expression.Substring(0, expression.Length - 1);
            }
            return expression;
        }

        /// <summary>
        /// Any exception while adding rows is caught here, shown as a warning, and the method
        /// returns without rethrowing.
        /// </summary>
        private void AddTableRows(DataRow row, TableObject table, int rowIndex, RowType rowType, DataBand dataBand, string groupValue)
        {
            try
            {
                // This field stays set after the call returns.
                isHeaderRow = rowType == RowType.Header;
                List<int> occupiedCells = new List<int>();
                // Row r of the table goes to grid row firstRow + r.
                int firstRow = ReportGrid.RowsCount;
                ReportGrid.Redim(ReportGrid.RowsCount + table.RowCount, ReportGrid.ColumnsCount);

                for (int r = 0; r < table.RowCount; r++)
                {
                    GridRow gridRow = (GridRow)ReportGrid.Rows[r + firstRow];
                    gridRow.GroupValue = groupValue;
                    gridRow.RowType = rowType;
                    gridRow.Row = row;

                    for (int column = 0; column < table.ColumnCount; column++)
                    {
                        // The key joins row and column as r * 100 + column, so row 2, column 3
                        // gives 203.
                        int cellKey = r * 100 + column;
                        // Skips positions already covered by an earlier cell's span, so that the
                        // spanning cell is not overwritten.
                        if (occupiedCells.Contains(cellKey))
                        {
                            continue;
                        }

                        TableCell tableCell = table[column, r];
                        object value = null;
                        qWIJSHrSOOS = column;
                        string text = wTTJGAGCSkp(fastReport, tableCell, tableCell.Text, row, rowIndex, ref value);
                        bool isLink = false;
                        // A cell becomes a link only when reportSource is set and
                        // HandleLinkRequest returns true for the cell's text.
                        if (reportSource != null)
                        {
                            if (HandleLinkRequest(reportSource, tableCell.Text, gridRow))
                            {
                                isLink = true;
                            }
                        }

                        Cell cell = isLink ? new SourceGrid.Cells.Link((object)text) : new Cell((object)text);
                        SetCellCompareValue(cell, value);
                        SourceGrid.Cells.Views.ColumnHeader view = CreateColumnHeader(row, tableCell, table, isLink);
                        if (isLink)
                        {
                            // Link cells get the DrillButton controller, and their Tag keeps the
                            // source TableCell.
                            cell.AddController(DrillButton);
                            cell.Tag = tableCell;
                        }
                        // The table's column span is scaled to grid columns with integer division.
                        // For example, 12 grid columns, 4 table columns and ColSpan 2 give 12 * 2
                        // / 4 = 6.
                        cell.ColumnSpan = ReportGrid.ColumnsCount * tableCell.ColSpan / table.ColumnCount;
                        cell.RowSpan = tableCell.RowSpan;
                        cell.View = view;
                        ReportGrid[r + firstRow, column] = cell;

                        // Records every position the new cell covers, so that later loop steps
                        // skip them.
                        for (int rowOffset = 0; rowOffset < cell.RowSpan; rowOffset++)
                        {
                            for (int columnOffset = 0; columnOffset < cell.ColumnSpan; columnOffset++)
                            {
                                occupiedCells.Add((r + rowOffset) * 100 + (column + columnOffset));
                            }
                        }
                    }

                    gridRow.AutoSizeMode = SourceGrid.AutoSizeMode.EnableAutoSize | SourceGrid.AutoSizeMode.MinimumSize;
                }

                // Totals are updated only when a data band is passed. In that case row is
                // dereferenced, so it must not be null.
                if (dataBand != null)
                {
                    foreach (Total total in fastReport.Dictionary.Totals)
                    {
                        if (total.Evaluator != dataBand)
                        {
                            continue;
                        }
                        string columnName = GetTotalColumnName(total.Expression);
                        // Totals whose column is absent from this row's table are skipped, so
                        // ToDecimal is never called on a missing column.
                        if (row.Table.Columns[columnName] == null)
                        {
                            continue;
                        }
                        // Totals other than CountDistinct add the row's value to the running
                        // value, so a running 10 plus a row value of 5 gives 15. A CountDistinct
                        // total is set to the current row's value.
                        if (total.TotalType != TotalType.CountDistinct)
                        {
                            SetTotalDecValue(total, GetTotalDecValue(total) + ToDecimal(row[columnName]));
                        }
                        else
                        {
                            SetTotalDecValue(total, ToDecimal(row[columnName]));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown as a warning. Rows that Redim has already added stay
                // in the grid.
                ShowWarningMessage(ex.Message);
            }
        }
    }
}
