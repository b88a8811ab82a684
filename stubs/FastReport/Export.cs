// Stand-in for the report engine's exports of prepared pages (PDF, HTML, image, text, CSV, RTF, XML),
// written from the project's callers. PDF hands on to PDFsharp (each page as a picture, so every script
// prints as on screen); the text exports write the texts of each band in reading order.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using FastReport.Table;

namespace FastReport.Export
{
    /// <summary>Writes a report's prepared pages to a stream.</summary>
    public abstract class ExportBase
    {
        /// <summary>Pages to write, e.g. "1,3-5"; empty means all.</summary>
        public string PageRange { get; set; } = "";

        internal void Export(Report report, Stream stream)
        {
            var pages = new List<ReportPage>();
            for (int i = 0; i < report.PreparedPages.Count; i++)
                if (InRange(i + 1)) pages.Add(report.PreparedPages.GetPage(i));
            Write(report, pages, stream);
        }

        protected abstract void Write(Report report, List<ReportPage> pages, Stream stream);

        private bool InRange(int n)
        {
            // In this stub PageRange holds the page list itself. FastReport's PageRange is instead
            // a mode (all, current or numbers), with the list held in PageNumbers.
            if (PageRange.Trim().Length == 0) return true;
            foreach (string part in PageRange.Split(','))
            {
                var ab = part.Split('-');
                if (int.TryParse(ab[0].Trim(), out int a) && n >= a && (ab.Length == 1 ? n == a : !int.TryParse(ab[1].Trim(), out int b) || n <= b)) return true;
            }
            return false;
        }

        /// <summary>The rows of a page: per band, its text objects (table cells by row) left to right.</summary>
        internal static IEnumerable<List<string>> Lines(ReportPage page)
        {
            foreach (Base b in page.ChildObjects)
            {
                if (!(b is BandBase band)) continue;
                var loose = new List<TextObjectBase>();
                foreach (Base o in band.Objects)
                {
                    if (o is TableBase table)
                    {
                        for (int r = 0; r < table.RowCount; r++)
                        {
                            var cells = new List<string>();
                            for (int c = 0; c < table.ColumnCount; c++)
                                if (!table.IsCovered(c, r)) cells.Add(table[c, r].Text);
                            yield return cells;
                        }
                    }
                    else if (o is TextObjectBase t) loose.Add(t);
                }
                foreach (var row in loose.GroupBy(t => (int)(t.Top / 5)).OrderBy(g => g.Key))
                    yield return row.OrderBy(t => t.Left).Select(t => t.Text).ToList();
            }
        }
    }
}

namespace FastReport.Export.Pdf
{
    /// <summary>PDF through PDFsharp: each prepared page becomes a PDF page holding the page's picture.</summary>
    public class PDFExport : ExportBase
    {
        /// <summary>Resolution of the page pictures.</summary>
        public int Dpi { get; set; } = 200;

        protected override void Write(Report report, List<ReportPage> pages, Stream stream)
        {
            using (var doc = new PdfSharp.Pdf.PdfDocument())
            {
                foreach (var p in pages)
                {
                    var pdfPage = doc.AddPage();
                    pdfPage.Width = PdfSharp.Drawing.XUnit.FromMillimeter(p.PaperWidth);
                    pdfPage.Height = PdfSharp.Drawing.XUnit.FromMillimeter(p.PaperHeight);
                    using (var bmp = PagePainter.ToBitmap(p, Dpi))
                    using (var ms = new MemoryStream())
                    {
                        bmp.Save(ms, ImageFormat.Png);
                        ms.Position = 0;
                        using (var g = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfPage))
                        using (var img = PdfSharp.Drawing.XImage.FromStream(ms))
                            g.DrawImage(img, 0, 0, pdfPage.Width.Point, pdfPage.Height.Point);
                    }
                }
                doc.Save(stream, false);
            }
        }
    }
}

namespace FastReport.Export.Image
{
    public enum ImageExportFormat { Bmp, Png, Jpeg, Gif, Tiff }

    /// <summary>The pages as one picture, one page under another.</summary>
    public class ImageExport : ExportBase
    {
        public ImageExportFormat ImageFormat { get; set; } = ImageExportFormat.Png;
        public int Resolution { get; set; } = 96;

        protected override void Write(Report report, List<ReportPage> pages, Stream stream)
        {
            var bitmaps = pages.Select(p => PagePainter.ToBitmap(p, Resolution)).ToList();
            try
            {
                using (var all = new Bitmap(Math.Max(1, bitmaps.Select(b => b.Width).DefaultIfEmpty(1).Max()), Math.Max(1, bitmaps.Sum(b => b.Height))))
                {
                    using (var g = Graphics.FromImage(all))
                    {
                        g.Clear(Color.White);
                        int y = 0;
                        foreach (var b in bitmaps) { g.DrawImageUnscaled(b, 0, y); y += b.Height; }
                    }
                    var format = ImageFormat == ImageExportFormat.Jpeg ? System.Drawing.Imaging.ImageFormat.Jpeg
                        : ImageFormat == ImageExportFormat.Bmp ? System.Drawing.Imaging.ImageFormat.Bmp
                        : ImageFormat == ImageExportFormat.Gif ? System.Drawing.Imaging.ImageFormat.Gif
                        : ImageFormat == ImageExportFormat.Tiff ? System.Drawing.Imaging.ImageFormat.Tiff
                        : System.Drawing.Imaging.ImageFormat.Png;
                    all.Save(stream, format);
                }
            }
            finally
            {
                foreach (var b in bitmaps) b.Dispose();
            }
        }
    }
}

namespace FastReport.Export.Html
{
    /// <summary>The pages as an HTML document: one table row per printed line.</summary>
    public class HTMLExport : ExportBase
    {
        protected override void Write(Report report, List<ReportPage> pages, Stream stream)
        {
            var sb = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>")
                .Append(WebUtility.HtmlEncode(report.Name)).Append("</title></head><body>\n");
            foreach (var p in pages)
            {
                sb.Append("<table border=\"1\" cellspacing=\"0\" style=\"border-collapse:collapse;margin-bottom:2em\">\n");
                foreach (var line in Lines(p))
                    sb.Append("<tr>").Append(string.Concat(line.Select(t => "<td>" + WebUtility.HtmlEncode(t).Replace("\n", "<br>") + "</td>"))).Append("</tr>\n");
                sb.Append("</table>\n");
            }
            sb.Append("</body></html>\n");
            var bytes = Encoding.UTF8.GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}

namespace FastReport.Export.Text
{
    /// <summary>The pages as plain text: a line per printed line, cells separated by tabs, pages by a form feed.</summary>
    public class TextExport : ExportBase
    {
        protected override void Write(Report report, List<ReportPage> pages, Stream stream)
        {
            var w = new StreamWriter(stream, Encoding.UTF8);
            for (int i = 0; i < pages.Count; i++)
            {
                if (i > 0) w.Write('\f');
                foreach (var line in Lines(pages[i])) w.WriteLine(string.Join("\t", line));
            }
            w.Flush();
        }
    }
}

namespace FastReport.Export.Csv
{
    /// <summary>The pages as CSV: a record per printed line.</summary>
    public class CSVExport : ExportBase
    {
        public string Separator { get; set; } = ";";

        protected override void Write(Report report, List<ReportPage> pages, Stream stream)
        {
            var w = new StreamWriter(stream, Encoding.UTF8);
            foreach (var p in pages)
                foreach (var line in Lines(p))
                    w.WriteLine(string.Join(Separator, line.Select(t => FastReport.Csv.CsvUtils.Quote(t, Separator))));
            w.Flush();
        }
    }
}

namespace FastReport.Export.RichText
{
    /// <summary>The pages as RTF text: a paragraph per printed line, cells separated by tabs.</summary>
    public class RTFExport : ExportBase
    {
        protected override void Write(Report report, List<ReportPage> pages, Stream stream)
        {
            var sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 ");
            for (int i = 0; i < pages.Count; i++)
            {
                if (i > 0) sb.Append(@"\page ");
                foreach (var line in Lines(pages[i])) sb.Append(Escape(string.Join("\t", line))).Append(@"\par ");
            }
            sb.Append("}");
            var bytes = Encoding.ASCII.GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        private static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\t') sb.Append(@"\tab ");
                else if (c == '\n') sb.Append(@"\line ");
                else if (c > 127) sb.Append(@"\u").Append((short)c).Append('?');
                else if (c != '\r') sb.Append(c);
            }
            return sb.ToString();
        }
    }
}

namespace FastReport.Export.Xml
{
    /// <summary>The pages as an Excel 2003 XML spreadsheet: a row per printed line.</summary>
    public class XMLExport : ExportBase
    {
        protected override void Write(Report report, List<ReportPage> pages, Stream stream)
        {
            var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\n<Worksheet ss:Name=\"Report\"><Table>\n");
            foreach (var p in pages)
                foreach (var line in Lines(p))
                    sb.Append("<Row>").Append(string.Concat(line.Select(t => "<Cell><Data ss:Type=\"String\">" + WebUtility.HtmlEncode(t) + "</Data></Cell>"))).Append("</Row>\n");
            sb.Append("</Table></Worksheet></Workbook>\n");
            var bytes = Encoding.UTF8.GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
