/*
 * A Windows Forms label that paints itself: a solid or two-tone gradient background, optional
 * rounded corners and border, then one string drawn with ellipsis trimming. UpdateDrawText builds
 * that string and caches it in drawText. It is either the Text prefix alone, or Text followed by
 * EditValue, formatted with BindingFormat or replaced by a NAME looked up in the database table
 * given by RefTable. Every appearance setter invalidates so OnPaint redraws, but the cached string
 * is rebuilt only when Text, EditValue or BindingFormat change.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ElleTix.Utils;
using ElleTix.Db;
using System.ComponentModel;
using ElleTix.Designer;
using ElleTix.Sys;
using System.Drawing.Design;
using ElleTix.CallaRel.CLASSES;
using ElleTix.Sys.Ts;

namespace ElleTix.CallaRel
{
    public class TSLabel : Label
    {
        /// <summary>
        /// Fills the corners left outside the rounded shape; while it stays Transparent, OnPaint
        /// uses Parent.BackColor instead.
        /// </summary>
        Color pColor = Color.Transparent;
        bool gradient;
        bool round;
        Color borderColor = Color.White;
        bool border;
        /// <summary>
        /// True runs the gradient from top to bottom and false runs it from left to right; it has
        /// no effect unless Gradient is on.
        /// </summary>
        bool vertical = true;
        /// <summary>
        /// While false, UpdateDrawText ignores EditValue and RefTable and the label shows Text
        /// only.
        /// </summary>
        bool binding = false;
        object editValue;
        object table = null;
        string bindingFormat = "";
        /// <summary>
        /// OnPaint draws this cached string, not Text, so it is empty until UpdateDrawText first
        /// runs from a Text, EditValue or BindingFormat change.
        /// </summary>
        string drawText = "";

        /// <summary>
        /// Defaults are white bold 12-point Tahoma; double buffering lets OnPaint's layered fills
        /// reach the screen as one frame.
        /// </summary>
        public TSLabel()
        {
            ForeColor = Color.White;
            Font = new Font(new FontFamily("Tahoma"), 12, FontStyle.Bold);
            DoubleBuffered = true;
            gradient = false;
        }

        [DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Gradient
        {
            get
            {
                return gradient;
            }
            set
            {
                gradient = value;
                Invalidate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ParentColor
        {
            get
            {
                return pColor;
            }
            set
            {
                pColor = value;
                Invalidate();
            }

        }

        [DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Round
        {
            get
            {
                return round;
            }
            set
            {
                round = value;
                Invalidate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Border
        {
            get
            {
                return border;
            }
            set
            {
                border = value;
                Invalidate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(true)]
        public bool Vertical
        {
            get
            {
                return vertical;
            }
            set
            {
                vertical = value;
                Invalidate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(false), Category("Binding")]
        public bool Binding
        {
            get
            {
                return binding;
            }
            set
            {
                // This setter only repaints, so drawText keeps its old contents until Text,
                // EditValue or BindingFormat next changes.
                binding = value;
                Invalidate();
            }
        }

        [Description("Bảng dữ liệu sẽ được sử dụng để điền dữ liệu"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(null), Category("Binding")]
        [Editor(typeof(TableUITypeEditor), typeof(UITypeEditor))]
        public object RefTable
        {
            get
            {
                return table;
            }
            set
            {
                // Neither rebuilds nor repaints; the new table is used the next time
                // UpdateDrawText runs.
                table = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Binding")]
        public string BindingFormat
        {
            get
            {
                return bindingFormat;
            }
            set
            {
                bindingFormat = value;
                // The text is rebuilt before Invalidate so the repaint shows the newly formatted
                // value.
                UpdateDrawText();
                Invalidate();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get
            {
                return editValue;
            }
            set
            {
                // This compares references, so a value type assigned again (for example IntValue =
                // 5 twice) arrives as a new box, counts as a change and still rebuilds and
                // repaints.
                if (editValue != value)
                {
                    editValue = value;
                    UpdateDrawText();
                    Invalidate();
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int IntValue
        {
            get
            {
                // Converts the stored object with ConvertTo on every read; no typed copy is kept.
                return ConvertTo.Int(editValue);
            }
            set
            {
                // Routing through EditValue boxes the int and triggers the text rebuild and
                // repaint.
                EditValue = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal DecValue
        {
            get
            {
                return ConvertTo.Decimal(editValue);
            }
            set
            {
                EditValue = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string StringValue
        {
            get
            {
                return ConvertTo.String(editValue);
            }
            set
            {
                EditValue = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime DateValue
        {
            get
            {
                return ConvertTo.Date(editValue);
            }
            set
            {
                EditValue = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsNullValue
        {
            get
            {
                // Treats null and DBNull alike, so a value read from an empty database column
                // counts as empty.
                return (editValue == null || editValue == DBNull.Value);
            }
        }

        /// <summary>
        /// Decides what drawText holds, always starting with Text as a prefix: Text alone when
        /// binding is off or no value is set, otherwise Text plus a database lookup, a formatted
        /// number or date, or the raw value string.
        /// </summary>
        private void UpdateDrawText()
        {
            if (binding)
            {
                // Only a true null stops here; DBNull goes on to the branches below.
                if (editValue == null) drawText = Text;
                else
                {
                    // The database lookup runs only at run time, when a table is set; in the
                    // designer, or with no table, the value is formatted locally instead.
                    if (table != null && !UiUtils.IsControlDesignerHosted(this))
                    {
                        object s = "";
                        // For DBNull the query is skipped and s stays empty, so drawText ends up
                        // equal to Text.
                        if (editValue != null && editValue != DBNull.Value)
                        {
                            // Embedded double quotes in the table name and single quotes in the
                            // value are doubled to keep each inside its quoting; for example, a
                            // value O'Neil becomes 'O''Neil'.
                            s = Config.Db.GetFirstField("SELECT NAME FROM \"" + table.ToString().Replace("\"", "\"\"") + "\" WHERE ID = '" + editValue.ToString().Replace("'", "''") + "'");
                        }
                        // A null result from the lookup, such as no matching row, leaves just the
                        // prefix.
                        drawText = Text + (s == null ? "" : s.ToString());
                    }
                    else
                    {
                        // Example: with Text "Total: ", EditValue 1234.5m and format "N2", an
                        // en-US culture gives "Total: 1,234.50".
                        if (bindingFormat.Length > 0)
                        {
                            if (editValue is int)
                            {
                                drawText = Text + ((int)editValue).ToString(bindingFormat);
                            }
                            else if (editValue is decimal)
                            {
                                drawText = Text + ((decimal)editValue).ToString(bindingFormat);
                            }
                            else if (editValue is DateTime)
                            {
                                drawText = Text + ((DateTime)editValue).ToString(bindingFormat);
                            }
                            else
                            {
                                // Values of any other type, strings included, are dropped while a
                                // format is set, and only Text shows.
                                drawText = Text;
                            }
                        }
                        else
                        {
                            // With no format, any value type is appended through ToString, for
                            // example Text "Qty " and value 3 give "Qty 3".
                            drawText = Text + editValue.ToString();
                        }
                    }
                }
            }
            else
            {
                drawText = Text;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Rebuilding before base.OnTextChanged means TextChanged handlers, and any repaint
            // they cause, already see the new string.
            UpdateDrawText();
            base.OnTextChanged(e);
        }

        /// <summary>
        /// base.OnPaint is never called, so Label's own text drawing is replaced by the layers
        /// drawn here in order: corner fill, body fill, border, then text.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (gradient)
            {
                // Lightens each channel by 40, capped at 255, for the gradient's end colour; for
                // example BackColor (200, 100, 230) gives (240, 140, 255). FromArgb with three
                // values makes it fully opaque.
                Color clr2 = Color.FromArgb(Math.Min(BackColor.R + 40, 255),
                Math.Min(255, BackColor.G + 40), Math.Min(255, BackColor.B + 40));

                if (round)
                {
                    // Painting the whole rectangle first gives the areas outside the rounded
                    // corners the parent's colour instead of leftover pixels.
                    using (Brush br = new SolidBrush(pColor != Color.Transparent ? pColor : Parent.BackColor))
                        e.Graphics.FillRectangle(br, ClientRectangle);
                }

                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                using (Brush br = new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, BackColor, clr2, vertical ? System.Drawing.Drawing2D.LinearGradientMode.Vertical : System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
                {
                    if (round)
                    {
                        // Width - 1 and Height - 1 keep the right and bottom edges inside the
                        // client area; 10 is the corner radius used throughout.
                        TSButtonRenderer.FillRounded(e.Graphics, br, 0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1, 10);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(br, ClientRectangle);
                    }
                }

                if (border)
                {
                    using (Brush br = new SolidBrush(borderColor))
                    using (Pen p = new Pen(br))
                    {

                        if (round)
                        {
                            TSButtonRenderer.RoundRectangle(e.Graphics, p, 0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1, 10);
                        }
                        else
                        {
                            e.Graphics.DrawRectangle(p, new Rectangle(0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1));
                        }
                    }
                }

                using (StringFormat sf = new StringFormat())
                {
                    sf.Trimming = StringTrimming.EllipsisCharacter;
                    // Only the horizontal part of TextAlign is used: centre columns map to Center,
                    // left columns to Near, and the right column falls to Far.
                    switch (TextAlign)
                    {
                        case ContentAlignment.TopCenter:
                        case ContentAlignment.MiddleCenter:
                        case ContentAlignment.BottomCenter:
                            {
                                sf.Alignment = StringAlignment.Center;
                                break;
                            }
                        case ContentAlignment.TopLeft:
                        case ContentAlignment.MiddleLeft:
                        case ContentAlignment.BottomLeft:
                            {
                                sf.Alignment = StringAlignment.Near;
                                break;
                            }
                        default:
                            {
                                sf.Alignment = StringAlignment.Far;
                                break;
                            }
                    }

                    // Text is always centred vertically, whatever the Top or Bottom part of
                    // TextAlign says.
                    sf.LineAlignment = StringAlignment.Center;
                    using (Brush br = new SolidBrush(ForeColor))
                    {
                        e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                        // The string is laid out across the full client rectangle with no padding,
                        // and an ellipsis replaces whatever does not fit.
                        e.Graphics.DrawString(drawText, Font, br, ClientRectangle, sf);
                    }
                }
            }
            else
            {
                // Same layering as the gradient branch, but with a solid BackColor fill.
                if (round)
                {
                    using (Brush br = new SolidBrush(pColor != Color.Transparent? pColor : Parent.BackColor))
                        e.Graphics.FillRectangle(br, ClientRectangle);
                    // Anti-aliasing is switched on after the corner fill so only the rounded body
                    // and its border get smoothed edges.
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    using(Brush br=new SolidBrush(BackColor))
                        TSButtonRenderer.FillRounded(e.Graphics, br, 0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1, 10);
                }
                else
                {
                    using(Brush br=new SolidBrush(BackColor))
                        e.Graphics.FillRectangle(br, ClientRectangle);
                }

                // The border goes on after the fill so it sits on top of the body colour.
                if (border)
                {
                    using (Brush br = new SolidBrush(borderColor))
                    using (Pen p = new Pen(br))
                    {

                        if (round)
                        {
                            TSButtonRenderer.RoundRectangle(e.Graphics, p, 0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1, 10);
                        }
                        else
                        {
                            e.Graphics.DrawRectangle(p, new Rectangle(0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1));
                        }
                    }
                }

                // Alignment and trimming follow the same rules as in the gradient branch.
                using (StringFormat sf = new StringFormat())
                {
                    sf.Trimming = StringTrimming.EllipsisCharacter;
                    switch (TextAlign)
                    {
                        case ContentAlignment.TopCenter:
                        case ContentAlignment.MiddleCenter:
                        case ContentAlignment.BottomCenter:
                            {
                                sf.Alignment = StringAlignment.Center;
                                break;
                            }
                        case ContentAlignment.TopLeft:
                        case ContentAlignment.MiddleLeft:
                        case ContentAlignment.BottomLeft:
                            {
                                sf.Alignment = StringAlignment.Near;
                                break;
                            }
                        default:
                            {
                                sf.Alignment = StringAlignment.Far;
                                break;
                            }
                    }

                    sf.LineAlignment = StringAlignment.Center;
                    using (Brush br = new SolidBrush(ForeColor))
                    {
                        e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                        e.Graphics.DrawString(drawText, Font, br, ClientRectangle, sf);
                    }
                }
            }
        }
    }
}
