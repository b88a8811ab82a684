/*
 * Captures the position, size and content of a FastReport picture or text object, then draws it
 * relative to a given origin. Text boxes marked CanGrow are made taller at construction so their
 * wrapped text fits. Render applies the column scale only to text. Pictures keep report size,
 * shrink or grow to fit their box with their aspect ratio kept, and are centred in it.
 */
using FastReport;
using System;
using System.Drawing;
using System.Drawing.Text;

namespace ReportDrawing
{
    internal class DrawableReportObject
    {
        public int Top;
        public int Left;
        public int Width;
        public int Height;
        public object Text;
        public object SourceObject;
        public object Image;

        public DrawableReportObject(Graphics graphics, PictureObject picture)
        {
            Top = (int)picture.Top;
            Left = (int)picture.Left;
            Width = (int)picture.Width;
            Height = (int)picture.Height;
            Image = picture.Image;
        }

        public DrawableReportObject(Graphics graphics, TextObject text, string value)
        {
            Top = (int)text.Top;
            Left = (int)text.Left;
            Width = (int)text.Width;
            Height = (int)text.Height;
            Text = value;
            SourceObject = text;
            // MeasureString wraps at Width, so the box takes the taller of its design height and
            // its wrapped text height. It never shrinks.
            if (text.CanGrow)
                Height = Math.Max(Height, (int)graphics.MeasureString(value, text.Font, Width).Height);
        }

        internal void Render(Graphics graphics, int x, int y, float scale)
        {
            // Only the text constructor sets SourceObject, so its presence selects the text path.
            if (SourceObject != null)
            {
                TextObject source = (TextObject)SourceObject;
                Brush brush = new SolidBrush(source.TextColor);
                try
                {
                    // A new StringFormat aligns near horizontally and vertically, so Left and Top
                    // alignment need no branch.
                    StringFormat format = new StringFormat();
                    if (source.HorzAlign == HorzAlign.Center)
                        format.Alignment = StringAlignment.Center;
                    else if (source.HorzAlign == HorzAlign.Right)
                        format.Alignment = StringAlignment.Far;
                    if (source.VertAlign == VertAlign.Bottom)
                        format.LineAlignment = StringAlignment.Far;
                    else if (source.VertAlign == VertAlign.Center)
                        format.LineAlignment = StringAlignment.Center;
                    graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                    // The scale stretches only the columns, so left and width are scaled; rows keep
                    // their height, so top and height stay at report size.
                    graphics.DrawString((string)Text, source.Font, brush, new RectangleF(x + Left * scale, y + Top, Width * scale, Height), format);
                }
                finally
                {
                    if (brush != null)
                        brush.Dispose();
                }
                return;
            }

            // An object with neither text nor image draws nothing.
            if (Image == null)
                return;

            System.Drawing.Image picture = (System.Drawing.Image)Image;
            // Example: a 100x50 box and a 200x200 picture give ratios 0.5 and 0.25. The smaller
            // ratio, 0.25, yields a 50x50 drawing that fits both sides.
            decimal ratio = Math.Min((decimal)Width / picture.Width, (decimal)Height / picture.Height);
            int drawWidth = (int)(picture.Width * ratio);
            int drawHeight = (int)(picture.Height * ratio);
            // Centring offsets by half the spare space: with Width 100 and drawWidth 50, the
            // picture starts at Left + 50 - 25 = Left + 25.
            graphics.DrawImage(picture, new Rectangle(x + Left + Width / 2 - drawWidth / 2, y + Top + Height / 2 - drawHeight / 2, drawWidth, drawHeight));
        }
    }
}
