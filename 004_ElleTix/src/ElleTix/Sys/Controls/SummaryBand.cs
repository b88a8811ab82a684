using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>
    /// A band under a grid showing, below each numeric column, the total of its rows; it follows
    /// the grid's column widths, order and horizontal scrolling.
    /// </summary>
    public class SummaryBand : Control
    {
        private DataGridView grid;

        public SummaryBand()
        {
            // Double buffering keeps the band from flickering, since it repaints on every grid
            // scroll.
            DoubleBuffered = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Height = 22;
        }

        public DataGridView GridView
        {
            get { return grid; }
            set
            {
                // The band unhooks from the old grid first, so it never listens to two grids.
                if (grid != null)
                {
                    grid.DataBindingComplete -= GridChanged;
                    grid.ColumnWidthChanged -= GridChanged;
                    grid.ColumnDisplayIndexChanged -= GridChanged;
                    grid.CellValueChanged -= GridChanged;
                    grid.Scroll -= GridChanged;
                }
                grid = value;
                if (grid != null)
                {
                    grid.DataBindingComplete += GridChanged;
                    grid.ColumnWidthChanged += GridChanged;
                    grid.ColumnDisplayIndexChanged += GridChanged;
                    grid.CellValueChanged += GridChanged;
                    grid.Scroll += GridChanged;
                }
                UpdateSummary();
            }
        }
        public DataGridView Grid { get { return GridView; } set { GridView = value; } }

        private void GridChanged(object sender, EventArgs e) { UpdateSummary(); }

        /// <summary>Recomputes and repaints the totals.</summary>
        public void UpdateSummary() { Invalidate(); }
        public void RefreshSummaries() { UpdateSummary(); }

        private static bool IsNumeric(Type t)
        {
            return t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (grid == null) return;
            int x0 = (grid.RowHeadersVisible ? grid.RowHeadersWidth : 0) - grid.HorizontalScrollingOffset;
            foreach (DataGridViewColumn c in grid.Columns)
            {
                if (!c.Visible) continue;
                // A column scrolled fully out of view has width 0 and is skipped. Partly visible
                // columns get their full rectangle.
                Rectangle r = grid.GetColumnDisplayRectangle(c.Index, false);
                if (r.Width == 0) continue;
                Type t = c.ValueType;
                // An untyped column takes its type from the first row's value. A null or DBNull
                // there leaves it without a total.
                if (t == null && grid.Rows.Count > 0)
                {
                    object v = grid.Rows[0].Cells[c.Index].Value;
                    t = v == null ? null : v.GetType();
                }
                if (t == null || !IsNumeric(t)) continue;
                decimal sum = 0;
                foreach (DataGridViewRow row in grid.Rows)
                {
                    object v = row.Cells[c.Index].Value;
                    // Null and DBNull cells are skipped.
                    if (v != null && v != DBNull.Value) sum += Convert.ToDecimal(v);
                }
                // The column's own format is used, so the total matches its cells. Without one,
                // 1234.5 shows as "1,234.5" and 1234 as "1,234".
                string text = sum.ToString(string.IsNullOrEmpty(c.DefaultCellStyle.Format) ? "#,##0.##" : c.DefaultCellStyle.Format);
                // The text is right-aligned 2 px inside the column edge, and text that is too wide
                // ends with an ellipsis.
                TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(r.X, 0, r.Width - 2, Height), ForeColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
