/*
 * Supplies a grid column whose cells do all their own painting: a plain or gradient background,
 * then text that is right-aligned numeric or, when the owning grid has search text, split so
 * matched pieces are drawn bold and blue, then a right-hand separator line. TemplateColumn
 * installs TemplateCell as its cell template and holds the mode, format string and highlight
 * switch. Each cell reads these through its owning column during Paint. On every paint the cell
 * also reads the search text from the owning grid, which it casts to SearchableDataGrid.
 */
using estbGH98W23YSuIUGC;
using DataGridViewSearch;
using TextSearchKit;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Grid.Columns
{
    class TemplateColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// Numeric makes cells format int or decimal values with FormatString, right-align them and
        /// skip search highlighting.
        /// </summary>
        public CellMode Mode;
        /// <summary>
        /// Cast to string when numbers are formatted, so it must hold a string or null; the empty
        /// default gives the general numeric format.
        /// </summary>
        public Object FormatString;
        /// <summary>
        /// When false, cells never highlight search matches and draw their text plainly.
        /// </summary>
        public bool BoldLinks;

        public TemplateColumn()
        {
            {
                this.FormatString = "";
                BoldLinks = true;
                this.CellTemplate = new App.Grid.Cells.TemplateCell();
            }
        }

        public override object Clone()
        {
            var n = base.Clone() as TemplateColumn;
            return n;
        }
    }
}

namespace App.Grid.Cells
{
    class TemplateCell : DataGridViewTextBoxCell 
    {
        /// <summary>
        /// Bold copy of the cell style font, built on the first highlighted paint and reused by
        /// later paints of this cell.
        /// </summary>
        private Font _font;

        private string SearchText
        {
            get
            {
                return (this.OwningColumn.DataGridView as SearchableDataGrid).SearchText;
            }
        }

        /// <summary>
        /// Draws one text piece at the rectangle's left edge, then moves the rectangle past the
        /// piece's measured width so the next piece continues on the same line; for example X=10,
        /// Width=100 and a 40-pixel piece leave X=50, Width=60.
        /// </summary>
        private static void DrawPart(Graphics graphics, Color color, ref Rectangle rect, String text, Font font)
        {
            // Measure string.
            Size sz = new Size(int.MaxValue, int.MaxValue);
            sz = TextRenderer.MeasureText(graphics, text, font, sz, TextFormatFlags.NoPadding);

            // Draw string.
            TextRenderer.DrawText(graphics, text, font, rect, color, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);

            rect.X += sz.Width;
            rect.Width -= sz.Width;
        }

        private App.Grid.Columns.TemplateColumn Column
        {
            get
            {
                return OwningColumn as App.Grid.Columns.TemplateColumn;
            }
        }

        /// <summary>
        /// Paints the whole cell without calling the base Paint, so errorText, advancedBorderStyle
        /// and paintParts go unused.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            Rectangle newRect = cellBounds;

            bool isSelected = ((elementState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected);

            if (!isSelected)
            {
                using (Brush cellBackground = new SolidBrush(cellStyle.BackColor))
                {
                    graphics.FillRectangle(cellBackground, cellBounds);
                }
            }
            else
            {
                // The first displayed column insets the gradient rectangle 3 pixels from the left.
                int leftOffset = OwningColumn.DisplayIndex == 0 ? 3 : 0;
                int widthReduction = OwningColumn.DisplayIndex == OwningColumn.DataGridView.Columns.Count ? 6 : 0;
                // The gradient runs vertically at 90 degrees between two light yellows over a
                // rectangle inset 2 pixels top and bottom, while the fill covers the full cell.
                using (Brush selectionBackground = new LinearGradientBrush(
                    new Rectangle(newRect.Left + leftOffset, newRect.Top + 2, newRect.Width - widthReduction, newRect.Height - 4),
                    Color.FromArgb(247, 235, 178), Color.FromArgb(251, 245, 217), 90f))
                {
                    graphics.FillRectangle(selectionBackground, newRect);
                }
            }

            string formattedString;
            if (Column.Mode == CellMode.Numeric)
            {
                // Null and DBNull show as empty, and so do values that are neither decimal nor
                // int.
                if (value != DBNull.Value && value != null)
                {
                    if (value is decimal)
                        formattedString = ((decimal)value).ToString((string)Column.FormatString);
                    else if (value is int)
                        formattedString = ((int)value).ToString((string)Column.FormatString);
                    else
                        formattedString = "";
                }
                else
                {
                    formattedString = "";
                }
            }
            else if (formattedValue != null)
            {
                formattedString = formattedValue.ToString();
            }
            else
            {
                formattedString = "";
            }

            using (Brush gridBrush = new SolidBrush(cellStyle.ForeColor))
            {
                using (StringFormat stringFormat = new StringFormat())
                {
                    stringFormat.FormatFlags = StringFormatFlags.NoWrap;
                    stringFormat.LineAlignment = StringAlignment.Center;

                    if (Column.Mode == CellMode.Numeric)
                        stringFormat.Alignment = StringAlignment.Far;
                    String cellType = SearchText;
                    // Plain drawing is used when there is no search text, when highlighting is
                    // off, or when the column is numeric.
                    if (cellType.Length == 0 || !Column.BoldLinks ||
                    Column.Mode == CellMode.Numeric)
                        graphics.DrawString(formattedString, cellStyle.Font,
                        gridBrush, (RectangleF)cellBounds, stringFormat);
                    else
                    {
                        if (_font == null)
                            _font = new Font((Font)cellStyle.Font, FontStyle.Bold);

                        // Leaves a 3-pixel left margin, because the pieces are placed from the
                        // rectangle's left edge instead of through StringFormat alignment.
                        newRect.X += 3;
                        newRect.Width -= 3;
                        var format = (HighlightResult)HighlightResult.SplitAroundMatches(formattedString, cellType, "", "");
                        // With no split result, the whole string is drawn plainly, as in the
                        // unhighlighted path.
                        if (format == null)
                        {
                            graphics.DrawString(formattedString, cellStyle.Font,
                            gridBrush, (RectangleF)cellBounds, stringFormat);
                        }
                        else
                        {
                            // The loop treats the parts as alternating runs: GetHasMatch decides
                            // whether the first part is a match, and each later part flips it, so
                            // matches get blue bold text and the rest the normal colour and font.
                            bool highlight = format.GetHasMatch();
                            foreach (string str in format.GetParts())
                            {
                                DrawPart(graphics, highlight ? Color.Blue : cellStyle.ForeColor,
                                    ref newRect, str, highlight ? _font : (Font)cellStyle.Font);
                                highlight = !highlight;
                            }

                            format.Parts = null;
                            format = null;
                        }
                    }
                }

            }
            // Drawn last so the separator sits on top of both the background and the text.
            graphics.DrawLine(Pens.LightGray, cellBounds.Right - 1, cellBounds.Top, cellBounds.Right - 1, cellBounds.Bottom);

        }

        public override object Clone()
        {
            var n = base.Clone() as TemplateCell;
            return n;
        }

        public TemplateCell()
        {
            
        }
    }
}
