/*
 * Draws a drop-down panel: an owner-drawn list of SplitResult items above a row of three buttons.
 * InitializeComponent builds the list box and buttons and wires the list's draw, font-change and
 * mouse-move events, and the constructor then creates the bold font that row drawing needs. On
 * each resize ArrangeButtons spreads the buttons along the bottom edge. OnListDrawItem paints each
 * row as an optional marker image followed by the item's text parts, which alternate between bold
 * blue and plain text, and hovering moves the selection once more than 50 ms have passed since
 * LastSelectionTime.
 */
using System;

namespace App.Lookup
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;
    using App.Data;
    using App.Models;

    internal class LookupDropDownControl : UserControl
    {
        /// <summary>
        /// Bold copy of the list box font, used for highlighted text parts; rebuilt whenever that
        /// font changes.
        /// </summary>
        private Font boldFont;
        /// <summary>
        /// Nothing in this class assigns it after its initial value; with MinValue, the
        /// elapsed-time check in OnListMouseMove passes on the first move.
        /// </summary>
        public DateTime LastSelectionTime = DateTime.MinValue;
        private IContainer components = null;
        internal OwnerDrawListBox listBox;
        internal Button addButton;
        internal Button catalogButton;
        internal Button refreshButton;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LookupDropDownControl()
        {
            this.InitializeComponent();

            // Must run after InitializeComponent, because it reads listBox.Font; without it
            // boldFont stays null until the list font first changes.
            OnListFontChanged(null, null);

            ElleTix.Sys.MiraRix.SetDoubleBuffered(this.listBox);
        }
                
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            this.ArrangeButtons();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ArrangeButtons()
        {
            int buttonWidth;

            // Worked example at the designer width of 379: (379 - 2) / 3 = 125, so the catalog
            // button gets max(70, 379 - 250) = 129, and the other two get (379 - 129) / 2 = 125
            // each, at Left 1 and 125, with the catalog button at Left 250.
            buttonWidth = (this.Width - 2) / 3;

            // The floor of 70 keeps the catalog button usable on a narrow panel: at width 150 it
            // becomes 70 and the other two shrink to 40 each.
            this.catalogButton.Width = Math.Max(70, this.Width - 2 * buttonWidth);
            buttonWidth = (this.Width - this.catalogButton.Width) / 2;

            this.addButton.Width = buttonWidth;
            this.refreshButton.Width = buttonWidth;
            this.refreshButton.Left = buttonWidth;
            this.catalogButton.Left = this.Width - this.catalogButton.Width;

            // Aligns the button row to the bottom edge, for example 385 - 23 = 362.
            this.addButton.Top = this.Height - this.catalogButton.Height;
            this.refreshButton.Top = this.addButton.Top;
            this.catalogButton.Top = this.addButton.Top;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs e)
        {
            using (Brush brush = new SolidBrush(Color.FromArgb(0xa7, 0xab, 0xab)))
            {
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnListFontChanged(object sender, EventArgs e)
        {
            if (boldFont != null)
            {
                boldFont.Dispose();
            }

            boldFont = new Font(this.listBox.Font, FontStyle.Bold);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void DrawPart(Graphics graphics, Color color, ref Rectangle bounds, string text, Font font)
        {
            Size maxSize, textSize;

            maxSize = new Size(int.MaxValue, int.MaxValue);
            // Measuring with NoPadding keeps the advance equal to the drawn width, so consecutive
            // parts touch without gaps.
            textSize = TextRenderer.MeasureText(graphics, text, font, maxSize, TextFormatFlags.NoPadding);

            TextRenderer.DrawText(graphics, text, font, bounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);

            // Bounds is passed by ref, so each call moves the drawing origin right for the next
            // part.
            bounds.X += textSize.Width;
            bounds.Width -= textSize.Width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawRoundedRectangle(Graphics graphics, Rectangle bounds, int radius, Pen pen)
        {
            int penWidth;

            // Insets the bounds by the rounded-up pen width on every side (1 pixel for a 1f pen),
            // so the stroke stays inside the item bounds.
            penWidth = Convert.ToInt32(Math.Ceiling(pen.Width));
            bounds = Rectangle.Inflate(bounds, -penWidth, -penWidth);

            // This changes the caps on the caller's pen.
            pen.StartCap = pen.EndCap = LineCap.Round;

            GraphicsPath path = new GraphicsPath();

            // Radius is passed as both arc width and height, so it acts as the corner diameter;
            // the arcs go clockwise from the top-left corner.
            path.AddArc(bounds.X, bounds.Y, radius, radius, 180, 90);
            path.AddArc(bounds.X + bounds.Width - radius, bounds.Y, radius, radius, 270, 90);
            path.AddArc(bounds.X + bounds.Width - radius, bounds.Y + bounds.Height - radius, radius, radius, 0, 90);
            path.AddArc(bounds.X, bounds.Y + bounds.Height - radius, radius, radius, 90, 90);

            path.CloseAllFigures();
            graphics.DrawPath(pen, path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnListDrawItem(object sender, DrawItemEventArgs e)
        {
            SplitResult item;
            bool selected, highlight;
            Rectangle bounds;
            Image image;

            // A negative index means an empty list or no item, so only the background is drawn.
            if (e.Index <= -1)
            {
                e.DrawBackground();
                return;
            }

            item = (SplitResult)this.listBox.Items[e.Index];
            selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            bounds = e.Bounds;

            if (selected)
            {
                using (Brush brush = new LinearGradientBrush(new Rectangle(bounds.Left + 3, bounds.Top + 2, bounds.Width - 6, bounds.Height - 4), Color.FromArgb(247, 235, 178), Color.FromArgb(251, 245, 217), 90f))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }

                using (Pen pen = new Pen(Color.FromArgb(236, 200, 86), 1f))
                {
                    DrawRoundedRectangle(e.Graphics, e.Bounds, 2, pen);
                }
            }
            else
            {
                e.DrawBackground();
            }

            // GetMatched sets the style of the first part; the loop below flips it after each
            // part, so matched and unmatched parts alternate.
            highlight = item.GetMatched();

            if (item.StartMarker.Length > 0)
            {
                // StartMarker is used as an image id; a null result draws nothing.
                image = (Image)ElleTix.Sys.Config.GetImageByID(item.StartMarker);

                if (image != null)
                {
                    // X is fixed at 4 rather than offset from bounds.X.
                    e.Graphics.DrawImage(image, new Point(4, bounds.Y + 3));
                }
            }

            if (!selected)
            {
                using (Pen pen = new Pen(Color.LightGray, 1f))
                {
                    // Separator between the marker column and the text, 22 pixels tall to match
                    // ItemHeight.
                    e.Graphics.DrawLine(pen, bounds.X + 26, bounds.Y, bounds.X + 26, bounds.Y + 22);
                }
            }

            // Text starts 34 pixels in, to the right of the marker column and separator.
            bounds.X += 34;
            bounds.Width -= 34;

            foreach (string part in item.GetParts())
            {
                DrawPart(e.Graphics, highlight ? Color.Blue : Color.FromArgb(30, 57, 91), ref bounds, part, highlight ? this.boldFont : this.Font);

                highlight = !highlight;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnListMouseMove(object sender, MouseEventArgs e)
        {
            TimeSpan elapsed;
            int index;

            elapsed = DateTime.Now - this.LastSelectionTime;
            // Hover selection waits until more than 50 ms have passed since LastSelectionTime.
            if (!(elapsed.TotalMilliseconds > 50))
            {
                return;
            }

            index = this.listBox.IndexFromPoint(e.Location);
            // Skips points outside any item and the already selected row, which avoids needless
            // repaints.
            if (index < 0 || index == this.listBox.SelectedIndex)
            {
                return;
            }

            // Hover moves the selection so the row under the pointer is painted selected.
            this.listBox.SelectedIndex = index;
            this.listBox.Invalidate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(Boolean disposing)
        {
            // Disposes the designer container only when called from Dispose(), not from a
            // finalizer.
            if (disposing && this.components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.listBox = new OwnerDrawListBox();
            this.addButton = new System.Windows.Forms.Button();
            this.catalogButton = new System.Windows.Forms.Button();
            this.refreshButton = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox.FormattingEnabled = true;
            this.listBox.ItemHeight = 22;
            this.listBox.Location = new System.Drawing.Point(1, 1);
            this.listBox.Name = "lst";
            this.listBox.Size = new System.Drawing.Size(375, 330);
            this.listBox.TabIndex = 0;
            this.listBox.TabStop = false;
            this.listBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnListDrawItem);
            this.listBox.FontChanged += new EventHandler(this.OnListFontChanged);
            this.listBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnListMouseMove);

            this.addButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.addButton.Image = ElleTix.Sys.Properties.Resources.Add;
            this.addButton.Location = new System.Drawing.Point(1, 361);
            this.addButton.Margin = new System.Windows.Forms.Padding(0);
            this.addButton.Name = "btnThem";
            this.addButton.Size = new System.Drawing.Size(122, 23);
            this.addButton.TabIndex = 1;
            this.addButton.TabStop = false;
            this.addButton.Text = "Thêm";
            this.addButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.addButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.addButton.UseVisualStyleBackColor = true;

            this.catalogButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.catalogButton.Location = new System.Drawing.Point(245, 361);
            this.catalogButton.Margin = new System.Windows.Forms.Padding(0);
            this.catalogButton.Name = "btnDanhSach";
            this.catalogButton.Size = new System.Drawing.Size(131, 23);
            this.catalogButton.TabIndex = 2;
            this.catalogButton.TabStop = false;
            this.catalogButton.Text = "Danh mục";
            this.catalogButton.UseVisualStyleBackColor = true;

            this.refreshButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.refreshButton.Image = ElleTix.Sys.Properties.Resources.Refresh;
            this.refreshButton.Location = new System.Drawing.Point(123, 361);
            this.refreshButton.Margin = new System.Windows.Forms.Padding(0);
            this.refreshButton.Name = "btnRefresh";
            this.refreshButton.Size = new System.Drawing.Size(122, 23);
            this.refreshButton.TabIndex = 3;
            this.refreshButton.TabStop = false;
            this.refreshButton.Text = "Tải";
            this.refreshButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.refreshButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.refreshButton.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBox);
            this.Controls.Add(this.refreshButton);
            this.Controls.Add(this.catalogButton);
            this.Controls.Add(this.addButton);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LookupDropDownForm";
            this.Size = new System.Drawing.Size(379, 385);
            this.ResumeLayout(false);
        }
    }
}
