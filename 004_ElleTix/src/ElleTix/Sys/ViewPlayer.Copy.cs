/*
 * Builds and shows a report inside this user control. ShowReport checks that required filters are
 * filled and finds a template. It then builds the report either through ReportRunner when
 * GetRowSqlMode returns 30, or from data gathered by a loading dialog and the shared dataLoader,
 * and hands the result to the embedded player or a FastReport preview. The isLoading flag is
 * shared across these steps and blocks re-entry until the run finishes. BuildFilters needs
 * dataLoader to exist first (see EnsureDataLoader), seeds the filter controls from
 * reportParameters, and wires filter changes back to RefreshReport.
 */
using System;
using System.Windows.Forms;
using DbMapping;
using System.Data;
using ElleTix.Utils;
using ElleTix.Sys;
using SourceGrid;
using SourceGrid.Cells.Editors;
using System.Drawing;
using ElleTix.Db;
using FastReport;
using FastReport.Export.RichText;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.PluginHelper;

namespace ElleTix.Sys
{
    public partial class ViewPlayer : UserControl, ITestingSupport
    {
        private void ShowReport(bool checkRequired)
        {
            // A run already in progress, for example one whose filter seeding raised a change
            // event, makes later calls return at once; every exit path below clears the flag
            // again.
            if (this.isLoading)
                return;

            // When checkRequired is true, any row whose MUSTINPUT is true and whose control is
            // empty stops the run silently, before isLoading is set.
            if (checkRequired && this.rowControls != null)
            {
                foreach (DataRow r in this.rowControls.Keys)
                {
                    if (ConvertToBool(r["MUSTINPUT"]) && IsControlEmpty(this.rowControls[r]))
                        return;
                }
            }

            this.isLoading = true;

            // The last template id stored on the report row wins; if it is empty, the first ID
            // from SREPORTTEMPLATE for this report id is used, with single quotes doubled inside
            // the literal.
            string templateId = (string)GetRowLastTemplateId(this.selectedReport);
            if (GetStringLength(templateId) == 0)
                templateId = (string)GetDatabaseFirstField(Config.Db, "SELECT ID FROM SREPORTTEMPLATE WHERE SREPORTID = '" + Convert.ToString(GetRowId(this.selectedReport)).Replace("'", "''") + "'");

            if (GetStringLength(templateId) == 0)
            {
                // With no template at all nothing is shown, and clearing the flag lets later
                // refreshes run.
                this.isLoading = false;
                return;
            }

            FastReport.Report rpt;
            // Any exception while building the report clears isLoading before it is rethrown, so
            // the control does not keep rejecting refreshes.
            try
            {
            if (GetRowSqlMode(this.selectedReport) == 30)
                rpt = ReportRunner.ShowReportBySql(this.selectedReport, templateId, this.rowControls, this.currentReport);
            else
            {
                DataSet data = null;
                string orderExpr = "";

                // The dialog fills dataLoader; any result other than OK cancels the run without
                // showing anything.
                ReportDataLoading.LoadingDialog frm = new ReportDataLoading.LoadingDialog(this.dataLoader, this.currentReport);
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    this.isLoading = false;
                    return;
                }

                // Only the first sort column is used, wrapped as a bracketed Table0 column, e.g. a
                // sort column AMOUNT gives "[Table0.AMOUNT]".
                if (this.dataLoader.reportSortBy != null)
                    orderExpr = "[Table0." + this.dataLoader.reportSortBy[0] + "]";

                data = (DataSet)GetLoaderDataSet(this.dataLoader);
                rpt = (FastReport.Report)FindReportByTemplate(templateId, data, GetRowName(this.selectedReport), BuildFilterForReport(this.filterManager, this.currentReport), orderExpr);

                // The after-data hook runs only when a current report object exists, and only
                // after the report has been built from the loaded data.
                if (this.currentReport != null)
                    InvokeAfterGetData(this.currentReport, rpt, data);
            }
            }
            catch
            {
                this.isLoading = false;
                throw;
            }

            // A null report from either path ends the run quietly.
            if (rpt == null)
            {
                this.isLoading = false;
                return;
            }

            try
            {
                // The player path needs preview enabled and raw mode 0; it receives the current
                // report, the row and the built report, and the zoom buttons are then synced to
                // its state. Every other case prepares the report and shows it through the preview
                // control.
                if (this.previewEnabled && GetRowRawMode(this.selectedReport) == 0)
                {
                    SetPlayerCurrentReport(this.reportPlayer, this.currentReport);
                    this.reportPlayer.reportRow = this.selectedReport;
                    SetPlayerReport(this.reportPlayer, rpt);
                    this.UpdateZoomButtons();
                }
                else
                {
                    SetReportPreview(rpt, this.previewControl);
                    PrepareReport(rpt);
                    ShowPreparedReport(rpt);
                }
            }
            catch (Exception ex)
            {
                // Display errors go to a message box rather than being rethrown, so the flag reset
                // after this block always runs.
                ShowMessageBox("Lỗi hiển thị báo cáo!" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            this.isLoading = false;
        }

        private void UpdateZoomButtons()
        {
            this.viewWidthButton.Checked = GetPlayerOptions(this.reportPlayer) == ReportState.ViewWidth;
            this.viewPageButton.Checked = GetPlayerOptions(this.reportPlayer) == ReportState.ViewPage;
            this.viewFullButton.Checked = GetPlayerOptions(this.reportPlayer) == ReportState.ViewFull;

            // In ViewFull the side panel needs no scroll extent; the other states let it scroll
            // horizontally up to the player's AvailableWidth.
            if (GetPlayerOptions(this.reportPlayer) == ReportState.ViewFull)
                this.sidePanel.AutoScrollMinSize = new Size(0, 0);
            else
                this.sidePanel.AutoScrollMinSize = new Size(this.reportPlayer.AvailableWidth, 0);
        }

        private void RefreshReport()
        {
            // Refreshes skip the required-input check, so partly filled filters still redraw the
            // report.
            this.ShowReport(false);
        }

        private void EnsureDataLoader()
        {
            // The loader is created once and reused, so its custom load handler is attached only
            // one time.
            if (this.dataLoader != null)
                return;

            this.dataLoader = new ViewLoader((byte[])GetRowMasterView(this.selectedReport), null, false, false);
            AddLoaderCustomLoadDataHandler(this.dataLoader, new CustomLoadDataHandler(OnCustomLoadData));
        }

        private void BuildFilters(bool filterOnTop)
        {
            // This is captured before the call because BuildFilterControls takes filterManager by
            // ref and may replace a null manager.
            bool isNewFilterManager = this.filterManager == null;

            this.rowControls = TreeGridMg.BuildFilterControls(GetRowFilterConfig(this.selectedReport), ref this.columnTable, ref this.filterManager, ref this.filterPanel, null, this.dataLoader.dicCols, filterOnTop, this.currentReport, GetRowId(this.selectedReport));

            // Date range controls read the NAME_FROM and NAME_TO keys, e.g. NAME "DATE" reads
            // "DATE_FROM" and "DATE_TO"; other controls read the NAME key. Missing keys leave a
            // control unchanged.
            if (this.reportParameters != null)
            {
                foreach (DataRow r in this.rowControls.Keys)
                {
                    INo1Control c1 = this.rowControls[r];
                    if (c1 is FilterDateRange)
                    {
                        FilterDateRange dr = c1 as FilterDateRange;
                        if (this.reportParameters.ContainsKey(r["NAME"].ToString() + "_FROM"))
                            SetFilterDateRangeFrom(dr, this.reportParameters[r["NAME"].ToString() + "_FROM"]);
                        if (this.reportParameters.ContainsKey(r["NAME"].ToString() + "_TO"))
                            SetFilterDateRangeTo(dr, this.reportParameters[r["NAME"].ToString() + "_TO"]);
                    }
                    else
                    {
                        if (this.reportParameters.ContainsKey(r["NAME"].ToString()))
                            SetControlEditValue(c1, this.reportParameters[r["NAME"].ToString()]);
                    }
                }
            }

            // Only a newly created manager gets the handler, so rebuilding the filters does not
            // subscribe OnFilterChanged twice.
            if (isNewFilterManager)
                AddFilterEditValueChangedHandler(this.filterManager, new No1ControlChangedHandler(OnFilterChanged));

            EndFilterInitialization(this.filterManager);
        }

        private void OnFilterChanged(object sender, object e)
        {
            this.RefreshReport();
        }

        private void OnSaveTemplateClick(object sender, EventArgs e)
        {
            // Changing the filter layout is limited to admins; everyone else gets a warning and
            // nothing changes.
            if (!ElleTix.Db.DbConfig.IsAdmin)
            {
                ShowWarningMessage("Chỉ có admin mới được thực hiện tính năng này");
                return;
            }

            ColumnSelection.ColumnChooserForm frm = new ColumnSelection.ColumnChooserForm(this.columnTable, this.dataLoader.dicCols.Values);
            if (frm.ShowDialog() != DialogResult.OK)
                return;

            // A fresh row carrying the same id is saved, and the same bytes are also put on
            // selectedReport so the in-memory row matches. The filters are then rebuilt on top
            // unless GetRowFilterOnTop returns 30.
            SREPORTRow row = new SREPORTRow((string)GetRowId(this.selectedReport));
            byte[] data = (byte[])ConvertTableRowsToArray(LoadTemplateSource(frm));
            SetRowFilterConfig(row, data);
            SetRowFilterConfig(this.selectedReport, data);
            SaveBaseRow(row);
            this.BuildFilters(GetRowFilterOnTop(this.selectedReport) != 30);
        }

        private void OnViewLoaded(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.RefreshReport();
            this.Cursor = Cursors.Default;
        }

        private void OnTemplateChanged(object sender, string name)
        {
            // The sender is taken to be the template edit form; it receives this report's id as
            // the SREPORTID parameter and the shared dataLoader.
            SetParameterValue((ReportTemplates.ReportTemplateEditForm)sender, SREPORTTEMPLATEInfo.SREPORTID.ToString(), GetRowId(this.selectedReport));
            AddLoader((ReportTemplates.ReportTemplateEditForm)sender, this.dataLoader);
        }
    }
}
