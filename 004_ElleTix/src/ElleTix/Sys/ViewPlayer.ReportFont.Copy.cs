/*
 * Builds GDI+ fonts from prefixed row fields, and passes a report title and configuration value to
 * a report before processing it. BuildFontFromSettings reads five columns whose names are the
 * prefix plus a fixed suffix; PrepareReportParameters puts two values under fixed keys and then
 * calls ProcessReport.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys {
    public partial class ViewPlayer : UserControl, ITestingSupport {
        /// <summary>
		/// Thủ tục lấy thông tin font chữ
		/// </summary>
		internal static Font BuildFontFromSettings(object row, object prefix) {
            while (true) {
                string fname;
                decimal fsize;
                bool fbold, fitalic, funderline;
                FontStyle fstyle;

                fname = GetDataRowField(row, ConcatStrings(prefix, "FONTNAME")).ToString();
                fsize = ToDecimal(GetDataRowField(row, ConcatStrings(prefix, "FONTSIZE")));
                // A style is applied only when its field converts to exactly 30; any other value
                // leaves that style off.
                fbold = ToInt(GetDataRowField(row, ConcatStrings(prefix, "FONTBOLD"))) == 30;
                fitalic = ToInt(GetDataRowField(row, ConcatStrings(prefix, "FONTITALIC"))) == 30;
                funderline = ToInt(GetDataRowField(row, ConcatStrings(prefix, "FONTUNDERLINE"))) == 30;

                fstyle = FontStyle.Regular;
                if (fbold)
                    fstyle = fstyle | FontStyle.Bold;

                if (fitalic)
                    fstyle = fstyle | FontStyle.Italic;

                if (funderline)
                    fstyle = fstyle | FontStyle.Underline;

                // FontFamily throws when the name is not an installed family, and Font throws on a
                // non-positive size; the empty catch turns either case into a null return.
                try {
                    var font = new Font(new FontFamily(fname), (float)DecimalToFloat(fsize), fstyle);

                    return font;
                } catch {
                }

                return null;
            }
		}

		internal static void PrepareReportParameters(object report, object reportTitle, object configValue) {
            while (true) {
                Dictionary<string, object> param;

                param = new Dictionary<string, object>();
                param.Add("TIÊU ĐỀ BÁO CÁO", reportTitle);
                param.Add("Tham số báo cáo", configValue);
                // The report argument must be a FastReport.Report, or this cast throws before
                // ProcessReport is reached.
                MiraRix.RaiseOnCustomReportSystemParam(param, (FastReport.Report)report);
                ProcessReport(report);
                break;
            }
        }
    }
}
