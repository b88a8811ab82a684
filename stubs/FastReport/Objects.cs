// Stand-in for the report engine's printable objects (text, picture, line, shape), written from the
// project's callers. Each object draws itself for preview, print and image export.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using FastReport.Format;

namespace FastReport
{
    /// <summary>An object whose text may hold [expressions], with the formats that apply to them.</summary>
    public abstract class TextObjectBase : ReportComponentBase
    {
        public string Text { get; set; } = "";
        public bool AllowExpressions { get; set; } = true;
        public string Brackets { get; set; } = "[,]";
        public bool HideZeros { get; set; }
        public string HideValue { get; set; } = "";
        public string NullValue { get; set; } = "";
        public Duplicates Duplicates { get; set; }
        public System.Windows.Forms.Padding Padding { get; set; } = new System.Windows.Forms.Padding(2, 0, 2, 0);
        public override string[] GetExpressions() => AllowExpressions ? Code.CodeUtils.GetExpressions(Text, Brackets) : new string[0];

        /// <summary>One format per bracketed expression, in order.</summary>
        [FrxSkip] public FormatCollection Formats { get; } = new FormatCollection();

        /// <summary>The first format (a general one when none is set); setting it leaves that one format.</summary>
        [FrxSkip]
        public FormatBase Format
        {
            get => Formats.Count > 0 ? Formats[0] : new GeneralFormat();
            set
            {
                Formats.Clear();
                if (value != null && !(value is GeneralFormat)) Formats.Add(value);
            }
        }
    }

    /// <summary>A text box.</summary>
    public class TextObject : TextObjectBase
    {
        public Font Font { get; set; } = new Font("Arial", 10);
        public HorzAlign HorzAlign { get; set; }
        public VertAlign VertAlign { get; set; }
        public SolidFill TextFill { get; set; } = new SolidFill(Color.Black);
        [FrxSkip] public Color TextColor { get => TextFill.Color; set => TextFill.Color = value; }
        public bool WordWrap { get; set; } = true;
        public int Angle { get; set; }

        internal StringFormat GetStringFormat()
        {
            // NoClip: Mono's printer output drops text drawn into a box without it.
            var sf = new StringFormat(StringFormatFlags.NoClip);
            // Every alignment except Center and Right is drawn flush left in this stub, whereas
            // FastReport's Justify spreads each line to both edges.
            sf.Alignment = HorzAlign == HorzAlign.Center ? StringAlignment.Center : HorzAlign == HorzAlign.Right ? StringAlignment.Far : StringAlignment.Near;
            sf.LineAlignment = VertAlign == VertAlign.Center ? StringAlignment.Center : VertAlign == VertAlign.Bottom ? StringAlignment.Far : StringAlignment.Near;
            if (!WordWrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
            return sf;
        }

        /// <summary>Height the text needs at the object's width (used when the object can grow).</summary>
        internal float CalcHeight(string text)
        {
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            using (var sf = GetStringFormat())
            {
                g.PageUnit = GraphicsUnit.Pixel;
                float w = Math.Max(1, Width - Padding.Horizontal);
                var size = g.MeasureString(text.Length == 0 ? " " : text, Font, new SizeF(w, 100000), sf);
                return size.Height + Padding.Vertical + 2;
            }
        }

        internal override void Draw(FRPaintEventArgs e)
        {
            base.Draw(e);
            if (string.IsNullOrEmpty(Text)) return;
            var r = new RectangleF(e.X(AbsLeft + Padding.Left), e.Y(AbsTop + Padding.Top),
                (Width - Padding.Horizontal) * e.Scale, (Height - Padding.Vertical) * e.Scale);
            using (var font = new Font(Font.FontFamily, Font.SizeInPoints * 96f / 72f * e.Scale, Font.Style, GraphicsUnit.World))
            using (var brush = new SolidBrush(TextColor))
            using (var sf = GetStringFormat())
            {
                var state = e.Graphics.Save();
                if (Angle != 0)
                {
                    e.Graphics.TranslateTransform(r.Left + r.Width / 2, r.Top + r.Height / 2);
                    e.Graphics.RotateTransform(Angle);
                    r = Angle % 180 == 0 ? new RectangleF(-r.Width / 2, -r.Height / 2, r.Width, r.Height) : new RectangleF(-r.Height / 2, -r.Width / 2, r.Height, r.Width);
                }
                e.Graphics.DrawString(Text, font, brush, r, sf);
                e.Graphics.Restore(state);
            }
        }
    }

    /// <summary>A picture: a stored image, a file, or an image column of the data.</summary>
    public class PictureObject : ReportComponentBase
    {
        public Image Image { get; set; }
        public string ImageLocation { get; set; } = "";
        /// <summary>Data column holding the image bytes, as "Table.Column".</summary>
        public string DataColumn { get; set; } = "";
        public System.Windows.Forms.PictureBoxSizeMode SizeMode { get; set; } = System.Windows.Forms.PictureBoxSizeMode.Zoom;

        /// <summary>Makes an image from a data value (bytes, an image or a file name); null when it is none.</summary>
        internal static Image ToImage(object value)
        {
            try
            {
                if (value is Image img) return img;
                if (value is byte[] bytes && bytes.Length > 0) return Image.FromStream(new MemoryStream(bytes));
                if (value is string s && s.Length > 0 && File.Exists(s)) return Image.FromFile(s);
            }
            catch (ArgumentException) { }
            return null;
        }

        internal override void Draw(FRPaintEventArgs e)
        {
            base.Draw(e);
            var image = Image ?? (ImageLocation.Length > 0 ? ToImage(ImageLocation) : null);
            if (image == null) return;
            var r = new RectangleF(e.X(AbsLeft), e.Y(AbsTop), Width * e.Scale, Height * e.Scale);
            if (SizeMode == System.Windows.Forms.PictureBoxSizeMode.Zoom || SizeMode == System.Windows.Forms.PictureBoxSizeMode.CenterImage)
            {
                float k = Math.Min(r.Width / image.Width, r.Height / image.Height);
                if (SizeMode == System.Windows.Forms.PictureBoxSizeMode.CenterImage) k = Math.Min(k, e.Scale);
                var size = new SizeF(image.Width * k, image.Height * k);
                r = new RectangleF(r.Left + (r.Width - size.Width) / 2, r.Top + (r.Height - size.Height) / 2, size.Width, size.Height);
            }
            else if (SizeMode == System.Windows.Forms.PictureBoxSizeMode.Normal)
                r.Size = new SizeF(image.Width * e.Scale, image.Height * e.Scale);
            e.Graphics.DrawImage(image, r);
        }
    }

    /// <summary>A straight line from the object's top-left corner to its bottom-right one.</summary>
    public class LineObject : ReportComponentBase
    {
        public bool Diagonal { get; set; }

        internal override void Draw(FRPaintEventArgs e)
        {
            float x1 = e.X(AbsLeft), y1 = e.Y(AbsTop);
            float x2 = x1 + Width * e.Scale, y2 = y1 + Height * e.Scale;
            if (!Diagonal)
            {
                if (Math.Abs(Width) > Math.Abs(Height)) y2 = y1; else x2 = x1;
            }
            var line = Border.TopLine;
            line.Draw(e.Graphics, e.Scale, x1, y1, x2, y2);
        }
    }

    public enum ShapeKind { Rectangle, RoundRectangle, Ellipse, Triangle, Diamond }

    /// <summary>A rectangle, ellipse, triangle or diamond.</summary>
    public class ShapeObject : ReportComponentBase
    {
        public ShapeKind Shape { get; set; }
        public float Curve { get; set; }

        internal override void Draw(FRPaintEventArgs e)
        {
            var r = new RectangleF(e.X(AbsLeft), e.Y(AbsTop), Width * e.Scale, Height * e.Scale);
            using (var path = new GraphicsPath())
            {
                switch (Shape)
                {
                    case ShapeKind.Ellipse: path.AddEllipse(r); break;
                    case ShapeKind.Triangle:
                        path.AddPolygon(new[] { new PointF(r.Left + r.Width / 2, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) });
                        break;
                    case ShapeKind.Diamond:
                        path.AddPolygon(new[] { new PointF(r.Left + r.Width / 2, r.Top), new PointF(r.Right, r.Top + r.Height / 2), new PointF(r.Left + r.Width / 2, r.Bottom), new PointF(r.Left, r.Top + r.Height / 2) });
                        break;
                    // RoundRectangle falls through to a plain rectangle here and Curve is ignored,
                    // whereas FastReport rounds the corners by Curve.
                    default: path.AddRectangle(r); break;
                }
                if (Fill.Color.A > 0)
                    using (var b = new SolidBrush(Fill.Color)) e.Graphics.FillPath(b, path);
                using (var pen = new Pen(Border.Color, Math.Max(1, Border.Width * e.Scale)))
                    e.Graphics.DrawPath(pen, path);
            }
        }
    }
}
