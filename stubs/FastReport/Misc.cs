// Stand-in for the smaller parts of the report engine that the project's code names: barcode objects,
// dialog pages, the CSV helper, expression helpers and the common edit border style, written from the
// project's callers.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace FastReport.Barcode
{
    /// <summary>A barcode: its text, or the value of its data column ("Table.Column").</summary>
    public class BarcodeObject : ReportComponentBase
    {
        public string Text { get; set; } = "";
        public string DataColumn { get; set; } = "";
        public bool ShowText { get; set; } = true;

        /// <summary>Draws the barcode's text in its box (the bars themselves are not drawn by this stand-in).</summary>
        internal override void Draw(FRPaintEventArgs e)
        {
            base.Draw(e);
            if (!ShowText) return;
            using (var font = new Font("Arial", 9 * 96f / 72f * e.Scale, FontStyle.Regular, GraphicsUnit.World))
            using (var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far })
                e.Graphics.DrawString(Text, font, Brushes.Black, new RectangleF(e.X(AbsLeft), e.Y(AbsTop), Width * e.Scale, Height * e.Scale), sf);
        }
    }
}

namespace FastReport.Dialog
{
    /// <summary>A dialog page of a template. Dialogs belong to the report script, which this stand-in does not run;
    /// the page is kept so that a save writes it back.</summary>
    public class DialogPage : Base { }
}

namespace FastReport.Csv
{
    /// <summary>CSV field quoting used by the CSV export.</summary>
    public static class CsvUtils
    {
        public static string Quote(string value, string separator) =>
            value.Contains(separator) || value.Contains("\"") || value.Contains("\n") ? "\"" + value.Replace("\"", "\"\"") + "\"" : value;
    }
}

namespace FastReport.Code
{
    /// <summary>Where to look for an [expression] in a text, and where it was found.</summary>
    public class FindTextArgs
    {
        public string Text { get; set; } = "";
        /// <summary>In: where the search starts. Out: the index of the opening bracket.</summary>
        public int StartIndex { get; set; }
        /// <summary>Out: the index just past the closing bracket.</summary>
        public int EndIndex { get; set; }
        public string OpenBracket { get; set; } = "[";
        public string CloseBracket { get; set; } = "]";
        /// <summary>Out: the expression with its brackets.</summary>
        public string FoundText { get; set; } = "";
    }

    /// <summary>Finding the [expressions] of a report text.</summary>
    public static class CodeUtils
    {
        /// <summary>The next expression from args.StartIndex, without brackets; nested pairs are skipped, and with
        /// skipStrings so are brackets inside "string literals". Null when there is none.</summary>
        public static string GetExpression(FindTextArgs args, bool skipStrings)
        {
            string text = args.Text, open = args.OpenBracket, close = args.CloseBracket;
            int start = text.IndexOf(open, Math.Max(0, args.StartIndex), StringComparison.Ordinal);
            if (start < 0) return null;
            int depth = 0;
            bool inString = false;
            for (int i = start + open.Length; i < text.Length; i++)
            {
                if (skipStrings && text[i] == '"') inString = !inString;
                if (inString) continue;
                if (string.CompareOrdinal(text, i, close, 0, close.Length) == 0)
                {
                    if (depth-- > 0) continue;
                    args.StartIndex = start;
                    args.EndIndex = i + close.Length;
                    args.FoundText = text.Substring(start, args.EndIndex - start);
                    return text.Substring(start + open.Length, i - start - open.Length);
                }
                if (string.CompareOrdinal(text, i, open, 0, open.Length) == 0) depth++;
            }
            return null;
        }

        /// <summary>All expressions of a text, without their brackets ("[,]" style bracket pair).</summary>
        public static string[] GetExpressions(string text, string brackets)
        {
            string[] br = brackets.Split(',');
            var args = new FindTextArgs { Text = text, OpenBracket = br[0], CloseBracket = br.Length > 1 ? br[1] : br[0] };
            var list = new List<string>();
            for (string e = GetExpression(args, true); e != null; e = GetExpression(args, true))
            {
                list.Add(e);
                args.StartIndex = args.EndIndex;
            }
            return list.ToArray();
        }
    }
}

namespace FastReport.Common
{
    public enum EditBorderStyle { None, Single, Fixed3D, System }
}
