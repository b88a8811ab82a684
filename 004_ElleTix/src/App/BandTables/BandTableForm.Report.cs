/*
 * Builds a grid preview and a FastReport layout from the form's settings. OnLinkLabelClicked fills
 * the branchValue grid in one of two ways: from saved layout bytes through ViewLoader, or, in SQL
 * mode, from ReportHelper query results. BuildReport then takes that grid's DataTable, names it
 * Table0 and registers its DataSet, so the grid must be filled before a report is built. The
 * settings table behind bindingSource2 decides the nested group headers, the optional group
 * footers and the grand total row. BuildBandTable fills each band, and AddTextObject places the
 * title, filter, date and signature text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FastReport;

namespace App.BandTables
{
    internal partial class BandTableForm : ElleTix.Sys.No1Form, ElleTix.Sys.IAddEditForm, ElleTix.Sys.ITreeQuickAdd
    {
		/// <summary>
		/// Outside SQL mode, column auto-generation is turned off and the old columns are cleared
		/// before ViewLoader applies the saved layout, so stale columns do not mix with the loaded
		/// view. In SQL mode, the contentValue text runs for the current row's mapper id. A null
		/// DataSet leaves the grid as it was; otherwise the first table is shown with generated
		/// columns.
		/// </summary>
		private void OnLinkLabelClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Data.DataSet data;
			if (!IsCheckBoxChecked(sqlModeCheckBox))
			{
				SetGridAutoGenerateColumns(branchValue, false);
				ClearGridColumns(GetGridColumns(branchValue));
				ElleTix.Sys.ViewLoader viewLoader = new ElleTix.Sys.ViewLoader((byte[])GetValueEditorValue(layoutBytes), (ElleTix.Sys.MiscDataGridView)branchValue, false, false);
				LoadViewData(viewLoader);
			}
			else
			{
				data = ReportHelpers.ReportHelper.LoadReportData(GetMapperId(currentRow), controlsByRow, GetControlText(contentValue), null);
				if (data != null)
				{
					SetGridAutoGenerateColumns(branchValue, true);
					SetGridDataSource(branchValue, data.Tables[0]);
				}
			}
		}

        private FastReport.Report BuildReport()
        {
            FastReport.Report report = new FastReport.Report();
			// The table is renamed Table0 because the group conditions and the data band below
			// look it up by that name.
			if (GetGridDataSource(branchValue) != null)
			{
				System.Data.DataTable table = GetGridDataSource(branchValue) as System.Data.DataTable;
				table.TableName = "Table0";
				report.RegisterData(table.DataSet);
				report.GetDataSource("Table0").Enabled = true;
			}
			FastReport.ReportPage page = new FastReport.ReportPage();
			if (IsCheckBoxChecked(filterValue))
			{
				page.Landscape = true;
			}
			page.LeftMargin = 10f;
			page.TopMargin = 10f;
			page.RightMargin = 10f;
			page.BottomMargin = 10f;
			report.Pages.Add(page);
			page.CreateUniqueName();
			page.ReportTitle = new FastReport.ReportTitleBand();
			// Units.Centimeters is the report-unit size of one centimetre, so sizes written as a
			// number times mm are in centimetres.
			float mm = FastReport.Utils.Units.Centimeters;
			page.ReportTitle.Height = mm * 4f;
			page.ReportTitle.CreateUniqueName();

			FastReport.PictureObject logo = new FastReport.PictureObject();
			logo.Width = 5.25f * mm;
			logo.Left = 0.25f * mm;
			logo.Top = 0f;
			logo.Name = "ptLogo";
			logo.Height = 1.75f * mm;
			page.ReportTitle.AddChild(logo);

			float cHeight;
			// With groupValue checked, the company text width is 13.25; otherwise it is 22. pWidth
			// adds the 5.25 logo width, giving 18.5 or 27.25 for full-width lines.
			if (IsCheckBoxChecked(groupValue))
			{
				cHeight = 13.25f;
			}
			else
			{
				cHeight = 22f;
			}
			float pWidth = cHeight + 5.25f;

			AddTextObject(page.ReportTitle, "[CompanyName]", "txtTenDoanhNghiep", 0.25f, 5.5f, cHeight, 0.5f, 12);
			AddTextObject(page.ReportTitle, "Địa chỉ: [CompanyAddress]", "txtDiaChi", 0.75f, 5.5f, cHeight, 0.5f, 0);
			AddTextObject(page.ReportTitle, "Điện thoại: [CompanyPhone]      Email:[CompanyEmail]", "txtDienThoai", 1.25f, 5.5f, cHeight, 0.5f, 0);

			FastReport.TextObject txtLine = AddTextObject(page.ReportTitle, "", "txtLine", 2f, 0.25f, pWidth, 0.5f, 0);
			txtLine.Border.TopLine.Style = FastReport.LineStyle.Double;
			txtLine.Border.TopLine.Color = Color.Black;
			txtLine.Border.Lines = FastReport.BorderLines.Top;

			AddTextObject(page.ReportTitle, ((string)GetControlText(reportTitle)).ToUpper(), "txtTitle", 2.25f, 0.25f, pWidth, 0.75f, 16);

			string filter = BuildDisplayText();
			// Each non-empty line of the filter text adds 0.5 of height; for example, three lines
			// give 1.5. The filter box is skipped when the text is empty.
			string[] toks = filter.Split(new char[] {'\n'}, StringSplitOptions.RemoveEmptyEntries);
			if (filter.Length > 0)
			{
				AddTextObject(page.ReportTitle, filter, "txtFilter", 3f, 0.25f, pWidth, 0.5f * toks.Length, 0);
			}

			page.PageHeader = new FastReport.PageHeaderBand();
			page.PageHeader.Height = mm * 0.5f;
			page.PageHeader.Name = "pageHeader";
			page.PageHeader.CreateUniqueName();

			FastReport.GroupHeaderBand lastGroup = null;
			System.Data.DataTable infoTable = GetGridDataSource(bindingSource2) as System.Data.DataTable;
			// Footers are added to every group only if at least one settings row has TONGNHOM set.
			// The summary total row depends on TONGCONG in the same way.
			bool hasGroupTotals = infoTable.Select("TONGNHOM=true").Length > 0;
			bool hasGrandTotal = infoTable.Select("TONGCONG=true").Length > 0;

			// Rows with an empty TIEUDE or with NHOM false are skipped. Each remaining row nests
			// its header inside the previous one, so row order sets the group nesting.
			foreach (System.Data.DataRow rw in infoTable.Rows)
			{
				if (rw["TIEUDE"].ToString().Length <= 0)
				{
					continue;
				}
				if (!(bool)rw["NHOM"])
				{
					continue;
				}

				FastReport.GroupHeaderBand groupHeader = new FastReport.GroupHeaderBand();
				// The TIEUDE text, with spaces removed, diacritics stripped and upper-cased, is
				// used as a Table0 column name, so grouping only matches a column named that way.
				groupHeader.Condition = "[Table0." + ((string)RemoveVietnameseDiacritics(rw["TIEUDE"].ToString().Replace(" ", ""))).ToUpper() + "]";
				groupHeader.Name = "groupHeader" + RemoveVietnameseDiacritics(rw["TIEUDE"].ToString().Replace(" ", ""));
				groupHeader.Height = 0.5f * mm;
				if (lastGroup != null)
				{
					lastGroup.AddChild(groupHeader);
				}
				else
				{
					page.Bands.Add(groupHeader);
				}
				lastGroup = groupHeader;
				BuildBandTable(report, groupHeader, pWidth, rw["TIEUDE"].ToString());

				if (hasGroupTotals)
				{
					FastReport.GroupFooterBand groupFooter = new FastReport.GroupFooterBand();
					groupHeader.GroupFooter = groupFooter;
					groupFooter.Height = 0.5f * mm;
					BuildBandTable(report, groupFooter, pWidth, "");
				}
			}

			// The data band goes inside the innermost group header, or directly on the page when
			// no groups were made.
			FastReport.DataBand dataBand = new FastReport.DataBand();
			dataBand.DataSource = report.GetDataSource("Table0");
			dataBand.Name = "Data";
			dataBand.CanGrow = true;
			dataBand.Height = 0.5f * mm;
			if (lastGroup != null)
			{
				lastGroup.AddChild(dataBand);
			}
			else
			{
				page.AddChild(dataBand);
			}

			BuildBandTable(report, page.PageHeader, pWidth, "");
			BuildBandTable(report, dataBand, pWidth, "");

			page.ReportSummary = new FastReport.ReportSummaryBand();
			page.ReportSummary.Height = 3f * mm;
			page.ReportSummary.CreateUniqueName();

			// The date line starts at 0.25, or at 0.75 when the total row takes the top of the
			// summary.
			float sigTop = 0.25f;
			if (hasGrandTotal)
			{
				BuildBandTable(report, page.ReportSummary, pWidth, "");
				sigTop = 0.75f;
			}

			FastReport.TextObject sigmat = AddTextObject(page.ReportSummary, "Ngày [Date] tháng [Date] năm [Date]", "", sigTop, pWidth - 7f, 7f, 0.5f, 0);
			// The three [Date] placeholders take formats in order: dd through Format, then MM and
			// yyyy added to Formats.
			FastReport.Format.CustomFormat fmtn = new FastReport.Format.CustomFormat();
			fmtn.Format = "dd";
			sigmat.Format = fmtn;

			fmtn = new FastReport.Format.CustomFormat();
			fmtn.Format = "MM";
			sigmat.Formats.Add(fmtn);

			fmtn = new FastReport.Format.CustomFormat();
			fmtn.Format = "yyyy";
			sigmat.Formats.Add(fmtn);

			sigTop += 0.5f;
			float sigWidth = 3.5f;
			float sigSpacing = 2f;
			// Signatures are aligned to the right edge, each taking 3.5 plus 2 spacing. For
			// example, with two footerRow lines and pWidth 18.5, the first starts at 0.25 + 18.5 −
			// 11 = 7.75 and the second at 13.25.
			float sigLeft = 0.25f + pWidth - (sigWidth + sigSpacing) * ((System.Array)GetTextBoxLines(footerRow)).Length;
			string[] sigTitles = (string[])GetTextBoxLines(footerRow);
			for (int index = 0; index < sigTitles.Length; index++)
			{
				string sigTitle = sigTitles[index];
				FastReport.TextObject signature = AddTextObject(page.ReportSummary, sigTitle, "", sigTop, sigLeft, sigWidth, 0.5f, 0);
				signature.Font = new System.Drawing.Font(signature.Font, FontStyle.Bold);
				signature.CreateUniqueName();
				signature.Text = sigTitle;

				// A second box 0.5 lower gets its text replaced by the fixed caption under each
				// bold title.
				signature = AddTextObject(page.ReportSummary, sigTitle, "", sigTop + 0.5f, sigLeft, sigWidth, 0.5f, 0);
				signature.Text = "(Ký, họ tên)";
				signature.CreateUniqueName();

				sigLeft += sigWidth + sigSpacing;
			}

			page.PageFooter = new FastReport.PageFooterBand();
			page.PageFooter.Height = mm * 0.5f;
			page.PageFooter.Name = "pageFooter";

			FastReport.TextObject embTotalPages = new FastReport.TextObject();
			embTotalPages.Name = "txtPageNum";
			embTotalPages.Text = "Trang [Page#]/[TotalPages#]";
			embTotalPages.Width = 3.75f * mm;
			embTotalPages.Top = 0f;
			embTotalPages.Height = 0.5f * mm;
			// The right edge of the page number box lands at cHeight + 5.5 cm; for example, 13.25
			// + 5.5 − 3.75 = 15 cm from the left.
			embTotalPages.Left = (cHeight + 5.5f - 3.75f) * mm;
			page.PageFooter.AddChild(embTotalPages);

			return report;
		}
    }

}
