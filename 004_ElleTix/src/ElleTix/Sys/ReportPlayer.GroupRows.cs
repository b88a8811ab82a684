/*
 * Builds report display rows in ReportGrid from FastReport bands. A table object becomes one grid
 * row per table row, with merged-cell tracking, optional drill-down links, and running totals
 * updated for each data row. A summary band's text objects are drawn together in one full-width
 * custom-drawn row. Helpers strip a prefix from total expressions and add a hidden, diacritic-free
 * concatenated column for text filtering. AddGroupRows sets the shared fields currentColumnIndex
 * and hideEmptyRows, which other members read during rendering.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CellValues;
using FastReport;
using FastReport.Data;
using FastReport.Table;
using ElleTix.Utils;
using ElleTix.Sys.Ts;
using ReportDrawing;
using SourceGrid;
using AutoSizeMode = SourceGrid.AutoSizeMode;
using Cell = SourceGrid.Cells.Cell;

namespace ElleTix.Sys
{
    public partial class ReportPlayer : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillSummaryBand(ReportSummaryBand reportGroupHeaderBand)
        {
            List<ReportItemRenderer> list = null;
            // The band height minus the heights of its tables becomes the summary row height; for
            // example, a 120-high band holding a 40-high table gives an 80-high row.
            var height = (int) reportGroupHeaderBand.Height;
            var tableHeight = 0;
            foreach (object obj2 in reportGroupHeaderBand.ChildObjects)
            {
                if (!(obj2 is TableObject))
                {
                    continue;
                }
                // Each table is emitted as separate header rows before the summary row, so it is
                // excluded from the custom-drawn area.
                AddGroupRows(null, (obj2 as TableObject), -1, RowType.Header, null, "");
                // Only the last table's height is kept, and text objects are shifted by it below.
                tableHeight = (int) (obj2 as TableObject).Height;
                height -= tableHeight;
            }
            using (var graphics = Graphics.FromHwnd(Handle))
            {
                foreach (object current in reportGroupHeaderBand.ChildObjects)
                {
                    if (!(current is TextObject))
                    {
                        continue;
                    }
                    // The list is created lazily, so a band without text objects adds no summary
                    // row because of the early return below.
                    if (list == null)
                    {
                        list = new List<ReportItemRenderer>();
                    }
                    object value = null;
                    var textObject = current as TextObject;
                    var renderer = new ReportItemRenderer(graphics, textObject,
                        CalculateText(ActiveReport, textObject, textObject.Text, null, -1, ref value));
                    // Renderer positions come from band coordinates, and the table area has
                    // already become its own grid rows, so text is moved up by that height.
                    renderer.Top -= tableHeight;
                    list.Add(renderer);
                }
            }
            if (list == null)
            {
                return;
            }
            // The grid grows by one row, and that new last row receives the summary cell.
            ReportGrid.Redim(ReportGrid.RowsCount + 1, ReportGrid.ColumnsCount);
            var cellView = new ReportPlayerCell(list, this);
            var cell = new Cell();
            // Spanning every column lets a single ReportPlayerCell view draw all renderers across
            // the row.
            cell.ColumnSpan = ReportGrid.ColumnsCount;
            cell.View = cellView;
            ReportGrid[ReportGrid.Rows.Count - 1, 0] = cell;
            ((GridRow) ReportGrid[ReportGrid.Rows.Count - 1, 0].Row).RowType = RowType.Summary;
            // Auto-sizing is turned off so the computed height is not overridden.
            ReportGrid.Rows[ReportGrid.RowsCount - 1].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            ReportGrid.Rows[ReportGrid.RowsCount - 1].Height = height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ExtractColumnName(string value)
        {
            // Takes the text after the first dot and drops a trailing bracket; for example,
            // "[Orders.Amount]" gives "Amount". Input without a dot yields an empty string.
            var num1 = value.IndexOf(".");
            var text1 = "";
            if (num1 >= 0)
            {
                value = value.Substring(num1 + 1);
                if (value.EndsWith("]"))
                {
                    value = value.Substring(0, (value.Length - 1));
                }
                text1 = value;
            }
            return text1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildFilterColumn(DataTable dataTable)
        {
            // Runs only when filter text exists and the column is absent, so each table is
            // processed at most once.
            if (filterText.Length <= 0 || dataTable.Columns["_FILTERCOLUMN"] != null)
            {
                return;
            }
            dataTable.Columns.Add("_FILTERCOLUMN", typeof(string));
            foreach (DataRow item in dataTable.Rows)
            {
                // The separator keeps values from adjacent columns from running together into
                // false matches.
                string str2 = "!@!##";
                string str3 = "";
                foreach (var name in PendingNames)
                {
                    if (str3.Length > 0)
                    {
                        str3 = str3 + str2;
                    }
                    str3 = str3 + item[name].ToString();
                }
                str3 = (string) RemoveDiacritics(str3);
                // When this setting is on, spaces are removed so matching ignores spacing.
                if (MiraRix.LocDuLieuBoKhoangTrang)
                {
                    str3 = str3.Replace(" ", "");
                }
                item["_FILTERCOLUMN"] = str3;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddGroupRows(DataRow item, TableObject table,
            int lastechelon, RowType rowType, DataBand dataBand, string groupValue)
        {
            try
            {
                // Empty rows are hidden only while the first row type is being built.
                hideEmptyRows = rowType == RowType.First;
                // Holds keys of the form row*100+column for table positions already covered by a
                // span, so covered cells are skipped. Keys stay distinct only while fewer than 100
                // columns are used.
                var what = new List<int>();
                var rowsCount = ReportGrid.RowsCount;
                ReportGrid.Redim(ReportGrid.RowsCount + table.RowCount, ReportGrid.ColumnsCount);
                for (var num2 = 0; num2 < table.RowCount; num2++)
                {
                    var row = ReportGrid.Rows[num2 + rowsCount];
                    row.GroupValue = groupValue;
                    row.RowType = rowType;
                    row.Row = item;
                    for (var num3 = 0; num3 < table.ColumnCount; num3++)
                    {
                        var num = (num2 * 100) + num3;
                        if (what.Contains(num))
                        {
                            continue;
                        }
                        var cell = table[num3, num2];
                        object value = null;
                        // CalculateText and related calls read currentColumnIndex, so it must be
                        // set before each evaluation.
                        currentColumnIndex = num3;
                        string text1 = CalculateText(ActiveReport, cell, cell.Text, item,
                            lastechelon, ref value);
                        var flag = false;
                        if (IReportFilter != null)
                        {
                            // A cell becomes a clickable link, with the drill controller attached
                            // and its source cell stored in Tag, when InvokeLinkRequest accepts
                            // its text.
                            if (InvokeLinkRequest(IReportFilter, cell.Text, row))
                            {
                                flag = true;
                            }
                        }
                        var cell2 = flag
                            ? new SourceGrid.Cells.Link(text1)
                            : new Cell(text1);
                        SetCellCompareValue(cell2, value);
                        var numSpanStyleView = GetNumSpanStyleView(item, cell, table, flag);
                        if (flag)
                        {
                            cell2.AddController(drillButton);
                            cell2.Tag = cell;
                        }
                        // The table's span is scaled to the grid width with integer division; for
                        // example, a 12-column grid, a 4-column table and ColSpan 1 give 3.
                        cell2.ColumnSpan = (ReportGrid.ColumnsCount * cell.ColSpan / table.ColumnCount);
                        cell2.RowSpan = cell.RowSpan;
                        cell2.View = numSpanStyleView;
                        ReportGrid[rowsCount + num2, num3] = cell2;
                        for (var num5 = 0; num5 < cell2.RowSpan; num5++)
                        {
                            for (var num6 = 0; num6 < cell2.ColumnSpan; num6++)
                            {
                                what.Add(((num2 + num5) * 100) + (num3 + num6));
                            }
                        }
                    }
                    row.AutoSizeMode = SourceGrid.AutoSizeMode.EnableStretch | SourceGrid.AutoSizeMode.MinimumSize;
                }
                // Totals are accumulated only for data rows, meaning calls that pass a band, and
                // only for totals evaluated by that band.
                if (dataBand != null)
                {
                    foreach (Total current in ActiveReport.Dictionary.Totals)
                    {
                        if (current.Evaluator != dataBand)
                        {
                            continue;
                        }
                        var str2 = ExtractColumnName(current.Expression);
                        // Totals whose extracted column is missing from the row's table are
                        // skipped.
                        if (item.Table.Columns[str2] == null)
                        {
                            continue;
                        }
                        // For CountDistinct, the row's value replaces the stored total; other
                        // total types add the row's value to it.
                        if (current.TotalType == TotalType.CountDistinct)
                        {
                            SetTotalDecimalValue(current, ToDecimal(item[str2]));
                        }
                        else
                        {
                            SetTotalDecimalValue(current, GetTotalDecValue(current) + ToDecimal(item[str2]));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are shown as a warning rather than rethrown, and any rows already added
                // stay in the grid.
                ShowWarningMessage(ex.Message);
            }
        }
    }
}
