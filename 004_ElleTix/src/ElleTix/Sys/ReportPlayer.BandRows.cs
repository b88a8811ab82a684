/*
 * Converts FastReport bands into grid content and layout for the player control. The title band's
 * text and picture objects are measured into renderers, which set where the grid starts. Tables in
 * the title or page header that print on the first page become header tables. Each data row of a
 * band goes to the row builder with a running 1-based number. Column header views are styled by
 * per-cell bold and centre conditions and cached per table cell, and field lookup tries the row
 * number, then stored variables, then a row column, then a general expression.
 */
namespace ElleTix.Sys
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using FastReport;

	using ElleTix.Utils;
	using ReportDrawing;
	using SourceGrid;

	public partial class ReportPlayer : System.Windows.Forms.UserControl
	{
		void Grid_LinkClicked(object sender, EventArgs e) {
			SourceGrid.CellContext ctx1 = (SourceGrid.CellContext)sender;
			SourceGrid.Cells.Cell cell = (SourceGrid.Cells.Cell)ctx1.Cell;
			// The grid cell's Tag is expected to hold its source table cell, whose Text is raised
			// as the link value.
			RaiseLinkClicked(IReportFilter, (cell.Tag as FastReport.Table.TableCell).Text, cell);
		}

		SourceGrid.Cells.Views.ColumnHeader CreateColumnHeader(DataRow row, FastReport.Table.TableCell tableCell, FastReport.Table.TableObject tableObject, bool isLink) {
			// Each table cell keeps up to three cached views: plain, bold, and bold centred.
			CellHeaderState state = ValueCache[tableCell] as CellHeaderState;
			if (state == null)
			{
				state = new CellHeaderState();
				ValueCache.Add(tableCell, state);
			}

			bool bold = false;
			bool center = false;
			object tag;

			string boldCondition = (string)GetTextBoldCondition(tableCell);
			if (boldCondition.Length > 0)
			{
				tag = null;
				// The condition is evaluated with row number -1, and only a nonzero int result
				// enables the style, so a bool or other result leaves it off.
				CalculateText(ActiveReport, tableCell, boldCondition, row, -1, ref tag);
				if (tag is int && (int)tag != 0)
					bold = true;
			}

			string centerCondition = (string)GetTextCenterCondition(tableCell);
			if (centerCondition.Length > 0)
			{
				tag = null;
				CalculateText(ActiveReport, tableCell, centerCondition, row, -1, ref tag);
				if (tag is int && (int)tag != 0)
					center = true;
			}

			// A non-bold header always reuses Plain, so the alignment of the first plain view
			// built is kept for later non-bold lookups.
			SourceGrid.Cells.Views.ColumnHeader cell1 = !bold ? state.Plain : (center ? state.BoldCentred : state.Bold);
			if (cell1 != null)
				return cell1;

			cell1 = new SourceGrid.Cells.Views.ColumnHeader();
			cell1.WordWrap = true;

			if (isLink)
			{
				FontStyle fs = FontStyle.Regular;
				if (bold)
					fs |= FontStyle.Bold;
				// Link headers get a new Font even when regular, while plain non-bold headers
				// share the table cell's own Font object.
				cell1.Font = new Font(tableCell.Font, fs);
			}
			else if (bold)
				cell1.Font = new Font(tableCell.Font, FontStyle.Bold);
			else
				cell1.Font = tableCell.Font;

			cell1.BackColor = tableCell.FillColor;
			cell1.ForeColor = isLink ? Color.Blue : tableCell.TextColor;
			cell1.TextAlignment = GetCellAlignment(tableCell, center);
			// A transparent cell fill falls back to the table's fill colour for the header
			// background.
			cell1.Background = new FlatHeader(tableCell.FillColor == Color.Transparent ? tableObject.FillColor : tableCell.FillColor);

			if (!bold)
				state.Plain = cell1;
			else if (!center)
				state.Bold = cell1;
			else
				state.BoldCentred = cell1;

			return cell1;
		}

		void AddDataRows(System.Data.DataRow[] rows, DataBand band, string groupName)
		{
			activeDataBand = band;
			// Row numbers start at 1 and reach TryGetFieldValue as rowNo for "Row#".
			int i = 1;

			// Only a band whose first object is a table produces rows, and other objects in the
			// band are ignored.
			if (band.Objects.Count <= 0 || !(band.Objects[0] is FastReport.Table.TableObject))
				return;
			FastReport.Table.TableObject table = band.Objects[0] as FastReport.Table.TableObject;
			for (int j = 0; j < rows.Length; j++)
				AddGroupRows(rows[j], table, i++, RowType.Data, band, groupName);
		}

		void LoadPageHeader(FastReport.PageHeaderBand band)
		{
			foreach (object obj in band.Objects)
			{
				FastReport.Table.TableObject table = obj as FastReport.Table.TableObject;
				if (table == null || (table.PrintOn & PrintOn.FirstPage) != PrintOn.FirstPage)
					continue;

				AddHeaderTable(table);
			}
		}

		void LayoutGrid()
		{
			if (CurrentState != PlayerEnums.PlayerState.Fill)
			{
				ReportGrid.Top = CurrentState == PlayerEnums.PlayerState.NoTitle ? pageMargins.Top : titleBottom;
				// For example, a client width of 1000 and a BandSpacing of 600 give a centerOffset
				// of 200, centring the grid's column.
				centerOffset = (ClientRectangle.Width - BandSpacing) / 2;
				ReportGrid.Left = leftOffset + centerOffset + pageMargins.Left;
				ReportGrid.Width = BandSpacing - pageMargins.Left - pageMargins.Right;
				ReportGrid.Height = Height - ReportGrid.Top - 2 * titleSpacing;
			}
			else
			{
				centerOffset = 0;
				ReportGrid.Top = 0;
				ReportGrid.Left = 0;
				ReportGrid.Width = Width;
				ReportGrid.Height = Height;
			}
		}

		void LoadReportTitle(FastReport.ReportTitleBand band)
		{
			measuredCells = new List<ReportItemRenderer>();
			Graphics gr = CreateGraphics();
			try
			{
				int y = 0;
				foreach (object c in band.Objects)
				{
					ReportItemRenderer tr;
					if (c is FastReport.TextObject)
					{
						object none = null;
						// Text is computed once here with no row and row number 0.
						measuredCells.Add(tr = new ReportItemRenderer(gr, c as FastReport.TextObject, this.CalculateText(this.ActiveReport, c as FastReport.TextObject, ((FastReport.TextObject)c).Text, null, 0, ref none)));
					}
					else if (c is FastReport.Table.TableObject)
					{
						FastReport.Table.TableObject to = (FastReport.Table.TableObject)c;

						if ((to.PrintOn & PrintOn.FirstPage) == PrintOn.FirstPage)
							AddHeaderTable(to);

						// Tables add no renderer and do not extend y.
						continue;
					}
					else if (c is FastReport.PictureObject)
						measuredCells.Add(tr = new ReportItemRenderer(gr, (FastReport.PictureObject)c));
					else
						continue;

					y = Math.Max(y, tr.Top + tr.Height);
				}
				// For example, band height 80, lowest item bottom 95, spacing 10 and top margin 20
				// give a titleBottom of 125.
				titleBottom = titleSpacing + pageMargins.Top + Math.Max((int)band.Height, y);
			}
			finally
			{
				gr.Dispose();
			}
		}

		bool TryGetFieldValue(Report report, FastReport.TextObject textObject, DataRow row, int rowNo, string expression, ref string resultText, ref object resultData, int resultFormatIndex)
		{
			if (expression == "Row#") {
				resultText = rowNo.ToString();
				resultData = rowNo;
				// With hideEmptyRows set, resolving a row number marks the row as printing.
				if (hideEmptyRows)
				{
					IsPrinting = true;
					lastRowIndex = currentColumnIndex;
				}
				return true;
			}

			if (this.VariableValues.ContainsKey(expression))
			{
				resultData = this.VariableValues[expression];
				if (resultData is FastReport.Data.Total)
					resultData = GetTotalDecValue(resultData as FastReport.Data.Total);
				// Only variables honour resultFormatIndex. Index 0 or an out-of-range index falls
				// back to Format.
				resultText = this.FormatValue(resultData, (resultFormatIndex != 0 && resultFormatIndex < textObject.Formats.Count) ? textObject.Formats[resultFormatIndex] : textObject.Format);
				return true;
			}

			int pos = expression.IndexOf(".");
			if (pos > 0)
			{
				// Text before the first dot is dropped, so "Orders.Amount" reads column "Amount".
				// A dot at position 0 skips this path.
				expression = expression.Substring(pos + 1);
				if (row == null || row.Table.Columns[expression] == null)
					return false;

				resultData = row[expression];
				resultText = this.FormatValue(resultData, textObject.Format);
				return true;
			}

			bool ok = false;
			// Any exception yields false, and resultData may already hold the evaluated value.
			try
			{
				resultData = this.EvaluateExpression(expression);
				resultText = this.FormatValue(resultData, textObject.Format);
				ok = true;
			}
			catch
			{
			}

			return ok;
		}
	}
}
