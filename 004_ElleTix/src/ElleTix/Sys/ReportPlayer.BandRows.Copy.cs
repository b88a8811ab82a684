/*
 * Turns report band content into grid output and layout data, and handles clicks on the resulting
 * grid cells. Clicked cells pass their tagged table-cell text to link handling. Data rows go into
 * the band's leading table, and page-header tables are printed when their print-on flags have bit
 * 0 set. Title text and pictures are measured into cellInfos, and contentTop is set below them.
 * The fields dataBand, cellInfos and contentTop are the state these methods share with the rest of
 * ReportPlayer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FastReport;
using FastReport.Table;
using SourceGrid;

namespace ElleTix.Sys {
    public partial class ReportPlayer : UserControl {

        private void HandleCellClick(object sender, EventArgs e) {
            CellContext context = (CellContext)sender;
            SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)(object)context.Cell;
            // If the cell's tag is not a TableCell, the `as` cast yields null for the text lookup.
            HandleLinkClicked(reportSource, GetTextObjectText(GetCellTag(cell) as TableCell), cell);
        }

        private void PrintRows(DataRow[] rows, DataBand band, string rowTag) {
            // dataBand is assigned before the table check, so it changes even when nothing is
            // printed.
            dataBand = band;
            int index = 1;
            TableObject table = null;
            // Rows are printed only when the band's first child is a TableObject; any other layout
            // returns silently.
            if (GetCount(GetChildObjects(band)) <= 0 || !(GetObjectAt(GetChildObjects(band), 0) is TableObject))
                return;
            table = GetObjectAt(GetChildObjects(band), 0) as TableObject;
            DataRow[] source = rows;
            for (int r = 0; r < source.Length; r++) {
                DataRow row = source[r];
                // Post-increment numbers rows from 1 in array order, so the third row gets index
                // 3.
                AddDataRow(row, table, index++, RowType.Data, band, rowTag);
            }
        }

        private void ProcessPageHeader(PageHeaderBand band) {
            IEnumerator enumerator = (IEnumerator)GetCollectionEnumerator(GetChildObjects(band));
            try {
                while (MoveEnumeratorNext(enumerator)) {
                    object item = GetEnumeratorCurrent(enumerator);
                    if (!(item is TableObject))
                        continue;
                    TableObject table = item as TableObject;
                    // Tests bit 0 of the print-on value: 3 & 1 = 1 prints the table, 2 & 1 = 0
                    // skips it.
                    if (((int)GetComponentPrintOn(table) & 1) == 1)
                        PrintTableObject(table);
                }
            } finally {
                // Disposing the enumerator in finally matches foreach cleanup, even if printing
                // throws.
                IDisposable disposable = (object)enumerator as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }
        }

        private void MeasureTitleItems(ReportTitleBand band) {
            // The list is replaced on each call, so drawables from an earlier title are discarded.
            cellInfos = new List<ReportDrawing.DrawableReportObject>();
            Graphics graphics = (Graphics)CreateGraphicsFromHandle(GetControlHandle(this));
            try {
                int bottom = 0;
                IEnumerator enumerator = (IEnumerator)GetCollectionEnumerator(GetChildObjects(band));
                try {
                    while (MoveEnumeratorNext(enumerator)) {
                        object item = GetEnumeratorCurrent(enumerator);
                        ReportDrawing.DrawableReportObject drawable;
                        if (item is TextObject) {
                            object result = null;
                            // Text is evaluated before measuring, so the drawable's size reflects
                            // the evaluated text.
                            drawable = new ReportDrawing.DrawableReportObject(graphics, item as TextObject, EvaluateText(fastReport, item as TextObject, (string)GetTextObjectText(item as TextObject), null, 0, ref result));
                        } else if (item is PictureObject) {
                            drawable = new ReportDrawing.DrawableReportObject(graphics, item as PictureObject);
                        } else {
                            if (item is TableObject) {
                                TableObject table = item as TableObject;
                                if (((int)GetComponentPrintOn(table) & 1) == 1)
                                    PrintTableObject(item as TableObject);
                            }
                            // Tables and unrecognised objects are not added to cellInfos and do
                            // not move bottom.
                            continue;
                        }
                        cellInfos.Add(drawable);
                        // For example, top 10 and height 25 give 35 if that exceeds the previous
                        // bottom.
                        bottom = GetMaxValue(bottom, drawable.Top + drawable.Height);
                    }
                } finally {
                    IDisposable disposable = (object)enumerator as IDisposable;
                    if (disposable != null)
                        DisposeObject(disposable);
                }
                // With spacing 5, top margin 20, band height 40 and bottom 35, contentTop is 5 +
                // 20 + 40 = 65.
                contentTop = cellSpacing + PageMargins.Top + GetMaxValue((int)GetComponentHeight(band), bottom);
            } finally {
                if (graphics != null)
                    DisposeObject(graphics);
            }
        }
    }
}
