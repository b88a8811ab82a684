/*
 * Static GDI+ helpers that draw a button and table-with-chairs shapes. Paint draws a button in
 * layers, in this order: the parent colour or a custom background, a flat or gradient rounded
 * fill, a stretched image, an aligned icon (grayscaled when disabled), aligned text and an
 * optional rounded border. GetRoundedRect and GetCapsule build the paths behind every FillRounded
 * and RoundRectangle overload, and GetRect places icons and text inside a box. DrawRoundTable and
 * DrawCircleTable translate and rotate the caller's Graphics to draw around the centre, then undo
 * both at the end. DrawBar may leave a clip region set on it.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ElleTix.Sys.Ts
{
    using System;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;

    public class TSButtonRenderer
    {
        /// <summary>
        /// Builds a new bitmap of the same size by drawing through a colour matrix. Each output
        /// channel becomes 0.3·R + 0.59·G + 0.11·B, and alpha is kept. Pure red (255,0,0) comes out
        /// as about (76,76,76). The caller owns the returned bitmap; Paint disposes the copies it
        /// makes.
        /// </summary>
        public static Bitmap MakeGrayscale3(Image original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            Graphics g = Graphics.FromImage(newBitmap);

            //create the grayscale ColorMatrix
            ColorMatrix colorMatrix = new ColorMatrix(
               new float[][]
              {
                 new float[] {.3f, .3f, .3f, 0, 0},
                 new float[] {.59f, .59f, .59f, 0, 0},
                 new float[] {.11f, .11f, .11f, 0, 0},
                 new float[] {0, 0, 0, 1, 0},
                 new float[] {0, 0, 0, 0, 1}
              });

            //create some image attributes
            ImageAttributes attributes = new ImageAttributes();

            //set the color matrix attribute
            attributes.SetColorMatrix(colorMatrix);

            //draw the original image on the new image
            //using the grayscale color matrix
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
               0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

            //dispose the Graphics object
            g.Dispose();
            return newBitmap;
        }

        /// <summary>
        /// Parameters sender and CustomPaintBackground let the caller take over background
        /// painting. Every other argument controls one drawing layer, and later layers paint over
        /// earlier ones.
        /// </summary>
        public static void Paint(Graphics g, Rectangle ClipRectangle, Rectangle rect, string Text, Color parentColor, Color backColor, Color foreColor, Font font, Image image, Image icon, bool visible, bool enable, ContentAlignment IconAlign, ContentAlignment TextAlign, bool Flat, bool HasBorder, bool Rounded, bool Invert, Color borderColor, object sender, PaintEventHandler CustomPaintBackground)
        {
            // A hidden button is erased by filling a rectangle one pixel larger on each side with
            // the parent colour, and nothing else is drawn.
            if (!visible)
            {
                Rectangle rect2 = new Rectangle(rect.X - 1, rect.Y - 1, (rect.Width + 2), (rect.Height + 2));
                g.FillRectangle(new SolidBrush(parentColor), rect2);
                return;
            }

            // Only the local backColor changes. The icon is grayscaled further down.
            if (!enable) backColor = Color.Gray; //if button disable, change color to gray and icon to gray scale.

            if (CustomPaintBackground != null)
            {
                // The callback receives rect as its clip rectangle and replaces the parent-colour
                // fill.
                CustomPaintBackground(sender, new PaintEventArgs(g, rect));
            }
            else
            {
                g.FillRectangle(new SolidBrush(parentColor), rect);
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;//去除锯齿效果

            //draw back
            if (Flat) g.FillRectangle(new SolidBrush(backColor), new Rectangle(rect.X + 1, rect.Y + 1, (rect.Width - 1), (rect.Height - 1)));//平板形状
            else
            {
                // r1 only sets the gradient brush bounds. The rounded fill below always covers the
                // full rect with radius 12.
                Rectangle r1 = (HasBorder) ? new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 3, rect.Height - 3) :
                                            new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
                // This makes a lighter shade by adding 40 to each channel, capped at 255:
                // (100,200,230) becomes (140,240,255). Without Invert, backColor is at the top and
                // the lighter shade at the bottom; Invert swaps them.
                Color c2 = Color.FromArgb(Math.Min(backColor.R+40,255), 
                    Math.Min(255,backColor.G+40), Math.Min(255,backColor.B+40));
                using (LinearGradientBrush br1 = new LinearGradientBrush(r1, (Invert) ? c2 : backColor, 
                    (Invert) ? backColor : c2, 
                    LinearGradientMode.Vertical))
                {
                    FillRounded(g, br1, rect.X, rect.Y, rect.Width, rect.Height, 12);
                }
            }
            //draw image
            if (image != null)
            {
                // The image is stretched to the button's full size, shifted one pixel right and
                // down.
                g.DrawImage(image, new Rectangle(rect.Left + 1, rect.Top + 1, rect.Width, rect.Height),
                    new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
            }
            //draw icon
            RectangleF rf;
            
            if(icon!=null){

                // The icon box is the icon size capped to the button size, placed by GetRect
                // according to IconAlign.
                rf = GetRect(rect, Math.Min(rect.Width, icon.Width), Math.Min(rect.Height, icon.Height), IconAlign);

                if (IconAlign == ContentAlignment.MiddleLeft)
                {
                    // For MiddleLeft, the icon moves right by half the vertical slack, so the left
                    // margin matches the top margin. With a button height of 40 and an icon height
                    // of 24, X grows by 8.
                    rf.X += ((rect.Height - rf.Height) / 2);
                }

                // When disabled, a grayscale copy is made and disposed after drawing. The caller's
                // icon itself is never disposed here.
                Image im_Icon = enable? icon : MakeGrayscale3(icon);

                // This branch runs only when the icon was capped to the button size. If the box
                // starts at Y 0, it is moved down 4 pixels and shortened by 8, and the icon is
                // scaled into it.
                if (im_Icon.Width > rf.Width || im_Icon.Height > rf.Height)
                {
                    if (rf.Y == 0)
                    {
                        rf.Y = 4;
                        rf.Height -= 8;
                    }
                    g.DrawImage(im_Icon, new Rectangle((int)rf.X, (int)rf.Y, (int)rf.Width, (int)rf.Height));
                }
                else//代表已經有比較理想的大小
                {
                    // The icon fits, so it is drawn at its natural size and clipped to the box.
                    g.DrawImageUnscaledAndClipped(im_Icon, new Rectangle((int)rf.X, (int)rf.Y, (int)rf.Width, (int)rf.Height));
                }
                if (!enable) im_Icon.Dispose();
                
                // Only a MiddleLeft icon keeps its box, so the text area below starts to the right
                // of it. For other alignments the text uses the full width.
                if (IconAlign != ContentAlignment.MiddleLeft) rf = new RectangleF(0, 0, 0, 0);
            }else
            {
                rf = new RectangleF(0, 0, 0, 0);
            }


            //draw text
            if (Text.Length > 0)
            {
                FontStyle fStyle = FontStyle.Regular;

                if (font.Bold) fStyle |= FontStyle.Bold;
                if (font.Italic) fStyle |= FontStyle.Italic;
                if (font.Underline) fStyle |= FontStyle.Underline;

                StringFormat flags = new StringFormat();
                flags.Alignment = StringAlignment.Center;
                // The text is measured at the width the text area would have without an icon, with
                // centred alignment.
                SizeF txtSize = g.MeasureString(Text, font, rect.Width-11, flags);
                SizeF size = new SizeF(txtSize.Width, txtSize.Height);
                // The text area has 6 pixels of left and top padding and is reduced by the icon's
                // width and X. For a rect of (0,0,120,40) with a 24-pixel MiddleLeft icon at X 8,
                // the area is X 38, Y 6, width 77, height 30.
                RectangleF rect2 = new RectangleF(rect.X + 6 + rf.Width + rf.X, rect.Y + 6, rect.Width - 11 - rf.Width - rf.X, rect.Height - 10);
                // The measured text is placed inside that area by TextAlign.
                RectangleF rect1 = GetRect(rect2, size.Width, size.Height, TextAlign);

                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                g.DrawString(Text, font, new SolidBrush(foreColor), rect1, flags);
            }

            // The border is drawn last so it sits over the fill, icon and text. Width and height
            // are reduced by one so the right and bottom edges stay inside the button.
            if (HasBorder)
            {
                using (Brush brush = new SolidBrush(borderColor))
                using (Pen pen = new Pen(brush))
                    RoundRectangle(g, pen, rect.X, rect.Y, rect.Width-1, rect.Height-1, 10);
            }

        }

        /// <summary>
        /// Converts the integers to floats and delegates to the float overload.
        /// </summary>
        public static void FillRounded(Graphics g, Brush brush, int x, int y, int width, int height, int radius)
        {
            float fx = Convert.ToSingle(x);
            float fy = Convert.ToSingle(y);
            float fwidth = Convert.ToSingle(width);
            float fheight = Convert.ToSingle(height);
            float fradius = Convert.ToSingle(radius);

            FillRounded(g, brush, fx, fy, fwidth, fheight, fradius);
        }

        /// <summary>
        /// A new path is built on every call.
        /// </summary>
        public static void FillRounded(Graphics g, Brush brush, float x, float y, float width, float height, float radius)
        {
            RectangleF rectangle = new RectangleF(x, y, width, height);
            GraphicsPath path = GetRoundedRect(rectangle, radius);
            g.FillPath(brush, path);
        }

        /// <summary>
        /// Outlines the same path that FillRounded fills, so a fill and an outline with equal
        /// arguments line up.
        /// </summary>
        public static void RoundRectangle(Graphics g, Pen pen, float x, float y, float width, float height, float radius)
        {
            RectangleF rectangle = new RectangleF(x, y, width, height);
            GraphicsPath path = GetRoundedRect(rectangle, radius);
            g.DrawPath(pen, path);
        }

        /// <summary>
        /// Builds four quarter arcs, each in a square of side 2·radius, going clockwise from the
        /// top left; the joining straight edges come from the path itself. For (0,0,100,40) with
        /// radius 12, the arc squares sit at (0,0), (76,0), (76,16) and (0,16), each 24×24.
        /// </summary>
        private static GraphicsPath GetRoundedRect(RectangleF baseRect, float radius)
        {
            // if corner radius is less than or equal to zero, 
            // return the original rectangle
            if (radius <= 0.0F)
            {
                GraphicsPath mPath = new GraphicsPath();
                mPath.AddRectangle(baseRect);
                mPath.CloseFigure();
                return mPath;
            }

            // if the corner radius is greater than or equal to 
            // half the width, or height (whichever is shorter) 
            // then return a capsule instead of a lozenge
            if (radius >= (Math.Min(baseRect.Width, baseRect.Height)) / 2.0) return GetCapsule(baseRect);
           

            // create the arc for the rectangle sides and declare
            // a graphics path object for the drawing
            float diameter = radius * 2.0F;
            // The arc rectangle starts at the top-left corner and is moved to each corner in turn.
            SizeF sizeF = new SizeF(diameter, diameter);
            RectangleF arc = new RectangleF(baseRect.Location, sizeF);
            GraphicsPath path = new GraphicsPath();

            // top left arc  
            path.AddArc(arc, 180, 90);

            // top right arc
            arc.X = baseRect.Right - diameter;
            path.AddArc(arc, 270, 90);

            // bottom right arc
            arc.Y = baseRect.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            // bottom left arc
            arc.X = baseRect.Left;
            path.AddArc(arc, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Used when the radius reaches half the shorter side. A wide rectangle gets half circles
        /// on its left and right, a tall one gets them on its top and bottom, and a square becomes
        /// a circle.
        /// </summary>
        private static GraphicsPath GetCapsule(RectangleF baseRect)
        {
            float diameter;
            RectangleF arc;
            GraphicsPath path = new GraphicsPath();
            try
            {
                if (baseRect.Width > baseRect.Height)
                {
                    // return horizontal capsule
                    diameter = baseRect.Height;
                    SizeF sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);
                    path.AddArc(arc, 90, 180);
                    arc.X = baseRect.Right - diameter;
                    path.AddArc(arc, 270, 180);
                }
                else if (baseRect.Width < baseRect.Height)
                {
                    // return vertical capsule
                    diameter = baseRect.Width;
                    SizeF sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);
                    path.AddArc(arc, 180, 180);
                    arc.Y = baseRect.Bottom - diameter;
                    path.AddArc(arc, 0, 180);
                }
                else
                {
                    // return circle
                    path.AddEllipse(baseRect);
                }
            }
            catch (Exception)
            {
                // If arc creation throws, the path falls back to an ellipse in the same bounds.
                path.AddEllipse(baseRect);
            }
            finally
            {
                // The figure is closed whichever branch ran.
                path.CloseFigure();
            }
            return path;
        }

        /// <summary>
        /// Integer overload; it converts to floats and delegates to the float version.
        /// </summary>
        public static void RoundRectangle(Graphics g, Pen pen, int x, int y, int width, int height, int radius)
        {
            float fx = Convert.ToSingle(x);
            float fy = Convert.ToSingle(y);
            float fwidth = Convert.ToSingle(width);
            float fheight = Convert.ToSingle(height);
            float fradius = Convert.ToSingle(radius);

            RoundRectangle(g, pen, fx, fy, fwidth, fheight, fradius);
        }

        /// <summary>
        /// Returns a box of the given size aligned inside rect. X and Y are clamped so the box
        /// never starts left of or above rect, but it can extend past the right or bottom edge. For
        /// BottomRight in (0,0,100,40) with a 30×20 box, the result is (70,20,30,20).
        /// </summary>
        private static RectangleF GetRect(RectangleF rect, float width, float height, System.Drawing.ContentAlignment align)
        {
            float x, y;

            switch (align)
            {
                case ContentAlignment.BottomCenter:
                    x = rect.X + ((rect.Width - width) / 2);
                    y = rect.Y + rect.Height - height;
                    break;
                case ContentAlignment.BottomLeft:
                    x = rect.X;
                    y = rect.Y + rect.Height - height;
                    break;
                case ContentAlignment.BottomRight:
                    x = rect.X + rect.Width - width;
                    y = rect.Y + rect.Height - height;
                    break;
                case ContentAlignment.MiddleLeft:
                    x = rect.X;
                    y = rect.Y + ((rect.Height - height) / 2);
                    break;
                case ContentAlignment.MiddleRight:
                    x = rect.X + rect.Width - width;
                    y = rect.Y + ((rect.Height - height) / 2);
                    break;
                case ContentAlignment.TopCenter:
                    x = rect.X + ((rect.Width - width) / 2);
                    // TopCenter uses a 6-pixel top offset, unlike TopLeft and TopRight, which sit
                    // flush with the top.
                    y = rect.Y + 6;
                    break;
                case ContentAlignment.TopLeft:
                    x = rect.X;
                    y = rect.Y;
                    break;
                case ContentAlignment.TopRight:
                    x = rect.X + rect.Width - width;
                    y = rect.Y;
                    break;
                default:
                    // Any other alignment, including MiddleCenter, centres the box both ways.
                    x = rect.X + ((rect.Width - width) / 2);
                    y = rect.Y + ((rect.Height - height) / 2);
                    break;
            }

            return new RectangleF(Math.Max(rect.Left, x), Math.Max(rect.Top, y), width, height);
        }

        #region special case
        /// <summary>
        /// Rectangle overloads that forward to the integer versions.
        /// </summary>
        internal static void FillRounded(Graphics graphics,Brush br,Rectangle rect,int radius)
        {
            FillRounded(graphics, br, rect.X, rect.Y, rect.Width,rect.Height, radius);
        }

        internal static void RoundRectangle(Graphics graphics, Pen p, Rectangle rect, int radius)
        {
            RoundRectangle(graphics, p, rect.X, rect.Y, rect.Width, rect.Height,radius);
        }

        /// <summary>
        /// Draws an outer rounded bar in backColor with a smaller inner bar in pColor, both
        /// outlined in borderColor.
        /// </summary>
        internal static void DrawBar(Graphics g, ChairNum numOfChairs, Rectangle rect, Color pColor, Color backColor, Color borderColor)
        {
            int min = Math.Min(rect.Width, rect.Height);

            // The integer division makes the border zero for sizes under 40 and 1 for sizes 40 to
            // 79. The rect then shrinks by the border on every side.
            float borderWidth = min / 40;
            min -= (int)(2*borderWidth);
            rect = new Rectangle(rect.X + (int)borderWidth, rect.Y + (int)borderWidth, rect.Width - (int)(2 * borderWidth), rect.Height - (int)(2 * borderWidth));

            using (Pen p = new Pen(borderColor))
            {
                p.Width = borderWidth;
                using (Brush br = new SolidBrush(backColor))
                {
                    if (numOfChairs == ChairNum.Half)
                    {
                        // Half and One clip to the upper and lower halves. The clip rectangles are
                        // anchored at (0,0), not at rect's location, and the clip stays set on g
                        // when the method returns.
                        g.SetClip(new RectangleF(0, 0, rect.Width + (int)(2 * borderWidth), rect.Height / 2));
                    }
                    if (numOfChairs == ChairNum.One)
                    {
                        g.SetClip(new RectangleF(0, rect.Height / 2, rect.Width + (int)(2 * borderWidth), rect.Height));
                    }
                    // The inner bar is inset by a fifth of the smaller side. For a 200×100 rect,
                    // the border is 2, min is 96, the rect becomes 196×96, w is 19, and the inner
                    // bar is 158×58.
                    int w = min/5;
                    FillRounded(g, br, rect, 5);
                    RoundRectangle(g, p, rect, 5);
                    rect.Inflate(-w, -w);//變大變小
                    using (Brush br2 = new SolidBrush(pColor))
                    {
                        FillRounded(g, br2, rect, 5);
                    }
                    RoundRectangle(g, p, rect, 5);
                }
            }
        }

        /// <summary>
        /// Moves the origin to the rect's centre and rotates by angle degrees. It then draws
        /// rounded chair bars that pass through the centre, and a table square over them. Three
        /// chairs use narrower bars (min/2.5 instead of min/3) and a smaller corner radius.
        /// </summary>
        internal static void DrawRoundTable(Graphics g, int angle, ChairNum numOfChairs, Rectangle rect, Color backColor, Color borderColor)
        {
            int min = Math.Min(rect.Width, rect.Height);
            float borderWidth = min / 40;
            min -= (int)(2 * borderWidth);
            rect = new Rectangle(rect.X + (int)borderWidth, rect.Y + (int)borderWidth, rect.Width - (int)(2 * borderWidth), rect.Height - (int)(2 * borderWidth));


            int chairWidth = (int)((decimal)min / ((numOfChairs == ChairNum.Three) ? (decimal)2.5 : 3));
            float cx = rect.X + (rect.Width / 2);
            float cy = rect.Top + (rect.Height / 2);

            g.TranslateTransform(cx, cy);
            g.RotateTransform(angle);

            int radius = (numOfChairs == ChairNum.Three) ? 4 : 5;
            Rectangle rect2 = new Rectangle(-chairWidth / 2, -min / 2, chairWidth, min);

            using (Pen p = new Pen(borderColor))
            {
                p.Width = borderWidth;
                using (Brush br = new SolidBrush(backColor))
                {
                    // A full-length vertical bar for every value except Three and Half.
                    if (numOfChairs != ChairNum.Three && numOfChairs != ChairNum.Half)
                    {
                        FillRounded(g, br, rect2, radius);
                        RoundRectangle(g, p, rect2, radius);
                    }
                    if (numOfChairs == ChairNum.Two && numOfChairs != ChairNum.Half)
                    {
                        // Two adds the same bar rotated 90 degrees, giving a cross. The rotation
                        // is undone straight afterwards so later shapes are unaffected.
                        g.RotateTransform(90);
                        FillRounded(g, br, rect2, radius);
                        RoundRectangle(g, p, rect2, radius);
                        g.RotateTransform(-90);
                    }
                    if (numOfChairs == ChairNum.Three)
                    {
                        // Three draws each bar as two half-width strips with a 2-pixel gap at the
                        // centre: one strip ends at -1 and the other starts at 1. The second pass
                        // repeats this at 90 degrees.
                        for (int i = 0; i < 2; i++)
                        {
                            if (i > 0) g.RotateTransform(90);
                            rect2 = new Rectangle(-chairWidth / 2 - 1, -min / 2, (chairWidth / 2), min);
                            FillRounded(g, br, rect2, radius);
                            RoundRectangle(g, p, rect2, radius);
                            rect2 = new Rectangle(1, -min / 2, (chairWidth / 2), min);
                            FillRounded(g, br, rect2, radius);
                            RoundRectangle(g, p, rect2, radius);
                            if (i > 0) g.RotateTransform(-90);
                        }
                    }
                    if (numOfChairs == ChairNum.Half)
                    {
                        // Half draws a single bar covering only the upper half, from -min/2 to the
                        // centre.
                        rect2 = new Rectangle(-chairWidth / 2 - 1, -min / 2, chairWidth, min / 2);
                        FillRounded(g, br, rect2, radius);
                        RoundRectangle(g, p, rect2, radius);


                    }

                    //calculate max inner square of circle
                    min = (int)Math.Sqrt((min * min) / 2);

                    // The largest square inside a circle of diameter min has side min/√2. For min
                    // 96 this is √4608 ≈ 67.9, truncated to 67.
                    rect = new Rectangle(-min / 2, -min / 2, min, min);
                    FillRounded(g, br, rect, 5);
                    RoundRectangle(g, p, rect, 5);
                }
            }
            // The rotation is undone before the translation, the reverse of the order they were
            // applied, so the caller's transform is restored.
            g.RotateTransform(-angle);
            g.TranslateTransform(-cx, -cy);
        }

        /// <summary>
        /// Same centred, rotated layout as DrawRoundTable, but the table is an ellipse inset by
        /// min/8. For min 96, the inset is 12 and the ellipse is 72 across. Chair bars are min/3
        /// wide, or min/4 for Three.
        /// </summary>
        internal static void DrawCircleTable(Graphics g, int angle, ChairNum numOfChairs, Rectangle rect, Color backColor, Color borderColor)
        {
            int min = Math.Min(rect.Width, rect.Height);
            float borderWidth = min / 40;
            min -= (int)(2 * borderWidth);
            rect = new Rectangle(rect.X + (int)borderWidth, rect.Y + (int)borderWidth, rect.Width - (int)(2 * borderWidth), rect.Height - (int)(2 * borderWidth));


            int chairWidth = min / ((numOfChairs == ChairNum.Three) ? 4 : 3);
            int distance = min / 8;//counter size
            float cx = rect.X + (rect.Width / 2);
            float cy = rect.Top + (rect.Height / 2);

            g.TranslateTransform(cx, cy);
            g.RotateTransform(angle);

            int radius = (numOfChairs == ChairNum.Three) ? 3 : 5;
            Rectangle rect2 = new Rectangle(-chairWidth / 2, -min / 2, chairWidth, min);

            using (Pen p = new Pen(borderColor))
            {
                p.Width = borderWidth;
                using (Brush br = new SolidBrush(backColor))
                {
                    if (numOfChairs != ChairNum.Half)
                    {
                        FillRounded(g, br, rect2, radius);
                        RoundRectangle(g, p, rect2, radius);
                    }
                    // This comparison depends on the enum's declared order: Two and any later
                    // member add the 90-degree bar.
                    if (numOfChairs >= ChairNum.Two)
                    {
                        g.RotateTransform(90);
                        FillRounded(g, br, rect2, radius);
                        RoundRectangle(g, p, rect2, radius);
                        g.RotateTransform(-90);
                    }
                    if (numOfChairs == ChairNum.Three)
                    {
                        // Three adds two diagonal bars at -45 and +45 degrees. The rotations (-45,
                        // +90, -45) sum to zero, so the base orientation is back in place
                        // afterwards.
                        g.RotateTransform(-45);
                        FillRounded(g, br, rect2, radius);
                        RoundRectangle(g, p, rect2, radius);
                        g.RotateTransform(90);
                        FillRounded(g, br, rect2, radius);
                        RoundRectangle(g, p, rect2, radius);
                        g.RotateTransform(-45);
                    }
                    // The ellipse is drawn after the chairs, so it covers their inner ends.
                    rect = new Rectangle(distance - min / 2, distance - min / 2, min - 2 * distance, min - 2 * distance);

                    g.FillEllipse(br, rect);
                    g.DrawEllipse(p, rect);
                }
            }
            // The rotation is undone before the translation, restoring the caller's transform.
            g.RotateTransform(-angle);
            g.TranslateTransform(-cx, -cy);
        }
        #endregion

    }


}
