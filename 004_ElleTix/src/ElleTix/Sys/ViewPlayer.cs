/*
 * Runs a report inside a user control: it collects filter input, loads data, picks a template and
 * shows the result. InitializeViewLoader creates the data loader once, and BuildParameterControls
 * then builds the filter controls from the report's stored filter config. Any filter value change
 * reruns the report through RunReportSilently. RunReport picks a template, fetches data either via
 * ReportRunner or via a loading dialog over viewLoader, and then shows the result in the preview
 * control or in reportPlayer. The shared isLoading flag stops a second run from starting while one
 * is in progress.
 */
using System;
using System.Collections.Generic;
using DbMapping;
using ElleTix.Utils;
using System.Data;
using FastReport;
using ElleTix.Db;
using ElleTix.Sys.Ts;
using DataLoadingForm = ReportDataLoading.LoadingDialog;
using PlayerEnums;
using ReportTemplates;
using TreeGridColumnConfig;
namespace ElleTix.Sys
{
    /// <summary>
    /// This class plays SREPORT.
    /// </summary>
    public partial class ViewPlayer : System.Windows.Forms.UserControl, ITestingSupport
    {
        // Manually run report.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RunReport(bool validateInput)
        {
            // A filter change during a run would otherwise start a nested run, for example while
            // the loading dialog is open.
            if (isLoading)
                return;
            // Only manual runs check required fields; a run stops at the first row whose MUSTINPUT
            // is true and whose control is empty. Silent reloads skip this check.
            if (validateInput && controlsByRow != null)
            {
                foreach (DataRow row in controlsByRow.Keys)
                {
                    if (ConvertToBool(GetDataRowValue(row, "MUSTINPUT")) && IsControlEmpty(controlsByRow[row]))
                        return;
                }
            }
            isLoading = true;
            try
            {
            // The report's last used template comes first; if it is empty, the first ID found in
            // SREPORTTEMPLATE for this report id is used, with single quotes doubled inside the
            // quoted literal.
            string templateId = (string)GetReportLastTemplateId(reportRow);
            if (templateId.Length == 0)
                templateId = (string)GetDatabaseFirstFieldString(Config.DbAccess, "SELECT ID FROM SREPORTTEMPLATE WHERE SREPORTID = '" + Convert.ToString(GetReportId(reportRow)).Replace("'", "''") + "'");
            // With no template at all there is nothing to render, so the run ends quietly.
            if (templateId.Length == 0)
            {
                isLoading = false;
                return;
            }
            Report rpt;
            DataSet ds = null;
            // When the SQL mode is 30, ReportRunner builds the report from reportRow and the
            // filter controls, and the loading dialog is skipped.
            if (GetReportSqlMode(reportRow) == 30)
            {
                rpt = ReportRunner.ShowReportBySql(reportRow, templateId, controlsByRow, report);
            }
            else
            {
                string sortExpression = "";
                DataLoadingForm loadingForm = new DataLoadingForm(viewLoader, report);
                // The dialog fills viewLoader; any result other than OK cancels the run.
                if (ShowFormDialog(loadingForm) != System.Windows.Forms.DialogResult.OK)
                {
                    isLoading = false;
                    return;
                }
                // Only the first sort column is used; a sort column of NAME gives "[Table0.NAME]".
                if (viewLoader.reportSortBy != null)
                    sortExpression = "[Table0." + viewLoader.reportSortBy[0] + "]";
                ds = (DataSet)GetViewLoaderDataSet(viewLoader);
                rpt = (Report)LoadReportByTemplate(templateId, ds, GetReportName(reportRow), GetFilteredReport(filterManager, report), sortExpression);
                // The report object gets a hook after data loading, with both the built Report and
                // the DataSet.
                if (report != null)
                    InvokeReportAfterGetData(report, rpt, ds);
            }
            if (rpt == null)
            {
                isLoading = false;
                return;
            }
            try
            {
                // The FastReport preview is used unless rendering is on and the raw mode is 0; in
                // that case the embedded reportPlayer shows the report and the view buttons follow
                // its state.
                if (!isRendering || GetReportRawMode(reportRow) != 0)
                {
                    SetReportPreview(rpt, previewControl);
                    PrepareReport(rpt);
                    ShowPreparedReport(rpt);
                }
                else
                {
                    SetPlayerCodeRunner(reportPlayer, report);
                    // The code runner and row are set before the report is handed to the player.
                    reportPlayer.ReportRow = reportRow;
                    SetPlayerReport(reportPlayer, rpt);
                    UpdateViewButtons();
                }
            }
            catch (Exception ex)
            {
                // Display errors are shown with message and stack trace instead of being thrown,
                // so the loading flag below is still reset.
                ShowMessageBox(string.Concat("Lỗi hiển thị báo cáo!", Environment.NewLine, ex.Message, Environment.NewLine, ex.StackTrace), "Lỗi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation
                    );
            }
            isLoading = false;
            }
            finally
            {
                isLoading = false;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateViewButtons()
        {
            // Exactly one of the three view buttons is checked, matching the player's current
            // state.
            SetToolStripButtonChecked(singleViewButton, GetPlayerState(reportPlayer) == PlayerState.Single
                );
            SetToolStripButtonChecked(listViewButton, GetPlayerState(reportPlayer) == PlayerState.List
                );
            SetToolStripButtonChecked(treeViewButton, GetPlayerState(reportPlayer) == PlayerState.Tree
                );
            // In Single and List views the panel keeps a minimum scroll width equal to
            // BandSpacing; Tree view clears it.
            if (GetPlayerState(reportPlayer) != PlayerState.Tree)
                SetScrollableControlAutoScrollMinSize(resizablePanel, new System.Drawing.Size(reportPlayer.BandSpacing, 0));
            else
                SetScrollableControlAutoScrollMinSize(resizablePanel, new System.Drawing.Size(0, 0));
        }
        /// <summary>
        /// Call it to reload report.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RunReportSilently()
        {
            // Passes false, so required-field checks are skipped; filter changes and the toolbar
            // reload go through here.
            RunReport(false)
            ;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeViewLoader()
        {
            // The loader is built only once from the master view bytes; later calls keep the
            // existing instance and its handler.
            if (viewLoader != null)
                return;
            viewLoader = new ViewLoader((byte[])GetReportMasterView(reportRow), (MiscDataGridView)null, false, false);
            AddViewLoaderCustomLoadDataHandler(viewLoader, new CustomLoadDataHandler(OnCustomLoadData));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCustomLoadData(object sender, CustomLoadDataArgs e)
        {
            // The filter manager applies its values to the root table first, then the report's own
            // CustomLoadData hook may adjust the load.
            if (filterManager != null)
            {
                InvokeFilterManagerLoad(filterManager, viewLoader.RootTable, e)
                ;
            }
            // The ref string is needed by the call and is not used afterwards.
            string g = "";
            if (report != null)
                report.CustomLoadData(e, null, ref g)
                ;
        }
        // Update filtering fields
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuildParameterControls(bool filterOnTop)
        {
            // BuildFilterControls may create filterManager through its ref argument, so the
            // handler is attached only when this call created it. A rebuild on an existing manager
            // does not attach it a second time.
            bool filterManagerWasNull = filterManager == null;
            System.Windows.Forms.Panel filterPanel = gridPanel;
            controlsByRow = TreeGridMg.BuildFilterControls((byte[])GetReportFilterConfig(reportRow), ref dataTable, ref filterManager, ref filterPanel, null, viewLoader.dicCols, filterOnTop, report, (string)GetReportId(reportRow));
            // Incoming parameter values preset the controls by the row's NAME.
            if (parameterValues != null)
            {
                foreach (DataRow row in controlsByRow.Keys)
                {
                    INo1Control control = controlsByRow[row];
                    string name = GetDataRowValue(row, "NAME").ToString();
                    if (control is FilterDateRange)
                    {
                        FilterDateRange dateRange = control as FilterDateRange;
                        // A date range named DATE reads DATE_FROM and DATE_TO separately; either
                        // may be missing.
                        if (parameterValues.ContainsKey(name + "_FROM"))
                            SetFilterDateRangeFromDate(dateRange, parameterValues[name + "_FROM"]);
                        if (parameterValues.ContainsKey(name + "_TO"))
                            SetFilterDateRangeToDate(dateRange, parameterValues[name + "_TO"]);
                    }
                    else if (parameterValues.ContainsKey(name))
                    {
                        SetControlEditValue(controlsByRow[row], parameterValues[name]);
                    }
                }
            }
            if (filterManagerWasNull)
                AddFilterManagerEditValueChangedHandler(filterManager, new No1ControlChangedHandler(OnFilterValueChanged));
            // Initialization ends only after the handler is attached and the values are set.
            EndFilterManagerInitialization(filterManager);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFilterValueChanged(object sender, object e)
        {
            RunReportSilently();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSaveTemplate(object sender, EventArgs e)
        {
            // Editing the stored filter layout is limited to admins.
            if (!DbConfig.IsAdmin)
            {
                ShowWarningMessage("Chỉ có admin mới được thực hiện tính năng này");
                return;
            }
            FilterSetupForm setupForm = new FilterSetupForm(dataTable, viewLoader.dicCols.Values);
            if (ShowFormDialog(setupForm) != System.Windows.Forms.DialogResult.OK)
                return;
            // A row holding only the id carries the new config to the database, while reportRow
            // gets the same bytes so the rebuild below uses them.
            SREPORTRow updateRow = new SREPORTRow((string)GetReportId(reportRow));
            byte[] filterConfig = (byte[])ConvertDataTableToArray(ResolveCandidateValue(setupForm));
            SetReportFilterConfig(updateRow, filterConfig);
            SetReportFilterConfig(reportRow, filterConfig);
            UpdateReportRow(updateRow);
            // Filters go on top unless the FilterOnTop value is 30.
            BuildParameterControls(GetReportFilterOnTop(reportRow) != 30);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnToolbarItemClick(object sender, EventArgs e)
        {
            // A wait cursor is shown during the reload and the default cursor is restored
            // afterwards.
            SetControlCursor(this, GetWaitCursor());
            RunReportSilently();
            SetControlCursor(this, GetDefaultCursor());
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnTemplateLoad(object sender, string e)
        {
            // Before the template form loads, it receives this report's id under the SREPORTID
            // setting and the shared viewLoader.
            SetSettingValue((ColumnMappingForm)sender, SREPORTTEMPLATEInfo.SREPORTID.ToString(), GetReportId(reportRow));
            AttachViewLoader((ColumnMappingForm)sender, viewLoader);
        }
    }
}
