/*
 * Two static report helpers: one reads font settings from row columns that share a name prefix and
 * turns them into a Font, and the other fills a dictionary of report variables before handing the
 * report on for processing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    public partial class ViewPlayer : UserControl, ITestingSupport
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Font BuildReportFont(object row, object prefix)
        {
            string fontName;
            decimal fontSize;
            bool bold, italic, underline;
            FontStyle style;

            // Each column name is the prefix joined to a fixed suffix, so prefix "H" reads column
            // "HFONTNAME".
            fontName = GetDataRowValue(row, ConcatStrings(prefix, "FONTNAME")).ToString();
            fontSize = ToDecimal(GetDataRowValue(row, ConcatStrings(prefix, "FONTSIZE")));
            // A style flag is set only when its column converts to exactly 30; any other value
            // leaves it off.
            bold = ToInt(GetDataRowValue(row, ConcatStrings(prefix, "FONTBOLD"))) == 30;
            italic = ToInt(GetDataRowValue(row, ConcatStrings(prefix, "FONTITALIC"))) == 30;
            underline = ToInt(GetDataRowValue(row, ConcatStrings(prefix, "FONTUNDERLINE"))) == 30;

            // Flags are OR-ed onto Regular, so bold plus underline yields Bold | Underline.
            style = FontStyle.Regular;
            if (bold)
            {
                style |= FontStyle.Bold;
            }
            if (italic)
            {
                style |= FontStyle.Italic;
            }
            if (underline)
            {
                style |= FontStyle.Underline;
            }
            try
            {
                return new Font(new FontFamily(fontName), (float)DecimalToFloat(fontSize), style);
            }
            catch
            {
                // Any failure while building the family or the font, such as an unknown font name,
                // returns null instead of throwing, so callers must handle null.
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowReport(object report, object title, object parameters)
        {
            Dictionary<string, object> d;
            d = new Dictionary<string, object>();
            // Config variables go in first; Dictionary.Add throws if the title or parameter key
            // below is already present.
            ReportHelpers.ReportVariables.AddConfigVariables(d);
            d.Add("TIÊU ĐỀ BÁO CÁO", title);
            d.Add("Tham số báo cáo", parameters);
            // The cast throws if report is not a FastReport.Report; this call runs before system
            // variables are added and the report is processed.
            MiraRix.RaiseOnCustomReportSystemParam(d, (FastReport.Report)report);
            ReportHelpers.ReportVariables.AddSystemVariables(d, report);
            ProcessReport(report);
        }
    }
}
