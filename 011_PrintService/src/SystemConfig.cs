/*
 * Holds settings shared by the whole process in static properties, loaded from the SCONFIG table.
 * Init gets a database handle from Config.Db.Copy() and runs one query per setting, matched on
 * NAME. It assigns each result to its property and disconnects the handle in a finally block.
 * Until Init runs, the properties keep their type defaults, 0 or null. A later call to Init
 * overwrites every one of them.
 */
using ElleTix.Db;
using ElleTix.Sys;

namespace PrintService
{
  public class SystemConfig
    {
        /// <summary>
        /// The setters are public, so any code can change these values after Init. The next Init
        /// call replaces such changes.
        /// </summary>
        public static int SuDungNhieuDonViTinh { get; set; }
        public static int QuyDoi1DiemSangTien { get; set; }
        public static int KichHoatLuuVetHoatDong { get; set; }
        public static string NgayLeAmLich { get; set; }
        public static string NgayLeDuongLich { get; set; }
        public static int CacCuaHangBanMatHangKhacNhau { get; set; }
        public static int CacCuaHangChungKhachHang { get; set; }
        public static int TuDongNangCapThanhVienKhiDatHanMuc { get; set; }
        /// <summary>
        /// This is declared decimal, but Init fills it through the same integer read as the int
        /// settings, so it only ever receives whole numbers.
        /// </summary>
        public static decimal DoanhSoTuongUng1Diem { get; set; }
        public static int CachTichDiem { get; set; }
        public static string DienGiaiSize1 { get; set; }
        public static string DienGiaiSize2 { get; set; }
        public static string DienGiaiSize3 { get; set; }
        public static string DienGiaiSize4 { get; set; }
        public static int KhoaChotSo { get; set; }
        public static int SoNgayChoPhepSuaXoaGiaoDich { get; set; }
        public static string MatKhauDichVuIn { get; set; }
        public static int ThueTheoTungMatHang { get; set; }
        /// <summary>
        /// Runs the reads one after another, in the order written.
        /// </summary>
        public static void Init()
        {
            Database d = Config.Db.Copy();
            try
            {
                // Only these first two int settings read the INTVALUE column. The int settings
                // from SuDungNhieuDonViTinh onward read TEXTVALUE through GetFirstFieldInt.
                KichHoatLuuVetHoatDong = d.GetFirstFieldInt("SELECT INTVALUE FROM SCONFIG WHERE NAME='KichHoatLuuVetHoatDong'");
                ThueTheoTungMatHang = d.GetFirstFieldInt("SELECT INTVALUE FROM SCONFIG WHERE NAME='ThueTheoTungMatHang'");
                NgayLeAmLich = d.GetFirstFieldString("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='NgayLeAmLich'");
                NgayLeDuongLich = d.GetFirstFieldString("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='NgayLeDuongLich'");
                SuDungNhieuDonViTinh = d.GetFirstFieldInt("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='SuDungNhieuDonViTinh'");
                QuyDoi1DiemSangTien = d.GetFirstFieldInt("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='QuyDoi1DiemSangTien'");
                CacCuaHangBanMatHangKhacNhau = d.GetFirstFieldInt("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='CacCuaHangBanMatHangKhacNhau'");
                CacCuaHangChungKhachHang = d.GetFirstFieldInt("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='CacCuaHangChungKhachHang'");
                TuDongNangCapThanhVienKhiDatHanMuc = d.GetFirstFieldInt("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='TuDongNangCapThanhVienKhiDatHanMuc'");
                DoanhSoTuongUng1Diem = d.GetFirstFieldInt("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='DoanhSoTuongUng1Diem'");
                CachTichDiem = d.GetFirstFieldInt("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='CachTichDiem'");
                DienGiaiSize1 = d.GetFirstFieldString("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='DienGiaiSize1'");
                DienGiaiSize2 = d.GetFirstFieldString("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='DienGiaiSize2'");
                DienGiaiSize3 = d.GetFirstFieldString("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='DienGiaiSize3'");
                DienGiaiSize4 = d.GetFirstFieldString("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='DienGiaiSize4'");
                KhoaChotSo = d.GetFirstFieldInt("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='KhoaChotSo'");
                SoNgayChoPhepSuaXoaGiaoDich = d.GetFirstFieldInt("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='SoNgayChoPhepSuaXoaGiaoDich'");
                MatKhauDichVuIn = d.GetFirstFieldString("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='MatKhauDichVuIn'");
            }
            finally
            {
                // Runs even if a query throws. In that case the properties assigned before the
                // failing query keep their new values, and the ones after it keep their previous
                // values.
                d.Disconnect();
            }
        }
    }
    
}
