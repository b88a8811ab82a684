/*
 * Builds the printable version of the grid-backed report and keeps the report's table column
 * widths in step with the grid. BuildReport clones ActiveReport and copies grid column widths (or
 * the columnIndices values in the Restored state) onto first-page tables. ShowReport hands that
 * clone to a ReportViewer, so ActiveReport itself is left unchanged. DistributeColumnWidths drops
 * hidden table columns and spreads their width over the rest. UpdateLayout fits the grid columns
 * to the control, or uses the filter's own layout when it has one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

using FastReport;
using FastReport.Table;
using FastReport.Data;

namespace ElleTix.Sys
{
	public partial class ReportPlayer : UserControl
	{
		/// <summary>
		/// Строит отчет для вывода, подгоняя ширину колонок таблиц под колонки сетки
		/// </summary>
		private FastReport.Report BuildReport()
		{
			FastReport.Report report = CloneReport(ActiveReport);

			FastReport.ReportPage page = report.Pages[0] as FastReport.ReportPage;

			foreach (object item in page.AllObjects)
			{
				if (!(item is TableObject)) continue;

				TableObject table = item as TableObject;

				// Tables not printed on the first page keep their designed column widths.
				if ((table.PrintOn & PrintOn.FirstPage) != PrintOn.FirstPage) continue;

				for (int column = 0; column < ReportGrid.ColumnsCount; column++)
				{
					if (CurrentState == PlayerEnums.PlayerState.Restored && column < table.ColumnCount)
					{
						table.Columns[column].Width = columnIndices[column];
					}
					else if (column < table.ColumnCount - 1)
					{
						table.Columns[column].Width = ReportGrid.Columns[column].Width;
					}
					else if (column == table.ColumnCount - 1)
					{
						// Последняя колонка таблицы получает ширину всех оставшихся колонок сетки
						int restWidth = 0;

						// For example, with 3 table columns and grid widths 10, 20, 30, 40, 50,
						// column 2 gets 30+40+50 = 120.
						for (int gridColumn = column; gridColumn < ReportGrid.ColumnsCount; gridColumn++)
						{
							restWidth += ReportGrid.Columns[gridColumn].Width;
						}

						table.Columns[column].Width = restWidth;
					}
				}
			}

			return report;
		}

		/// <summary>
		/// Удаляет скрытые колонки таблиц первой страницы отчета и распределяет их ширину между оставшимися
		/// </summary>
		internal static void DistributeColumnWidths(object report)
		{
			FastReport.Report source = (FastReport.Report)report;

			if (source.Pages.Count == 0) return;

			foreach (object item in source.Pages[0].AllObjects)
			{
				if (!(item is TableObject)) continue;

				TableObject table = item as TableObject;

				float originalWidth = table.Width;
				float totalWidth = 0f;
				bool removed = false;

				// Walking backwards lets RemoveAt drop a column without shifting the indices still
				// to be visited.
				for (int index = table.Columns.Count - 1; index >= 0; index--)
				{
					TableColumn column = table.Columns[index];

					bool visible = column.Visible;

					// A non-empty Tag can hide an otherwise visible column, and it must parse as a
					// boolean or Convert.ToBoolean throws.
					if (visible && !string.IsNullOrEmpty(column.Tag))
					{
						visible = Convert.ToBoolean(column.Tag);
					}

					if (!visible)
					{
						table.Columns.RemoveAt(index);
						removed = true;
						continue;
					}

					totalWidth += column.Width;
				}

				if (!removed) continue;

				// totalWidth - итоговая ширина объекта
				// originalWidth - исходная ширина объекта
				table.Width = table.Width + originalWidth - totalWidth;

				for (int index = table.Columns.Count - 1; index >= 0; index--)
				{
					// Each kept column grows in proportion to its width. For example, an original
					// width of 300 with kept widths 100 and 50 gives a total of 150, so they
					// become 200 and 100 and sum back to 300.
					table.Columns[index].Width += (table.Columns[index].Width / totalWidth) * (originalWidth - totalWidth);
				}
			}
		}

		/// <summary>
		/// Выводит отчет в окне просмотра
		/// </summary>
		internal void ShowReport()
		{
			ReportViewer viewer = new ReportViewer(BuildReport());

			viewer.Show();
		}

		private void OnPreviewClick(object sender, EventArgs e)
		{
			ExecuteMenuItem(previewMenuItem);
		}

		private void OnLayoutClick(object sender, EventArgs e)
		{
			UpdateLayout();
		}

		/// <summary>
		/// Подгоняет ширину колонок сетки под ширину элемента
		/// </summary>
		private void UpdateLayout()
		{
			ReportGrid.Columns.AutoSize(true);

			bool customLayout = false;

			if (IReportFilter != null)
			{
				customLayout = IReportFilter.HasCustomLayout();
			}

			if (customLayout)
			{
				ReportGrid.SuspendLayoutGrid();

				IReportFilter.ApplyLayout();

				ReportGrid.ResumeLayoutGrid();

				return;
			}

			int totalWidth = 0;
			int maxWidth = -1;
			int widestColumn = -1;

			for (int column = 0; column < ReportGrid.ColumnsCount; column++)
			{
				int width = ReportGrid.Columns[column].Width;

				// The strict comparison keeps the first column when several share the maximum
				// width.
				if (maxWidth < width)
				{
					maxWidth = width;
					widestColumn = column;
				}

				totalWidth += width;
			}

			if (widestColumn < 0) return;

			// Остаток ширины отдаем самой широкой колонке
			SourceGrid.ColumnInfo widest = ReportGrid.Columns[widestColumn];
			Control scrollBar = ReportGrid.Controls[0];

			// The first child control is treated as the scroll bar. The leftover space, which can
			// be negative, goes to the widest column.
			widest.Width = widest.Width + (ReportGrid.Width - totalWidth - (scrollBar.Visible ? scrollBar.Width : 0));
		}

		private void OnMenuOpening(object sender, CancelEventArgs e)
		{
			// With no filter, both menu items stay enabled.
			previewMenuItem.Enabled = IReportFilter == null || IReportFilter.CanPreview();

			printMenuItem.Enabled = IReportFilter == null || IsReportModifiable(IReportFilter);
		}
	}
}
