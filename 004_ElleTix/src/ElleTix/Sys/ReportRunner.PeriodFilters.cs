/*
 * Builds and applies the report screen's filters and runs the selected report. Period buttons take
 * a reference date, from GetDbDate for week, month and quarter and from GetToday for year, and
 * pass an inclusive start and end to ApplyDateFilter. Custom-load handlers add SQL conditions to a
 * loader's Where text, using QuoteSql for string values. btnExecute_Click loads rows in one of two
 * ways depending on currentReportRow's SQL mode: through a reused ViewLoader, or through a loading
 * dialog plus a stored report template. Most handlers read currentReportRow, so it must be set
 * before they run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElleTix.Utils;
using DbMapping;
using ElleTix.PluginHelper;
using ElleTix.Designer;
using System.Collections;
using FastReport;
using ElleTix.Db;
using ElleTix.Sys.Ts;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Sys.Properties;
using ComponentFactory.Krypton.Navigator;

using DataLoadingForm = ReportDataLoading.LoadingDialog;
using ReportTemplates;
using TreeGridColumnConfig;
namespace ElleTix.Sys
{
    public partial class ReportRunner: UserControl, ITestingSupport
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnThisWeekClick(object c, System.EventArgs e)
        {
            DateTime date = GetDbDate(GetDatabase());
            // DayOfWeek counts from Sunday as 0, so a Wednesday (3) steps back three days to
            // Sunday, and the range ends six days later on Saturday.
            date = date.AddDays(-(int)date.DayOfWeek);
            ApplyDateFilter(date, date.AddDays(6d));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLastWeekClick(object c, System.EventArgs e)
        {
            DateTime date = GetDbDate(GetDatabase());
            // The extra seven days go back to the previous week's Sunday; the end is again that
            // date plus six days.
            date = date.AddDays(-(int)date.DayOfWeek - 7);
            ApplyDateFilter(date, date.AddDays(6d));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnThisMonthClick(object c, System.EventArgs e)
        {
            DateTime date = GetDbDate(GetDatabase());
            // Subtracting Day - 1 lands on day 1, for example day 17 minus 16 days; one month on,
            // less a day, gives the month's last day.
            date = date.AddDays(1 - date.Day);
            ApplyDateFilter(date, date.AddMonths(1).AddDays(-1d));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLastMonthClick(object c, System.EventArgs e)
        {
            DateTime date = GetDbDate(GetDatabase());
            DateTime monthStart = date.AddDays(1 - date.Day);
            // Stepping back from the first of this month, not from today, avoids AddMonths
            // clipping a day 31 to a shorter month.
            date = monthStart.AddMonths(-1);
            ApplyDateFilter(date, date.AddMonths(1).AddDays(-1d));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnThisQuarterClick(object c, System.EventArgs e)
        {
            DateTime date = GetDbDate(GetDatabase());
            // Integer division maps months 1–3 to 1, 4–6 to 4, and so on; month 8 gives 7 / 3 * 3
            // + 1 = 7, so the quarter starts on July 1.
            date = new DateTime(date.Year, (date.Month - 1) / 3 * 3 + 1, 1);
            ApplyDateFilter(date, date.AddMonths(3).AddDays(-1d));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLastQuarterClick(object c, System.EventArgs e)
        {
            DateTime date = GetDbDate(GetDatabase());
            DateTime quarterStart = new DateTime(date.Year, (date.Month - 1) / 3 * 3 + 1, 1);
            // Three months before a January quarter start gives October 1 of the previous year.
            date = quarterStart.AddMonths(-3);
            ApplyDateFilter(date, date.AddMonths(3).AddDays(-1d));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnThisYearClick(object c, System.EventArgs e)
        {
            DateTime date = GetToday();
            // DayOfYear 45 steps back 44 days to January 1; the end is one year on, less a day,
            // which is December 31.
            date = date.AddDays(1 - date.DayOfYear);
            ApplyDateFilter(date, date.AddYears(1).AddDays(-1d));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLastYearClick(object c, System.EventArgs e)
        {
            DateTime date = GetToday();
            DateTime yearStart = date.AddDays(1 - date.DayOfYear);
            date = yearStart.AddYears(-1);
            ApplyDateFilter(date, date.AddYears(1).AddDays(-1d));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FilterByItemType(object c, CustomLoadDataArgs e)
        {
            // The fragment starts with AND, so it is joined onto a condition already present in
            // Where.
            e.Where = (string)ConcatThreeStrings(e.Where, " AND ITEMTYPE = ", 1.ToString());
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveReportTemplate(object c, System.EventArgs e)
        {
            // The filter form is built from the source table and the columns the view loader has
            // mapped.
            FilterSetupForm filterForm = new FilterSetupForm(sourceTable, viewLoader.dicCols.Values);
            if (ShowFormDialog(filterForm) != DialogResult.OK)
            {
                return;
            }
            // A fresh row keyed by the report id receives the new configuration and is written by
            // UpdateRow; the same bytes also go onto currentReportRow.
            SREPORTRow row = new SREPORTRow((string)GetReportId(currentReportRow));
            byte[] config = (byte[])ConvertTableToArray(ReadValueSource(filterForm));
            SetFilterConfig(row, config);
            SetFilterConfig(currentReportRow, config);
            UpdateRow(row);
            // The id is read before currentReportRow is cleared, because it can't be read from the
            // row afterwards.
            string id = (string)GetReportId(currentReportRow);
            currentReportRow = null;
            ReloadReport(id);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnEditFormCreated(object sender, string storedInfo)
        {
            ColumnMappingForm form = (ColumnMappingForm)sender;
            // With no stored info, the form receives the current report id under the empty-named
            // value.
            if (GetStringLength(storedInfo) == 0)
            {
                SetNamedValue(form, "", GetReportId(currentReportRow));
            }
            // SQL mode 30 gives the form the stored SQL bytes and report parameters; every other
            // mode attaches the shared view loader.
            if (GetSqlMode(currentReportRow) != 30)
            {
                AttachViewLoader(form, viewLoader);
            }
            else
            {
                ApplyBinaryData(form, GetSql(currentReportRow), GetReportParams(currentReportRow));
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeTree(ref bool handled)
        {
            TreeDataMg treeDataMg = new TreeDataMg();
            // Template rows are limited to the current report, and every edit form the tree opens
            // goes through OnEditFormCreated.
            AddCustomLoadDataHandler(treeDataMg.tvMain, new CustomLoadDataHandler(FilterByCurrentReportRow));
            AddAfterCreateEditFormHandler(treeDataMg.tvMain, new No1TreeTable.OnEditFormCreatedHandler(OnEditFormCreated));
            LoadDataWithImage(treeDataMg, null, DbMapping.Tables.SREPORTTEMPLATE.ToString());
            ShowFormDialog(treeDataMg);
            // This is set only after the modal dialog has closed.
            handled = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FilterByCurrentReportRow(object c, CustomLoadDataArgs e) {
            // QuoteSql doubles each apostrophe, so an id such as a'b becomes a''b and stays inside
            // the quoted literal.
            e.Where = (string)ConcatStrings(e.Where, " AND SREPORTID = '", QuoteSql(GetReportId(currentReportRow)), "'");
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnExecute_Click(object c, System.EventArgs e)
        {
            if (!CheckLoginAllowed(GetReportId(currentReportRow)))
            {
                return;
            }
            // View mode keeps column generation off because the loader defines the columns; SQL
            // mode turns it back on below.
            SetGridAutoGenerateColumns(gridView, false);
            if (GetSqlMode(currentReportRow) != 30)
            {
                // The loader is created on the first run only. Later clicks reuse it and reload
                // its data, so the grid guid and saved layout are applied once.
                if (templateLoader == null)
                {
                    templateLoader = new ViewLoader((byte[])GetMasterView(currentReportRow), gridView, false, false);
                    AddCustomLoadDataHandler3(templateLoader, new CustomLoadDataHandler(FilterTemplateLoaderData));
                    SetGridGuid(gridView, GetReportId(currentReportRow));
                    RestoreGridLayout(gridView);
                }
                LoadViewData(templateLoader);
            }
            else
            {
                SetGridAutoGenerateColumns(gridView, true);
                string sql = (string)BytesToString(GetSql(currentReportRow));
                DataLoadingForm dataForm = new DataLoadingForm((string)GetReportId(currentReportRow), controlsByRow, sql, activeReport);
                // A cancelled dialog or a null result leaves the grid and toolbar as they were.
                if (ShowFormDialog(dataForm) != DialogResult.OK || dataForm.loadedData == null)
                {
                    // A cancelled parameter dialog or a failed load (its message shown) leaves the grid as it was.
                    return;
                }
                Report report = new Report();
                // The template row is keyed by the value chosen in templateLookup.
                SREPORTTEMPLATERow template = new SREPORTTEMPLATERow((string)GetStringValue(templateLookup));
                try
                {
                    byte[] data = (byte[])GetTemplate(template);
                    if (data != null && data.Length > 0)
                    {
                        MemoryStream stream = new MemoryStream();
                        WriteStreamBytes(stream, data, 0, data.Length);
                        // Writing leaves the position at the end, so the stream is rewound before
                        // the report reads it.
                        SeekStream(stream, 0L, SeekOrigin.Begin);
                        // The parent form's caption is read before the load and written back after
                        // it, so it ends up as it was before.
                        templateName = (string)GetControlText(GetParentForm(this));
                        LoadReportStream(report, stream);
                        SetControlText(GetParentForm(this), templateName);
                    }
                }
                catch
                {
                }
                AddControlParameters(report, controlsByRow, true);
                InvokeAfterGetData(currentReportRow, report, dataForm.loadedData, controlsByRow, activeReport);
                ClearGridColumns(GetGridColumns(gridView));
                // The first table of the loaded data set is bound, so the data set must hold at
                // least one table.
                SetGridDataSource(gridView, ((DataTableCollection)GetDataSetTables(dataForm.loadedData))[0]);
                // Only when this template flag is 30 are the generated headers renamed from the
                // template's settings.
                if (GetAutoGenReport(template) == 30)
                {
                    DataTable settings = (DataTable)CreateDefaultSettings();
                    FillDataTable(GetTemplateConfig(template), settings);
                    RefreshControl(gridView);
                    IEnumerator enumerator = (IEnumerator)GetCollectionEnumerator(GetGridColumns(gridView));
                    try
                    {
                        while (AdvanceEnumerator(enumerator))
                        {
                            DataGridViewColumn column = (DataGridViewColumn)GetCurrentItem(enumerator);
                            // Each column is matched on DATAFIELD equal to its DataPropertyName.
                            // Only the first match's CAPTION is used, and a column with no match
                            // keeps its generated header.
                            DataRow[] rows = (DataRow[])SelectRows(settings, ConcatThreeStrings("DATAFIELD='", GetColumnDataPropertyName(column), "'"));
                            if (rows.Length > 0)
                            {
                                SetColumnHeaderText(column, GetRowField(rows[0], "CAPTION").ToString());
                            }
                        }
                    }
                    finally
                    {
                        // The enumerator is disposed when it supports IDisposable, as a foreach
                        // loop would do.
                        IDisposable disposable = enumerator as IDisposable;
                        if (disposable != null)
                        {
                            ReleaseResource(disposable);
                        }
                    }
                }
            }
            // Both branches reach here unless the login check or the loading dialog returned
            // early.
            SetVisible(gridView, true);
            SetToolItemVisible(toolbarButton, true);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshGrid(object c, System.EventArgs e) {
            // This handler calls ExportGridToExcel on the grid.
            ExportGridToExcel(gridView);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FilterByReportId(object c, CustomLoadDataArgs e) {
            // It filters on the reportId field rather than on currentReportRow.
            e.Where = (string)ConcatStrings(e.Where, " AND SREPORTID = '", QuoteSql(reportId), "'");
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FilterTreeByParent(object c, CustomLoadDataArgs e) {
            // This replaces Where instead of appending to it. It keeps status-30, ITEMTYPE 0
            // children of the node selected in treeTable.
            e.Where = (string)ConcatStrings("STATUS = 30 AND PARENTID = '", QuoteSql(GetSelectedId2(treeTable)), "' AND ITEMTYPE = ", 0.ToString());
            // Rows with no VIEWINREPORTMG value are kept along with those set to 30.
            e.Where = (string)ConcatStrings2(e.Where, " AND (VIEWINREPORTMG IS NULL OR VIEWINREPORTMG = 30)");
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateButtonStates(System.Windows.Forms.TreeNode node, System.Data.DataRow row, string storedInfo, TreeItemType itemType) {
            // The edit button and the toolbar are enabled only for a Data item that has stored
            // info; in any other case both are disabled.
            SetControlEnabled(editButton, GetStringLength(storedInfo) > 0 && itemType == TreeItemType.Data);
            SetControlEnabled(toolbar, GetStringLength(storedInfo) > 0 && itemType == TreeItemType.Data);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CheckAdminAccess(string name, ref bool cancel, bool value) {
            // Non-admins always get cancel set; for admins the incoming value is left as it is.
            if (!ElleTix.Db.DbConfig.IsAdmin)
            {
                cancel = true;
            }
        }
        private static string QuoteSql(object value)
        {
            // Convert.ToString turns null into an empty string, so a null value yields an empty
            // literal rather than an exception.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
