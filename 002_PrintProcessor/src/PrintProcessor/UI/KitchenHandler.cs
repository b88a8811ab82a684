/*
 * Prints an order's not-yet-printed lines to the kitchen, bar and other printers in answer to a
 * GET request. The order id and user come from the query, and the print flags and printer names
 * come from request headers. Category filters are built and, unless separate printing is asked
 * for, merged when they share a printer. Each filter's unprinted lines (DAIN = 0) are grouped by
 * item and note and sent as a report, with an optional copy to the counter printer. The order's
 * print count is then raised, the printed lines are marked DAIN = 30, and the reply is OK or
 * NOTHING.
 */
using ElleTix.Db;
using ElleTix.PluginHelper;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using DbMapping;
using PrintProcessor.CLASSES;
using ElleTix.Utils;
using DorviZo.PrinterService;

namespace PrintProcessor.UI
{
    class KitchenHandler : IHandler
    {
        public void OnGet(OutputHelper p, Queries query)
        {
            string tDonHangId = query.GetValue("TDONHANGID");
            string suser = query.GetValue("USER");

            #region Cac header se duoc set tu web page, hoac websocket
            // A flag is true only when its header is exactly "1", so a missing header or any other
            // value turns that output off.
            bool inBep = p.GetHeader("INBEP") == "1";
            bool inBar = p.GetHeader("INBAR") == "1";
            bool inKhac = p.GetHeader("INKHAC") == "1";
            bool inRieng = p.GetHeader("INRIENG") == "1";
            bool inTemTaiQuay = p.GetHeader("INTHEMTAIQUAY") == "1";

            string printerBep = p.GetHeader("MAYINBEP");
            string printerBar = p.GetHeader("MAYINBAR");
            string printerKhac = p.GetHeader("MAYINKHAC");
            string printerTaiQuay = p.GetHeader("MAYINTAIQUAY");
            #endregion

            // Points the static configuration of each helper library at this one connection before
            // any query or row object below is used.
            Database db = Utils.Db;
            ElleTix.Sys.Config.Db = db;
            DbConfig.Database = db;
            DbMapping.SystemConfig.Db = db;
            // Group printing is on only when the SCONFIG value equals exactly 1.
            bool inTheoNhomNguoi = db.GetFirstFieldInt("SELECT INTVALUE FROM SCONFIG WHERE NAME = 'SuDungChucNangInBepTheoGroup'") == 1;

            #region
            List<Item> items = new List<Item>();
            // Each Item pairs a printer, a caption and a SQL filter: LADOAN 30 for food, null or 0
            // for drinks and 60 for other, and every filter skips zero quantities.
            if (inBep)
                items.Add(new Item(printerBep, "đồ ăn", "(LADOAN = 30 AND SOLUONG <> 0)"));
            if (inBar)
                items.Add(new Item(printerBar, "đồ uống", "((LADOAN IS NULL OR LADOAN = 0) AND SOLUONG <> 0)"));
            if (inKhac)
                items.Add(new Item(printerKhac, "đồ khác", "(LADOAN = 60 AND SOLUONG <> 0)"));

            //Cac may in nao cung chung mot loai thi nhom lai
            //Neu cho phep in rieng, thi khong nho mot loai nao het
            Dictionary<String, Item> dicItems = new Dictionary<string, Item>();
            // Keys are lower-cased printer names, so "P1" and "p1" merge. For example, with bar
            // and other both on P1, the bar Item is stored and then mutated to caption "đồ uống,
            // đồ khác" with both filters joined by OR. When inRieng is set the dictionary stays
            // empty.
            if (!inRieng)
                foreach (Item item in items)
                {
                    if (dicItems.ContainsKey(item.PrinterName.ToLower()))
                    {
                        Item a = dicItems[item.PrinterName.ToLower()];

                        a.CaptionName += ", " + item.CaptionName;
                        a.WhereStr += " OR " + item.WhereStr;
                    }
                    else
                    {
                        dicItems.Add(item.PrinterName.ToLower(), item);
                    }
                }
            #endregion

            #region General Report's Data
            List<Item> itemsToPrint = new List<Item>();
            if (inRieng)
            {
                // Separate printing keeps one report per category, even when two categories use
                // the same printer.
                itemsToPrint = items;
            }
            else
            {
                foreach (var v in dicItems.Values)
                    itemsToPrint.Add(v);
            }

            // Doubling single quotes keeps the id inside the SQL literal; if no order is found,
            // nothing is printed or updated.
            DataRow row = db.GetFirstRow("SELECT * FROM TDONHANG WHERE ID = '" + tDonHangId.Replace("'", "''") + "'");
            if (row == null)
            {
                p.write("CHƯA IN ĐƯỢC, MỜI BẠN THOÁT RA VÀ THỬ LẠI");
                return;
            }
            string sban = db.GetFirstField("SELECT NAME FROM DBAN WHERE ID = '" + row["DBANID"].ToString() + "'").ToString();
            // The table's GROUPINDEX selects its sibling tables below.
            int groupIDOfBan = db.GetFirstFieldInt("SELECT GROUPINDEX FROM DBAN WHERE ID = '" + row["DBANID"].ToString() + "'");

            bool alreadyPrinted = false;
            string printedWhere = "";
            string strWhere = "TINCHEBIEN.TDONHANGID = '" + tDonHangId.Replace("'", "''") + "'";
            if (inTheoNhomNguoi)
            {
                //Neu tinh nang In theo nhom duoc khoi dong, thi lay them danh sach don hang mo tren cac ban ma thuoc cung Nhom, ngoai tru ban hien tai
                DataTable tbl =
                    db.GetTable("SELECT TDONHANG.ID FROM TDONHANG INNER JOIN DBAN ON TDONHANG.DBANID = DBAN.ID "
                    + "AND USERTHANHTOANID IS NULL AND (DATHANHTOAN IS NULL OR DATHANHTOAN = 0) AND GROUPINDEX = " + groupIDOfBan
                    + " AND DBAN.ID <> '" + row["DBANID"].ToString() + "'");
                // Adds an OR term for each open, unpaid order on another table in the same group.
                // The wrapping parentheses that follow make the later AND conditions apply to the
                // whole chain.
                foreach (DataRow drow in tbl.Rows)
                    strWhere += " OR TINCHEBIEN.TDONHANGID = '" + drow["ID"].ToString() + "'";
                strWhere = "(" + strWhere + ")";
            }

            foreach (Item item in itemsToPrint)
            {
                // TINCHEBIEN and DMATHANG both have DDONVITINHID (Firebird refuses the bare name): the unit is the item's.
                String sqlReport = @"SELECT DMATHANG.NAME, TINCHEBIEN.NOTE, SUM(TINCHEBIEN.SOLUONG) AS SOLUONG, (SELECT NAME FROM DDONVITINH WHERE ID = DMATHANG.DDONVITINHID) AS DVT "
                    + "FROM TINCHEBIEN INNER JOIN DMATHANG ON DMATHANG.ID = TINCHEBIEN.DMATHANGID INNER JOIN DNHOMMATHANG ON DNHOMMATHANG.ID = DMATHANG.DNHOMMATHANGID "
                    + "WHERE " + strWhere + " AND TINCHEBIEN.DAIN = 0 AND (" + item.WhereStr + ") "
                    + "GROUP BY DMATHANG.NAME, TINCHEBIEN.NOTE, DMATHANG.DDONVITINHID";
                // Grouping sums the quantity of each item and note pair across all matched orders.
                DataTable tbl = db.GetTable(sqlReport);
                if (tbl.Rows.Count > 0)
                {
                    Dictionary<string, object> ht = new Dictionary<string, object>();
                    ht.Add("TenBan", sban);
                    ht.Add("So", row["SO"].ToString());
                    // The shown print number is the stored LANIN plus one, the same value saved
                    // after printing.
                    ht.Add("LanIn", ElleTix.Utils.ConvertTo.Int(row["LANIN"]) + 1);
                    ht.Add("GuiBoi", suser);
                    ht.Add("ThoiGianIn", db.DbDateTime);
                    alreadyPrinted = true;
                    // Only filters that returned rows are collected, so the update below marks
                    // only the categories actually sent.
                    printedWhere += (printedWhere == "" ? "" : " OR ") + "(" + item.WhereStr + ")";

                    ReportingCommunicator.PrintReport(sqlReport, "SCONFIG", "BLOBVALUE",
                        "e5267a03-0a8c-4caa-bbcc-3be1d0369ab6", "In xuống bếp/bar", ht, item.PrinterName); //Danh sach mon in

                    // Errors from the counter copy are swallowed, while errors from the main print
                    // propagate and stop the handler before any update.
                    if (inTemTaiQuay)
                    {
                        //Neu may in tem bi loi thi khong Crash ngay, ta se bat exception va nuot di de co the chay tiep chuong trinh
                        try
                        {
                            ReportingCommunicator.PrintReport(sqlReport, "SCONFIG", "BLOBVALUE",
                                "e5267a03-0a8c-4caa-bbcc-3be1d0369ab6", "In xuống bếp/bar", ht, printerTaiQuay);
                        }
                        catch { }
                    }
                }
            }
            #endregion

            #region Update TDONHANG because we printed it
            if (alreadyPrinted)
            {
                // f1 supplies the current LANIN, and f2 is written back with LANIN raised by one.
                TDONHANGRow f1 = new TDONHANGRow(tDonHangId);
                TDONHANGRow f2 = new TDONHANGRow(tDonHangId);

                f2.LANIN = f1.LANIN + 1;
                f2.Update();
                // Marks every line of the matched orders whose item fits a printed filter, so the
                // next request skips them through DAIN = 0.
                db.ExecSql("UPDATE TINCHEBIEN SET DAIN = 30 WHERE " + strWhere
                    + " AND EXISTS (SELECT 1 FROM DMATHANG INNER JOIN DNHOMMATHANG ON DNHOMMATHANG.ID = DMATHANG.DNHOMMATHANGID "
                    + "WHERE DMATHANG.ID = TINCHEBIEN.DMATHANGID AND (" + printedWhere + "))");
                p.write("OK");
            }
            else
                p.write("NOTHING");
            #endregion
        }

        /// <summary>
        /// Appends a timestamped line to a fixed file path and ignores any failure while writing.
        /// </summary>
        private void Log(String p)
        {
            try
            {
                File.AppendAllText("E:\\print.log.txt", DateTime.Now.ToString("dd/MM/yyy HH:mm:ss") + ": " + p + Environment.NewLine);
            }
            catch { }
        }

        /// <summary>
        /// POST requests produce no output.
        /// </summary>
        public void OnPost(OutputHelper p, Queries query, Queries postData)
        {
        }
    }
}
