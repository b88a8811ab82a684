/*
 * Imports report definitions from binary .rp files into the SREPORT and SREPORTTEMPLATE tables,
 * and fills the report's date parameters with today's or yesterday's date. The import reads each
 * field in a fixed order: names, then length-prefixed blocks and integer flags, then a count of
 * template records, then an optional trailing code section. Each imported report goes under a
 * group row found by name and created when absent. The date handlers take the date from the
 * database and push it into the date pickers held in controlsByRow.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;   
using DbMapping;
using ElleTix.Utils;
using FastReport.Export.Html;
using FastReport;
using System.Drawing.Imaging;
using System.IO;
using ElleTix.Db;
using ElleTix.Designer;

namespace ElleTix.Sys
{
    public partial class ReportRunner: UserControl, ITestingSupport
    {
         void ImportReportFile(Object sender, EventArgs e)
        {
            // Nothing is asked or read unless a repository path is confirmed first.
            if (!PromptForRepositoryPath()) return;
            OpenFileDialog f = new OpenFileDialog();
            f.Multiselect = true;
            f.Filter = "Reporting file (*.rp)|*.rp";
            if (f.ShowDialog() != DialogResult.OK) return;

            try
            {
                // Several files may be chosen; each one is parsed and saved on its own, and the
                // tree is reloaded after each.
                foreach (string filename in f.FileNames)
                {
                    FileStream fs = new FileStream(filename, FileMode.Open);
                    try
                    {
                        BinaryReader binReader = new BinaryReader((Stream)fs);

                        // Fields must be read in exactly the order they were written, because the
                        // reader has no markers to resync if one field is skipped or misread.
                        string reportName = (string)ReadStringValue(binReader);
                        string groupName = (string)ReadStringValue(binReader);

                        int cnt = binReader.ReadInt32();
                        byte[] bytSql = binReader.ReadBytes(cnt);
                        cnt = binReader.ReadInt32();
                        byte[] bytParams = binReader.ReadBytes(cnt);
                        string imageId = (string)ReadStringValue(binReader);

                        // Each optional block is a 32-bit length followed by that many bytes: a
                        // length of 0 gives an empty array and consumes no further bytes, while a
                        // length of 5 consumes the next 5 bytes.
                        cnt = binReader.ReadInt32();
                        byte[] bytDetailView;
                        if (cnt > 0) bytDetailView = binReader.ReadBytes(cnt);
                        else bytDetailView = new byte[0];

                        cnt = binReader.ReadInt32();
                        byte[] bytDetailView2;
                        if (cnt > 0) bytDetailView2 = binReader.ReadBytes(cnt);
                        else bytDetailView2 = new byte[0];

                        cnt = binReader.ReadInt32();
                        byte[] bytFilterConfig;
                        if (cnt > 0) bytFilterConfig = binReader.ReadBytes(cnt);
                        else bytFilterConfig = new byte[0];
                        int filterOnTop = binReader.ReadInt32();

                        cnt = binReader.ReadInt32();
                        byte[] bytFormat;
                        if (cnt > 0) bytFormat = binReader.ReadBytes(cnt);
                        else bytFormat = new byte[0];
                        int hasDetail = binReader.ReadInt32();
                        int hasDetail2 = binReader.ReadInt32();

                        cnt = binReader.ReadInt32();
                        byte[] bytImage32;
                        if (cnt > 0) bytImage32 = binReader.ReadBytes(cnt);
                        else bytImage32 = new byte[0];

                        cnt = binReader.ReadInt32();
                        byte[] bytMasterView;
                        if (cnt > 0) bytMasterView = binReader.ReadBytes(cnt);
                        else bytMasterView = new byte[0];

                        int reminder = binReader.ReadInt32();
                        int sqlMode = binReader.ReadInt32();
                        int verticalLayout = binReader.ReadInt32();
                        int viewInReport = binReader.ReadInt32();
                        // templateNum gives how many template records follow; they are read only
                        // after the report row is saved, since each template stores that report's
                        // id.
                        int templateNum = binReader.ReadInt32();

                        // When a report with this name already exists and the user does not answer
                        // Yes, the method returns, so this file and every later selected file are
                        // left unimported.
                        if (CheckDataExists("SREPORT", "NAME", reportName, ""))
                        {
                            if (AskYesNo("Báo cáo này đã tồn tại, bạn có muốn cài đặt nữa không?") != DialogResult.Yes) return;
                        }

                        // Quotes in the group name are doubled before the name is placed in the
                        // SQL literal; an id of null or DBNull means no group with that name
                        // exists yet.
                        object groupId = GetFirstFieldValue(GetDatabase(), "SELECT ID FROM SREPORT WHERE NAME = '" + groupName.Replace("'", "''") + "'");
                        if (groupId == null || groupId == DBNull.Value)
                        {
                            // A missing group is created as a row with item type 1, while the
                            // report itself uses item type 0; the new group's id then becomes the
                            // parent for the report.
                            GetSortOrderValue("", "SREPORT");
                            DbMapping.SREPORTRow groupRow = new DbMapping.SREPORTRow();
                            SetItemType(groupRow, 1);
                            SetRowName(groupRow, groupName);
                            SetAutoId(groupRow, GetMaxAutoId("SREPORT"));
                            UpdateRow(groupRow);
                            groupId = GetReportId(groupRow);
                        }
                        GetSortOrderValue(groupId.ToString(), "SREPORT");

                        // The report row copies every field read above. Its parent directory is
                        // the group's auto id followed by a colon.
                        DbMapping.SREPORTRow f1Row = new DbMapping.SREPORTRow();
                        SetItemType(f1Row, 0);
                        SetRowName(f1Row, reportName);
                        SetAutoId(f1Row, GetMaxAutoId("SREPORT"));
                        // The group is loaded by id only to read its auto id for the parent
                        // directory.
                        DbMapping.SREPORTRow parentRow = new DbMapping.SREPORTRow(groupId.ToString());
                        SetParentId(f1Row, groupId.ToString());
                        SetParentDir(f1Row, String.Concat(GetAutoId(parentRow), ":"));
                        SetParams(f1Row, bytParams);
                        SetImageId(f1Row, imageId);
                        SetSql(f1Row, bytSql);
                        SetDetailView2(f1Row, bytDetailView2);
                        SetDetailView(f1Row, bytDetailView);
                        SetFilterConfig(f1Row, bytFilterConfig);
                        SetFilterOnTop(f1Row, filterOnTop);
                        SetFormat(f1Row, bytFormat);
                        SetHasDetail(f1Row, hasDetail);
                        SetHasDetail2(f1Row, hasDetail2);
                        SetImage32(f1Row, bytImage32);
                        SetMasterView(f1Row, bytMasterView);
                        SetSqlMode(f1Row, sqlMode);
                        SetVerticalLayout(f1Row, verticalLayout);
                        SetReminder(f1Row, reminder);
                        SetViewInReport(f1Row, viewInReport);
                        UpdateRow(f1Row);

                        // Each template record carries names and ids as strings, two integer flags
                        // and two optional length-prefixed blocks; a zero length leaves that field
                        // unset rather than empty.
                        for (int i = 0; i < templateNum; i++)
                        {
                            DbMapping.SREPORTTEMPLATERow f2Row = new DbMapping.SREPORTTEMPLATERow();
                            SetTemplateName(f2Row, ReadStringValue(binReader));
                            SetAutoGenReport(f2Row, binReader.ReadInt32());
                            SetColumnAutoWidth(f2Row, binReader.ReadInt32());
                            SetTemplateNote(f2Row, ReadStringValue(binReader));
                            SetTemplateId(f2Row, ReadStringValue(binReader));
                            SetTemplateLandscapeId(f2Row, ReadStringValue(binReader));
                            SetTemplateImageId(f2Row, ReadStringValue(binReader));

                            cnt = binReader.ReadInt32();
                            if (cnt > 0) SetTemplateData(f2Row, binReader.ReadBytes(cnt));

                            cnt = binReader.ReadInt32();
                            if (cnt > 0) SetTemplateConfig(f2Row, binReader.ReadBytes(cnt));

                            // Binding to GetReportId(f1Row) relies on UpdateRow having saved the
                            // report row above.
                            SetTemplateReportId(f2Row, GetReportId(f1Row));
                            SetTemplateItemType(f2Row, 0);
                            SetTemplateAutoId(f2Row, GetMaxAutoId("SREPORTTEMPLATE"));
                            SaveTemplateRow(f2Row);
                        }

                        // Older files may end after the templates, so the raw mode and code block
                        // are read only when the stream still has data.
                        if (CanReadStream(binReader.BaseStream))
                        {
                            int rawMode = binReader.ReadInt32();
                            // The saved report is loaded again by its id so that the raw mode and
                            // code are written onto that stored row.
                            DbMapping.SREPORTRow codeRow = new DbMapping.SREPORTRow((string)GetReportId(f1Row));
                            SetReportRawMode(codeRow, rawMode);
                            cnt = binReader.ReadInt32();
                            if (cnt > 0) SetReportCode(codeRow, binReader.ReadBytes(cnt));
                            UpdateRow(codeRow);
                            // Testing mode is turned off only when a non-empty code block was
                            // imported.
                            if (cnt > 0) SetTestingMode(false);
                        }
                    }
                    finally
                    {
                        // The file is closed even when parsing or saving throws, before the outer
                        // handler reports the error.
                        if (fs != null) fs.Close();
                    }
                    ReloadTreeData(reportTree);
                }
            }
            catch (Exception)
            {
                        ShowErrorMessage("Không thể cài đặt file");
                        ReloadTreeData(reportTree);
            }
            
        }
        
        void ShowContextMenu(Object sender, EventArgs e)
        {
            try
            {
                // The menu opens just under the button's bottom-left corner, converted to screen
                // coordinates; any exception while showing it is ignored.
                contextMenu.Show(MenuButton.PointToScreen(new Point(0, MenuButton.Height)));
            }
            catch{};
        }

        void HandleUnusedClick(object sender, EventArgs e)
        {
        }

        void RefreshToday(Object sender, EventArgs e)
        {            
            // Both bounds come from the database's date, not the local clock, so the filter
            // matches the server's day.
            DateTime ft = GetDbDate(GetDatabase());
            ApplyDateFilter(ft, ft);

        }

        void ApplyDateFilter(DateTime fd, DateTime td)
        {
            if (controlsByRow == null) return;
            foreach (DataRow j in controlsByRow.Keys)
            {
                INo1Control i = controlsByRow[j];
                if (!(i is No1DatePicker)) continue;
                if ((j["NAME"]).ToString() == "@FromDate") SetControlEditValue(i, fd);
                if ((j["NAME"]).ToString() == "@ToDate") SetControlEditValue(i, td);
            }
        }
        void OnYesterdayClick(object sender, EventArgs e)
        {
            DateTime toDate;
            // Both bounds are set to one day before the database date, so the filter covers that
            // single day: if the database date is day D, both pickers receive day D minus 1.
            DateTime fromDate = (toDate = GetDbDate(GetDatabase()).AddDays(-1));
            ApplyDateFilter(fromDate, toDate);
        }
    }
}
