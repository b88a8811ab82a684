/*
 * A drop-down panel that shows HighlightResult items in an owner-drawn list, with Add, Refresh and
 * Category buttons along its bottom edge. Resizing recomputes the button widths and positions.
 * Each row is drawn with an optional icon, a separator and text parts that switch between a bold
 * blue style and a regular dark style. Moving the mouse selects the row under the pointer, except
 * within 50 ms of LastClickTime.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix.Sys.Properties;
using ElleTix.Sys;
using OwnerDrawControls;
using TextSearchKit;

namespace CategoryLookup
{
    internal partial class CategoryLookupPanel : UserControl
    {
        /// <summary>
        /// Bold copy of the list font, used for the highlighted text parts. It is disposed and
        /// rebuilt whenever the list font changes.
        /// </summary>
        Font font;
        /// <summary>
        /// Hover selection in ItemList_MouseMove is ignored for 50 ms after this time.
        /// </summary>
        public DateTime LastClickTime = DateTime.MinValue;
        private IContainer components = null;
        internal OwnerDrawListBox ItemList;
        internal Button AddButton;
        internal Button CategoryButton;
        internal Button RefreshButton;

        public CategoryLookupPanel()
        {
            InitializeControl();
            // The handler is called directly so that the bold font exists before the first
            // DrawItem uses it.
            ItemList_FontChanged(null, null);
            MiraRix.SetDoubleBuffered(ItemList);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            onSizeChanged();
        }
        void onSizeChanged()
        {
            int wNew;
            // Example at Width 379: wNew = 377/3 = 125, so Category gets max(70, 129) = 129, and
            // Add and Refresh each get (379-129)/2 = 125. At Width 150, Category is held at 70 and
            // the other two get 40 each.
            wNew = (this.Width - 2) / 3;
            CategoryButton.Width = Math.Max(70, this.Width - 2 * wNew);
            wNew = (this.Width - CategoryButton.Width) / 2;
            AddButton.Width = wNew;
            RefreshButton.Width = wNew;
            RefreshButton.Left = wNew;
            CategoryButton.Left = this.Width - CategoryButton.Width;
            // Category's height is used to place all three buttons flush with the bottom edge.
            AddButton.Top = this.Height - CategoryButton.Height;
            RefreshButton.Top = AddButton.Top;
            CategoryButton.Top = AddButton.Top;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // The list sits at (1,1), so this gray fill shows as a thin frame around it.
            SolidBrush brush1 = new SolidBrush(Color.FromArgb(167, 171, 171));
            e.Graphics.FillRectangle(brush1, e.ClipRectangle);
            brush1.Dispose();
        }
        void ItemList_FontChanged(object sender, EventArgs e)
        {
            if (font != null)
                font.Dispose();
            font = new Font(ItemList.Font, System.Drawing.FontStyle.Bold);
        }
        private void ItemList_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to draw, for example in an empty list, so only the
            // background is painted.
            if (e.Index <= -1)
            {
                e.DrawBackground();
                return;
            }

            HighlightResult file = (HighlightResult)(ItemList.Items[e.Index]);
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            Rectangle bounds = e.Bounds;
            if (selected)
            {
                using (Brush brush1 = new LinearGradientBrush(
                    new Rectangle(bounds.Left + 3, bounds.Top + 2, bounds.Width - 6, bounds.Height - 4),
                    Color.FromArgb(247, 235, 178),
                    Color.FromArgb(251, 245, 217), 90f))
                    e.Graphics.FillRectangle(brush1, e.Bounds);
                using (Pen pen1 = new Pen(Color.FromArgb(236, 200, 86), 1))
                    DrawRoundedBorder(e.Graphics, e.Bounds, 2, pen1);
            }
            else
            {
                e.DrawBackground();
            }

            // The parts alternate between matched and unmatched text, and this flag says whether
            // the first part is a match.
            bool flag = file.GetHasMatch();

            // An empty Tag means no icon. The icon is drawn at x=4 no matter what bounds.X is.
            if (Convert.ToString(file.Tag).Length > 0)
            {
                Image imageV1 = (Image)Config.GetImageByID(file.Tag);
                if (imageV1 != null)
                    e.Graphics.DrawImage(imageV1, new Point(4, bounds.Y + 3));
            }

            if (!selected)
            {
                // The 22-pixel line matches ItemHeight and marks off the icon column on rows that
                // are not selected.
                using (Pen pen1 = new Pen(Color.LightGray, 1))
                    e.Graphics.DrawLine(pen1, bounds.X + 26, bounds.Y, bounds.X + 26, bounds.Y + 22);
            }
            bounds.X += 34;
            bounds.Width -= 34;

            foreach (string text in file.GetParts())
            {
                if (flag)
                    DrawTextSegment(e.Graphics, Color.Blue, ref bounds, text, font);
                else
                    DrawTextSegment(e.Graphics, Color.FromArgb(30, 57, 91), ref bounds, text, this.Font);
                flag = !flag;
            }
        }

        /// <summary>
        /// Each segment is measured without a size limit and drawn inside r. Then r's left edge
        /// moves right by the measured width so the next part follows it. Example: X 34, width 341,
        /// segment 50 gives X 84, width 291.
        /// </summary>
        static void DrawTextSegment(Graphics g, Color color, ref Rectangle r, string text, Font font)
        {
            Size WnewReal;
            Size p = new Size(int.MaxValue, int.MaxValue);
            WnewReal = TextRenderer.MeasureText(g, text, font, p, TextFormatFlags.NoPadding);

            TextRenderer.DrawText(g, text, font, r, color, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            r.X += WnewReal.Width;

            r.Width = r.Width - WnewReal.Width;
        }

        internal static void DrawRoundedBorder(Graphics g, Rectangle r, int d, Pen pen1)
        {
            // The rectangle is shrunk by the rounded-up pen width so the stroke stays inside the
            // item bounds. The caller's pen gets round caps as a side effect.
            int jj = (int)Math.Ceiling(pen1.Width);
            r = Rectangle.Inflate(r, -jj, -jj);

            pen1.StartCap = LineCap.Round;
            pen1.EndCap = LineCap.Round;
            using (System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath())
            {
                // Four arcs of diameter d, one at each corner going clockwise, are joined by
                // CloseAllFigures into one outline.
                gp.AddArc(r.X, r.Y, d, d, 180, 90);
                gp.AddArc(r.X + r.Width - d, r.Y, d, d, 270, 90);
                gp.AddArc(r.X + r.Width - d, r.Y + r.Height - d, d, d, 0, 90);
                gp.AddArc(r.X, r.Y + r.Height - d, d, d, 90, 90);
                gp.CloseAllFigures();

                g.DrawPath(pen1, gp);
            }
        }

        void ItemList_MouseMove(object sender, MouseEventArgs e)
        {
            if ((DateTime.Now - LastClickTime).TotalMilliseconds <= 50)
                return;

            int iCurSelected = ItemList.IndexFromPoint(e.Location);
            // Pointers over no item, or over the row that is already selected, cause no new
            // selection and no redraw.
            if (iCurSelected < 0 || iCurSelected == ItemList.SelectedIndex)
                return;
            ItemList.SelectedIndex = iCurSelected;
            ItemList.Invalidate();
        }
    }
}
