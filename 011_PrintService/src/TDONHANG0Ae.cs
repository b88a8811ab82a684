/*
 * Serves sales orders (TDONHANG and its TDONHANGCHITIET lines) for a store: it works out automatic
 * promotion and member discounts, builds kitchen and invoice print data, recalculates hourly
 * charges and reporting prices, checks stock, and moves, merges or cancels orders. Most public
 * entry points get their own Database from Config.Db.Copy() and disconnect it in a finally block,
 * while the static helpers work on a Database passed in by the caller. SQL runs through LayBang,
 * LayGiaTriDau and ThucThi, which bind their extra arguments in order as @p0, @p1 and so on, so
 * each query text must name its parameters that way. Invoice printing fills one DataSet in a fixed
 * order, with the detail table first and then ComboChild, ChiTietGio and LoaiQuy, and the client
 * template or BuildDirectPrintTemplate finds those tables by name. Moving, merging and cancelling
 * first write history rows (TDONHANGGIO, the TDONHANGHUY archive, the activity log) and only then
 * repoint or delete the order's lines.
 */
using DbMapping;
using FastReport;
using FastReport.Format;
using FastReport.Table;
using FirebirdSql.Data.FirebirdClient;
using Newtonsoft.Json;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PrintService
{
    /// <summary>
    /// Instance methods take a JSON string plus the caller's UserInfo and answer with OkResult or
    /// ErrorResult. Public static methods take a Database, or rows already read, from their caller.
    /// </summary>
    public class TDONHANG0Ae
    {
        /// <summary>
        /// Returns the automatic price and discount for one product in one store. The percentage
        /// tiLeGiam is the largest found across product promotions, product-group promotions and
        /// the customer's member group. donGia is the lowest positive fixed price from same-price
        /// promotions. The two CoKhuyenMai flags tell the client which of these sources applied.
        /// </summary>
        public BaseResult TaiKhuyenMaiTheoMatHang(string Data, UserInfo LogUser)
        {
            // This Database belongs to this call alone. The finally block disconnects it even when
            // deserialising Data or a query throws.
            Database Db = ElleTix.Sys.Config.Db.Copy();
            try
            {
                TaiKhuyenMaiTheoMatHangArg arg = JsonConvert.DeserializeObject<TaiKhuyenMaiTheoMatHangArg>(Data);
                string DCUAHANGID = ElleTix.Utils.ConvertTo.String(arg.DCUAHANGID);
                string DKHACHHANGID = ElleTix.Utils.ConvertTo.String(arg.DKHACHHANGID);
                string DMATHANGID = ElleTix.Utils.ConvertTo.String(arg.DMATHANGID);

                DMATHANGRow rMatHang = new DMATHANGRow(DMATHANGID);
                rMatHang.Db = Db;
                // tiLeGiam is only ever raised, never lowered, by the blocks below, so the order
                // of the three promotion kinds does not change the result. For example, a product
                // promotion of 10 and a group promotion of 15 give 15 whichever block runs first.
                decimal donGia = 0;
                decimal tiLeGiam = 0;
                decimal tien = 0;

                int coKhuyenMaiGiamGia = 0;
                int coKhuyenMaiDonGia = 0;

                // When the store's COKHUYENMAITUDONG is 0, GetKhuyenMaiDangSuDung returns an empty
                // table, so every promotion block below is skipped and only the member discount
                // can apply.
                DataTable dtKm = GetKhuyenMaiDangSuDung(Db, DCUAHANGID, LoaiHinhKhuyenMaiIds.GiamGiaTheoSanPham);
                if (dtKm.Rows.Count > 0)
                {
                    // The Rows.Count guard matters here. With no rows, GetWhere would return "()"
                    // and the SQL built from it would be invalid.
                    string where = GetWhere(dtKm);
                    // Takes the largest TILEGIAMGIA among detail rows of the active campaigns that
                    // name this product directly. It replaces tiLeGiam only when it is greater
                    // than the value found so far.
                    decimal v = ConvertTo.Decimal(LayGiaTriDau(Db, "SELECT MAX(TILEGIAMGIA) FROM DDOTKHUYENMAICHITIET WHERE DMATHANGID = @p0 AND " + where, DMATHANGID));
                    if (v > tiLeGiam)
                    {
                        tiLeGiam = v;
                        coKhuyenMaiGiamGia = NoYes.Yes;
                    }
                }

                dtKm = GetKhuyenMaiDangSuDung(Db, DCUAHANGID, LoaiHinhKhuyenMaiIds.GiamGiaTheoNhom);
                if (dtKm.Rows.Count > 0)
                {
                    string where = GetWhere(dtKm);
                    // Same as the product check, but it matches detail rows by the product's
                    // DNHOMMATHANGID, which the subquery reads from DMATHANG, so a discount set
                    // for a whole product group applies to this product.
                    decimal v = ConvertTo.Decimal(LayGiaTriDau(Db, "SELECT MAX(TILEGIAMGIA) FROM DDOTKHUYENMAICHITIET WHERE DNHOMMATHANGID = (SELECT DNHOMMATHANGID FROM DMATHANG WHERE ID = @p0) AND " + where, DMATHANGID));
                    if (v > tiLeGiam)
                    {
                        tiLeGiam = v;
                        coKhuyenMaiGiamGia = NoYes.Yes;
                    }
                }

                dtKm = GetKhuyenMaiDangSuDung(Db, DCUAHANGID, LoaiHinhKhuyenMaiIds.MatHangDongGia);
                if (dtKm.Rows.Count > 0)
                {
                    string where = GetWhere(dtKm);
                    // For same-price campaigns the lowest GIASAUGIAM wins. A value of 0 or less
                    // leaves donGia at 0 and the flag unset, which tells the client there is no
                    // fixed price.
                    decimal v = ConvertTo.Decimal(LayGiaTriDau(Db, "SELECT MIN(GIASAUGIAM) FROM DDOTKHUYENMAICHITIET WHERE DMATHANGID = @p0 AND " + where, DMATHANGID));
                    if (v > 0)
                    {
                        donGia = v;
                        coKhuyenMaiDonGia = NoYes.Yes;
                    }
                }

                // The member discount is looked up only when a customer is given. It competes with
                // the promotion percentages, and the larger value wins.
                if (DKHACHHANGID.Length > 0)
                {
                    ThanhVienArg thanhVienArg = GetGiamGiaThanhVien(Db, DCUAHANGID, DKHACHHANGID, new List<string>() { DMATHANGID });
                    // GetGiamGiaThanhVien returns null when the customer has no group.
                    // GiamGiaMatHang holds a row only when the product's item type has a rate for
                    // that group, and with a single id the only possible row is Rows[0].
                    if (thanhVienArg != null && thanhVienArg.GiamGiaMatHang != null && thanhVienArg.GiamGiaMatHang.Rows.Count > 0)
                    {
                        decimal numTile = ConvertTo.Decimal(thanhVienArg.GiamGiaMatHang.Rows[0]["TILEGIAM"]);
                        if (numTile > tiLeGiam)
                        {
                            tiLeGiam = numTile;
                            coKhuyenMaiGiamGia = NoYes.Yes;
                        }
                    }
                }

                // Keeps one kind of discount. A money amount tien survives only when it is larger
                // than the percentage applied to donGia, and then the percentage is cleared;
                // otherwise tien is reset to 0. For example, tiLeGiam 10 on donGia 50000 is worth
                // 5000.
                if (tien > 0 && tien > ((tiLeGiam * donGia) / 100))
                {
                    tiLeGiam = 0;
                }
                else
                {
                    tien = 0;
                }

                return new OkResult(new KetQuaKhuyenMaiTuDong()
                {
                    donGia = donGia,
                    tiLeGiam = tiLeGiam,
                    tienGiam = tien,
                    CoKhuyenMaiDonGia = coKhuyenMaiDonGia,
                    CoKhuyenMaiGiamGia = coKhuyenMaiGiamGia
                });
            }
            finally
            {
                Db.Disconnect();
            }
        }

        /// <summary>
        /// Returns the DDOTKHUYENMAI campaigns of one promotion type that are active, not stopped
        /// and running right now for the store. The date must fall between TUNGAY and DENNGAY. The
        /// current timestamp must fall between today's date plus TUGIO's hour and minute and
        /// today's date plus DENGIO's hour and minute, so with TUGIO 08:30 and DENGIO 11:00 a
        /// campaign matches only from 08:30 to 11:00 and seconds are ignored.
        /// </summary>
        public static DataTable GetKhuyenMaiDangSuDung(Database Db, string DCUAHANGID, string DLOAIHINHKHUYENMAIID)
        {
            DCUAHANGRow dCuaHang = new DCUAHANGRow(DCUAHANGID);
            dCuaHang.Db = Db;

            // Returns an empty table instead of null, so callers can read Rows.Count without a
            // null check.
            if (dCuaHang.COKHUYENMAITUDONG == 0)
                return new DataTable();

            // The EXISTS clause uses BIN_AND to require that the campaign's APDUNGCUAHANG mask
            // holds every bit of the store's BITCODE. For example, BITCODE 4 with APDUNGCUAHANG 5
            // gives 4 AND 5 = 4 and matches, while APDUNGCUAHANG 3 gives 0 and does not.
            string sql = @"SELECT * FROM DDOTKHUYENMAI 
WHERE STATUS=" + NoYes.Yes + @" AND COALESCE(NGUNGAPDUNG,0)=0 AND DLOAIHINHKHUYENMAIID=@p0
AND CURRENT_DATE BETWEEN TUNGAY AND DENNGAY 
AND CURRENT_TIMESTAMP BETWEEN 
DATEADD(EXTRACT(MINUTE FROM TUGIO) MINUTE TO DATEADD(EXTRACT(HOUR FROM TUGIO) HOUR TO CAST(CURRENT_DATE AS TIMESTAMP)))
AND
DATEADD(EXTRACT(MINUTE FROM DENGIO) MINUTE TO DATEADD(EXTRACT(HOUR FROM DENGIO) HOUR TO CAST(CURRENT_DATE AS TIMESTAMP)))
AND EXISTS (SELECT * FROM DCUAHANG WHERE BIN_AND(BITCODE, APDUNGCUAHANG) = BITCODE AND STATUS=" + Cong.Yes + @" AND ID=@p1)";
            DataTable dt = LayBang(Db, sql, DLOAIHINHKHUYENMAIID, dCuaHang.ID);
            return dt;
        }

        /// <summary>
        /// Lists the default products (DMATHANGMACDINH) for an area, with quantity greater than 0
        /// and a price column chosen by loaiGia. It returns null when the store's COMATHANGMACDINH
        /// is not positive, so callers must test for null.
        /// </summary>
        public static DataTable ThemMatHangMacDinh(Database Db, DCUAHANGRow rowCuaHang, DKHUVUCRow rKhuVuc, int loaiGia)
        {
            if (rowCuaHang.COMATHANGMACDINH > 0)
            {
                // {0} takes the area id and {1} takes loaiGia. The CASE maps loaiGia 2 to 7 onto
                // GIABAN2 to GIABAN7, and any other value, such as 1 or 8, falls back to GIABAN.
                string sql = @"SELECT
                 DMATHANG.CODE, DMATHANG.NAME, DMATHANGID, DDONVITINHID, SOLUONG, DMATHANG.ANH,
            CASE WHEN {1} = 7 THEN GIABAN7
            WHEN {1} = 6 THEN GIABAN6
            WHEN {1} = 5 THEN GIABAN5
            WHEN {1} = 4 THEN GIABAN4
            WHEN {1} = 3 THEN GIABAN3
            WHEN {1} = 2 THEN GIABAN2
            ELSE GIABAN END AS GIABAN, 
            (SELECT NAME FROM DDONVITINH WHERE ID=DDONVITINHID) AS DDONVITINH_NAME,
            (SELECT DLOAIDOID FROM DNHOMMATHANG WHERE ID=DMATHANG.DNHOMMATHANGID) AS DLOAIDOID
            FROM DMATHANGMACDINH
            INNER JOIN DMATHANG ON DMATHANG.ID=DMATHANGMACDINH.DMATHANGID
            WHERE DKHUVUCID='{0}' AND COALESCE(SOLUONG,0)>0";
                DataTable dtMatHang = Db.GetTable(string.Format(sql, rKhuVuc.ID, loaiGia));
                return dtMatHang;
            }
            return null;
        }

        /// <summary>
        /// Returns the member-group discounts for the logged-in user's default store
        /// (LogUser.DefCuaHangId) and for the product ids sent by the client. When the customer has
        /// no group it answers OkResult with a null string, not an error.
        /// </summary>
        public BaseResult LayTiLeGiamGiaTheoThanhVien(string Data, UserInfo LogUser)
        {
            Database Db = ElleTix.Sys.Config.Db.Copy();
            try
            {
                LayTiLeGiamGiaTheoThanhVienArg arg = JsonConvert.DeserializeObject<LayTiLeGiamGiaTheoThanhVienArg>(Data);
                string DKHACHHANGID = ElleTix.Utils.ConvertTo.String(arg.DKHACHHANGID);
                List<string> ids = arg.ids;

                ThanhVienArg result = GetGiamGiaThanhVien(Db, LogUser.DefCuaHangId, DKHACHHANGID, ids);

                if (result != null)
                    return new OkResult(result);
                return new OkResult((string)null);
            }
            finally
            {
                Db.Disconnect();
            }
        }

        /// <summary>
        /// Builds the member discount of a customer. It returns null when the customer has no
        /// DNHOMKHACHHANGID. The group's goods and hours rates are 0 when the group row is missing
        /// or when the store's GOPCHUNGGIAMGIA is not No. The per-product table is added only when
        /// ids are given and the group has at least one positive per-item-type rate.
        /// </summary>
        private ThanhVienArg GetGiamGiaThanhVien(Database Db, string DCUAHANGID, string DKHACHHANGID, List<string> ids)
        {
            DCUAHANGRow dCuaHang = new DCUAHANGRow(DCUAHANGID);
            dCuaHang.Db = Db;

            DKHACHHANGRow dKhachHang = new DKHACHHANGRow(DKHACHHANGID);
            dKhachHang.Db = Db;

            if (dKhachHang.DNHOMKHACHHANGID.Length > 0)
            {
                DNHOMKHACHHANGRow dNhomKhachHang = new DNHOMKHACHHANGRow(dKhachHang.DNHOMKHACHHANGID);
                dNhomKhachHang.Db = Db;

                ThanhVienArg rs = new ThanhVienArg()
                {
                    TiLeGiamGia = dNhomKhachHang.IsNull || dCuaHang.GOPCHUNGGIAMGIA != NoYes.No ? 0 : dNhomKhachHang.TILEGIAMGIATIENHANG,
                    TiLeGiamGiaGio = dNhomKhachHang.IsNull || dCuaHang.GOPCHUNGGIAMGIA != NoYes.No ? 0 : dNhomKhachHang.TILEGIAMGIATIENGIO,
                };
                if (ids != null && ids.Count > 0)
                {
                    // Reads every positive per-item-type rate of the group once. Each product is
                    // then matched against it in memory instead of with one query per rate.
                    var dt = LayBang(Db, "SELECT DLOAIDOID, TILEGIAM FROM DNHOMKHACHLOAIDO WHERE TILEGIAM>0 AND DNHOMKHACHHANGID=@p0", dKhachHang.DNHOMKHACHHANGID);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        DataTable dtGiamGiaMatHang = new DataTable();
                        dtGiamGiaMatHang.Columns.Add("DMATHANGID", typeof(string));
                        dtGiamGiaMatHang.Columns.Add("TILEGIAM", typeof(decimal));

                        // For each product, finds its DLOAIDOID through the product group.
                        // Products whose item type has no rate get no row, so GiamGiaMatHang may
                        // hold fewer rows than ids. When several rates share a type, only the
                        // first selected row is used.
                        foreach (string DMATHANGID in ids)
                        {
                            string DLOAIDOID = ConvertTo.String(LayGiaTriDau(Db, "SELECT DLOAIDOID FROM DMATHANG INNER JOIN DNHOMMATHANG ON DMATHANG.DNHOMMATHANGID = DNHOMMATHANG.ID WHERE DMATHANG.ID=@p0", DMATHANGID));
                            DataRow[] rows = dt.Select("DLOAIDOID='" + DLOAIDOID + "'");
                            if (rows.Length > 0)
                            {
                                AddTiLeGiamRow(dtGiamGiaMatHang, DMATHANGID, ConvertTo.Decimal(rows[0]["TILEGIAM"]));
                            }
                        }

                        rs.GiamGiaMatHang = dtGiamGiaMatHang;
                    }
                }
               
                return rs;
            }
            return null;
        }

        /// <summary>
        /// Adds the row to the table before filling it. DataRow values can be set after Rows.Add,
        /// so the result is the same as filling first.
        /// </summary>
        private void AddTiLeGiamRow(DataTable dt, string DMATHANGID, decimal TILE)
        {
            DataRow r = dt.NewRow();
            dt.Rows.Add(r);
            r["DMATHANGID"] = DMATHANGID;
            r["TILEGIAM"] = TILE;
        }

        /// <summary>
        /// Joins the campaign ids into an OR list in parentheses. For two rows with ids A and B the
        /// result is (DDOTKHUYENMAIID = 'A' OR DDOTKHUYENMAIID = 'B'). An empty table gives "()",
        /// which is why callers check Rows.Count first.
        /// </summary>
        private string GetWhere(DataTable dtKm)
        {
            string where = "";
            foreach (DataRow r in dtKm.Rows)
            {
                if (where.Length > 0)
                    where += " OR ";
                where += "DDOTKHUYENMAIID = '" + r["ID"].ToString() + "'";
            }
            return "(" + where + ")";
        }

        private static DataTable LayBang(Database Db, string sql, params object[] giaTri)
        {
            using (FbCommand cmd = Db.GetCommand(sql))
            {
                for (int i = 0; i < giaTri.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i.ToString(), giaTri[i] ?? DBNull.Value);
                return Db.GetTable(cmd);
            }
        }

        /// <summary>
        /// Returns the first cell of the first row, or null when the query gives no table, no rows
        /// or no columns. Callers pass the result through ConvertTo to get a typed value.
        /// </summary>
        private static object LayGiaTriDau(Database Db, string sql, params object[] giaTri)
        {
            DataTable dt = LayBang(Db, sql, giaTri);
            return dt != null && dt.Rows.Count > 0 && dt.Columns.Count > 0 ? dt.Rows[0][0] : null;
        }

        /// <summary>
        /// Same parameter binding as LayBang, for statements that return no rows (UPDATE, DELETE).
        /// </summary>
        private static void ThucThi(Database Db, string sql, params object[] giaTri)
        {
            using (FbCommand cmd = Db.GetCommand(sql))
            {
                for (int i = 0; i < giaTri.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i.ToString(), giaTri[i] ?? DBNull.Value);
                Db.ExecSql(cmd);
            }
        }

        /// <summary>
        /// Lists what still has to go to the kitchen printers for an order. That is the order lines
        /// with an unprinted remainder, plus every TINCHEBIEN row of the order. Combo, open-combo,
        /// hourly-service and raw-material products are left out of both parts by the shared where
        /// text.
        /// </summary>
        public static DataTable LayMatHangCanIn(Database Db, string TDONHANGID)
        {
            string where = " AND COALESCE(DMATHANG.DLOAIMATHANGID,'')<>'" + LoaiMatHangIds.Combo + "'";
            where += " AND COALESCE(DMATHANG.DLOAIMATHANGID, '') <> '" + LoaiMatHangIds.ComboMo + "'";
            where += " AND COALESCE(DMATHANG.DLOAIMATHANGID,'')<>'" + LoaiMatHangIds.DichVuTheoGio + "'";
            where += " AND COALESCE(DMATHANG.DLOAIMATHANGID,'')<>'" + LoaiMatHangIds.NguyenVatLieu + "'";
            // SOLUONG is the unprinted remainder SLXUATCHUAQUYDOI minus SOLUONGDAIN, with nulls
            // counted as 0. For example, 5 ordered and 2 printed gives 3. Lines that are fully
            // printed, stock-issue lines (XUATVATTU), promotion lines and item types with INPHACHE
            // 0 are filtered out.
            string sql = @"SELECT TDONHANGCHITIET.ID, COMBOID, COMBOPARENTID, DLOAIDOID, DMATHANG.DLOAIMATHANGID, TENHANG, TDONHANGCHITIET.NOTE, TDONHANGCHITIET.DONGIABAOCAO AS DONGIA, COALESCE(SLXUATCHUAQUYDOI,0)-COALESCE(SOLUONGDAIN,0) AS SOLUONG, TDONHANGCHITIET.KICHTHUOC,
(SELECT NAME FROM DDONVITINH WHERE ID=TDONHANGCHITIET.DDONVITINHID) AS DVT
FROM TDONHANGCHITIET
INNER JOIN DMATHANG ON TDONHANGCHITIET.DMATHANGID = DMATHANG.ID
INNER JOIN DNHOMMATHANG ON DMATHANG.DNHOMMATHANGID = DNHOMMATHANG.ID
INNER JOIN DLOAIDO ON DNHOMMATHANG.DLOAIDOID = DLOAIDO.ID
WHERE TDONHANGID=@p0 AND COALESCE(XUATVATTU,0)=0 AND COALESCE(KHUYENMAI,0)=0 AND COALESCE(SLXUATCHUAQUYDOI,0)<>COALESCE(SOLUONGDAIN,0) AND COALESCE(INPHACHE,0)>0";
            sql += where;

            sql += Environment.NewLine + "UNION ALL" + Environment.NewLine;
            // TINCHEBIEN ids get a '#' prefix and empty COMBOID/COMBOPARENTID. The columns must
            // keep the same order and count as the first SELECT, because UNION ALL takes column
            // names and types from the first part.
            sql += @"SELECT '#' || TINCHEBIEN.ID, '', '', DLOAIDOID, DMATHANG.DLOAIMATHANGID, TENHANG, TINCHEBIEN.NOTE, TINCHEBIEN.DONGIA, SOLUONG, TINCHEBIEN.KICHTHUOC,
(SELECT NAME FROM DDONVITINH WHERE ID=TINCHEBIEN.DDONVITINHID) AS DVT
FROM TINCHEBIEN
INNER JOIN DMATHANG ON TINCHEBIEN.DMATHANGID = DMATHANG.ID
INNER JOIN DNHOMMATHANG ON DMATHANG.DNHOMMATHANGID = DNHOMMATHANG.ID
INNER JOIN DLOAIDO ON DNHOMMATHANG.DLOAIDOID = DLOAIDO.ID
WHERE TDONHANGID=@p0" + where;

            DataTable dt = LayBang(Db, sql, TDONHANGID);
            return dt;
        }

        /// <summary>
        /// Finds the open order for a table, or for the store when DBANID is empty. A table's
        /// TDONHANGID link is used first. Otherwise it takes the first unpaid LOAI 0 order of the
        /// table, or of the store, dated within the last 30 days.
        /// </summary>
        public static string LaySoHoaDon(Database Db, string DBANID, string DCUAHANGID)
        {
            string sql = "";
            string TDONHANGID = "";
            string giaTri = DBANID;
            if (DBANID.Length == 0)
            {
                // With no table, the same query is run against the store id, so giaTri is switched
                // to DCUAHANGID before the shared lookup at the end.
                sql = "SELECT FIRST 1 ID FROM TDONHANG WHERE DCUAHANGID=@p0 AND LOAI=0 AND COALESCE(DATHANHTOAN,0)=0 AND NGAY>=DATEADD(DAY, -30, CURRENT_DATE)";
                giaTri = DCUAHANGID;
            }
            else
            {
                sql = "SELECT TDONHANGID FROM DBAN WHERE ID = @p0";
                string id = ConvertTo.String(LayGiaTriDau(Db, sql, DBANID));
                if (id.Length > 0)
                {
                    return id;
                }
                else
                {
                    sql = "SELECT FIRST 1 ID FROM TDONHANG WHERE DBANID=@p0 AND LOAI=0 AND COALESCE(DATHANHTOAN,0)=0 AND NGAY>=DATEADD(DAY, -30, CURRENT_DATE)";
                }
            }
            TDONHANGID = ConvertTo.String(LayGiaTriDau(Db, sql, giaTri));
            return TDONHANGID;
        }

        /// <summary>
        /// Builds kitchen print jobs for the order's unprinted lines, grouped by template, printer
        /// and number of copies. It returns null and sets errorMessage when another print started
        /// less than 10 seconds ago, when an item type has no printer, or when anything throws. On
        /// success with at least one job, it stamps GIOINCHEBIEN with server time so a repeat call
        /// within 10 seconds is refused.
        /// </summary>
        public static List<InCheBienItem> LayDuLieuInCheBien(Database Db, UserInfo LogUser, string TDONHANGID, bool InCheBienTuDong, out string errorMessage)
        {
            errorMessage = string.Empty;
            TDONHANGRow rDonHang = new TDONHANGRow(TDONHANGID);
            rDonHang.Db = Db;

            DateTime giaBay = Db.DbDateTime;
            bool inMoi = true;
            // Acts as a 10-second lock between machines. For example, GIOINCHEBIEN at 10:00:05 and
            // server time 10:00:12 is 7 seconds apart, so inMoi becomes false and the call stops
            // here.
            if (!rDonHang.IsNullValue(TDONHANGInfo.GIOINCHEBIEN))
            {
                if ((giaBay - rDonHang.GIOINCHEBIEN).TotalSeconds < 10)
                    inMoi = false;
            }

            if (!inMoi)
            {
                errorMessage = "ĐANG THỰC HIỆN IN CHẾ BIẾN TỪ MÁY KHÁC";
                return null;
            }

            DCUAHANGRow dCuaHang = new DCUAHANGRow(rDonHang.DCUAHANGID);
            dCuaHang.Db = Db;
            DBANRow rBan = new DBANRow(rDonHang.DBANID);
            rBan.Db = Db;

            // Orders with no table (empty DBANID) print with empty BAN and KHUVUC instead of
            // reading a table row.
            string BAN = rDonHang.DBANID.Length == 0 ? string.Empty : rBan.NAME;
            string NAME = rDonHang.NAME;
            string KHUVUC = rDonHang.DBANID.Length == 0 ? string.Empty : new DKHUVUCRow(rBan.DKHUVUCID).NAME;
            bool InRiengDo = dCuaHang.INRIENGDO > 0;
            bool InTheoKhuVuc = dCuaHang.INTHEOKHUVUC > 0;
            int InThem1Lien = dCuaHang.INTHEM1LIEN;

            string MAUINCHEBIEN = dCuaHang.MAUINCHEBIEN;
            string MAUINTEM = dCuaHang.MAUINTEM;

            // The area comes from the order's table through DBAN. It is used only when the store
            // prints by area (InTheoKhuVuc).
            string khuVucId = ConvertTo.String(LayGiaTriDau(Db, "SELECT DKHUVUCID FROM TDONHANG INNER JOIN DBAN ON TDONHANG.DBANID = DBAN.ID WHERE TDONHANG.ID=@p0", TDONHANGID));

            try
            {
                // dtDoVaMayIn holds each printable item type with its INPHACHE mode, SOLIENIN
                // copies and MAYIN printer, and it drives both the checks and the routing below.
                DataTable dtDoVaMayIn = GetLoaiDoVaMayIn(dCuaHang.ID, khuVucId, InTheoKhuVuc);

                DataTable dtHang = LayMatHangCanIn(Db, TDONHANGID);
                // Folds each combo's children into the combo row. The children's DONGIA values are
                // added to the parent's, and a "quantity name" line for each child is appended to
                // the parent's NOTE. For example, a parent at 50000 with children at 0 and 5000
                // prints at 55000 with two note lines. Only children still in this unprinted list
                // are found.
                foreach (DataRow r in dtHang.Rows)
                {
                    string comboID = r["COMBOID"].ToString();
                    if (comboID.Length > 0)
                    {
                        decimal DONGIA = ConvertTo.Decimal(r["DONGIA"]);
                        DataRow[] rChilds = dtHang.Select("COMBOPARENTID='" + comboID + "'");
                        string COMBONOTE = "";
                        foreach (DataRow rChild in rChilds)
                        {
                            decimal SOLUONG = ConvertTo.Decimal(rChild["SOLUONG"]);
                            string TENHANG = ConvertTo.String(rChild["TENHANG"]);
                            DONGIA += ConvertTo.Decimal(rChild["DONGIA"]);
                            if (COMBONOTE.Length > 0)
                                COMBONOTE += Environment.NewLine;
                            COMBONOTE += SOLUONG.ToString("#,#0.##") + " " + TENHANG;
                        }
                        string nOTE = ConvertTo.String(r["NOTE"]);
                        r["NOTE"] = nOTE + (nOTE.Length > 0 ? Environment.NewLine : "") + COMBONOTE;
                        r["DONGIA"] = DONGIA;
                    }
                }

                // Topping rows are removed from the end backwards, so removing one does not shift
                // the index of a row still to be checked.
                for (int i = dtHang.Rows.Count - 1; i >= 0; i--)
                {
                    if (dtHang.Rows[i]["DLOAIMATHANGID"].ToString() == LoaiMatHangIds.Topping)
                    {
                        dtHang.Rows.RemoveAt(i);
                    }
                }

                List<string> errLists = new List<string>();
                // First check: every item type that prints (INPHACHE not KhongIn) must have a
                // printer. Errors are collected so that all of them are reported together.
                foreach (DataRow r in dtDoVaMayIn.Rows)
                {
                    DLOAIDORow rLoaiDo = new DLOAIDORow(r);
                    rLoaiDo.Db = Db;
                    CachInPhaChe cachIn = (CachInPhaChe)rLoaiDo.INPHACHE;
                    if (cachIn == CachInPhaChe.KhongIn)
                    {
                        continue;
                    }
                    else
                    {
                        string mayIn = ConvertTo.String(rLoaiDo["MAYIN"]);
                        if (mayIn.Length == 0)
                        {
                            errLists.Add("Loại đồ " + rLoaiDo.NAME + " chưa cài đặt máy in chế biến");
                        }
                    }
                }

                // Second check: every product to print must belong to an item type in dtDoVaMayIn.
                // The non-area query lists only types that have a store printer, so a type with no
                // printer row shows up here.
                foreach (DataRow r in dtHang.Rows)
                {
                    string DLOAIDOID = ConvertTo.String(r["DLOAIDOID"]);
                    if (dtDoVaMayIn.Select("ID='" + DLOAIDOID + "'").Length == 0)
                    {
                        errLists.Add("Mặt hàng " + ConvertTo.String(r["TENHANG"]) + " chưa cài đặt máy in chế biến");
                    }
                }

                // Errors are joined with "</br>" for display, and null is returned before anything
                // is printed or stamped.
                if (errLists.Count > 0)
                {
                    errorMessage = string.Join("</br>", errLists.ToArray());
                    return null;
                }

                List<InCheBienItem> items = new List<InCheBienItem>();
                DataTable dtEmpty = GetEmptySource();

                // Routes each line. Lines whose type does not print, or has no printer, are
                // skipped. InPhaChe types use MAUINCHEBIEN and every other printing mode uses
                // MAUINTEM.
                foreach (DataRow r in dtHang.Rows)
                {
                    decimal soLuong = ConvertTo.Decimal(r["SOLUONG"]);
                    string DLOAIDOID = ConvertTo.String(r["DLOAIDOID"]);
                    string mayIn = string.Empty;
                    int soLien = 0;
                    string loaiDo = string.Empty;
                    CachInPhaChe cachIn = CachInPhaChe.KhongIn;
                    GetLoaiDoChiTiet(Db, dtDoVaMayIn, DLOAIDOID, out mayIn, out soLien, out cachIn, out loaiDo);

                    if (cachIn == CachInPhaChe.KhongIn || mayIn.Length == 0)
                        continue;

                    string STEMPLATEID = cachIn == CachInPhaChe.InPhaChe ? MAUINCHEBIEN : MAUINTEM;

                    // Label mode prints one single-unit table per piece, with THUTU counting and
                    // TONGSO the total. For example, soLuong 3 gives three tables numbered 1/3,
                    // 2/3, 3/3. A fractional 2.5 gives two labels (i = 1 and 2) with TONGSO 2.
                    if (cachIn == CachInPhaChe.InTem)
                    {
                        InCheBienItem item = LayInCheBienItem(Db, LogUser, dCuaHang.ID, items, mayIn, soLien, BAN, KHUVUC, NAME, InThem1Lien, STEMPLATEID, InCheBienTuDong, loaiDo, rDonHang.NOTE);
                        for (int i = 1; i <= soLuong; i++)
                        {
                            DataTable dt = dtEmpty.Clone();
                            // Every label table is named Table0, presumably the data source name
                            // the label template expects.
                            dt.TableName = "Table0";
                            AddRowPrint(dt, r, 1, i, (int)soLuong);
                            item.Data.Add(dt);
                        }
                    }
                    else
                    {
                        // In combined mode all lines that share a job go into that job's first
                        // table. When separate-per-type mode (InRiengDo) is on, these lines are
                        // left for the per-type pass below.
                        if (!InRiengDo)
                        {
                            InCheBienItem item = LayInCheBienItem(Db, LogUser, dCuaHang.ID, items, mayIn, soLien, BAN, KHUVUC, NAME, InThem1Lien, STEMPLATEID, InCheBienTuDong, loaiDo, rDonHang.NOTE);
                            if (item.Data.Count == 0) item.Data.Add(dtEmpty.Clone());
                            DataTable dt = item.Data[0];
                            AddRowPrint(dt, r, soLuong, 0, 0);
                        }
                    }
                }

                // InRiengDo pass: one table per distinct item type, holding all that type's lines,
                // and each added as its own Data entry. Types in label mode are skipped here
                // because they were already printed one unit per table above.
                if (InRiengDo)
                {
                    var v = new DataView(dtHang);
                    DataTable dt23 = v.ToTable(true, new string[] { "DLOAIDOID" });
                    foreach (DataRow r in dt23.Rows)
                    {
                        string DLOAIDOID = ConvertTo.String(r["DLOAIDOID"]);
                        string mayIn = string.Empty;
                        int soLien = 0;
                        string loaiDo = string.Empty;
                        CachInPhaChe cachIn = CachInPhaChe.KhongIn;
                        GetLoaiDoChiTiet(Db, dtDoVaMayIn, DLOAIDOID, out mayIn, out soLien, out cachIn, out loaiDo);

                        string STEMPLATEID = cachIn == CachInPhaChe.InPhaChe ? MAUINCHEBIEN : MAUINTEM;

                        if (cachIn != CachInPhaChe.InTem)
                        {
                            InCheBienItem item = LayInCheBienItem(Db, LogUser, dCuaHang.ID, items, mayIn, soLien, BAN, KHUVUC, NAME, InThem1Lien, STEMPLATEID, InCheBienTuDong, loaiDo, rDonHang.NOTE);
                            DataRow[] rows = dtHang.Select("DLOAIDOID='" + DLOAIDOID + "'");
                            DataTable dt = dtEmpty.Clone();
                            foreach (DataRow rFood in rows)
                            {
                                AddRowPrint(dt, rFood, ConvertTo.Decimal(rFood["SOLUONG"]), 0, 0);
                            }
                            item.Data.Add(dt);
                        }
                    }
                }

                if (errLists.Count > 0)
                {
                    errorMessage = string.Join("</br>", errLists.ToArray());
                    return null;
                }

                // GIOINCHEBIEN is written only when jobs exist, so a call that finds nothing to
                // print does not start the 10-second lock.
                if (items.Count > 0)
                {
                    rDonHang.GIOINCHEBIEN = giaBay;
                    rDonHang.Update();
                }

                return items;
            }
            catch (Exception ex)
            {
                // Any exception becomes errorMessage and the method returns null. GIOINCHEBIEN is
                // written only on the success path above.
                errorMessage = ex.Message;
            }
            return null;
        }

        /// <summary>
        /// Returns the existing job with the same template, printer and copy count, or creates one
        /// and adds it to items. Header fields such as LoaiDo and NOTE come from the first call
        /// that creates the job, so the later item types that share the job do not change them.
        /// </summary>
        private static InCheBienItem LayInCheBienItem(Database Db, UserInfo LogUser, string DCUAHANGID, List<InCheBienItem> items, string mayIn, int soLien, string tenBan, string khuVuc, string soHD, int InThem1Lien, string STEMPLATEID, bool InCheBienTuDong, string loaiDo, string Note)
        {
            foreach (var itm in items)
            {
                if (itm.STEMPLATEID == STEMPLATEID && itm.MayIn == mayIn && itm.SoLien == soLien)
                    return itm;
            }
            DCUAHANGRow dCuaHang = new DCUAHANGRow(DCUAHANGID);
            dCuaHang.Db = Db;
            InCheBienItem newItem = new InCheBienItem()
            {
                MayIn = mayIn,
                LoaiDo = loaiDo,
                SoLien = soLien,
                BAN = tenBan,
                NOTE = Note,
                KHUVUC = khuVuc,
                SOHD = soHD,
                InBoi = LogUser.UserName,
                InThem1LienTaiQuay = InThem1Lien,
                MayInThem1LienTaiQuay = dCuaHang.MAYINTAIQUAY,
                STEMPLATEID = STEMPLATEID,
                InCheBienTuDong = InCheBienTuDong,
                Data = new List<DataTable>()
            };
            items.Add(newItem);
            return newItem;
        }

        /// <summary>
        /// Copies one line into a print table. The quantity and the label counters THUTU and TONGSO
        /// come from the caller, so the same source row can print as a whole line (0/0) or as one
        /// label of several.
        /// </summary>
        private static void AddRowPrint(DataTable dt, DataRow r, decimal soLuong, int thuTu, int tongSo)
        {
            DataRow row = dt.NewRow();
            dt.Rows.Add(row);
            row["ID"] = r["ID"];
            row["TENHANG"] = r["TENHANG"];
            row["DVT"] = r["DVT"];
            row["DONGIA"] = r["DONGIA"];
            row["SOLUONG"] = soLuong;
            row["NOTE"] = r["NOTE"];
            row["THUTU"] = thuTu;
            row["TONGSO"] = tongSo;
            row["KICHTHUOC"] = r["KICHTHUOC"];
        }

        /// <summary>
        /// Schema shared by every kitchen print table. Callers Clone() it to get an empty table
        /// with the same columns.
        /// </summary>
        private static DataTable GetEmptySource()
        {
            DataTable dtEmpty = new DataTable();
            dtEmpty.Columns.Add("ID", typeof(string));
            dtEmpty.Columns.Add("TENHANG", typeof(string));
            dtEmpty.Columns.Add("DVT", typeof(string));
            dtEmpty.Columns.Add("NOTE", typeof(string));
            dtEmpty.Columns.Add("DONGIA", typeof(decimal));
            dtEmpty.Columns.Add("SOLUONG", typeof(decimal));
            dtEmpty.Columns.Add("THUTU", typeof(int));
            dtEmpty.Columns.Add("TONGSO", typeof(int));
            dtEmpty.Columns.Add("KICHTHUOC", typeof(string));
            return dtEmpty;
        }

        /// <summary>
        /// Prepares invoice or provisional-bill (LaInTamTinh) print data. It enforces print-count
        /// limits, chooses the printer and template, builds the header dictionary and detail
        /// DataSet, raises the print counter and logs it. For app printers (EscPrinter) it returns
        /// an InHoaDonArg holding flattened text. Otherwise it returns a JSON string for the client
        /// report. It returns null when a limit or printer error occurs and string.Empty on an
        /// exception or a missing app template.
        /// </summary>
        public static object LayDuLieuInHoaDon(string TDONHANGID, string STEMPLATEID, bool LaInTamTinh, DateTime GioClient, bool EscPrinter, string LogoCacheTime, UserInfo LogUser, out string errorMessage)
        {
            errorMessage = "";
            Database Db = ElleTix.Sys.Config.Db.Copy();
            try
            {
                TDONHANGRow rDonHang = new TDONHANGRow(TDONHANGID);
                rDonHang.Db = Db;

                DCUAHANGRow dCuaHang = new DCUAHANGRow(rDonHang.DCUAHANGID);
                dCuaHang.Db = Db;

                // A limit of 0 means unlimited. With SOLANINBILLTOIDA 2, an order already printed
                // twice is refused and a third print is not allowed.
                if (!LaInTamTinh && rDonHang.SOLANINBILL >= dCuaHang.SOLANINBILLTOIDA && dCuaHang.SOLANINBILLTOIDA > 0)
                {
                    errorMessage = "QUÁ SỐ LẦN IN HÓA ĐƠN CHO PHÉP";
                    return null;
                }

                if (LaInTamTinh && rDonHang.SOLANINTAMTINH >= dCuaHang.SOLANINTAMTINHTOIDA && dCuaHang.SOLANINTAMTINHTOIDA > 0)
                {
                    errorMessage = "QUÁ SỐ LẦN IN TẠM TÍNH CHO PHÉP";
                    return null;
                }

                string mayIn = string.Empty;
                // Only table orders can be sent to another printer. Takeaway orders keep mayIn
                // empty, and the log reports that as the default printer.
                if (rDonHang.DBANID.Length > 0)
                {
                    mayIn = dCuaHang.MAYINHOADON;

                    var kieuInHoaDon = (InTheoKhuVuc)dCuaHang.INHOADONTHEOKHUVUC;

                    // The area printer replaces MAYINHOADON in two cases. One is for provisional
                    // bills in the mode that prints those by area and final bills at the counter.
                    // The other is always, in the by-area and one-copy-each modes.
                    if ((LaInTamTinh && kieuInHoaDon == InTheoKhuVuc.InTamTinhTheoKhuVucInHoaDonTaiQuay)
                        || kieuInHoaDon == InTheoKhuVuc.InTheoKhuVuc
                        || kieuInHoaDon == InTheoKhuVuc.InMotLienTaiQuayMotLienTheoKhuVuc
                        )
                    {
                        mayIn = GetMayInTheoKhuVuc(rDonHang.DBANID, out errorMessage);
                        if (errorMessage.Length > 0)
                            return null;
                    }
                }
                // The SFORM row for this fixed table-description id holds LASTTEMPLATEID, which is
                // updated below when the client picks a template for a final bill.
                DbMapping.SFORMRow form = new DbMapping.SFORMRow(Db.GetFirstRow("SELECT ID, LASTTEMPLATEID FROM SFORM WHERE STABLEDESCID='f90c1630-51d7-41b5-9757-ff4bc96e2b70' AND LOAI=0 AND FORMTYPE=0"));
                form.Db = Db;
                DbMapping.STABLEDESCRow r = new DbMapping.STABLEDESCRow("f90c1630-51d7-41b5-9757-ff4bc96e2b70");
                r.Db = Db;
                ViewLoader loader = new ViewLoader(r.INVOICEPARAM, null);
                // One command is shared by both loads. The @TDONHANGID parameter is added only
                // when GetLoadDataArg did not already add it, so the second load reuses the same
                // parameter.
                FbCommand cmd = Db.GetCommand("");
                CustomLoadDataArgs loadArg = loader.GetLoadDataArg(cmd, r.NAME, r.NAME + ".ID = @TDONHANGID");
                if (!cmd.Parameters.Contains("@TDONHANGID"))
                    cmd.Parameters.Add("@TDONHANGID", FbDbType.VarChar).Value = TDONHANGID;
                cmd.CommandText = MakeSql(loadArg);
                DataRow rInvoice = Db.GetFirstRow(cmd);

                Dictionary<string, object> dicData = new Dictionary<string, object>();
                // The keys come from the invoice header's column names. "In bởi" and "Date" are
                // added after them, so neither may also be a column name, because Dictionary.Add
                // throws on a duplicate key.
                foreach (DataColumn dc in rInvoice.Table.Columns)
                {
                    dicData.Add(dc.ColumnName, rInvoice[dc.ColumnName]);
                }
                dicData.Add("In bởi", LogUser.UserName);
                dicData.Add("Date", Db.DbDateTime);

                loader = new ViewLoader(r.INVOICEDETAILPARAM, null);
                loadArg = loader.GetLoadDataArg(cmd, "TDONHANGCHITIET", "TDONHANGCHITIET.TDONHANGID = @TDONHANGID");
                if (!cmd.Parameters.Contains("@TDONHANGID"))
                    cmd.Parameters.Add("@TDONHANGID", FbDbType.VarChar).Value = TDONHANGID;
                loadArg.OrderBy = "TDONHANGCHITIET.THUTU";
                cmd.CommandText = MakeSql(loadArg);
                DataSet dsData = Db.GetDataset(cmd);

                // Null int and decimal cells are set to 0 so that templates and number formatting
                // never get DBNull.
                foreach (DataTable dt in dsData.Tables)
                {
                    foreach (DataRow r1 in dt.Rows)
                    {
                        foreach (DataColumn col in dt.Columns)
                        {
                            if (col.DataType == typeof(decimal) || col.DataType == typeof(int))
                            {
                                if (r1[col.ColumnName] == null || r1[col.ColumnName] == DBNull.Value)
                                {
                                    r1[col.ColumnName] = 0;
                                }
                            }
                        }
                    }
                }

                // TaoComboRelationKhiIn works on ds.Tables[0], so it must run while the detail
                // table is still the first table, before ChiTietGio and LoaiQuy are added.
                TaoComboRelationKhiIn(dsData);
                ThemDonGiaGio(dsData, rDonHang, EscPrinter);

                DataTable dtLoaiQuy = GetLoaiQuy(rDonHang, dCuaHang);
                dsData.Tables.Add(dtLoaiQuy);

                // A template chosen by the client is remembered. Provisional bills store it on the
                // store row, and final bills store it on the SFORM row.
                if (!string.IsNullOrWhiteSpace(STEMPLATEID))
                {
                    if (LaInTamTinh)
                    {
                        dCuaHang.DMAUINTAMTINHID = STEMPLATEID;
                        dCuaHang.Update();
                    }
                    else
                    {
                        form.LASTTEMPLATEID = STEMPLATEID;
                        form.Update();
                    }
                }
                else
                {
                    // With no template sent, provisional bills use the store's provisional
                    // template and fall back to its main STEMPLATEID when that is blank.
                    STEMPLATEID = LaInTamTinh ? dCuaHang.DMAUINTAMTINHID : dCuaHang.STEMPLATEID;
                    if (string.IsNullOrWhiteSpace(STEMPLATEID))
                        STEMPLATEID = dCuaHang.STEMPLATEID;
                }

                // The counter is raised and saved before the output is built. A later failure
                // still counts as a print against the limit checked above.
                if (LaInTamTinh)
                {
                    rDonHang.SOLANINTAMTINH += 1;
                    rDonHang.INTAMTINHLUC = Db.DbDateTime;
                }
                else
                    rDonHang.SOLANINBILL += 1;

                rDonHang.Update();

                string lastUpdate = "";
                if (STEMPLATEID.Length > 0)
                {
                    // lastUpdate is the template's last change time (TIMEMODIFIED, or TIMECREATED
                    // when never modified) as MMddyyyyHHmmss, returned as LogTime so the client
                    // can tell whether its cached template is stale.
                    lastUpdate = ConvertTo.Date(LayGiaTriDau(Db, "SELECT CASE WHEN TIMEMODIFIED IS NULL THEN TIMECREATED ELSE TIMEMODIFIED END AS TIMEMODIFIED FROM STEMPLATE WHERE ID=@p0", STEMPLATEID)).ToString("MMddyyyyHHmmss");
                }

                string NAME = rDonHang.DBANID.Length > 0 ? new DBANRow(rDonHang.DBANID).NAME : "";
                if (LaInTamTinh)
                {
                    Track(Db, LogUser, LoaiLuuVet.SuDung, GioClient, "In tạm tính, bill " + rDonHang.NAME + " lần: " + rDonHang.SOLANINTAMTINH + ", ngày: " + rDonHang.NGAY.ToString("dd/MM/yyyy") + ", tổng tiền: " + rDonHang.TONGCONG.ToString("#,#0.##"), 0, 0, rDonHang.TONGCONG, "", NAME, rDonHang.NAME, rDonHang.DCUAHANGID, rDonHang.ID);
                }
                else
                {
                    Track(Db, LogUser, LoaiLuuVet.SuDung, GioClient, "In hóa " + rDonHang.NAME + " lần: " + rDonHang.SOLANINBILL + ", máy in: " + (mayIn.Length == 0 ? "Mặc định" : mayIn) + ", ngày: " + rDonHang.NGAY.ToString("dd/MM/yyyy") + ", tổng tiền: " + rDonHang.TONGCONG.ToString("#,#0.##"), 0, 0, rDonHang.TONGCONG, "", NAME, rDonHang.NAME, rDonHang.DCUAHANGID, rDonHang.ID);
                }

                // App-printer path. Paper width is guessed from the template name: 0 by default, 1
                // for a name containing 76mm, and 2 for 80mm. The 80mm test runs last, so it wins
                // if both appear.
                if (EscPrinter)
                {
                    if (dCuaHang.DMAUINAPPID.Length == 0)
                    {
                        errorMessage = "CHƯA CÀI ĐẶT MẪU IN QUA APP";
                        return string.Empty;
                    }
                    DbMapping.STEMPLATERow template = new DbMapping.STEMPLATERow(dCuaHang.DMAUINAPPID);
                    template.Db = Db;

                    int indexSpace = 0;
                    if (template.NAME.ToLower().Contains("76mm"))
                        indexSpace = 1;
                    if (template.NAME.ToLower().Contains("80mm"))
                        indexSpace = 2;

                    // Plain ASCII titles, because the text is sent to the app printer. The [TITLE]
                    // placeholder in the template is filled from this key.
                    dicData.Add("TITLE", LaInTamTinh ? "PHIEU TAM TINH" : "HOA DON BAN HANG");
                    if (!LaInTamTinh)
                    {
                        // Final bills add a copy of LoaiQuy named Child, which
                        // BuildDirectPrintTemplate repeats under the summary band's child band.
                        DataTable dtChildLoiCamOn = dtLoaiQuy.Copy();
                        dtChildLoiCamOn.TableName = "Child";
                        dsData.Tables.Add(dtChildLoiCamOn);
                    }
                    // The copy count is at least 1, even when SOLIENINHOADON is 0 or negative.
                    InHoaDonArg arg = new InHoaDonArg() { Data = BuildDirectPrintTemplate(template.TEMPLATE, dicData, dsData, dCuaHang.LOICAMON), SoLien = Math.Max(1, dCuaHang.SOLIENINHOADON), PrinterSize = indexSpace };

                    bool xoaCache;
                    arg.Logo = GetLogo(Db, LogoCacheTime, dCuaHang, out xoaCache);
                    // An empty LogoCacheTime tells the app to drop its cached logo. Otherwise the
                    // app stores this time and sends it back next time, and GetLogo compares it
                    // with the store's change time.
                    arg.LogoCacheTime = xoaCache ? string.Empty : DateTime.Now.ToString("MMddyyyyHHmmss");
                    return arg;
                }
                else
                {
                    // Client-report path. It returns the header dictionary and DataSet together
                    // with the printer, copy count, template id and two cache stamps, all
                    // serialised to JSON.
                    var jsonResult = new
                    {
                        Data = dicData,
                        DsData = dsData,
                        PrinterName = mayIn,
                        Copy = Math.Max(1, dCuaHang.SOLIENINHOADON),
                        STEMPLATEID = STEMPLATEID,
                        RECID = dCuaHang.ID,
                        INHOADONTHEOKHUVUC = dCuaHang.INHOADONTHEOKHUVUC,
                        LogTime = lastUpdate,
                        LogoCacheTime = LayLastTimeSuaLogo(Db, dCuaHang)
                    };
                    return JsonConvert.SerializeObject(jsonResult);
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }
            finally
            {
                Db.Disconnect();
            }
            return string.Empty;
        }

        /// <summary>
        /// Joins the parts of a CustomLoadDataArgs and adds WHERE, GROUP BY and ORDER BY only for
        /// non-empty parts. For example, Select "A", From "T", Where "x=1", GroupBy "" and OrderBy
        /// "B" give SELECT A FROM T WHERE x=1 ORDER BY B.
        /// </summary>
        private static string MakeSql(CustomLoadDataArgs e)
        {
            return "SELECT " + e.Select + " FROM " + e.From + (e.Where.Length > 0 ? " WHERE " : "") + e.Where + (e.GroupBy.Length > 0 ? " GROUP BY " : "") + e.GroupBy + (e.OrderBy.Length > 0 ? " ORDER BY " : "") + e.OrderBy;
        }

        /// <summary>
        /// Prepares the detail table for combo printing. It adds a display quantity SOLUONGSTR,
        /// splits combo children into a ComboChild table, gives every parent a COMBOID and links
        /// the two tables with the relation "Combo" so that each parent can list its children.
        /// </summary>
        public static void TaoComboRelationKhiIn(DataSet ds)
        {
            DataTable dtParent = ds.Tables[0];
            if (dtParent.Columns["SOLUONGSTR"] == null) dtParent.Columns.Add("SOLUONGSTR", typeof(string));
            foreach (DataRow r in dtParent.Rows)
            {
                string mahang = r["DMATHANG_DLOAIMATHANGID"].ToString();
                decimal soluong = ConvertTo.Decimal(r["SLXUAT"]);
                string dvt = r["DDONVITINH_NAME"].ToString();
                // Hourly services show hours and minutes. For example, 1.75 gives gioNguyen 1 and
                // phutLe 45, shown as "1h 45'", and 0.5 gives "30'". Other products show the
                // quantity with the "###,###.##" format and the unit name. That format prints
                // nothing for 0.
                if (mahang == LoaiMatHangIds.DichVuTheoGio)
                {
                    int gioNguyen = (int)soluong;
                    int phutLe = (int)((soluong - gioNguyen) * 60);
                    r["SOLUONGSTR"] = (gioNguyen > 0 ? gioNguyen.ToString() + "h " : "") + phutLe.ToString() + "'";
                }
                else
                {
                    r["SOLUONGSTR"] = soluong.ToString("###,###.##") + " " + dvt;
                }
            }
            // The child table starts as a full copy, then drops every row with no COMBOPARENTID,
            // so it holds only combo components.
            DataTable dtChild = dtParent.Copy();
            for (int i = dtChild.Rows.Count - 1; i >= 0; i--)
            {
                TDONHANGCHITIETRow rRow = new TDONHANGCHITIETRow(dtChild.Rows[i]);
                if (rRow.COMBOPARENTID.Length == 0)
                    dtChild.Rows.RemoveAt(i);
            }
            // When there are no children, an empty row keeps the ComboChild table non-empty for
            // the report. Its null COMBOPARENTID does not break the relation.
            if (dtChild.Rows.Count == 0)
                dtChild.Rows.Add(dtChild.NewRow());
            dtChild.AcceptChanges();
            dtChild.TableName = "ComboChild";
            ds.Tables.Add(dtChild);

            // Children are removed from the parent table so that they print only under their combo
            // and not also as separate lines.
            for (int i = dtParent.Rows.Count - 1; i >= 0; i--)
            {
                TDONHANGCHITIETRow rRow = new TDONHANGCHITIETRow(dtParent.Rows[i]);
                if (rRow.COMBOPARENTID.Length > 0)
                    dtParent.Rows.RemoveAt(i);
            }

            // Lines with no COMBOID get a new GUID. The relation adds a unique constraint on the
            // parent column, so empty or repeated keys among ordinary lines would make it fail.
            foreach (DataRow r in dtParent.Rows)
            {
                TDONHANGCHITIETRow rRow = new TDONHANGCHITIETRow(r);
                if (rRow.COMBOID.Length == 0)
                    rRow.COMBOID = Guid.NewGuid().ToString();
            }

            if (dtParent.Rows.Count == 0)
            {
                DataRow r = dtParent.NewRow();
                r["COMBOID"] = Guid.NewGuid().ToString();
                dtParent.Rows.Add(r);
            }

            dtParent.AcceptChanges();

            DataRelation dr = new DataRelation("Combo", dtParent.Columns["COMBOID"], dtChild.Columns["COMBOPARENTID"]);
            // DataRelationCollection.Add(parent, child) also creates the constraints. Every
            // non-null COMBOPARENTID must then match a parent COMBOID, which holds because
            // children and parents come from the same order.
            ds.Relations.Add(dtParent.Columns["COMBOID"], dtChild.Columns["COMBOPARENTID"]);
        }

        /// <summary>
        /// Adds the ChiTietGio table of hourly charges to the print DataSet. It reads the closed
        /// segments from TDONHANGGIO together with the current segment of the order itself. It
        /// either re-splits them through Shared.TinhGia or shows each segment's duration and rate.
        /// </summary>
        public static void ThemDonGiaGio(DataSet ds, TDONHANGRow row, bool EscPrinter)
        {
            Database Db = ElleTix.Sys.Config.Db.Copy();
            try
            {
                // In the UNION, the second SELECT's BATDAUPHONGCUOI, KETTHUC and TIENGIOPHONGCUOI
                // take the first SELECT's names, TUGIO, DENGIO and THANHTIEN. The current segment
                // therefore sorts and prints like a closed one.
                string sql = @"SELECT * FROM (SELECT DONGIA, 
(SELECT NAME FROM DBANGGIA WHERE ID = DBANGGIAID) AS BANGGIA, DBANGGIAID, TUGIO, DENGIO, THANHTIEN,
(SELECT NAME FROM DBAN WHERE ID = DBANID) AS BAN, CACHTINHGIA FROM TDONHANGGIO WHERE TDONHANGID = @p0
UNION ALL
SELECT DONGIA, 
(SELECT NAME FROM DBANGGIA WHERE ID = DBANGGIAID) AS BANGGIA, DBANGGIAID, BATDAUPHONGCUOI, KETTHUC, TIENGIOPHONGCUOI,
(SELECT NAME FROM DBAN WHERE ID = DBANID) AS BAN, CACHTINHGIA FROM TDONHANG WHERE ID = @p0)T ORDER BY TUGIO";

                DataTable dtChiTiet = LayBang(Db, sql, row.ID);
                dtChiTiet.Columns.Add("THOIGIAN", typeof(string));
                dtChiTiet.Columns.Add("SONGAY", typeof(int));
                dtChiTiet.Columns.Add("SOGIO", typeof(int));
                dtChiTiet.Columns.Add("SOPHUT", typeof(int));
                dtChiTiet.Columns.Add("DIENGIAI", typeof(string));

                int PhutKhuyenMai = row.PHUTKHUYENMAI;
                decimal TiLeKhuyenMaiPhutDau = row.TILEKHUYENMAIPHUTDAU;

                DCUAHANGRow dCuaHang = new DCUAHANGRow(row.DCUAHANGID);

                // A setting of 30 selects detailed splitting. Each segment is priced again by
                // Shared.TinhGia, which appends ChiTietTinhGiaGio parts to one shared list, and
                // those parts become the rows instead of the stored segments.
                if (dCuaHang.INHOADONCHITIETTHEOKHOANGGIO == 30)
                {
                    DateTime bd = row.BATDAU;

                    DataTable dtChiTietMoi = dtChiTiet.Clone();

                    List<ChiTietTinhGiaGio> listChiTiet = new List<ChiTietTinhGiaGio>();
                    foreach (DataRow r in dtChiTiet.Rows)
                    {
                        TDONHANGGIORow giRow = new TDONHANGGIORow(r);
                        CachTinhGiaGio CachTinhGia = (CachTinhGiaGio)giRow.CACHTINHGIA;
                        Shared.TinhGia(Db, CachTinhGia, giRow.DBANGGIAID, giRow.DONGIA, giRow.TUGIO, giRow.DENGIO, bd, PhutKhuyenMai, TiLeKhuyenMaiPhutDau, listChiTiet, row.TIENMOBAN, 0, 0, 0, "", row.GIATHOATHUAN, row.THOATHUANTHEONGAY == 30, true, null);
                        // The list grows across segments. Parts with no table name get the name of
                        // the segment being processed, and parts named on an earlier pass keep
                        // their name.
                        foreach (var chiTiet in listChiTiet)
                        {
                            if (chiTiet.Ban == null)
                                chiTiet.Ban = r["BAN"].ToString();
                        }
                    }

                    foreach (ChiTietTinhGiaGio chiTiet in listChiTiet)
                    {
                        DataRow rin = dtChiTietMoi.NewRow();
                        rin["SONGAY"] = chiTiet.SoNgay;
                        rin["SOGIO"] = chiTiet.SoGio;
                        rin["SOPHUT"] = chiTiet.SoPhut;
                        rin["DONGIA"] = chiTiet.DonGia;
                        // Rounds to the nearest thousand with decimal Math.Round's default to-even
                        // rule. For example, 12400 gives 12000, 12600 gives 13000, and 12500 gives
                        // 12000.
                        rin["THANHTIEN"] = Math.Round((chiTiet.ThanhTien ) / 1000, 0) * 1000;
                        rin["BAN"] = chiTiet.Ban;
                        rin["TUGIO"] = chiTiet.TuGio;
                        rin["DENGIO"] = chiTiet.DenGio;
                        rin["THOIGIAN"] = (chiTiet.SoNgay > 0 ? chiTiet.SoNgay.ToString() + "ngày " : "") + (chiTiet.SoGio > 0 ? chiTiet.SoGio.ToString() + "h " : "") + chiTiet.SoPhut.ToString() + "'";
                        dtChiTietMoi.Rows.Add(rin);
                    }

                    // The blank placeholder is added only for the client report.
                    // BuildDirectPrintTemplate skips empty tables, so the app printer gets no
                    // empty line.
                    if (dtChiTietMoi.Rows.Count == 0 && !EscPrinter)
                        dtChiTietMoi.Rows.Add(dtChiTietMoi.NewRow());

                    dtChiTietMoi.TableName = "ChiTietGio";
                    ds.Tables.Add(dtChiTietMoi);
                }
                else
                {
                    // Plain mode: each segment shows whole days, then the remaining hours and
                    // minutes. For example, 26 h 30 min gives SONGAY 1, SOGIO 2 and SOPHUT 30,
                    // shown as "1ngày 2h 30'".
                    foreach (DataRow r in dtChiTiet.Rows)
                    {
                        TDONHANGGIORow ctRow = new TDONHANGGIORow(r);

                        DateTime dtuGio = ctRow.TUGIO;
                        DateTime dDenGio = ctRow.DENGIO;
                        TimeSpan TongThoiGian = dDenGio - dtuGio;

                        int songay = (int)TongThoiGian.TotalDays;
                        int sogio = TongThoiGian.Hours;
                        int sophut = TongThoiGian.Minutes;

                        r["SOGIO"] = sogio;
                        r["SONGAY"] = songay;
                        r["SOPHUT"] = sophut;

                        r["THOIGIAN"] = (songay > 0 ? songay.ToString() + "ngày " : "") + (sogio > 0 ? sogio.ToString() + "h " : "") + sophut.ToString() + "'";

                        // For CACHTINHGIA 2 the description is the price table's name. Otherwise
                        // it is the hourly DONGIA with the "n0" format, for example "100,000
                        // (/giờ)".
                        if (ctRow.CACHTINHGIA == 2)
                        {
                            r["DIENGIAI"] = r["BANGGIA"].ToString();
                        }
                        else
                        {
                            r["DIENGIAI"] = ctRow.DONGIA.ToString("n0") + " (/giờ)";
                        }
                    }

                    // In plain mode the placeholder row is added for any printer type whenever
                    // there are no segments.
                    if (dtChiTiet.Rows.Count == 0)
                        dtChiTiet.Rows.Add(dtChiTiet.NewRow());

                    dtChiTiet.TableName = "ChiTietGio";
                    ds.Tables.Add(dtChiTiet);
                }
            }
            finally
            {
                Db.Disconnect();
            }
        }

        /// <summary>
        /// Returns the store row's last change time (TIMEMODIFIED, or TIMECREATED) as
        /// MMddyyyyHHmmss, which the client uses as its logo cache stamp.
        /// </summary>
        private static string LayLastTimeSuaLogo(Database Db, DCUAHANGRow r)
        {
            return ConvertTo.Date(Db.GetFirstField("SELECT CASE WHEN TIMEMODIFIED IS NULL THEN TIMECREATED ELSE TIMEMODIFIED END AS TIMEMODIFIED FROM DCUAHANG WHERE ID='" + r.ID + "'")).ToString("MMddyyyyHHmmss");
        }

        /// <summary>
        /// Returns the store logo as base64 of a grayscale image scaled to fit 64x64, or an empty
        /// string. XoaCache is true when the store has no logo file name, when the file is empty or
        /// missing, or when scaling failed. When the client's cached stamp is not older than the
        /// store's change time, it returns empty with XoaCache false, so the app keeps its cached
        /// logo.
        /// </summary>
        private static string GetLogo(Database Db, string LogoCacheTime, DCUAHANGRow rCuaHang, out bool XoaCache)
        {
            XoaCache = false;
            if (rCuaHang.LOGO.Length == 0)
            {
                XoaCache = true;
                return string.Empty;
            }
            else
            {
                byte[] data = TaiLogoCuaHang(Db, rCuaHang.ID);
                if (data.Length > 0)
                {
                    bool layLogoMoi = true;
                    if (!string.IsNullOrEmpty(LogoCacheTime))
                    {
                        // ParseExact throws on any other format. The exception is caught by
                        // LayDuLieuInHoaDon and returned as errorMessage.
                        DateTime lastCacheTime = DateTime.ParseExact(LogoCacheTime, "MMddyyyyHHmmss", CultureInfo.InvariantCulture);
                        DateTime lastChangDateTime = ConvertTo.Date(Db.GetFirstField(string.Format("SELECT CASE WHEN TIMEMODIFIED IS NULL THEN TIMECREATED ELSE TIMEMODIFIED END FROM DCUAHANG WHERE ID='" + rCuaHang.ID + "'")));
                        // For example, a client stamp from 09:00 and a store changed at 08:30 mean
                        // the cache is current, so nothing is sent. A change at 09:15 forces a new
                        // logo.
                        if (lastCacheTime >= lastChangDateTime)
                        {
                            layLogoMoi = false;
                        }
                    }
                    if (layLogoMoi)
                    {
                        using (MemoryStream s = new MemoryStream(data))
                        {
                            Image image = Image.FromStream(s);
                            var scaled = ScaleImage(new Bitmap(image), 64, 64);
                            if (scaled != null)
                            {
                                // ImageConverter turns the scaled Bitmap into the bytes of an
                                // encoded image, which are then base64 encoded for JSON.
                                ImageConverter converter = new ImageConverter();
                                byte[] b = (byte[])converter.ConvertTo(scaled, typeof(byte[]));
                                return Convert.ToBase64String(b);
                            }
                            else
                            {
                                XoaCache = true;
                            }
                        }
                    }
                }
                else
                {
                    XoaCache = true;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads the store's logo file from the folder returned by Shared.LayThuMucAnh. It returns
        /// an empty array, never null, when the store row is missing or the file does not exist.
        /// </summary>
        public static byte[] TaiLogoCuaHang(Database Db, string DCUAHANGID)
        {
            byte[] data = new byte[0];

            DCUAHANGRow rCuaHang = new DCUAHANGRow(DCUAHANGID);
            rCuaHang.Db = Db;

            if (rCuaHang.IsNull)
            {
                return data;
            }

            string FolderLogo = "";
            string FolderBackup = "";
            Shared.LayThuMucAnh(Db, DCUAHANGID, out FolderLogo, out FolderBackup);

            string filePath = Path.Combine(FolderLogo, rCuaHang.LOGO);
            if (File.Exists(filePath))
            {
                using (var input = new MemoryStream(File.ReadAllBytes(filePath)))
                {
                    input.Position = 0;
                    data = input.ToArray();
                }
            }

            return data;
        }

        /// <summary>
        /// Scales so that both sides fit the limits and keeps the aspect ratio, then passes the
        /// result to MobileApi.MakeGrayscale. For example, 200x100 into 64x64 uses ratio 0.32 and
        /// gives 64x32. Smaller images are enlarged, so 32x32 gives 64x64. Any exception, such as a
        /// zero-sized image, gives null.
        /// </summary>
        public static Bitmap ScaleImage(Bitmap bmp, int maxWidth, int maxHeight)
        {
            try
            {
                double ratioX = (double)maxWidth / bmp.Width;
                double ratioY = (double)maxHeight / bmp.Height;
                double ratio = Math.Min(ratioX, ratioY);

                int newWidth = (int)(bmp.Width * ratio);
                int newHeight = (int)(bmp.Height * ratio);

                Bitmap newImage = new Bitmap(newWidth, newHeight);

                try
                {
                    using (Graphics graphics = Graphics.FromImage(newImage))
                    {
                        graphics.DrawImage((Image)bmp, 0, 0, newWidth, newHeight);
                    }
                    return MobileApi.MakeGrayscale(newImage);
                }
                catch
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Rebuilds the stock-issue lines of an order from recipes (DDINHLUONG). It deletes the
        /// order's previous XUATVATTU lines, sums the materials needed, expands materials of type
        /// '1' one level further, and inserts the other materials as issue lines. The returned text
        /// names a product whose recipe points to a material with no name. The issue lines are
        /// written even when that text is not empty.
        /// </summary>
        internal static string XuatVatTu(DCUAHANGRow row, string TDONHANGID, string DKHOHANGID, DateTime ngayThucHien)
        {
            string MATHANG = string.Empty;
            Database Db = ElleTix.Sys.Config.Db.Copy();
            try
            {
                string sql = string.Format("DELETE FROM TDONHANGCHITIET WHERE TDONHANGID = @TDONHANGID AND XUATVATTU = {0}", Cong.Yes);
                using (FbCommand cmd = Db.GetCommand(sql))
                {
                    cmd.Parameters.Add("@TDONHANGID", FbDbType.VarChar).Value = TDONHANGID;
                    Db.ExecSql(cmd);

                    sql = @"SELECT DMATHANGID, DVATTUID, 
(SELECT NAME FROM DMATHANG WHERE ID=DMATHANGID) AS TENHANG,
(SELECT NAME FROM DMATHANG WHERE ID=DVATTUID) AS VATTU
FROM DDINHLUONG WHERE EXISTS (SELECT * FROM TDONHANGCHITIET WHERE TDONHANGID=@p0 AND DMATHANGID=DDINHLUONG.DMATHANGID)";
                    DataTable dt = LayBang(Db, sql, TDONHANGID);

                    // When several recipes have a missing material, only the last one found is
                    // reported.
                    foreach (DataRow r in dt.Rows)
                    {
                        if (ConvertTo.String(r["VATTU"]).Length == 0)
                        {
                            MATHANG = "Mặt hàng '" + r["TENHANG"].ToString() + "' có định lượng nhưng vật tư chưa thiết lập cho cửa hàng đang chạy";
                        }
                    }

                    // Sums each material over the order. The size in TRASUASIZE (2, 3 or 4)
                    // chooses SOLUONG2 to SOLUONG4, and null or any other size uses SOLUONG. For
                    // example, 3 cups of size 2 with SOLUONG2 0.2 need 0.6. Only products of type
                    // '1', '8' or '9' count, and totals of 0 are dropped by HAVING.
                    sql = @"SELECT DVATTUID, MH.GIAVON, 
                            MH.DLOAIMATHANGID,
                            MH.DDONVITINHID, MH.NAME AS TENHANG,
                            SUM(TDONHANGCHITIET.SLXUATCHUAQUYDOI * 
                            CASE WHEN COALESCE(TDONHANGCHITIET.TRASUASIZE, 1) = 4 THEN DDINHLUONG.SOLUONG4
                            WHEN COALESCE(TDONHANGCHITIET.TRASUASIZE, 1) = 3 THEN DDINHLUONG.SOLUONG3
                            WHEN COALESCE(TDONHANGCHITIET.TRASUASIZE, 1) = 2 THEN DDINHLUONG.SOLUONG2
                            ELSE DDINHLUONG.SOLUONG END
                            ) AS SOLUONG FROM TDONHANGCHITIET 
                            INNER JOIN DDINHLUONG ON DDINHLUONG.DMATHANGID = TDONHANGCHITIET.DMATHANGID 
                            INNER JOIN DMATHANG ON DMATHANG.ID = TDONHANGCHITIET.DMATHANGID 
                            INNER JOIN DMATHANG MH ON MH.ID = DDINHLUONG.DVATTUID
                            WHERE (DMATHANG.DLOAIMATHANGID = '1' OR DMATHANG.DLOAIMATHANGID = '8' OR DMATHANG.DLOAIMATHANGID = '9') AND TDONHANGID = @p0
                            GROUP BY DVATTUID, MH.GIAVON, MH.DDONVITINHID, MH.NAME, MH.DLOAIMATHANGID
                            HAVING SUM(TDONHANGCHITIET.SLXUATCHUAQUYDOI * 
                            CASE WHEN COALESCE(TDONHANGCHITIET.TRASUASIZE, 1) = 4 THEN DDINHLUONG.SOLUONG4
                            WHEN COALESCE(TDONHANGCHITIET.TRASUASIZE, 1) = 3 THEN DDINHLUONG.SOLUONG3
                            WHEN COALESCE(TDONHANGCHITIET.TRASUASIZE, 1) = 2 THEN DDINHLUONG.SOLUONG2
                            ELSE DDINHLUONG.SOLUONG END
                            ) <> 0";
                    DataTable dtVatTu = LayBang(Db, sql, TDONHANGID);

                    // Materials of type '1' are expanded through their own recipes by InsertVatTu,
                    // which adds the results to dtVatTu before the insert loop below.
                    DataRow[] rows = dtVatTu.Select("DLOAIMATHANGID = '1'");

                    InsertVatTu(Db, rows, dtVatTu);

                    foreach (DataRow r in dtVatTu.Rows)
                    {
                        // Type '1' rows are skipped here, including any added by InsertVatTu, so
                        // only materials of other types become issue lines.
                        if (r["DLOAIMATHANGID"].ToString() == "1")
                            continue;
                        TDONHANGCHITIETRow cthdRow = new TDONHANGCHITIETRow();
                        cthdRow.Db = Db;
                        cthdRow.TDONHANGID = TDONHANGID;
                        cthdRow.XUATVATTU = NoYes.Yes;
                        string DMATHANGID = r["DVATTUID"].ToString();
                        cthdRow.DMATHANGID = DMATHANGID;
                        decimal SOLUONG = ConvertTo.Decimal(r["SOLUONG"]);
                        cthdRow.SLXUATCHUAQUYDOI = SOLUONG;
                        cthdRow.SLXUAT = SOLUONG;
                        cthdRow.NGAYTHUCHIEN = ngayThucHien;
                        cthdRow.GIAVON = ConvertTo.Decimal(r["GIAVON"]);
                        cthdRow.DKHOHANGID = DKHOHANGID;
                        cthdRow.DDONVITINHID = r["DDONVITINHID"].ToString();
                        cthdRow.TENHANG = r["TENHANG"].ToString();
                        cthdRow.TRUKHO = NoYes.Yes;
                        cthdRow.Update();
                    }
                }
                return MATHANG;
            }
            finally
            {
                Db.Disconnect();
            }
        }

        private static void InsertVatTu(Database Db, DataRow[] rows, DataTable dtVatTu)
        {
            if (rows.Length == 0)
                return;
            FbCommand cmd = Db.GetCommand("");
            string sql1 = "";
            string sql2 = "";

            int i = 0;
            foreach (DataRow r1 in rows)
            {
                string par1 = "@p" + i.ToString();
                string par2 = "@q" + i.ToString();
                if (sql2.Length > 0)
                    sql2 += " OR ";
                sql2 += "DMATHANGID = " + par1 + "";
                sql1 += " WHEN DMATHANGID = " + par1 + " THEN " + par2 + "";
                cmd.Parameters.Add(par1, FbDbType.VarChar).Value = r1["DVATTUID"].ToString();
                cmd.Parameters.Add(par2, FbDbType.Decimal).Value = ConvertTo.Decimal(r1["SOLUONG"]);
                i++;
            }

            string sql = "SELECT DVATTUID, GIAVON, DLOAIMATHANGID, DDONVITINHID, NAME AS TENHANG, \r\n" +
                "SUM(SOLUONG * CASE " + sql1 + " ELSE 0 END) AS SOLUONG\r\n" +
                "FROM DDINHLUONG INNER JOIN DMATHANG ON DDINHLUONG.DVATTUID = DMATHANG.ID\r\n" +
                "WHERE " + sql2 + "\r\n" +
                "GROUP BY DVATTUID, GIAVON, DLOAIMATHANGID, DDONVITINHID, NAME";
            cmd.CommandText = sql;
            DataTable dt = Db.GetTable(cmd);

            foreach (DataRow r2 in dt.Rows)
            {
                DataRow[] rows2 = dtVatTu.Select("DVATTUID='" + r2["DVATTUID"].ToString() + "'");
                if (rows2.Length == 0)
                {
                    dtVatTu.ImportRow(r2);
                }
                else
                {
                    DataRow r3 = rows2[0];
                    r3["SOLUONG"] = ConvertTo.Decimal(r3["SOLUONG"]) + ConvertTo.Decimal(r2["SOLUONG"]);
                }
            }
        }

        /// <summary>
        /// True for the POS, KARAOKE, SPA, HOTEL and MASSAGE models, read from DMOHINHID as an int.
        /// </summary>
        private static bool CoBanKhuVuc(DCUAHANGRow r)
        {
            MoHinhCuaHang MH = (MoHinhCuaHang)ConvertTo.Int(r.DMOHINHID);
            return (MH == MoHinhCuaHang.POS || MH == MoHinhCuaHang.KARAOKE || MH == MoHinhCuaHang.SPA
                        || MH == MoHinhCuaHang.HOTEL || MH == MoHinhCuaHang.MASSAGE);
        }

        /// <summary>
        /// Fills the stock and reporting columns of the order lines held in dt before the caller
        /// saves them. It converts units, sets cost values, and computes a reporting price that
        /// includes the line, bill, service and tax rates and a share of shipping. The last regular
        /// line absorbs rounding, so the reported totals add up to TONGCONG - DOITRA. When paying
        /// from a warehouse that may not go negative, it checks stock and reports shortages in
        /// error without undoing the changes to dt.
        /// </summary>
        public static void UpdateDetail(bool IsMobile, string DBANID, string DKHOXUATID, decimal TONGCONG, decimal DOITRA, decimal TILEGIAMGIA, decimal TILEPHIDICHVU, decimal TILETHUE, DataTable dt, bool IsThanhToan, out string error, decimal PHIVANCHUYEN, DateTime ngayThucHien)
        {
            Database Db = ElleTix.Sys.Config.Db.Copy();
            try
            {
                error = string.Empty;
                if (dt == null)
                    return;

                DKHOHANGRow rKhoXuat = new DKHOHANGRow(DKHOXUATID);
                rKhoXuat.Db = Db;

                TDONHANGCHITIETRow lastRow = null;
                Dictionary<string, decimal> soLuongCanKiemTra = new Dictionary<string, decimal>();
                // Starts at 1 and adds every positive quantity, and is used as the divisor for
                // shipping. For example, PHIVANCHUYEN 20000 with quantities 2 and 3 gives 6, so
                // each unit gets 20000 / 6 ≈ 3333.33. With no shipping it stays 1, and 0 / 1 adds
                // nothing.
                decimal tongThanhTien = 1;
                if (PHIVANCHUYEN > 0)
                {
                    foreach (DataRow r in dt.Rows)
                    {
                        if (r.RowState == DataRowState.Deleted)
                            continue;
                        TDONHANGCHITIETRow ctRow = new TDONHANGCHITIETRow(r);
                        ctRow.Db = Db;
                        if (ctRow.SLXUATCHUAQUYDOI > 0)
                            tongThanhTien += ctRow.SLXUATCHUAQUYDOI;
                    }
                }

                if (IsMobile)
                {
                    // Mobile tables may arrive without the stock and reporting columns, so they
                    // are added before rows are wrapped as TDONHANGCHITIETRow and written.
                    AddMobileColumn(dt);
                }

                decimal tongThanhTienBaoCao = 0;
                foreach (DataRow r in dt.Rows)
                {
                    if (r.RowState == DataRowState.Deleted)
                        continue;

                    bool coTiLeThueMatHang = r.Table.Columns.Contains("TILETHUEMATHANG");

                    TDONHANGCHITIETRow ctRow = new TDONHANGCHITIETRow(r);
                    ctRow.Db = Db;

                    DMATHANGRow rMatHang = new DMATHANGRow(ctRow.DMATHANGID);
                    rMatHang.Db = Db;
                    // An hourly-service line without a start time starts now. GIOTINHLUONG is set
                    // to the same time.
                    if (rMatHang.DLOAIMATHANGID == LoaiMatHangIds.DichVuTheoGio)
                    {
                        if (ctRow.IsNullValue(TDONHANGCHITIETInfo.TUGIO))
                        {
                            ctRow.TUGIO = Db.DbDateTime;
                            ctRow.GIOTINHLUONG = ctRow.TUGIO;
                        }
                    }

                    ctRow.DKHOHANGID = DKHOXUATID;
                    // QUYDOI is the factor of the chosen unit: QUYDOILON for the large unit,
                    // QUYDOIVUA for the middle one, 1 otherwise. LOAIDONVITINH is 2, 1 or 0 in the
                    // same order. For example, 2 of a large unit with QUYDOILON 24 gives SLXUAT
                    // 48.
                    ctRow.QUYDOI = ctRow.DDONVITINHID == rMatHang.DDONVITINHLONID ? rMatHang.QUYDOILON : ctRow.DDONVITINHID == rMatHang.DDONVITINHVUAID ? rMatHang.QUYDOIVUA : 1;
                    ctRow.LOAIDONVITINH = ctRow.DDONVITINHID == rMatHang.DDONVITINHLONID ? 2 : ctRow.DDONVITINHID == rMatHang.DDONVITINHVUAID ? 1 : 0;
                    ctRow.SLXUAT = ctRow.SLXUATCHUAQUYDOI * ctRow.QUYDOI;
                    ctRow.GIAVON = rMatHang.GIAVON;
                    ctRow.GIATRINHAP = 0;
                    ctRow.GIATRIXUAT = ctRow.GIAVON * ctRow.SLXUAT;
                    ctRow.SLNHAP = 0;
                    ctRow.SLDAXUAT = 0;
                    ctRow.SLTHUCTE = 0;
                    ctRow.SLHETHONG = 0;
                    ctRow.XUATVATTU = NoYes.No;
                    ctRow.SLNHAPCHUAQUYDOI = decimal.Zero;

                    if (IsThanhToan)
                    {
                        ctRow.TRUKHO = Cong.Yes;

                        ctRow.NGAYTHUCHIEN = ngayThucHien;

                        // The stock check counts every line of takeaway orders, but only
                        // non-promotion lines of table orders. Quantities are added per product in
                        // base units.
                        if (DBANID.Length == 0 || (DBANID.Length > 0 && ctRow.KHUYENMAI == 0))
                        {
                            if (soLuongCanKiemTra.ContainsKey(ctRow.DMATHANGID))
                            {
                                soLuongCanKiemTra[ctRow.DMATHANGID] += ctRow.SLXUAT;
                            }
                            else
                            {
                                soLuongCanKiemTra.Add(ctRow.DMATHANGID, ctRow.SLXUAT);
                            }
                        }
                        // Promotion lines on table orders are set not to reduce stock, and their
                        // DMATHANGID is replaced by "KM". This happens after the quantity check
                        // above has read the real product id.
                        if (DBANID.Length > 0 && ctRow.KHUYENMAI > 0)
                        {
                            ctRow.TRUKHO = NoYes.No;
                            ctRow.DMATHANGID = "KM";
                        }
                    }

                    // Negative (returned) lines, promotion lines and combo children report their
                    // own price and amount unchanged. A combo child also takes its parent's
                    // TENHANG as NOTE so that reports can group it.
                    if (ctRow.SLXUATCHUAQUYDOI < 0 || ctRow.KHUYENMAI == NoYes.Yes || ctRow.COMBOPARENTID.Length > 0)
                    {
                        if (ctRow.COMBOPARENTID.Length > 0)
                        {
                            DataRow[] rParents = dt.Select("COMBOID='" + ctRow.COMBOPARENTID + "'");
                            if (rParents.Length > 0)
                            {
                                ctRow.NOTE = new TDONHANGCHITIETRow(rParents[0]).TENHANG;
                            }
                        }

                        ctRow.CKBAOCAO = ctRow.TIENGIAMGIA;
                        ctRow.DONGIABAOCAO = ctRow.DONGIA;
                        ctRow.THANHTIENBAOCAO = ctRow.THANHTIEN;
                        tongThanhTienBaoCao += ctRow.THANHTIEN - ctRow.TIENGIAMGIA;
                    }
                    else
                    {
                        // Reporting unit price. For example, DONGIA 100000 with line rate 10, no
                        // item tax, bill rate 5, service 10, tax 8 and no shipping gives 100000 ×
                        // 0.9 × 0.95 × 1.1 × 1.08 = 101574.00.
                        decimal DONGIA = Math.Round((ctRow.DONGIA * (1 - ctRow.TILEGIAMGIA / 100)
                            * (1 + (coTiLeThueMatHang ? ctRow.TILETHUEMATHANG / 100 : 0))
                            * (1 - TILEGIAMGIA / 100) * (1 + TILEPHIDICHVU / 100) * (1 + TILETHUE / 100) + PHIVANCHUYEN / tongThanhTien), 2);
                        ctRow.DONGIABAOCAO = DONGIA;
                        ctRow.THANHTIENBAOCAO = DONGIA * ctRow.SLXUATCHUAQUYDOI;

                        // The combined discount percentage of the line and bill rates. For
                        // example, 10 and 5 give 100 - 100 × 0.9 × 0.95 = 14.5.
                        ctRow.CKBAOCAO = Math.Round((decimal)100 - (decimal)100 * (1 - ctRow.TILEGIAMGIA / 100) * (1 - TILEGIAMGIA / 100), 2);

                        tongThanhTienBaoCao += DONGIA * ctRow.SLXUATCHUAQUYDOI;
                        lastRow = ctRow;
                    }
                }

                if (lastRow != null)
                {
                    // The last regular line takes whatever makes the sum match the bill. For
                    // example, TONGCONG 300000, DOITRA 0 and a computed total of 300010 with the
                    // last line at 100005 × 1 set the last line to 99995. Both lines read the old
                    // DONGIABAOCAO, which is still unchanged after the first assignment. A last
                    // line with quantity 0 is reported as 0.
                    decimal thanhTienBaoCao = TONGCONG - DOITRA;
                    lastRow.THANHTIENBAOCAO = lastRow.SLXUATCHUAQUYDOI != 0 ? (thanhTienBaoCao - (tongThanhTienBaoCao - lastRow.DONGIABAOCAO * lastRow.SLXUATCHUAQUYDOI)) : 0;
                    lastRow.DONGIABAOCAO = lastRow.SLXUATCHUAQUYDOI != 0 ? ((thanhTienBaoCao - (tongThanhTienBaoCao - lastRow.DONGIABAOCAO * lastRow.SLXUATCHUAQUYDOI)) / lastRow.SLXUATCHUAQUYDOI) : 0;
                }

                // The stock check runs only when paying, when the issuing warehouse has
                // CHOPHEPAMKHO 0, and when at least one product was counted.
                if (IsThanhToan && rKhoXuat.CHOPHEPAMKHO == 0 && soLuongCanKiemTra.Keys.Count > 0)
                {
                    // COTONKHO is 30 for products that track stock, or that have no product type.
                    // TON is the first OTONKHO balance for the issuing warehouse, and untracked
                    // products get TON 0. The warehouse id is @p0 and the product ids follow as
                    // @p1, @p2 and so on.
                    string sql = "SELECT DMATHANG.ID, DMATHANG.CODE, DMATHANG.NAME, DMATHANG.DLOAIMATHANGID, DDONVITINHID, DDONVITINHLONID, DDONVITINHVUAID, QUYDOILON, QUYDOIVUA,\r\n" +
                        "CASE WHEN COALESCE(COTONKHO,0)=" + Cong.Yes + " OR COALESCE(DLOAIMATHANGID,'')='' THEN 30 ELSE 0 END AS COTONKHO,\r\n" +
                        "CASE WHEN COALESCE(COTONKHO,0)=" + Cong.Yes + " OR COALESCE(DLOAIMATHANGID,'')='' THEN (SELECT FIRST 1 TON FROM OTONKHO WHERE DKHOHANGID=@p0 AND DMATHANGID=DMATHANG.ID) ELSE 0 END AS TON \r\n" +
                        "FROM DMATHANG LEFT OUTER JOIN DLOAIMATHANG ON DMATHANG.DLOAIMATHANGID = DLOAIMATHANG.ID";
                    string where = "";
                    List<object> giaTri = new List<object>() { DKHOXUATID };
                    foreach (string key in soLuongCanKiemTra.Keys)
                    {
                        if (where.Length > 0)
                            where += " OR ";
                        where += "DMATHANG.ID=@p" + giaTri.Count.ToString();
                        giaTri.Add(key);
                    }
                    sql += " WHERE " + where;

                    DataTable dtKho = LayBang(Db, sql, giaTri.ToArray());
                    foreach (string k in soLuongCanKiemTra.Keys)
                    {
                        DataRow[] rows = dtKho.Select("ID='" + k + "'");
                        if (rows.Length == 0)
                            continue;

                        DMATHANGRow rMatHang = new DMATHANGRow(rows[0]);
                        rMatHang.Db = Db;

                        bool CO_TON_KHO = ConvertTo.Int(rMatHang.Row["COTONKHO"]) == NoYes.Yes;

                        if (CO_TON_KHO)
                        {
                            decimal SOLUONGTON = ConvertTo.Decimal(rMatHang.Row["TON"]);

                            if (SOLUONGTON < soLuongCanKiemTra[k])
                            {
                                if (error.Length > 0)
                                    error += (IsMobile ? Environment.NewLine : "<br>");
                                // The stock shown in the message is split into large, middle and
                                // base units. For example, QUYDOIVUA 6 and QUYDOILON 4 (24 base
                                // per large) with TON 53 give 2 large, since 48, then 5 left with
                                // 0 middle, shown as "2 large, 5 base". Math.Max(1, …) avoids
                                // dividing by 0 when a factor is 0.
                                int DVTLON = rMatHang.DDONVITINHLONID.Length > 0 ? (int)(SOLUONGTON / Math.Max(1, rMatHang.QUYDOIVUA * rMatHang.QUYDOILON)) : 0;
                                SOLUONGTON = SOLUONGTON - DVTLON * rMatHang.QUYDOIVUA * rMatHang.QUYDOILON;
                                int DVTVUA = rMatHang.DDONVITINHVUAID.Length > 0 ? (int)(SOLUONGTON / Math.Max(1, rMatHang.QUYDOIVUA)) : 0;
                                SOLUONGTON = SOLUONGTON - DVTVUA * rMatHang.QUYDOIVUA;

                                string v = "";
                                if (DVTLON > 0)
                                    v = DVTLON.ToString("#,#0.##") + " " + new DDONVITINHRow(rMatHang.DDONVITINHLONID).NAME;
                                if (DVTVUA > 0)
                                {
                                    if (v.Length > 0)
                                        v += ", ";
                                    v += DVTVUA.ToString("#,#0.##") + " " + new DDONVITINHRow(rMatHang.DDONVITINHVUAID).NAME;
                                }
                                v = v + (v.Length > 0 ? ", " : "") + SOLUONGTON.ToString("#,#0.##") + " " + new DDONVITINHRow(rMatHang.DDONVITINHID).NAME;
                                error += "Mặt hàng '" + rMatHang.NAME + "' tồn kho (" + v + ") không đủ số lượng xuất kho";
                            }
                        }
                    }
                }
            }
            finally
            {
                Db.Disconnect();
            }
        }

        /// <summary>
        /// Adds any of these order-line columns that dt lacks, with the listed types. Columns
        /// already present keep their type and data.
        /// </summary>
        private static void AddMobileColumn(DataTable dt)
        {
            Dictionary<string, Type> dic = new Dictionary<string, Type>();
            dic.Add(TDONHANGCHITIETInfo.TUGIO.ToString(), typeof(DateTime));
            dic.Add(TDONHANGCHITIETInfo.GIOTINHLUONG.ToString(), typeof(DateTime));
            dic.Add(TDONHANGCHITIETInfo.DKHOHANGID.ToString(), typeof(string));
            dic.Add(TDONHANGCHITIETInfo.QUYDOI.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.LOAIDONVITINH.ToString(), typeof(int));
            dic.Add(TDONHANGCHITIETInfo.SLXUAT.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.GIAVON.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.GIATRINHAP.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.GIATRIXUAT.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.TRUKHO.ToString(), typeof(int));
            dic.Add(TDONHANGCHITIETInfo.SLNHAP.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.SLDAXUAT.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.SLTHUCTE.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.SLHETHONG.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.XUATVATTU.ToString(), typeof(int));
            dic.Add(TDONHANGCHITIETInfo.SLNHAPCHUAQUYDOI.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.SLXUATCHUAQUYDOI.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.TILEGIAMGIA.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.TIENGIAMGIA.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.GIAMTHEOTIEN.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.CKBAOCAO.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.DONGIABAOCAO.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.THANHTIENBAOCAO.ToString(), typeof(decimal));
            dic.Add(TDONHANGCHITIETInfo.NGAYTHUCHIEN.ToString(), typeof(DateTime));
            dic.Add(TDONHANGCHITIETInfo.KHUYENMAI.ToString(), typeof(int));
            dic.Add(TDONHANGCHITIETInfo.COMBOPARENTID.ToString(), typeof(string));
            dic.Add(TDONHANGCHITIETInfo.COMBOID.ToString(), typeof(string));
            dic.Add(TDONHANGCHITIETInfo.COMBOSL.ToString(), typeof(decimal));

            foreach (string s in dic.Keys)
            {
                if (dt.Columns.Contains(s))
                    continue;
                dt.Columns.Add(s, dic[s]);
            }
        }

        /// <summary>
        /// Writes one activity-log row with no quantity or amounts, unless logging is turned off in
        /// SystemConfig. NOTE is cut to 255 characters. NGAY is the date part of the server time,
        /// while GIOCLIENT keeps the caller's time.
        /// </summary>
        public static void Track(Database Db, UserInfo LogUser, LoaiLuuVet PhanLoai, DateTime GioClient, string NoiDung, string Ban, string So, string DCUAHANGID, string TDONHANGID, string ChucNang = "Sử dụng dịch vụ")
        {
            if (SystemConfig.KichHoatLuuVetHoatDong == 0)
                return;
            TLUUVETHOATDONGRow luuVetRow = new TLUUVETHOATDONGRow();
            luuVetRow.Db = Db;
            luuVetRow.PHANLOAI = (int)PhanLoai;
            luuVetRow.BAN = Ban;
            luuVetRow.NOTE = NoiDung.Length > 255 ? NoiDung.Substring(0, 255) : NoiDung;
            luuVetRow.SOLUONG = 0;
            luuVetRow.DONGIA = 0;
            luuVetRow.THANHTIEN = 0;
            luuVetRow.GIOMAYCHU = Db.DbDateTime;
            luuVetRow.GIOCLIENT = GioClient;
            luuVetRow.NGAY = luuVetRow.GIOMAYCHU.Date;
            luuVetRow.TAIKHOAN = LogUser.UserName;
            luuVetRow.BAN = Ban;
            luuVetRow.NAME = So;
            luuVetRow.DCUAHANGID = DCUAHANGID;
            luuVetRow.DONHANGID = TDONHANGID;
            luuVetRow.CHUCNANG = ChucNang;
            luuVetRow.Update();
        }

        /// <summary>
        /// Same as the other Track overload, and also stores the quantity, unit price, amount and
        /// item name. LayDuLieuInHoaDon uses this form to log the bill total as THANHTIEN.
        /// </summary>
        public static void Track(Database Db, UserInfo LogUser, LoaiLuuVet PhanLoai, DateTime GioClient, string NoiDung, decimal SoLuong, decimal DonGia, decimal ThanhTien, string TenHang, string Ban, string So, string DCUAHANGID, string TDONHANGID, string ChucNang = "Sử dụng dịch vụ")
        {
            if (SystemConfig.KichHoatLuuVetHoatDong == 0)
                return;
            TLUUVETHOATDONGRow luuVetRow = new TLUUVETHOATDONGRow();
            luuVetRow.Db = Db;
            luuVetRow.PHANLOAI = (int)PhanLoai;
            luuVetRow.BAN = Ban;
            luuVetRow.NOTE = NoiDung.Length > 255 ? NoiDung.Substring(0, 255) : NoiDung;
            luuVetRow.SOLUONG = SoLuong;
            luuVetRow.DONGIA = DonGia;
            luuVetRow.THANHTIEN = ThanhTien;
            luuVetRow.TENHANG = TenHang;
            luuVetRow.GIOMAYCHU = Db.DbDateTime;
            luuVetRow.GIOCLIENT = GioClient;
            luuVetRow.NGAY = luuVetRow.GIOMAYCHU.Date;
            luuVetRow.TAIKHOAN = LogUser.UserName;
            luuVetRow.BAN = Ban;
            luuVetRow.NAME = So;
            luuVetRow.DCUAHANGID = DCUAHANGID;
            luuVetRow.DONHANGID = TDONHANGID;
            luuVetRow.CHUCNANG = ChucNang;
            luuVetRow.Update();
        }

        /// <summary>
        /// Returns the invoice printer of the table's area. error is set when the area has none,
        /// and callers treat a non-empty error as failure.
        /// </summary>
        public static string GetMayInTheoKhuVuc(string DBANID, out string error)
        {
            Database Db = ElleTix.Sys.Config.Db.Copy();
            try
            {
                string sql = "SELECT MAYIN FROM DMAYINHOADON WHERE DKHUVUCID=(SELECT DKHUVUCID FROM DBAN WHERE ID=@p0)";
                string mayIn = ConvertTo.String(LayGiaTriDau(Db, sql, DBANID));
                error = mayIn.Length == 0 ? "Chưa cài đặt máy in hóa đơn theo khu vực" : "";
                return mayIn;
            }
            finally
            {
                Db.Disconnect();
            }
        }

        /// <summary>
        /// Builds the LoaiQuy payment table for the bill footer. Each DLOAIQUY row names an order
        /// column in TRUONG: positive values are kept, zero values are dropped, and names that are
        /// not columns stay with GIATRI 0. Prepaid card, points, voucher, old and new debt, cash
        /// given, change and loyalty points are then added where they apply. The table is never
        /// returned empty.
        /// </summary>
        public static DataTable GetLoaiQuy(TDONHANGRow rDonHang, DCUAHANGRow rCuaHang)
        {
            Database Db = ElleTix.Sys.Config.Db.Copy();
            try
            {
                DataTable dt = Db.GetTable("SELECT NAME, TRUONG, CAST(0 AS DECIMAL(18,2)) AS GIATRI FROM DLOAIQUY ORDER BY THUTUHIENTHI");
                // Runs from the last row backwards, so RemoveAt does not skip the row that moves
                // into the freed index.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow r = dt.Rows[i];
                    string truong = ConvertTo.String(r["TRUONG"]);
                    if (rDonHang.Row.Table.Columns.Contains(truong))
                    {
                        decimal gt = ConvertTo.Decimal(rDonHang.Row[truong]);
                        if (gt > 0)
                            r["GIATRI"] = gt;
                        else
                            dt.Rows.RemoveAt(i);
                    }
                }

                if (rDonHang.THETRATRUOC > 0)
                {
                    DKHACHHANGRow rKhachHang = new DKHACHHANGRow(rDonHang.DKHACHHANGID);
                    // Shows the balance before payment as the customer's current balance plus what
                    // this bill used. For example, 70000 left after paying 30000 prints 100000,
                    // 30000 and 70000.
                    AddEmptyRow(dt, "Số dư trả trước", "SODUTRATRUOC", rKhachHang.THETRATRUOC + rDonHang.THETRATRUOC);
                    AddEmptyRow(dt, "TT thẻ trả trước", "THETRATRUOC", rDonHang.THETRATRUOC);
                    AddEmptyRow(dt, "Số dư còn lại", "CONLAITRATRUOC", rKhachHang.THETRATRUOC);
                }

                // Each InsertEmptyRow puts its row at the top. Inserting points, then voucher,
                // then old debt leaves them ordered old debt, voucher, points above the regular
                // rows.
                if (rDonHang.TRUTICHLUY > 0)
                    InsertEmptyRow(dt, "Trừ tích lũy", "TRUTICHLUY", rDonHang.TRUTICHLUY);

                if (rDonHang.VOUCHER > 0)
                    InsertEmptyRow(dt, "Voucher", "VOUCHER", rDonHang.VOUCHER);

                if (rDonHang.NOCU != 0)
                    InsertEmptyRow(dt, "Nợ cũ", "NOCU", rDonHang.NOCU);

                // When the store shows cash given and change and there is change to give, those
                // two rows replace the TIENMAT row, which XoaDongKhongCoGiaTri removes.
                if (rCuaHang.HIENTHIKHACHDUATRALAI == NoYes.Yes && rDonHang.TRALAI > 0)
                {
                    AddEmptyRow(dt, "Khách đưa", "KHACHDUA", rDonHang.KHACHDUA);
                    AddEmptyRow(dt, "Trả lại", "TRALAI", rDonHang.TRALAI);

                    XoaDongKhongCoGiaTri(dt, "TIENMAT");
                }

                if (rDonHang.NOMOI != 0)
                    AddEmptyRow(dt, "Nợ mới", "NOMOI", rDonHang.NOMOI);

                if (rCuaHang.HIENTHIDIEMTICHLUYTRENBILL == NoYes.Yes)
                {
                    if (rDonHang.DIEMTICHLUY != 0)
                        AddEmptyRow(dt, "Điểm trên hóa đơn", "DIEM", rDonHang.DIEMTICHLUY);

                    if (rDonHang.DKHACHHANGID.Length > 0)
                        AddEmptyRow(dt, "Tổng tích lũy", "TONGDIEM", new DKHACHHANGRow(rDonHang.DKHACHHANGID).DIEM);
                }

                // An empty table gets one blank row so the report band still has a data source
                // row.
                if (dt.Rows.Count == 0)
                    dt.Rows.Add(dt.NewRow());
                dt.TableName = "LoaiQuy";
                return dt;
            }
            finally
            {
                Db.Disconnect();
            }
        }

        /// <summary>
        /// Inserts at indexAt, by default the top, and not at the end.
        /// </summary>
        private static void InsertEmptyRow(DataTable dt, string name, string truong, decimal value, int indexAt = 0)
        {
            DataRow r = dt.NewRow();
            r["NAME"] = name;
            r["TRUONG"] = truong;
            r["GIATRI"] = value;
            dt.Rows.InsertAt(r, indexAt);
        }

        private static void AddEmptyRow(DataTable dt, string name, string truong, decimal value)
        {
            DataRow r = dt.NewRow();
            r["NAME"] = name;
            r["TRUONG"] = truong;
            r["GIATRI"] = value;
            dt.Rows.Add(r);
        }

        /// <summary>
        /// Walks from the end and removes rows whose GIATRI is 0 or whose TRUONG matches. With a
        /// non-empty truong it stops after the first removal, so at most one row goes: the first
        /// such row met from the end. With an empty truong it removes every zero row.
        /// </summary>
        private static void XoaDongKhongCoGiaTri(DataTable dt, string truong)
        {
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                if (ConvertTo.Decimal(dt.Rows[i]["GIATRI"]) == 0 || (truong.Length > 0 && ConvertTo.String(dt.Rows[i]["TRUONG"]) == truong))
                {
                    dt.Rows.RemoveAt(i);
                    if (truong.Length > 0) return;
                }
            }
        }

        /// <summary>
        /// Lists each printable item type (INPHACHE greater than 0) with its copies and printer.
        /// Without area printing, it inner-joins the store's printers that have no area, so types
        /// without such a printer are absent. With area printing, it left-joins the printers of
        /// area {1}, so every printable type appears and a missing printer shows as an empty MAYIN.
        /// </summary>
        private static DataTable GetLoaiDoVaMayIn(string DCUAHANGID, string DKHUVUCID, bool InTheoKhuVuc)
        {
            Database Db = ElleTix.Sys.Config.Db.Copy();
            try
            {
                string sql = "SELECT DLOAIDO.ID, NAME, INPHACHE, SOLIENIN, MAYIN FROM DLOAIDO INNER JOIN DMAYINCHEBIEN ON DLOAIDO.ID = DMAYINCHEBIEN.DLOAIDOID WHERE COALESCE(INPHACHE,0)>0 AND COALESCE(DKHUVUCID,'')='' AND DCUAHANGID='{0}'";
                if (InTheoKhuVuc)
                {
                    sql = @"SELECT DLOAIDO.ID, DLOAIDO.NAME, SOLIENIN, INPHACHE, MAYIN FROM DLOAIDO
LEFT OUTER JOIN (SELECT DLOAIDOID, MAYIN FROM DKHUVUC INNER JOIN DMAYINCHEBIEN ON DKHUVUC.ID = DMAYINCHEBIEN.DKHUVUCID WHERE DKHUVUCID='{1}')T ON T.DLOAIDOID=DLOAIDO.ID
WHERE COALESCE(INPHACHE,0)>0 ORDER BY NAME";
                }
                return Db.GetTable(string.Format(sql, DCUAHANGID, DKHUVUCID));
            }
            finally
            {
                Db.Disconnect();
            }
        }

        /// <summary>
        /// Looks up one item type in the table from GetLoaiDoVaMayIn. When the type is absent, the
        /// out values stay empty printer, 1 copy and KhongIn, so callers skip it. Copies are never
        /// fewer than 1.
        /// </summary>
        private static void GetLoaiDoChiTiet(Database Db, DataTable dtLoaiDo, string DLOAIDOID, out string mayIn, out int soLien, out CachInPhaChe cachIn, out string loaiDo)
        {
            mayIn = string.Empty;
            soLien = 1;
            loaiDo = string.Empty;
            cachIn = CachInPhaChe.KhongIn;
            DataRow[] rows = dtLoaiDo.Select("ID='" + DLOAIDOID + "'");
            if (rows.Length == 0)
                return;
            DLOAIDORow rLoaiDo = new DLOAIDORow(rows[0]);
            rLoaiDo.Db = Db;
            mayIn = ConvertTo.String(rLoaiDo["MAYIN"]);
            loaiDo = rLoaiDo.NAME;
            soLien = Math.Max(1, rLoaiDo.SOLIENIN);
            cachIn = (CachInPhaChe)rLoaiDo.INPHACHE;
        }

        /// <summary>
        /// Turns a FastReport template into plain text lines for an app printer. It reads the first
        /// object of the report title, each data band with its header and footer, the summary and
        /// the summary's child band. Only table objects with at least two columns are used. Data
        /// bands repeat their table once per row of the DataSet table named by the band's
        /// DataSource. The lines are joined with "\n" and accents are stripped.
        /// </summary>
        public static string BuildDirectPrintTemplate(byte[] template, Dictionary<string, object> dic, DataSet ds, string LoiCamOn)
        {
            List<string> lines = new List<string>();
            Report report1 = new Report();

            using (var memoryStream = new MemoryStream(template))
            {
                report1.Load(memoryStream);
            }

            var page = (ReportPage)report1.Pages[0];
            if (page.ReportTitle != null && page.ReportTitle.Objects.Count > 0)
            {
                if (page.ReportTitle.Objects[0] is TableObject)
                {
                    TableObject table = page.ReportTitle.Objects[0] as TableObject;
                    if (table.ColumnCount >= 2)
                        AddTableObjectToList(lines, table, dic, null);
                }
            }

            foreach (DataBand db in page.Bands)
            {
                if (db.Objects.Count > 0)
                {
                    if (db.Objects[0] is TableObject)
                    {
                        TableObject table = db.Objects[0] as TableObject;
                        int COLUMNCOUNT = table.ColumnCount;
                        if (COLUMNCOUNT < 2)
                            continue;

                        // A band is skipped when it has no data source, when no table of that name
                        // is in ds, or when that table has no rows. This is why ThemDonGiaGio
                        // leaves ChiTietGio empty for app printers.
                        if (db.DataSource == null || db.DataSource.Name.Length == 0)
                            continue;
                        if (!ds.Tables.Contains(db.DataSource.Name))
                            continue;

                        DataTable dt = ds.Tables[db.DataSource.Name];
                        if (dt == null || dt.Rows.Count == 0)
                            continue;

                        if (db.Header != null)
                        {
                            if (db.Header.Objects.Count > 0)
                            {
                                if (db.Header.Objects[0] is TableObject)
                                {
                                    TableObject tableHeader = db.Header.Objects[0] as TableObject;
                                    if (tableHeader.ColumnCount >= 2)
                                        AddTableObjectToList(lines, tableHeader, dic, null);
                                }
                            }
                        }

                        foreach (DataRow r in dt.Rows)
                        {
                            AddTableObjectToList(lines, table, dic, r);
                        }
                        if (db.Footer != null)
                        {
                            if (db.Footer.Objects.Count > 0)
                            {
                                if (db.Footer.Objects[0] is TableObject)
                                {
                                    TableObject tableFooter = db.Footer.Objects[0] as TableObject;
                                    if (tableFooter.ColumnCount >= 2)
                                        AddTableObjectToList(lines, tableFooter, dic, null);
                                }
                            }
                        }
                    }
                }
            }

            if (page.ReportSummary != null && page.ReportSummary.Objects.Count > 0)
            {
                if (page.ReportSummary.Objects[0] is TableObject)
                {
                    TableObject table = page.ReportSummary.Objects[0] as TableObject;
                    if (table.ColumnCount >= 2)
                        AddTableObjectToList(lines, table, dic, null);
                }

                // The summary's child band repeats its first table once per row of the Child
                // table. LayDuLieuInHoaDon adds that table only for final bills, so provisional
                // bills print nothing here.
                if (page.ReportSummary.Child != null && page.ReportSummary.Child.Objects.Count > 0)
                {
                    TableObject table = page.ReportSummary.Child.Objects[0] as TableObject;
                    DataTable dtChildLoiCamOn = ds.Tables["Child"];
                    if (dtChildLoiCamOn != null && dtChildLoiCamOn.Rows.Count > 0)
                    {
                        foreach (DataRow row in dtChildLoiCamOn.Rows)
                        {
                            AddTableObjectToList(lines, table, dic, row);
                        }    
                    }
                }
            }

            // The thank-you text is appended last, with the {C} marker for centring.
            if (!string.IsNullOrEmpty(LoiCamOn))
                lines.Add(LoiCamOn + "{C}");

            string result = string.Join("\n", lines.ToArray());
            result = LoaiBoDauTiengViet(result);
            return result;
        }

        /// <summary>
        /// FormD decomposition splits accented letters into a base letter plus combining marks,
        /// which the regex removes. đ and Đ have no decomposition, so they are replaced explicitly.
        /// For example, "Hóa đơn" becomes "Hoa don".
        /// </summary>
        public static string LoaiBoDauTiengViet(string ip_str_change)
        {
            var str = new Regex(@"\p{IsCombiningDiacriticalMarks}+");
            string temp = ip_str_change.Normalize(NormalizationForm.FormD);
            return str.Replace(temp, string.Empty).Replace('đ', 'd').Replace('Đ', 'D');
        }

        /// <summary>
        /// Turns each row of a template table into one text line. Cells are filled from dic and
        /// row. Tables with more than two columns are padded to fixed widths. Markers are added for
        /// bold ({B}), right ({R}) and centre ({C}). In two-column tables both cells are joined
        /// with {&lt;&gt;} so the printer can spread them across the line.
        /// </summary>
        private static void AddTableObjectToList(List<string> lst, TableObject table, Dictionary<string, object> dic, DataRow row)
        {
            // 610 template units map to 48 characters. For example, a cell 122 wide gets (int)(122
            // × 48 / 610) = 9 characters.
            decimal totalWidth = 610;
            int totalCharOf80mm = 48;

            foreach (TableRow r in table.Rows)
            {
                string col1 = "";
                string col2 = "";

                // A row whose VisibleExpression names a dic key is hidden when that value is null,
                // empty or 0. Expressions that are not keys leave the row visible.
                if (r.VisibleExpression.Length > 0 && dic.ContainsKey(r.VisibleExpression))
                {
                    var vari = dic[r.VisibleExpression];
                    if (vari == null || vari.ToString().Length == 0 || ConvertTo.Decimal(vari) == 0)
                    {
                        continue;
                    }
                }

                for (int i = 0; i < table.ColumnCount; i++)
                {
                    TableCell c = r[i];
                    string value = c.Text;
                    string format = "";
                    if (c.Format is CustomFormat)
                    {
                        format = ((CustomFormat)c.Format).Format;
                    }
                    FormatText(ref value, format, row, dic);
                    if (table.ColumnCount > 2)
                    {
                        var charCount = (int)((decimal)c.Width * totalCharOf80mm / totalWidth);
                        AlignText(ref value, charCount, c.HorzAlign);
                    }
                    if (value.Length > 0)
                    {
                        if (c.Font.Bold)
                            value += "{B}";
                        if (c.HorzAlign == HorzAlign.Right)
                            value += "{R}";
                        if (c.HorzAlign == HorzAlign.Center)
                            value += "{C}";
                    }
                    if (i == 0)
                    {
                        col1 = value;
                    }
                    else
                    {
                        col2 += value;
                    }
                }

                // The {<>} join needs exactly two columns and two non-empty cells. Otherwise the
                // cells are simply concatenated.
                if (col1.Length > 0 && col2.Length > 0 && table.ColumnCount == 2)
                {
                    lst.Add(col1 + "{<>}" + col2);
                }
                else
                {
                    lst.Add(col1 + col2);
                }
            }
        }

        /// <summary>
        /// Replaces the [---] and [===] markers with the printer's {---} and {===} markers. Every
        /// [key] from dic is replaced except [LOGO], then every [Table.Column] of row. The cell's
        /// one format string is used for every placeholder in it.
        /// </summary>
        private static void FormatText(ref string text, string format, DataRow row, Dictionary<string, object> dic)
        {
            text = text.Replace("[---]", "{---}");
            text = text.Replace("[===]", "{===}");
            text = text.Replace("[ ]", "[ ]");

            if (dic != null)
            {
                foreach (string s in dic.Keys)
                {
                    string param = "[" + s + "]";
                    if (param == "[LOGO]")
                    {
                        continue;
                    }
                    object DATA = dic[s];
                    ReplaceText(ref text, param, DATA, format);
                }
            }

            if (row != null)
            {
                foreach (DataColumn col in row.Table.Columns)
                {
                    string param = "[" + row.Table.TableName + "." + col.ColumnName + "]";

                    object DATA = row[col.ColumnName];

                    ReplaceText(ref text, param, DATA, format);
                }
            }
        }

        /// <summary>
        /// Formats by runtime type. Dates default to dd/MM/yyyy and numbers to "#,#0.##". For
        /// example, 1234.5 prints as 1,234.5 with a comma group separator, and separators follow
        /// the current culture. Any other value, DBNull included, goes through ConvertTo.String.
        /// </summary>
        private static void ReplaceText(ref string text, string param, object value, string format)
        {
            if (value is DateTime)
            {
                text = text.Replace(param, ConvertTo.Date(value).ToString(format.Length > 0 ? format : "dd/MM/yyyy"));
            }
            else if (value is int)
            {
                text = text.Replace(param, ConvertTo.Int(value).ToString(format.Length > 0 ? format : "#,#0.##"));
            }
            else if (value is decimal)
            {
                text = text.Replace(param, ConvertTo.Decimal(value).ToString(format.Length > 0 ? format : "#,#0.##"));
            }
            else
                text = text.Replace(param, ConvertTo.String(value));
        }

        /// <summary>
        /// Cuts text to numOfChar, then pads to exactly that width. For example, "Tea" in 9
        /// characters gets 6 spaces: all 6 before it when right-aligned, all after it when
        /// left-aligned, and 3 before and 3 after when centred. An odd gap of 5 splits as 2 before
        /// and 3 after.
        /// </summary>
        private static void AlignText(ref string text, int numOfChar, HorzAlign align)
        {
            if (text.Length >= numOfChar)
                text = text.Substring(0, numOfChar);

            int emptyChar = numOfChar - text.Length;
            int cachLieDau = 0;
            int cachLieCuoi = 0;
            if (align == HorzAlign.Left)
            {
                cachLieCuoi = emptyChar;
            }
            else
            if (align == HorzAlign.Center)
            {
                cachLieDau = emptyChar / 2;
                cachLieCuoi = emptyChar - cachLieDau;
            }
            else if (align == HorzAlign.Right)
            {
                cachLieDau = emptyChar;
            }

            if (cachLieDau > 0)
            {
                for (int dau = 1; dau <= cachLieDau; dau++)
                {
                    text = " " + text;
                }
            }
            if (cachLieCuoi > 0)
            {
                for (int cuoi = 1; cuoi <= cachLieCuoi; cuoi++)
                {
                    text = text + " ";
                }
            }
        }

        /// <summary>
        /// Recomputes the bill data the client shows while an order is open. It returns the price
        /// level, and when CoTienGio is set the hourly charge, the end time and a text breakdown.
        /// It refreshes the durations of hourly-service lines. When payment is being confirmed, it
        /// also reprices time-priced products and computes buy-and-get gifts.
        /// </summary>
        public BaseResult UpdateThongTinHoaDon(string Data, UserInfo LogUser)
        {
            Database Db = ElleTix.Sys.Config.Db.Copy();
            try
            {
                UpdateThongTinHoaDonArg arg = JsonConvert.DeserializeObject<UpdateThongTinHoaDonArg>(Data);

                ThongTinHoaDonInfo itm = arg.info;
                string TDONHANGID = ConvertTo.String(itm.TDONHANGID);
                DCUAHANGRow rCuaHang = new DCUAHANGRow(itm.DCUAHANGID);
                ThongTinHoaDonInfo rs = new ThongTinHoaDonInfo
                {
                    loaiGia = GetLoaiGiaMatHangTheoGio(Db, TDONHANGID, rCuaHang.ID, itm.DBANID),
                };

                if (arg.info.CoTienGio)
                {
                    int PHUTKHUYENMAI = 0;
                    decimal TIENKHUYENMAIPHUTDAU = 0;
                    bool coTienMoBan = false;

                    if (TDONHANGID.Length > 0)
                    {
                        TDONHANGRow rDonHang = new TDONHANGRow(TDONHANGID);
                        PHUTKHUYENMAI = rDonHang.PHUTKHUYENMAI;
                        TIENKHUYENMAIPHUTDAU = rDonHang.TILEKHUYENMAIPHUTDAU;

                        int thanhtoan = rDonHang.DATHANHTOAN;
                        // A paid order cannot be recomputed, and an error is returned.
                        if (thanhtoan == Cong.Yes)
                        {
                            return new ErrorResult("HÓA ĐƠN ĐÃ THANH TOÁN KẾT THÚC");
                        }

                        // After a provisional bill, the clock can be held for
                        // SOPHUTTOIDACHOPHEPDUNG minutes. For example, a limit of 15 and a
                        // provisional print 10 minutes ago sets coTienMoBan, which turns off the
                        // automatic end-time extension below.
                        if (rCuaHang.DUNGTHOIGIANKHIINTAMTINH == Cong.Yes && rDonHang.SOLANINTAMTINH > 0)
                        {
                            DateTime now = Db.DbDateTime;
                            if ((now - rDonHang.INTAMTINHLUC).TotalMinutes < rCuaHang.SOPHUTTOIDACHOPHEPDUNG)
                                coTienMoBan = true;
                        }
                    }

                    // Client times must be in yyyy-MM-dd HH:mm:ss, or FormatDate throws. A missing
                    // ketThuc means now.
                    DateTime batDau = FormatDate(itm.batDau);
                    DateTime ketThuc = itm.ketThuc == null ? Db.DbDateTime : FormatDate(itm.ketThuc);
                    DateTime batDauPhongCuoi = string.IsNullOrEmpty(itm.batDauPhongCuoi) ? batDau : FormatDate(itm.batDauPhongCuoi);

                    //------------------------ TỰ ĐỘNG CHỈNH GIỜ RA VỀ------------------------//
                    //Tg giờ ra dự kiến
                    if (itm.tuThayDoiGio == NoYes.No && coTienMoBan == false)
                    {
                        DateTime now = Db.DbDateTime;
                        DateTime tgDuKien = now.AddMinutes((double)rCuaHang.TUDONGDOIGIORAVESAU);
                        if (tgDuKien > ketThuc)
                        {
                            ketThuc = tgDuKien;
                        }
                    }

                    batDau = RemoveSecond(batDau);
                    DateTime batDauPhongCuoiNoSecond = RemoveSecond(batDauPhongCuoi);
                    DateTime end = RemoveSecond(ketThuc);

                    // An end before the start of the last room segment is taken as next day. end
                    // becomes that start plus one day, so 22:00 with an end of 21:00 gives 22:00
                    // the next day.
                    if (end < batDauPhongCuoiNoSecond)
                        end = batDauPhongCuoiNoSecond.AddDays(1);

                    // gioCombo is in hours. For example, 1.5 gives 90 promotional minutes at 100
                    // percent, which replaces the order's own first-minutes promotion.
                    int GioCombo = (int)(60 * ConvertTo.Decimal(itm.gioCombo));
                    if (GioCombo > 0)
                    {
                        PHUTKHUYENMAI = GioCombo;
                        TIENKHUYENMAIPHUTDAU = 100;
                    }

                    List<ChiTietTinhGiaGio> list = new List<ChiTietTinhGiaGio>();

                    string LoaiPhong = GetLoaiPhong(Db, itm.DBANID, rCuaHang);

                    decimal TIENGIO = Shared.TinhGia(Db, (CachTinhGiaGio)itm.cachTinhGia, itm.bangGiaId, itm.donGia, batDauPhongCuoiNoSecond, end, batDau, PHUTKHUYENMAI, TIENKHUYENMAIPHUTDAU, list, itm.tienMoBan, itm.NguoiLonThem, itm.TreEmThem, itm.GiuongThem, LoaiPhong, itm.giaThoaThuan, itm.giaThoaThuanTheoNgay == 30, false, itm.DCUAHANGID);

                    // Rounds to thousands with halves away from zero and never goes below 0. For
                    // example, 12500 gives 13000 and -400 gives 0.
                    decimal thanhTienTheoNghin = Math.Max(0, 1000 * Math.Round(TIENGIO / 1000, 0, MidpointRounding.AwayFromZero));

                    rs.ketThuc = ketThuc.ToString("yyyy-MM-dd HH:mm:ss");
                    rs.tienGio = thanhTienTheoNghin;
                    rs.tienGioPhongCuoi = thanhTienTheoNghin;

                    // Closed segments in TDONHANGGIO are priced again only to build the text
                    // lines. The amount added to tienGio is the sum of their stored THANHTIEN.
                    if (TDONHANGID.Length > 0)
                    {
                        string sql = "SELECT DONGIA, DBANID, (SELECT NAME FROM DBANGGIA WHERE ID = DBANGGIAID) AS BANGGIA, PHUTKHUYENMAI, TIENMOBAN, NGUOILONTHEM, NGUOILONTHEM, TREEMTHEM, GIUONGTHEM, GIATHOATHUAN, THOATHUANTHEONGAY, TILEKHUYENMAIPHUTDAU, DBANGGIAID, TUGIO, DENGIO, THANHTIEN, (SELECT NAME FROM DBAN WHERE ID = DBANID) AS BAN, CACHTINHGIA FROM TDONHANGGIO WHERE TDONHANGID = @p0";
                        DataTable dtGio = LayBang(Db, sql, TDONHANGID);
                        List<ChiTietTinhGiaGio> gioItems = new List<ChiTietTinhGiaGio>();
                        foreach (DataRow r in dtGio.Rows)
                        {
                            TDONHANGGIORow rGio = new TDONHANGGIORow(r);
                            rGio.Db = Db;
                            CachTinhGiaGio ct = (CachTinhGiaGio)rGio.CACHTINHGIA;
                            Shared.TinhGia(Db, ct, rGio.DBANGGIAID, rGio.DONGIA, rGio.TUGIO, rGio.DENGIO, batDau, rGio.PHUTKHUYENMAI, rGio.TILEKHUYENMAIPHUTDAU, gioItems, rGio.TIENMOBAN, rGio.NGUOILONTHEM, rGio.TREEMTHEM, rGio.GIUONGTHEM, GetLoaiPhong(Db, rGio.DBANID, rCuaHang), rGio.GIATHOATHUAN, rGio.THOATHUANTHEONGAY == 30, true, null);
                        }

                        foreach (var item in gioItems)
                        {
                            string Row = LayChiTietLine(item);
                            // Lines are joined with "<br>" when arg.Server is empty and with "\n"
                            // otherwise.
                            rs.tienGioStr += (!string.IsNullOrEmpty(rs.tienGioStr) ? (string.IsNullOrEmpty(arg.Server) ? "<br>" : "\n") : "") + Row;
                        }

                        rs.tienGio += ConvertTo.Decimal(dtGio.Compute("SUM(THANHTIEN)", ""));
                    }

                    foreach (var item in list)
                    {
                        string Row = LayChiTietLine(item);
                        rs.tienGioStr += (!string.IsNullOrEmpty(rs.tienGioStr) ? (string.IsNullOrEmpty(arg.Server) ? "<br>" : "\n") : "") + Row;
                    }
                }

                // Hourly-service lines take their duration as quantity, in hours to two decimals
                // with seconds dropped. An end in year 1 (no end set) counts as now. For example,
                // 13:05 to 14:50 is 1.75 with NOTE "1h 45'". Each line is saved at once.
                if (TDONHANGID.Length > 0)
                {
                    DataTable dtGio = LayBang(Db, "SELECT TDONHANGCHITIET.ID, TUGIO, DENGIO, SLXUATCHUAQUYDOI, TDONHANGCHITIET.NOTE FROM TDONHANGCHITIET INNER JOIN DMATHANG ON TDONHANGCHITIET.DMATHANGID = DMATHANG.ID WHERE TDONHANGID=@p0 AND DLOAIMATHANGID=@p1", TDONHANGID, LoaiMatHangIds.DichVuTheoGio);
                    foreach (DataRow r in dtGio.Rows)
                    {
                        TDONHANGCHITIETRow item = new TDONHANGCHITIETRow(r);
                        item.Db = Db;
                        DateTime tuGio = item.TUGIO;
                        DateTime denGio = item.DENGIO.Year == 1 ? Db.DbDateTime : item.DENGIO;
                        TimeSpan teTotal = new DateTime(denGio.Year, denGio.Month, denGio.Day, denGio.Hour, denGio.Minute, 0) - new DateTime(tuGio.Year, tuGio.Month, tuGio.Day, tuGio.Hour, tuGio.Minute, 0);
                        decimal thoiGian = Math.Round((decimal)teTotal.TotalHours, 2);
                        item.SLXUATCHUAQUYDOI = Math.Max(0, thoiGian);
                        item.NOTE = teTotal.Hours.ToString() + "h " + teTotal.Minutes.ToString() + "'";
                        item.Update();
                    }
                    rs.GiaMatHangDichVuTheoGio = dtGio;
                }

                // When the store's GIOTINHGIAMATHANG is 1 and payment is confirmed, each client
                // row's DONGIA becomes the product's price column named by the current price
                // level's TRUONG, or GIABAN when TRUONG is blank.
                if (rCuaHang.GIOTINHGIAMATHANG == 1 && arg.XacNhanThanhToan)
                {
                    if (itm.GiaMatHangTheoGioThanhToan != null && itm.GiaMatHangTheoGioThanhToan.Rows.Count > 0)
                    {
                        int DGIAMATHANGID = GetLoaiGiaMatHangTheoGio(Db, itm.TDONHANGID, rCuaHang.ID, itm.DBANID);
                        foreach (DataRow r in itm.GiaMatHangTheoGioThanhToan.Rows)
                        {
                            string DMATHANGID = ConvertTo.String(r["DMATHANGID"]);
                            DMATHANGRow rMatHang = new DMATHANGRow(DMATHANGID);
                            rMatHang.Db = Db;
                            DGIAMATHANGRow rLoaiGia = new DGIAMATHANGRow(DGIAMATHANGID.ToString());
                            rLoaiGia.Db = Db;
                            string TRUONG = rLoaiGia.TRUONG;
                            if (string.IsNullOrEmpty(TRUONG))
                                TRUONG = "GIABAN";
                            r["DONGIA"] = ConvertTo.Decimal(rMatHang[TRUONG]);
                        }

                        rs.GiaMatHangTheoGioThanhToan = itm.GiaMatHangTheoGioThanhToan;
                    }
                }


                // Buy-and-get gifts are computed only for stores with automatic promotions and
                // only when payment is being confirmed. Cart rows from the client, when sent, take
                // the place of the saved order lines.
                if (rCuaHang.COKHUYENMAITUDONG == NoYes.Yes && arg.XacNhanThanhToan)
                {
                    DataTable dtMua = itm.Mua != null && itm.Mua.Count > 0 ? Shared.ExtractTable(itm.Mua) : null;
                    rs.Tang = LayKhuyenMaiMuaVaTang(Db, dtMua, TDONHANGID, arg.Server, rCuaHang.ID);
                }

                return new OkResult(rs);
            }
            finally
            {
                Db.Disconnect();
            }
        }

        /// <summary>
        /// Returns the gift lines from active buy-and-get campaigns, or null when there are none.
        /// It uses the client's cart dtMua when given and the saved order lines otherwise.
        /// </summary>
        public DataTable LayKhuyenMaiMuaVaTang(Database Db, DataTable dtMua, string TDONHANGID, string Server, string DCUAHANGID)
        {
            DataTable dtTang = new DataTable();
            dtTang.Columns.Add("DMATHANGID", typeof(string));
            dtTang.Columns.Add("DMATHANG_CODE", typeof(string));
            dtTang.Columns.Add("DMATHANG_NAME", typeof(string));
            dtTang.Columns.Add("DDONVITINHID", typeof(string));
            dtTang.Columns.Add("DDONVITINH_NAME", typeof(string));
            dtTang.Columns.Add("SLXUATCHUAQUYDOI", typeof(decimal));
            dtTang.Columns.Add("TILEGIAMGIA", typeof(decimal));
            dtTang.Columns.Add("DONGIA", typeof(decimal));
            dtTang.Columns.Add("ANH", typeof(string));

            if (dtMua != null && dtMua.Rows.Count > 0)
            {
                DataTable dt = GetKhuyenMaiDangSuDung(Db, DCUAHANGID, LoaiHinhKhuyenMaiIds.Mua1Tang1);
                if (dt != null && dt.Rows.Count > 0)
                {
                    string sqlWhere = "";
                    foreach (DataRow r in dt.Rows)
                    {
                        if (sqlWhere.Length > 0)
                            sqlWhere += " OR ";
                        sqlWhere += "DDOTKHUYENMAIID='" + ConvertTo.String(r["ID"]) + "'";
                    }

                    Dictionary<string, decimal> slDauVao = new Dictionary<string, decimal>();
                    // Cart quantities are added per product in base units, so 1 large unit and 3
                    // base units of the same product count together.
                    foreach (DataRow r in dtMua.Rows)
                    {
                        string DMATHANGID = ConvertTo.String(r["DMATHANGID"]);
                        DMATHANGRow rMatHang = new DMATHANGRow(r);
                        rMatHang.Db = Db;
                        decimal slxc = GetSoLuongXuatTheoDonViTinh(rMatHang, ConvertTo.String(r["DDONVITINHID"]), ConvertTo.Decimal(r["SLXUATCHUAQUYDOI"]));
                        if (slDauVao.ContainsKey(DMATHANGID))
                            slDauVao[DMATHANGID] += slxc;
                        else
                            slDauVao.Add(DMATHANGID, slxc);
                    }

                    foreach (string k in slDauVao.Keys)
                    {
                        decimal SLMUA = slDauVao[k];
                        DataTable dtKmDetail = LayBang(Db, "SELECT DMATHANGID, SOLUONGMUA, DMATHANGTANGID, SOLUONGTANG FROM DDOTKHUYENMAICHITIET WHERE (" + sqlWhere + ") AND DMATHANGID=@p0", k);
                        foreach (DataRow r2 in dtKmDetail.Rows)
                        {
                            decimal soLuongMua = ConvertTo.Decimal(r2["SOLUONGMUA"]);
                            decimal soLuongTang = ConvertTo.Decimal(r2["SOLUONGTANG"]);

                            // Gifts are in proportion to quantity bought, truncated. For example,
                            // 7 bought under buy 3 get 1 gives (int)(7 × 1 / 3) = 2. A rule with
                            // SOLUONGMUA 0 makes the decimal division throw.
                            int soLuongTangEveryTime = (int)(SLMUA * soLuongTang / soLuongMua);

                            if (soLuongTangEveryTime > 0)
                            {
                                AddItemMuaTang(Db, DCUAHANGID, dtTang, ConvertTo.String(r2["DMATHANGTANGID"]), soLuongTangEveryTime, 0, 0, Server);
                            }
                        }

                    }
                }
            }
            else
            {
                if (TDONHANGID.Length > 0)
                {
                    string sql = "SELECT TIMECREATED, DMATHANGID, SLXUATCHUAQUYDOI FROM TDONHANGCHITIET WHERE TDONHANGID = @p0 AND COALESCE(KHUYENMAI,0)=0";
                    DataTable dtHoaDon = LayBang(Db, sql, TDONHANGID);

                    // In saved-order mode, a line counts for a campaign when its own creation date
                    // and time fall in the campaign's dates and daily hours. Combo children and
                    // promotion lines are left out, and quantities are added per product and rule.
                    sql = @"SELECT
SUM(SLXUATCHUAQUYDOI) AS SOLUONG, SOLUONGTANG, SOLUONGMUA, TDONHANGCHITIET.DMATHANGID, DDOTKHUYENMAI.DENGIO, DMATHANGTANGID FROM TDONHANGCHITIET
INNER JOIN DDOTKHUYENMAICHITIET ON TDONHANGCHITIET.DMATHANGID = DDOTKHUYENMAICHITIET.DMATHANGID AND TDONHANGID=@p0 AND COALESCE(COMBOPARENTID,'')=''
INNER JOIN DDOTKHUYENMAI ON DDOTKHUYENMAICHITIET.DDOTKHUYENMAIID = DDOTKHUYENMAI.ID
AND DLOAIHINHKHUYENMAIID=@p1 AND COALESCE(KHUYENMAI,0)=0
AND CAST(TDONHANGCHITIET.TIMECREATED AS DATE) BETWEEN TUNGAY AND DENNGAY
AND (CAST(TDONHANGCHITIET.TIMECREATED AS TIME) BETWEEN CAST(DDOTKHUYENMAI.TUGIO AS TIME) AND CAST(DDOTKHUYENMAI.DENGIO AS TIME))
GROUP BY DMATHANGTANGID, DDOTKHUYENMAI.DENGIO, TDONHANGCHITIET.DMATHANGID, SOLUONGTANG, SOLUONGMUA";

                    DataTable dtTinhKhuyenMai = LayBang(Db, sql, TDONHANGID, LoaiHinhKhuyenMaiIds.Mua1Tang1);

                    if (dtTinhKhuyenMai.Rows.Count > 0)
                    {
                        sql = @"SELECT DMATHANGID, 
SUM(SLXUATCHUAQUYDOI) AS SLXUATCHUAQUYDOI, TENHANG, DDONVITINHID,
DONGIA, TILEGIAMGIA FROM TDONHANGCHITIET WHERE TDONHANGID=@p0 AND COALESCE(COMBOPARENTID,'')='' AND COALESCE(KHUYENMAI,0)=0
GROUP BY DMATHANGID, DONGIA, TILEGIAMGIA, TENHANG, DDONVITINHID
HAVING SUM(SLXUATCHUAQUYDOI)>0";

                        DataTable dtHoaDonNhom = LayBang(Db, sql, TDONHANGID);

                        foreach (DataRow r in dtTinhKhuyenMai.Rows)
                        {
                            string DKHANGID = r["DMATHANGID"].ToString();
                            string DMATHANGTANGID = r["DMATHANGTANGID"].ToString();
                            // The bought quantity is truncated to an integer. GetSoLuongTra then
                            // adds any net negative quantity entered after the campaign's DENGIO,
                            // so returns made later reduce the gift.
                            decimal SL = (int)ConvertTo.Decimal(r["SOLUONG"]);
                            DateTime denGio = ConvertTo.Date(r["DENGIO"]);
                            SL += GetSoLuongTra(DKHANGID, dtHoaDon, denGio);
                            if (SL <= 0)
                                continue;
                            decimal SLMUA = ConvertTo.Decimal(r["SOLUONGMUA"]);
                            decimal SLTANG = ConvertTo.Decimal(r["SOLUONGTANG"]);
                            int slTangEachTime = (int)(SL * SLTANG / SLMUA);
                            // When the gift is the product itself, bought and free units share one
                            // count. For example, buy 2 get 1 with SL 7 gives (int)(7 / 3) = 2
                            // free, then slMuaTangAo (int)(5 / 2) = 2 and slTang 7 - 4 = 3. Since
                            // 3 is not below 2 × 1, the result stays 2.
                            if (DKHANGID == DMATHANGTANGID)
                            {
                                slTangEachTime = (int)(SLTANG * (int)(SL / (SLMUA + SLTANG)));
                                int slMuaTangAo = (int)((SL - slTangEachTime) / SLMUA);
                                int slTang = (int)(SL - slMuaTangAo * SLMUA);
                                if (slTang < slMuaTangAo * SLTANG)
                                {
                                    slTangEachTime = slTang;
                                }
                            }

                            if (slTangEachTime <= 0)
                                continue;

                            // A gift is only offered against a gift product already on the order.
                            // It is capped at that line's quantity and added at minus that line's
                            // price with its discount rate, so the new line cancels the charge for
                            // those units.
                            DataRow[] rsHangMua = dtHoaDonNhom.Select("DMATHANGID='" + DMATHANGTANGID + "'");
                            if (rsHangMua.Length > 0)
                            {
                                TDONHANGCHITIETRow rChiTiet = new TDONHANGCHITIETRow(rsHangMua[0]);
                                rChiTiet.Db = Db;
                                decimal SLXUAT = Math.Min(slTangEachTime, rChiTiet.SLXUATCHUAQUYDOI);
                                AddItemMuaTang(Db, DCUAHANGID, dtTang, ConvertTo.String(r["DMATHANGTANGID"]), SLXUAT, -rChiTiet.DONGIA, rChiTiet.TILEGIAMGIA, Server);
                            }
                        }
                    }
                }
            }
            return dtTang.Rows.Count > 0 ? dtTang : null;
        }

        /// <summary>
        /// Returns the price level (at least 1) for a table. A time rule on the area
        /// (DGIATHEOGIOID) wins during its hours, weekends or holidays. Otherwise the area's level
        /// is used, else the store's. Orders with no table use the store's level.
        /// </summary>
        public static int GetLoaiGiaMatHangTheoGio(Database Db, string TDONHANGID, string DCUAHANGID, string DBANID)
        {
            int loaiGia = 1;
            DCUAHANGRow cuaHang = new DCUAHANGRow(DCUAHANGID);
            cuaHang.Db = Db;

            if (!string.IsNullOrEmpty(DBANID))
            {
                CachChonGioTinhGiaMatHang CachTinhGiaMatHang = (CachChonGioTinhGiaMatHang)cuaHang.GIOTINHGIAMATHANG;
                DateTime doTime = Db.DbDateTime;

                DBANRow rBan = new DBANRow(DBANID);
                rBan.Db = Db;
                DKHUVUCRow rKhuVuc = new DKHUVUCRow(rBan.DKHUVUCID);
                rKhuVuc.Db = Db;
                if (rKhuVuc.DGIATHEOGIOID.Length > 0)
                {
                    if (CachTinhGiaMatHang == CachChonGioTinhGiaMatHang.GioMoHoaDon && !string.IsNullOrEmpty(TDONHANGID))
                    {
                        // In GioMoHoaDon mode the check uses the order's start time (BATDAU, or
                        // TIMECREATED) instead of now.
                        doTime = ConvertTo.Date(LayGiaTriDau(Db, "SELECT CASE WHEN BATDAU IS NULL THEN TIMECREATED ELSE BATDAU END FROM TDONHANG WHERE ID=@p0", TDONHANGID));
                    }

                    DateTime doTimeDay = doTime.Date;
                    // The date is kept separately for the weekend and holiday tests. The time is
                    // moved to a fixed day so only hours and minutes are compared.
                    doTime = new DateTime(2000, 1, 1, doTime.Hour, doTime.Minute, 0);

                    if (IsTimeInRange(doTimeDay, doTime, rKhuVuc, cuaHang))
                    {
                        return ConvertLoaiGiaFromID(rKhuVuc.DGIATHEOGIOID);
                    }
                }

                if (rKhuVuc.DGIAMATHANGID.Length > 0)
                {
                    loaiGia = ConvertLoaiGiaFromID(rKhuVuc.DGIAMATHANGID);
                }
                else
                {
                    loaiGia = ConvertLoaiGiaFromID(cuaHang.DGIAMATHANGID);
                }
            }
            else
            {
                loaiGia = ConvertLoaiGiaFromID(cuaHang.DGIAMATHANGID);
            }
            return loaiGia <= 0 ? 1 : loaiGia;
        }

        /// <summary>
        /// True when the area applies on weekends and day is a weekend for the store, when it
        /// applies on holidays and day is a holiday, or when time lies in the area's TUGIO to
        /// DENGIO window. A window that crosses midnight, such as 22:00 to 02:00, matches 23:30 and
        /// 01:00 but not 12:00. With either bound missing, only the day rules can match.
        /// </summary>
        private static bool IsTimeInRange(DateTime day, DateTime time, DKHUVUCRow rKhuVuc, DCUAHANGRow rCuaHang)
        {
            if (rKhuVuc.APDUNGCUOITUAN == NoYes.Yes && Shared.KiemTraLaNgayCuoiTuan(day, rCuaHang.NGAYCUOITUAN))
            {
                return true;
            }

            if (rKhuVuc.APDUNGNGAYLE == NoYes.Yes && Shared.KiemTraLaNgayLe(day))
            {
                return true;
            }

            if (!rKhuVuc.IsNullValue(DKHUVUCInfo.TUGIO) && !rKhuVuc.IsNullValue(DKHUVUCInfo.DENGIO))
            {
                DateTime tuGio = new DateTime(2000, 1, 1, rKhuVuc.TUGIO.Hour, rKhuVuc.TUGIO.Minute, 0);
                DateTime denGio = new DateTime(2000, 1, 1, rKhuVuc.DENGIO.Hour, rKhuVuc.DENGIO.Minute, 0);

                if (tuGio <= denGio)
                    return tuGio <= time && time <= denGio;
                else
                    return tuGio <= time || denGio >= time;
            }
            return false;
        }

        /// <summary>
        /// Price level ids are numbers. An id that gives 0 or less through ConvertTo.Int is treated
        /// as level 1.
        /// </summary>
        private static int ConvertLoaiGiaFromID(string DGIAMATHANGID)
        {
            int loai = ConvertTo.Int(DGIAMATHANGID);
            return loai <= 0 ? 1 : loai;
        }

        private DateTime FormatDate(string s)
        {
            return DateTime.ParseExact(s, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private DateTime RemoveSecond(DateTime d)
        {
            return new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, 0);
        }

        /// <summary>
        /// Builds one breakdown line: the duration, or DienGiai when set, then "từ" and "đến" times
        /// in dd/MM HH:mm, the rate when positive, and "= amount". For example, "2 giờ 15 phút … x
        /// giá 100,000 = 225,000".
        /// </summary>
        private string LayChiTietLine(ChiTietTinhGiaGio item)
        {
            string line = "";
            if (string.IsNullOrEmpty(item.DienGiai))
            {
                line = item.SoNgay > 0 ? item.SoNgay.ToString() + " ngày" : "";
                line += item.SoGio > 0 ? (line.Length > 0 ? " " : "") + item.SoGio.ToString() + " giờ" : "";
                line += (line.Length > 0 ? " " : "") + item.SoPhut.ToString() + " phút";
            }
            else
            {
                line = item.DienGiai;
            }
            line = line + " từ " + item.TuGio.ToString("dd/MM HH:mm");
            line = line + " đến " + item.DenGio.ToString("dd/MM HH:mm");
            if (item.DonGia > 0)
                line = line + " x giá " + item.DonGia.ToString("#,#0.##");
            line = line + " = " + item.ThanhTien.ToString("#,#0.##");
            return line;
        }

        /// <summary>
        /// Only hotel stores have a room type, read from DBAN.DLOAIPHONGID. Every other model
        /// returns an empty string.
        /// </summary>
        internal static string GetLoaiPhong(Database Db, string DBANID, DCUAHANGRow cuaHang)
        {
            string LOAIPHONG = "";
            MoHinhCuaHang loaiMoHinh = (MoHinhCuaHang)ConvertTo.Int(cuaHang.DMOHINHID);
            if (loaiMoHinh == MoHinhCuaHang.HOTEL)
            {
                LOAIPHONG = ConvertTo.String(LayGiaTriDau(Db, "SELECT DLOAIPHONGID FROM DBAN WHERE ID = @p0", DBANID));
            }
            return LOAIPHONG;
        }

        /// <summary>
        /// Adds the quantities of this product's lines created after denGio and returns that sum
        /// capped at 0. For example, later lines of +2 and -3 give -1, while +2 alone gives 0, so
        /// later purchases never add to the bought count.
        /// </summary>
        public static decimal GetSoLuongTra(string DMATHANGID, DataTable dtHoaDon, DateTime denGio)
        {
            decimal sl;
            sl = 0;
            foreach (DataRow r in dtHoaDon.Rows)
            {
                if (r["DMATHANGID"].ToString() == DMATHANGID)
                {
                    DateTime tt = ConvertTo.Date(r["TIMECREATED"]);
                    if (tt > denGio)
                    {
                        sl += ConvertTo.Decimal(r["SLXUATCHUAQUYDOI"]);
                    }
                }
            }
            return Math.Min(sl, 0);
        }

        private void AddItemMuaTang(Database Db, string DCUAHANGID, DataTable dt, string DMATHANGTANGID, decimal SoLuong, decimal DonGia, decimal tiLeGiam, string Server)
        {
            if (DMATHANGTANGID.Length > 0)
            {
                DataRow r = dt.NewRow();
                dt.Rows.Add(r);
                DMATHANGRow rMatHangTang = new DMATHANGRow(DMATHANGTANGID);
                rMatHangTang.Db = Db;
                r["DMATHANGID"] = rMatHangTang.ID;
                r["DMATHANG_CODE"] = rMatHangTang.CODE;
                r["DMATHANG_NAME"] = rMatHangTang.NAME;
                r["DDONVITINHID"] = rMatHangTang.DDONVITINHID;
                DDONVITINHRow rDonVi = new DDONVITINHRow(rMatHangTang.DDONVITINHID);
                rDonVi.Db = Db;
                r["DDONVITINH_NAME"] = rDonVi.NAME;
                r["SLXUATCHUAQUYDOI"] = SoLuong;
                r["TILEGIAMGIA"] = tiLeGiam;
                r["DONGIA"] = DonGia;
                if (!string.IsNullOrEmpty(Server))
                {
                    string FolderLogo = "";
                    string FolderBackup = "";
                    DCUAHANGRow rCuaHang = new DCUAHANGRow(DCUAHANGID);
                    rCuaHang.Db = Db;
                    Shared.LayThuMucAnh(Db, DCUAHANGID, out FolderLogo, out FolderBackup);

                    if (rMatHangTang.ANH.StartsWith("http://"))
                    {
                        r["ANH"] = rMatHangTang.ANH;
                    }
                    else
                        r["ANH"] = rMatHangTang.ANH.Length > 0 ? FolderLogo + "/" + rMatHangTang.ANH : FolderBackup;
                }
            }
        }

        /// <summary>
        /// Converts to base units. For example, 2 of the large unit with QUYDOIVUA 6 and QUYDOILON
        /// 4 gives 48, and 2 of the middle unit gives 12.
        /// </summary>
        private decimal GetSoLuongXuatTheoDonViTinh(DMATHANGRow rMatHang, string DDONVITINHID, decimal SLXUAT)
        {
            if (DDONVITINHID == rMatHang.DDONVITINHLONID)
                return SLXUAT * rMatHang.QUYDOIVUA * rMatHang.QUYDOILON;
            if (DDONVITINHID == rMatHang.DDONVITINHVUAID)
                return SLXUAT * rMatHang.QUYDOIVUA;
            return SLXUAT;
        }

        /// <summary>
        /// Starts from the store's default goods and hours rates when SUDUNGGIAMGIA is 30, then
        /// lets GetTiLeGiamGiaTongBill apply whole-bill campaigns, with no customer.
        /// </summary>
        public static void LayTileGiamGia(Database Db, DCUAHANGRow rCuaHang, out decimal tiLeGiamHang, out decimal tiLeGiamGio, out decimal tiLeGiamTong, out decimal khuyenMaiPhutDau, out decimal tiLeKhuyenMaiPhutDau, out int COKHUYENMAI)
        {
            tiLeGiamHang = 0;
            tiLeGiamGio = 0;
            tiLeGiamTong = 0;
            khuyenMaiPhutDau = 0;
            tiLeKhuyenMaiPhutDau = 0;
            COKHUYENMAI = 0;

            if (rCuaHang.SUDUNGGIAMGIA == 30)
            {
                tiLeGiamHang = rCuaHang.MACDINHGIAMGIADO;
                tiLeGiamGio = rCuaHang.MACDINHGIAMGIAGIO;
            }

            GetTiLeGiamGiaTongBill(Db, rCuaHang.ID, string.Empty, ref COKHUYENMAI, ref tiLeGiamHang, ref tiLeGiamGio, ref tiLeGiamTong, ref khuyenMaiPhutDau, ref tiLeKhuyenMaiPhutDau);
        }

        /// <summary>
        /// Combines the caller's rates with the member group and the active whole-bill campaigns.
        /// Goods and hours rates keep the larger value only when the store's GOPCHUNGGIAMGIA is 0.
        /// The whole-bill rate is used only when it is 30. COKHUYENMAI is set to 30 whenever any
        /// campaign value is taken.
        /// </summary>
        public static void GetTiLeGiamGiaTongBill(Database Db, string DCUAHANGID, string DKHACHHANGID, ref int COKHUYENMAI, ref decimal tileGiamHang, ref decimal tileGiamGio, ref decimal tileGiamTong, ref decimal khuyenMaiPhutDau, ref decimal tiLeKhuyenMaiPhutDau)
        {
            DCUAHANGRow dCuaHang = new DCUAHANGRow(DCUAHANGID);
            dCuaHang.Db = Db;

            if (DKHACHHANGID.Length > 0)
            {
                DKHACHHANGRow dKhachHang = new DKHACHHANGRow(DKHACHHANGID);
                dKhachHang.Db = Db;

                if (dKhachHang.DNHOMKHACHHANGID.Length > 0)
                {
                    DNHOMKHACHHANGRow rNhomKhachHang = new DNHOMKHACHHANGRow(dKhachHang.DNHOMKHACHHANGID);
                    rNhomKhachHang.Db = Db;

                    // With GOPCHUNGGIAMGIA not 0, the member rates are replaced by 0, not kept at
                    // the caller's value.
                    tileGiamHang = dCuaHang.GOPCHUNGGIAMGIA == 0 ? Math.Max(tileGiamHang, rNhomKhachHang.TILEGIAMGIATIENHANG) : 0;
                    tileGiamGio = dCuaHang.GOPCHUNGGIAMGIA == 0 ? Math.Max(tileGiamGio, rNhomKhachHang.TILEGIAMGIATIENGIO) : 0;
                }
            }

            DataTable dt = GetKhuyenMaiDangSuDung(Db, DCUAHANGID, LoaiHinhKhuyenMaiIds.GiamGiaTongBill);

            foreach (DataRow r in dt.Rows)
            {
                DDOTKHUYENMAIRow ctRow = new DDOTKHUYENMAIRow(r);
                ctRow.Db = Db;

                if (ctRow.KHUYENMAIGIOHAT > khuyenMaiPhutDau)
                {
                    COKHUYENMAI = 30;
                    khuyenMaiPhutDau = (decimal)ctRow.KHUYENMAIGIOHAT;
                }

                // Unlike the other fields, which keep the largest value, the first-minutes rate
                // takes the value of the last campaign that has one.
                if (ctRow.TILEGIAMGIAGIODAU > 0)
                {
                    COKHUYENMAI = 30;
                    tiLeKhuyenMaiPhutDau = ctRow.TILEGIAMGIAGIODAU;
                }

                if (ctRow.TILEGIAMGIA > tileGiamHang && dCuaHang.GOPCHUNGGIAMGIA == 0)
                {
                    COKHUYENMAI = 30;
                    tileGiamHang = ctRow.TILEGIAMGIA;
                }

                if (ctRow.TILEGIAMGIATIENGIO > tileGiamGio && dCuaHang.GOPCHUNGGIAMGIA == 0)
                {
                    COKHUYENMAI = 30;
                    tileGiamGio = ctRow.TILEGIAMGIATIENGIO;
                }

                if (ctRow.TILEGIAMGIATONG > tileGiamTong && dCuaHang.GOPCHUNGGIAMGIA == 30)
                {
                    COKHUYENMAI = 30;
                    tileGiamTong = ctRow.TILEGIAMGIATONG;
                }
            }
        }

        /// <summary>
        /// Works out how a table's time is priced. When the table says THEOKHUVUC, the area's
        /// settings are used, otherwise the table's own. Mode 2 with a price table gives
        /// cachTinhGia 2 and bangGiaId. Anything else gives mode 1 with a flat hourly DONGIA.
        /// </summary>
        public static void GetCachTinhGia(Database Db, string DBANID, out int cachTinhGia, out decimal tienMoBan, out decimal donGia, out string bangGiaId)
        {
            cachTinhGia = 1;
            tienMoBan = 0;
            donGia = 0;
            bangGiaId = "";

            DBANRow rBan = new DBANRow(DBANID);
            rBan.Db = Db;

            DKHUVUCRow rKhuVuc = new DKHUVUCRow(rBan.DKHUVUCID);
            rKhuVuc.Db = Db;

            CachTinhGiaGio CachTinhGia = (CachTinhGiaGio)rBan.CACHTINHGIO;

            if (CachTinhGia == CachTinhGiaGio.THEOKHUVUC)
            {
                tienMoBan = rKhuVuc.TIENMOBAN;
                if (rKhuVuc.CACHTINHGIO == 2 && rKhuVuc.DBANGGIAID.Length > 0)
                {
                    cachTinhGia = 2;
                    donGia = 0;
                    bangGiaId = rKhuVuc.DBANGGIAID;
                }
                else
                {
                    cachTinhGia = 1;
                    donGia = rKhuVuc.DONGIA;
                }
            }
            else
            {
                tienMoBan = rBan.TIENMOBAN;
                if (rBan.CACHTINHGIO == 2 && rBan.DBANGGIAID.Length > 0)
                {
                    cachTinhGia = 2;
                    donGia = 0;
                    bangGiaId = rBan.DBANGGIAID;
                }
                else
                {
                    cachTinhGia = 1;
                    donGia = rBan.DONGIA;
                }
            }
        }

        /// <summary>
        /// Moves an unpaid order to another table, or merges it into the open order on that table.
        /// The target's state decides which: empty means move, occupied means merge. GOPBAN 0
        /// allows only a move, 30 allows only a merge, and any other value allows either. Each
        /// action needs its own permission.
        /// </summary>
        public BaseResult ChuyenGopBan(string Data, UserInfo LogUser)
        {
            Database Db = ElleTix.Sys.Config.Db.Copy();
            try
            {
                ChuyenGopBanArg arg = JsonConvert.DeserializeObject<ChuyenGopBanArg>(Data);
                string TDONHANGID = ConvertTo.String(arg.TDONHANGID);
                string DBANID = ConvertTo.String(arg.DBANID);
                int GOPBAN = ConvertTo.Int(arg.GOPBAN);

                TDONHANGRow rDonHang = new TDONHANGRow(TDONHANGID);
                rDonHang.Db = Db;
                if (rDonHang.DATHANHTOAN != NoYes.No)
                {
                    return new ErrorResult("Bàn này đã thanh toán, không thể thay đổi");
                }

                if (rDonHang.DBANID == DBANID)
                {
                    return new ErrorResult(string.Format("Mời bạn chọn {0} khác", GetTenPhongBan(true)));
                }

                // The target order is the table's active unpaid order with no paying user. Finding
                // the same order means the user picked the table the order is already on.
                string tdonhangTage = GetDonHangIDByBanID(Db, DBANID);
                if (tdonhangTage == TDONHANGID)
                {
                    return new ErrorResult(string.Format("Mời bạn chọn {0} khác!", GetTenPhongBan(true)));
                }

                if (GOPBAN == 0 && tdonhangTage.Length > 0)
                {
                    return new ErrorResult("Chức năng chuyển bàn chỉ cho thực hiện đến bàn còn trống");
                }

                if (GOPBAN == 30 && tdonhangTage.Length == 0)
                {
                    return new ErrorResult("Chức năng gộp bàn chỉ cho thực hiện đến bàn có hóa đơn");
                }

                if (tdonhangTage.Length == 0)
                {
                    if (!Shared.CanLogin(Db, LogUser, Functions.ChuyenBan))
                        return new ErrorResult("Bạn không có quyền thực hiện chức năng này");

                    return ThucHienChuyenBan(Db, TDONHANGID, DBANID, Db.DbDateTime, LogUser);
                }
                else
                {
                    if (!Shared.CanLogin(Db, LogUser, Functions.GopBan))
                        return new ErrorResult("Bạn không có quyền thực hiện chức năng này");

                    return ThucHienGopBan(Db, rDonHang, new TDONHANGRow(tdonhangTage), Db.DbDateTime, LogUser);
                }
            }
            finally
            {
                Db.Disconnect();
            }
        }

        /// <summary>
        /// Merges tuDonHang into denDonHang. Both must have the same goods and hours discount
        /// rates. The source's running time segment is closed into the target's history, and its
        /// line prices are adapted to the target table. Both orders are logged, the source is
        /// archived, its lines and kitchen rows are moved with renumbered THUTU, and the source
        /// order is deleted. Any exception is logged as LoiKhac and returned as an error.
        /// </summary>
        private BaseResult ThucHienGopBan(Database Db, TDONHANGRow tuDonHang, TDONHANGRow denDonHang, DateTime GioClient, UserInfo LogUser)
        {
            tuDonHang.Db = Db;
            denDonHang.Db = Db;

            DBANRow tuBan = new DBANRow(tuDonHang.DBANID);
            tuBan.Db = Db;

            DBANRow denBan = new DBANRow(denDonHang.DBANID);
            denBan.Db = Db;

            string tuBanName = tuBan.NAME;
            string denBanName = denBan.NAME;

            try
            {
                if (denDonHang.TILEGIAMGIA != tuDonHang.TILEGIAMGIA || denDonHang.TILEGIAMGIAGIO != tuDonHang.TILEGIAMGIAGIO)
                {
                    return new ErrorResult(string.Format("Tỉ lệ giảm giá trên 2 {0} là khác nhau, không thể gộp với {0} này", GetTenPhongBan(true)));
                }

                CapNhatGia(Db, tuDonHang.ID, denDonHang.DBANID);

                string s1 = "Gộp vào hóa đơn " + denDonHang.NAME + ", bàn " + tuBanName;
                string s2 = "Gộp từ hóa đơn " + tuDonHang.NAME + ", bàn " + denBanName;

                // A source with hourly charges gets its current segment, from BATDAUPHONGCUOI to
                // now, priced and saved under the target order. Its older TDONHANGGIO segments are
                // then repointed to the target too.
                if (tuDonHang.TIENGIO > 0)
                {
                    TDONHANGGIORow rNew = new TDONHANGGIORow();
                    rNew.Db = Db;
                    rNew.TDONHANGID = denDonHang.ID;
                    rNew.DBANID = tuDonHang.DBANID;
                    rNew.DBANGGIAID = tuDonHang.DBANGGIAID;
                    rNew.TUGIO = tuDonHang.BATDAUPHONGCUOI;
                    rNew.CACHTINHGIA = tuDonHang.CACHTINHGIA;
                    rNew.GIATHOATHUAN = tuDonHang.GIATHOATHUAN;
                    rNew.THOATHUANTHEONGAY = tuDonHang.THOATHUANTHEONGAY;

                    DateTime dDenGio = Db.DbDateTime;
                    rNew.DENGIO = dDenGio;
                    rNew.DONGIA = tuDonHang.DONGIA;
                    rNew.TIENMOBAN = tuDonHang.TIENMOBAN;
                    rNew.PHUTKHUYENMAI = tuDonHang.PHUTKHUYENMAI;
                    rNew.TILEKHUYENMAIPHUTDAU = tuDonHang.TILEKHUYENMAIPHUTDAU;
                    rNew.NGUOILONTHEM = tuDonHang.NGUOILONTHEM;
                    rNew.TREEMTHEM = tuDonHang.TREEMTHEM;
                    rNew.GIUONGTHEM = tuDonHang.GIUONGTHEM;
                    rNew.THANHTIEN = Shared.TinhGia(Db, (CachTinhGiaGio)tuDonHang.CACHTINHGIA, tuDonHang.DBANGGIAID, tuDonHang.DONGIA, tuDonHang.BATDAUPHONGCUOI, dDenGio, tuDonHang.BATDAU, tuDonHang.PHUTKHUYENMAI, tuDonHang.TILEKHUYENMAIPHUTDAU, null, tuDonHang.TIENMOBAN, tuDonHang.NGUOILONTHEM, tuDonHang.TREEMTHEM, tuDonHang.GIUONGTHEM, "", tuDonHang.GIATHOATHUAN, tuDonHang.THOATHUANTHEONGAY == 30,false, null);
                    rNew.Update();

                    s1 += Environment.NewLine + "\tTiền giờ từ " + rNew.TUGIO.ToString("HH:mm") + " đến " + rNew.DENGIO.ToString("HH:mm") + ", số tiền: " + rNew.THANHTIEN.ToString("#,#0.##");
                    s2 += Environment.NewLine + "\tTiền giờ từ " + rNew.TUGIO.ToString("HH:mm") + " đến " + rNew.DENGIO.ToString("HH:mm") + ", số tiền: " + rNew.THANHTIEN.ToString("#,#0.##");

                    ThucThi(Db, "UPDATE TDONHANGGIO SET TDONHANGID = @p0 WHERE TDONHANGID = @p1", denDonHang.ID, tuDonHang.ID);
                }

                DataTable dtChiTiet = LayBang(Db, "SELECT * FROM TDONHANGCHITIET WHERE TDONHANGID=@p0", tuDonHang.ID);
                foreach (DataRow r in dtChiTiet.Rows)
                {
                    TDONHANGCHITIETRow cthdRow = new TDONHANGCHITIETRow(r);
                    cthdRow.Db = Db;

                    // Combo children are written under their parent, and not again on their own.
                    if (cthdRow.COMBOPARENTID.Length > 0)
                        continue;

                    s1 += Environment.NewLine + "\t" + cthdRow.SLXUATCHUAQUYDOI.ToString("#,#0.##") + " x " + cthdRow.TENHANG;
                    s2 += Environment.NewLine + "\t" + cthdRow.SLXUATCHUAQUYDOI.ToString("#,#0.##") + " x " + cthdRow.TENHANG;

                    if (cthdRow.COMBOID.Length > 0)
                    {
                        DataRow[] rows = dtChiTiet.Select("COMBOPARENTID='" + cthdRow.COMBOID + "'");
                        foreach (DataRow rC in rows)
                        {
                            TDONHANGCHITIETRow cthdRowChild = new TDONHANGCHITIETRow(rC);
                            cthdRowChild.Db = Db;
                            s1 += Environment.NewLine + "\t" + cthdRowChild.SLXUATCHUAQUYDOI.ToString("#,#0.##") + " x " + cthdRowChild.TENHANG;
                            s2 += Environment.NewLine + "\t" + cthdRowChild.SLXUATCHUAQUYDOI.ToString("#,#0.##") + " x " + cthdRowChild.TENHANG;
                        }
                    }
                }

                Track(Db, LogUser, LoaiLuuVet.GopBan, GioClient, s1, denBanName, tuDonHang.NAME, tuDonHang.DCUAHANGID, tuDonHang.ID);
                Track(Db, LogUser, LoaiLuuVet.GopBan, GioClient, s2, tuBanName, denDonHang.NAME, denDonHang.DCUAHANGID, denDonHang.ID);

                // Archiving happens before the lines are moved, so the TDONHANGHUY copy still
                // holds the source's lines.
                LuuBillHuy(Db, tuDonHang.ID, "Gộp vào bàn " + tuBanName);

                if (tuBan.IPTHIETBI.Length > 0)
                {
                    tuBan.GIOTAMDUNG = Db.DbDateTime;
                    tuBan.Update();
                }

                // Source lines are numbered after the target's. For example, a target MAX(THUTU)
                // of 5 turns source THUTU 1 to 3 into 6 to 8.
                int tuDonHangMaxThuTu = ConvertTo.Int(LayGiaTriDau(Db, "SELECT MAX(THUTU) FROM TDONHANGCHITIET WHERE TDONHANGID=@p0", denDonHang.ID));
                ThucThi(Db, string.Format("UPDATE TDONHANGCHITIET SET THUTU=THUTU+{0} WHERE TDONHANGID=@p0", tuDonHangMaxThuTu), tuDonHang.ID);

                ThucThi(Db, "UPDATE TDONHANGCHITIET SET TDONHANGID = @p0 WHERE TDONHANGID = @p1", denDonHang.ID, tuDonHang.ID);
                ThucThi(Db, "UPDATE TINCHEBIEN SET TDONHANGID = @p0 WHERE TDONHANGID = @p1", denDonHang.ID, tuDonHang.ID);
                TDONHANGRow rOld = new TDONHANGRow(tuDonHang.ID);
                rOld.Db = Db;
                rOld.Delete();
            }
            catch (Exception ex)
            {
                Track(Db, LogUser, LoaiLuuVet.LoiKhac, GioClient, ex.Message, denBanName, tuDonHang.NAME, tuDonHang.DCUAHANGID, tuDonHang.ID);
                return new ErrorResult(ex.Message);
            }
            return new OkResult(denDonHang.ID);
        }

        /// <summary>
        /// Copies an order and its lines into TDONHANGHUY and TDONHANGHUYCHITIET, matching columns
        /// by name and skipping ID. The archive row is saved with its generated ID and then renamed
        /// to the order's own ID. The archived lines are repointed to match, so the archive is
        /// found by the original order id.
        /// </summary>
        public static void LuuBillHuy(Database Db, string TDONHANGID, string LyDoHuy)
        {
            TDONHANGRow rBill = new TDONHANGRow(TDONHANGID);
            rBill.Db = Db;
            string TDONHANGID_COPY = rBill.ID;

            // WHERE 0=1 returns no rows, only the archive tables' column lists, which drive the
            // copy loops.
            DataTable dt2 = Db.GetTable(string.Format("SELECT * FROM TDONHANGHUY WHERE 0=1"));
            DataTable dt1 = Db.GetTable(string.Format("SELECT * FROM TDONHANGHUYCHITIET WHERE 0=1"));

            TDONHANGHUYRow rOld = new TDONHANGHUYRow();
            rOld.Db = Db;
            foreach (DataColumn c in dt2.Columns)
            {
                if (c.ColumnName == "ID")
                    continue;
                if (rBill.Row.Table.Columns.Contains(c.ColumnName))
                {
                    rOld[c.ColumnName] = rBill[c.ColumnName];
                }
            }
            rOld.LYDOHUY = LyDoHuy;
            if (rBill.DBANID.Length > 0)
            {
                DBANRow rBan = new DBANRow(rBill.DBANID);
                rBan.Db = Db;
                rOld.BAN = rBan.NAME;
            }
            rOld.Update();

            string TDONHANGHUYID = rOld.ID;

            ThucThi(Db, "UPDATE TDONHANGHUY SET ID=@p0 WHERE ID=@p1", TDONHANGID, TDONHANGHUYID);

            DataTable dtChiTiet = LayBang(Db, "SELECT * FROM TDONHANGCHITIET WHERE TDONHANGID=@p0", TDONHANGID);
            foreach (DataRow r in dtChiTiet.Rows)
            {
                TDONHANGHUYCHITIETRow cRow = new TDONHANGHUYCHITIETRow();
                cRow.Db = Db;
                foreach (DataColumn c in dt1.Columns)
                {
                    if (c.ColumnName == "ID")
                        continue;
                    if (r.Table.Columns.Contains(c.ColumnName))
                    {
                        cRow[c.ColumnName] = r[c.ColumnName];
                    }
                }
                cRow.TDONHANGHUYID = TDONHANGHUYID;
                cRow.Update();
            }

            ThucThi(Db, "UPDATE TDONHANGHUYCHITIET SET TDONHANGHUYID=@p0 WHERE TDONHANGHUYID=@p1", TDONHANGID, TDONHANGHUYID);
        }

        /// <summary>
        /// Moves an order to an empty table. For KARAOKE and HOTEL stores, the time price follows
        /// the new table. When the store's GIAGIOKHICHUYENPHONG is 0 and the pricing differs, the
        /// old segment is closed into TDONHANGGIO and a new one starts now. Line prices follow the
        /// new area, the move is logged, and when the store notifies moves, one notice per kitchen
        /// printer is returned as a JSON string.
        /// </summary>
        private BaseResult ThucHienChuyenBan(Database Db, string TDONHANGID, string DBANID, DateTime GioClient, UserInfo LogUser)
        {

            TDONHANGRow rDonHang = new TDONHANGRow(TDONHANGID);
            rDonHang.Db = Db;

            DCUAHANGRow rCuaHang = new DCUAHANGRow(rDonHang.DCUAHANGID);
            rCuaHang.Db = Db;

            DBANRow rBan = new DBANRow(rDonHang.DBANID);
            rBan.Db = Db;

            DBANRow rChuyenBan = new DBANRow(DBANID);
            rChuyenBan.Db = Db;

            MoHinhCuaHang loaiMoHinh = (MoHinhCuaHang)ConvertTo.Int(rCuaHang.DMOHINHID);

            bool CO_GIO = (loaiMoHinh == MoHinhCuaHang.KARAOKE || loaiMoHinh == MoHinhCuaHang.HOTEL);

            string s = "Chuyển bàn " + rBan.NAME + " sang bàn " + rChuyenBan.NAME;
            try
            {

                if (CO_GIO)
                {
                    int CACHTINHGIA = 0;
                    decimal DONGIA = 0;
                    decimal TIENMOBAN = 0;
                    string DBANGGIAID = string.Empty;

                    GetCachTinhGia(Db, DBANID, out CACHTINHGIA, out TIENMOBAN, out DONGIA, out DBANGGIAID);

                    if (rCuaHang.GIAGIOKHICHUYENPHONG == 0)
                    {
                        // Pricing differs when the method differs, or when the flat price differs
                        // (method 1), or when the price table differs (other methods).
                        bool khacGia = rDonHang.CACHTINHGIA != CACHTINHGIA || (rDonHang.CACHTINHGIA == 1 ? rDonHang.DONGIA != DONGIA : rDonHang.DBANGGIAID != DBANGGIAID);
                        if (khacGia)
                        {
                            TDONHANGGIORow rOldGio = new TDONHANGGIORow();
                            rOldGio.Db = Db;
                            rOldGio.TDONHANGID = rDonHang.ID;
                            rOldGio.DBANGGIAID = rDonHang.DBANGGIAID;
                            rOldGio.DBANID = rDonHang.DBANID;
                            rOldGio.TUGIO = rDonHang.BATDAUPHONGCUOI;
                            rOldGio.CACHTINHGIA = rDonHang.CACHTINHGIA;
                            rOldGio.DONGIA = rDonHang.DONGIA;

                            DateTime dDenGio = Db.DbDateTime;
                            rOldGio.THANHTIEN = Shared.TinhGia(Db, (CachTinhGiaGio)rDonHang.CACHTINHGIA, rDonHang.DBANGGIAID, rDonHang.DONGIA, rDonHang.BATDAUPHONGCUOI, dDenGio, rDonHang.BATDAU, (decimal)rDonHang.PHUTKHUYENMAI, rDonHang.TILEKHUYENMAIPHUTDAU, null, rDonHang.TIENMOBAN, 0, 0, 0, "", rDonHang.GIATHOATHUAN, rDonHang.THOATHUANTHEONGAY == 30, false, null);
                            rOldGio.DENGIO = dDenGio;
                            rOldGio.Update();

                            s += "<br>&emsp;Tiền giờ từ " + rOldGio.TUGIO.ToString("HH:mm") + " đến " + rOldGio.DENGIO.ToString("HH:mm") + ", số tiền: " + rOldGio.THANHTIEN.ToString("#,#0.##");

                            rDonHang.TUTHAYDOIGIO = 0;
                            rDonHang.BATDAUPHONGCUOI = dDenGio;

                            // The expected end is moved up to now when it has already passed, so
                            // the new segment does not end before it starts.
                            if (rDonHang.KETTHUC < dDenGio)
                            {
                                rDonHang.KETTHUC = dDenGio;
                            }
                        }
                    }

                    // The new table's pricing replaces the order's in every CO_GIO case. TIENMOBAN
                    // keeps the larger of the old and new amounts.
                    rDonHang.CACHTINHGIA = CACHTINHGIA;
                    rDonHang.TIENMOBAN = Math.Max(rDonHang.TIENMOBAN, TIENMOBAN);
                    
                    rDonHang.DONGIA = DONGIA;
                    rDonHang.DBANGGIAID = DBANGGIAID;
                }

                CapNhatGia(Db, rDonHang.ID, DBANID);

                rDonHang.DBANID = DBANID;
                rDonHang.Update();

                Track(Db, LogUser, LoaiLuuVet.ChuyenBan, GioClient, s, rBan.NAME, rDonHang.NAME, rDonHang.DCUAHANGID, rDonHang.ID);

                if (rBan.IPTHIETBI.Length > 0)
                {
                    rBan.GIOTAMDUNG = Db.DbDateTime;
                    rBan.Update();
                }

                // Move notices go only to printers of item types with INPHACHE 2 that have lines
                // with TRASUASIZE 0 and a non-zero printed count. Printers come from the source
                // table's area, and each printer gets one notice.
                if (rCuaHang.COINPHACHE == Cong.Yes && rCuaHang.THONGBAOCHUYENBAN == NoYes.Yes)
                {
                    if (rCuaHang.MAUINCHUYENBAN.Length == 0)
                    {
                        // Returns this error after the move has already been saved.
                        return new ErrorResult("Chưa cài đặt mẫu in chuyển bàn");
                    }

                    string sql = @"SELECT DISTINCT DLOAIDOID FROM TDONHANGCHITIET
INNER JOIN DMATHANG ON TDONHANGCHITIET.DMATHANGID = DMATHANG.ID 
INNER JOIN DNHOMMATHANG ON DMATHANG.DNHOMMATHANGID = DNHOMMATHANG.ID
INNER JOIN DLOAIDO ON DNHOMMATHANG.DLOAIDOID = DLOAIDO.ID WHERE COALESCE(INPHACHE,0)=2 AND COALESCE(TRASUASIZE,0)=0 AND TDONHANGID=@p0 AND COALESCE(SOLUONGDAIN,0)<>0";
                    DataTable dt123 = LayBang(Db, sql, TDONHANGID);

                    DataTable dtLoaiDo = GetLoaiDoVaMayIn(rCuaHang.ID, rBan.DKHUVUCID, rCuaHang.INTHEOKHUVUC > 0);

                    List<string> errList = new List<string>();
                    List<InChuyenBanItem> items = new List<InChuyenBanItem>();

                    foreach (DataRow r in dt123.Rows)
                    {
                        string DLOAIDOID = ConvertTo.String(r["DLOAIDOID"]);
                        DataRow[] select = dtLoaiDo.Select("ID='" + DLOAIDOID + "'");
                        if (select.Length == 0)
                            continue;

                        string MAYIN = ConvertTo.String(select[0]["MAYIN"]);

                        // errList serves only as a set of printers already added, so each printer
                        // gets one notice.
                        if (MAYIN.Length > 0 && !errList.Contains(MAYIN))
                        {
                            errList.Add(MAYIN);
                            items.Add(new InChuyenBanItem()
                            {
                                MayIn = MAYIN,
                                TUBAN = rBan.NAME,
                                DENBAN = rChuyenBan.NAME,
                                InBoi = LogUser.UserName,
                                STEMPLATEID = rCuaHang.MAUINCHUYENBAN
                            });
                        }
                    }

                    if (items.Count > 0)
                    {
                        return new OkResult(JsonConvert.SerializeObject(items));
                    }
                }
            }
            catch (Exception ex)
            {
                Track(Db, LogUser, LoaiLuuVet.LoiKhac, GioClient, ex.Message, rBan.NAME, rDonHang.NAME, rDonHang.DCUAHANGID, rDonHang.ID);
                return new ErrorResult(ex.Message);
            }
            return new OkResult((string)null);
        }

        /// <summary>
        /// Reprices the order's plain and combo-parent lines for a new table, following
        /// GIAMATHANGKHICHUYENPHONG. GiuNguyenGia changes nothing. TheoKhuVucMoi takes the new
        /// area's price. Any other value keeps the higher of the new and current prices: for
        /// example, current 30000 and new 35000 gives 35000, while new 25000 keeps 30000. Only
        /// changed lines are recomputed and saved.
        /// </summary>
        private void CapNhatGia(Database Db, string TDONHANGID, string DBANMOIID)
        {
            TDONHANGRow rDonHang = new TDONHANGRow(TDONHANGID);
            rDonHang.Db = Db;

            DCUAHANGRow dCuaHang = new DCUAHANGRow(rDonHang.DCUAHANGID);
            dCuaHang.Db = Db;

            GiaMatHangKhiChuyenGopPhong chuyenBan = (GiaMatHangKhiChuyenGopPhong)dCuaHang.GIAMATHANGKHICHUYENPHONG;

            if (chuyenBan == GiaMatHangKhiChuyenGopPhong.GiuNguyenGia)
                return;

            // The price column comes from the new area's price level, else the store's, else
            // GIABAN. The column name is placed into the SQL text.
            string TRUONG = "GIABAN";

            DBANRow rBanMoi = new DBANRow(DBANMOIID);
            rBanMoi.Db = Db;

            DKHUVUCRow rKhuVucMoi = new DKHUVUCRow(rBanMoi.DKHUVUCID);
            rKhuVucMoi.Db = Db;

            string DGIAMATHANGID_MOI = rKhuVucMoi.DGIAMATHANGID;

            if (rKhuVucMoi.DGIAMATHANGID.Length > 0)
            {
                DGIAMATHANGRow rLoaiGia = new DGIAMATHANGRow(rKhuVucMoi.DGIAMATHANGID);
                TRUONG = rLoaiGia.TRUONG;
            }
            else if (dCuaHang.DGIAMATHANGID.Length > 0)
            {
                DGIAMATHANGRow rLoaiGia = new DGIAMATHANGRow(dCuaHang.DGIAMATHANGID);
                TRUONG = rLoaiGia.TRUONG;
            }

            DataTable dt = LayBang(Db, "SELECT ID, TILEGIAMGIA, GIAMTHEOTIEN, SLXUATCHUAQUYDOI, DONGIA, (SELECT " + TRUONG + " FROM DMATHANG WHERE ID = DMATHANGID) AS DONGIAMOI FROM TDONHANGCHITIET WHERE TDONHANGID = @p0 AND COALESCE(COMBOPARENTID,'')=''", TDONHANGID);

            foreach (DataRow r in dt.Rows)
            {
                TDONHANGCHITIETRow ctRow = new TDONHANGCHITIETRow(r);
                ctRow.Db = Db;

                // Each line is reloaded by ID so the save writes a full row and not the few
                // columns of the query.
                TDONHANGCHITIETRow ctRow1 = new TDONHANGCHITIETRow(ctRow.ID);
                ctRow1.Db = Db;

                decimal giaMoi = ConvertTo.Decimal(ctRow["DONGIAMOI"]);
                decimal DONGIA = chuyenBan == GiaMatHangKhiChuyenGopPhong.TheoKhuVucMoi ? giaMoi : Math.Max(giaMoi, ctRow1.DONGIA);

                if (ctRow1.DONGIA != DONGIA)
                {
                    ctRow1.DONGIA = DONGIA;
                    ctRow1.TILEGIAMGIA = ctRow.TILEGIAMGIA;
                    UpdateThanhTien(ctRow1);
                    ctRow1.Update();
                }
            }
        }

        /// <summary>
        /// Recomputes the line amount. With GIAMTHEOTIEN set, TIENGIAMGIA is subtracted. Otherwise
        /// TILEGIAMGIA is applied as a percentage, so 2 × 50000 at 10 gives 90000.
        /// </summary>
        private void UpdateThanhTien(TDONHANGCHITIETRow ctRow)
        {
            if (ctRow.GIAMTHEOTIEN == Cong.Yes)
            {
                ctRow.THANHTIEN = ctRow.DONGIA * ctRow.SLXUATCHUAQUYDOI - ctRow.TIENGIAMGIA;
            }
            else
            {
                ctRow.THANHTIEN = ctRow.DONGIA * ctRow.SLXUATCHUAQUYDOI * (1 - ctRow.TILEGIAMGIA / 100);
            }
        }

        /// <summary>
        /// Returns the id of the table's active, unpaid order that no user is paying yet, or an
        /// empty string.
        /// </summary>
        private string GetDonHangIDByBanID(Database Db, string DBANID)
        {
            string sql = "SELECT FIRST 1 ID FROM TDONHANG WHERE DBANID=@p0 AND STATUS=" + NoYes.Yes + " AND COALESCE(DATHANHTOAN,0)=" + NoYes.No + " AND COALESCE(USERTHANHTOANID,'')=''";
            object o = LayGiaTriDau(Db, sql, DBANID);
            return o != null && o.ToString().Length > 0 ? o.ToString() : "";
        }

        private string GetTenPhongBan(bool lower)
        {
            return "bàn";
        }

        /// <summary>
        /// Moves SoLuong units of one order line to a table, creating an order on that table when
        /// it has none. A full move repoints the line and its combo children. A partial move splits
        /// the line, and the printed count, between the two orders. Both orders are logged, and the
        /// target order id is returned.
        /// </summary>
        public BaseResult ChuyenMatHang(string Data, UserInfo LogUser)
        {
            Database Db = ElleTix.Sys.Config.Db.Copy();
            try
            {
                ChuyenMatHangArg arg = JsonConvert.DeserializeObject<ChuyenMatHangArg>(Data);
                string DBANID = ConvertTo.String(arg.DBANID);
                string TDONHANGCHITIETID = ConvertTo.String(arg.TDONHANGCHITIETID);
                decimal SoLuong = ConvertTo.Decimal(arg.SoLuong);
                string GioClient = ConvertTo.String(arg.GioClient);
                TDONHANGCHITIETRow rChiTiet = new TDONHANGCHITIETRow(TDONHANGCHITIETID);
                rChiTiet.Db = Db;

                TDONHANGRow rTuDonHang = new TDONHANGRow(rChiTiet.TDONHANGID);
                rTuDonHang.Db = Db;
                TDONHANGRow rToDonHang = null;

                DBANRow rTuBan = new DBANRow(rTuDonHang.DBANID);
                rTuBan.Db = Db;

                DBANRow rToBan = new DBANRow(DBANID);
                rToBan.Db = Db;

                DCUAHANGRow rCuaHang = new DCUAHANGRow(rToBan.DCUAHANGID);
                rCuaHang.Db = Db;

                string tdonhangTage = GetDonHangIDByBanID(Db, DBANID);
                if (tdonhangTage.Length == 0)
                {
                    DKHUVUCRow rKhuVuc = new DKHUVUCRow(rToBan.DKHUVUCID);
                    rKhuVuc.Db = Db;

                    // New target orders get a number from the SFORM template, with (CH) replaced
                    // by the store code, and the area's warehouse. They keep the source order's
                    // staff.
                    rToDonHang = new TDONHANGRow();
                    rToDonHang.Db = Db;
                    rToDonHang.DCUAHANGID = rCuaHang.ID;
                    rToDonHang.NGAY = Shared.LayNgayGiaoDich(Db, rCuaHang.ID);
                    string template = Db.GetFirstFieldString("SELECT NOTEMPLATE FROM SFORM WHERE STABLEDESCID='f90c1630-51d7-41b5-9757-ff4bc96e2b70' AND LOAI=0 AND FORMTYPE=0");
                    template = template.Replace("(CH)", rCuaHang.CODE);
                    rToDonHang.NAME = Shared.GenSoHoaDon(Db, rToDonHang.NGAY, template, "TDONHANG", "NAME", "NGAY", "");
                    rToDonHang.DBANID = DBANID;
                    rToDonHang.DKHOXUATID = rKhuVuc.DKHOHANGID;
                    rToDonHang.DNHANVIENXUATID = rTuDonHang.DNHANVIENXUATID;
                    rToDonHang.LOAI = 0;
                    rToDonHang.LOAIGIA = 1;
                    rToDonHang.GIAMTHEOTIEN = 0;

                    MoHinhCuaHang loaiMoHinh = (MoHinhCuaHang)ConvertTo.Int(rCuaHang.DMOHINHID);

                    bool CO_GIO = (loaiMoHinh == MoHinhCuaHang.KARAOKE || loaiMoHinh == MoHinhCuaHang.HOTEL);
                    if (CO_GIO)
                    {
                        // For time-priced stores the new order starts TUDONGDOIGIOVAOVETRUOC
                        // minutes before now and is expected to end TUDONGDOIGIORAVESAU minutes
                        // after, with the table's pricing.
                        DateTime doTimeGiaBay = Db.DbDateTime;
                        DateTime orderTimeMin = doTimeGiaBay.AddMinutes((double)(-rCuaHang.TUDONGDOIGIOVAOVETRUOC));
                        DateTime orderTimeMax = doTimeGiaBay.AddMinutes((double)rCuaHang.TUDONGDOIGIORAVESAU);
                        rToDonHang.BATDAU = orderTimeMin;
                        rToDonHang.KETTHUC = orderTimeMax;
                        rToDonHang.BATDAUPHONGCUOI = orderTimeMin;

                        int CACHTINHGIA = 0;
                        decimal DONGIA;
                        DONGIA = 0;
                        decimal TIENMOBAN;
                        TIENMOBAN = 0;
                        string DBANGGIAID = string.Empty;

                        GetCachTinhGia(Db, DBANID, out CACHTINHGIA, out TIENMOBAN, out DONGIA, out DBANGGIAID);
                        rToDonHang.CACHTINHGIA = CACHTINHGIA;
                        rToDonHang.TIENMOBAN = TIENMOBAN;
                        rToDonHang.DONGIA = DONGIA;
                        rToDonHang.DBANGGIAID = DBANGGIAID;
                    }
                    else
                        rToDonHang.DONGIA = 0;

                    rToDonHang.Update();
                    tdonhangTage = rToDonHang.ID;
                }
                else
                {
                    rToDonHang = new TDONHANGRow(tdonhangTage);
                    rToDonHang.Db = Db;
                }

                DataTable dtCombo = null;
                if (rChiTiet.COMBOID.Length > 0)
                {
                    dtCombo = LayBang(Db, "SELECT * FROM TDONHANGCHITIET WHERE COMBOPARENTID=@p0", rChiTiet.COMBOID);
                }

                string strFrom = string.Format("Chuyển {0} x {1} đến bàn {2}", SoLuong, rChiTiet.TENHANG, rToBan.NAME);
                string strTo = string.Format("Chuyển {0} x {1} từ bàn {2}", SoLuong, rChiTiet.TENHANG, rTuBan.NAME);
                if (rChiTiet.SLXUATCHUAQUYDOI == SoLuong)
                {
                    rChiTiet.TDONHANGID = tdonhangTage;
                    rChiTiet.Update();

                    if (dtCombo != null)
                    {
                        foreach (DataRow r in dtCombo.Rows)
                        {
                            var ct = new TDONHANGCHITIETRow(r);
                            ct.Db = Db;

                            strFrom += Environment.NewLine + "\t" + ct.SLXUATCHUAQUYDOI.ToString() + " x " + ct.TENHANG;
                            strTo += Environment.NewLine + "\t" + ct.SLXUATCHUAQUYDOI.ToString() + " x " + ct.TENHANG;
                            using (FbCommand cmd = Db.GetCommand("UPDATE TDONHANGCHITIET SET TDONHANGID=@TDONHANGID WHERE ID=@ID"))
                            {
                                cmd.Parameters.Add("@TDONHANGID", FbDbType.VarChar).Value = tdonhangTage;
                                cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = ct.ID;
                                Db.ExecSql(cmd);
                            }
                        }
                    }
                }
                else
                {
                    // The printed count is split so the source keeps as much as it can. For
                    // example, 5 with 3 printed: moving 2 leaves 3 with 3 printed and moves 2 with
                    // 0 printed, while moving 4 leaves 1 with 1 printed and moves 4 with 2
                    // printed.
                    decimal soLuongDaIn = rChiTiet.SOLUONGDAIN;
                    rChiTiet.SLXUATCHUAQUYDOI -= SoLuong;
                    rChiTiet.SOLUONGDAIN = Math.Min(rChiTiet.SLXUATCHUAQUYDOI, soLuongDaIn);
                    UpdateThanhTien(rChiTiet);
                    rChiTiet.Update();

                    int thuTu = 1;
                    TDONHANGCHITIETRow thd = new TDONHANGCHITIETRow();
                    thd.Db = Db;
                    thd.TDONHANGID = tdonhangTage;
                    thd.SLXUATCHUAQUYDOI = SoLuong;
                    thd.SOLUONGDAIN = Math.Min(SoLuong, soLuongDaIn - rChiTiet.SOLUONGDAIN);
                    // The moved part's price follows GetGiaChuyenBan. A money discount is dropped
                    // (rate 0), while a percentage discount is kept.
                    thd.DONGIA = GetGiaChuyenBan(Db, rCuaHang, DBANID, rChiTiet.DMATHANGID, rChiTiet.DONGIA);
                    thd.DMATHANGID = rChiTiet.DMATHANGID;
                    thd.DDONVITINHID = rChiTiet.DDONVITINHID;
                    thd.TENHANG = rChiTiet.TENHANG;
                    thd.TILEGIAMGIA = rChiTiet.GIAMTHEOTIEN == Cong.Yes ? 0 : rChiTiet.TILEGIAMGIA;
                    thd.GIAMTHEOTIEN = 0;
                    thd.TIENGIAMGIA = 0;
                    // The new part keeps the same COMBOID, so the child parts created below, which
                    // keep their COMBOPARENTID, stay linked to it on the new order.
                    thd.COMBOID = rChiTiet.COMBOID;
                    thd.COMBOSL = rChiTiet.COMBOSL;
                    thd.NOTE = rChiTiet.NOTE;
                    thd.THUTU = thuTu;
                    UpdateThanhTien(thd);
                    thd.Update();

                    if (thd.COMBOID.Length > 0)
                    {
                        foreach (DataRow r in dtCombo.Rows)
                        {
                            thuTu++;
                            var ct = new TDONHANGCHITIETRow(r);
                            ct.Db = Db;
                            TDONHANGCHITIETRow thd1 = new TDONHANGCHITIETRow();
                            thd1.Db = Db;
                            decimal soLuongDaInCombo = ct.SOLUONGDAIN;
                            // Child parts scale with COMBOSL. For example, moving 2 combos with
                            // COMBOSL 1.5 moves 3 child units, and the source child's printed
                            // count is split like the parent's.
                            decimal slChild = SoLuong * ct.COMBOSL;

                            ct.SLXUATCHUAQUYDOI -= slChild;
                            ct.SOLUONGDAIN = Math.Min(ct.SLXUATCHUAQUYDOI, soLuongDaInCombo);
                            ct.Update();

                            thd1.TDONHANGID = tdonhangTage;
                            thd1.SLXUATCHUAQUYDOI = slChild;
                            thd1.SOLUONGDAIN = soLuongDaInCombo - ct.SOLUONGDAIN;
                            thd1.DONGIA = ct.DONGIA;
                            thd1.DMATHANGID = ct.DMATHANGID;
                            thd1.DDONVITINHID = ct.DDONVITINHID;
                            thd1.TENHANG = ct.TENHANG;
                            thd1.TILEGIAMGIA = ct.GIAMTHEOTIEN == Cong.Yes ? 0 : ct.TILEGIAMGIA;
                            thd1.GIAMTHEOTIEN = 0;
                            thd1.TIENGIAMGIA = 0;
                            thd1.COMBOSL = ct.COMBOSL;
                            thd1.COMBOPARENTID = ct.COMBOPARENTID;
                            thd1.NOTE = ct.NOTE;
                            thd1.THUTU = thuTu;
                            UpdateThanhTien(thd1);
                            thd1.Update();

                            strFrom += Environment.NewLine + "\t-" + thd1.SLXUATCHUAQUYDOI.ToString() + " x " + thd1.TENHANG;
                            strTo += Environment.NewLine + "\t+" + thd1.SLXUATCHUAQUYDOI.ToString() + " x " + thd1.TENHANG;
                        }
                    }
                }

                Track(Db, LogUser,
                    LoaiLuuVet.ChuyenMatHang, Db.DbDateTime,
                    strFrom, 
                    rTuBan.NAME, 
                    rTuDonHang.NAME, 
                    rTuDonHang.DCUAHANGID, 
                    rTuDonHang.ID);

                Track(Db, LogUser,
                    LoaiLuuVet.ChuyenMatHang, Db.DbDateTime,
                    strTo, 
                    rToBan.NAME, 
                    rToDonHang.NAME, 
                    rToDonHang.DCUAHANGID, 
                    rToDonHang.ID);

                return new OkResult(rToDonHang.ID);
            }
            finally
            {
                Db.Disconnect();
            }
        }        

        /// <summary>
        /// Price for a moved line part. GiuNguyenGia keeps DONGIA. Otherwise it takes the higher of
        /// DONGIA and the product's price in the new area's price column, or GIABAN when the area
        /// has no level. Unlike CapNhatGia, there is no store-level fallback and no
        /// take-the-new-price mode.
        /// </summary>
        private decimal GetGiaChuyenBan(Database Db, DCUAHANGRow rCuaHang, string DBANID, string DMATHANGID, decimal DONGIA)
        {
            GiaMatHangKhiChuyenGopPhong chuyenBan = (GiaMatHangKhiChuyenGopPhong)rCuaHang.GIAMATHANGKHICHUYENPHONG;

            if (chuyenBan == GiaMatHangKhiChuyenGopPhong.GiuNguyenGia)
                return DONGIA;

            string TRUONG = "GIABAN";

            DBANRow rBanMoi = new DBANRow(DBANID);
            rBanMoi.Db = Db;

            DKHUVUCRow rKhuVucMoi = new DKHUVUCRow(rBanMoi.DKHUVUCID);
            rKhuVucMoi.Db = Db;

            string DGIAMATHANGID_MOI = rKhuVucMoi.DGIAMATHANGID;

            if (DGIAMATHANGID_MOI.Length > 0)
            {
                DGIAMATHANGRow rLoaiGia = new DGIAMATHANGRow(DGIAMATHANGID_MOI);
                TRUONG = rLoaiGia.TRUONG;
            }

            decimal donGiaC = ConvertTo.Decimal(LayGiaTriDau(Db, "SELECT "+ TRUONG + " FROM DMATHANG WHERE ID=@p0", DMATHANGID));

            return Math.Max(donGiaC, DONGIA);
        }

        /// <summary>
        /// Checks whether the user may reduce or delete lines. After a provisional print,
        /// XoaGiamDoSauInTamTinh is needed. Without XoaGiamDoSauInPhaChe, no line may go below its
        /// printed count, or the kitchen-done count when the store uses a kitchen screen. When
        /// blocked and the store allows a password, it returns OkResult(1) so the client can ask
        /// for one.
        /// </summary>
        public BaseResult KiemTraQuyenXoaDo(string Data, UserInfo LogUser)
        {
            Database Db = ElleTix.Sys.Config.Db.Copy();
            try
            {
                KiemTraQuyenXoaDoArg arg = JsonConvert.DeserializeObject<KiemTraQuyenXoaDoArg>(Data);
                string TDONHANGID = ConvertTo.String(arg.TDONHANGID);
                List<KiemTraXoaGiamDoItem> items = arg.arr;

                TDONHANGRow rHoaDon = new TDONHANGRow(TDONHANGID);
                rHoaDon.Db = Db;

                DCUAHANGRow rCuaHang = new DCUAHANGRow(rHoaDon.DCUAHANGID);
                rCuaHang.Db = Db;

                var COSUDUNGMANHINHBEP = rCuaHang.COSUDUNGMANHINHBEP == Cong.Yes;
                string err = "";

                if (rHoaDon.SOLANINTAMTINH == 0 || (rHoaDon.SOLANINTAMTINH > 0 && Shared.CanLogin(Db, LogUser, Functions.XoaGiamDoSauInTamTinh)))
                {
                    bool coQuyenBepXoaGiam = Shared.CanLogin(Db, LogUser, Functions.XoaGiamDoSauInPhaChe);
                    if (!coQuyenBepXoaGiam)
                    {
                        foreach (var item in items)
                        {
                            TDONHANGCHITIETRow rChiTiet = new TDONHANGCHITIETRow(item.Id);
                            rChiTiet.Db = Db;
                            if (rChiTiet.IsNull)
                                continue;

                            decimal soLuongDaIn = COSUDUNGMANHINHBEP ? rChiTiet.SLDALAM : rChiTiet.SOLUONGDAIN;
                            // For example, 3 printed and a new quantity of 2 is blocked, while a
                            // new quantity of 3 or more passes. Lines not found are ignored.
                            if (soLuongDaIn > 0 && soLuongDaIn > item.SoLuong)
                            {
                                err = "BẠN KHÔNG CÓ QUYỀN XÓA, GIẢM ĐỒ SAU KHI IN PHA CHẾ";
                                break;
                            }
                        }
                    }
                }
                else
                {
                    err = "BẠN KHÔNG CÓ QUYỀN XÓA, GIẢM ĐỒ SAU KHI IN TẠM TÍNH";
                }

                if(err.Length > 0)
                {
                    if(rCuaHang.GIAMXOADONHAPPASS == NoYes.Yes)
                    {
                        return new OkResult(1);
                    }
                    return new ErrorResult(err);
                }

                return new OkResult((string)null);
            }
            finally
            {
                Db.Disconnect();
            }
        }

        /// <summary>
        /// Compares the password with the store's MATKHAUGIAMXOADO as an exact, case-sensitive
        /// string match.
        /// </summary>
        public BaseResult KiemTraMatKhauXoaDo(string Data, UserInfo LogUser)
        {
            Database Db = ElleTix.Sys.Config.Db.Copy();
            try
            {
                KiemTraMatKhauXoaDoArg arg = JsonConvert.DeserializeObject<KiemTraMatKhauXoaDoArg>(Data);
                string MatKhau = ConvertTo.String(arg.MatKhau);

                DCUAHANGRow rCuaHang = new DCUAHANGRow(LogUser.DefCuaHangId);
                rCuaHang.Db = Db;

                if (rCuaHang.MATKHAUGIAMXOADO == MatKhau)
                    return new OkResult((string)null);

                return new ErrorResult("SAI MẬT KHẨU");
            }
            finally
            {
                Db.Disconnect();
            }
        }

        public BaseResult KiemTraMatKhauGiamGia(string Data, UserInfo LogUser)
        {
            Database Db = ElleTix.Sys.Config.Db.Copy();
            try
            {
                KiemTraMatKhauXoaDoArg arg = JsonConvert.DeserializeObject<KiemTraMatKhauXoaDoArg>(Data);
                string MatKhau = ConvertTo.String(arg.MatKhau);

                DCUAHANGRow rCuaHang = new DCUAHANGRow(LogUser.DefCuaHangId);
                rCuaHang.Db = Db;

                // Unlike the delete password, a blank discount password on the store never
                // matches.
                if (rCuaHang.MATKHAUGIAMGIA.Length > 0 && rCuaHang.MATKHAUGIAMGIA == MatKhau)
                    return new OkResult((string)null);

                return new ErrorResult("SAI MẬT KHẨU");
            }
            finally
            {
                Db.Disconnect();
            }
        }

        /// <summary>
        /// Cancels an order after checking permission, the store's locked period for paid orders,
        /// the time allowed for table orders and the stock that the deletion would leave. It logs,
        /// archives, deletes the order with its lines and kitchen rows, and stamps the table's
        /// device pause time.
        /// </summary>
        public BaseResult HuyDonHang(string Data, UserInfo LogUser)
        {
            Database Db = ElleTix.Sys.Config.Db.Copy();
            try
            {
                HuyDonHangArg arg = JsonConvert.DeserializeObject<HuyDonHangArg>(Data);
                string TDONHANGID = ConvertTo.String(arg.TDONHANGID);
                string GioClient = ConvertTo.String(arg.GioClient);

                if (!Shared.CanDelete(Db, LogUser, Functions.HoaDonBanHang))
                {
                    return new ErrorResult("Bạn không có quyền thực hiện chức năng này");
                }

                TDONHANGRow rDonHang = new TDONHANGRow(TDONHANGID);
                rDonHang.Db = Db;

                string DBANID = rDonHang.DBANID;

                if (rDonHang.DATHANHTOAN == Cong.Yes)
                {
                    DateTime d = rDonHang.NGAY;
                    DateTime d1;
                    if (!Shared.DuocPhepChinhSua(d, true, out d1, Db, rDonHang.ID, rDonHang.DCUAHANGID))
                    {
                        return new ErrorResult("Bạn không được phép thay đổi trước ngày khóa sổ gần nhất (" + d1.ToString("dd/MM/yyyy") + ")");
                    }
                }

                DCUAHANGRow rCuaHang = new DCUAHANGRow(rDonHang.DCUAHANGID);
                rCuaHang.Db = Db;

                if (rDonHang.DBANID.Length > 0 && rCuaHang.THOIGIANCHOPHEPHUYBILL > 0)
                {
                    // The minutes allowed are counted from BATDAU, or from TIMECREATED when there
                    // is no start. For example, a limit of 30 blocks cancelling 45 minutes after
                    // opening.
                    DateTime d = ConvertTo.Date(LayGiaTriDau(Db, "SELECT CASE WHEN BATDAU IS NULL THEN TIMECREATED ELSE BATDAU END FROM TDONHANG WHERE ID=@p0", TDONHANGID));
                    if ((Db.DbDateTime - d).TotalMinutes > rCuaHang.THOIGIANCHOPHEPHUYBILL)
                    {
                        return new ErrorResult("Đã quá thời gian cho phép hủy bill");
                    }
                }

                List<string> ids = new List<string>();
                ids.Add(TDONHANGID);
                StringBuilder sb = KiemTraSoLuongKhiXoa(Db, ids);

                if (sb.ToString().Length > 0)
                {
                    return new ErrorResult(sb.ToString());
                }

                Track(Db, LogUser, LoaiLuuVet.HuyBill, Db.DbDateTime, "Hủy hóa đơn " + rDonHang.NAME + ", tổng tiền " + rDonHang.TONGCONG.ToString("#,#0.##"), rDonHang.DBANID.Length > 0 ? new DBANRow(rDonHang.DBANID).NAME : "", rDonHang.NAME, rDonHang.DCUAHANGID, rDonHang.ID);

                // The archive must be written before the deletes below, because LuuBillHuy reads
                // the order and its lines.
                LuuBillHuy(Db, rDonHang.ID, "Hủy hóa đơn");

                rDonHang.Delete();
                ThucThi(Db, "DELETE FROM TDONHANGCHITIET WHERE TDONHANGID=@p0", TDONHANGID);
                ThucThi(Db, "DELETE FROM TINCHEBIEN WHERE TDONHANGID=@p0", TDONHANGID);

                if (DBANID.Length > 0)
                {
                    DBANRow dBan = new DBANRow(DBANID);
                    dBan.Db = Db;

                    if (dBan.IPTHIETBI.Length > 0)
                    {
                        dBan.GIOTAMDUNG = Db.DbDateTime;
                        dBan.Update();
                    }
                }

                return new OkResult((string)null);
            }
            finally
            {
                Db.Disconnect();
            }
        }

        /// <summary>
        /// For each document of LOAI 0, 1, 3, 4 or 9, works out the stock left per product in the
        /// DKHONHAPID warehouse if the document were deleted, and adds a line for each product that
        /// would go negative. Warehouses that allow negative stock are skipped.
        /// </summary>
        public static StringBuilder KiemTraSoLuongKhiXoa(Database Db, List<string> Ids)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string s in Ids)
            {
                TDONHANGRow rPhieu = new TDONHANGRow(s);
                rPhieu.Db = Db;

                if ((rPhieu.LOAI == 1 || rPhieu.LOAI == 3 || rPhieu.LOAI == 4
                        || rPhieu.LOAI == 0 || rPhieu.LOAI == 9))
                {
                    DKHOHANGRow rKho = new DKHOHANGRow(rPhieu.DKHONHAPID);
                    rKho.Db = Db;

                    if (rKho == null)
                        continue;

                    bool CHO_PHEP_AM = rKho.CHOPHEPAMKHO == Cong.Yes;

                    if (CHO_PHEP_AM)
                    {
                        continue;
                    }

                    DataTable dt = Db.GetTable("SELECT DMATHANGID, SUM(COALESCE(" + (rPhieu.LOAI == 0 ? "SLXUAT" : "SLNHAP") + ", 0)) AS SOLUONG, (SELECT FIRST 1 TON FROM OTONKHO WHERE OTONKHO.DMATHANGID = TDONHANGCHITIET.DMATHANGID AND OTONKHO.DKHOHANGID = TDONHANGCHITIET.DKHOHANGID) AS TONKHO FROM TDONHANGCHITIET WHERE DKHOHANGID = '" + rKho.ID + "' AND TDONHANGID = '" + rPhieu.ID + "' GROUP BY DMATHANGID, DKHOHANGID");
                    foreach (DataRow r in dt.Rows)
                    {
                        DMATHANGRow rMatHang = new DMATHANGRow(r["DMATHANGID"].ToString());
                        rMatHang.Db = Db;
                        decimal TONKHO = ConvertTo.Decimal(r["TONKHO"]);
                        decimal SOLUONG = ConvertTo.Decimal(r["SOLUONG"]);
                        // Deleting a sale (LOAI 0) adds its SLXUAT back. Deleting any other listed
                        // type takes its SLNHAP away: for example, a receipt of 10 with stock 6
                        // gives -4 and a message.
                        if (rPhieu.LOAI != 0)
                        {
                            TONKHO = TONKHO - SOLUONG;
                        }
                        else
                        {
                            TONKHO = TONKHO + SOLUONG;
                        }
                        if (TONKHO < 0)
                        {
                            sb.AppendLine("Mặt hàng: \"" + rMatHang.NAME + "\" sẽ có tồn " + TONKHO.ToString("###.###,##") + " âm, không thể xóa phiếu: " + rPhieu.NAME);
                        }
                    }
                }

            }
            return sb;
        }

        /// <summary>
        /// Inserts a new order line, and combo children when dtCombo has rows, with discount and
        /// amount set by CalculateRow. Every int and decimal column is first set to 0, so fields
        /// not given here are never null.
        /// </summary>
        public static void SaveDetail(Database db, string TDONHANGID, DMATHANGRow rMatHang, decimal lastSL, decimal lastDonGia, decimal lastTiLeGiam, decimal lastTienGiamGia, string lastGhiChu,
            string DDONVITINHID, string KICHTHUOC, object HANSUDUNG, DataTable dtCombo, bool childCoGia, int TraSuSize, decimal gioHatCombo)
        {
            TDONHANGCHITIETRow ctRow = new TDONHANGCHITIETRow();
            foreach (DataColumn column in ctRow.Row.Table.Columns)
            {
                if (column.DataType == typeof(int) || column.DataType == typeof(decimal))
                    ctRow[column.ColumnName] = 0;
            }
            ctRow.Db = db;

            ctRow.TDONHANGID = TDONHANGID;
            ctRow.DMATHANGID = rMatHang.ID;
            ctRow.DDONVITINHID = DDONVITINHID;

            if (rMatHang.DLOAIMATHANGID == LoaiMatHangIds.DichVuTheoGio)
            {
                // The hourly-service start time comes from Config.Db's server time, not from the
                // db argument.
                var doTimeH = ElleTix.Sys.Config.Db.DbDateTime;

                ctRow.TUGIO = doTimeH;
                ctRow.GIOTINHLUONG = doTimeH;
            }

            ctRow.DONGIA = lastDonGia;
            ctRow.COMBOSL = 0;
            ctRow.TENHANG = rMatHang.NAME;
            ctRow.SLXUATCHUAQUYDOI = lastSL;
            ctRow.TILEGIAMGIA = lastTiLeGiam;
            // A percentage beats a money discount. For example, rate 10 with 5000 stores rate 10,
            // money 0, GIAMTHEOTIEN No, while rate 0 with 5000 stores money 5000, GIAMTHEOTIEN
            // Yes.
            ctRow.TIENGIAMGIA = lastTiLeGiam > 0 ? 0 : lastTienGiamGia;
            ctRow.GIAMTHEOTIEN = lastTiLeGiam > 0 ? NoYes.No : lastTienGiamGia > 0 ? NoYes.Yes : NoYes.No;
            ctRow.NOTE = lastGhiChu;

            ctRow.GIOHATCOMBO = gioHatCombo;

            ctRow.TRASUASIZE = TraSuSize;
            ctRow.KICHTHUOC = KICHTHUOC;

            if (HANSUDUNG != null)
                ctRow.HANSUDUNG = ConvertTo.Date(HANSUDUNG);

            string s = "Thêm mặt hàng '" + ctRow.TENHANG + "' vào bill, số lượng: " + ctRow.SLXUATCHUAQUYDOI.ToString();
            if (ctRow.KICHTHUOC.Length > 0)
                s += ", size " + ctRow.KICHTHUOC;

            if (dtCombo != null && dtCombo.Rows.Count > 0)
            {
                // A new GUID links the children, through COMBOPARENTID, to this parent. Each child
                // quantity is the parent quantity times the component SOLUONG, priced only when
                // childCoGia.
                ctRow.COMBOID = Guid.NewGuid().ToString();

                foreach (DataRow r in dtCombo.Rows)
                {
                    TDONHANGCHITIETRow chRow = new TDONHANGCHITIETRow();
                    chRow.Db = db;

                    DMATHANGRow rChild = new DMATHANGRow(ConvertTo.String(r["DVATTUID"]));
                    chRow.TDONHANGID = TDONHANGID;
                    chRow.DMATHANGID = rChild.ID;
                    chRow.TENHANG = rChild.NAME;
                    chRow.DDONVITINHID = rChild.DDONVITINHID;
                    chRow.DONGIA = childCoGia ? ConvertTo.Decimal(r["DONGIA"]) : 0;
                    chRow.TILEGIAMGIA = 0;
                    chRow.TIENGIAMGIA =0;
                    chRow.TRASUASIZE = TraSuSize;
                    decimal soLuongCombo = ConvertTo.Decimal(r["SOLUONG"]);
                    chRow.SLXUATCHUAQUYDOI = ctRow.SLXUATCHUAQUYDOI * soLuongCombo;
                    chRow.COMBOSL = soLuongCombo;
                    chRow.COMBOPARENTID = ctRow.COMBOID;
                    chRow.KHUYENMAI = 0;
                    chRow.GIOHATCOMBO = 0;
                    CalculateRow(chRow);
                    chRow.Update();

                    s += "<br>&emsp;" + chRow.SLXUATCHUAQUYDOI.ToString() + " x " + chRow.TENHANG;
                }
            }

            CalculateRow(ctRow);

            ctRow.Update();
        }

        /// <summary>
        /// Derives whichever discount form is missing, then the amount. In money mode, 5000 off 2 ×
        /// 50000 gives rate 5.00, and a zero total gives rate 0. In percentage mode, 10 on 2 ×
        /// 50000 gives 10000. THANHTIEN, for example 90000, is written only when NHAPTHANHTIEN is
        /// not set.
        /// </summary>
        private static void CalculateRow(TDONHANGCHITIETRow row)
        {
            decimal DONGIA = row.DONGIA;
            decimal SOLUONG = row.SLXUATCHUAQUYDOI;
            decimal GIAMTHEOTIEN = row.GIAMTHEOTIEN;
            bool nhapThanhTien = row.NHAPTHANHTIEN > 0;
            decimal TIENGIAMGIA = row.TIENGIAMGIA;

            if (GIAMTHEOTIEN == Cong.Yes)
            {
                decimal tileGiamGia = 0;

                if ((DONGIA * SOLUONG) != 0)
                {
                    tileGiamGia = TIENGIAMGIA * 100 / (DONGIA * SOLUONG);
                }
                row["TILEGIAMGIA"] = (DONGIA == 0 && tileGiamGia == 0) ? 0 : Math.Round(tileGiamGia, 2);
            }
            else
            {
                decimal tileGiamGia = row.TILEGIAMGIA;
                TIENGIAMGIA = Math.Round(DONGIA * SOLUONG * tileGiamGia / 100, 2);
                row["TIENGIAMGIA"] = TIENGIAMGIA;
            }

            if (!nhapThanhTien)
                row["THANHTIEN"] = DONGIA * SOLUONG - TIENGIAMGIA;
        }
    }
}
