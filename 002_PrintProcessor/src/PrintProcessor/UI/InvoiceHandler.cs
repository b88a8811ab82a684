/*
 * Prints an order's bill through the reporting plugin. OnGet takes a default printer from a
 * request header, and the order id, user id and preview flag from the query. PrintInvoice then
 * picks the printer and template from the order's area, updates the order's print fields, fills a
 * parameter dictionary and sends one print request per copy. An order with a non-empty NHOMGUID
 * prints one combined bill for all orders sharing that value, using a template found by name. The
 * response body is OK, or a message when no template is set up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ElleTix.Db;

namespace PrintProcessor.UI
{
    class InvoiceHandler : IHandler
    {
        /// <summary>
        /// OnGet sets this for each request and PrintInvoice may override it, so it holds the
        /// printer for the call in progress.
        /// </summary>
        private string mayInHoaDon;
        public void OnGet(OutputHelper p, Queries query)
        {
            mayInHoaDon = p.GetHeader("MAYINHOADON");
            string tDonHangId = query.GetValue("TDONHANGID");
            string sUserId = query.GetValue("SUSERID");
            // Only the exact value "1" after trimming turns preview on; any other value, or a
            // missing key, prints normally.
            bool preview = query.GetValue("PREVIEW").Trim() == "1";

            PrintInvoice(p, tDonHangId, sUserId, preview);
        }

        public void OnPost(OutputHelper p, Queries query, Queries postData)
        {
        }

        private void PrintInvoice(OutputHelper p, string TDONHANGID, string sUserID, bool preview)
        {
            // Utils.Db builds a new Database on every read, so it is read once here and that one
            // instance is given to all the static holders.
            ElleTix.Db.Database db = Utils.Db;
            ElleTix.Sys.Config.Db = db;
            ElleTix.Db.DbConfig.Database = db;
            DbMapping.SystemConfig.Db = db;

            Dictionary<string, object> ht = new Dictionary<string, object>();
            DbMapping.TDONHANGRow drDonHang = new DbMapping.TDONHANGRow(TDONHANGID);
            DbMapping.DBANRow drBan = new DbMapping.DBANRow(drDonHang.DBANID);
            DbMapping.DKHUVUCRow drKhuVuc = new DbMapping.DKHUVUCRow(drBan.DKHUVUCID);

            // Order of choice: an area printer replaces the header printer. The template comes
            // from the area, or else from the DMAUBAOCAO row matching the fixed flags. If neither
            // gives one, the request ends with a message.
            if (drKhuVuc.MAYIN.Length > 0)
            {
                mayInHoaDon = drKhuVuc.MAYIN;
            }

            string mauBaoCaoInHoaDon = "";
            if (drKhuVuc.DMAUBAOCAOID.Length > 0)
            {
                mauBaoCaoInHoaDon = drKhuVuc.DMAUBAOCAOID;
            }

            if (mauBaoCaoInHoaDon.Length == 0)
            {
                mauBaoCaoInHoaDon = db.GetFirstFieldString("SELECT ID FROM DMAUBAOCAO WHERE LAMAUHOADON = 30 AND MACDINH = 30");
            }

            if (mauBaoCaoInHoaDon.Length == 0)
            {
                p.write("Chưa thiết lập mẫu in hóa đơn");
                return;
            }
            
            // The row is loaded again before its fields change, and again after Update, so the
            // parameters below come from a fresh read.
            drDonHang = new DbMapping.TDONHANGRow(TDONHANGID);
            // A real print increments LANINBILL, so the @LanIn passed later already counts this
            // print. A preview sets DAINPHIEUINTHU instead and leaves the count unchanged.
            if (!preview)
            {
                drDonHang.LANINBILL = drDonHang.LANINBILL + 1;
            }
            else
            {
                drDonHang.DAINPHIEUINTHU = 30;
            }

            drDonHang.Update();

            drDonHang = new DbMapping.TDONHANGRow(TDONHANGID);
            ht.Add("@LoiCamOn", DbMapping.SystemConfig.LoiCamOn);
            ht.Add("@InThu", preview);


            DateTime bd = drDonHang.BATDAU;
            DateTime kt = drDonHang.KETTHUC;

            // Only the hour and minute are kept, on a fixed day, and an end earlier than the start
            // counts as the next day: 22:30 to 01:15 gives 2 hours 45 minutes.
            bd = new DateTime(1900, 1, 1, bd.Hour, bd.Minute, 0);
            kt = new DateTime(1900, 1, 1, kt.Hour, kt.Minute, 0);

            if (kt < bd) kt = kt.AddDays(1);
            TimeSpan ts = kt - bd;

            int lanInBill = DbMapping.SystemConfig.SoLanIn;
            // The copy count comes from configuration and is limited to 1 to 3; zero, negatives
            // and values above 3 all print one copy.
            if (lanInBill <= 0 || lanInBill > 3) lanInBill = 1;
            // An empty NHOMGUID means a single order, whose own fields fill the parameters and
            // whose lines fill the detail query.
            if (drDonHang.NHOMGUID.Length == 0)
            {
                ht.Add("@Ngay", drDonHang.NGAY);
                ht.Add("@SoOrder", drDonHang.SOORDER);
                ht.Add("@LuotKhach", drDonHang.SO);
                ht.Add("@TenBan", new DbMapping.DBANRow(drDonHang.DBANID).NAME);
                ht.Add("@TongThoiGianGio", ts.Days * 24 + ts.Hours);
                ht.Add("@TongThoiGianPhut", ts.Minutes);
                ht.Add("@TuNgay", drDonHang.BATDAU);
                ht.Add("@SoKhach", drDonHang.SOKHACH);
                ht.Add("@DenNgay", drDonHang.KETTHUC);
                ht.Add("@TienBan", drDonHang.TIENBAN);
                ht.Add("@TienNuoc", drDonHang.TIENNUOC);
                ht.Add("@NhanVien", drDonHang.CNHANVIENID.Length == 0 ? "" : new DbMapping.CNHANVIENRow(drDonHang.CNHANVIENID).NAME);
                ht.Add("@KhachHang", drDonHang.DKHACHHANGID.Length == 0 ? "" : new DbMapping.DKHACHHANGRow(drDonHang.DKHACHHANGID).NAME);
                ht.Add("@GiamGia", drDonHang.TILEGIAMGIADOUONG);
                ht.Add("@GiamGiaGio", drDonHang.TILEGIAMGIA);
                ht.Add("@TongGiamGiaGio", drDonHang.TONGGIAMGIADOUONG);
                ht.Add("@TienGiamGia", drDonHang.TONGGIAMGIA);
                ht.Add("@TongCong", drDonHang.TONGCONG);
                ht.Add("@LanIn", drDonHang.LANINBILL);
                ht.Add("@TiLePhiDichVu", drDonHang.TILEPHIDICHVU);
                ht.Add("@PhiDichVu", drDonHang.PHIDICHVU);
                ht.Add("@TiLeThue", drDonHang.TILETHUE);
                ht.Add("@TongThue", drDonHang.TONGTHUE);
                ht.Add("@DonGia", drDonHang.DONGIAGIO);
                ht.Add("@KhachDua", drDonHang.KHACHDUA);
                ht.Add("@TraLai", drDonHang.TRALAI);
                // When the order records no paying user, the cashier name falls back to the
                // currently configured user.
                if (drDonHang.USERTHANHTOANID.Length == 0)
                    ht.Add("@ThuNgan", new DbMapping.SUSERRow(ElleTix.Db.DbConfig.UserID).NAME);
                else
                    ht.Add("@ThuNgan", new DbMapping.SUSERRow(drDonHang.USERTHANHTOANID).NAME);
                // The order id is embedded in the SQL text with each single quote doubled.
                string sqlReport = "SELECT TENHANG, SOLUONG, TILEGIAMGIA, DONGIA, (SELECT DDONVITINH.NAME FROM DDONVITINH INNER JOIN DMATHANG ON DMATHANG.DDONVITINHID = DDONVITINH.ID WHERE DMATHANGID = DMATHANG.ID) AS DVT, THANHTIEN, NOTE "
                    + "FROM TDONHANGCHITIET WHERE STATUS = 30 AND TDONHANGID = '" + TDONHANGID.Replace("'", "''") + "'";
                // Each copy is a separate print request with the same query, template id and
                // parameters.
                for (int i = 0; i < lanInBill; i++)
                {
                    // The template is the DMAUBAOCAO row (the first commit named Tables.SUSER, which has no BLOBVALUE).
                    DorviZo.PrinterService.ReportingCommunicator.PrintReport(sqlReport, DbMapping.Tables.DMAUBAOCAO.ToString(), DbMapping.DMAUBAOCAOInfo.BLOBVALUE.ToString(),
                        mauBaoCaoInHoaDon, "Hóa đơn", ht, mayInHoaDon);
                }
            }
            else
            {
                //Ho tro in bill nhieu phan!
                DbMapping.DMAUBAOCAORow drMauBaoCao = new DbMapping.DMAUBAOCAORow(mauBaoCaoInHoaDon);
                // The group template is looked up by name: the single template's NAME followed by
                // " nhiều bill". If no such row exists, nothing is printed.
                string sqlGetInfo = "SELECT * FROM DMAUBAOCAO WHERE NAME = '" + drMauBaoCao.NAME.Replace("'", "''") + " nhiều bill'";
                DataRow r = db.GetFirstRow(sqlGetInfo);
                if (r == null)
                {
                    p.write("Chưa cấu hình in nhiều bill");
                    return;
                }
                // TIENBAN, TIENNUOC and TONGCONG in the parameters come from these sums over all
                // orders sharing NHOMGUID. They are read through a TDONHANGRow built from the
                // summed row.
                string sqlGetAggregates = "SELECT SUM(TIENNUOC) AS TIENNUOC, SUM(TIENBAN) AS TIENBAN, SUM(TONGGIAMGIA) AS TONGGIAMGIA, SUM(TONGCONG) AS TONGCONG, SUM(PHIDICHVU) AS PHIDICHVU, SUM(TONGTHUE) AS TONGTHUE "
                    + "FROM TDONHANG WHERE STATUS = 30 AND NHOMGUID = '" + drDonHang.NHOMGUID + "'";
                DataRow r1 = db.GetFirstRow(sqlGetAggregates);
                DbMapping.TDONHANGRow drDu = new DbMapping.TDONHANGRow(r1);

                ht.Add("@KhachHang", drDonHang.DKHACHHANGID.Length == 0 ? "" : new DbMapping.DKHACHHANGRow(drDonHang.DKHACHHANGID).NAME);
                ht.Add("@TienBan", drDu.TIENBAN);
                ht.Add("@TienNuoc", drDu.TIENNUOC);
                ht.Add("@GiamGia", drDonHang.TILEGIAMGIADOUONG);
                ht.Add("@GiamGiaGio", drDonHang.TILEGIAMGIA);
                ht.Add("@TongGiamGiaGio", drDonHang.TONGGIAMGIADOUONG);
                ht.Add("@TienGiamGia", drDonHang.TONGGIAMGIA);
                ht.Add("@PhiDichVu", drDonHang.PHIDICHVU);
                ht.Add("@TongThue", drDonHang.TONGTHUE);
                // The paid and change amounts come from the first group order that has both set;
                // if no order has them, both parameters are 0.
                string sqlKhachDuaTraLai = "SELECT KHACHDUA, TRALAI FROM TDONHANG WHERE STATUS = 30 AND NHOMGUID = '" + drDonHang.NHOMGUID + "' AND TRALAI IS NOT NULL AND KHACHDUA IS NOT NULL";
                DataRow rThuTien = db.GetFirstRow(sqlKhachDuaTraLai);
                if (rThuTien != null)
                {
                    ht.Add("@KhachDua", ElleTix.Utils.ConvertTo.Decimal(rThuTien[0]));
                    ht.Add("@TraLai", ElleTix.Utils.ConvertTo.Decimal(rThuTien[1]));
                }
                else
                {
                    ht.Add("@KhachDua", 0);
                    ht.Add("@TraLai", 0);
                }
                if (drDonHang.USERTHANHTOANID.Length == 0)
                    ht.Add("@ThuNgan", new DbMapping.SUSERRow(ElleTix.Db.DbConfig.UserID).NAME);
                else
                    ht.Add("@ThuNgan", new DbMapping.SUSERRow(drDonHang.USERTHANHTOANID).NAME);
                ht.Add("@TongCong", drDu.TONGCONG);

                // TDONHANG has a DONGIA too (Firebird refuses the bare name): the price is the line's.
                string sqlReport = "SELECT TENHANG, SOLUONG, TDONHANGCHITIET.NOTE, TDONHANGCHITIET.DONGIA, "
                    + "(SELECT DDONVITINH.NAME FROM DDONVITINH INNER JOIN DMATHANG ON DMATHANG.DDONVITINHID = DDONVITINH.ID WHERE DMATHANGID = DMATHANG.ID) AS DVT, THANHTIEN, "
                    + "datediff(hour, BATDAU, KETTHUC) AS TONGTHOIGIANGIO, mod(datediff(minute, BATDAU, KETTHUC), 60) as TONGTHOIGIANPHUT,"
                    + "TDONHANG.ID, TDONHANG.DONGIAGIO, TIENNUOC, TIENBAN, TONGGIAMGIADOUONG, TONGGIAMGIA, TONGCONG, BATDAU, KETTHUC,"
                    + "(SELECT NAME FROM DBAN WHERE ID = DBANID) AS TENBAN,NGAY, SO "
                    + "FROM TDONHANGCHITIET RIGHT OUTER JOIN TDONHANG ON TDONHANG.ID = TDONHANGCHITIET.TDONHANGID WHERE TDONHANG.STATUS = 30 AND NHOMGUID = '" + drDonHang.NHOMGUID + "'";
                // The query's right outer join keeps group orders that have no detail lines, one
                // row per line or per empty order, each with that order's header columns and a
                // duration computed in SQL. Each copy uses the group template's ID.
                for (int i = 0; i < lanInBill; i++)
                {
                    // The template is the DMAUBAOCAO row (the first commit named Tables.SUSER, which has no BLOBVALUE).
                    DorviZo.PrinterService.ReportingCommunicator.PrintReport(sqlReport, DbMapping.Tables.DMAUBAOCAO.ToString(), DbMapping.DMAUBAOCAOInfo.BLOBVALUE.ToString(),
                        r["ID"].ToString(), "Hóa đơn", ht, mayInHoaDon);
                }
            }
            // This line is reached only after every copy has been sent; the early returns above
            // write their message instead of OK.
            p.write("OK");
        }
    }
}
