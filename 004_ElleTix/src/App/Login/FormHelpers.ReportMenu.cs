using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Sys;

namespace App.Login
{
    internal partial class FormHelpers
    {
        // Bo sung cau hinh so file sao luu va luu vet lich su thao tac
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SeedConfigRows()
        {
            string sqlCommand;

            // Each insert uses a fixed ID, so running it again against the same table inserts a
            // row with an ID that already exists.
            sqlCommand = "INSERT INTO SCONFIG\r\n(\r\n\tID,\r\n\tNAME,\r\n\tNOTE,\r\n\tSTATUS,\r\n\tUSERMODIFIEDID,\r\n\tTIMEMODIFIED,\r\n\tTIMECREATED,\r\n\tSORTORDER,\r\n\tUSERCREATEDID,\r\n\tTEXTVALUE,\r\n\tDATETIMEVALUE,\r\n\tINTVALUE,\r\n\tDECIMALVALUE,\r\n\tDATATYPE,\r\n\tBLOBVALUE,\r\n\tCAPTION,\r\n\tITEMTYPE,\r\n\tSIMAGEID,\r\n\tMOREDETAIL,\r\n\tCONTROLTYPE,\r\n\tREFTABLEID,\r\n\tOTHERCONFIG,\r\n\tSCONFIGGROUPID,\r\n\tTAB,\r\n\tSOCOT,\r\n\tHEADER,\r\n\tFOOTER,\r\n\tSHOWONREPORT,\r\n\tPARENTID\r\n) VALUES (\r\n\t'645f7585-1376-466e-9561-cd50761ebdd0', --ID\r\n\t'SoFileSaoLuu', --NAME\r\n\t'', --NOTE\r\n\t30, --STATUS\r\n\tNULL, --USERMODIFIEDID\r\n\tNULL, --TIMEMODIFIED\r\n\t'2018/09 /14 14:03:02', --TIMECREATED\r\n\t16, --SORTORDER\r\n\t'4f1466a0-0756-4ba9-afa8-053b96ca7569', --USERCREATEDID\r\n\t'', --TEXTVALUE\r\n\tNULL, --DATETIMEVALUE\r\n\t10, --INTVALUE\r\n\t0, --DECIMALVALUE\r\n\t3, --DATATYPE\r\n\tNULL, --BLOBVALUE\r\n\t'Số file sao lưu', --CAPTION\r\n\tNULL, --ITEMTYPE\r\n\tNULL, --SIMAGEID\r\n\t'', --MOREDETAIL\r\n\t3, --CONTROLTYPE\r\n\tNULL, --REFTABLEID\r\n\t'', --OTHERCONFIG\r\n\t'ee5337fd-3d1c-4506-9779-d0ca8f7de570', --SCONFIGGROUPID\r\n\t0, --TAB\r\n\t1, --SOCOT\r\n\t'', --HEADER\r\n\t'', --FOOTER\r\n\t0, --SHOWONREPORT\r\n\tNULL --PARENTID\r\n)\r\n";
            // The three rows share one config group and take sort orders 16, 17 and 18, which
            // keeps them together and in this order.
            ExecuteSql(Config.Db, sqlCommand);

            sqlCommand = "INSERT INTO SCONFIG\r\n(\r\n\tID,\r\n\tNAME,\r\n\tNOTE,\r\n\tSTATUS,\r\n\tUSERMODIFIEDID,\r\n\tTIMEMODIFIED,\r\n\tTIMECREATED,\r\n\tSORTORDER,\r\n\tUSERCREATEDID,\r\n\tTEXTVALUE,\r\n\tDATETIMEVALUE,\r\n\tINTVALUE,\r\n\tDECIMALVALUE,\r\n\tDATATYPE,\r\n\tBLOBVALUE,\r\n\tCAPTION,\r\n\tITEMTYPE,\r\n\tSIMAGEID,\r\n\tMOREDETAIL,\r\n\tCONTROLTYPE,\r\n\tREFTABLEID,\r\n\tOTHERCONFIG,\r\n\tSCONFIGGROUPID,\r\n\tTAB,\r\n\tSOCOT,\r\n\tHEADER,\r\n\tFOOTER,\r\n\tSHOWONREPORT,\r\n\tPARENTID\r\n) VALUES (\r\n\t'45dc9ef7-4fe4-417a-9bd4-a9a87e579370', --ID\r\n\t'LuuVetLichSuThaoTac', --NAME\r\n\t'', --NOTE\r\n\t30, --STATUS\r\n\tNULL, --USERMODIFIEDID\r\n\tNULL, --TIMEMODIFIED\r\n\t'2018/09 /14 14:03:18', --TIMECREATED\r\n\t17, --SORTORDER\r\n\t'4f1466a0-0756-4ba9-afa8-053b96ca7569', --USERCREATEDID\r\n\t'', --TEXTVALUE\r\n\tNULL, --DATETIMEVALUE\r\n\t30, --INTVALUE\r\n\t0, --DECIMALVALUE\r\n\t3, --DATATYPE\r\n\tNULL, --BLOBVALUE\r\n\t'Lưu vết lịch sử thao tác', --CAPTION\r\n\tNULL, --ITEMTYPE\r\n\tNULL, --SIMAGEID\r\n\t'', --MOREDETAIL\r\n\t9, --CONTROLTYPE\r\n\tNULL, --REFTABLEID\r\n\t'', --OTHERCONFIG\r\n\t'ee5337fd-3d1c-4506-9779-d0ca8f7de570', --SCONFIGGROUPID\r\n\t0, --TAB\r\n\t1, --SOCOT\r\n\t'', --HEADER\r\n\t'', --FOOTER\r\n\t0, --SHOWONREPORT\r\n\tNULL --PARENTID\r\n)\r\n";
            ExecuteSql(Config.Db, sqlCommand);

            sqlCommand = "INSERT INTO SCONFIG\r\n(\r\n\tID,\r\n\tNAME,\r\n\tNOTE,\r\n\tSTATUS,\r\n\tUSERMODIFIEDID,\r\n\tTIMEMODIFIED,\r\n\tTIMECREATED,\r\n\tSORTORDER,\r\n\tUSERCREATEDID,\r\n\tTEXTVALUE,\r\n\tDATETIMEVALUE,\r\n\tINTVALUE,\r\n\tDECIMALVALUE,\r\n\tDATATYPE,\r\n\tBLOBVALUE,\r\n\tCAPTION,\r\n\tITEMTYPE,\r\n\tSIMAGEID,\r\n\tMOREDETAIL,\r\n\tCONTROLTYPE,\r\n\tREFTABLEID,\r\n\tOTHERCONFIG,\r\n\tSCONFIGGROUPID,\r\n\tTAB,\r\n\tSOCOT,\r\n\tHEADER,\r\n\tFOOTER,\r\n\tSHOWONREPORT,\r\n\tPARENTID\r\n) VALUES (\r\n\t'8aa73e34-d554-4f0c-8eb7-e4d3de3a0286', --ID\r\n\t'SoNgayLuuVet', --NAME\r\n\t'', --NOTE\r\n\t30, --STATUS\r\n\tNULL, --USERMODIFIEDID\r\n\tNULL, --TIMEMODIFIED\r\n\t'2018/09 /14 14:03:34', --TIMECREATED\r\n\t18, --SORTORDER\r\n\t'4f1466a0-0756-4ba9-afa8-053b96ca7569', --USERCREATEDID\r\n\t'', --TEXTVALUE\r\n\tNULL, --DATETIMEVALUE\r\n\t60, --INTVALUE\r\n\t0, --DECIMALVALUE\r\n\t3, --DATATYPE\r\n\tNULL, --BLOBVALUE\r\n\t'Số ngày lưu vết', --CAPTION\r\n\tNULL, --ITEMTYPE\r\n\tNULL, --SIMAGEID\r\n\t'', --MOREDETAIL\r\n\t3, --CONTROLTYPE\r\n\tNULL, --REFTABLEID\r\n\t'', --OTHERCONFIG\r\n\t'ee5337fd-3d1c-4506-9779-d0ca8f7de570', --SCONFIGGROUPID\r\n\t0, --TAB\r\n\t1, --SOCOT\r\n\t'', --HEADER\r\n\t'', --FOOTER\r\n\t0, --SHOWONREPORT\r\n\tNULL --PARENTID\r\n)\r\n";
            ExecuteSql(Config.Db, sqlCommand);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildReportMenu()
        {
            MaxLevel = (int) GetSystemObjectByName("9999", "MODE");

            // Filter Table 
            DataTable dtMENU = (DataTable) GetTableByName(Config.Db, "SELECT * FROM SMENU WHERE TOOLBAR = 30 ORDER BY TOOLBARINDEX");
            int liPos = 0;

            // Add VIEWONMOBI when the table lacks it, so that SMENURow can read that column from
            // every row.
            if (dtMENU.Columns["VIEWONMOBI"] == null)
                dtMENU.Columns.Add("VIEWONMOBI", typeof(int));

            foreach (DataRow r in dtMENU.Rows)
            {
                var i = new DbMapping.SMENURow(r);
                // liPos increases only for items that are created, so the positions stay
                // consecutive with no gaps.
                if (HasNextItem(i))
                    CreateMenuItem(i, liPos++);
            }

            // Reset ItemIndex before the menu load so that numbering starts again from 1.
            ItemIndex = 1;

            ImageCache = new Dictionary<string, Image>();

            LoadToControl(GetMenu(MiraRix.MainForm), DbMapping.Tables.SMENU.ToString(), false, false,
                new UiUtils.OnUpdateControlHandler(CreateMenuItem), new CustomLoadDataHandler(OnMenuDataLoading), true);

            ToolStripItem j = null;

            // Hide a separator that directly follows another visible separator; j tracks the last
            // visible item, so two separators in a row collapse to one.
            foreach (ToolStripItem m in (IEnumerable) GetToolStripItems(MiraRix.MainForm.Toolbar))
            {
                // An separator dung ngay sau mot separator khac
                if (m is ToolStripSeparator && IsItemAvailable(m) && j is ToolStripSeparator)
                    SetItemVisible(m, false);

                // Only visible items update j, so a hidden item between two separators does not
                // stop the second one from being hidden.
                if (IsItemAvailable(m))
                    j = m;
            }

            // Filter the entries of this list first so that the separator pass below sees the
            // final visibility of each item.
            foreach (ToolStripItem m in (IEnumerable) GetToolStripItems(MiraRix.MainForm.Menu))
                FilterMenuItems(m as ToolStripMenuItem);

            // Reset j so the separator check on this second item list does not carry over the last
            // item from the first list.
            j = null;

            foreach (ToolStripItem m in (IEnumerable) GetToolStripItems(MiraRix.MainForm.Menu))
            {
                // An separator dung ngay sau mot separator khac
                if (m is ToolStripSeparator && IsItemAvailable(m) && j is ToolStripSeparator)
                    SetItemVisible(m, false);

                if (IsItemAvailable(m))
                    j = m;
            }

            if (CanViewItem(DbMapping.Functions.Báocáo))
            {
                pendingState = new ToolStripMenuItem("&BÁO CÁO");
                SetToolStripItemName(pendingState, "BaoCao");
                // Insert the reports menu just before the last item of the menu strip: with five
                // items it goes at index 4, ahead of the fifth.
                InsertToolStripItem(GetToolStripItems(GetMenu(MiraRix.MainForm)),
                    GetArrangedElementCount(GetToolStripItems(GetMenu(MiraRix.MainForm))) - 1, pendingState);

                // Each SREPORT row is passed to CreateReportMenuItem, which adds it under
                // pendingState, so pendingState must be set before this load runs.
                LoadToControl(null, DbMapping.Tables.SREPORT.ToString(), false, false,
                    new UiUtils.OnUpdateControlHandler(CreateReportMenuItem), null, false);

                // An menu bao cao neu khong co bao cao nao
                if (GetArrangedElementCount(GetDropDownItems(pendingState)) == 0)
                    SetItemVisible(pendingState, false);
            }

            NotifyMiraRix(MiraRix.MainForm);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private object CreateReportMenuItem(Control c, object e, int g, DataRow i)
        {
            ToolStripItem m;

            var r = new SREPORTRow(i);

            // Item type 2 becomes a separator with no name, tag or click handler.
            if (GetReportItemType(r) == 2)
            {
                m = new ToolStripSeparator();
            }
            else
            {
                m = new ToolStripMenuItem((string) GetReportName(r));
                // The item name is the report ID with its dashes removed.
                SetToolStripItemName(m, ReplaceText(GetReportId(r), "-", ""));

                // Only type 0 entries get an icon and a click handler; other non-separator types
                // remain as labels or submenu parents.
                if (GetReportItemType(r) == 0)
                {
                    SetToolStripItemImage(m, GetImageById(GetReportImageId(r)));
                    AddToolStripItemClick(m, new EventHandler(OnReportMenuItemClick));
                }

                // The row is stored in the tag because OnReportMenuItemClick reads the report name
                // and ID back from it.
                SetToolStripItemTag(m, r);
            }

            // With no parent item the entry goes directly under the reports menu; otherwise it is
            // nested under the given parent item.
            if (e == null)
            {
                AddToolStripItem(GetDropDownItems(pendingState), m);
            }
            else
            {
                AddToolStripItem(GetDropDownItems(e as ToolStripMenuItem), m);
            }

            return m;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReportMenuItemClick(object c, EventArgs e)
        {
            // Separators have no click handler, so only items whose tag holds an SREPORTRow reach
            // this point.
            var g = GetToolStripItemTag(c as ToolStripMenuItem) as SREPORTRow;
            OpenReportForUser(GetReportName(g), GetReportId(g), null);
        }
    }
}
