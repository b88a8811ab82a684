/*
 * Exports the report player's contents to an Aspose.Cells workbook and tunes a cloned FastReport
 * report for printing. OnExportClick writes the header objects in cellInfos as floating text boxes
 * on sheet row 0, then writes the ReportGrid cells from row 1 down, keeping merged spans and the
 * styles of cells whose view is not a ReportPlayerCell. BuildExportReport copies the grid column
 * widths onto first-page tables of a clone of fastReport, and PrepareReport prepares and prints
 * that clone. Two handlers select every non-fixed grid row or pass the current selection region to
 * CopyGridRegion.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Db;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Selection;
using FastReport;
using ElleTix.Utils;
using System.Windows.Forms.Design;
using System.Collections.Generic;
using Aspose.Cells;
using DevAge.Drawing;
using FastReport.Utils;
using System.Linq;

namespace ElleTix.Sys
{
	public partial class ReportPlayer : UserControl
	{
		/// <summary>
		/// Returns without creating a workbook when the save dialog is not confirmed; save errors
		/// are shown as a warning and also end the export.
		/// </summary>
		private void OnExportClick(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			SetFileDialogFilter(saveFileDialog1, "Excel 2007 file (*.xlsx)|*.xlsx|Excel 2003 file (*.csv)|*.csv");
			if (saveFileDialog1.ShowDialog() != DialogResult.OK)
				return;
			Workbook workbook = new Workbook();
			Worksheet sheet = (Worksheet)GetWorksheetAt(GetWorkbookSheets(workbook), 0);
			// maxBottom becomes the height of sheet row 0, which holds all header text boxes; with
			// one box at Top 10 and Height 30 and another at Top 50 and Height 20, it is 60.
			int maxBottom = 0;
			foreach (ReportDrawing.DrawableReportObject info in cellInfos)
			{
				maxBottom = GetMaxValue(maxBottom, info.Top + info.Height);
			}
			for (int i = 0; i < GetColumnsCount(ReportGrid); i++)
			{
				// Grid column widths are divided by 7.3 for the sheet, so a 73-wide grid column
				// becomes a width of 10.
				SetColumnWidth(GetColumnAt(GetCellsColumns(GetWorksheetCells(sheet)), i), GetColumnInfoWidth(ReportGrid.Columns[i]) / 7.3);
			}
			// The column just after the last grid column is set to width 1000.
			SetColumnWidth(GetColumnAt(GetCellsColumns(GetWorksheetCells(sheet)), GetColumnsCount(ReportGrid)), 1000d);
			SetPageLeftMargin(GetWorksheetPageSetup(sheet), PageMargins.Left / 24);
			SetPageBottomMargin(GetWorksheetPageSetup(sheet), PageMargins.Bottom / 24);
			SetPageRightMargin(GetWorksheetPageSetup(sheet), PageMargins.Right / 24);
			SetPageTopMargin(GetWorksheetPageSetup(sheet), PageMargins.Top / 24);
			SetRowHeight(GetRowAt(GetCellsRows(GetWorksheetCells(sheet)), 0), maxBottom);
			// The first column is kept at 1000 only while the boxes are placed and gets its saved
			// width back once the loop ends.
			double firstColumnWidth = GetColumnWidth(GetColumnAt(GetCellsColumns(GetWorksheetCells(sheet)), 0));
			SetColumnWidth(GetColumnAt(GetCellsColumns(GetWorksheetCells(sheet)), 0), 1000d);
			foreach (ReportDrawing.DrawableReportObject info in cellInfos)
			{
				// Each box is created at row 0, column 0 with the source object's size;
				// MoveAndSize placement then ties it to the cells it covers.
				int index = AddTextBox(GetWorksheetTextBoxes(sheet), 0, 0, info.Height, info.Width);
				Aspose.Cells.Drawing.TextBox box = (Aspose.Cells.Drawing.TextBox)GetTextBoxAt(GetWorksheetTextBoxes(sheet), index);
				SetShapePlacement(box, Aspose.Cells.Drawing.PlacementType.MoveAndSize);
				// Any exception from setting the position is swallowed, so the box keeps its
				// starting anchor and the export goes on.
				try
				{
					SetShapeLeft(box, info.Left);
					SetShapeTop(box, info.Top);
				}
				catch
				{
				}
				SetLineVisible(GetShapeLineFormat(box), false);
				SetTextBoxText(box, info.Text);
				// Objects without a SourceObject keep only their text, with no copied font,
				// alignment or transparent fill.
				if (info.SourceObject != null)
				{
					SetFontBold(GetTextBoxFont(box), GetFontBold(GetTextObjectFont(info.SourceObject)));
					SetTextBoxHorizontalAlignment(box, GetTextObjectHorzAlign(info.SourceObject) == HorzAlign.Center ? TextAlignmentType.Center : GetTextObjectHorzAlign(info.SourceObject) == HorzAlign.Right ? TextAlignmentType.Right : TextAlignmentType.Left);
					SetFillBackColor(GetShapeFillFormat(box), GetTransparentColor());
					// The font size is cast to int, so 9.75 becomes 9.
					SetFontSize(GetTextBoxFont(box), (int)GetFontSize(GetTextObjectFont(info.SourceObject)));
					SetTextBoxVerticalAlignment(box, GetTextObjectVertAlign(info.SourceObject) == VertAlign.Center ? TextAlignmentType.Center : GetTextObjectVertAlign(info.SourceObject) == VertAlign.Bottom ? TextAlignmentType.Bottom : TextAlignmentType.Top);
				}
			}
			SetColumnWidth(GetColumnAt(GetCellsColumns(GetWorksheetCells(sheet)), 0), firstColumnWidth);
			// Each grid position covered by an already written span is stored as row * 100 +
			// column, so row 2, column 3 is stored as 203 and skipped later.
			List<int> usedCells = new List<int>();
			for (int i = 0; i < GetGridRowCount(ReportGrid); i++)
			{
				for (int j = 0; j < GetColumnsCount(ReportGrid); j++)
				{
					if (usedCells.Contains(i * 100 + j))
					{
						continue;
					}
					SourceGrid.Cells.Cell cell = ReportGrid[i, j] as SourceGrid.Cells.Cell;
					int cellSpan = GetCellColumnSpan(cell);
					int rowSpan = GetCellRowSpan(cell);
					// Sheet rows are shifted down by one, because row 0 is taken by the header
					// text boxes.
					Aspose.Cells.Cell sheetCell = (Aspose.Cells.Cell)GetCellAt(GetWorksheetCells(sheet), 1 + i, j);
					// The compare value is written when it is set; the displayed cell value is
					// used otherwise.
					SetAsposeCellValue(sheetCell, GetCellCompareValue(cell) == null ? GetSourceGridCellValue(cell) : GetCellCompareValue(cell));
					if (!(GetCellView(cell) is ReportCells.ReportPlayerCell))
					{
						Aspose.Cells.Style style = (Aspose.Cells.Style)GetCellStyle(sheetCell);
						SetFontDoubleSize(style.Font, GetFontSize(GetViewFont(GetCellView(cell))));
						SetFontBold(style.Font, GetFontBold(GetViewFont(GetCellView(cell))));
						style.Font.IsItalic = GetFontItalic(GetViewFont(GetCellView(cell)));
						SetFontStrikeout(style.Font, GetFontStrikeout(GetViewFont(GetCellView(cell))));
						// Only the horizontal part of the grid alignment is kept; every case
						// centers the text vertically, so TopLeft and BottomLeft both become left
						// and center.
						switch (GetViewTextAlignment(GetCellView(cell)))
						{
							case DevAge.Drawing.ContentAlignment.TopLeft:
							case DevAge.Drawing.ContentAlignment.MiddleLeft:
							case DevAge.Drawing.ContentAlignment.BottomLeft:
								SetStyleVerticalAlignment(style, TextAlignmentType.Center);
								SetStyleHorizontalAlignment(style, TextAlignmentType.Left);
								break;
							case DevAge.Drawing.ContentAlignment.TopCenter:
							case DevAge.Drawing.ContentAlignment.MiddleCenter:
							case DevAge.Drawing.ContentAlignment.BottomCenter:
								SetStyleVerticalAlignment(style, TextAlignmentType.Center);
								SetStyleHorizontalAlignment(style, TextAlignmentType.Center);
								break;
							case DevAge.Drawing.ContentAlignment.TopRight:
							case DevAge.Drawing.ContentAlignment.MiddleRight:
							case DevAge.Drawing.ContentAlignment.BottomRight:
								SetStyleVerticalAlignment(style, TextAlignmentType.Center);
								SetStyleHorizontalAlignment(style, TextAlignmentType.Right);
								break;
						}
						SetStyleForegroundColor(style, GetViewForeColor(GetCellView(cell)));
						SetStyleBackgroundColor(style, GetViewBackColor(GetCellView(cell)));
						ApplyCellStyle(sheetCell, style);
					}
					// Cells are merged only when they span more than one position; a 2-row by
					// 3-column span merges six sheet cells starting at row i + 1.
					if (cellSpan * rowSpan > 1)
					{
						MergeCellRange(GetWorksheetCells(sheet), i + 1, j, rowSpan, cellSpan);
					}
					for (int k = 0; k < rowSpan; k++)
					{
						for (int l = 0; l < cellSpan; l++)
						{
							usedCells.Add((i + k) * 100 + (j + l));
						}
					}
				}
			}
			try
			{
				SaveWorkbook(workbook, GetFileDialogFileName(saveFileDialog1));
			}
			catch (Exception ex)
			{
				ShowWarningMessage(GetExceptionMessage(ex));
				return;
			}
			// The exported file is opened with StartProcess only when the user answers Yes.
			if (ShowYesNoMessage("Bạn có muốn mở file đã xuất không?") != DialogResult.Yes)
				return;
			StartProcess(GetFileDialogFileName(saveFileDialog1));
		}

		internal void PrepareReport()
		{
			Report report = BuildExportReport();
			PrepareReport(report);
			PrintReport(report);
		}

		/// <summary>
		/// The clone gets the new widths, so fastReport keeps its own column sizes.
		/// </summary>
		private Report BuildExportReport()
		{
			Report report = CloneReport(fastReport);
			ReportPage page = report.Pages[0] as ReportPage;
			IEnumerator enumerator = (IEnumerator)GetCollectionEnumerator(GetAllObjects(page));
			try
			{
				while (MoveEnumeratorNext(enumerator))
				{
					object current = GetEnumeratorCurrent(enumerator);
					if (!(current is FastReport.Table.TableObject))
					{
						continue;
					}
					FastReport.Table.TableObject table = current as FastReport.Table.TableObject;
					// Tables that are not set to print on the first page keep their widths.
					if ((table.PrintOn & PrintOn.FirstPage) != PrintOn.FirstPage)
					{
						continue;
					}
					for (int j = 0; j < GetColumnsCount(ReportGrid); j++)
					{
						// In Custom export state, the widths come from ColumnOrder for every grid
						// index that has a matching table column.
						if (exportState == ExportState.Custom && j < GetTableColumnCount(table))
						{
							SetComponentWidth(GetTableColumnAt(GetTableColumns2(table), j), ColumnOrder[j]);
						}
						else if (j < GetTableColumnCount(table) - 1)
						{
							SetComponentWidth(GetTableColumnAt(GetTableColumns2(table), j), GetColumnInfoWidth(ReportGrid.Columns[j]));
						}
						else if (j == GetTableColumnCount(table) - 1)
						{
							int width = 0;
							for (int k = j; k < GetColumnsCount(ReportGrid); k++)
							{
								width += GetColumnInfoWidth(ReportGrid.Columns[k]);
							}
							SetComponentWidth(GetTableColumnAt(GetTableColumns2(table), j), width);
						}
					}
				}
			}
			finally
			{
				// The enumerator is disposed in finally, the same as a foreach loop would do, even
				// if setting a width throws.
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
			return report;
		}

		private void SelectColumnRange(object c, EventArgs e)
		{
			// The range starts at the first non-fixed row, column 0, and covers every remaining
			// row and every column, so header rows stay out of the selection.
			SelectGridRange(GetGridSelection(ReportGrid), CreateRangeFrom(new SourceGrid.Position(GetFixedRowCount(ReportGrid), 0), GetGridRowCount(ReportGrid) - GetFixedRowCount(ReportGrid), GetColumnsCount(ReportGrid)), true);
		}

		private void RefreshGridSelection(object c, EventArgs e)
		{
			CopyGridRegion(ReportGrid, GetGridSelectionRegion(GetGridSelection(ReportGrid)));
		}
	}
}
