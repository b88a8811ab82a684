using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Utils;
using FastReport;
using FastReport.Code;
using FastReport.Data;
using FastReport.Format;
using FastReport.Table;
using PlayerEnums;
using ReportDrawing;
using SourceGrid;

namespace ElleTix.Sys
{
    /// <summary>
    /// The report player: shows a report (the template with its registered data) as a list, one grid row per row
    /// of each band's table: the title drawn above the list, the page header's table as the fixed column headers,
    /// the data rows (grouped by the group bands, with their footers and totals) and the summary.
    /// </summary>
    public partial class ReportPlayer
    {
        public delegate void OnSelectionChangedHandler(decimal tong, decimal min, decimal max, int count);

        /// <summary>The selected cells changed: the sum, least and greatest of their numbers, and how many there are.</summary>
        public event OnSelectionChangedHandler OnSelectionChanged;

        /// <summary>Screen pixels in a centimetre.</summary>
        internal static double UnitScale = 96d / 2.54d;
        /// <summary>Space left around the title and below the list.</summary>
        private const int titleSpacing = 10;

        internal Grid ReportGrid;
        private ContextMenuStrip gridMenu;
        private ToolStripMenuItem previewMenuItem;
        private ToolStripMenuItem printMenuItem;
        private SourceGrid.Cells.Controllers.Button drillButton;

        /// <summary>The report shown (the given one with the user's column setup applied).</summary>
        private FastReport.Report ActiveReport;
        /// <summary>The report as it was given.</summary>
        private FastReport.Report originalReport;
        /// <summary>The report's own code.</summary>
        internal INo1Report IReportFilter;
        private SREPORTRow reportRow;

        /// <summary>The paper width in pixels.</summary>
        internal int BandSpacing;
        /// <summary>The page margins in pixels.</summary>
        private Padding pageMargins;
        private int titleBottom;
        private int centerOffset;
        private int leftOffset;
        private List<ReportItemRenderer> measuredCells = new List<ReportItemRenderer>();
        /// <summary>Per table cell: its header views (CellHeaderState).</summary>
        private Hashtable ValueCache = new Hashtable();
        /// <summary>Values of the variables, totals and parameters by name.</summary>
        private Hashtable VariableValues = new Hashtable();
        /// <summary>The data columns the report shows, searched by the filter.</summary>
        private List<string> PendingNames = new List<string>();
        /// <summary>How many grid rows the report makes.</summary>
        private int RowTally;
        private bool IsPrinting;
        private bool IsRendering;
        private bool hideEmptyRows;
        private int lastRowIndex;
        private int currentColumnIndex;
        private DataBand activeDataBand;
        private string filterText = "";
        private PlayerState CurrentState = PlayerState.Single;
        /// <summary>The grid's column widths as the report has them (before the wide mode stretches them).</summary>
        internal List<int> columnIndices = new List<int>();
        /// <summary>The column setup: one row per column of the report's table (ReportModifier.CreateTable).</summary>
        private DataTable gridTable;
        /// <summary>The column headings of the report's table.</summary>
        private List<string> columnHeadings = new List<string>();

        public ReportPlayer()
        {
            SetDoubleBuffered(this, true);
            SetResizeRedraw(this, true);
            SetBackColor(this, GetWhiteColor());
            using (Graphics g = (Graphics)CreateControlGraphics(this))
                UnitScale = GetGraphicsDpiY(g) / 2.54d;

            ReportGrid = new Grid();
            SetControlName(ReportGrid, "ReportGrid");
            SetClipboardMode(ReportGrid, ClipboardMode.Copy);
            SetSelectionMode(ReportGrid, GridSelectionMode.Cell);
            SetEnableSort(ReportGrid, true);
            SetOptimizeMode(ReportGrid, CellOptimizeMode.ForRows);
            AddSelectionChangedHandler(GetGridSelection(ReportGrid), new RangeRegionChangedEventHandler(OnGridSelectionChanged));
            drillButton = new SourceGrid.Cells.Controllers.Button();
            AddExecutedHandler(drillButton, new EventHandler(Grid_LinkClicked));

            gridMenu = new ContextMenuStrip();
            previewMenuItem = new ToolStripMenuItem("Xem trước khi in", (Image)GetDefaultResource(), (s, e) => ShowReport());
            printMenuItem = new ToolStripMenuItem("Chọn cột hiển thị...", null, new EventHandler(HandleReportDialog));
            AddToolStripItemRange(GetToolStripItems(gridMenu), new ToolStripItem[]
            {
                previewMenuItem,
                new ToolStripMenuItem("In", null, (s, e) => PrepareReport()),
                new ToolStripMenuItem("Xuất ra Excel...", null, new EventHandler(ExportToExcelClick)),
                new ToolStripSeparator(),
                new ToolStripMenuItem("Sao chép", (Image)GetCopyIcon(), (s, e) => ReportGrid.PerformCopy(ReportGrid.Selection.GetSelectionRegion())),
                new ToolStripMenuItem("Chọn tất cả", null, new EventHandler(SelectAllRows)),
                new ToolStripMenuItem("Co giãn cột theo nội dung", null, new EventHandler(AutoSizeColumns)),
                new ToolStripMenuItem("Dàn đều cột", null, new EventHandler(OnLayoutClick)),
                new ToolStripSeparator(),
                printMenuItem
            });
            AddOpeningHandler(gridMenu, new System.ComponentModel.CancelEventHandler(OnMenuOpening));
            SetContextMenuStrip(ReportGrid, gridMenu);
            AddControl(GetControls(this), ReportGrid);
        }

        #region Properties

        /// <summary>The report to show; setting it fills the list.</summary>
        public FastReport.Report Report
        {
            get { return originalReport; }
            set
            {
                originalReport = value;
                ActiveReport = value;
                ValueCache = new Hashtable();
                if (value != null)
                {
                    columnHeadings = GetColumnHeadings(value);
                    gridTable = (DataTable)CreateReportTable();
                    byte[] config = reportRow == null ? null : (byte[])GetColConfig(reportRow);
                    if (config != null && config.Length > 0)
                    {
                        FillDataTable(config, gridTable);
                        ActiveReport = CloneReport(value);
                        ReportModifier.Apply(ActiveReport, gridTable);
                        DistributeColumnWidths(ActiveReport);
                    }
                }
                CountBandRows();
                PrepareReportPage();
                Invalidate();
            }
        }

        /// <summary>The SREPORT row of the report (its column setup, COLCONFIG, is applied and saved).</summary>
        public SREPORTRow ReportRow { get { return reportRow; } set { reportRow = value; } }

        public INo1Report CodeRunner { get { return IReportFilter; } set { IReportFilter = value; } }

        /// <summary>Text the rows must contain (accents and case ignored); the list is filled again.</summary>
        public string Filter
        {
            get { return filterText; }
            set
            {
                filterText = value ?? "";
                if (ActiveReport != null) PrepareReportPage();
            }
        }

        /// <summary>The rows of the list, from the first one under the fixed header rows.</summary>
        public Grid Grid { get { return ReportGrid; } }

        #endregion

        #region View modes

        public PlayerState GetState() { return CurrentState; }

        public void SetPlaybackState(PlayerState state)
        {
            if (CurrentState == state) return;
            CurrentState = state;
            if (ActiveReport != null) PrepareReportPage();
            Invalidate();
        }

        /// <summary>
        /// Wide mode stretches the columns over the control's width (keeping their report widths in columnIndices
        /// to print with); full-screen mode lays the grid over the whole control.
        /// </summary>
        private void ApplyCurrentState()
        {
            LayoutGrid();
            if (CurrentState != PlayerState.List || GetColumnsCount(ReportGrid) == 0) return;
            int total = 0;
            foreach (int width in columnIndices) total += width;
            int free = ReportGrid.Width - (ReportGrid.Controls[0].Visible ? ReportGrid.Controls[0].Width : 0);
            if (total <= 0) return;
            for (int i = 0; i < GetColumnsCount(ReportGrid); i++)
                SetColumnWidth(GetColumnAt2(GetGridColumns(ReportGrid), i), columnIndices[i] * free / total);
            AutoSizeRowDisplay(GetGridRows(ReportGrid));
        }

        #endregion

        #region Filling the list

        /// <summary>Before filling: how many rows the report makes, and the data columns the filter searches.</summary>
        private void CountDataBandRows(DataBand band)
        {
            if (band == null) return;
            TableObject table = band.Objects.Count > 0 ? band.Objects[0] as TableObject : null;
            DataTable data = band.DataSource is TableDataSource ? (DataTable)GetTable(band.DataSource) : null;
            if (table == null || data == null) return;
            RowTally += GetDataCollectionCount(GetDataRows(data)) * GetRowCount(table);
            foreach (TableRow row in table.Rows)
                for (int i = 0; i < GetColumnCount(table); i++)
                    foreach (string expression in CodeUtils.GetExpressions((string)GetText(row[i]), "[,]"))
                    {
                        string column = ExtractColumnName(expression);
                        if (column.Length > 0 && data.Columns[column] != null && !PendingNames.Contains(column))
                            PendingNames.Add(column);
                    }
        }

        /// <summary>The grid's columns are those of the first table shown; its rows make the fixed column headers.</summary>
        private void AddHeaderTable(TableObject table)
        {
            if (GetColumnsCount(ReportGrid) == 0)
            {
                ResizeGrid(ReportGrid, GetRowsCount(ReportGrid), GetColumnCount(table));
                columnIndices = new List<int>();
                for (int i = 0; i < GetColumnCount(table); i++)
                {
                    SetColumnWidth(GetColumnAt2(GetGridColumns(ReportGrid), i), (int)table.Columns[i].Width);
                    columnIndices.Add((int)table.Columns[i].Width);
                }
            }
            AddGroupRows(null, table, -1, RowType.Header, null, "");
        }

        private void FillReportTitleBand(ReportTitleBand band)
        {
            LoadReportTitle(band);
        }

        /// <summary>The page header's table gives the column headers, which stay on top while the rows scroll.</summary>
        private void FillPageHeaderBand(PageHeaderBand band)
        {
            LoadPageHeader(band);
            ReportGrid.FixedRows = GetRowsCount(ReportGrid);
            for (int r = 0; r < GetRowsCount(ReportGrid); r++)
                for (int c = 0; c < GetColumnsCount(ReportGrid); c++)
                {
                    SourceGrid.Cells.Cell cell = GetGridCellAt(ReportGrid, r, c) as SourceGrid.Cells.Cell;
                    if (cell == null || cell is SourceGrid.Cells.ColumnHeader) continue;
                    SourceGrid.Cells.ColumnHeader header = new SourceGrid.Cells.ColumnHeader();
                    header.Value = cell.Value;
                    header.ColumnSpan = cell.ColumnSpan;
                    header.RowSpan = cell.RowSpan;
                    header.View = cell.View;
                    SetGridCell(ReportGrid, r, c, header);
                }
        }

        private void FillBand(BandBase band)
        {
            if (band is GroupHeaderBand)
                FillGroup(band as GroupHeaderBand, "");
            else if (band is DataBand)
                AddDataRows(GetBandRows(band as DataBand, ""), band as DataBand, "");
        }

        /// <summary>
        /// One group of the band for each value of its condition (in the group's sort order): the header's table
        /// with the group's first row, the nested group or the rows, then the footer's table with the group's totals.
        /// </summary>
        private void FillGroup(GroupHeaderBand group, string filter)
        {
            DataBand data = group.Data;
            for (GroupHeaderBand g = group; data == null && g.NestedGroup != null; g = g.NestedGroup) data = g.NestedGroup.Data;
            if (data == null || !(data.DataSource is TableDataSource)) return;
            DataTable table = (DataTable)GetTable(data.DataSource);
            string column = ExtractColumnName((string)GetGroupCondition(group));
            if (table.Columns[column] == null) return;
            DataView view = new DataView(table, CombineFilters(CombineFilters(filter, (string)GetDataFilter(data)), RowsFilter(table)), "", DataViewRowState.CurrentRows);
            SetDataViewSort(view, "[" + column + "]" + (group.SortOrder == SortOrder.Descending ? " DESC" : ""));
            DataTable values = (DataTable)ToTableWithColumns(view, true, new string[] { column });
            foreach (DataRow value in values.Rows)
            {
                object key = GetDataRowItem(value, 0);
                string groupFilter = CombineFilters(filter, key == DBNull.Value ? "[" + column + "] IS NULL" : "[" + column + "] = " + SqlLiteral(key));
                DataRow[] rows = GetBandRows(data, groupFilter);
                if (rows.Length == 0) continue;
                string groupValue = Convert.ToString(key);
                foreach (object child in group.Objects)
                    if (child is TableObject) AddGroupRows(rows[0], child as TableObject, -1, RowType.Header, null, groupValue);
                if (group.NestedGroup != null)
                    FillGroup(group.NestedGroup, groupFilter);
                else
                    AddDataRows(rows, data, groupValue);
                GroupFooterBand footer = (GroupFooterBand)GetGroupFooter(group);
                if (footer == null) continue;
                foreach (object child in footer.Objects)
                    if (child is TableObject) AddGroupRows(rows[rows.Length - 1], child as TableObject, -1, RowType.Total, null, groupValue);
                // A footer's totals count its own group only.
                foreach (Total total in ActiveReport.Dictionary.Totals)
                    if (GetTotalPrintOn(total) == footer) SetTotalDecimalValue(total, 0m);
            }
        }

        /// <summary>The band's rows: its filter, the group's filter and the player's filter, in the band's sort order.</summary>
        private DataRow[] GetBandRows(DataBand band, string filter)
        {
            if (!(band.DataSource is TableDataSource)) return new DataRow[0];
            DataTable table = (DataTable)GetTable(band.DataSource);
            SetDataTableLocale(table, GetInvariantCulture());
            if (GetDataSet(table) != null) SetDataSetCaseSensitive(GetDataSet(table), false);
            string sort = "";
            object sorts = GetSortOrder(band);
            for (int i = 0; i < GetItemCount(sorts); i++)
            {
                Sort s = (Sort)GetSortAt(sorts, i);
                string column = ExtractColumnName((string)GetSortExpression(s));
                if (column.Length == 0 || table.Columns[column] == null) continue;
                sort += (sort.Length > 0 ? ", " : "") + "[" + column + "]" + (s.Descending ? " DESC" : "");
            }
            string where = CombineFilters(CombineFilters(filter, (string)ReplaceText(GetDataFilter(band), "Table0.", "")), RowsFilter(table));
            try
            {
                return (DataRow[])SelectRows(table, where, sort);
            }
            catch (EvaluateException)
            {
                return (DataRow[])SelectRows(table, CombineFilters(filter, RowsFilter(table)), sort);
            }
        }

        /// <summary>The player's filter on a table: its row text (without accents) contains the filter's text.</summary>
        private string RowsFilter(DataTable table)
        {
            if (filterText.Length == 0) return "";
            BuildFilterColumn(table);
            string text = (string)RemoveDiacritics(filterText);
            if (MiraRix.LocDuLieuBoKhoangTrang) text = text.Replace(" ", "");
            return "_FILTERCOLUMN LIKE '%" + text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "%'";
        }

        private static string CombineFilters(string first, string second)
        {
            if (string.IsNullOrEmpty(first)) return second ?? "";
            if (string.IsNullOrEmpty(second)) return first;
            return "(" + first + ") AND (" + second + ")";
        }

        private static string SqlLiteral(object value)
        {
            if (value is string) return "'" + ((string)value).Replace("'", "''") + "'";
            if (value is DateTime) return "#" + ((DateTime)value).ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#";
            if (value is bool) return (bool)value ? "true" : "false";
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>After filling: the grid has at least one column, and the rows' heights fit their text.</summary>
        private void CompleteGridRows()
        {
            if (GetColumnsCount(ReportGrid) == 0) ResizeGrid(ReportGrid, GetRowsCount(ReportGrid), 1);
            LayoutGrid();
        }

        #endregion

        #region Texts and values

        /// <summary>
        /// The cell's text with each [expression] replaced by its value. value gets the value of the last expression
        /// (the number a column sorts and exports by).
        /// </summary>
        private string CalculateText(FastReport.Report report, TextObject textObject, string text, DataRow row, int rowNo, ref object value)
        {
            if (text == null || text.IndexOf('[') < 0) return text ?? "";
            FindTextArgs args = new FindTextArgs();
            args.Text = text;
            args.OpenBracket = "[";
            args.CloseBracket = "]";
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            int pos = 0, index = 0;
            for (string expression = CodeUtils.GetExpression(args, true); expression != null; expression = CodeUtils.GetExpression(args, true))
            {
                result.Append(text, pos, args.StartIndex - pos);
                string resultText = "";
                object resultData = null;
                if (TryGetFieldValue(report, textObject, row, rowNo, expression.Trim(), ref resultText, ref resultData, index))
                {
                    result.Append(resultText);
                    value = resultData;
                }
                else
                    result.Append(args.FoundText);
                index++;
                pos = args.StartIndex = args.EndIndex;
            }
            result.Append(text, pos, text.Length - pos);
            return result.ToString();
        }

        /// <summary>A value as the format shows it; an empty value shows nothing.</summary>
        private string FormatValue(object value, FormatBase format)
        {
            if (value == null || value == DBNull.Value) return "";
            if (format == null) return Convert.ToString(value);
            try
            {
                return format.FormatValue(value);
            }
            catch (FormatException)
            {
                return Convert.ToString(value);
            }
        }

        /// <summary>An expression that is not a name: worked out by the report (an arithmetic or logical expression).</summary>
        private object EvaluateExpression(string expression)
        {
            string text = expression;
            foreach (DictionaryEntry entry in VariableValues)
            {
                object v = entry.Value is Total ? GetTotalDecValue((Total)entry.Value) : entry.Value;
                text = text.Replace("[" + entry.Key + "]", SqlLiteral(v ?? ""));
            }
            object result = new DataTable().Compute(text.Replace("==", "=").Replace("!=", "<>").Replace("&&", " AND ").Replace("||", " OR "), "");
            if (result is bool) return (bool)result ? 1 : 0;
            return result;
        }

        internal static decimal GetTotalDecValue(Total total) { return total.DecValue; }
        internal static decimal ToDecimal(object value) { return ConvertTo.Decimal(value); }

        /// <summary>The conditions of a cell are kept in its Tag: "bold condition" or "bold condition|centre condition".</summary>
        internal static object GetTextBoldCondition(object cell)
        {
            string tag = ((TableCell)cell).Tag ?? "";
            int bar = tag.IndexOf('|');
            return bar < 0 ? tag : tag.Substring(0, bar);
        }

        internal static object GetTextCenterCondition(object cell)
        {
            string tag = ((TableCell)cell).Tag ?? "";
            int bar = tag.IndexOf('|');
            return bar < 0 ? "" : tag.Substring(bar + 1);
        }

        /// <summary>The grid alignment of a report cell (centred when its condition holds).</summary>
        private static DevAge.Drawing.ContentAlignment GetCellAlignment(TableCell cell, bool center)
        {
            int column = center || cell.HorzAlign == HorzAlign.Center ? 1 : cell.HorzAlign == HorzAlign.Right ? 2 : 0;
            int row = cell.VertAlign == VertAlign.Top ? 0 : cell.VertAlign == VertAlign.Bottom ? 2 : 1;
            return (DevAge.Drawing.ContentAlignment)((1 << column) << (4 * row));
        }

        /// <summary>The view of a grid cell made from a report cell: the report cell's font, colours and alignment.</summary>
        private SourceGrid.Cells.Views.ColumnHeader GetNumSpanStyleView(DataRow row, TableCell cell, TableObject table, bool isLink)
        {
            return CreateColumnHeader(row, cell, table, isLink);
        }

        private void RaiseLinkClicked(INo1Report report, string link, SourceGrid.Cells.Cell cell)
        {
            if (report == null) return;
            GridRow row = cell.Row;
            report.OnLinkRequest(link, row);
        }

        /// <summary>The headings of the report's columns (the first table on the first page).</summary>
        private static List<string> GetColumnHeadings(FastReport.Report report)
        {
            List<string> headings = new List<string>();
            if (report.Pages.Count == 0) return headings;
            foreach (object item in report.Pages[0].AllObjects)
            {
                TableObject table = item as TableObject;
                if (table == null || table.RowCount == 0) continue;
                for (int i = 0; i < table.ColumnCount; i++)
                    headings.Add(table[i, table.RowCount - 1].Text);
                break;
            }
            return headings;
        }

        #endregion

        #region Print, preview and export

        /// <summary>Prints the report with the list's column widths.</summary>
        internal void PrepareReport()
        {
            FastReport.Report report = BuildReport();
            report.Prepare();
            report.PrintPrepared();
        }

        private void ExecuteMenuItem(ToolStripMenuItem item)
        {
            item.PerformClick();
        }

        internal static void SetStyleWordWrap(object style, bool wrap) => ((Aspose.Cells.Style)style).IsTextWrapped = wrap;
        internal static bool GetViewWordWrap(object view) => ((SourceGrid.Cells.Views.IView)view).WordWrap;
        internal static Color GetViewBackColor(object view) => ((SourceGrid.Cells.Views.IView)view).BackColor;
        internal static object GetFontName(object font) => ((Font)font).Name;
        internal static void SetFontName(object font, object name) => ((Aspose.Cells.Font)font).Name = (string)name;
        internal static DialogResult ShowQuestionMessage(object text) => Msg.ShowYesNo((string)text);
        internal static void OpenFile(object path) => System.Diagnostics.Process.Start((string)path);
        internal static void AutoSizeRegion(object grid, object region) => ((Grid)grid).Columns.AutoSize(true);

        #endregion

        #region Column setup

        internal static void SetColumnConfig(object row, object config) => ((SREPORTRow)row).COLCONFIG = (byte[])config;
        internal static object GetColumnConfig(object modifier) => ((ReportModifier)modifier).ColumnConfig;
        internal static void SaveReportRow(object row) => ((ElleTix.Db.BaseRow<SREPORTInfo>)row).Update();
        internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();

        #endregion

        #region Events

        /// <summary>The sum, least and greatest of the numbers in the selected cells go to OnSelectionChanged.</summary>
        private void OnGridSelectionChanged(object sender, RangeRegionChangedEventArgs e)
        {
            if (OnSelectionChanged == null) return;
            decimal sum = 0, min = decimal.MaxValue, max = decimal.MinValue;
            int count = 0;
            foreach (Position p in (List<Position>)GetCellsPositions2(GetSelectionRegion2(GetGridSelection(ReportGrid))))
            {
                object value = GetCompareValue(GetGridCellAtPosition(ReportGrid, p));
                if (!(value is decimal || value is double || value is int || value is long || value is float || value is short)) continue;
                decimal d = Convert.ToDecimal(value);
                sum = AddDecimals(sum, d);
                min = Math.Min(min, d);
                max = Math.Max(max, d);
                count++;
            }
            if (count == 0) min = max = 0;
            InvokeSelectionChanged(OnSelectionChanged, sum, min, max, count);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (ReportGrid != null) ApplyCurrentState();
        }

        /// <summary>The title's texts and pictures are drawn above the list (standard mode).</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (CurrentState == PlayerState.Fill || measuredCells == null) return;
            int left = leftOffset + centerOffset;
            using (Pen pen = new Pen(Color.Gainsboro))
                e.Graphics.DrawRectangle(pen, left, 0, Math.Max(0, BandSpacing - 1), Math.Max(0, Height - 1));
            foreach (ReportItemRenderer item in measuredCells)
                item.Draw(e.Graphics, left + pageMargins.Left, titleSpacing + pageMargins.Top, 1f);
        }

        #endregion
    }

    /// <summary>The views of one report cell: plain, bold, and bold centred.</summary>
    internal class CellHeaderState
    {
        public SourceGrid.Cells.Views.ColumnHeader Plain;
        public SourceGrid.Cells.Views.ColumnHeader Bold;
        public SourceGrid.Cells.Views.ColumnHeader BoldCentred;
    }

    /// <summary>A header background of one flat colour.</summary>
    public class FlatHeader : DevAge.Drawing.VisualElements.IVisualElement
    {
        private readonly Color color;

        public FlatHeader(Color color)
        {
            this.color = color;
        }

        public void Draw(DevAge.Drawing.GraphicsCache graphics, RectangleF area)
        {
            if (color.A == 0) return;
            using (SolidBrush brush = new SolidBrush(color))
                graphics.Graphics.FillRectangle(brush, area);
        }
    }
}
