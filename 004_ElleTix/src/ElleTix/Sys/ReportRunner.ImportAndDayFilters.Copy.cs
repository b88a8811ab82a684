/*
 * These are event handlers for a report-runner control. A menu button pops up a context menu. An
 * importer reads one or more binary .rp files and writes each one to the database as a report row,
 * its template rows and an optional code block. Quick filters set the date pickers named @FromDate
 * and @ToDate to today, yesterday or the current week. The importer reads fields in a fixed order:
 * it ensures the parent folder row exists, saves the report row, then its templates, then the
 * trailing block. All three date filters go through ApplyDateRange, which does nothing until
 * controlsByRow is set.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FastReport;
using FastReport.Export.Pdf;
using DbMapping;
using Ionic.Zip;
using ElleTix.Utils;
using ElleTix.Db;
using System.Linq;
using ElleTix.PluginHelper;
using ElleTix.Designer;
using FastReport.Utils;
using FastReport.Preview;
using FastReport.Data;
using ComponentFactory.Krypton.Toolkit;
using Action = System.Action;

namespace ElleTix.Sys
{
    public partial class ReportRunner : UserControl, ITestingSupport
    {
        #region Form Event Handlers
        private void ShowMenu(object sender, EventArgs e)
        {
            // The point (0, Height) in the button's coordinates is its bottom-left corner, so the
            // menu opens just below the button. Any exception here is swallowed.
            try
            {
                contextMenu.Show(menuButton.PointToScreen(new System.Drawing.Point(0, menuButton.Height)));
            }
            catch
            {
            }
        }
        private void OnNoOpClick(object sender, EventArgs e)
        {
        }
        private void ImportReport(object sender, EventArgs e)
        {
            if (!CanInstallReport()) return;
            // Several files may be picked. They are imported one after another in the order
            // FileNames returns them.
            OpenFileDialog openFileDialog = new OpenFileDialog() { Multiselect = true, Filter = "Reporting file (*.rp)|*.rp" };
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;
            try
            {
                foreach (var file in openFileDialog.FileNames)
                {
                    using (var fs = new FileStream(file, FileMode.Open))
                    using (var bw = new BinaryReader(fs))
                    {
                        // Every field must be read in exactly the order it was written, because a
                        // single misread shifts all later fields. ReadString reads a
                        // length-prefixed string.
                        string reportName = bw.ReadString();
                        string parentName = bw.ReadString();

                        // The SQL and params lengths get no positive check, unlike the later
                        // blobs. A negative length throws, and the catch below handles it.
                        int sqlLength = bw.ReadInt32();
                        byte[] sqlData = bw.ReadBytes(sqlLength);

                        int paramsLength = bw.ReadInt32();
                        byte[] paramsData = bw.ReadBytes(paramsLength);

                        string imageId = bw.ReadString();

                        int detailViewLength = bw.ReadInt32();
                        // A zero or negative length yields an empty array and reads no bytes.
                        byte[] detailView = detailViewLength > 0 ? bw.ReadBytes(detailViewLength) : new byte[0];

                        int detail2ViewLength = bw.ReadInt32();
                        byte[] detail2View = detail2ViewLength > 0 ? bw.ReadBytes(detail2ViewLength) : new byte[0];

                        int filterConfigLength = bw.ReadInt32();
                        byte[] filterConfig = filterConfigLength > 0 ? bw.ReadBytes(filterConfigLength) : new byte[0];
                        int filterOnTop = bw.ReadInt32();

                        int formatLength = bw.ReadInt32();
                        byte[] format = formatLength > 0 ? bw.ReadBytes(formatLength) : new byte[0];
                        int hasDetail = bw.ReadInt32();
                        int hasDetail2 = bw.ReadInt32();

                        int image32Length = bw.ReadInt32();
                        byte[] image32 = image32Length > 0 ? bw.ReadBytes(image32Length) : new byte[0];

                        int masterViewLength = bw.ReadInt32();
                        byte[] masterView = masterViewLength > 0 ? bw.ReadBytes(masterViewLength) : new byte[0];

                        int reminder = bw.ReadInt32();
                        int sqlMode = bw.ReadInt32();
                        int verticalLayout = bw.ReadInt32();
                        int viewInReportMg = bw.ReadInt32();
                        // This many template records follow in the stream. They are read only
                        // after the report row has been saved.
                        int reportTemplateCount = bw.ReadInt32();

                        // If the name already exists and the user declines, return ends the whole
                        // handler. Any remaining selected files are skipped, and the tree is not
                        // reloaded.
                        if (CheckDataExists("SREPORT", "NAME", reportName, "") &&
                            ShowYesNoDialog("Báo cáo này đã tồn tại, bạn có muốn cài đặt nữa không?") != DialogResult.Yes)
                            return;

                        // The parent is found by name. Single quotes are doubled for the SQL
                        // literal, so A'B becomes 'A''B'.
                        object parentId = GetFirstFieldValue(GetDatabase(), "SELECT ID FROM SREPORT WHERE NAME = '" + parentName.Replace("'", "''") + "'");
                        // If no parent folder exists, one is created with item type 1 and a new
                        // auto id. Its id then becomes the parent of the imported report.
                        if (parentId == null || parentId == DBNull.Value)
                        {
                            LookupSortOrder("", "SREPORT");
                            var parentRow = new SREPORTRow();
                            SetItemType2(parentRow, 1);
                            SetRowName(parentRow, parentName);
                            SetAutoId(parentRow, GetMaxAutoId("SREPORT"));
                            UpdateRow(parentRow);
                            parentId = GetReportId(parentRow);
                        }
                        LookupSortOrder(parentId.ToString(), "SREPORT");

                        var reportRow = new SREPORTRow();
                        SetItemType2(reportRow, 0);
                        SetRowName(reportRow, reportName);
                        SetAutoId(reportRow, GetMaxAutoId("SREPORT"));
                        // The parent is loaded by id so that its auto id can build ParentDir. For
                        // example, auto id 7 gives "7:".
                        var parentDirRow = new SREPORTRow(parentId.ToString());
                        SetParentId(reportRow, parentId.ToString());
                        SetParentDir(reportRow, GetAutoId(parentDirRow) + ":");
                        SetParams(reportRow, paramsData);
                        SetImageId(reportRow, imageId);
                        SetSql(reportRow, sqlData);
                        SetDetail2View(reportRow, detail2View);
                        SetDetailView(reportRow, detailView);
                        SetFilterConfig(reportRow, filterConfig);
                        SetFilterOnTop(reportRow, filterOnTop);
                        SetFormat(reportRow, format);
                        SetHasDetail(reportRow, hasDetail);
                        SetHasDetail2(reportRow, hasDetail2);
                        SetImage32(reportRow, image32);
                        SetMasterView(reportRow, masterView);
                        SetSqlMode(reportRow, sqlMode);
                        SetVerticalLayout(reportRow, verticalLayout);
                        SetReminder(reportRow, reminder);
                        SetViewInReportMg(reportRow, viewInReportMg);
                        // The report row must be saved first, because every template row stores
                        // GetReportId(reportRow).
                        UpdateRow(reportRow);

                        // Each template record has seven fields followed by two length-prefixed
                        // blobs. A blob is set only when its length is positive.
                        for (int j = 0; j < reportTemplateCount; j++)
                        {
                            var reportTemplateRow = new SREPORTTEMPLATERow();
                            SetTemplateName(reportTemplateRow, bw.ReadString());
                            SetAutoGenReport(reportTemplateRow, bw.ReadInt32());
                            SetReportColumnAutoWidth(reportTemplateRow, bw.ReadInt32());
                            SetReportNote(reportTemplateRow, bw.ReadString());
                            SetTemplateId(reportTemplateRow, bw.ReadString());
                            SetTemplateLandscapeId(reportTemplateRow, bw.ReadString());
                            SetImageId2(reportTemplateRow, bw.ReadString());

                            int templateDataLength = bw.ReadInt32();
                            if (templateDataLength > 0) SetTemplateData(reportTemplateRow, bw.ReadBytes(templateDataLength));

                            int configDataLength = bw.ReadInt32();
                            if (configDataLength > 0) SetConfigData(reportTemplateRow, bw.ReadBytes(configDataLength));

                            SetReportId(reportTemplateRow, GetReportId(reportRow));
                            SetItemType(reportTemplateRow, 0);
                            // Each template gets its own auto id from the current maximum.
                            SetTemplateAutoId(reportTemplateRow, GetMaxAutoId("SREPORTTEMPLATE"));
                            SaveRow(reportTemplateRow);
                        }

                        // The raw-mode and code block is optional. It is read only when the stream
                        // still has data, so files that end after the templates still import.
                        if (CanReadStream(bw.BaseStream))
                        {
                            int rawMode = bw.ReadInt32();
                            // A second row object is built from the saved report's id, so raw mode
                            // and code are written as a separate update.
                            var codeRow = new SREPORTRow((string)GetReportId(reportRow));
                            SetRawMode(codeRow, rawMode);
                            int codeLength = bw.ReadInt32();
                            if (codeLength > 0) SetCodeData(codeRow, bw.ReadBytes(codeLength));
                            UpdateRow(codeRow);
                            // The toggle state is changed only when the file actually carried code
                            // bytes.
                            if (codeLength > 0) ApplyToggleState(false);
                        }
                    }

                    // The tree is reloaded after each file, so the files imported so far show up
                    // even if a later one fails.
                    LoadTreeData(treeTable);
                }
            }
            catch (Exception)
            {
                // Any read or database error stops all remaining files. Rows already written for
                // the failing file are not removed here, and the tree is reloaded to show whatever
                // was saved.
                ShowErrorMessage("Không thể cài đặt file");
                LoadTreeData(treeTable);
            }
        }
        #endregion
        #region Internal
        private void FilterToday(object sender, EventArgs e)
        {
            // Today comes from GetDatabaseDate on the current database rather than the local
            // clock, and it is used as both ends of the range.
            var now = GetDatabaseDate(GetDatabase());
            ApplyDateRange(now, now);

        }
        private void ApplyDateRange(DateTime from, DateTime to)
        {
            // Until controlsByRow has been filled, the filters do nothing.
            if (controlsByRow == null) return;
            foreach (var dateControl in controlsByRow.Keys)
            {
                INo1Control control = controlsByRow[dateControl];
                // Only date pickers are set. The row's NAME must be exactly @FromDate or @ToDate,
                // and all other controls are left unchanged.
                if (!(control is No1DatePicker)) continue;
                if (dateControl["NAME"].ToString() == "@FromDate")
                    SetEditValue2(control, from);
                else
                    if (dateControl["NAME"].ToString() == "@ToDate")
                        SetEditValue2(control, to);
            }
        }
        private void FilterYesterday(object sender, EventArgs e)
        {
            DateTime from, to;
            // Yesterday is one day before the database date, used as both the start and the end.
            from = to = GetDatabaseDate(GetDatabase()).AddDays(-1);
            ApplyDateRange(from, to);
        }
        private void FilterThisWeek(object sender, EventArgs e)
        {
            DateTime from, to;
            from = to = GetDatabaseDate(GetDatabase());
            // DayOfWeek counts from Sunday as 0, so the week runs Sunday to Saturday. For a
            // Wednesday (3), from moves back 3 days to Sunday and to is the following Saturday.
            // The time of day from the database date is kept.
            from = from.AddDays((double)(0 - from.DayOfWeek));
            to = from.AddDays(6);
            ApplyDateRange(from, to);
        }
        #endregion
    }
}
