/*
 * Builds a one-row FastReport table for a report band from the visible grid columns, in display
 * order. Each column's share of the band width follows its grid width. What each cell holds
 * depends on the parent band type. For a page header it is the header text. For a group header it
 * is one spanning title cell. For a group footer or summary it is Sum totals, which are registered
 * in the report dictionary. For any other band it is a data expression or the row number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;
using FastReport;
using FastReport.Table;
using ElleTix.Sys;

using FastReport.Data;
using FastReport.Format;

using System.Linq;
namespace App.BandTables
{
    internal partial class BandTableForm : No1Form, IAddEditForm, ITreeQuickAdd
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private FastReport.Table.TableObject BuildBandTable(FastReport.Report report, FastReport.IParent parent, float width, string title)
        {
            // Keyed by display index so cells come out in on-screen order; SortedList.Add throws
            // if two visible columns share a display index.
            System.Collections.Generic.SortedList<int, System.Windows.Forms.DataGridViewColumn> columns = new System.Collections.Generic.SortedList<int, System.Windows.Forms.DataGridViewColumn>();
            float totalWidth = 0f;
            bool isGroupFooter = parent is FastReport.GroupFooterBand;
            bool isPageHeader = parent is FastReport.PageHeaderBand;
            bool isSummary = parent is FastReport.ReportSummaryBand;
            bool isGroupHeader = parent is FastReport.GroupHeaderBand;

            // The enumerator is walked by hand, with a finally that disposes it when it is
            // IDisposable, as a foreach would do.
            System.Collections.IEnumerator gridColumns = (System.Collections.IEnumerator)GetBaseCollectionEnumerator(GetGridColumns(dataSource));
            try
            {
                while (MoveEnumeratorNext(gridColumns))
                {
                    System.Windows.Forms.DataGridViewColumn cl = (System.Windows.Forms.DataGridViewColumn)GetEnumeratorCurrent(gridColumns);
                    if (!IsBandVisible(cl)) continue;
                    columns.Add(GetColumnDisplayIndex(cl), cl);
                    totalWidth += GetColumnWidth(cl);
                }
            }
            finally
            {
                System.IDisposable disposable = gridColumns as System.IDisposable;
                if (disposable != null) DisposeResource(disposable);
            }

            float cm = FastReport.Utils.Units.Centimeters;
            FastReport.Table.TableObject table = new FastReport.Table.TableObject();
            SetComponentWidth(table, width * cm);
            SetComponentHeight(table, 0.5f * cm);
            SetComponentLeft(table, 0.25f * cm);
            SetComponentTop(table, 0f);

            FastReport.Table.TableRow row = new FastReport.Table.TableRow();
            // Only data-band rows grow to fit their content, with a floor of half a centimetre;
            // other bands keep the table's fixed height.
            if (parent is FastReport.DataBand)
            {
                SetTableRowAutoSize(row, true);
                SetTableRowMinHeight(row, 0.5f * cm);
            }

            // These three values let the first total column turn the cells before it into one
            // label cell.
            bool totalLabelPending = true;
            FastReport.Table.TableCell firstCell = null;
            int cellCount = 0;

            foreach (System.Windows.Forms.DataGridViewColumn cl in columns.Values)
            {
                FastReport.Table.TableColumn column = new FastReport.Table.TableColumn();
                // Example: band width 10, grid widths 50, 100 and 50 give a total of 200, so the
                // columns become 2.5, 5 and 2.5 cm.
                SetComponentWidth(column, GetColumnWidth(cl) * width * cm / totalWidth);
                AddCollectionItem(GetTableBaseColumns(table), column);

                // The expression is "[Table0." plus the header text with spaces removed and passed
                // through RemoveVietnameseDiacritics and ToUpperText, plus "]". The same string
                // names totals and drives the date check below.
                string colname = (string)ConcatThreeStrings("[Table0.", ToUpperText(RemoveVietnameseDiacritics(ReplaceText(GetColumnHeaderText(cl), " ", ""))), "]");
                FastReport.Table.TableCell cell = new FastReport.Table.TableCell();
                SetHorizontalAlign(cell, FastReport.HorzAlign.Center);
                SetVerticalAlign(cell, FastReport.VertAlign.Center);
                SetBorderLines(GetObjectBorder(cell), FastReport.BorderLines.All);
                SetBorderColor(GetObjectBorder(cell), GetBlackColor());

                var settings = GetBandTag(cl) as System.Data.DataRow;

                if (isGroupHeader)
                {
                    SetTextFont(cell, new System.Drawing.Font((System.Drawing.Font)GetTextFont(cell), System.Drawing.FontStyle.Bold));
                }
                else if (isGroupFooter || isSummary)
                {
                    // A column flagged NHOM is never summed. Otherwise a group footer uses the
                    // TONGNHOM flag and the summary band uses TONGCONG.
                    bool isTotal = !(bool)GetRowValue(settings, "NHOM")
                        && (isGroupFooter ? (bool)GetRowValue(settings, "TONGNHOM") : (bool)GetRowValue(settings, "TONGCONG"));
                    if (isTotal)
                    {
                        FastReport.Data.Total total = new FastReport.Data.Total();
                        string expression = colname;
                        SetTotalExpression(total, expression);
                        // Example: "[Table0.SOLUONG]" keeps the text after the first dot,
                        // "SOLUONG]", and drops the bracket, giving "TSOLUONG_NHOM" or
                        // "TSOLUONG_TOTAL".
                        SetObjectName(total, ConcatThreeStrings("T", ReplaceText(SubstringFrom(expression, IndexOfText(expression, ".") + 1), "]", ""), isGroupFooter ? "_NHOM" : "_TOTAL"));
                        // The parent band is where the total is printed, which separates per-group
                        // sums from the grand total.
                        SetTotalPrintOn(total, (FastReport.BandBase)parent);
                        SetTotalType(total, FastReport.Data.TotalType.Sum);
                        AddCollectionItem(GetDictionaryTotals(GetReportDictionary(report)), total);

                        SetTextObjectText(cell, ConcatThreeStrings("[", GetBaseName(total), "]"));
                        SetHorizontalAlign(cell, FastReport.HorzAlign.Right);

                        // Only the first total column writes the label. If that column is the very
                        // first cell, firstCell is still null and no label is written.
                        if (totalLabelPending)
                        {
                            totalLabelPending = false;
                            if (firstCell != null)
                            {
                                SetTextObjectText(firstCell, isGroupFooter ? "Tổng cộng" : "TỔNG CỘNG");
                                SetHorizontalAlign(firstCell, FastReport.HorzAlign.Right);
                                // cellCount counts the cells before the current one. With columns
                                // A, B, C and only C summed, A spans 2 and carries the label.
                                SetCellColSpan(firstCell, cellCount);
                            }
                        }
                    }
                    SetTextFont(cell, new System.Drawing.Font((System.Drawing.Font)GetTextFont(cell), System.Drawing.FontStyle.Bold));
                }
                else if (isPageHeader)
                {
                    SetTextObjectText(cell, GetColumnHeaderText(cl));
                    SetTextFont(cell, new System.Drawing.Font((System.Drawing.Font)GetTextFont(cell), System.Drawing.FontStyle.Bold));
                }
                else if (AreStringsEqual(ToUpperText(GetColumnHeaderText(cl)), "STT"))
                {
                    // Row# is FastReport's running row number, so an STT column is numbered by the
                    // report, not read from data.
                    SetTextObjectText(cell, "[Row#]");
                }
                else
                {
                    if ((bool)GetRowValue(settings, "TONGNHOM") || (bool)GetRowValue(settings, "TONGCONG"))
                        SetHorizontalAlign(cell, FastReport.HorzAlign.Right);

                    SetTextObjectText(cell, colname);

                    // This match runs on the processed expression, so any header containing NGAY
                    // or DATE gets the day/month/year format.
                    if (StringContains(colname, "NGAY") || StringContains(colname, "DATE"))
                    {
                        FastReport.Format.CustomFormat dateFormat = new FastReport.Format.CustomFormat();
                        SetCustomFormatText(dateFormat, "dd/MM/yyyy");
                        SetTextObjectFormat(cell, dateFormat);
                    }
                }

                if (firstCell == null) firstCell = cell;
                AddRowChild(row, cell);
                cellCount++;
            }

            AddCollectionItem(GetTableRows2(table), row);
            AddChildObject(parent, table);
            CreateUniqueTableNames(table);
            CreateUniqueObjectName(table);

            // This runs after the loop because the span needs the final column count. The first
            // cell then shows the title and the group condition across the whole row.
            if (isGroupHeader)
            {
                SetCellColSpan(firstCell, GetCollectionCount(GetTableBaseColumns(table)));
                SetTextObjectText(firstCell, ConcatThreeStrings(title, ": ", GetGroupCondition(parent as FastReport.GroupHeaderBand)));
                SetHorizontalAlign(firstCell, FastReport.HorzAlign.Left);
            }

            return table;
        }
    }
}
