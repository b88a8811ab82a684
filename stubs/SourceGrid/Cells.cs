// Stand-in for SourceGrid's cells, views and controllers, written from the project's callers: a cell keeps a
// value (plus the CompareValue the project's build added), its spans, a view that draws it and controllers that
// react to clicks; a view keeps font, colours, alignment and wrapping and draws background and text in OnDraw.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevAge.Drawing;
using DevAge.Drawing.VisualElements;
using ContentAlignment = DevAge.Drawing.ContentAlignment;

namespace SourceGrid
{
    /// <summary>The cell being drawn or clicked, passed as sender to controller events.</summary>
    public struct CellContext
    {
        internal CellContext(GridVirtual grid, Cells.ICell cell)
        {
            Grid = grid;
            Cell = cell;
        }

        internal GridVirtual Grid { get; private set; }

        public Cells.ICell Cell { get; private set; }
    }
}

namespace SourceGrid.Cells
{
    public interface ICell
    {
        string DisplayText { get; }
        GridRow Row { get; }
        ColumnInfo Column { get; }
        int RowSpan { get; }
        int ColumnSpan { get; }
    }

    /// <summary>Something added to a cell that reacts to its clicks (see Controllers.Button).</summary>
    public interface IController
    {
    }
}

namespace SourceGrid.Cells.Virtual
{
    public class CellVirtual
    {
        internal readonly List<IController> controllers = new List<IController>();

        public Views.IView View { get; set; }

        public void AddController(IController controller)
        {
            controllers.Add(controller);
        }
    }
}

namespace SourceGrid.Cells
{
    public class Cell : Virtual.CellVirtual, ICell
    {
        internal GridVirtual grid;
        internal int row = -1, column = -1;
        private int rowSpan = 1, columnSpan = 1;

        public Cell() { }

        public Cell(object value) { Value = value; }

        public object Value { get; set; }

        public object Tag { get; set; }

        /// <summary>The value sorting and export use instead of the shown one, when set.</summary>
        public object CompareValue { get; set; }

        public string DisplayText { get { return Value == null ? "" : Value.ToString(); } }

        public GridRow Row { get { return grid == null || row < 0 ? null : grid.rows.items[row]; } }

        public ColumnInfo Column { get { return grid == null || column < 0 ? null : grid.columns.items[column]; } }

        public int RowSpan
        {
            get { return rowSpan; }
            set { rowSpan = Math.Max(1, value); if (grid != null) grid.LayoutChanged(); }
        }

        public int ColumnSpan
        {
            get { return columnSpan; }
            set { columnSpan = Math.Max(1, value); if (grid != null) grid.LayoutChanged(); }
        }
    }

    /// <summary>A cell shown as a link (blue, underlined, hand cursor).</summary>
    public class Link : Cell
    {
        public Link(object value) : base(value) { }
    }

    /// <summary>A header cell that sorts the rows below the fixed rows by its column.</summary>
    public class ColumnHeader : Cell
    {
        /// <summary>Compares two cells of the column; by default their CompareValue, else their Value.</summary>
        public IComparer SortComparer { get; set; }

        public void Sort(bool ascending)
        {
            if (grid != null)
                grid.SortRows(column, ascending, SortComparer);
        }
    }
}

namespace SourceGrid.Cells.Controllers
{
    /// <summary>Raises Executed, with the clicked CellContext as sender, when its cell is clicked.</summary>
    public class Button : IController
    {
        public event EventHandler Executed;

        internal void OnClick(CellContext sender)
        {
            if (Executed != null)
                Executed(sender, EventArgs.Empty);
        }
    }
}

namespace SourceGrid.Cells.Views
{
    public interface IView
    {
        Font Font { get; set; }
        Color ForeColor { get; set; }
        Color BackColor { get; set; }
        ContentAlignment TextAlignment { get; set; }
        bool WordWrap { get; set; }
    }

    /// <summary>Draws a cell: its background, a thin border and its text.</summary>
    public class Cell : IView
    {
        internal static readonly Cell Default = new Cell();

        // The cell being drawn, for OnDraw.
        private CellContext CurrentContext;

        public Cell()
        {
            ForeColor = SystemColors.WindowText;
            BackColor = SystemColors.Window;
            TextAlignment = ContentAlignment.MiddleLeft;
        }

        public Font Font { get; set; }

        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }

        public ContentAlignment TextAlignment { get; set; }

        public bool WordWrap { get; set; }

        public IVisualElement Background { get; set; }

        internal void DrawCell(CellContext context, GraphicsCache graphics, RectangleF area)
        {
            CurrentContext = context;
            OnDraw(graphics, area);
        }

        protected virtual void OnDraw(GraphicsCache graphics, RectangleF area)
        {
            Graphics g = graphics.Graphics;
            if (Background != null)
                Background.Draw(graphics, area);
            else if (BackColor.A > 0)
                using (SolidBrush brush = new SolidBrush(BackColor))
                    g.FillRectangle(brush, area);
            using (Pen pen = new Pen(Color.FromArgb(208, 215, 229)))
                g.DrawRectangle(pen, area.X, area.Y, area.Width - 1, area.Height - 1);
            ICell cell = CurrentContext.Cell;
            if (cell == null)
                return;
            bool link = cell is Link;
            Font font = Font ?? CurrentContext.Grid.Font;
            Font shown = link ? new Font(font, font.Style | FontStyle.Underline) : font;
            Rectangle text = Rectangle.Round(RectangleF.Inflate(area, -2, -1));
            TextRenderer.DrawText(g, cell.DisplayText, shown, text, link ? Color.Blue : ForeColor, TextFlags(this));
            if (shown != font)
                shown.Dispose();
        }

        internal static TextFormatFlags TextFlags(IView view)
        {
            TextFormatFlags f = TextFormatFlags.NoPrefix | (view.WordWrap ? TextFormatFlags.WordBreak : TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            int a = (int)view.TextAlignment;
            if ((a & 0x444) != 0) f |= TextFormatFlags.Right;
            else if ((a & 0x222) != 0) f |= TextFormatFlags.HorizontalCenter;
            if ((a & 0x700) != 0) f |= TextFormatFlags.Bottom;
            else if ((a & 0x70) != 0) f |= TextFormatFlags.VerticalCenter;
            return f;
        }
    }

    /// <summary>The view of a header cell: a cell view with centred text by default.</summary>
    public class ColumnHeader : Cell
    {
        public ColumnHeader()
        {
            BackColor = SystemColors.Control;
            TextAlignment = ContentAlignment.MiddleCenter;
        }
    }
}
