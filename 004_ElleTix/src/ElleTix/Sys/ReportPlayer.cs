/*
 * Lays out the first page of a FastReport report in a grid inside a viewer control, and rebuilds
 * FastReport table objects column by column. PrepareReportPage resets the player flags and clears
 * the grid, then loads system variables, totals and parameters into VariableValues. It converts
 * paper size and margins to screen units and fills the title, page header, each band and the
 * summary in that order, then finishes rows, sizes them and resumes the grid. CountBandRows resets
 * the value caches and tallies the rows expected. The table helpers share CopyCellFormat to copy a
 * template cell's text and styling.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Windows;

using FastReport;
using FastReport.Data;
using FastReport.Format;
using FastReport.Table;
using FastReport.Utils;
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

using DbMapping;
using FastColoredTextBoxNS;

using ElleTix.Db;
using ElleTix.Utils;
using ElleTix.PluginHelper;

namespace ElleTix.Sys
{
    /// <summary>
    /// Report Player / Viewer
    /// </summary>
    public partial class ReportPlayer : UserControl 
    {
        #region Methods

        /// <summary>
        /// Replaces frm in its parent BandBase with a table of list.Count columns, where column j
        /// copies the cells and width of frm column list[j]. Only the first min(frm.ColumnCount,
        /// list.Count) columns are filled. When list is longer, the cell at frm's last column index
        /// is widened: with 3 frm columns and 5 entries, j = 2 gets ColSpan 5 - 3 + 1 = 3. The new
        /// table is attached before frm is deleted.
        /// </summary>
        private void ExpandTableColumns(TableObject frm, List<int> list)
        {
            TableObject repaint = new TableObject();
            repaint.PrintOn = frm.PrintOn;
            repaint.CanGrow = frm.CanGrow;
            repaint.CanBreak = frm.CanBreak;
            repaint.CanShrink = frm.CanShrink;
            repaint.Border = frm.Border;
            repaint.Left = frm.Left;
            repaint.Top = frm.Top;
            repaint.ColumnCount = list.Count;
            repaint.Height = frm.Height;
            repaint.RowCount = frm.RowCount;
            repaint.Height = frm.Height;

            for (int i = 0; i < frm.RowCount; i++)
            {
                repaint.Rows[i].Height = frm.Rows[i].Height;
                repaint.Rows[i].AutoSize = frm.Rows[i].AutoSize;
            }

            for (int j = 0; j < Math.Min(frm.ColumnCount, list.Count); j++)
            {
                for (int i = 0; i < frm.RowCount; i++)
                {
                    // Rows are indexed by row then column here, while repaint[j, i] takes the
                    // column first.
                    TableCell cell = frm.Rows[i][list[j]];
                    TableCell cell2 = repaint[j, i];
                    CopyCellFormat(cell, cell2);
                    if (j == frm.ColumnCount - 1 && frm.ColumnCount < list.Count)
                    {
                        cell2.ColSpan = list.Count - frm.ColumnCount + 1;
                    }
                    else
                        cell2.ColSpan = cell.ColSpan;
                    repaint.Columns[j].Width = frm.Columns[list[j]].Width;
                }
            }

            (frm.Parent as BandBase).AddChild(repaint);
            frm.Delete();
        }

        /// <summary>
        /// Each dt row with AN and ISPARENT both 0, ordered by INDEX, becomes one column copied
        /// from the flist template with the same NAME; every NAME and non-empty PARENTNAME must be
        /// a key in flist. Each template's index among its parent's children is appended to rs, so
        /// rs follows the new column order. The table is returned unattached.
        /// </summary>
        private TableObject BuildTableFromData(TableObject frm, DataTable dt,Dictionary<string, TableCell> flist, List<int> rs)
        {
            TableObject repaint = new TableObject();
            repaint.RowCount = frm.RowCount;
            repaint.Name = frm.Name;

            DataRow[] rows = dt.Select("AN = 0 AND ISPARENT = 0", "INDEX");
            repaint.ColumnCount = rows.Length;

            int columnIndex = 0;
            int start = 0;
            string prevParent = "";
            int widthId = -1;
            float wMax = -1;
            float wx = 0;

            foreach (DataRow dr in rows)
            {
                string fn = dr["NAME"].ToString();
                string ps = dr["PARENTNAME"].ToString();

                // Consecutive rows with the same PARENTNAME form a group; its header cell in row 0
                // is written when the group ends and its column count is known.
                if (columnIndex == 0)
                {
                    prevParent = ps;
                }
                else if (prevParent != ps)
                {
                    if (prevParent.Length > 0)
                    {
                        TableCell par = flist[prevParent];
                        TableCell cr = repaint[start, 0];
                        CopyCellFormat(par, cr);
                        cr.ColSpan = columnIndex - start;
                    }
                    start = columnIndex;
                    prevParent = ps;
                }

                TableCell cfrm = flist[fn];
                rs.Add(cfrm.Parent.ChildObjects.IndexOf(cfrm));

                // Cells without a parent go in row 0 and later span every row; child cells sit in
                // the last row, under their group header.
                TableCell cto = repaint[columnIndex, ps.Length == 0 ? 0 : repaint.RowCount - 1];
                CopyCellFormat(cfrm, cto);

                repaint.Columns[columnIndex].Width = cfrm.Width;
                if (wMax < cfrm.Width)
                {
                    wMax = cfrm.Width;
                    widthId = columnIndex;
                }
                wx += cfrm.Width;

                if (ps.Length == 0) cto.RowSpan = repaint.RowCount;

                columnIndex++;
            }

            // Closes the final group, which the loop never sees end. For parents "", A, A, B: A's
            // header goes at column 1 with ColSpan 2 inside the loop, B's at column 3 with ColSpan
            // 1 here.
            if (prevParent.Length > 0 && start != columnIndex)
            {
                TableCell par = flist[prevParent];
                TableCell cr = repaint[start, 0];
                CopyCellFormat(par, cr);
                cr.ColSpan = columnIndex - start;
            }

            // The widest column, the first one on ties, absorbs the gap so the total matches
            // frm.Width: columns 100, 150, 200 in a 500-wide frame make the last 250.
            TableColumn clm = repaint.Columns[widthId];
            clm.Width = clm.Width + (frm.Width - wx);

            repaint.CanGrow = frm.CanGrow;
            repaint.Left = frm.Left;
            repaint.Top = frm.Top;

            return repaint;
        }
        /// <summary>
        /// Clones of f's Formats are appended, so t keeps any formats it already had and shares no
        /// format objects with f. A null f.Formats ends the copy after the plain properties.
        /// </summary>
        private void CopyCellFormat(TableCell f, TableCell t)
        {
            FormatBase frmt = null;

            t.Text = f.Text;
            t.Font = f.Font;
            t.Name = f.Name;
            t.TextColor = f.TextColor;

            t.HorzAlign = f.HorzAlign;
            t.VertAlign = f.VertAlign;

            t.Border = f.Border;
            t.Format = f.Format;

            bool nfrm = f.Formats == null;
            if (nfrm) return;

            IEnumerator enmr = f.Formats.GetEnumerator();
            try
            {
                while (enmr.MoveNext())
                {
                    frmt = (FormatBase)enmr.Current;
                    t.Formats.Add(frmt.Clone());
                }
            }
            finally
            {
                // The non-generic IEnumerator does not implement IDisposable itself, so disposal
                // is checked by hand as a foreach loop would do.
                IDisposable disposable = (enmr as IDisposable);
                if (disposable != null) disposable.Dispose();
            }
        }
        /// <summary>
        /// Walks row row from column iId up to end in steps of each cell's ColSpan, recording every
        /// cell under its Name and recursing into the rows below a cell across only its columns. In
        /// a two-row table, a row 0 cell with ColSpan 2 and RowSpan 1 leads to its two cells in row
        /// 1. A repeated name makes Dictionary.Add throw.
        /// </summary>
        private void MapCellsByName(TableObject f, Dictionary<string, TableCell> fl, int row, int iId, int end, int deep)
        {
            for (int i = iId; i < end; )
            {
                TableCell ex1 = f[i, row];
                fl.Add(ex1.Name, ex1);

                if (row + ex1.RowSpan < f.RowCount)
                {
                    MapCellsByName(f, fl, row + ex1.RowSpan, i, i + ex1.ColSpan, deep + 1);
                }
                i += ex1.ColSpan;
            }
        }
        /// <summary>
        /// The cast truncates toward zero, so fractional units are dropped.
        /// </summary>
        internal static int ConvertToUnits(double c)
        {
            return (int)(c * UnitScale / 10d);
        }
        #endregion

        #region Procedures
        /// <summary>
        /// Group headers are counted through their data band; with no pages the tally stays zero.
        /// </summary>
        private void CountBandRows()
        {
            ValueCache = new Hashtable();
            PendingNames = new List<string>();
            RowTally = 0;

            if (ActiveReport.Pages.Count <= 0) return;

            ReportPage page = ActiveReport.Pages[0] as ReportPage;

            foreach (object bndn in page.ChildObjects)
            {
                if (bndn is GroupHeaderBand)
                {
                    CountDataBandRows((bndn as GroupHeaderBand).Data);
                }
                else if (bndn is DataBand)
                {
                    CountDataBandRows(bndn as DataBand);
                }
                else if (bndn is ReportSummaryBand)
                {
                    // Each summary table adds its own row count, while all other objects together
                    // add one row: tables of 3 and 2 rows plus any text give 6.
                    bool hasOtherObjects = false;
                    foreach (object subreportSummaryText in (bndn as ReportSummaryBand).ChildObjects)
                    {
                        if (subreportSummaryText is TableObject)
                        {
                            RowTally += (subreportSummaryText as TableObject).RowCount;
                        }
                        else
                        {
                            hasOtherObjects = true;
                        }
                    }

                    if (hasOtherObjects) RowTally++;
                }
            }
        }
        private void PrepareReportPage()
        {
            IsPrinting = false;
            IsRendering = false;

            // The grid is cleared to zero rows and columns and stays suspended until
            // ResumeGridLayout at the end.
            SetGridHasGroup(ReportGrid, true);
            SuspendGridLayout(ReportGrid);
            ResizeGrid(ReportGrid, 0, 0);
            SetAllowOverlappingCells(ReportGrid, true);

            if (ActiveReport == null) return;

            if (ActiveReport.Pages.Count > 0)
            {
                VariableValues = new Hashtable();
                foreach (SystemVariable cond in ActiveReport.Dictionary.SystemVariables)
                {
                    if (cond.Name == "Date")
                    {
                        VariableValues.Add(cond.Name, DateTime.Now);
                        continue;
                    }
                    // Page and row counter variables are left out; any other variable whose Value
                    // or Add throws is skipped silently.
                    if (cond is TotalPagesVariable || cond is TotalPagesMacroVariable || cond is PageMacroVariable || cond is PageNofMVariable || cond is PageNVariable || cond is PageVariable || cond is RowVariable || cond is AbsRowVariable || cond is HierarchyLevelVariable) continue;
                    try
                    {
                        VariableValues.Add(cond.Name, cond.Value);
                    }
                    catch { }
                }

                foreach (Total total in ActiveReport.Dictionary.Totals)
                {
                    // Totals start at zero and are stored as the Total object itself, not its
                    // value.
                    SetTotalDecimalValue(total, 0m);
                    VariableValues.Add(total.Name, total);
                }

                foreach (Parameter parameter in ActiveReport.Dictionary.Parameters)
                {
                    VariableValues.Add(parameter.Name, parameter.Value);
                }

                ReportPage page = ActiveReport.Pages[0] as ReportPage;

                // The paper's millimetres in screen pixels.
                BandSpacing = ConvertToUnits(page.PaperWidth);
                pageMargins = new Padding(
                      ConvertToUnits(page.LeftMargin)
                    , ConvertToUnits(page.TopMargin)
                    , ConvertToUnits(page.RightMargin)
                    , ConvertToUnits(page.BottomMargin)
                    );

                if (page.ReportTitle != null)
                {
                    FillReportTitleBand(page.ReportTitle);
                }

                if (page.PageHeader != null)
                {
                    FillPageHeaderBand(page.PageHeader);
                }

                foreach (BandBase band in page.Bands)
                {
                    FillBand(band);
                }

                if (page.ReportSummary != null)
                {
                    FillSummaryBand(page.ReportSummary);
                }
            }

            CompleteGridRows();

            // UpdateLayout runs only when InvokeAutoSizeColumns returns true for a non-null
            // filter.
            if (IReportFilter != null && InvokeAutoSizeColumns(IReportFilter))
            {
                UpdateLayout();
            }

            AutoSizeRowDisplay(ReportGrid.Rows);
            ResumeGridLayout(ReportGrid);

            // A state of None leaves the filled grid as it is.
            if (CurrentState == PlayerEnums.PlayerState.None) return;

            ApplyCurrentState();
        }
        #endregion
    }
}
