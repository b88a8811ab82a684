/*
 * Builds a one-row FastReport table for a report band from column-definition rows and style
 * settings. Style values are read from the settings row using keys built from a prefix. The type
 * of band decides what each cell shows: group captions, page-header captions, data fields or
 * pictures, or sum totals. Totals are registered in the report dictionary. The finished table is
 * attached to the band and given unique object names.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using FastReport;
using FastReport.Data;
using FastReport.Table;

namespace ElleTix.Sys
{
	public partial class ViewPlayer
	{
		/// <summary>
		/// Returns null when there are no columns; otherwise returns the table after it has been
		/// added to the band. The report, dataBand and groupSuffix arguments are only used by the
		/// footer and summary branch that creates totals.
		/// </summary>
		private static TableObject BuildReportTable(object report, object band, float width, object groupSuffix, object columns, object dataBand, object settings, object prefix, object context)
		{
			if (((System.Array)columns).Length == 0)
			{
				return null;
			}

			// Every style key is the prefix joined to a fixed suffix, so one settings row can hold
			// styles for several band kinds. Each border flag is true only when its stored value
			// equals 30.
			System.Drawing.Font Crfont = (System.Drawing.Font)GetFont(settings, prefix);
			float Crheight = ToFloat(GetDataRowValue(settings, ConcatStrings(prefix, "HEIGHT")));
			Color Crform = ColorFromArgb(ToInt(GetDataRowValue(settings, ConcatStrings(prefix, "FORECOLOR"))));
			Color Crback = ColorFromArgb(ToInt(GetDataRowValue(settings, ConcatStrings(prefix, "BACKCOLOR"))));
			Color Crbord = ColorFromArgb(ToInt(GetDataRowValue(settings, ConcatStrings(prefix, "BORDERCOLOR"))));
			bool Crtop = ToInt(GetDataRowValue(settings, ConcatStrings(prefix, "BORDERTOP"))) == 30;
			bool Crbottom = ToInt(GetDataRowValue(settings, ConcatStrings(prefix, "BORDERBOTTOM"))) == 30;
			bool Crleft = ToInt(GetDataRowValue(settings, ConcatStrings(prefix, "BORDERLEFT"))) == 30;
			bool Crright = ToInt(GetDataRowValue(settings, ConcatStrings(prefix, "BORDERRIGHT"))) == 30;
			Color Crcellbord = ColorFromArgb(ToInt(GetDataRowValue(settings, ConcatStrings(prefix, "CELLBORDERCOLOR"))));
			bool Crcelltop = ToInt(GetDataRowValue(settings, ConcatStrings(prefix, "CELLBORDERTOP"))) == 30;
			bool Crcellbottom = ToInt(GetDataRowValue(settings, ConcatStrings(prefix, "CELLBORDERBOTTOM"))) == 30;
			bool Crcellleft = ToInt(GetDataRowValue(settings, ConcatStrings(prefix, "CELLBORDERLEFT"))) == 30;
			bool Crcellright = ToInt(GetDataRowValue(settings, ConcatStrings(prefix, "CELLBORDERRIGHT"))) == 30;

			// Only the group footer, page header, report summary and group header bands get
			// special handling. Any other band is treated as a data band.
			bool Crfooter = band is GroupFooterBand;
			bool Crpageheader = band is PageHeaderBand;
			bool Crsummary = band is ReportSummaryBand;
			bool Crgroup = band is GroupHeaderBand;

			List<DataRow> Crcollection = new List<DataRow>();
			DataRow Crnumber = null;
			float Crttwidth = 0f;
			// Every band except a group header gets an extra leading column, made from a new row
			// of the first column's table. Its width is a thirtieth of the summed column widths,
			// but at least 35. For example, widths 300 and 600 sum to 900, and 900/30 = 30, so the
			// column gets 35.
			if (!Crgroup)
			{
				Crnumber = (DataRow)CreateNewRow(GetRowTable(((DataRow[])columns)[0]));
				DataRow[] Crrowscol = (DataRow[])columns;
				for (int Cri = 0; Cri < Crrowscol.Length; Cri++)
				{
					Crttwidth += ToInt(GetDataRowValue(Crrowscol[Cri], "WIDTH"));
				}
				SetRowValue(Crnumber, "WIDTH", MaxFloat(35f, Crttwidth / 30f));
				Crcollection.Add(Crnumber);
			}
			Crcollection.AddRange((IEnumerable<DataRow>)columns);

			// The total is recomputed so that it includes the extra column, e.g. 935 in the
			// example above.
			Crttwidth = 0f;
			foreach (DataRow Crrowh in Crcollection)
			{
				Crttwidth += ToInt(GetDataRowValue(Crrowh, "WIDTH"));
			}

			float Crunit = FastReport.Utils.Units.Centimeters;
			TableObject Crtable = new TableObject();
			SetWidth(Crtable, width * Crunit);
			SetHeight(Crtable, Crheight * Crunit);
			SetLeft(Crtable, 0.25f * Crunit);
			SetTop(Crtable, 0f);
			SetFillColor(Crtable, Crback);

			BorderLines Crborders = BorderLines.None;
			if (Crbottom)
			{
				Crborders |= BorderLines.Bottom;
			}
			if (Crtop)
			{
				Crborders |= BorderLines.Top;
			}
			if (Crleft)
			{
				Crborders |= BorderLines.Left;
			}
			if (Crright)
			{
				Crborders |= BorderLines.Right;
			}
			// The outer table borders and the per-cell borders use separate flag sets. The
			// Crborders variable is reset and reused for the cells.
			SetBorderLines(GetBorder(Crtable), Crborders);
			SetBorderColor(GetBorder(Crtable), Crbord);

			Crborders = BorderLines.None;
			if (Crcellbottom)
			{
				Crborders |= BorderLines.Bottom;
			}
			if (Crcelltop)
			{
				Crborders |= BorderLines.Top;
			}
			if (Crcellleft)
			{
				Crborders |= BorderLines.Left;
			}
			if (Crcellright)
			{
				Crborders |= BorderLines.Right;
			}

			TableRow Crrow = new TableRow();
			SetRowAutoSize(Crrow, true);
			SetRowMinHeight(Crrow, 0.5f * Crunit);
			bool Crfirsttotal = true;
			TableCell Crlabel = null;
			int Crspan = 0;

			foreach (DataRow Crrowh in Crcollection)
			{
				TableColumn Crcolumn = new TableColumn();
				SetColumnMaxWidth(Crcolumn, float.MaxValue);
				// Each column gets its share of the band width: WIDTH × width ÷ total. With width
				// 18 cm, a column of 300 out of 935 is about 5.78 cm.
				SetWidth(Crcolumn, ToInt(GetDataRowValue(Crrowh, "WIDTH")) * width * Crunit / Crttwidth);
				AddItem(GetTableColumns(Crtable), Crcolumn);
				string Crfield = (string)ConcatThreeStrings("[Table0.", GetDataRowValue(Crrowh, "DATAFIELD").ToString(), "]");

				TableCell Crcell = new TableCell();
				SetHorzAlign(Crcell, HorzAlign.Center);
				SetVertAlign(Crcell, VertAlign.Center);
				SetTextColor(Crcell, Crform);
				SetBorderLines(GetBorder(Crcell), Crborders);
				SetBorderColor(GetBorder(Crcell), Crcellbord);

				if (Crgroup)
				{
					string Crcaption = GetDataRowValue(Crrowh, "CAPTION").ToString();
					if (GetStringLength(Crcaption) <= 0)
					{
						Crcaption = GetDataRowValue(Crrowh, "COT").ToString();
					}
					// The caption falls back to COT when CAPTION is empty. The ": " separator is
					// added only when some caption exists.
					SetText(Crcell, ConcatStrings(GetStringLength(Crcaption) > 0 ? ConcatStrings(Crcaption, ": ") : "", "[Table0.", GetDataRowValue(Crrowh, "DATAFIELD").ToString(), "]"));
					FormatValue(Crrowh, Crcell, true, context);
				}
				else if (!Crfooter && !Crsummary)
				{
					if (Crpageheader)
					{
						// The extra column has the fixed caption "STT" instead of a value from
						// CAPTION.
						string Crcaption = Crrowh != Crnumber ? GetDataRowValue(Crrowh, "CAPTION").ToString() : "STT";
						SetText(Crcell, GetStringLength(Crcaption) > 0 ? Crcaption : GetDataRowValue(Crrowh, "COT").ToString());
					}
					else
					{
						// When FormatValue returns a column row whose control type is the image
						// type, a picture bound to the field replaces the text. The picture's data
						// column is the field name without its brackets, e.g. Table0.PHOTO.
						DbMapping.SCOLUMNRow Crcolumnrow = (DbMapping.SCOLUMNRow)FormatValue(Crrowh, Crcell, false, context);
						if (Crcolumnrow != null && AreStringsEqual(GetControlType(Crcolumnrow), FieldTypes.FieldTypeNames.ImageType))
						{
							PictureObject Crpicture = new PictureObject();
							SetWidth(Crpicture, GetWidth(Crcolumn));
							SetHeight(Crpicture, 100f);
							SetPictureDataColumn(Crpicture, ReplaceText(ReplaceText(Crfield, "[", ""), "]", ""));
							SetVisible(Crpicture, true);
							AddCellChild(Crcell, Crpicture);
						}
						else
						{
							// The extra column prints the row number, and the other columns print
							// their bound field.
							SetText(Crcell, Crrowh == Crnumber ? "[Row#]" : Crfield);
						}
					}
				}
				else
				{
					bool Crhastotal;
					// A nonzero NHOM1 or NHOM2 prevents a total, even in the footer or summary
					// band.
					if (ToInt(GetDataRowValue(Crrowh, "NHOM1")) != 0 || ToInt(GetDataRowValue(Crrowh, "NHOM2")) != 0)
					{
						Crhastotal = false;
					}
					else if (Crfooter && (ToInt(GetDataRowValue(Crrowh, "TONGNHOM1")) == 30 || ToInt(GetDataRowValue(Crrowh, "TONGNHOM2")) == 30))
					{
						Crhastotal = true;
					}
					else
					{
						Crhastotal = Crsummary && ToInt(GetDataRowValue(Crrowh, "TONGCONG")) == 30;
					}

					if (Crhastotal)
					{
						Total Crtotal = new Total();
						string Crexpression = Crfield;
						SetTotalExpression(Crtotal, Crexpression);
						// The total name is taken from the field. For "[Table0.AMOUNT]" it becomes
						// TAMOUNT_TOTAL in the summary, or TAMOUNT_NHOM plus groupSuffix in a
						// group footer.
						SetObjectName(Crtotal, ConcatThreeStrings("T", ReplaceText(SubstringFrom(Crexpression, IndexOfText(Crexpression, ".") + 1), "]", ""), Crfooter ? ConcatStrings("_NHOM", groupSuffix) : "_TOTAL"));
						SetTotalPrintOn(Crtotal, (BandBase)band);
						SetTotalType(Crtotal, TotalType.Sum);
						SetTotalEvaluator(Crtotal, dataBand);
						AddItem(GetDictionaryTotals(GetReportDictionary(report)), Crtotal);
						SetText(Crcell, ConcatThreeStrings("[", GetObjectName(Crtotal), "]"));
						// On the first total only, the first cell of the row becomes a label
						// spanning every cell before the current one. If the first column itself
						// has a total, Crlabel is still null and no label is written.
						if (Crfirsttotal)
						{
							Crfirsttotal = false;
							if (Crlabel != null)
							{
								SetText(Crlabel, Crfooter ? "Tổng cộng" : "TỔNG CỘNG");
								SetHorzAlign(Crlabel, HorzAlign.Right);
								SetColSpan(Crlabel, Crspan);
							}
						}
						FormatValue(Crrowh, Crcell, false, context);
					}
				}

				// The first cell created is kept as the label candidate, whatever its band type.
				if (Crlabel == null)
				{
					Crlabel = Crcell;
				}
				if (Crfont != null)
				{
					SetFont(Crcell, Crfont);
				}
				AddRowChild(Crrow, Crcell);
				// Crspan counts the cells already added, so at a total it equals that cell's
				// index.
				Crspan++;
			}

			AddItem(GetTableRows(Crtable), Crrow);
			AddParentChild(band, Crtable);
			// Names are made unique only after the table is attached to its band.
			EnsureUniqueNames(Crtable);
			CreateUniqueObjectName(Crtable);
			return Crtable;
		}
	}
}
