/*
 * Builds a standalone copy of a FastReport report for preview, and handles the report grid's
 * layout and column-editing menus. CloneReport round-trips the report through a memory stream,
 * carries over parameter values and system variables, then reattaches the same data tables.
 * ShowPreview opens a modal viewer on the report built for export. ResizeTableColumns drops table
 * columns that are hidden or whose condition is false and spreads the freed width over the rest.
 * AutoFitGridColumns either restores a saved layout or stretches the widest grid column to fill
 * the grid, and editing the columns saves or clears the stored configuration before reloading the
 * report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix;
using SourceGrid;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Views;
using SourceGrid.Selection;
using FastReport;
using DbMapping;
using FastReport.Data;
using FastReport.Table;

namespace ElleTix.Sys
{
    public partial class ReportPlayer : UserControl
    {
        private FastReport.Report CloneReport(FastReport.Report rep)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            rep.Save(ms);
            // The stream must be rewound after saving, or Load would read from its end.
            ms.Seek(0L, SeekOrigin.Begin);
            FastReport.Report rep1 = new FastReport.Report();
            rep1.Load(ms);
            int j = 0;
            // Values are copied by index, so this relies on the loaded copy listing parameters in
            // the same order and having at least as many as the source.
            for (j = 0; j < rep.Parameters.Count; j++)
                rep1.Parameters[j].Value = rep.Parameters[j].Value;
            List<string> par = new List<string>();
            for (j = 0; j < rep1.Dictionary.SystemVariables.Count; j++)
                par.Add(rep1.Dictionary.SystemVariables[j].Name);
            // Only variables whose names the loaded copy lacks are added, so none are duplicated.
            for (j = 0; j < rep.Dictionary.SystemVariables.Count; j++)
            {
                Parameter p = rep.Dictionary.SystemVariables[j];
                if (!par.Contains(p.Name))
                {
                    SystemVariable v = new SystemVariable();
                    v.Name = p.Name;
                    v.Value = p.Value;
                    rep1.Dictionary.SystemVariables.Add(v);
                }
            }
            RegisterReportData(rep1, GetReportDataSource(rep));
            // The copy gets the same data source registered, and each of its tables is enabled by
            // name in the clone.
            foreach (DataTable t in (System.Collections.IEnumerable)GetDataSetTables(GetReportDataSource(rep)))
                rep1.GetDataSource(t.TableName).Enabled = true;
            PrepareClonedReport(rep1);
            return rep1;
        }

        internal static void ResizeTableColumns(object c)
        {
            FastReport.Report report = (FastReport.Report)c;
            if (report.Pages.Count == 0)
                return;
            foreach (object obj in report.Pages[0].AllObjects)
            {
                TableObject table = obj as TableObject;
                if (table == null)
                    continue;
                float width = table.Width;
                float usedWidth = 0f;
                bool removed = false;
                int pos;
                // Walking backwards keeps RemoveAt from shifting columns not yet visited. A column
                // is dropped if hidden, or if it has a non-empty condition that evaluates false.
                for (pos = table.Columns.Count - 1; pos >= 0; pos--)
                {
                    TableColumn column = table.Columns[pos];
                    string condition = GetColumnCondition(column);
                    bool keep = IsColumnVisible(column)
                        && (condition == null || condition.Length <= 0 || EvaluateColumnCondition(condition));
                    if (keep)
                        usedWidth += column.Width;
                    else
                    {
                        removed = true;
                        table.Columns.RemoveAt(pos);
                    }
                }
                if (!removed)
                    continue;
                table.Width = table.Width + width - usedWidth;
                for (pos = table.Columns.Count - 1; pos >= 0; pos--)
                    table.Columns[pos].Width = table.Columns[pos].Width + table.Columns[pos].Width / usedWidth * (width - usedWidth);
            }
        }

        internal void ShowPreview()
        {
            ReportViewer viewer = new ReportViewer(BuildExportReport());
            viewer.ShowDialog();
        }

        private void OnMenuResetClick(object sender, EventArgs e)
        {
            HandleLayoutMenu(menuResetLayout);
        }

        private void OnLayoutChanged(object sender, EventArgs e)
        {
            AutoFitGridColumns();
        }

        private void AutoFitGridColumns()
        {
            int widest = -1, maxWidth = -1, total = 0, width;
            ReportGrid.Columns.AutoSize(true);
            // A saved layout takes priority over the fill logic below, with grid layout suspended
            // while it is restored.
            if (reportSource != null && HasSavedLayout(reportSource))
            {
                SuspendGridLayout(ReportGrid);
                RestoreSavedLayout(reportSource);
                ResumeGridLayout(ReportGrid);
                return;
            }
            for (int j = 0; j < ReportGrid.ColumnsCount; j++)
            {
                width = ReportGrid.Columns[j].Width;
                if (maxWidth < width)
                {
                    maxWidth = width;
                    widest = j;
                }
                total += width;
            }
            // With no columns, nothing is stretched.
            if (widest < 0)
                return;
            ColumnInfo column = ReportGrid.Columns[widest];
            Control scrollBar = ReportGrid.Controls[0];
            // Only the widest column absorbs the gap, less the first child control's width when
            // that is visible. Example: widths 100, 200, 50, grid 500, visible control 17: the 200
            // column becomes 200+(500-350-17)=333. It shrinks if the total exceeds the grid.
            column.Width = column.Width + (ReportGrid.Width - total - (scrollBar.Visible ? scrollBar.Width : 0));
        }

        private void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            // With no report source, both items stay enabled.
            menuResetLayout.Enabled = reportSource == null || CanResetLayout(reportSource);
            menuClearConfig.Enabled = reportSource == null || IsReportModifiable(reportSource);
        }

        private void OnEditReportClick(object sender, EventArgs e)
        {
            ReportModifier modifier = new ReportModifier(tableLeft, columnHeadings);
            DialogResult result = modifier.ShowDialog();
            if (result == DialogResult.Cancel)
                return;
            // OK saves the modifier's column configuration both on a fresh row and on the
            // in-memory row. Retry clears the stored configuration. Any other non-Cancel result
            // skips both but still reloads.
            if (result == DialogResult.OK)
            {
                DbMapping.SREPORTRow row = new DbMapping.SREPORTRow((string)GetReportId(reportRow));
                SetColumnConfig(row, GetColumnConfig(modifier));
                SaveReportRow(row);
                SetColumnConfig(reportRow, GetColumnConfig(modifier));
            }
            else if (result == DialogResult.Retry)
            {
                ExecuteSql(Config.Connection, "UPDATE SREPORT SET COLCONFIG = NULL WHERE ID = '" + Convert.ToString(GetReportId(reportRow)).Replace("'", "''") + "'");
            }
            ResizeGrid(ReportGrid, 0, 0);
            // The row is rebuilt from its id and Report is reassigned so the grid picks up the new
            // column configuration.
            reportRow = new DbMapping.SREPORTRow((string)GetReportId(reportRow));
            Report = designReport;
        }

        private void RefreshGrid()
        {
            ApplyAutoSizeToRows(ReportGrid.Rows);
        }

        internal static void SuspendControlLayoutDeferred(object c) => ((Control)c).SuspendLayout();

        internal static void SetSize(object c, Size e) => ((Control)c).Size = e;
    }
}
