/*
 * Draws a label itself, replacing the base painting with a solid or gradient fill, optional
 * rounded shape and border, and ellipsis-trimmed text. OnPaint picks the fill by Gradient, then
 * applies Round and Border the same way in both branches; each property setter invalidates so a
 * change repaints at once. Rounded shapes use TSButtonRenderer's FillRounded and RoundRectangle,
 * after the whole rectangle is first painted in ParentColor, or in the parent's BackColor when
 * ParentColor is transparent, so the corners outside the shape take that colour. DoAutoSize widens
 * the label to its measured text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace ElleTix.Sys.Ts
{
    public class TSLabel:Label
    {
        /// <summary>
        /// Transparent means the rounded corners take the parent's BackColor instead.
        /// </summary>
        private Color pColor = Color.Transparent;
        private bool gradient = false;

        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Gradient
        {
            get { return gradient; }
            set { gradient = value; this.Invalidate(); }
        }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Color ParentColor
		{
            get { return pColor; }
            set { pColor = value; this.Invalidate(); }
        }

        private bool round = false;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(false)]
        public bool Round
        {
            get { return round; }
            set { round = value; this.Invalidate(); }
        }

        private Color borderColor = Color.White;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; this.Invalidate(); }
        }

        private bool border = false;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(false)]
        public bool Border
        {
            get { return border; }
            set { border = value; this.Invalidate(); }
        }

        /// <summary>
        /// Picks the gradient direction; it has no effect unless Gradient is on.
        /// </summary>
        private bool vertical = true;
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Vertical
        {
            get { return vertical; }
            set { vertical = value; this.Invalidate(); }
        }

        public TSLabel()
        {
            this.ForeColor = Color.White;
            this.Font = new Font(new FontFamily("Tahoma"), 12, FontStyle.Bold);

            this.DoubleBuffered = true;
            gradient = false;
        }

        /// <summary>
        /// Only the width changes: the measured text width plus 10 px, so a 120.6 px caption gives
        /// 130. The height stays as set.
        /// </summary>
        public void DoAutoSize()
        {
            using (Graphics g = Graphics.FromHwnd(Handle))
            {
                SizeF s = g.MeasureString(Text, Font, int.MaxValue);
                this.Width = (int)s.Width + 10;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
		{
			if(gradient)
			{
				// The gradient runs from BackColor to a colour 40 brighter per channel, capped at
				// 255: (100, 200, 230) ends at (140, 240, 255). This FromArgb overload makes the
				// end colour fully opaque whatever BackColor's alpha is.
				Color ec =Color.FromArgb(Math.Min(this.BackColor.R+40,255),Math.Min(255,this.BackColor.G+40),Math.Min(255,this.BackColor.B+40));

				if(round)
				{
                    // The corners outside the rounded shape are painted here; the rounded fill
                    // below covers only the inside.
                    using (Brush p = new SolidBrush(pColor!=Color.Transparent?pColor:Parent.BackColor))
                        e.Graphics.FillRectangle(p, this.ClientRectangle);
				}
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // The brush spans the client rectangle, so the colour change stretches across the
                // full height or width chosen by Vertical.
                using (Brush b = new LinearGradientBrush(this.ClientRectangle, this.BackColor, ec, vertical ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
				{
					
					if(round)
					{
						// Width-1 and Height-1 keep the right and bottom edges of the shape inside
						// the client area.
						TSButtonRenderer.FillRounded(e.Graphics,b,0,0,this.ClientRectangle.Width-1,this.ClientRectangle.Height-1,10);

					}
					else
					{
						e.Graphics.FillRectangle(b,this.ClientRectangle);
					}
				}

				if(border)
				{
                    using (Brush brush = new SolidBrush(borderColor))
                    using (Pen p = new Pen(brush))
                    {
                        if (round)
                        {
                            TSButtonRenderer.RoundRectangle(e.Graphics, p, 0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1, 10);
                        }
                        else
                        {
                            // DrawRectangle covers one pixel beyond its width and height, hence
                            // the -1 so the right and bottom lines stay visible.
                            e.Graphics.DrawRectangle(p, new Rectangle(0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1));
                        }
                    }
				}

				using (StringFormat sf = new StringFormat())
				{
					sf.Trimming = StringTrimming.EllipsisCharacter;
					// Only the horizontal part of TextAlign is used: left and centre variants map
					// directly, right variants fall through to Far, and the line below always
					// centres vertically.
					switch(this.TextAlign)
					{
						case ContentAlignment.TopCenter:
						case ContentAlignment.MiddleCenter:
						case ContentAlignment.BottomCenter:
							sf.Alignment = StringAlignment.Center;
							break;
						case ContentAlignment.TopLeft:
						case ContentAlignment.MiddleLeft:
						case ContentAlignment.BottomLeft:
							sf.Alignment = StringAlignment.Near;
							break;
						default:
							sf.Alignment = StringAlignment.Far;
							break;

					}
					sf.LineAlignment = StringAlignment.Center;

                    using (Brush brush = new SolidBrush(ForeColor))
                    {
                        e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                        e.Graphics.DrawString(Text, Font, brush, (RectangleF)this.ClientRectangle, sf);
                    }
				}


			}
			else
			{

				// Same layering as the gradient branch, but with a solid BackColor fill.
				if(round)
				{

                    using (Brush p = new SolidBrush(pColor != Color.Transparent ? pColor : Parent.BackColor))
                        e.Graphics.FillRectangle(p, this.ClientRectangle);

					// Antialiasing is set only on the rounded path, where it also stays in effect
					// for the rounded border; square fills and borders use the Graphics default.
					e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    using (Brush b = new SolidBrush(this.BackColor))
                        TSButtonRenderer.FillRounded(e.Graphics, b, 0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1, 10);

				}
				else
				{
					using (Brush b = new SolidBrush(this.BackColor))
						e.Graphics.FillRectangle(b,this.ClientRectangle);
				}

				if(border)
				{
                    using (Brush brush = new SolidBrush(borderColor))
                    using (Pen p = new Pen(brush))
                    {
                        if (round)
                        {
                            TSButtonRenderer.RoundRectangle(e.Graphics, p, 0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1, 10);
                        }
                        else
                        {
                            e.Graphics.DrawRectangle(p, new Rectangle(0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1));
                        }
                    }
				}

				// Mirrors the gradient branch's text layout, so a change to one mapping has to be
				// matched in the other.
				using (StringFormat sf = new StringFormat())
				{
					sf.Trimming = StringTrimming.EllipsisCharacter;
					switch(this.TextAlign)
					{
						case ContentAlignment.TopCenter:
						case ContentAlignment.MiddleCenter:
						case ContentAlignment.BottomCenter:
							sf.Alignment = StringAlignment.Center;
							break;
						case ContentAlignment.TopLeft:
						case ContentAlignment.MiddleLeft:
						case ContentAlignment.BottomLeft:
							sf.Alignment = StringAlignment.Near;
							break;
						default:
							sf.Alignment = StringAlignment.Far;
							break;

					}
					sf.LineAlignment = StringAlignment.Center;

                    using (Brush brush = new SolidBrush(ForeColor))
                    {
                        e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                        e.Graphics.DrawString(Text, Font, brush, (RectangleF)this.ClientRectangle, sf);
                    }
				}
			}
		}

    }
}
