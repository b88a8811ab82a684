/*
 * Declares enumerations of column-like member names, most of which begin with ID and STATUS, plus
 * PrinterSize and RectangleEdgeFilter. Only RectangleEdgeFilter sets explicit values. In every
 * other enum here, each member's int is its zero-based position in the declaration. Several enums
 * repeat the same names in different orders, for example TDONHANGInfo and TDONHANGHUYInfo. An int
 * taken from one of them therefore must not be read as a member of another. Inserting, removing or
 * reordering a member shifts the value of every member after it, which changes any number already
 * stored or compared.
 */
namespace PrintService
{
    #region class MhGiaoDien_Enum
    /// <summary>
    /// Has 68 members, so the values run from ID = 0 to CODE = 67. The order is neither
    /// alphabetical nor grouped, so a member's value is found by counting its position; for
    /// example, GIAVON is 29.
    /// </summary>
    public enum DMATHANGInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        DNHOMMATHANGID,
        BITCODE,
        TONKHADUNG,
        BANNHANH,
        MACDINHGIAMTIEN,
        MACDINHGIAMGIA,
        DIEMTICHLUY,
        /// <summary>
        /// The numbered price tiers run from 7 down to 2, each as LON, VUA, then the plain name, so
        /// GIABAN7LON = 11 and GIABAN2 = 28. The unnumbered GIABANLON (54), GIABANVUA (55) and
        /// GIABAN (65) sit much further down.
        /// </summary>
        GIABAN7LON,
        GIABAN7VUA,
        GIABAN7,
        GIABAN6LON,
        GIABAN6VUA,
        GIABAN6,
        GIABAN5LON,
        GIABAN5VUA,
        GIABAN5,
        GIABAN4LON,
        GIABAN4VUA,
        GIABAN4,
        GIABAN3LON,
        GIABAN3VUA,
        GIABAN3,
        GIABAN2LON,
        GIABAN2VUA,
        GIABAN2,
        GIAVON,
        BAOHANH,
        TILEHOAHONG3,
        TILEHOAHONG2,
        TILEHOAHONG1,
        HOAHONG3,
        HOAHONG2,
        HOAHONG1,
        SONGAYCHAMSOC,
        CHUKYDIEUTRI,
        SOLANDIEUTRI,
        KICHTHUOC,
        DLOAIMATHANGID,
        GIOCOMBO,
        GIATHEOTHOIGIA,
        TAMKHOA,
        THEOCAN,
        TONTOIDA,
        TONTOITHIEU,
        COHANDUNG,
        COSERI,
        RONG,
        DAI,
        XUATXU,
        CHATLIEU,
        GIABANLON,
        GIABANVUA,
        GIANHAPLON,
        GIANHAPVUA,
        QUYDOILON,
        QUYDOIVUA,
        DDONVITINHLONID,
        DDONVITINHVUAID,
        DDONVITINHID,
        ANH,
        MASANCO,
        GIABAN,
        GIANHAP,
        CODE,
    }
    public enum DMATHANGMACDINHInfo
    {
        ID,
        STATUS,
        NOTE,
        DKHUVUCID,
        SOLUONG,
        DMATHANGID,
    }
    /// <summary>
    /// Matches DMAYINHOADONInfo member for member in its first six values (0 to 5) and adds
    /// DLOAIDOID = 6, so the names the two share have equal ints.
    /// </summary>
    public enum DMAYINCHEBIENInfo
    {
        ID,
        STATUS,
        NOTE,
        DKHUVUCID,
        DCUAHANGID,
        MAYIN,
        DLOAIDOID,
    }
    public enum DMAYINHOADONInfo
    {
        ID,
        STATUS,
        NOTE,
        DKHUVUCID,
        DCUAHANGID,
        MAYIN,
    }
    public enum DMOHINHInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
    }
    public enum DNHACUNGCAPInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        DNHOMNHACUNGCAPID,
        KHONGTHEODOICONGNO,
        DKHACHHANGID,
        DCUAHANGID,
        CONGNO,
        CODE,
        DIACHI,
        DIENTHOAI,
        EMAIL,
        WEBSITE,
    }
    /// <summary>
    /// Has 34 members, with values from ID = 0 to VANTAY1 = 33.
    /// </summary>
    public enum DNHANVIENInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        DCUAHANGID,
        NGAYVAOLAM,
        EMAIL,
        MACHAMCONG,
        DTONGIAOID,
        TAMTRU,
        THUONGTRU,
        DLOAIHOPDONGID,
        DDANTOCID,
        DCHUCDANHID,
        MATHE,
        DGIOITINHID,
        CODE,
        DPHONGBANID,
        NGAYCAP,
        DIENTHOAILIENLAC,
        NOISINH,
        NGUYENQUAN,
        SOCMND,
        NOICAP,
        /// <summary>
        /// The VANTAY members are not in numeric order: VANTAY8 = 24 and VANTAY9 = 25, then VANTAY6
        /// = 27, VANTAY7 = 28, VANTAY5 = 29, and so on to VANTAY1 = 33. The digit in a name
        /// therefore cannot be turned into the value by arithmetic.
        /// </summary>
        VANTAY8,
        VANTAY9,
        DIACHILIENLAC,
        VANTAY6,
        VANTAY7,
        VANTAY5,
        VANTAY2,
        VANTAY3,
        VANTAY4,
        VANTAY1,
    }
    public enum DNHOMGHICHUInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        CHONNHIEU,
    }
    public enum DNHOMHIENTHIInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        DBIEUTUONGID,
    }
    public enum DNHOMKHACHHANGInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        DIEMTICHLUY,
        TILEGIAMGIATIENHANG,
        TILEGIAMGIATIENGIO,
        DCUAHANGID,
    }
    public enum DNHOMKHACHLOAIDOInfo
    {
        ID,
        STATUS,
        NOTE,
        DNHOMKHACHHANGID,
        TILEGIAM,
        DLOAIDOID,
    }
    public enum DNHOMMATHANGInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        DTHUCDONID,
        AN,
        BITCODE,
        ANH,
        DLOAIDOID,
        CODE,
    }
    public enum DNHOMNHACUNGCAPInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        DCUAHANGID,
    }
    public enum DNHOMVOUCHERInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
    }
    public enum DTHUCDONInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        THUTU,
    }
    public enum DTKTHEOKHUVUCInfo
    {
        ID,
        STATUS,
        NOTE,
        DKHUVUCID,
        SUSERID,
    }
    public enum DVOUCHERInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        DNHOMVOUCHERID,
        GIATRI,
        HANSUDUNG,
        NGAYPHATHANH,
    }
    public enum DXEInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
    }
    /// <summary>
    /// The values are 0, 1 and 2, not the millimetre widths in the names. PRINTING_SIZE_58_MM is
    /// also default(PrinterSize), so an unset field of this type holds it.
    /// </summary>
    public enum PrinterSize
    {
        PRINTING_SIZE_58_MM,
        PRINTING_SIZE_76_MM,
        PRINTING_SIZE_80_MM,
    }
    /// <summary>
    /// Each corner is a separate bit, so corners combine with bitwise OR and are tested with AND;
    /// for example, TopLeft | BottomRight = 1 | 8 = 9. The type has no [Flags] attribute, so
    /// ToString on a combined value with no named member, such as 9, gives the number rather than a
    /// list of names.
    /// </summary>
    public enum RectangleEdgeFilter
    {
        None = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8,
        /// <summary>
        /// All is 1 + 2 + 4 + 8 = 15, with every corner bit set. None = 0 has no bit set and is
        /// also the type's default.
        /// </summary>
        All = 15,
    }
    public enum STRACKINGInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        NGAY,
        TAIKHOAN,
        IP,
        DOITUONG,
        GIO,
        REFID,
        STABLEDESCID,
        LOAI,
        STRACKINGTYPEID,
    }
    public enum SUSERInfo
    {
        ID,
        STATUS,
        /// <summary>
        /// Here NAME = 2 and NOTE = 3, the reverse of every other enum in this file that has both,
        /// where NOTE = 2 and NAME = 3.
        /// </summary>
        NAME,
        NOTE,
        PASSWORD,
        USERNAME,
        EMAIL,
        ISADMIN,
        SGROUPUSERID,
        SMTP,
        SSL,
        PORT,
        PASS,
        VIETINPUT,
        INPUTMODE,
        DNHANVIENID,
        DKHOHANGID,
        DLOAIDOID,
        DKHUVUCID,
    }
    /// <summary>
    /// Has 56 members, with values 0 to 55, so DMATHANGID = 55 and THUTU = 12.
    /// </summary>
    public enum TDONHANGCHITIETInfo
    {
        ID,
        STATUS,
        NOTE,
        TDONHANGID,
        NHAPTHANHTIEN,
        NHAPMUA,
        SLKHUYENMAI,
        GIOHATCOMBO,
        SLDAGIAO,
        SLDANGLAM,
        SLDALAM,
        TRASUASIZE,
        THUTU,
        NGAYTHUCHIEN,
        TRUKHO,
        SOLUONGDAIN,
        CKBAOCAO,
        SLDAXUAT,
        GIATRIXUAT,
        GIATRINHAP,
        QUYDOI,
        THANHTIENBAOCAO,
        DONGIABAOCAO,
        LOAIDONVITINH,
        GIOTINHLUONG,
        DTRANGTHAICHEBIENID,
        COMBOSL,
        COMBOPARENTID,
        GIAVON,
        COMBOID,
        DENGIO,
        DNHANVIEN3ID,
        TENHANG,
        TUGIO,
        HANSUDUNG,
        DNHANVIEN1ID,
        DNHANVIEN2ID,
        XUATVATTU,
        KICHTHUOC,
        GIAMTHEOTIEN,
        TIENGIAMGIA,
        TDONHANGTRAID,
        SLXUATCHUAQUYDOI,
        DDONVITINHID,
        SLNHAPCHUAQUYDOI,
        KHUYENMAI,
        DKHOHANGID,
        SLHETHONG,
        SLTHUCTE,
        SLXUAT,
        SLNHAP,
        DONGIA,
        THANHTIEN,
        TILEGIAMGIA,
        BAOHANH,
        DMATHANGID,
    }
    public enum TDONHANGGIOInfo
    {
        ID,
        STATUS,
        NOTE,
        TDONHANGID,
        PHUTKHUYENMAI,
        TIENMOBAN,
        GIUONGTHEM,
        TREEMTHEM,
        NGUOILONTHEM,
        THOATHUANTHEONGAY,
        GIATHOATHUAN,
        TILEKHUYENMAIPHUTDAU,
        GIOHATCOMBO,
        CACHTINHGIA,
        THANHTIEN,
        DBANGGIAID,
        DBANID,
        DONGIA,
        DENGIO,
        TUGIO,
    }
    /// <summary>
    /// Holds mostly the same names as TDONHANGCHITIETInfo but has 52 members. It lacks
    /// NHAPTHANHTIEN, NHAPMUA, SLKHUYENMAI and GIOHATCOMBO, and several neighbouring pairs are
    /// swapped. As a result, THUTU is 6 here against 12 there, and DMATHANGID is 51 against 55.
    /// </summary>
    public enum TDONHANGHUYCHITIETInfo
    {
        ID,
        STATUS,
        NOTE,
        /// <summary>
        /// Takes the slot of TDONHANGID in TDONHANGCHITIETInfo, and the value is 3 in both.
        /// </summary>
        TDONHANGHUYID,
        SLDAGIAO,
        SLDANGLAM,
        THUTU,
        TRASUASIZE,
        SLDALAM,
        NGAYTHUCHIEN,
        CKBAOCAO,
        SOLUONGDAIN,
        TRUKHO,
        GIATRIXUAT,
        SLDAXUAT,
        QUYDOI,
        GIATRINHAP,
        DONGIABAOCAO,
        THANHTIENBAOCAO,
        GIOTINHLUONG,
        LOAIDONVITINH,
        COMBOSL,
        DTRANGTHAICHEBIENID,
        COMBOPARENTID,
        GIAVON,
        COMBOID,
        DENGIO,
        DNHANVIEN3ID,
        TENHANG,
        TUGIO,
        HANSUDUNG,
        DNHANVIEN1ID,
        DNHANVIEN2ID,
        XUATVATTU,
        GIAMTHEOTIEN,
        KICHTHUOC,
        SLXUATCHUAQUYDOI,
        TDONHANGTRAID,
        TIENGIAMGIA,
        DDONVITINHID,
        KHUYENMAI,
        SLNHAPCHUAQUYDOI,
        DKHOHANGID,
        SLTHUCTE,
        SLHETHONG,
        SLXUAT,
        SLNHAP,
        DONGIA,
        THANHTIEN,
        TILEGIAMGIA,
        BAOHANH,
        DMATHANGID,
    }
    /// <summary>
    /// Has 97 members, with values 0 to 96, while TDONHANGInfo has 99. The two share many names but
    /// list them in a largely reversed order after the first few.
    /// </summary>
    public enum TDONHANGHUYInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        NGAY,
        BAN,
        LYDOHUY,
        /// <summary>
        /// GIAMTHEOTIEN is 7 here but 94 in TDONHANGInfo, which shows why ints from these two enums
        /// cannot be exchanged.
        /// </summary>
        GIAMTHEOTIEN,
        LOAI,
        TONGCONG,
        PHIVANCHUYEN,
        TIENGIAMGIA,
        TILEGIAMGIA,
        TIENTHUE,
        TILETHUE,
        TIENHANG,
        TIENKHAC,
        TILEKHAC,
        DNHACUNGCAPID,
        DKHOXUATID,
        DKHONHAPID,
        DNHANVIENXUATID,
        DNHANVIENNHAPID,
        DIENGIAI,
        GIOTHANHTOAN,
        KHACHDUA,
        TRALAI,
        NOCU,
        NOHOADON,
        LOAIGIA,
        USERTHANHTOANID,
        TIENTHANHTOAN,
        DCUAHANGID,
        GIOTRADO,
        PASSWIFI,
        TILEKHUYENMAIPHUTDAU,
        PHUTKHUYENMAI,
        GIAMGIAMATHANG,
        TIENHANGCHUAGIAM,
        INTAMTINHLUC,
        TIENMOBAN,
        CACHTINHGIA,
        BATDAUPHONGCUOI,
        TIENGIOPHONGCUOI,
        DBANGGIAID,
        DONGIA,
        SOLANINTAMTINH,
        SOTT,
        SOHD,
        TUTHAYDOIGIO,
        GIAMTONGTHEOTIEN,
        PHIDICHVUTHEOTIEN,
        GIAMGIAGIOTHEOTIEN,
        TIENGIAMGIATONG,
        TILEGIAMGIATONG,
        TILEPHIDICHVU,
        PHIDICHVU,
        SOKHACH,
        TIENGIAMGIAGIO,
        TILEGIAMGIAGIO,
        TIENGIO,
        NHOMGUID,
        KETTHUC,
        BATDAU,
        DBANID,
        TIENMAT,
        DIEMGIAM,
        TRUTICHLUY,
        THETRATRUOC,
        DVOUCHERID,
        DKHACHHANGID,
        CONLAI,
        COKHUYENMAI,
        MODE,
        DATHANHTOAN,
        /// <summary>
        /// QUY1 to QUY5 are scattered among other names here (75, 77, 78, 85 and 88). TDONHANGInfo
        /// has only QUY1 to QUY4, placed together at its end.
        /// </summary>
        QUY1,
        DXEID,
        QUY2,
        QUY3,
        DLYDONHAPID,
        DLYDOXUATID,
        DLYDOKIEMKEID,
        DLYDOCHUYENKHOID,
        DIEMTICHLUY,
        TDATMUAHANGID,
        QUY4,
        NGAYLAP,
        NOMOI,
        QUY5,
        SOLANINBILL,
        VOUCHER,
        GIAMKHACTHEOTIEN,
        DOITRA,
        MGD_HDDT,
        NGUOILONTHEM,
        TREEMTHEM,
        GIUONGTHEM,
    }
    /// <summary>
    /// Has 99 members, with values 0 to 98. QUY1 to QUY4 are its last four values, 95 to 98.
    /// </summary>
    public enum TDONHANGInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        NGAY,
        TDATHANGID,
        LASTSAVEID,
        GIATHOATHUAN,
        THOATHUANTHEONGAY,
        GIOINCHEBIEN,
        GIUONGTHEM,
        TREEMTHEM,
        NGUOILONTHEM,
        MGD_HDDT,
        DOITRA,
        GIAMKHACTHEOTIEN,
        VOUCHER,
        SOLANINBILL,
        NOMOI,
        NGAYLAP,
        TDATMUAHANGID,
        DIEMTICHLUY,
        DLYDOCHUYENKHOID,
        DLYDOKIEMKEID,
        DLYDOXUATID,
        DLYDONHAPID,
        DXEID,
        DATHANHTOAN,
        MODE,
        COKHUYENMAI,
        CONLAI,
        DKHACHHANGID,
        DVOUCHERID,
        THETRATRUOC,
        TRUTICHLUY,
        DIEMGIAM,
        TIENMAT,
        DBANID,
        BATDAU,
        KETTHUC,
        NHOMGUID,
        TIENGIO,
        TILEGIAMGIAGIO,
        TIENGIAMGIAGIO,
        SOKHACH,
        PHIDICHVU,
        TILEPHIDICHVU,
        TILEGIAMGIATONG,
        TIENGIAMGIATONG,
        GIAMGIAGIOTHEOTIEN,
        PHIDICHVUTHEOTIEN,
        GIAMTONGTHEOTIEN,
        TUTHAYDOIGIO,
        SOHD,
        SOTT,
        SOLANINTAMTINH,
        DONGIA,
        DBANGGIAID,
        TIENGIOPHONGCUOI,
        BATDAUPHONGCUOI,
        CACHTINHGIA,
        TIENMOBAN,
        INTAMTINHLUC,
        TIENHANGCHUAGIAM,
        GIAMGIAMATHANG,
        PHUTKHUYENMAI,
        TILEKHUYENMAIPHUTDAU,
        PASSWIFI,
        GIOTRADO,
        DCUAHANGID,
        TIENTHANHTOAN,
        USERTHANHTOANID,
        LOAIGIA,
        NOHOADON,
        NOCU,
        TRALAI,
        KHACHDUA,
        GIOTHANHTOAN,
        DIENGIAI,
        DNHANVIENNHAPID,
        DNHANVIENXUATID,
        DKHONHAPID,
        DKHOXUATID,
        DNHACUNGCAPID,
        TILEKHAC,
        TIENKHAC,
        TIENHANG,
        TILETHUE,
        TIENTHUE,
        TILEGIAMGIA,
        TIENGIAMGIA,
        PHIVANCHUYEN,
        TONGCONG,
        LOAI,
        GIAMTHEOTIEN,
        QUY1,
        QUY2,
        QUY3,
        QUY4,
    }
    public enum TINCHEBIENInfo
    {
        ID,
        STATUS,
        NOTE,
        TDONHANGID,
        KICHTHUOC,
        DDONVITINHID,
        THANHTIEN,
        TILEGIAMGIA,
        DONGIA,
        TENHANG,
        SOLUONG,
        DMATHANGID,
    }
    public enum TKHOASOCHITIETInfo
    {
        ID,
        STATUS,
        NOTE,
        TKHOASOID,
        GIATRITON,
        SOLUONGTON,
        DMATHANGID,
    }
    public enum TKHOASOInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        NGAY,
    }
    public enum TKIEMTRAPHONGInfo
    {
        ID,
        STATUS,
        NOTE,
        DBANID,
        GIOKIEMTRA,
        SUSERID,
    }
    public enum TLUUTAMCHITIETInfo
    {
        ID,
        STATUS,
        NOTE,
        TLUUTAMID,
        DMATHANGID,
        DDONVITINHID,
        /// <summary>
        /// SOLUONG is 6 here, 10 in TINCHEBIENInfo and 4 in DMATHANGMACDINHInfo, another name that
        /// has a different value in each enum.
        /// </summary>
        SOLUONG,
        DONGIA,
        TILEGIAMGIA,
        KICHTHUOC,
        HANSUDUNG,
        THANHTIEN,
        THUTU,
    }
    public enum TLUUTAMInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        NGAY,
        DNHANVIENXUATID,
        DKHACHHANGID,
        LOAIGIA,
        TILEGIAMGIA,
        TIENGIAMGIA,
        TILETHUE,
        TIENTHUE,
        PHIVANCHUYEN,
        DIENGIAI,
        GIAMTHEOTIEN,
        DCUAHANGID,
        DKHOXUATID,
        TDATHANGID,
        TIENHANG,
        TONGCONG,
    }
    public enum TLUUVETHOATDONGInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        NGAY,
        DONHANGID,
        DCUAHANGID,
        GIOMAYCHU,
        TENHANG,
        THANHTIEN,
        DONGIA,
        SOLUONG,
        CHUCNANG,
        BAN,
        PHANLOAI,
        THIETBI,
        TAIKHOAN,
        GIOCLIENT,
    }
    public enum TNGUOIDUNGTHEOCUAHANGInfo
    {
        ID,
        STATUS,
        NOTE,
        SUSERID,
        DCUAHANGID,
    }
    /// <summary>
    /// CHI = 12 and THU = 13 are adjacent, and LOAI = 19 is the last value.
    /// </summary>
    public enum TTHUCHIInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        NGAY,
        TDATMUAHANGID,
        DLYDOCHIID,
        DLYDOTHUID,
        DLOAIQUYID,
        DIENGIAI,
        DCUAHANGID,
        LOAIDOITUONG,
        CHI,
        THU,
        DNHANVIENID,
        DNHACUNGCAPID,
        DKHACHHANGID,
        TENDOITUONG,
        DIACHI,
        LOAI,
    }
    #endregion
}
