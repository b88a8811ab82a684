/*
 * Builds a FastReport report in code from the grid that holds the report data and from a second
 * table of column rows, and refreshes that data grid for preview. BuildReport registers the grid's
 * table as "Table0". It lays out a title band, then nests one group header per flagged column row
 * with the data band inside the innermost group, then adds a summary with a date line and
 * signature blocks and a footer with page numbers. OnPreviewLinkClicked fills the grid that
 * BuildReport later reads, so the preview decides which data the report is built on.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys;
using ReportServices;
using FastReport;
using FastReport.Format;

namespace App.Reporting
{
    internal partial class ReportEditForm : No1Form, ElleTix.Sys.IAddEditForm, ElleTix.Sys.ITreeQuickAdd
    {
        private Report BuildReport()
        {
            Report report = new Report();

            // The table is renamed to "Table0" because every group condition and the data band
            // below refer to it by that name; when the grid has no source, nothing is registered.
            if (GetGridDataSource(dateValue) != null)
            {
                DataTable table = GetGridDataSource(dateValue) as DataTable;
                table.TableName = "Table0";
                report.RegisterData(table.DataSet);
                report.GetDataSource("Table0").Enabled = true;
            }

            ReportPage page = new ReportPage();
            if (IsChecked(leftToggle))
                page.Landscape = true;
            page.LeftMargin = 10f;
            page.TopMargin = 10f;
            page.RightMargin = 10f;
            page.BottomMargin = 10f;
            report.Pages.Add(page);
            page.CreateUniqueName();

            page.ReportTitle = new ReportTitleBand();

            // ss is one centimetre in report units, so every layout number below is in
            // centimetres; for example, the title band is 4 cm high.
            float ss = FastReport.Utils.Units.Centimeters;

            page.ReportTitle.Height = ss * 4f;
            page.ReportTitle.CreateUniqueName();

            PictureObject logo = new PictureObject();
            logo.Width = 5.25f * ss;
            logo.Left = 0.25f * ss;
            logo.Top = 0f;
            logo.Name = "ptLogo";
            logo.Height = 1.75f * ss;
            page.ReportTitle.AddChild(logo);

            // The text columns start at 5.5 cm, right of the logo, and bandWidth adds the logo
            // width: 13.25 + 5.25 = 18.5 cm when fallbackValue is checked, otherwise 22 + 5.25 =
            // 27.25 cm.
            float headerWidth = IsChecked(fallbackValue) ? 13.25f : 22f;
            float bandWidth = headerWidth + 5.25f;

            CreateTextObject(page.ReportTitle, "[CompanyName]", "txtTenDoanhNghiep", 0.25f, 5.5f, headerWidth, 0.5f, 12);

            CreateTextObject(page.ReportTitle, "Địa chỉ: [CompanyAddress]", "txtDiaChi", 0.75f, 5.5f, headerWidth, 0.5f, 0);

            CreateTextObject(page.ReportTitle, "Điện thoại: [CompanyPhone]      Email:[CompanyEmail]", "txtDienThoai", 1.25f, 5.5f, headerWidth, 0.5f, 0);

            // The empty text object only draws its double top border, which forms the rule under
            // the company block.
            TextObject line = CreateTextObject(page.ReportTitle, "", "txtLine", 2f, 0.25f, bandWidth, 0.5f, 0);
            SetBorderLineStyle(xt6RYipNOukPsUYArhi(line.Border), LineStyle.Double);
            SetBorderLineColor(xt6RYipNOukPsUYArhi(line.Border), GetDefaultBorderColor());
            line.Border.Lines = BorderLines.Top;

            CreateTextObject(page.ReportTitle, (string)ToUpperText(GetControlText(reportNameValue)), "txtTitle", 2.25f, 0.25f, bandWidth, 0.75f, 16);

            string filter = BuildDetailTitle();
            // Each non-empty filter line gets 0.5 cm of height, so a two-line filter makes a 1 cm
            // box starting at 3 cm.
            string[] val = filter.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (filter.Length > 0)
                CreateTextObject(page.ReportTitle, filter, "txtFilter", 3f, 0.25f, bandWidth, 0.5f * val.Length, 0);

            // Page header
            page.PageHeader = new PageHeaderBand();
            page.PageHeader.Height = ss * 0.5f;
            page.PageHeader.Name = "pageHeader";
            page.PageHeader.CreateUniqueName();

            GroupHeaderBand lastGroup = null;
            DataTable source = GetGridDataSource(dataSetTarget) as DataTable;
            // Each row of this table describes one column; if any row sets TONGNHOM, every group
            // gets a footer total, and TONGCONG decides whether the summary gets a total table.
            bool hasGroupTotals = source.Select("TONGNHOM=true").Length > 0;
            bool hasGrandTotal = source.Select("TONGCONG=true").Length > 0;

            // Rows with an empty TIEUDE are skipped and only rows with NHOM set become groups, in
            // row order; each new group is nested in the previous one, so the first flagged row is
            // the outermost group.
            foreach (DataRow dr in source.Rows)
            {
                if (dr["TIEUDE"].ToString().Length <= 0)
                    continue;
                if (!(bool)dr["NHOM"])
                    continue;

                GroupHeaderBand gh = new GroupHeaderBand();
                // The condition strips spaces and diacritics from the heading and upper-cases it,
                // so it must match the column name in Table0; the band name is not upper-cased.
                gh.Condition = "[Table0." + ToUpperText(RemoveVietnameseDiacritics(dr["TIEUDE"].ToString().Replace(" ", ""))) + "]";
                gh.Name = "groupHeader" + RemoveVietnameseDiacritics(dr["TIEUDE"].ToString().Replace(" ", ""));
                gh.Height = ss * 0.5f;

                if (lastGroup != null)
                    lastGroup.AddChild(gh);
                else
                    page.Bands.Add(gh);
                lastGroup = gh;

                CreateBandTable(report, gh, bandWidth, dr["TIEUDE"].ToString());

                if (!hasGroupTotals)
                    continue;

                GroupFooterBand gf = new GroupFooterBand();
                gh.GroupFooter = gf;
                gf.Height = ss * 0.5f;
                CreateBandTable(report, gf, bandWidth, "");
            }

            // data band
            DataBand bd1 = new DataBand();
            bd1.DataSource = report.GetDataSource("Table0");
            bd1.Name = "Data";
            bd1.CanGrow = true;
            bd1.Height = ss * 0.5f;

            // With no groups the data band sits directly on the page; otherwise it repeats inside
            // the innermost group.
            if (lastGroup != null)
                lastGroup.AddChild(bd1);
            else
                page.AddChild(bd1);

            // The page header and the data band are built with the same width, so header cells
            // line up with data cells.
            CreateBandTable(report, page.PageHeader, bandWidth, "");
            CreateBandTable(report, bd1, bandWidth, "");

            page.ReportSummary = new ReportSummaryBand();
            page.ReportSummary.Height = ss * 3f;
            page.ReportSummary.CreateUniqueName();

            // The date line starts at 0.25 cm, or at 0.75 cm when a grand total table occupies the
            // top of the summary.
            float top = 0.25f;
            if (hasGrandTotal)
            {
                CreateBandTable(report, page.ReportSummary, bandWidth, "");
                top = 0.75f;
            }

            // The date box is 7 cm wide, right-aligned to bandWidth; its three [Date] fields take
            // the formats in order: day via Format, then month and year via Formats.
            TextObject t = CreateTextObject(page.ReportSummary, "Ngày [Date] tháng [Date] năm [Date]", "", top, bandWidth - 7f, 7f, 0.5f, 0);

            CustomFormat cof = new CustomFormat();
            cof.Format = "dd";
            t.Format = cof;
            cof = new CustomFormat();
            cof.Format = "MM";
            t.Formats.Add(cof);
            cof = new CustomFormat();
            cof.Format = "yyyy";
            t.Formats.Add(cof);

            top += 0.5f;
            float signWidth = 3.5f;
            float signGap = 2f;
            // Each signature block takes 3.5 cm plus a 2 cm gap, right-aligned; with bandWidth
            // 18.5 and two signers, left = 0.25 + 18.5 - 11 = 7.75, so blocks start at 7.75 and
            // 13.25.
            float left = 0.25f + bandWidth - (signWidth + signGap) * ((string[])GetTextBoxLines(Da2lmagGuH)).Length;
            string[] signers = (string[])GetTextBoxLines(Da2lmagGuH);

            for (int k = 0; k < signers.Length; k++)
            {
                t = CreateTextObject(page.ReportSummary, signers[k], "", top, left, signWidth, 0.5f, 0);
                t.Font = new Font(t.Font, FontStyle.Bold);
                t.CreateUniqueName();
                t.Text = signers[k];

                t = CreateTextObject(page.ReportSummary, signers[k], "", top + 0.5f, left, signWidth, 0.5f, 0);
                t.Text = "(Ký, họ tên)";
                t.CreateUniqueName();

                left += signWidth + signGap;
            }

            // Page footer
            page.PageFooter = new PageFooterBand();
            page.PageFooter.Height = ss * 0.5f;
            page.PageFooter.Name = "pageFooter";

            TextObject pageNum = new TextObject();
            pageNum.Name = "txtPageNum";
            pageNum.Text = "Trang [Page#]/[TotalPages#]";
            pageNum.Width = 3.75f * ss;
            pageNum.Top = 0f;
            pageNum.Height = 0.5f * ss;
            // The 3.75 cm page number box ends at headerWidth + 5.5 cm; for headerWidth 13.25 it
            // spans 15 to 18.75 cm.
            pageNum.Left = (headerWidth + 5.5f - 3.75f) * ss;
            page.PageFooter.AddChild(pageNum);

            return report;
        }

        private void OnPreviewLinkClicked(object c, LinkLabelLinkClickedEventArgs e)
        {
            if (!IsChecked(lastValue))
            {
                SetAutoGenerateColumns(dateValue, false);
                ClearGridColumns(GetGridColumns(dateValue));

                ViewLoader loader = new ViewLoader((byte[])GetEditValue(editButton), (MiscDataGridView)dateValue, false, false);

                LoadViewData(loader);
                return;
            }

            DataSet data = ReportDataFetcher.wGTpaIQrHkh(GetFieldId(currentRow), rowControls, GetControlText(reportParameters), null);

            if (data == null)
                return;

            SetAutoGenerateColumns(dateValue, true);
            SetGridDataSource(dateValue, data.Tables[0]);
        }
    }
}
