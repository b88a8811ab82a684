/*
 * Mostly property-only argument and result types, plus two classes of string code constants and
 * one class with behaviour. DataGridViewSourceConfig takes a database wrapper, a prepared
 * FbCommand, an optional sort expression and a GetGridDataParamInfo; its ToResult first rewrites
 * the command to count every row of the query, then rewrites it again to fetch either one page or
 * all rows. The count and the rows come back together in a DataGridViewSourceResult, each row
 * turned into a dictionary by Shared.DataTableToDictionary.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using DbMapping;
using System.ComponentModel.DataAnnotations;
using ElleTix.Db;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using ElleTix.Sys;
using ElleTix.Utils;

namespace PrintService
{
    /// <summary>
    /// Codes are held as the strings "0" to "9", so they match only string values; comparing with
    /// an int such as 1 needs a conversion first.
    /// </summary>
    public class LoaiMatHangIds
    {
        public static string MatHangKiemVatTu = "0";
        public static string MatHangPhaChe = "1";
        public static string NguyenVatLieu = "2";
        public static string MatHangMo = "3";
        public static string Combo = "4";
        public static string ComboMo = "5";
        public static string DichVu = "6";
        public static string DichVuTheoGio = "7";
        public static string CoTopping = "8";
        public static string Topping = "9";
    }
    /// <summary>
    /// Codes run from "1" to "5" as strings, with no entry for "0".
    /// </summary>
    public class LoaiHinhKhuyenMaiIds
    {
        public static string Mua1Tang1 = "1";
        public static string MatHangDongGia = "2";
        public static string GiamGiaTongBill = "3";
        public static string GiamGiaTheoSanPham = "4";
        public static string GiamGiaTheoNhom = "5";
    }
    
    public class DataGridViewSourceResult
    {
        /// <summary>
        /// Rows of the current page only, each a column-name to value dictionary.
        /// </summary>
        public List<Dictionary<string, object>> Data { get; set; }
        /// <summary>
        /// Row count of the whole unpaged query, so it can exceed Data.Count; with 125 matching
        /// rows and a page of 20, Total is 125 and Data has 20 entries.
        /// </summary>
        public int Total { get; set; }
    }

    public class DataGridViewSourceConfig
    {
        Database Db;
        /// <summary>
        /// ToResult overwrites this command's CommandText, and since FbCommand is a reference type
        /// the caller's command holds the rewritten text afterwards; its parameters are left as
        /// they are, so the count and the row query share the same values.
        /// </summary>
        FbCommand cmd;

        /// <summary>
        /// Sort expression; only the text after its last dot is used, so "A.TEN DESC" becomes "TEN
        /// DESC", and text with no dot is kept whole because LastIndexOf gives -1 and Substring(0)
        /// returns all of it.
        /// </summary>
        string OrderBy;
        /// <summary>
        /// Read only for take, skip and pageSize; customData is not used by this class.
        /// </summary>
        GetGridDataParamInfo info;

        /// <summary>
        /// Only stores the references; a null cmd or info fails later, with a
        /// NullReferenceException when ToResult first reads it.
        /// </summary>
        public DataGridViewSourceConfig(Database Db, FbCommand cmd, string OrderBy, GetGridDataParamInfo info)
        {
            this.Db = Db;
            this.cmd = cmd;
            this.OrderBy = OrderBy;
            this.info = info;
        }

        /// <summary>
        /// Needs CommandText to hold one complete SELECT with no trailing semicolon, because the
        /// text is pasted inside parentheses as a derived table for both the count and the paged
        /// query.
        /// </summary>
        public DataGridViewSourceResult ToResult()
        {
            // Kept because CommandText is replaced on the next line; both later queries wrap this
            // original text, not the count query.
            string raw = cmd.CommandText;
            // Counting over a derived table counts whatever rows the full query returns, joins and
            // filters included, before any FIRST/SKIP applies.
            cmd.CommandText = "SELECT COUNT(*) FROM (" + raw + ")";

            // Runs while the text is still the count query; moving it below the paging step would
            // count only one page.
            var Total = Db.GetFirstFieldInt(cmd);
            // take only switches paging on; the page size comes from pageSize and the offset from
            // skip. With pageSize 20 and skip 40 rows 41 to 60 come back, using Firebird
            // FIRST/SKIP. With paging switched on, the rows are sorted by OrderBy when one is
            // given; its table name is dropped, since the outer select sees only the derived table.
            if (info.take > 0) cmd.CommandText = "SELECT FIRST " + info.pageSize + " SKIP " +info.skip+

                  " * FROM (" + raw + ")" + (string.IsNullOrEmpty(OrderBy) ? "" : " ORDER BY " + OrderBy.Substring(OrderBy.LastIndexOf('.') + 1));
            else cmd.CommandText = raw;


            // When take is 0 no ORDER BY is added, so rows come back in whatever order the raw
            // query itself gives.
            DataTable tbl = Db.GetTable(cmd);

            // Total and Data come from two separate queries, so rows changed between them can
            // leave Total out of step with the rows returned.
            DataGridViewSourceResult result = new DataGridViewSourceResult() { Total = Total, Data = Shared.DataTableToDictionary(tbl) };

            return result;
        }

    }


    /// <summary>
    /// skip is a row offset, not a page number: for page index 2 with pageSize 25, a caller passes
    /// skip 50.
    /// </summary>
    public class GetGridDataParamInfo
    {
        public Dictionary<string, object> customData { get; set; }
        public int take { get; set; }
        public int skip { get; set; }
        public int pageSize { get; set; }

    }
    /// <summary>
    /// Adds one level of nesting around GetGridDataParamInfo, so the paging values are reached as
    /// info.take, info.skip and info.pageSize.
    /// </summary>
    public class GridDataParamInfo
    {
        public GetGridDataParamInfo info { get; set; }
    }

    public class ThanhVienArg
    {
        public decimal TiLeGiamGia { get; set; }
        public decimal TiLeGiamGiaGio { get; set; }
        public DataTable GiamGiaMatHang { get; set; }
    }

    public class KetQuaKhuyenMaiTuDong
    {
        public decimal donGia { get; set; }
        public decimal tiLeGiam { get; set; }
        public decimal tienGiam { get; set; }
        public int CoKhuyenMaiGiamGia { get; set; }
        public int CoKhuyenMaiDonGia { get; set; }

    }

    public class TaiKhuyenMaiTheoMatHangArg
    {
        public string DCUAHANGID { get; set; }
        public string DKHACHHANGID { get; set; }
        public string DMATHANGID { get; set; }

    }


    /// <summary>
    /// Maps carries field/value pairs whose values are typed object, so any boxed value or null can
    /// be passed per field.
    /// </summary>
    public class SaveDonHangInfo
    {
        public string ID { get; set; }
        public string Server { get; set; }
        public List<Map> Maps { get; set; }
        
        public int SaveType { get; set; }

        public string GioClient { get; set; }

        public List<LoaiQuyInfo> LoaiQuy { get; set; }

        public List<Dictionary<string, object>> DataSource { get; set; }
        public List<Dictionary<string, object>> LuuVetArg { get; set; }

        public bool InCheBienTuDong { get; set; }
        public string LogoCacheTime { get; set; }

        public bool ModeQuanLy { get; set; }
    }

    public class SaveDonHangInfoArg
    {
        public SaveDonHangInfo e { get; set; }
        /// <summary>
        /// A list apart from e.LuuVetArg; the two properties are independent and nothing here
        /// copies one into the other.
        /// </summary>
        public List<Dictionary<string, object>> LuuVetArg { get; set; }
    }

    public class LoaiQuyInfo
    {
        public string TRUONG { get; set; }
        public decimal GIATRI { get; set; }

    }

    public class Map
    {
        public string Field { get; set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// Uses public fields, not properties, so code that binds or serializes through properties
    /// alone won't see these values.
    /// </summary>
    public class ChiTietTinhGiaGio
    {
        public DateTime TuGio;
        public DateTime DenGio;
        public decimal DonGia;
        public int SoNgay;
        public int SoGio;
        public int SoPhut;
        public decimal ThanhTien;
        public string DienGiai;
        public string Ban;
    }
    
    public class InCheBienRequest
    {
        public string TDONHANGID { get; set; }
        public bool InCheBienTuDong { get; set; }
    }

    public class UserInfo
    {
        public string UserId { get; set; }

        public string UserName { get; set; }

        public bool IsAdmin { get; set; }
        public string DefCuaHangId { get; set; }
        public string DNHANVIENID { get; set; }

    }

    /// <summary>
    /// batDau, ketThuc and batDauPhongCuoi are strings, not DateTime, so any time arithmetic needs
    /// them parsed first; Mua is a list of dictionaries while Tang is a DataTable.
    /// </summary>
    public class ThongTinHoaDonInfo
    {
        public string DCUAHANGID { get; set; }
        public string TDONHANGID { get; set; }

        public string DBANID { get; set; }

        public bool CoTienGio { get; set; }

        public decimal donGia { get; set; }

        public decimal giaThoaThuan { get; set; }

        public int giaThoaThuanTheoNgay { get; set; }

        public int NguoiLonThem { get; set; }

        public int TreEmThem { get; set; }

        public int GiuongThem { get; set; }

        public int cachTinhGia { get; set; }

        public string bangGiaId { get; set; }

        public decimal tienGio { get; set; }

        public string tienGioStr { get; set; }

        public string batDau { get; set; }

        public string ketThuc { get; set; }

        public string batDauPhongCuoi { get; set; }

        public decimal tienGioPhongCuoi { get; set; }

        public decimal tienMoBan { get; set; }

        public int tuThayDoiGio { get; set; }

        public int loaiGia { get; set; }

        public decimal gioCombo { get; set; }

        public DataTable GiaMatHangDichVuTheoGio { get; set; }
        
        public DataTable GiaMatHangTheoGioThanhToan { get; set; }

        public List<Dictionary<string, object>> Mua { get; set; }
        public DataTable Tang { get; set; }
    }

    public class UpdateThongTinHoaDonArg
    {
        public ThongTinHoaDonInfo info { get; set; }
        public bool XacNhanThanhToan { get; set; }
        public string Server { get; set; }
    }


    public class TaiLoaiQuyArg
    {
        public decimal TONGCONG { get; set; }
        public string DCUAHANGID { get; set; }
        public string DKHACHHANGID { get; set; }
    }

    public class ThanhToanArg
    {
        public bool ChoPhepKhachNo { get; set; }
        public decimal TONGTIEN { get; set; }
        public DataTable LoaiQuy { get; set; }
    }

    public class ChuyenGopBanArg
    {
        public string TDONHANGID { get; set; }
        public string DBANID { get; set; }
        public int GOPBAN { get; set; }
        public string GioClient { get; set; }
    }

    public class ChuyenMatHangArg
    {
        public string DBANID { get; set; }
        public string TDONHANGCHITIETID { get; set; }
        public decimal SoLuong { get; set; }

        public string GioClient { get; set; }
    }

    public class TraSuaArg
    {
        public List<string> KichThuoc { get; set; }
        public List<Topping> Topping { get; set; }
        public List<NhomGhiChu> GhiChu { get; set; }
    }

    public class Topping
    {
        public string Name { get; set; }
        public List<ToppingItem> Items { get; set; }
    }

    public class ToppingItem
    {
        public string ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public decimal DonGia { get; set; }
        public decimal SoLuong { get; set; }
        public string DDONVITINHID { get; set; }
        public string DDONVITINH_NAME { get; set; }
    }


    public class NhomGhiChu
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public int ChonNhieu { get; set; }
        public List<GhiChuItem> Items { get; set; }
    }

    public class GhiChuItem
    {
        public string ID { get; set; }
        public string Name { get; set; }

        public int Chon { get; set; }
    }

    public class LayChiTietToppingArg
    {
        public string DMATHANGID { get; set; }
    }

    public class KiemTraXoaGiamDoItem
    {
        public string Id { get; set; }
        public decimal SoLuong { get; set; }
    }

    public class KiemTraQuyenXoaDoArg
    {
        public string TDONHANGID { get; set; }

        public List<KiemTraXoaGiamDoItem> arr { get; set; }
    }

    public class KiemTraMatKhauXoaDoArg
    {
        public string MatKhau { get; set; }
    }

    public class HuyDonHangArg
    {
        public string TDONHANGID { get; set; }

        public string GioClient { get; set; }
    }

    /// <summary>
    /// Holds the day twice, as the DateTime NGAY and the string NGAYSTR; nothing here keeps the two
    /// in step.
    /// </summary>
    public class ThongKeArg
    {
        public DataTable HoaDon { get; set; }
        public DataTable HoaDonChuaThu { get; set; }
        public DataTable ThuChi { get; set; }
        public DataTable MatHang { get; set; }
        public DataTable MatHangChuaThu { get; set; }
        public DataTable Quy { get; set; }
        public string TONG { get; set; }
        public DateTime NGAY { get; set; }
        public string NGAYSTR { get; set; }

        public string TAIKHOAN { get; set; }

        public string TAIKHOANID { get; set; }

        public bool InHoaDonTrenApp { get; set; }

        public string IpMayChuDichVuIn { get; set; }


        public string STEMPLATEID { get; set; }

        public bool SuaDonHang { get; set; }
    }


    /// <summary>
    /// NGAY is a string here, unlike the DateTime NGAY on ThongKeArg.
    /// </summary>
    public class ReloadMobileArg
    {
        public string NGAY { get; set; }

        public string SUSERID { get; set; }

        public string DCUAHANGID { get; set; }
    }

    public class LayTiLeGiamGiaTheoThanhVienArg
    {
        public string DKHACHHANGID { get; set; }
        public List<string> ids { get; set; }
    }

    /// <summary>
    /// Its ReloadTableStatus and TDONHANGID names match the dictionary keys ServerHub.loadStatus
    /// reads, where a ReloadTableStatus of 30 goes to all clients and a non-empty TDONHANGID to all
    /// the others.
    /// </summary>
    public class WebSocketData
    {
        public string TYPE { get; set; }
        public string DBANID { get; set; }
        public string DKHUVUCID { get; set; }
        public string TDONHANGID { get; set; }
        public int THOATKHOIHOADON { get; set; }
        public int ReloadTableStatus { get; set; }
        public string DLOAIDOID { get; set; }

    }

    public class TaiMatHangComboTinhArg
    {
        public string DMATHANGID { get; set; }
    }

    public class KiemTraPhongArg
    {
        public string DCUAHANGID { get; set; }

        public string Server { get; set; }
    }

    public class BatTatKiemTraPhongArg
    {
        public string DBANID { get; set; }

        public int TrangThai { get; set; }
    }

    public class TimMatHangMaVachArg
    {
        public string Server { get; set; }

        public string Barcode { get; set; }
        public string DCUAHANGID { get; set; }
        public int Loai { get; set; }
    }
}
