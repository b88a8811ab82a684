/*
 * Builds parts of a FastReport layout from the grids held by the form. BuildDetailTitle reads NAME
 * and NOTE parameter rows from the DataTable behind dataSource2 and writes a caption text with the
 * from/to date parameters placed first. CreateBandTable takes the visible columns of columnSource
 * in display order and builds a one-row table scaled to the band width. What each cell holds
 * depends on the band type: header text, a field expression, the group condition, or a Sum total
 * registered in the report dictionary. Each column's Tag is expected to be a DataRow with boolean
 * NHOM, TONGNHOM and TONGCONG fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using FastReport;
using FastReport.Data;
using FastReport.Format;
using FastReport.Utils;
using FastReport.Table;

namespace App.Reporting
{
    internal partial class ReportEditForm
    {
        private string BuildDetailTitle()
        {
            DataTable table = ((DataGridView)dataSource2).DataSource as DataTable;
            string fromName = "";
            string toName = "";
            string fromNote = "";
            string toNote = "";
            string text = "";
            foreach (DataRow row in table.Rows)
            {
                var name = row["NAME"].ToString();
                var note = row["NOTE"].ToString();
                // The match ignores case but keeps the name's own casing for output; if a date
                // parameter appears twice, the last row wins.
                if (name.ToUpper() == "@FROMDATE")
                {
                    fromName = name;
                    fromNote = note;
                }
                else if (name.ToUpper() == "@TODATE")
                {
                    toName = name;
                    toNote = note;
                }
                else
                {
                    // Newlines go only between entries, so the text never starts with one.
                    if (text.Length > 0) text += Environment.NewLine;
                    text = text + note + ": [" + name + "]";
                }
            }

            if (fromName.Length > 0)
            {
                if (toName.Length > 0)
                {
                    text = fromNote + " [" + fromName + "] " + toNote + " [" + toName + "]" + Environment.NewLine + text;
                }
                else
                {
                    text = fromNote + " [" + fromName + "]" + Environment.NewLine + text;
                }
            }
            else if (toName.Length > 0)
            {
                text = toNote + " [" + toName + "]" + Environment.NewLine + text;
            }
            // Trim drops the trailing newline left when only date parameters exist and text was
            // empty.
            return text.Trim();
        }

        /// <summary>
        /// The width is in centimeters. The label is used only when the parent is a group header.
        /// </summary>
        private FastReport.Table.TableObject CreateBandTable(Report report, FastReport.IParent parent, float width, string label)
        {
            SortedList<int, DataGridViewColumn> headers = new SortedList<int, DataGridViewColumn>();
            float tw = 0;
            bool isGfooter = parent is GroupFooterBand;
            bool isPheader = parent is PageHeaderBand;
            bool isSummary = parent is ReportSummaryBand;
            bool isGheader = parent is GroupHeaderBand;
            // tính chiều dài
            foreach (DataGridViewColumn c in ((DataGridView)columnSource).Columns)
            {
                if (!c.Visible) continue;
                // Keying by DisplayIndex makes the cells follow the on-screen column order, not
                // the collection order.
                headers.Add(c.DisplayIndex, c);
                // The summed pixel width is later used to share the table width out in proportion.
                tw += c.Width;
            }

            var lineW = Units.Centimeters;

            TableObject table = new TableObject();
            table.Width = width * lineW;
            table.Height = 0.5f * lineW;
            table.Left = 0.25f * lineW;
            table.Top = 0;

            var row = new TableRow();
            if (parent is DataBand)
            {
                // Data rows grow to fit their content but never shrink below 0.5 cm.
                row.AutoSize = true;
                row.MinHeight = 0.5f * lineW;
            }

            bool firstTotal = true;
            TableCell firstCell = null;
            int ci = 0;
            foreach (var gc in headers.Values)
            {
                // Example: visible columns of 100 and 300 px with width 19 give columns of 4.75 cm
                // and 14.25 cm.
                TableColumn tc = new TableColumn() { Width = gc.Width * width * lineW / tw };
                table.Columns.Add(tc);
                var exp = "[Table0." + ((string)RemoveVietnameseDiacritics(gc.HeaderText.Replace(" ", ""))).ToUpper() + "]";

                TableCell cell = new TableCell();
                cell.HorzAlign = HorzAlign.Center;
                cell.VertAlign = VertAlign.Center;
                cell.Border.Lines = BorderLines.All;
                cell.Border.Color = GetDefaultBorderColor();
                DataRow data = gc.Tag as DataRow;

                if (isGheader)
                {
                    cell.Font = new System.Drawing.Font(cell.Font, System.Drawing.FontStyle.Bold);
                }
                else if (isGfooter || isSummary)
                {
                    // A total is made only for columns not flagged NHOM and flagged TONGNHOM
                    // (group footer) or TONGCONG (summary).
                    bool isTotal = !(bool)data["NHOM"] && (isGfooter ? (bool)data["TONGNHOM"] : (bool)data["TONGCONG"]);
                    if (isTotal)
                    {
                        Total total = new Total();
                        total.Expression = exp;
                        // The suffix keeps group and grand totals for the same field under
                        // different names.
                        total.Name = "T" + exp.Substring(exp.IndexOf(".") + 1).Replace("]", "") + (isGfooter ? "_NHOM" : "_TOTAL");
                        total.PrintOn = (BandBase)parent;
                        total.TotalType = TotalType.Sum;
                        report.Dictionary.Totals.Add(total);
                        cell.Text = "[" + total.Name + "]";
                        cell.HorzAlign = HorzAlign.Right;
                        // If the very first column is a total, there is no earlier cell to carry
                        // the caption, so the caption is skipped.
                        if (firstTotal && firstCell == null) firstTotal = false;
                        if (firstTotal)
                        {
                            firstTotal = false;
                            // ci counts the cells before this first total, so the first cell spans
                            // them all; for example, a first total at index 3 gives ColSpan 3.
                            firstCell.Text = isGfooter ? "Tổng cộng" : "TỔNG CỘNG";
                            firstCell.HorzAlign = HorzAlign.Right;
                            firstCell.ColSpan = ci;
                        }
                    }
                    cell.Font = new System.Drawing.Font(cell.Font, System.Drawing.FontStyle.Bold);
                }
                else if (isPheader)
                {
                    cell.Text = gc.HeaderText;
                    cell.Font = new System.Drawing.Font(cell.Font, System.Drawing.FontStyle.Bold);
                }
                else if (gc.HeaderText.ToUpper() == "STT")
                {
                    cell.Text = "[Row#]";
                }
                else
                {
                    // In detail rows, columns that carry totals are right-aligned so they line up
                    // with the footer sums.
                    if ((bool)data["TONGNHOM"] || (bool)data["TONGCONG"])
                    {
                        cell.HorzAlign = HorzAlign.Right;
                    }
                    cell.Text = exp;
                    // A date format is chosen from the field name alone, by the substrings NGAY or
                    // DATE.
                    if (exp.Contains("NGAY") || exp.Contains("DATE"))
                    {
                        cell.Format = new FastReport.Format.CustomFormat()
                        {
                            Format = "dd/MM/yyyy"
                        };
                    }
                }

                if (firstCell == null) firstCell = cell;
                row.AddChild(cell);
                ci++;
            }
            table.Rows.Add(row);

            // The table is attached to its band before names are generated.
            parent.AddChild(table);
            table.CreateUniqueNames();
            table.CreateUniqueName();

            if (isGheader)
            {
                // The first cell is overwritten to span the whole row and show the label with the
                // group condition.
                firstCell.ColSpan = table.Columns.Count;
                firstCell.Text = label + ": " + (parent as GroupHeaderBand).Condition;
                firstCell.HorzAlign = HorzAlign.Left;
            }
            return table;
        }
    }
}
