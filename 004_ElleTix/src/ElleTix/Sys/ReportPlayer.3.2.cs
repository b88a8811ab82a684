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
        /// <summary>
        /// Returns a header view for one cell, cached per cell in cellStates under three slots
        /// picked by the row's bold and center results, so headers sharing a style reuse one view
        /// object.
        /// </summary>
        private SourceGrid.Cells.Views.ColumnHeader CreateColumnHeader(DataRow row, TableCell cell, TableObject table, bool highlighted) {
            HeaderState state = GetHashtableValue(cellStates, cell) as HeaderState;
            if (state == null) {
                state = new HeaderState();
                AddHashtableEntry(cellStates, cell, state);
            }

            bool isBold = false;
            if (GetStringLength(GetBoldCondition(cell)) > 0) {
                object result = null;
                EvaluateText(fastReport, cell, (string)GetBoldCondition(cell), row, -1, ref result);
                // Only an int result counts; a nonzero int means bold, while any other type or a
                // null result leaves the header regular.
                isBold = result is int && (int)result != 0;
            }

            bool isCentered = false;
            if (GetStringLength(GetCenterCondition(cell)) > 0) {
                object result = null;
                EvaluateText(fastReport, cell, (string)GetCenterCondition(cell), row, -1, ref result);
                isCentered = result is int && (int)result != 0;
            }

            object cached;
            // The slot choice here must match the store below, or each call would build a fresh
            // view and the cache would never hit.
            if (!isBold)
                cached = state.CurrentHeader;
            else if (isCentered)
                cached = state.PrimaryHeader;
            else
                cached = state.SecondaryHeader;

            // The cache key is bold plus centered, not highlighted, so a view cached for a
            // highlighted row is also returned for a plain row with the same bold and center
            // results, and the reverse.
            SourceGrid.Cells.Views.ColumnHeader header = (SourceGrid.Cells.Views.ColumnHeader)cached;
            if (header != null)
                return header;

            header = new SourceGrid.Cells.Views.ColumnHeader();
            SetViewWordWrap(header, true);
            if (!highlighted) {
                if (isBold)
                    SetViewFont(header, new Font((Font)GetTextObjectFont(cell), FontStyle.Bold));
                else
                    SetViewFont(header, GetTextObjectFont(cell));
            } else {
                FontStyle style = FontStyle.Regular;
                if (isBold)
                    style |= FontStyle.Bold;
                SetViewFont(header, new Font((Font)GetTextObjectFont(cell), style));
            }
            SetViewBackColor(header, GetFillColor(cell));
            SetViewForeColor(header, highlighted ? GetBlueColor() : GetTextObjectColor(cell));
            SetViewTextAlignment(header, GetTextAlignment(cell, isCentered));
            // A transparent cell fill falls back to the table's fill, so the flat header
            // background is never left transparent.
            SetColumnHeaderBackground(header, new FlatHeader(AreColorsEqual(GetFillColor(cell), GetTransparentColor()) ? GetFillColor(table) : GetFillColor(cell)));

            if (!isBold)
                state.CurrentHeader = header;
            else if (isCentered)
                state.PrimaryHeader = header;
            else
                state.SecondaryHeader = header;
            return header;
        }

        private void HandleCellClick(object sender, EventArgs e) {
            CellContext context = (CellContext)sender;
            SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)(object)context.Cell;
            // The grid cell's tag holds the source TableCell; its text is passed as the link
            // target.
            HandleLinkClicked(reportSource, GetTextObjectText(GetCellTag(cell) as TableCell), cell);
        }

        /// <summary>
        /// Only a band whose first child is a TableObject produces rows; any other band is skipped
        /// without output.
        /// </summary>
        private void PrintRows(DataRow[] rows, DataBand band, string rowTag) {
            dataBand = band;
            // Row numbering starts at 1 and counts only the rows passed in this call.
            int index = 1;
            TableObject table = null;
            if (GetCount(GetChildObjects(band)) <= 0 || !(GetObjectAt(GetChildObjects(band), 0) is TableObject))
                return;
            table = GetObjectAt(GetChildObjects(band), 0) as TableObject;
            DataRow[] source = rows;
            for (int r = 0; r < source.Length; r++) {
                DataRow row = source[r];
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
                    // Bit 1 of the PrintOn flags selects tables for output; tables without it are
                    // skipped.
                    if (((int)GetComponentPrintOn(table) & 1) == 1)
                        PrintTableObject(table);
                }
            } finally {
                // The enumerator is disposed only if it implements IDisposable, as a foreach would
                // do.
                IDisposable disposable = (object)enumerator as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }
        }

        private void LayoutGrid() {
            // In every mode except FullSize the grid sits inside the page margins and is centered
            // in the client area; FullSize fills the whole control.
            bool c = !(exportState == ExportState.FullSize);
            if (c) {
                // NoTitle starts the grid at the top margin; otherwise it starts below the title
                // area measured in MeasureTitleItems.
                SetControlTop(ReportGrid, exportState == ExportState.NoTitle ? PageMargins.Top : contentTop);
                // Half the spare width, for example (1000 - 800) / 2 = 100, so the grid is
                // centered horizontally.
                centerOffset = (GetClientRectangle(this).Width - AvailableWidth) / 2;
                SetControlLeft(ReportGrid, leftOffset + centerOffset + PageMargins.Left);
                SetControlWidth(ReportGrid, AvailableWidth - PageMargins.Left - PageMargins.Right);
                SetControlHeight(ReportGrid, GetControlHeight(this) - GetControlTop(ReportGrid) - 2 * cellSpacing);
            } else {
                centerOffset = 0;
                SetControlTop(ReportGrid, 0);
                SetControlLeft(ReportGrid, 0);
                SetControlWidth(ReportGrid, GetControlWidth2(this));
                SetControlHeight(ReportGrid, GetControlHeight(this));
            }
        }

        private void MeasureTitleItems(ReportTitleBand band) {
            cellInfos = new List<ReportDrawing.DrawableReportObject>();
            // A Graphics from the control's handle is used to measure title text and is disposed
            // when measuring ends.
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
                            drawable = new ReportDrawing.DrawableReportObject(graphics, item as TextObject, EvaluateText(fastReport, item as TextObject, (string)GetTextObjectText(item as TextObject), null, 0, ref result));
                        } else if (item is PictureObject) {
                            drawable = new ReportDrawing.DrawableReportObject(graphics, item as PictureObject);
                        } else {
                            // Tables are printed right away and never added to cellInfos, so they
                            // add nothing to the title's bottom edge.
                            if (item is TableObject) {
                                TableObject table = item as TableObject;
                                if (((int)GetComponentPrintOn(table) & 1) == 1)
                                    PrintTableObject(item as TableObject);
                            }
                            continue;
                        }
                        cellInfos.Add(drawable);
                        bottom = GetMaxValue(bottom, drawable.Top + drawable.Height);
                    }
                } finally {
                    IDisposable disposable = (object)enumerator as IDisposable;
                    if (disposable != null)
                        DisposeObject(disposable);
                }
                // The title area is the band height or the lowest drawn item, whichever is larger,
                // plus the top margin and one cell spacing; for example a 50-high band, items
                // ending at 60, margin 20 and spacing 4 give 84.
                contentTop = cellSpacing + PageMargins.Top + GetMaxValue((int)GetComponentHeight(band), bottom);
            } finally {
                if (graphics != null)
                    DisposeObject(graphics);
            }
        }
    }
}
