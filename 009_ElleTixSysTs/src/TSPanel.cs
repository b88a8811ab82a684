/*
 * A panel that paints a square or rounded background, with an optional border, and scrolls its
 * children one page at a time. UpdateScroll measures how far the children extend below the panel's
 * top edge. When they overflow, it creates a label on the right edge to act as the scroll thumb.
 * Until UpdateScroll has created that thumb, mouse clicks do not scroll. A click in the thumb's
 * column picks a page from the click's Y position and shifts every child up from its Top as
 * recorded before any scroll. SetVisible(true) returns the panel to the first page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using ElleTix.Utils;

namespace ElleTix.Sys.Ts
{
    public class TSPanel : Panel
    {
        /// <summary>
        /// When true, OnPaint fills the whole client area with the surrounding colour before
        /// drawing the rounded shape, so the corners blend in.
        /// </summary>
        private bool round;
        public Color scrollColor = Color.FromArgb(9, 52, 66);
        /// <summary>
        /// Transparent means OnPaint uses Parent.BackColor instead, so a rounded panel with no
        /// parent needs this set.
        /// </summary>
        Color pColor = Color.Transparent;
        private bool border;
        Color borderColor = Color.White;

        /// <summary>
        /// Each child's Top before any scrolling, keyed by control and created lazily by Scroll.
        /// OnMouseDown reads it so the content height does not change with the current offset.
        /// </summary>
        private Dictionary<Control, int> dicPos;
        
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.round)
            {
                using (Brush b = new SolidBrush(pColor != Color.Transparent ? pColor : this.Parent.BackColor))
                    e.Graphics.FillRectangle(
                        b,
                        this.ClientRectangle
                    );

                // Anti-aliasing starts only after the square fill, so it smooths the rounded shape
                // and the border drawn after it.
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                using (Brush b = new SolidBrush(this.BackColor))
                {
                    // The last argument, 10, is the same value the outline passes at 195, so the
                    // fill and the border line up.
                    TSButtonRenderer.FillRounded(
                        e.Graphics,
                        b,
                        0,
                        0,
                        this.ClientRectangle.Width - 1,
                        this.ClientRectangle.Height - 1,
                        10
                    );
                }
            }
            else
            {
                using (Brush b = new SolidBrush(this.BackColor))
                    e.Graphics.FillRectangle(
                        b,
                        this.ClientRectangle
                    );
            }

            if (border)
            {
                using (Brush b = new SolidBrush(this.borderColor))
                using (Pen p = new Pen(b))
                {
                    if (this.round)
                    {
                        TSButtonRenderer.RoundRectangle(
                            e.Graphics,
                            p,
                            0,
                            0,
                            this.ClientRectangle.Width - 1,
                            this.ClientRectangle.Height - 1,
                            10
                        );
                    }
                    else
                        e.Graphics.DrawRectangle(
                            p,
                            new Rectangle(
                                0,
                                0,
                                this.ClientRectangle.Width - 1,
                                this.ClientRectangle.Height - 1
                            )
                        );
                }
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public Color ParentColor
        {
            get { return pColor; }
            set
            {
                pColor = value;
                // Each appearance setter calls Invalidate so the change is repainted.
                this.Invalidate();
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public bool Round
        {
            get { return round; }
            set
            {
                round = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public bool Border
        {
            get { return border; }
            set
            {
                border = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public Color ScrollColor
        {
            get { return scrollColor; }
            set
            {
                scrollColor = value;
                // The thumb is null until UpdateScroll first finds overflowing content.
                if (this.scroll != null)
                    this.scroll.BackColor = scrollColor;
            }
        }

        /// <summary>
        /// Takes h as the largest Top+Height among the children, not counting the thumb, and does
        /// nothing when h fits within Height.
        /// </summary>
        public void UpdateScroll()
        {
            int h = 0;
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] == this.scroll)
                    continue;
                h = Math.Max(this.Controls[i].Height + this.Controls[i].Top, h);
            }
            if (h > this.Height)
            {
                if (this.scroll == null)
                {
                    // The thumb is created once and added as a child; loops skip it by reference.
                    this.scroll = new TSLabel();
                    this.scroll.Border = true;
                    this.scroll.Gradient = true;
                    this.scroll.Round = true;
                    this.scroll.Width = 36;
                    this.scroll.Vertical = true;
                    this.scroll.BackColor = Color.FromArgb(9, 52, 66);
                    this.Controls.Add(this.scroll);
                }

                // This is the number of pages, rounded up: Height 200 and h 450 give 2 + 1 = 3.
                int steps = (h / this.Height + (h % this.Height == 0 ? 0 : 1));
                // With 3 pages the thumb is (200-10-10)/3 = 60 pixels high, but never less than
                // 36.
                this.scroll.Height = Math.Max(36, (this.Height - getTopScrollGap() - getBottomScrollGap()) / steps);
                // The top gap is also used as the right margin, so x is Width-36-10.
                this.scroll.Location = new Point(this.Width - scroll.Width - getTopScrollGap(), getTopScrollGap());
            }
        }

        TSLabel scroll;

        /// <summary>
        /// top is a pixel offset from the recorded positions; 0 puts every child back where it
        /// started.
        /// </summary>
        private void Scroll(int top)
        {
            // Original Tops are recorded on the first scroll, so every offset is taken from them
            // and scrolls don't add up. Children added later are recorded at their Top when first
            // seen.
            if (this.dicPos == null)
            {
                this.dicPos = new Dictionary<Control, int>();
                foreach (Control c in this.Controls)
                    if (c != scroll)
                        this.dicPos.Add(c, c.Top);
            }

            foreach (Control c in this.Controls)
                if (c != scroll)
                {
                    if (!dicPos.ContainsKey(c))
                        dicPos.Add(c, c.Top);
                    c.Top = dicPos[c] - top;
                }
        }

        /// <summary>
        /// Any Y inside the thumb's horizontal band counts, not just clicks on the thumb itself.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (scroll != null && scroll.Visible && e.X >= scroll.Left && e.X <= scroll.Left + scroll.Width)
            {
                int h = 0;
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    if (this.Controls[i] == this.scroll)
                        continue;
                    // Children that have a recorded Top use it, so the measurement ignores the
                    // current scroll.
                    int top = (dicPos != null && dicPos.ContainsKey(this.Controls[i])) ? dicPos[this.Controls[i]] : this.Controls[i].Top;
                    h = Math.Max(this.Controls[i].Height + top, h);
                }

                int steps = (h / this.Height + (h % this.Height == 0 ? 0 : 1));
                int barHeight = (this.Height - getBottomScrollGap() - getTopScrollGap()) / steps;
                // With h 450 and 3 pages, each page scrolls by 150; the last page uses offset 300,
                // which leaves the content's bottom at 150, inside the panel.
                int div = h / steps;
                // With barHeight 60, Y 140 gives 130/60 = 2. Y 5 gives -5/60 = 0, because integer
                // division truncates toward zero. Y 195 gives 3, which is clamped to the last
                // page, 2.
                int val = Math.Min((e.Y - getTopScrollGap()) / barHeight, steps - 1);
                this.Scroll(div * val);
                // The thumb is then moved to its page slot: 10 + 2*60 = 130.
                scroll.Top = getTopScrollGap() + val * barHeight;
            }
        }

        /// <summary>
        /// The gaps are fixed at 10 pixels and shared by the thumb's size, position and click
        /// mapping.
        /// </summary>
        int getBottomScrollGap()
        {
            return 10;
        }

        int getTopScrollGap()
        {
            return 10;
        }

        /// <summary>
        /// Showing the panel resets it to the first page and moves the thumb back to the top gap.
        /// Hiding it keeps the current offset.
        /// </summary>
        internal void SetVisible(bool visible)
        {
            this.Visible = visible;
            if (this.scroll != null && visible)
            {
                this.Scroll(0);
                scroll.Top = getTopScrollGap();
            }
        }
    }
}
