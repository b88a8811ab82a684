/*
 * Gives the report runner its date-range presets, which take the database or server date, compute
 * a first and last day and hand both to ApplyDateRange. It also imports a column configuration,
 * opens the template editor for the current report and runs the report. Most handlers read
 * currentReportRow, so a report must be loaded first. A run uses either a cached view loader or,
 * for SQL mode 30, a loading dialog plus a FastReport template. The tree filters add SQL WHERE
 * text built from escaped ids.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ElleTix.Utils;
using ElleTix.Sys;
using DbMapping;
using ElleTix.Designer;
using System.IO;
using ElleTix.Db;
using System.Windows.Forms.DataVisualization.Charting;
using ElleTix.PluginHelper;
using FastReport;
using System.Data.SqlClient;
using Aspose.Cells;

namespace ElleTix.Sys
{
    public partial class ReportRunner : UserControl, ITestingSupport
    {
        #region Time Pair

        private void SetWeekRange(object sender, EventArgs e)
        {
            DateTime dtBegin = GetDatabaseDate(GetDatabase());
            // DayOfWeek counts from Sunday as 0, so going back that many days plus 7 lands on the
            // Sunday of the previous week. A Wednesday goes back 10 days, and the range runs from
            // that Sunday through the Saturday six days later.
            dtBegin = dtBegin.AddDays(-(int)dtBegin.DayOfWeek - 7);
            ApplyDateRange(dtBegin, dtBegin.AddDays(6));
        }

        private void SetMonthRange(object sender, EventArgs e)
        {
            DateTime dtBegin = GetDatabaseDate(GetDatabase());
            // Moves to the 1st of the month; for 15 Feb the range is 1 Feb to 1 Mar minus one day,
            // so leap years are handled by AddMonths.
            dtBegin = dtBegin.AddDays(1 - dtBegin.Day);
            ApplyDateRange(dtBegin, dtBegin.AddMonths(1).AddDays(-1));
        }

        private void SetLastMonthRange(object sender, EventArgs e)
        {
            DateTime dtBegin = GetDatabaseDate(GetDatabase());
            // Starts from the 1st of the current month, steps back one month and ends the day
            // before that month's successor; on 20 Mar this gives 1 Feb to 28 or 29 Feb.
            DateTime dtEnd = dtBegin.AddDays(1 - dtBegin.Day);
            dtBegin = dtEnd.AddMonths(-1);
            dtEnd = dtBegin.AddMonths(1);
            ApplyDateRange(dtBegin, dtEnd.AddDays(-1));
        }

        private void SetQuarterRange(object sender, EventArgs e)
        {
            DateTime dtBegin = GetDatabaseDate(GetDatabase());
            // Integer division finds the quarter's first month: August gives (8-1)/3*3+1 = 7, so
            // the range is 1 Jul to 30 Sep.
            dtBegin = new DateTime(dtBegin.Year, (dtBegin.Month - 1) / 3 * 3 + 1, 1);
            ApplyDateRange(dtBegin, dtBegin.AddMonths(3).AddDays(-1));
        }

        private void SetPreviousQuarterRange(object sender, EventArgs e)
        {
            DateTime dtBegin = GetDatabaseDate(GetDatabase());
            // Begins at the current quarter's start and steps back three months; in February the
            // range becomes 1 Oct to 31 Dec of the previous year.
            DateTime dtEnd = new DateTime(dtBegin.Year, (dtBegin.Month - 1) / 3 * 3 + 1, 1);
            dtBegin = dtEnd.AddMonths(-3);
            dtEnd = dtBegin.AddMonths(3);
            ApplyDateRange(dtBegin, dtEnd.AddDays(-1));
        }

        private void SetYearRange(object sender, EventArgs e)
        {
            // Unlike the other presets, the year presets take their date from GetServerDate
            // instead of GetDatabaseDate.
            DateTime dtBegin = GetServerDate();
            dtBegin = dtBegin.AddDays(1 - dtBegin.DayOfYear);
            ApplyDateRange(dtBegin, dtBegin.AddYears(1).AddDays(-1));
        }

        private void SetPreviousYearRange(object sender, EventArgs e)
        {
            DateTime dtBegin = GetServerDate();
            DateTime dtEnd = dtBegin.AddDays(1 - dtBegin.DayOfYear);
            dtBegin = dtEnd.AddYears(-1);
            dtEnd = dtBegin.AddYears(1);
            ApplyDateRange(dtBegin, dtEnd.AddDays(-1));
        }

        #endregion

        private static string EscapeSqlValue(object value)
        {
            // Doubles single quotes so the text can sit inside a quoted SQL literal, so a'b
            // becomes a''b.
            return Convert.ToString(value).Replace("'", "''");
        }

        private void ImportReport2(object sender, EventArgs e)
        {
            ColumnSelection.ColumnChooserForm chooser = new ColumnSelection.ColumnChooserForm(reportTable, reportLoader.dicCols.Values);
            if (ShowFormDialog(chooser) != DialogResult.OK)
                return;
            // The new row object is built from the report id and saved with UpdateRow. The same
            // filter bytes also go into currentReportRow so both stay in step.
            SREPORTRow row = new SREPORTRow((string)GetReportId(currentReportRow));
            byte[] data = (byte[])ConvertDataTableToArray(GetUnderlyingValue(chooser));
            SetFilterConfig(row, data);
            SetFilterConfig(currentReportRow, data);
            UpdateRow(row);
            // The id is read before currentReportRow is cleared, because LoadReport then rebuilds
            // the report from the database by that id.
            string id = (string)GetReportId(currentReportRow);
            currentReportRow = null;
            LoadReport(id);
        }

        private void OnTemplateEditFormCreated(object c, string e)
        {
            ReportTemplates.ReportTemplateEditForm form = (ReportTemplates.ReportTemplateEditForm)c;
            // An empty string argument leads to the current report id being stored on the form.
            if (e.Length == 0)
                SetNamedValue(form, "", GetReportId(currentReportRow));
            // Mode 30 reports are driven by raw SQL, so the form gets the SQL and parameters
            // instead of the view loader.
            if (GetReportSqlMode(currentReportRow) != 30)
                AttachViewLoader(form, reportLoader);
            else
                StoreViewData(form, GetReportSql(currentReportRow), GetReportParams(currentReportRow));
        }

        private void BuildTreeEditor(ref bool handled)
        {
            TreeDataMg tdEdit = new TreeDataMg();
            AddCustomLoadDataHandler(tdEdit.tvMain, new CustomLoadDataHandler(FilterBySelectedReport));
            AddAfterCreateEditFormHandler(tdEdit.tvMain, new No1TreeTable.OnEditFormCreatedHandler(OnTemplateEditFormCreated));
            LoadDataWithImage(tdEdit, null, DbMapping.Tables.SREPORTTEMPLATE.ToString());
            ShowFormDialog(tdEdit);
            // Setting handled tells the caller the edit was fully done here.
            handled = true;
        }

        private void FilterBySelectedReport(object c, CustomLoadDataArgs e)
        {
            e.Where += " AND SREPORTID = '" + EscapeSqlValue(GetReportId(currentReportRow)) + "'";
        }

        private void PrintReport(object sender, EventArgs e)
        {
            if (!CheckLoginAllowed(GetReportId(currentReportRow)))
                return;

            dataGrid.AutoGenerateColumns = false;
            // The view loader is built only on the first run, with its load handler and restored
            // grid layout; later runs just reload its data.
            if (GetReportSqlMode(currentReportRow) != 30)
            {
                if (templateLoader == null)
                {
                    templateLoader = new ViewLoader((byte[])GetMasterView(currentReportRow), dataGrid, false, false);
                    AddCustomLoadDataHandler2(templateLoader, new CustomLoadDataHandler(OnTemplateLoadData));
                    SetLayoutGuid(dataGrid, GetReportId(currentReportRow));
                    RestoreGridLayout(dataGrid);
                }
                LoadViewData(templateLoader);
            }
            else
            {
                dataGrid.AutoGenerateColumns = true;
                string sql = (string)BytesToString(GetReportSql(currentReportRow));
                ReportDataLoading.LoadingDialog dialog = new ReportDataLoading.LoadingDialog((string)GetReportId(currentReportRow), controlsByRow, sql, report);
                // A cancelled loading dialog ends the run before the grid and print button are
                // shown.
                if (ShowFormDialog(dialog) != DialogResult.OK)
                    return;

                FastReport.Report frReport = new FastReport.Report();
                SREPORTTEMPLATERow template = new SREPORTTEMPLATERow((string)GetLookupStringValue(lookupEditor));
                try
                {
                    byte[] buf = (byte[])GetReportTemplate(template);
                    if (buf != null && buf.Length > 0)
                    {
                        MemoryStream ms = new MemoryStream();
                        ms.Write(buf, 0, buf.Length);
                        ms.Seek(0, SeekOrigin.Begin);
                        // The parent form's caption is saved before the template is loaded and
                        // written back afterwards, so loading cannot leave a changed title.
                        exportPath = (string)GetControlText(GetParentForm(this));
                        LoadReportStream(frReport, ms);
                        SetControlText(GetParentForm(this), exportPath);
                    }
                }
                catch
                {
                }

                AddSystemVariables(frReport, controlsByRow, true);
                NotifyAfterGetData(currentReportRow, frReport, dialog.DataResult, controlsByRow, report);
                dataGrid.Columns.Clear();
                dataGrid.DataSource = GetTableAt(GetDataSetTables(dialog.DataResult), 0);

                if (GetAutoGenReport(template) == 30)
                {
                    DataTable dtConfig = (DataTable)CreateDefaultEditor();
                    FillDataTable(GetTemplateConfig(template), dtConfig);
                    dataGrid.Refresh();
                    foreach (DataGridViewColumn column in dataGrid.Columns)
                    {
                        // Each grid column is matched by its data field to a config row, and the
                        // CAPTION from the first match becomes its header; unmatched columns keep
                        // their field names.
                        DataRow[] rows = dtConfig.Select("DATAFIELD='" + column.DataPropertyName + "'");
                        if (rows.Length > 0)
                            column.HeaderText = rows[0]["CAPTION"].ToString();
                    }
                }
            }

            dataGrid.Visible = true;
            printButton.Visible = true;
        }

        private void FilterVisibleItems(object c, CustomLoadDataArgs e)
        {
            // This replaces any earlier WHERE text instead of appending, limiting items to status
            // 30, type 0 and children of the node selected in parentTree.
            e.Where = "STATUS = 30 AND PARENTID = '" + EscapeSqlValue(GetSelectedId(parentTree)) + "' AND ITEMTYPE = " + 0.ToString();
            e.Where += " AND (VIEWINREPORTMG IS NULL OR VIEWINREPORTMG = 30)";
        }

        private void UpdateButtonState(TreeNode node, DataRow row, string path, TreeItemType itemType)
        {
            // Both b45JbraExJ5 and the toolbar are enabled only for a Data node with a non-empty
            // path.
            b45JbraExJ5.Enabled = path.Length > 0 && itemType == TreeItemType.Data;
            toolStrip.Enabled = path.Length > 0 && itemType == TreeItemType.Data;
        }
    }
}
