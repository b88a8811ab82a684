/*
 * Declares enumerations and two static classes of int constants. Members without an initializer
 * count up from 0, so reordering them shifts their ints. MoHinhCuaHang, SaveType and
 * CachInHoaDonChiTietThanhToan set explicit values instead.
 */
namespace PrintService
{
    public enum KhoaChotSo
    {
        KhoaSoThuCong,
        KhoaSoTheoThang,
        KhoaSoTheoNgayChiDinh,
    }

    /// <summary>
    /// ERROR is 0, so default(ReturnCode), which an unassigned field holds, reads as ERROR rather
    /// than SUCCESS.
    /// </summary>
    public enum ReturnCode
    {
        ERROR,
        SUCCESS,
        WARNING,
        OUT_OF_SESSION,
        LOST_CONNECTION
    }
    /// <summary>
    /// Values start at 1, so 0, the type's default, names no member, and Enum.IsDefined returns
    /// false for it.
    /// </summary>
    public enum MoHinhCuaHang
    {
        BANLE = 1,
        CONGTY = 2,
        PHANPHOI = 3,
        KARAOKE = 4,
        HOTEL = 5,
        POS = 6,
        SPA = 7,
        DIENMAY = 8,
        GARAOTO = 9,
        MASSAGE = 10,
    }
    /// <summary>
    /// Value 2 is skipped, so SAVE_INTAMTINH is 3 and casting 2 to this type gives an unnamed
    /// value.
    /// </summary>
    public enum SaveType
    {
        SAVE = 0,
        SAVE_INCHEBIEN = 1,
        SAVE_INTAMTINH = 3,
        SAVE_THANHTOAN_IN = 4,
        SAVE_THANHTOAN_KHONGIN = 5,
    }

    public enum LoadTableMode
    {
        TatCa,
        ChuyenBan,
        GopBan,
        DangSuDung,
        TheoKhuVuc,
        SuDung,
    }

    public enum TrangThaiBan
    {
        TRONG,
        SUDUNG,
        INTAMTINH,
        PHONGBAN,
        BAODON,
        DANGDON,
        SUACHUA,
        BOOKING
    }

    public enum InTheoKhuVuc
    {
        KhongSuDung,
        InTheoKhuVuc,
        InMotLienTaiQuayMotLienTheoKhuVuc,
        InTamTinhTheoKhuVucInHoaDonTaiQuay
    }

    public enum NgayCuoiTuan
    {
        ChuNhat,
        Thu7CN,
        Thu6Thu7CN,
        TatCa
    }

    /// <summary>
    /// This enum and LoaiDonGia have no access modifier, so they are internal to the assembly and
    /// cannot appear in public signatures.
    /// </summary>
    enum GiaMatHangKhiChuyenGopPhong
    {
        TuThapLenCao,
        TheoKhuVucMoi,
        GiuNguyenGia
    }

    enum LoaiDonGia
    {
        NgayThuong,
        CuoiTuan,
        NgayLe,
    }

    public enum LoaiGiaGio
    {
        GiaGio,
        DemVaoSom,
        DemVaoMuon,
        DemRaTre,
        NgayVaoSom,
        NgayRaTre
    }

    public enum LoaiBangGia
    {
        Karaoke,
        Hotel,
        THEOGIO = Karaoke // hourly price table (the karaoke kind); the others are priced as hotel rooms
    }

    public enum HoteLockType
    {
        HUNE,
        ProUSB,
        KOK,
        PHG_LOCK
    }

    public enum LoaiLuuVet
    {
        MoBan,//0
        DongBan,//1
        InBill,//2
        InCheBien,//3
        ThemMon,//4
        XoaMon,//5
        GiamMon,//6
        ChuyenBan,//7
        GopBan,//8
        TangMon,//9
        DatSoLuong,//10
        DoiGiaBan,//11
        DatGiamGiaMatHang,//12
        HuyBill,//13
        Khac,//14
        ChuyenMatHang,//15
        TraDo,//16
        LoiKhac,//17
        SuDung,//18
        InCheBienMayInLoi//19
    }

    /// <summary>
    /// Second way of printing a paid bill (BillInfo.CachInHoaDon): one more copy on the default printer.
    /// </summary>
    public enum CachInHoaDonChiTietThanhToan
    {
        InRaMayInMacDinh = 1
    }

    /// <summary>
    /// Flag values stored in the 0/30 columns (30 = yes).
    /// </summary>
    public static class NoYes
    {
        public const int No = 0;
        public const int Yes = 30;
    }

    /// <summary>
    /// Holds the same 30 as NoYes.Yes, so values checked against either constant compare equal.
    /// </summary>
    public static class Cong
    {
        public const int Yes = 30;
    }
}
