// Stand-in for SourceGrid's grid controls, written from the project's callers: CustomScrollControl (a control
// with its vertical and horizontal scroll bars as Controls[0] and [1]), GridVirtual (painting, fixed rows, mouse
// selection, copy, sorting, link/button clicks) and Grid (rows, columns and cells with spans, as the report player
// fills them), with the positions, ranges, modes and events the callers name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevAge.Drawing;
using SourceGrid.Cells;
using SourceGrid.Selection;

namespace SourceGrid
{
    [Flags]
    public enum ClipboardMode { None = 0, Copy = 1, Cut = 2, Paste = 4, Delete = 8, All = 15 }

    public enum GridSelectionMode { Cell, Row, Column }

    public enum CellOptimizeMode { Both, ForRows, ForColumns }

    public struct Position
    {
        public Position(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; private set; }

        public int Column { get; private set; }
    }

    public struct Range
    {
        public Range(Position start, Position end)
        {
            Start = start;
            End = end;
        }

        public Position Start { get; private set; }

        public Position End { get; private set; }

        public static Range From(Position start, int rowCount, int columnCount)
        {
            return new Range(start, new Position(start.Row + rowCount - 1, start.Column + columnCount - 1));
        }

        internal bool Contains(int row, int column)
        {
            return row >= Start.Row && row <= End.Row && column >= Start.Column && column <= End.Column;
        }
    }

    /// <summary>A set of ranges (a selection).</summary>
    public class RangeRegion
    {
        internal readonly List<Range> ranges = new List<Range>();

        internal bool Contains(int row, int column)
        {
            foreach (Range r in ranges)
                if (r.Contains(row, column))
                    return true;
            return false;
        }

        public List<Position> GetCellsPositions()
        {
            List<Position> list = new List<Position>();
            foreach (Range r in ranges)
                for (int row = r.Start.Row; row <= r.End.Row; row++)
                    for (int column = r.Start.Column; column <= r.End.Column; column++)
                        if (!list.Contains(new Position(row, column)))
                            list.Add(new Position(row, column));
            return list;
        }
    }

    public class RangeRegionChangedEventArgs : EventArgs
    {
        public RangeRegionChangedEventArgs(RangeRegion added, RangeRegion removed)
        {
            AddedRange = added;
            RemovedRange = removed;
        }

        public RangeRegion AddedRange { get; private set; }

        public RangeRegion RemovedRange { get; private set; }
    }

    public delegate void RangeRegionChangedEventHandler(object sender, RangeRegionChangedEventArgs e);

    public class SortRangeRowsEventArgs : EventArgs
    {
        public SortRangeRowsEventArgs(int keyColumn, bool ascending)
        {
            KeyColumn = keyColumn;
            Ascending = ascending;
        }

        public int KeyColumn { get; private set; }

        public bool Ascending { get; private set; }
    }

    public delegate void SortRangeRowsEventHandler(object sender, SortRangeRowsEventArgs e);

    public class ScrollPositionChangedEventArgs : EventArgs
    {
        public ScrollPositionChangedEventArgs(int newValue, int oldValue)
        {
            NewValue = newValue;
            OldValue = oldValue;
        }

        public int NewValue { get; private set; }

        public int OldValue { get; private set; }
    }

    public delegate void ScrollPositionChangedEventHandler(object sender, ScrollPositionChangedEventArgs e);

    /// <summary>A control that scrolls its drawn content with its own scroll bars.</summary>
    public class CustomScrollControl : UserControl
    {
        internal readonly VScrollBar vScroll = new VScrollBar();
        internal readonly HScrollBar hScroll = new HScrollBar();
        private int lastV;

        public CustomScrollControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            vScroll.Visible = hScroll.Visible = false;
            Controls.Add(vScroll);
            Controls.Add(hScroll);
            vScroll.ValueChanged += delegate
            {
                int old = lastV;
                lastV = vScroll.Value;
                Invalidate();
                if (VScrollPositionChanged != null)
                    VScrollPositionChanged(this, new ScrollPositionChangedEventArgs(lastV, old));
            };
            hScroll.ValueChanged += delegate { Invalidate(); };
        }

        public event ScrollPositionChangedEventHandler VScrollPositionChanged;

        /// <summary>Shows the scroll bars that a content of this size needs; fixedHeight never scrolls.</summary>
        internal void SetScrollArea(int contentWidth, int contentHeight, int fixedHeight)
        {
            Size client = ClientSize;
            bool v = contentHeight > client.Height;
            bool h = contentWidth > client.Width - (v ? vScroll.Width : 0);
            v = contentHeight > client.Height - (h ? hScroll.Height : 0);
            int w = client.Width - (v ? vScroll.Width : 0), ht = client.Height - (h ? hScroll.Height : 0);
            Place(vScroll, v, new Rectangle(w, 0, vScroll.Width, ht), contentHeight - fixedHeight, ht - fixedHeight);
            Place(hScroll, h, new Rectangle(0, ht, w, hScroll.Height), contentWidth, w);
        }

        private static void Place(ScrollBar bar, bool visible, Rectangle bounds, int content, int view)
        {
            if (visible)
            {
                bar.Bounds = bounds;
                bar.Minimum = 0;
                bar.LargeChange = Math.Max(1, view);
                bar.SmallChange = GridVirtual.DefaultRowHeight;
                bar.Maximum = Math.Max(0, content - 1);
                bar.Value = Math.Max(0, Math.Min(bar.Value, content - bar.LargeChange));
            }
            else
                bar.Value = 0;
            if (bar.Visible != visible)
                bar.Visible = visible;
        }

        /// <summary>The client area less the visible scroll bars.</summary>
        internal Rectangle ViewArea
        {
            get
            {
                Size s = ClientSize;
                return new Rectangle(0, 0, s.Width - (vScroll.Visible ? vScroll.Width : 0), s.Height - (hScroll.Visible ? hScroll.Height : 0));
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!vScroll.Visible)
                return;
            int max = vScroll.Maximum - vScroll.LargeChange + 1;
            vScroll.Value = Math.Max(0, Math.Min(max, vScroll.Value - e.Delta / 120 * 3 * GridVirtual.DefaultRowHeight));
        }
    }

    /// <summary>The grid's drawing and behaviour: rows, columns and cells are kept here, Grid gives them out.</summary>
    public class GridVirtual : CustomScrollControl
    {
        internal const int DefaultRowHeight = 20;
        internal const int DefaultColumnWidth = 50;

        internal readonly GridRows rows;
        internal readonly ColumnInfoCollection columns;
        internal readonly List<ICell[]> cells = new List<ICell[]>();
        internal bool hasGroup;
        private readonly GridSelection selection;
        private int[] rowY = new int[1], colX = new int[1];
        private int maxRowSpan = 1;
        private bool dirty = true;
        private ToolTip toolTip;
        private Position anchor = new Position(-1, -1);
        private int sortColumn = -1;
        private bool sortAscending;

        public GridVirtual()
        {
            rows = new GridRows(this);
            columns = new ColumnInfoCollection(this);
            selection = new GridSelection(this);
            BackColor = SystemColors.Window;
            EnableSort = true;
            ClipboardMode = ClipboardMode.Copy;
        }

        public int FixedRows { get; set; }

        public GridSelectionMode SelectionMode { get; set; }

        public bool EnableSort { get; set; }

        public ClipboardMode ClipboardMode { get; set; }

        public string ToolTipText
        {
            get { return toolTip == null ? "" : toolTip.GetToolTip(this); }
            set
            {
                if (toolTip == null)
                    toolTip = new ToolTip();
                toolTip.SetToolTip(this, value);
            }
        }

        public IGridSelection Selection { get { return selection; } }

        public event SortRangeRowsEventHandler SortedRangeRows;

        public virtual ICell GetCell(int row, int column)
        {
            if (row < 0 || row >= cells.Count || column < 0 || column >= columns.Count)
                return null;
            return cells[row][column];
        }

        /// <summary>Puts the selected cells' text on the clipboard, tab between columns and a line per row.</summary>
        public void PerformCopy(RangeRegion region)
        {
            if (region == null || (ClipboardMode & ClipboardMode.Copy) == 0 || region.ranges.Count == 0)
                return;
            int r0 = int.MaxValue, r1 = -1, c0 = int.MaxValue, c1 = -1;
            foreach (Range r in region.ranges)
            {
                r0 = Math.Min(r0, r.Start.Row); r1 = Math.Max(r1, r.End.Row);
                c0 = Math.Min(c0, r.Start.Column); c1 = Math.Max(c1, r.End.Column);
            }
            StringBuilder text = new StringBuilder();
            for (int r = r0; r <= r1; r++)
            {
                for (int c = c0; c <= c1; c++)
                {
                    if (c > c0)
                        text.Append('\t');
                    ICell cell = region.Contains(r, c) ? GetCell(r, c) : null;
                    if (cell != null)
                        text.Append(cell.DisplayText.Replace("\r", " ").Replace("\n", " ").Replace("\t", " "));
                }
                text.Append("\r\n");
            }
            Clipboard.SetText(text.ToString());
        }

        internal void LayoutChanged()
        {
            dirty = true;
            if (IsHandleCreated)
                Invalidate();
        }

        internal int SpanWidth(int column, int span)
        {
            int w = 0;
            for (int c = column; c < column + span && c < columns.Count; c++)
                w += columns.items[c].Width;
            return w;
        }

        /// <summary>The size the cell's text needs; with width &gt; 0 the text wraps in that width when the view wraps.</summary>
        internal Size MeasureCell(Graphics g, Cell cell, int width)
        {
            Cells.Views.IView view = cell.View ?? Cells.Views.Cell.Default;
            Font font = view.Font ?? Font;
            TextFormatFlags flags = Cells.Views.Cell.TextFlags(view);
            Size proposed = width > 0 && view.WordWrap ? new Size(Math.Max(1, width - 4), int.MaxValue) : new Size(int.MaxValue, int.MaxValue);
            Size s = TextRenderer.MeasureText(g, cell.DisplayText.Length == 0 ? " " : cell.DisplayText, font, proposed, flags);
            return new Size(s.Width + 6, s.Height + 4);
        }

        private void EnsureLayout()
        {
            if (!dirty)
                return;
            dirty = false;
            rowY = new int[rows.Count + 1];
            for (int r = 0; r < rows.Count; r++)
                rowY[r + 1] = rowY[r] + rows.items[r].Height;
            colX = new int[columns.Count + 1];
            for (int c = 0; c < columns.Count; c++)
                colX[c + 1] = colX[c] + columns.items[c].Width;
            maxRowSpan = 1;
            foreach (ICell[] line in cells)
                foreach (ICell cell in line)
                    if (cell != null)
                        maxRowSpan = Math.Max(maxRowSpan, cell.RowSpan);
            SetScrollArea(colX[columns.Count], rowY[rows.Count], FixedHeight);
        }

        private int FixedHeight { get { return rowY[Math.Min(FixedRows, rows.Count)]; } }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (rows == null)
                return; // during the base constructor
            dirty = true;
            EnsureLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureLayout();
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Rectangle view = ViewArea;
            int fixedHeight = Math.Min(FixedHeight, view.Height);
            GraphicsCache cache = new GraphicsCache(g);
            PaintRows(cache, Math.Min(FixedRows, rows.Count), rows.Count, -vScroll.Value, new Rectangle(0, fixedHeight, view.Width, view.Height - fixedHeight));
            PaintRows(cache, 0, Math.Min(FixedRows, rows.Count), 0, new Rectangle(0, 0, view.Width, fixedHeight));
            g.ResetClip();
            base.OnPaint(e);
        }

        private void PaintRows(GraphicsCache cache, int from, int to, int dy, Rectangle clip)
        {
            if (clip.Width <= 0 || clip.Height <= 0)
                return;
            Graphics g = cache.Graphics;
            g.SetClip(clip);
            int first = RowAt(clip.Top - dy, from, to);
            if (first < 0)
                first = from;
            using (SolidBrush highlight = new SolidBrush(Color.FromArgb(70, SystemColors.Highlight)))
                for (int r = Math.Max(from, first - maxRowSpan + 1); r < to && rowY[r] + dy < clip.Bottom; r++)
                    for (int c = 0; c < columns.Count; c++)
                    {
                        ICell cell = cells[r][c];
                        if (cell == null)
                            continue;
                        int r2 = Math.Min(r + cell.RowSpan, to), c2 = Math.Min(c + cell.ColumnSpan, columns.Count);
                        RectangleF area = new RectangleF(colX[c] - hScroll.Value, rowY[r] + dy, colX[c2] - colX[c], rowY[r2] - rowY[r]);
                        if (area.Width <= 0 || area.Height <= 0 || !area.IntersectsWith(clip))
                            continue;
                        Cells.Views.Cell drawer = (cell as Cells.Virtual.CellVirtual)?.View as Cells.Views.Cell ?? Cells.Views.Cell.Default;
                        drawer.DrawCell(new CellContext(this, cell), cache, area);
                        if (selection.region.Contains(r, c))
                            g.FillRectangle(highlight, area);
                    }
        }

        /// <summary>The row whose band holds content y, among rows [from, to), or -1.</summary>
        private int RowAt(int y, int from, int to)
        {
            int lo = from, hi = to - 1;
            while (lo <= hi)
            {
                int mid = (lo + hi) / 2;
                if (y < rowY[mid]) hi = mid - 1;
                else if (y >= rowY[mid + 1]) lo = mid + 1;
                else return mid;
            }
            return -1;
        }

        /// <summary>The position of the cell drawn under a client point (the top-left of a spanned cell), or row -1.</summary>
        private Position HitTest(Point p)
        {
            EnsureLayout();
            Rectangle view = ViewArea;
            if (!view.Contains(p))
                return new Position(-1, -1);
            int fixedCount = Math.Min(FixedRows, rows.Count);
            int r = p.Y < FixedHeight ? RowAt(p.Y, 0, fixedCount) : RowAt(p.Y + vScroll.Value, fixedCount, rows.Count);
            int x = p.X + hScroll.Value, c = -1;
            for (int i = 0; i < columns.Count; i++)
                if (x >= colX[i] && x < colX[i + 1])
                    c = i;
            if (r < 0 || c < 0)
                return new Position(-1, -1);
            for (int rr = r; rr >= 0 && rr > r - maxRowSpan; rr--)
                for (int cc = c; cc >= 0; cc--)
                {
                    ICell cell = cells[rr][cc];
                    if (cell != null && rr + cell.RowSpan > r && cc + cell.ColumnSpan > c)
                        return new Position(rr, cc);
                }
            return new Position(r, c);
        }

        private Range CellRange(Position p)
        {
            ICell cell = GetCell(p.Row, p.Column);
            Range r = Range.From(p, cell == null ? 1 : cell.RowSpan, cell == null ? 1 : cell.ColumnSpan);
            if (SelectionMode == GridSelectionMode.Row)
                return new Range(new Position(r.Start.Row, 0), new Position(r.End.Row, columns.Count - 1));
            if (SelectionMode == GridSelectionMode.Column)
                return new Range(new Position(0, r.Start.Column), new Position(rows.Count - 1, r.End.Column));
            return r;
        }

        private void SelectTo(Position p)
        {
            Range a = CellRange(anchor), b = CellRange(p);
            selection.Reset(new Range(
                new Position(Math.Min(a.Start.Row, b.Start.Row), Math.Min(a.Start.Column, b.Start.Column)),
                new Position(Math.Max(a.End.Row, b.End.Row), Math.Max(a.End.Column, b.End.Column))));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            Position p = HitTest(e.Location);
            if (p.Row < 0 || e.Button != MouseButtons.Left)
                return;
            if ((ModifierKeys & Keys.Shift) != 0 && anchor.Row >= 0)
                SelectTo(p);
            else
            {
                anchor = p;
                selection.Reset(CellRange(p));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Position p = HitTest(e.Location);
            if (e.Button == MouseButtons.Left && p.Row >= 0 && anchor.Row >= 0)
                SelectTo(p);
            Cursor = p.Row >= 0 && GetCell(p.Row, p.Column) is Link ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Position p = HitTest(e.Location);
            Cells.Cell cell = e.Button == MouseButtons.Left && p.Row >= 0 ? GetCell(p.Row, p.Column) as Cells.Cell : null;
            if (cell == null)
                return;
            foreach (IController controller in cell.controllers.ToArray())
                if (controller is Cells.Controllers.Button)
                    ((Cells.Controllers.Button)controller).OnClick(new CellContext(this, cell));
            if (cell is Cells.ColumnHeader && EnableSort)
                ((Cells.ColumnHeader)cell).Sort(sortColumn != p.Column || !sortAscending);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only Ctrl+C is handled here. Cut, Paste and Delete in ClipboardMode have no effect
            // in this stub, whereas SourceGrid acts on each mode it is given.
            if (keyData == (Keys.Control | Keys.C))
            {
                PerformCopy(selection.region);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sorts the rows below the fixed rows by the cells of one column. With HasGroup only runs of data rows of
        /// one group are sorted, so headers, groups and totals stay where they are.
        /// </summary>
        internal void SortRows(int column, bool ascending, IComparer comparer)
        {
            sortColumn = column;
            sortAscending = ascending;
            int start = Math.Min(FixedRows, rows.Count);
            while (start < rows.Count)
            {
                int end = start + 1;
                if (hasGroup)
                {
                    if (rows.items[start].RowType != RowType.Data)
                    {
                        start++;
                        continue;
                    }
                    while (end < rows.Count && rows.items[end].RowType == RowType.Data && rows.items[end].GroupValue == rows.items[start].GroupValue)
                        end++;
                }
                else
                    end = rows.Count;
                SortRun(start, end, column, ascending, comparer);
                start = end;
            }
            LayoutChanged();
            if (SortedRangeRows != null)
                SortedRangeRows(this, new SortRangeRowsEventArgs(column, ascending));
        }

        private void SortRun(int start, int end, int column, bool ascending, IComparer comparer)
        {
            List<int> order = new List<int>();
            for (int r = start; r < end; r++)
                order.Add(r);
            // A stable sort: equal keys keep their order.
            Comparison<int> compare = (a, b) =>
            {
                int k = comparer != null ? comparer.Compare(cells[a][column], cells[b][column]) : CompareKeys(cells[a][column] as Cell, cells[b][column] as Cell);
                return k != 0 ? (ascending ? k : -k) : a.CompareTo(b);
            };
            order.Sort(compare);
            List<GridRow> sortedRows = new List<GridRow>();
            List<ICell[]> sortedCells = new List<ICell[]>();
            foreach (int r in order)
            {
                sortedRows.Add(rows.items[r]);
                sortedCells.Add(cells[r]);
            }
            for (int i = 0; i < order.Count; i++)
            {
                rows.items[start + i] = sortedRows[i];
                sortedRows[i].Index = start + i;
                cells[start + i] = sortedCells[i];
                foreach (ICell cell in sortedCells[i])
                    if (cell is Cell)
                        ((Cell)cell).row = start + i;
            }
        }

        private static int CompareKeys(Cell a, Cell b)
        {
            object x = a == null ? null : a.CompareValue ?? a.Value, y = b == null ? null : b.CompareValue ?? b.Value;
            if (x == null || y == null)
                return x == null ? (y == null ? 0 : -1) : 1;
            if (x.GetType() == y.GetType() && x is IComparable)
                return ((IComparable)x).CompareTo(y);
            return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }
    }

    /// <summary>A grid of cells kept in memory.</summary>
    public class Grid : GridVirtual
    {
        public GridRows Rows { get { return rows; } }

        public int RowsCount { get { return rows.Count; } }

        public ColumnInfoCollection Columns { get { return columns; } }

        public int ColumnsCount { get { return columns.Count; } }

        public CellOptimizeMode OptimizeMode { get; set; }

        /// <summary>Lets a cell's span cover positions that hold cells of their own (kept as set; spans always draw over).</summary>
        public bool AllowOverlappingCells { get; set; }

        /// <summary>Rows carry report groups: sorting keeps each group's data rows together.</summary>
        public bool HasGroup
        {
            get { return hasGroup; }
            set { hasGroup = value; }
        }

        public ICell this[int row, int column]
        {
            get { return GetCell(row, column); }
            set
            {
                ICell old = cells[row][column];
                if (old is Cell)
                    ((Cell)old).grid = null;
                cells[row][column] = value;
                Cell cell = value as Cell;
                if (cell != null)
                {
                    cell.grid = this;
                    cell.row = row;
                    cell.column = column;
                }
                LayoutChanged();
            }
        }

        public ICell this[Position position] { get { return GetCell(position.Row, position.Column); } }

        /// <summary>Sets the number of rows and columns, keeping the cells that still fit.</summary>
        public void Redim(int rowsCount, int columnsCount)
        {
            while (columns.items.Count > columnsCount)
                columns.items.RemoveAt(columns.items.Count - 1);
            while (columns.items.Count < columnsCount)
                columns.items.Add(new ColumnInfo(this) { Index = columns.items.Count });
            while (rows.items.Count > rowsCount)
            {
                rows.items.RemoveAt(rows.items.Count - 1);
                cells.RemoveAt(cells.Count - 1);
            }
            while (rows.items.Count < rowsCount)
            {
                rows.items.Add(new GridRow(this) { Index = rows.items.Count });
                cells.Add(new ICell[columnsCount]);
            }
            for (int r = 0; r < cells.Count; r++)
                if (cells[r].Length != columnsCount)
                {
                    ICell[] line = cells[r];
                    Array.Resize(ref line, columnsCount);
                    cells[r] = line;
                }
            ((GridSelection)Selection).Reset(null);
            LayoutChanged();
        }

        public void SuspendLayoutGrid()
        {
            SuspendLayout();
        }

        public void ResumeLayoutGrid()
        {
            ResumeLayout();
        }
    }
}

namespace SourceGrid.Selection
{
    public interface IGridSelection
    {
        /// <summary>Adds the range to the selection (select true) or takes it out (false).</summary>
        void SelectRange(Range range, bool select);

        RangeRegion GetSelectionRegion();

        event RangeRegionChangedEventHandler SelectionChanged;
    }

    internal class GridSelection : IGridSelection
    {
        internal RangeRegion region = new RangeRegion();
        private readonly GridVirtual grid;

        internal GridSelection(GridVirtual grid) { this.grid = grid; }

        public event RangeRegionChangedEventHandler SelectionChanged;

        public RangeRegion GetSelectionRegion()
        {
            return region;
        }

        public void SelectRange(Range range, bool select)
        {
            RangeRegion changed = new RangeRegion();
            changed.ranges.Add(range);
            if (select)
                region.ranges.Add(range);
            else
                region.ranges.RemoveAll(r => r.Start.Row >= range.Start.Row && r.End.Row <= range.End.Row && r.Start.Column >= range.Start.Column && r.End.Column <= range.End.Column);
            Changed(select ? changed : null, select ? null : changed);
        }

        /// <summary>Replaces the whole selection with one range (or none).</summary>
        internal void Reset(Range? range)
        {
            if (range == null && region.ranges.Count == 0)
                return;
            RangeRegion removed = region;
            region = new RangeRegion();
            RangeRegion added = null;
            if (range != null)
            {
                region.ranges.Add(range.Value);
                added = new RangeRegion();
                added.ranges.Add(range.Value);
            }
            Changed(added, removed);
        }

        private void Changed(RangeRegion added, RangeRegion removed)
        {
            grid.Invalidate();
            if (SelectionChanged != null)
                SelectionChanged(this, new RangeRegionChangedEventArgs(added, removed));
        }
    }
}
