/*
 * Provides a grid text column whose cells paint their own text, optionally splitting it so that
 * pieces found by the grid's filter text stand out. The column holds three settings (ValueKind,
 * FormatString, HighlightLinks), installs a FormattedTextCell as its template, and copies the
 * settings when it is cloned. On each paint the cell looks up its owning column for those settings
 * and the grid for the filter text. It fills the background, builds the display string, draws it
 * whole or piece by piece, and then draws a right-edge grid line. The one-line static helpers each
 * wrap a single framework call.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms.Design;

namespace GridColumnTemplates
{
    internal class FormattedTextColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// Numeric selects right alignment, formatting of int and decimal values with FormatString,
        /// and turns highlighting off for this column.
        /// </summary>
        public ColumnKinds.ColumnValueKind ValueKind;
        /// <summary>
        /// Cast to string on every numeric paint, so it must hold a string or null then; any other
        /// object makes the cast throw InvalidCastException. The default "" gives the general
        /// format, so a decimal 1234.5 prints as "1234.5".
        /// </summary>
        public object FormatString;
        /// <summary>
        /// When false, the text is drawn in one piece even while the grid has filter text.
        /// </summary>
        public bool HighlightLinks;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormattedTextColumn()
        {
            this.FormatString = "";
            this.HighlightLinks = true;
            // Every cell the grid creates for this column is copied from this template, so all of
            // them paint through FormattedTextCell.Paint.
            SetCellTemplate((object) this, (object) new GridCellRendering.FormattedTextCell());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The base clone has the same runtime type but default field values ("" and true).
            // Without the copies below, a cloned column would lose its custom format and highlight
            // setting.
            GridColumnTemplates.FormattedTextColumn column = base.Clone() as GridColumnTemplates.FormattedTextColumn;
            if (column != null)
            {
                column.ValueKind = this.ValueKind;
                column.FormatString = this.FormatString;
                column.HighlightLinks = this.HighlightLinks;
            }
            return column;
        }

        /// <summary>
        /// The casts throw InvalidCastException unless c is a DataGridViewColumn and e is a
        /// DataGridViewCell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellTemplate(object c, object e) => ((DataGridViewColumn) c).CellTemplate = (DataGridViewCell) e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CloneColumn(object c) => ((DataGridViewColumn) c).Clone();
    }
}

namespace GridCellRendering
{
    internal class FormattedTextCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Lazily built bold version of the style font. It is created on the first highlighted
        /// paint and reused afterwards, so it follows the style font that was in effect at that
        /// moment.
        /// </summary>
        private object boldFont;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return CloneCell((object) this) as GridCellRendering.FormattedTextCell;
        }

        private string SearchText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Null when the owning grid is not a SearchableGridView, because the as-cast
                // yields null and GetTagValue then returns null; null turns highlighting off.
                return (string) GetTagValue(GetDataGridView(GetOwningColumn((object) this)) as DataGridViewSearch.SearchableGridView);
            }
        }

        	/// <summary>
        	/// Draws one piece of the text and then moves the left edge of g past it, so the next
        	/// call starts right where this piece ended. Example: g at X=103, Width=97 and a piece
        	/// 40 px wide leaves X=143, Width=57.
        	/// </summary>
        	[MethodImpl(MethodImplOptions.NoInlining)]
        private static void DrawPart(object c, Color e, ref Rectangle g, object i, object j)
        {
            // An unbounded proposed size, so the measurement is taken as one unwrapped line.
            Size s = new Size(int.MaxValue, int.MaxValue);
            Size size = MeasureTextSize(c, i, j, s, TextFormatFlags.NoPadding);
            // Uses the same NoPadding flag as the measurement, so the advance matches what was
            // drawn.
            DrawTextValue(c, i, j, g, e, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            g.X += size.Width;
            g.Width -= size.Width;
        }

        private GridColumnTemplates.FormattedTextColumn TextColumn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => GetOwningColumn((object) this) as GridColumnTemplates.FormattedTextColumn;
        }

        	[MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Paint(
          System.Drawing.Graphics graphics,
          Rectangle clipBounds,
          Rectangle cellBounds,
          int rowIndex,
          DataGridViewElementStates cellState,
          object value,
          object formattedValue,
          string errorText,
          DataGridViewCellStyle cellStyle,
          DataGridViewAdvancedBorderStyle advancedBorderStyle,
          DataGridViewPaintParts paintParts)
        {
            Rectangle rect = cellBounds;
            Brush brush;
            // Selected cells get a gradient and unselected cells a solid fill of the style back
            // color. Both fills cover the whole cell.
            bool selected = (cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected;
            if (!selected)
            {
                brush = new SolidBrush(GetBackColor((object) cellStyle));
                try
                {
                    FillCellRect((object) graphics, (object) brush, cellBounds);
                }
                finally
                {
                    // Brushes are GDI+ resources, so each one is disposed as soon as its fill is
                    // done, even if the fill throws.
                    if (brush != null)
                        DisposeObject((object) brush);
                }
            }
            else
            {
                // The first displayed column moves the gradient's start 3 px to the right.
                int leftInset = GetDisplayIndex(GetOwningColumn((object) this)) == 0 ? 3 : 0;
                int widthInset = GetDisplayIndex(GetOwningColumn((object) this)) == GetColumnCount(GetColumns(GetDataGridView(GetOwningColumn((object) this)))) ? 6 : 0;
                // The angle of 90 degrees runs the gradient vertically between the two RGB colors
                // across a rectangle inset 2 px at top and bottom. The fill itself still uses the
                // full rect.
                brush = new LinearGradientBrush(new Rectangle(rect.Left + leftInset, rect.Top + 2, rect.Width - widthInset, rect.Height - 4), MakeColor(247, 235, 178), MakeColor(251, 245, 217), 90f);
                try
                {
                    FillCellRect((object) graphics, (object) brush, rect);
                }
                finally
                {
                    if (brush != null)
                        DisposeObject((object) brush);
                }
            }

            string str;
            // Non-numeric columns show formattedValue as the grid produced it. Numeric columns
            // format the raw value themselves: null or DBNull become "", an int or decimal goes
            // through FormatString, and any other type also becomes "".
            if (this.TextColumn.ValueKind != ColumnKinds.ColumnValueKind.Numeric)
                str = formattedValue == null ? "" : formattedValue.ToString();
            else if (value == DBNull.Value || value == null)
                str = "";
            else if (value is decimal)
                str = ((decimal) value).ToString((string) this.TextColumn.FormatString);
            else if (value is int)
                str = ((int) value).ToString((string) this.TextColumn.FormatString);
            else
                str = "";

            brush = new SolidBrush(GetForeColor((object) cellStyle));
            try
            {
                StringFormat stringFormat = new StringFormat();

                try
                {
                    // NoWrap and vertical centering keep the text on one centered line. Numeric
                    // columns are additionally right-aligned.
                    SetFormatFlags((object) stringFormat, StringFormatFlags.NoWrap);
                    SetLineAlignment((object) stringFormat, StringAlignment.Center);
                    bool flag1 = this.TextColumn.ValueKind == ColumnKinds.ColumnValueKind.Numeric;
                    if (flag1)
                        SetAlignment((object) stringFormat, StringAlignment.Far);
                    string searchText = this.SearchText;
                    // Whole-string drawing is used when the filter text is null or empty, when the
                    // column is numeric, or when HighlightLinks is off. Only a non-numeric column
                    // with highlighting on and a non-empty filter reaches the split path.
                    if (searchText == null || GetLength((object) searchText) == 0 || flag1 || !this.TextColumn.HighlightLinks)
                    {
                        DrawStringValue((object) graphics, (object) str, GetFont((object) cellStyle), (object) brush, ToRectangleF(cellBounds), (object) stringFormat);
                    }
                    else
                    {
                        if (this.boldFont == null)
                            this.boldFont = (object) new Font((Font) GetFont((object) cellStyle), FontStyle.Bold);
                        // Highlighted pieces start 3 px in from the cell's left edge, while
                        // whole-string drawing uses cellBounds without this inset.
                        rect.X = rect.X + 3;
                        rect.Width = rect.Width - 3;
                        App.Models.SplitResult instance = (App.Models.SplitResult) CreateLinkInfo((object) str, (object) searchText, "", "");
                        // A null split result falls back to drawing the string whole.
                        if (instance == null)
                        {
                            DrawStringValue((object) graphics, (object) str, GetFont((object) cellStyle), (object) brush, ToRectangleF(cellBounds), (object) stringFormat);
                        }
                        else
                        {
                            // The parts are treated as alternating between matched and unmatched
                            // text, and GetMatched decides whether the first one is matched.
                            // Example: parts "ab","cd","ef" with GetMatched true draw "ab" and
                            // "ef" in blue bold and "cd" in the fore color with the style font.
                            bool flag2 = HasLinks((object) instance);
                            foreach (string s in instance.GetParts())
                            {
                                DrawPart((object) graphics, flag2 ? GetSelectionColor() : GetForeColor((object) cellStyle), ref rect, (object) s, flag2 ? this.boldFont : GetFont((object) cellStyle));
                                flag2 = !flag2;
                            }
                            // The parts list is cleared once all the pieces are drawn.
                            instance.Parts = null;
                        }
                    }
                }
                finally
                {
                    // StringFormat holds a GDI+ handle and is disposed whichever drawing path ran.
                    if (stringFormat != null)
                        DisposeObject((object) stringFormat);
                }
            }
            finally
            {
                if (brush != null)
                    DisposeObject((object) brush);
            }
            // A vertical line at Right-1 separates this cell from the next one. It is drawn for
            // every cell, selected or not, after the text.
            DrawLine2((object) graphics, GetGridLinePen(), cellBounds.Right - 1, cellBounds.Top, cellBounds.Right - 1, cellBounds.Bottom);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormattedTextCell()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CloneCell(object c) => ((DataGridViewTextBoxCell) c).Clone();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOwningColumn(object c) => ((DataGridViewCell) c).OwningColumn;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataGridView(object c) => ((DataGridViewElement) c).DataGridView;

        /// <summary>
        /// Returns null for a null grid or a grid of any other type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTagValue(object c) => (c as DataGridViewSearch.SearchableGridView)?.FilterText;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size MeasureTextSize(
          object c,
          object e,
          object g,
          Size i,
          TextFormatFlags j)
        {
            // Uses GDI text measurement (TextRenderer), the same renderer DrawTextValue draws
            // with, so widths and drawn text agree.
            return TextRenderer.MeasureText((IDeviceContext) c, (string) e, (Font) g, i, j);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawTextValue(
          object c,
          object e,
          object g,
          Rectangle i,
          Color j,
          TextFormatFlags m)
        {
            TextRenderer.DrawText((IDeviceContext) c, (string) e, (Font) g, i, j, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDisplayIndex(object c) => ((DataGridViewColumn) c).DisplayIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumns(object c) => ((DataGridView) c).Columns;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnCount(object c) => ((BaseCollection) c).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color MakeColor(int c, int e, int g) => Color.FromArgb(c, e, g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillCellRect(object c, object e, Rectangle g) => ((System.Drawing.Graphics) c).FillRectangle((Brush) e, g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c) => ((System.IDisposable) c).Dispose();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBackColor(object c) => ((DataGridViewCellStyle) c).BackColor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetForeColor(object c) => ((DataGridViewCellStyle) c).ForeColor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatFlags(object c, StringFormatFlags e) => ((StringFormat) c).FormatFlags = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLineAlignment(object c, StringAlignment e) => ((StringFormat) c).LineAlignment = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAlignment(object c, StringAlignment e) => ((StringFormat) c).Alignment = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object c) => ((string) c).Length;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFont(object c) => ((DataGridViewCellStyle) c).Font;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RectangleF ToRectangleF(Rectangle c) => (RectangleF) c;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawStringValue(
          object c,
          object e,
          object g,
          object i,
          RectangleF j,
          object m)
        {
            ((Graphics) c).DrawString((string) e, (Font) g, (Brush) i, j, (StringFormat) m);
        }

        /// <summary>
        /// Passes the cell text and the filter text, with two empty strings, to
        /// SplitResult.SplitText and returns its result unchanged, which may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateLinkInfo(object c, object e, object g, object i) => App.Models.SplitResult.SplitText(c, e, g, i);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasLinks(object c) => ((App.Models.SplitResult) c).GetMatched();

        /// <summary>
        /// Fore color of matched pieces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetSelectionColor() => Color.Blue;

        /// <summary>
        /// Pens.LightGray is a shared framework pen, so Paint uses it without disposing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridLinePen() => (object) Pens.LightGray;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawLine2(
          object c,
          object e,
          int g,
          int i,
          int j,
          int m)
        {
            ((System.Drawing.Graphics) c).DrawLine((Pen) e, g, i, j, m);
        }
    }
}
