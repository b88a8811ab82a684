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
            tle.ColumnCount = columnIndexes.Count;
            tle.Height = sourceTable.Height;
            tle.RowCount = sourceTable.RowCount;

            tle.Height = sourceTable.Height;
            for (int hc = 0; hc < sourceTable.RowCount; hc++)
            {
                tle.Rows[hc].Height = sourceTable.Rows[hc].Height;
                tle.Rows[hc].AutoSize = sourceTable.Rows[hc].AutoSize;
            }
            // Copies only as many columns as both the source and the list hold; if the list is
            // longer, the extra target columns are covered by widening the last copied cell below.
            for (int customFieldsHashtable = 0; customFieldsHashtable < Math.Min(sourceTable.ColumnCount, columnIndexes.Count); customFieldsHashtable++)
            {
                for (int io = 0; io < sourceTable.RowCount; io++)
                {
                    // Source cells are read through the chosen column indexes, so the new table
                    // can reorder or drop source columns; each index must be below the source's
                    // ColumnCount.
                    TableCell sourceCell = sourceTable.Rows[io][columnIndexes[customFieldsHashtable]];
                    TableCell targetCell = tle[customFieldsHashtable, io];
                    CopyCell(sourceCell, targetCell);

                    // When more columns are requested than the source has, the cell in the
                    // source's last column spans the leftover target columns. For example, 3
                    // source columns and 5 indexes give a ColSpan of 5 - 3 + 1 = 3.
                    if (customFieldsHashtable == sourceTable.ColumnCount - 1 && sourceTable.ColumnCount < columnIndexes.Count)
                    {
                        targetCell.ColSpan = columnIndexes.Count - sourceTable.ColumnCount + 1;
                    }
                    else
                    {
                        targetCell.ColSpan = sourceCell.ColSpan;
                    }
                    tle.Columns[customFieldsHashtable].Width = sourceTable.Columns[columnIndexes[customFieldsHashtable]].Width;
                }
            }
            (sourceTable.Parent as FastReport.BandBase).AddChild(tle);
            // The new table is added to the band before the source is deleted, because the band is
            // read from the source's Parent, which must still be set at that point.
            sourceTable.Delete();
        }

        private FastReport.Table.TableObject BuildTableFromData(TableObject templateTable, System.Data.DataTable fieldsTable, System.Collections.Generic.Dictionary<string, TableCell> cellsByName, System.Collections.Generic.List<int> columnIndexes)
        {
            TableObject tdA = new TableObject();
            tdA.RowCount = templateTable.RowCount;
            tdA.Name = templateTable.Name;

            // Only rows with AN = 0 and ISPARENT = 0 become columns, taken in INDEX order; the
            // number of columns equals the number of matching rows.
            System.Data.DataRow[] paramsHashtable = fieldsTable.Select("AN = 0 AND ISPARENT = 0", "INDEX");
            tdA.ColumnCount = paramsHashtable.Length;

            int i = 0;
            int parentColumn = 0;
            string currentParentName = "";

            int widestColumn = -1;
            float candidateSplitWidth = -1;
            float totalWidth = 0;
            foreach (System.Data.DataRow fieldRow in paramsHashtable)
            {
                string fieldName = fieldRow["NAME"].ToString();
                string parentFieldName = fieldRow["PARENTNAME"].ToString();

                // Consecutive fields that share a PARENTNAME are grouped under one parent cell in
                // row 0. The group is closed when the name changes, and its span equals the number
                // of fields seen since the group started.
                if (i == 0)
                    currentParentName = parentFieldName;
                else if (currentParentName != parentFieldName)
                {
                    // An empty parent name means the fields that came before had no parent, so
                    // there is no parent cell to place.
                    if (currentParentName.Length > 0)
                    {
                        FastReport.Table.TableCell parentCell = cellsByName[currentParentName];
                        TableCell targetCell = tdA[parentColumn, 0];
                        CopyCell(parentCell, targetCell);
                        targetCell.ColSpan = i - parentColumn;
                    }
                    parentColumn = i;
                    currentParentName = parentFieldName;
                }

                FastReport.Table.TableCell sourceCell = cellsByName[fieldName];
                // Records each field's position among its parent's children, so
                // CloneTableWithColumns can later pick the matching source columns in this order.
                columnIndexes.Add(sourceCell.Parent.ChildObjects.IndexOf(sourceCell));
                // A field with no parent sits in row 0 and spans every row. A field with a parent
                // sits in the last row, under its parent's cell.
                TableCell fieldCell = tdA[i, parentFieldName.Length == 0 ? 0 : tdA.RowCount - 1];
                CopyCell(sourceCell, fieldCell);
                tdA.Columns[i].Width = sourceCell.Width;

                if (candidateSplitWidth < sourceCell.Width)
                {
                    candidateSplitWidth = sourceCell.Width;
                    widestColumn = i;
                }

                totalWidth += sourceCell.Width;

                if (parentFieldName.Length == 0)
                    fieldCell.RowSpan = tdA.RowCount;

                ++i;
            }
            // Closes the final parent group, which the loop never reaches because no later name
            // change follows it.
            if (currentParentName.Length > 0 && parentColumn != i)
            {
                FastReport.Table.TableCell lastParentCell = cellsByName[currentParentName];
                TableCell spanCell = tdA[parentColumn, 0];
                CopyCell(lastParentCell, spanCell);
                spanCell.ColSpan = i - parentColumn;
            }
            // The widest column absorbs the difference between the template's width and the sum of
            // the field widths. For example, a template 500 wide with fields 100, 250 and 100 wide
            // makes the 250 column 300 wide. If no rows match, widestColumn stays -1 and this
            // indexer receives -1.
            TableColumn widestTableColumn = tdA.Columns[widestColumn];
            widestTableColumn.Width = widestTableColumn.Width + (templateTable.Width - totalWidth);

            tdA.CanGrow = templateTable.CanGrow;
            tdA.Left = templateTable.Left;
            tdA.Top = templateTable.Top;
            return tdA;
        }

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

            // Formats are cloned and appended rather than assigned, so the target gets its own
            // copies added after whatever it already holds.
            if (source.Formats == null)
                return;
            foreach (FormatBase format in source.Formats)
                target.Formats.Add(format.Clone());
        }

        /// <summary>
        /// Walks the header cells recursively. Starting at one row, each cell's ColSpan sets how
        /// far the walk steps across, and the cells below a cell are visited over the same column
        /// range at row + RowSpan. Each cell name must be unique, because Dictionary.Add throws on
        /// a duplicate name.
        /// </summary>
        private void MapCellsByName(TableObject table, Dictionary<string, TableCell> cellsByName, int row, int firstColumn, int endColumn, int level)
        {
            int io = firstColumn;
            while (io < endColumn)
            {
                TableCell cell = table[io, row];
                cellsByName.Add(cell.Name, cell);

                if (row + cell.RowSpan < table.RowCount)
                    MapCellsByName(table, cellsByName, row + cell.RowSpan, io, io + cell.ColSpan, level + 1);

                io += cell.ColSpan;
            }
        }

        static internal int MmToPixels(double value)
        {
            // Divides by 10 after scaling; unitScale is defined elsewhere in the class.
            return (int)(value * unitScale / 10);
        }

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
                    // For a group header, the DataBand it wraps is processed in its place.
                    ProcessDataBand((child as FastReport.GroupHeaderBand).Data);
                }
                else if (child is FastReport.DataBand)
                {
                    ProcessDataBand(child as FastReport.DataBand);
                }
                else if (child is FastReport.ReportSummaryBand)
                {
                    // A summary band counts one row per table row, plus one extra row when it also
                    // holds any non-table objects.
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
            dataReady = false;
            headerPrinted = false;
            // The grid is reset and its layout suspended before the report check, so even when
            // there is no report the grid ends up empty and suspended.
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
                    if (variable.Name == "Date")
                    {
                        AddHashtableEntry(variableValues, variable.Name, GetCurrentTime());
                    }
                    else if (!(variable is TotalPagesVariable) && !(variable is TotalPagesMacroVariable) && !(variable is PageMacroVariable) && !(variable is PageNofMVariable) && !(variable is PageNVariable) && !(variable is PageVariable) && !(variable is RowVariable) && !(variable is AbsRowVariable) && !(variable is HierarchyLevelVariable))
                    {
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
                    // Each total starts at zero, and the Total object itself is stored so that
                    // later updates to it can be read through the table.
                    SetTotalDecValue(total, new decimal(0));
                    AddHashtableEntry(variableValues, total.Name, total);
                }

                foreach (FastReport.Data.Parameter parameter in fastReport.Dictionary.Parameters)
                {
                    AddHashtableEntry(variableValues, parameter.Name, parameter.Value);
                }

                FastReport.ReportPage page = fastReport.Pages[0] as FastReport.ReportPage;
                AvailableWidth = ConvertDoubleToInt(page.PaperWidth);
                PageMargins = new System.Windows.Forms.Padding(ConvertDoubleToInt(page.LeftMargin), ConvertDoubleToInt(page.TopMargin), ConvertDoubleToInt(page.RightMargin), ConvertDoubleToInt(page.BottomMargin));

                if (page.ReportTitle != null)
                    MeasureTitleItems(page.ReportTitle);

                if (page.PageHeader != null)
                    ProcessPageHeader(page.PageHeader);

                foreach (FastReport.BandBase band in (IEnumerable)GetPageBands(page))
                {
                    ProcessBand(band);
                }

                if (page.ReportSummary != null)
                    ProcessReportSummary(page.ReportSummary);
            }

            LayoutGrid();

            if (reportSource != null && InvokeAutoSizeColumnsOnLoad(reportSource))
                AutoFitGridColumns();

            ApplyAutoSizeToRows(ReportGrid.Rows);
            ResumeGridLayout(ReportGrid);

            // When the export state is WinForms, the job ends once the grid is filled; any other
            // state goes on to export.
            if (exportState == ExportState.WinForms)
                return;

            ExportReport();
        }
    }
}
