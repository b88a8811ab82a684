/*
 * Turns a FastReport report into the control's grid and helps reshape table objects.
 * ApplyReportSettings clears the grid and collects system variables, totals and parameters into
 * variableValues. It then walks the first page in order: title, page header, bands, summary. Last,
 * it lays out and sizes the grid and exports when the state is not WinForms. PrepareBands only
 * resets the per-load state and counts grid rows for data and summary bands. CloneTableWithColumns
 * and CopyCell rebuild a table from a chosen set of its columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using FastReport;
using FastReport.Data;
using FastReport.Format;
using FastReport.Table;


namespace ElleTix.Sys
{
    public partial class ReportPlayer : UserControl
    {
        /// <summary>
        /// Replaces sourceTable in its parent band with a new table whose column i is copied from
        /// source column columnIndexes[i]; columns and rows keep their source widths and heights.
        /// The parent must be a BandBase for AddChild to be reached.
        /// </summary>
        private void CloneTableWithColumns(TableObject sourceTable, System.Collections.Generic.List<int> columnIndexes)
        {
            FastReport.Table.TableObject tle = new FastReport.Table.TableObject();
            tle.PrintOn = sourceTable.PrintOn;
            tle.CanGrow = sourceTable.CanGrow;
            tle.CanBreak = sourceTable.CanBreak;
            tle.CanShrink = sourceTable.CanShrink;
            tle.Border = sourceTable.Border;
            tle.Left = sourceTable.Left;
            tle.Top = sourceTable.Top;
            // Column count comes from the index list, not the source, so the new table can be
            // narrower or wider than the original.
            tle.ColumnCount = columnIndexes.Count;
            tle.Height = sourceTable.Height;
            tle.RowCount = sourceTable.RowCount;

            tle.Height = sourceTable.Height;
            for (int hc = 0; hc < sourceTable.RowCount; hc++)
            {
                tle.Rows[hc].Height = sourceTable.Rows[hc].Height;
                tle.Rows[hc].AutoSize = sourceTable.Rows[hc].AutoSize;
            }
            // Only min(source columns, index count) columns get content; with source 3 columns and
            // indexes [0,2], target columns 0 and 1 take source columns 0 and 2.
            for (int customFieldsHashtable = 0; customFieldsHashtable < Math.Min(sourceTable.ColumnCount, columnIndexes.Count); customFieldsHashtable++)
            {
                for (int io = 0; io < sourceTable.RowCount; io++)
                {
                    TableCell sourceCell = sourceTable.Rows[io][columnIndexes[customFieldsHashtable]];
                    // The TableObject indexer takes column first, then row, unlike the
                    // Rows[row][col] access above.
                    TableCell targetCell = tle[customFieldsHashtable, io];
                    CopyCell(sourceCell, targetCell);

                    // When there are more indexes than source columns, the last copied column
                    // spans the rest; with 2 source columns and 4 indexes, the cell in column 1
                    // gets ColSpan 4 - 2 + 1 = 3.
                    if (customFieldsHashtable == sourceTable.ColumnCount - 1 && sourceTable.ColumnCount < columnIndexes.Count)
                    {
                        targetCell.ColSpan = columnIndexes.Count - sourceTable.ColumnCount + 1;
                    }
                    else
                    {
                        targetCell.ColSpan = sourceCell.ColSpan;
                    }
                    // Set once per row with the same value; the result equals setting it once per
                    // column.
                    tle.Columns[customFieldsHashtable].Width = sourceTable.Columns[columnIndexes[customFieldsHashtable]].Width;
                }
            }
            (sourceTable.Parent as FastReport.BandBase).AddChild(tle);
            // The source is deleted only after the clone has joined the band, so the band always
            // holds one of the two.
            sourceTable.Delete();
        }

        /// <summary>
        /// Copies the cell's text, look and name, then appends clones of each source format so the
        /// two cells do not share FormatBase objects.
        /// </summary>
        private void CopyCell(TableCell source, TableCell target)
        {
            target.Text = source.Text;
            target.Font = source.Font;
            target.Name = source.Name;
            target.TextColor = source.TextColor;
            target.HorzAlign = source.HorzAlign;
            target.VertAlign = source.VertAlign;
            target.Border = source.Border;
            target.Format = source.Format;

            // A cell with no Formats collection only gets the plain properties above.
            if (source.Formats == null)
                return;
            foreach (FormatBase format in source.Formats)
                target.Formats.Add(format.Clone());
        }

        static internal int MmToPixels(double value)
        {
            // The int cast truncates toward zero, so any fractional result is dropped rather than
            // rounded.
            return (int)(value * unitScale / 10);
        }

        /// <summary>
        /// Resets the per-load collections and visibleRows, then counts summary rows on the first
        /// page. A group header is handled through its Data band, so grouped and plain data bands
        /// go through the same ProcessDataBand path.
        /// </summary>
        private void PrepareBands()
        {
            cellStates = new System.Collections.Hashtable();
            bandNames = new List<string>();
            visibleRows = 0;

            if (fastReport.Pages.Count <= 0)
                return;

            FastReport.ReportPage page = fastReport.Pages[0] as FastReport.ReportPage;
            foreach (object child in page.ChildObjects)
            {
                if (child is FastReport.GroupHeaderBand)
                {
                    ProcessDataBand((child as FastReport.GroupHeaderBand).Data);
                }
                else if (child is FastReport.DataBand)
                {
                    ProcessDataBand(child as FastReport.DataBand);
                }
                else if (child is FastReport.ReportSummaryBand)
                {
                    // Each table in the summary adds its own row count; any non-table object adds
                    // one more row in total. Two tables of 2 and 3 rows plus a text give 6.
                    bool hasOtherObjects = false;
                    foreach (object summaryObject in (child as FastReport.ReportSummaryBand).ChildObjects)
                    {
                        if (summaryObject is FastReport.Table.TableObject)
                            visibleRows += (summaryObject as FastReport.Table.TableObject).RowCount;
                        else
                            hasOtherObjects = true;
                    }
                    if (hasOtherObjects)
                        visibleRows++;
                }
            }
        }

        private void ApplyReportSettings()
        {
            // Both flags are cleared before the null check, so a missing report still leaves the
            // grid empty and not ready.
            dataReady = false;
            headerPrinted = false;
            SetGridHasGroup(ReportGrid, true);
            SuspendGridLayout(ReportGrid);
            ResizeGrid(ReportGrid, 0, 0);
            SetAllowOverlappingCells(ReportGrid, true);

            if (fastReport == null)
                return;

            if (fastReport.Pages.Count > 0)
            {
                variableValues = new System.Collections.Hashtable();
                foreach (FastReport.Data.SystemVariable variable in fastReport.Dictionary.SystemVariables)
                {
                    // Date gets the current time now rather than the report's own value.
                    if (variable.Name == "Date")
                    {
                        AddHashtableEntry(variableValues, variable.Name, GetCurrentTime());
                    }
                    else if (!(variable is TotalPagesVariable) && !(variable is TotalPagesMacroVariable) && !(variable is PageMacroVariable) && !(variable is PageNofMVariable) && !(variable is PageNVariable) && !(variable is PageVariable) && !(variable is RowVariable) && !(variable is AbsRowVariable) && !(variable is HierarchyLevelVariable))
                    {
                        // Reading Value may throw; such a variable is left out of variableValues
                        // without error.
                        try
                        {
                            AddHashtableEntry(variableValues, variable.Name, variable.Value);
                        }
                        catch
                        {
                        }
                    }
                }

                foreach (FastReport.Data.Total total in fastReport.Dictionary.Totals)
                {
                    // Totals start at zero, and the Total object itself is stored rather than its
                    // value.
                    SetTotalDecValue(total, new decimal(0));
                    AddHashtableEntry(variableValues, total.Name, total);
                }

                foreach (FastReport.Data.Parameter parameter in fastReport.Dictionary.Parameters)
                {
                    AddHashtableEntry(variableValues, parameter.Name, parameter.Value);
                }

                FastReport.ReportPage page = fastReport.Pages[0] as FastReport.ReportPage;
                // Paper width and margins go through ConvertDoubleToInt before they size the grid.
                AvailableWidth = ConvertDoubleToInt(page.PaperWidth);
                PageMargins = new System.Windows.Forms.Padding(ConvertDoubleToInt(page.LeftMargin), ConvertDoubleToInt(page.TopMargin), ConvertDoubleToInt(page.RightMargin), ConvertDoubleToInt(page.BottomMargin));

                if (page.ReportTitle != null)
                    MeasureTitleItems(page.ReportTitle);

                if (page.PageHeader != null)
                    ProcessPageHeader(page.PageHeader);

                // Bands are processed after the title and page header and before the summary,
                // which keeps grid rows in the page's top-to-bottom order.
                foreach (FastReport.BandBase band in (IEnumerable)GetPageBands(page))
                {
                    ProcessBand(band);
                }

                if (page.ReportSummary != null)
                    ProcessReportSummary(page.ReportSummary);
            }

            LayoutGrid();

            // Column auto-fit runs only when a reportSource is set and its call returns true; row
            // auto-sizing always runs.
            if (reportSource != null && InvokeAutoSizeColumnsOnLoad(reportSource))
                AutoFitGridColumns();

            ApplyAutoSizeToRows(ReportGrid.Rows);
            ResumeGridLayout(ReportGrid);

            // In WinForms state the grid is the final output, so the export step is skipped.
            if (exportState == ExportState.WinForms)
                return;

            ExportReport();
        }
    }
}
