/*
 * Turns one FastReport text or picture object into a fixed box that can be redrawn with GDI+ onto
 * any Graphics, at an origin given by the caller. The constructors copy position and size,
 * truncated to whole units, and keep the text with its source object or the image. Draw then
 * either centres the image, shrunk or enlarged to fit the box with its proportions kept, or writes
 * the text with the source's font, colour and alignment. Each static helper casts an Object
 * argument to a FastReport or GDI+ type and reads or sets a single member.
 */
using FastReport;
using System.Drawing;
using System.Drawing.Text;
using System;
using System.Runtime.CompilerServices;

namespace ReportDrawing
{
    class ReportItemRenderer
    {
        /// <summary>
        /// Top, Left, Width and Height are offsets and sizes relative to the origin passed to Draw.
        /// </summary>
        public int Top;

        public int Left;

        public int Width;

        public int Height;

        public String Text;

        /// <summary>
        /// A non-null TextSource selects the text path in Draw; otherwise Picture, if set, is
        /// drawn.
        /// </summary>
        public TextObject TextSource;

        public Object Picture;


        [MethodImpl(MethodImplOptions.NoInlining)]
public ReportItemRenderer(Graphics graphics, PictureObject pictureObject)
        {
            Top = (int)GetTop(pictureObject);
            Left = (int)GetLeft(pictureObject);
            Width = (int)GetWidth(pictureObject);
            Height = (int)GetHeight(pictureObject);
            Picture = GetImage(pictureObject);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReportItemRenderer(Graphics graphics, TextObject textObject, String text)
        {
            if (!CanGrow(textObject))
            {
                Top = (int)GetTop(textObject);
                Left = (int)GetLeft(textObject);
                Width = (int)GetWidth(textObject);
                Height = (int)GetHeight(textObject);
                Text = text;
                TextSource = textObject;
            }
            else
            {
                Top = (int)GetTop(textObject);
                Left = (int)GetLeft(textObject);
                Width = (int)GetWidth(textObject);
                Height = (int)GetHeight(textObject);
                Text = text;
                // A growable box only gets taller: a height of 20 with text measuring 45.6 when
                // wrapped at Width becomes 45, while shorter text keeps 20.
                Height = Math.Max(Height, (int)MeasureText(graphics, Text, GetFont(textObject), Width).Height);
                TextSource = textObject;
            }            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal void Draw(Graphics graphics, int left, int top, float scale)
        {
            if (TextSource == null)
            {
                if (Picture != null)
                {
                    // Both ratios use decimal, so the smaller one fits the whole image in the box:
                    // a 100×50 box and a 200×200 image give min(0.5, 0.25) = 0.25.
                    decimal ratio = Math.Min(ToDecimal(Width) / GetImageWidth(Picture), ToDecimal(Height) / GetImageHeight(Picture));
                    int imageWidth = ToInt(ToDecimal(GetImageWidth(Picture)) * ratio);
                    int imageHeight = ToInt(ToDecimal(GetImageHeight(Picture)) * ratio);
                    // Continuing the example, the 50×50 image starts at Left + 50 − 25 and Top +
                    // 25 − 25, which centres it in the box.
                    DrawImage2(graphics, Picture, new Rectangle(left + Left + Width / 2 - imageWidth / 2,
                                                                       top + Top + Height / 2 - imageHeight / 2,
                                                                       imageWidth,
                                                                       imageHeight));
                }
            }
            else
            {
                // The brush is created per call and released in the finally block, even if drawing
                // throws.
                Brush brush = new SolidBrush(GetTextColor(TextSource));
                try
                {
                    StringFormat format = new StringFormat();

                    // Any alignment other than Center or Right keeps the StringFormat default,
                    // Near.
                    if (GetHorzAlign(TextSource) == HorzAlign.Center)
                        SetHorzAlignment(format, StringAlignment.Center);
                    else if (GetHorzAlign(TextSource) == HorzAlign.Right)
                        SetHorzAlignment(format, StringAlignment.Far);

                    if (GetVertAlign(TextSource) == VertAlign.Center)
                        SetLineAlignment(format, StringAlignment.Center);
                    else if (GetVertAlign(TextSource) == VertAlign.Bottom)
                        SetLineAlignment(format, StringAlignment.Far);

                    // The hint is set on the caller's Graphics and is still in effect after this
                    // call returns.
                    SetTextRenderingHint(graphics, TextRenderingHint.ClearTypeGridFit);
                    DrawString3(graphics,
                                         Text,
                                         GetFont(TextSource),
                                         brush,
                                         new RectangleF(left + Left * scale, top + Top, Width * scale, Height),
                                         format);
                }
                finally
                {
                    if (brush != null)
                        DisposeObject(brush);
                }
            }
        }


        /// <summary>
        /// Reads the position from FastReport's ComponentBase; an argument of another type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetTop(Object component)
        {
            return ((ComponentBase)component).Top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetLeft(Object component)
        {
            return ((ComponentBase)component).Left;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetWidth(Object component)
        {
            return ((ComponentBase)component).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetHeight(Object component)
        {
            return ((ComponentBase)component).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetImage(Object pictureObject)
        {
            return ((PictureObject)pictureObject).Image;
        }

        /// <summary>
        /// CanGrow is read through ReportComponentBase, the type that declares it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean CanGrow(Object component)
        {
            return ((ReportComponentBase)component).CanGrow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object GetFont(Object textObject)
        {
            return ((TextObject)textObject).Font;
        }

        /// <summary>
        /// Passing width to MeasureString wraps the text at that width, so the returned height
        /// counts every wrapped line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SizeF MeasureText(Object graphics, Object text, Object font, int width)
        {
            return ((Graphics)graphics).MeasureString((string)text, (Font)font, width);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int Max(int first, int second)
        {
            return Math.Max(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTextColor(Object textObject)
        {
            return ((TextObject)textObject).TextColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static HorzAlign GetHorzAlign(Object textObject)
        {
            return ((TextObject)textObject).HorzAlign;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHorzAlignment(Object format, StringAlignment alignment)
        {
            ((StringFormat)format).Alignment = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static VertAlign GetVertAlign(Object textObject)
        {
            return ((TextObject)textObject).VertAlign;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLineAlignment(Object format, StringAlignment alignment)
        {
            ((StringFormat)format).LineAlignment = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextRenderingHint(Object graphics, TextRenderingHint hint)
        {
            ((Graphics)graphics).TextRenderingHint = hint;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawString3(Object graphics, Object text, Object font, Object brush, RectangleF bounds, Object format)
        {
            ((Graphics)graphics).DrawString((string)text, (Font)font, (Brush)brush, bounds, (StringFormat)format);
        }

        /// <summary>
        /// Releases GDI+ resources through IDisposable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(Object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Widening to decimal keeps the fitting ratio exact until ToInt truncates the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(int value)
        {
            return (decimal)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageWidth(Object image)
        {
            return ((Image)image).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal Divide(decimal dividend, decimal divisor)
        {
            return dividend / divisor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageHeight(Object image)
        {
            return ((Image)image).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal Min(decimal first, decimal second)
        {
            return Math.Min(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal Multiply(decimal first, decimal second)
        {
            return first * second;
        }

        /// <summary>
        /// The cast drops the fraction toward zero: 62.9 becomes 62.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt(decimal value)
        {
            return (int)value;
        }

        /// <summary>
        /// DrawImage stretches the image to fill the bounds exactly; the proportions are kept only
        /// because Draw passes a box already fitted to them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawImage2(Object graphics, Object image, Rectangle bounds)
        {
            ((Graphics)graphics).DrawImage((Image)image, bounds);
        }
    }
}
