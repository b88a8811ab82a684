/*
 * Shows an owner-drawn list of category items above a row of three buttons, and keeps the buttons
 * laid out along the bottom edge as the control is resized. Each row draws an optional icon looked
 * up from the item's Tag, then its text parts, which switch between a bold blue style and a plain
 * style. Selected rows get a gradient fill and a rounded border. Moving the mouse selects the row
 * under the pointer, except within 50 ms of LastClickTime.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ElleTix.Sys;

namespace CategoryLookup
{
    class CategoryLookupControl : UserControl
    {
        /// <summary>
        /// Starts at MinValue so the first mouse move is never suppressed; setting it to now blocks
        /// hover selection for the next 50 ms.
        /// </summary>
        public DateTime LastClickTime = DateTime.MinValue;
        private System.ComponentModel.IContainer components = null;
        #region Giao diện mẫu tạo lookup

        internal System.Windows.Forms.ListBox CategoryList;
        internal System.Windows.Forms.Button AddButton;
        internal System.Windows.Forms.Button ListButton;
        internal System.Windows.Forms.Button RefreshButton;

        private void InitializeComponent()
        {
            this.CategoryList = new OwnerDrawControls.OwnerDrawListBox();
            this.AddButton = new System.Windows.Forms.Button();
            this.ListButton = new System.Windows.Forms.Button();
            this.RefreshButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lst
            // 
            this.CategoryList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CategoryList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CategoryList.FormattingEnabled = true;
            this.CategoryList.ItemHeight = 22;
            this.CategoryList.Location = new System.Drawing.Point(1, 1);
            this.CategoryList.Name = "lst";
            this.CategoryList.Size = new System.Drawing.Size(375, 330);
            this.CategoryList.TabIndex = 0;
            this.CategoryList.TabStop = false;
            this.CategoryList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnCategoryListDrawItem);
            this.CategoryList.FontChanged += new System.EventHandler(this.OnCategoryListFontChanged);
            this.CategoryList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnCategoryListMouseMove);
            // 
            // btnThem
            // 
            this.AddButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.AddButton.Image = global::ElleTix.Sys.Properties.Resources.Add;
            this.AddButton.Location = new System.Drawing.Point(1, 361);
            this.AddButton.Margin = new System.Windows.Forms.Padding(0);
            this.AddButton.Name = "btnThem";
            this.AddButton.Size = new System.Drawing.Size(122, 23);
            this.AddButton.TabIndex = 1;
            this.AddButton.TabStop = false;
            this.AddButton.Text = "Thêm";
            this.AddButton.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.AddButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.AddButton.UseVisualStyleBackColor = true;
            // 
            // btnDanhSach
            // 
            this.ListButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ListButton.Location = new System.Drawing.Point(245, 361);
            this.ListButton.Margin = new System.Windows.Forms.Padding(0);
            this.ListButton.Name = "btnDanhSach";
            this.ListButton.Size = new System.Drawing.Size(131, 23);
            this.ListButton.TabIndex = 2;
            this.ListButton.TabStop = false;
            this.ListButton.Text = "Danh mục";
            this.ListButton.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            this.RefreshButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.RefreshButton.Image = global::ElleTix.Sys.Properties.Resources.Refresh;
            this.RefreshButton.Location = new System.Drawing.Point(123, 361);
            this.RefreshButton.Margin = new System.Windows.Forms.Padding(0);
            this.RefreshButton.Name = "btnRefresh";
            this.RefreshButton.Size = new System.Drawing.Size(122, 23);
            this.RefreshButton.TabIndex = 3;
            this.RefreshButton.TabStop = false;
            this.RefreshButton.Text = "Tải";
            this.RefreshButton.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.RefreshButton.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RefreshButton.UseVisualStyleBackColor = true;
            // 
            // LookupDropDownForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CategoryList);
            this.Controls.Add(this.RefreshButton);
            this.Controls.Add(this.ListButton);
            this.Controls.Add(this.AddButton);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LookupDropDownForm";
            this.Size = new System.Drawing.Size(379, 385);
            this.ResumeLayout(false);
        }
        #endregion

        public CategoryLookupControl()
        {
            InitializeComponent();
            // Called directly with null arguments so that fontstrip exists before the first row is
            // drawn; the handler ignores its arguments.
            OnCategoryListFontChanged(null, null);
            MiraRix.SetDoubleBuffered(CategoryList);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ArrangeButtons();
        }

        /// <summary>
        /// Example at width 379: wh = 377/3 = 125, and ListButton gets max(70, 129) = 129. Then wh
        /// = (379-129)/2 = 125, so AddButton and RefreshButton are each 125 wide, Refresh sits at
        /// 125 and List at 250. The floor of 70 keeps the list button's text from being cut off on
        /// narrow widths.
        /// </summary>
        private void ArrangeButtons()
        {
            var wh = (Width - 2) / 3;
            ListButton.Width = Math.Max(70, Width - 2 * wh); // text dễ bị che mất.
            wh = (Width - ListButton.Width) / 2;
            AddButton.Width = wh;
            RefreshButton.Width = wh;
            RefreshButton.Left = wh;
            ListButton.Left = Width - ListButton.Width;
            AddButton.Top = Height - ListButton.Height;
            RefreshButton.Top = AddButton.Top;
            ListButton.Top = AddButton.Top;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The whole clip area is filled with gray, and base painting is not called.
            using (Brush outlineItemBrush = new SolidBrush(Color.FromArgb(167, 171, 171)))
                e.Graphics.FillRectangle(outlineItemBrush, e.ClipRectangle);
        }

        Font fontstrip;
        private void OnCategoryListFontChanged(object sender, EventArgs e)
        {
            // The previous bold font is disposed before it is replaced, so repeated font changes
            // don't leave font objects undisposed.
            if (fontstrip != null) fontstrip.Dispose();
            fontstrip = new Font(CategoryList.Font, System.Drawing.FontStyle.Bold);
        }
        /// <summary>
        /// Measures and draws one part, then moves the left edge of bounds past it and shrinks its
        /// width, so calls in sequence place parts left to right. For example, X=34 and W=341 with
        /// a 40-px part become X=74 and W=301.
        /// </summary>
        private static void DrawTextPart(IDeviceContext g, Color c, ref Rectangle bounds, string txt, Font font)
        {
            var size = TextRenderer.MeasureText(
                    g, txt, font, new Size(int.MaxValue, int.MaxValue),
                    TextFormatFlags.NoPadding);
            TextRenderer.DrawText(g, txt, font, bounds, c, TextFormatFlags.NoPadding | TextFormatFlags.VerticalCenter);
            bounds.X += size.Width;
            bounds.Width -= size.Width;
        }
        /// <summary>
        /// Insets the rectangle by the pen width rounded up, keeping the stroke inside it. It also
        /// changes the caps of the caller's pen. Each corner arc uses rounding as its ellipse size.
        /// </summary>
        internal static void DrawRoundedBorder(Graphics g, Rectangle rectangle, int rounding, Pen customPen)
        {
            int offset = Convert.ToInt32(Math.Ceiling(customPen.Width));

            rectangle = Rectangle.Inflate(rectangle, -offset, -offset);

            customPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            customPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

            var path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddArc(rectangle.X, rectangle.Y, rounding, rounding, 180, 90);
            path.AddArc(rectangle.X + rectangle.Width - rounding, rectangle.Y, rounding, rounding, 270, 90);
            path.AddArc(rectangle.X + rectangle.Width - rounding, rectangle.Y + rectangle.Height - rounding, rounding, rounding, 0, 90);
            path.AddArc(rectangle.X, rectangle.Y + rectangle.Height - rounding, rounding, rounding, 90, 90);
            path.CloseAllFigures();

            g.DrawPath(customPen, path);
        }
        private void OnCategoryListDrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // An index of -1 arrives when the list has no items, so only the background is drawn.
            if (e.Index <= -1) { e.DrawBackground(); return; }
            var item = (Rykt83xKNaSf7aLyNq2.CategoryItem)CategoryList.Items[e.Index];
            var selected = (e.State & System.Windows.Forms.DrawItemState.Selected) == System.Windows.Forms.DrawItemState.Selected;
            Rectangle rec = e.Bounds;
            // Vẽ nền
            if (selected)
            {
                using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(rec.Left + 3, rec.Top + 2, rec.Width - 6, rec.Height - 4), Color.FromArgb(247, 235, 178), Color.FromArgb(251, 245, 217), 90f))
                    e.Graphics.FillRectangle(brush, e.Bounds);
                using (var customBorderColorPen = new Pen(Color.FromArgb(236, 200, 86), 1f))
                    DrawRoundedBorder(e.Graphics, e.Bounds, 2, customBorderColorPen);
            }
            else
                e.DrawBackground();
            // Sets the style of the first text part; each later part flips it.
            var bold = item.vnIw8YKdqgT();
            // Vẽ icon grp
            var buff = (string)item.Tag;
            // An empty Tag skips the image lookup. The icon is always drawn at x=4.
            if (buff.Length > 0)
            {
                var im = (Image)Config.GetImageByID(buff);
                if (im != null)
                    e.Graphics.DrawImage(im, new Point(4, rec.Y + 3));
            }
            if (!selected)
            {
                // The divider is 22 px tall, matching ItemHeight.
                using (var pen = new Pen(Color.LightGray, 1f))
                    e.Graphics.DrawLine(pen, rec.X + 26, rec.Y, rec.X + 26, rec.Y + 22);
            }
            // Text starts 34 px in, past the icon column and the divider.
            rec.X += 34;
            rec.Width -= 34;
            foreach (string part in item.GetParts())
            {
                DrawTextPart(e.Graphics, bold ? Color.Blue : Color.FromArgb(30, 57, 91), ref rec, part, bold ? fontstrip : Font);
                bold = !bold;
            }
        }

        private void OnCategoryListMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TimeSpan miliGiay = DateTime.Now - LastClickTime;
            if (!(miliGiay.TotalMilliseconds > 50)) return;
            var xk = CategoryList.IndexFromPoint(e.Location);
            // Nothing happens when the pointer is over no item or over the row already selected.
            if (xk < 0 || xk == CategoryList.SelectedIndex) return;
            CategoryList.SelectedIndex = xk;
            CategoryList.Invalidate();
        }

        #region Dispose 

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
