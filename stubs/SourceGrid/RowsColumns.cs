// Stand-in for SourceGrid's row and column objects, written from the project's callers: rows with height,
// auto-size mode and the report fields the project's build added (RowType, GroupValue, Row), columns with width,
// and their collections with the auto-size calls the report player makes.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace SourceGrid
{
    [Flags]
    public enum AutoSizeMode
    {
        None = 0,
        EnableAutoSize = 1,
        EnableStretch = 2,
        MinimumSize = 4
    }

    /// <summary>What a report row shows (kept on GridRow by the report player).</summary>
    public enum RowType
    {
        Data,
        Header,
        First,
        Summary,
        Total
    }

    public class RowInfo
    {
        internal GridVirtual grid;
        private int height;

        internal RowInfo(GridVirtual grid)
        {
            this.grid = grid;
            height = GridVirtual.DefaultRowHeight;
            AutoSizeMode = AutoSizeMode.EnableAutoSize | AutoSizeMode.MinimumSize;
        }

        public int Index { get; internal set; }

        public int Height
        {
            get { return height; }
            set { height = Math.Max(0, value); grid.LayoutChanged(); }
        }

        public AutoSizeMode AutoSizeMode { get; set; }
    }

    public class GridRow : RowInfo
    {
        internal GridRow(GridVirtual grid) : base(grid) { }

        public RowType RowType { get; set; }

        public string GroupValue { get; set; }

        /// <summary>The data row the grid row was filled from.</summary>
        public DataRow Row { get; set; }
    }

    public class RowsBase
    {
        internal readonly List<GridRow> items = new List<GridRow>();
        internal GridVirtual grid;

        internal RowsBase(GridVirtual grid) { this.grid = grid; }

        public int Count { get { return items.Count; } }

        /// <summary>
        /// Sets the height of every row whose AutoSizeMode is not None to what its cells need (text wrapped in the
        /// column widths); with MinimumSize the row never goes below the default height.
        /// </summary>
        public void AutoSizeDisplayRow()
        {
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                int[] need = new int[items.Count];
                for (int r = 0; r < items.Count; r++)
                    for (int c = 0; c < grid.columns.Count; c++)
                    {
                        Cells.Cell cell = grid.GetCell(r, c) as Cells.Cell;
                        if (cell == null || cell.RowSpan != 1)
                            continue;
                        need[r] = Math.Max(need[r], grid.MeasureCell(g, cell, grid.SpanWidth(c, cell.ColumnSpan)).Height);
                    }
                for (int r = 0; r < items.Count; r++)
                {
                    GridRow row = items[r];
                    if (row.AutoSizeMode == AutoSizeMode.None || need[r] == 0)
                        continue;
                    int h = need[r];
                    if ((row.AutoSizeMode & AutoSizeMode.MinimumSize) != 0)
                        h = Math.Max(h, GridVirtual.DefaultRowHeight);
                    row.Height = h;
                }
            }
        }
    }

    public class GridRows : RowsBase
    {
        internal GridRows(GridVirtual grid) : base(grid) { }

        public GridRow this[int index] { get { return items[index]; } }
    }

    public class ColumnInfo
    {
        private readonly GridVirtual grid;
        private int width = GridVirtual.DefaultColumnWidth;

        internal ColumnInfo(GridVirtual grid) { this.grid = grid; }

        public int Index { get; internal set; }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(0, value); grid.LayoutChanged(); }
        }
    }

    public class ColumnInfoCollection
    {
        internal readonly List<ColumnInfo> items = new List<ColumnInfo>();
        private readonly GridVirtual grid;

        internal ColumnInfoCollection(GridVirtual grid) { this.grid = grid; }

        public int Count { get { return items.Count; } }

        public ColumnInfo this[int index] { get { return items[index]; } }

        /// <summary>
        /// Sets each column to the width its single-column cells need; with useAllCells false only the fixed rows
        /// are measured.
        /// </summary>
        public void AutoSize(bool useAllCells)
        {
            int rows = useAllCells ? grid.rows.Count : Math.Min(grid.FixedRows, grid.rows.Count);
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
                foreach (ColumnInfo column in items)
                {
                    int w = 0;
                    for (int r = 0; r < rows; r++)
                    {
                        Cells.Cell cell = grid.GetCell(r, column.Index) as Cells.Cell;
                        if (cell != null && cell.ColumnSpan == 1)
                            w = Math.Max(w, grid.MeasureCell(g, cell, 0).Width);
                    }
                    if (w > 0)
                        column.Width = w;
                }
        }
    }
}
