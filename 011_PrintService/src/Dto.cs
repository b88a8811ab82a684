/*
 * Declares only enumerations, with no logic: twenty-five ...Info enums and seven small option
 * enums. No member has an explicit value, so each member's integer value is its position, counting
 * from 0. Every ...Info enum begins with ID, STATUS and NOTE, so these are 0, 1 and 2 in all of
 * them, and most have NAME next at 3. Inserting, removing or reordering a member shifts the value
 * of every member after it. Any code that stores, compares or indexes by those integers would then
 * get different results.
 */
using System;

namespace PrintService
{
    /// <summary>
    /// Values run from 0 to 7, ending with NGAYLE at 7.
    /// </summary>
    public enum DBANGGIACHITIETInfo
    {
        ID, STATUS, NOTE,
        /// <summary>
        /// DBANGGIAID is 3 here. Members with the same name in other enums are separate constants
        /// with their own values, for example 4 in DBANGGIATHEOBANInfo and 12 in DBANInfo, so a
        /// value from one enum must not be read as a member of another.
        /// </summary>
        DBANGGIAID, TUGIO, DENGIO, SOTIEN, NGAYLE
    }

    public enum DBANGGIAGIOCHITIETInfo
    {
        ID, STATUS, NOTE,
        /// <summary>
        /// DLOAIPHONGID comes last, at 7.
        /// </summary>
        DBANGGIAGIOID, DONGIA, DONGIACUOITUAN, DONGIANGAYLE, DLOAIPHONGID
    }

    public enum DBANGGIAGIOInfo
    {
        ID, STATUS, NOTE,
        DBANGGIAID, GIO, NHOM
    }

    /// <summary>
    /// Has 23 members valued 0 to 22, from DCUAHANGID at 4 to SOPHUTLAMTRONGIANGAY at 22.
    /// </summary>
    public enum DBANGGIAInfo
    {
        ID, STATUS, NOTE, NAME,
        DCUAHANGID,
        LOAIBANGGIA, COCUOITUAN, CONGAYLE, COBANGGIAGIO, COBANGGIADEM, COBANGGIANGAY,
        GIOCHECKOUTNGAY, GIOCHECKOUTDEM,
        TINHPHUTHUTHEOBANGPHUTHU,
        GIOBATDAUTINHDEM, BATBUOCTINHDEMTU, BATBUOCTINHDEMDEN,
        THEMMOTNGUOILONTINHTHEM, THEMMOTTREEMTINHTHEM, KETHEMGIUONGTINHTHEM,
        SOPHUTLAMTRONGIAGIO, SOPHUTLAMTRONGIADEM, SOPHUTLAMTRONGIANGAY
    }

    public enum DBANGGIANGAYDEMInfo
    {
        ID, STATUS, NOTE,
        /// <summary>
        /// GIADEMLE on the next line still belongs to this list and takes 10, after GIADEM at 9.
        /// </summary>
        DBANGGIAID, GIANGAYCUOITUAN, GIADEMCUOITUAN, GIANGAYLE, DLOAIPHONGID, GIANGAY, GIADEM
        , GIADEMLE
    }

    /// <summary>
    /// Has the same layout as DBANGGIATHEOKHUVUCInfo below, with DBANGGIAID at 4 in both.
    /// </summary>
    public enum DBANGGIATHEOBANInfo
    {
        ID, STATUS, NOTE,
        DBANID, DBANGGIAID
    }

    public enum DBANGGIATHEOKHUVUCInfo
    {
        ID, STATUS, NOTE,
        DKHUVUCID, DBANGGIAID
    }

    /// <summary>
    /// Has 43 members valued 0 to 42, ending with GIOTAMDUNG. A member added after GIOTAMDUNG
    /// leaves every existing value unchanged.
    /// </summary>
    public enum DBANInfo
    {
        ID, STATUS, NOTE, NAME,
        DKHUVUCID,
        BANCAFE,
        ROOMADDRESS, THUTULED, GIOTAT, IPCONGTACDEN,
        DCUAHANGID, NUMCHAIRS, DBANGGIAID,
        QUAY, BUTTONSHAPE, ANH, POSTOP, POSLEFT,
        ICONALIGN, BACKCOLOR, BORDERWIDTH, FONTNAME,
        HEIGHT, WIDTH, HASBORDER,
        ICON, TEXTALIGN, UNDERLINE, VISIBLE, FORECOLOR, BOLD,
        FONTSIZE, ITALIC,
        TRANGTHAI, TDONHANGID, DNHOMHIENTHIID, DLOAIPHONGID,
        TIENMOBAN, CACHTINHGIO, DONGIA,
        GIOKIEMTRA, IPTHIETBI,
        GIOTAMDUNG
    }

    /// <summary>
    /// Button is 0 and Image is 4.
    /// </summary>
    public enum ButtonShape
    {
        Button, Circle, Square, Bar, Image
    }

    public enum ChairNum
    {
        /// <summary>
        /// Half takes 0, so One, Two and Three take 1, 2 and 3, matching the number in each name.
        /// </summary>
        Half, One, Two, Three
    }

    public enum DBIEUTUONGInfo
    {
        ID, STATUS, NOTE, NAME, ANH
    }

    /// <summary>
    /// Has one member per line from DUNGTHOIGIANKHIDUNGTHEMOCUA at 4 down to DMAUINTAMTINHID at
    /// 137, which makes 138 members in all.
    /// </summary>
    public enum DCUAHANGInfo
    {
        ID, STATUS, NOTE, NAME,
        DUNGTHOIGIANKHIDUNGTHEMOCUA,
        CHICHOPHEPORDERTAIQUAN,
        DMAUINKETCAAPPID,
        SUDUNGTHEMOCUA,
        DMAUINAPPID,
        IPMAYCHUDICHVUIN,
        INCHEBIENTRENAPP,
        INHOADONTRENAPP,
        INKETCA,
        COSUDUNGMANHINHBEP,
        CHOPHEPDOILOAIGIATRENBILL,
        COBANNHANH,
        GOPCHUNGGIAMGIA,
        THOIGIANCHOPHEPHUYBILL,
        GIOTINHGIAMATHANG,
        PHANQUYENTAIKHOANTHEOKHUVUC,
        MAYINTAIQUAY,
        MAYINHOADON,
        MATKHAUHDDT,
        TAIKHOANHDDT,
        MASOTHUE,
        GIAGIOKHICHUYENPHONG,
        GIAMATHANGKHICHUYENPHONG,
        CACHXUATDINHLUONG,
        MACOKYTUKIEMTRA,
        CHUOIBATDAU,
        SUDUNGTEMTUCAN,
        HANGCOBAOHANH,
        HANGCOKICHTHUOC,
        HANGCOHANDUNG,
        MATKHAUDEN,
        TAIKHOANDEN,
        COSUDUNGGIAODIENTHIETKE,
        SOPHUTTATDEN,
        SUDUNGCONGTACDIENTU,
        CHOPHEPDUNGNHIEUBANGGIATRENBILL,
        SOPHUTTOIDACHOPHEPDUNG,
        DUNGTHOIGIANKHIINTAMTINH,
        INHOADONCHITIETTHEOKHOANGGIO,
        TUDONGDOIGIORAVESAU,
        TUDONGDOIGIOVAOVETRUOC,
        BLOCKTINHGIO,
        CHOPHEPDOIGIORAVESAU,
        CHOPHEPDOIGIOVAOVETRUOC,
        CHOPHEPDOIGIOTRENBILL,
        NGAYCUOITUAN,
        HIENTHIKHACHDUATRALAI,
        SOLANINTAMTINHTOIDA,
        SOLANINBILLTOIDA,
        DOIMATHANGGIACAOHON,
        SONGAYDOITRA,
        DOITRAHANGTHEODON,
        KEYAPP,
        APPID,
        MERCHANTINFO,
        EMAIL,
        CHOPHEPNHAPTRUCTIEPTRONGO,
        COPHIVANCHUYEN,
        BITCODE,
        MAUINCHUYENBAN,
        MAUINTEM,
        MAUINCHEBIEN,
        GIASUDUNGKHICHUYENXUAT,
        NHAPSOLUONGNHIEUDVT,
        MATHANGCOQUYCACH,
        GIAMATHANG,
        MATKHAUGIAMGIA,
        COXEGIAOHANG,
        INPHACHEKHIINTAMTINH,
        INPHACHEKHIINHOADON,
        MATKHAUGIAMXOADO,
        GIAMXOADONHAPPASS,
        DGIAMATHANGID,
        NHAPKHOBANGDAUDOC,
        BATBUOCCHONNCC,
        NHAPNHIEULANTRONGPHIEU,
        HIENTHIDIEMTICHLUYTRENBILL,
        SUDUNGGIATHEOKHACH,
        BATBUOCCHONKHACHHANG,
        SOLIENINHOADON,
        STEMPLATEID,
        HIENTHITRUOCKHIIN,
        LUACHONMAUKHIIN,
        LOICAMON,
        DMOHINHID,
        ANDATHANGKHICODON,
        XACNHANTHANHTOAN,
        MUAVANOKHACNHAU,
        COGIOIHANNO,
        MATHANGTHEONHACUNGCAP,
        LAMTRONTIENBILL,
        SUDUNGDIEMTICHLUY,
        SUDUNGTHETRATRUOC,
        LUACHONTUDANHSACH,
        THANHTOANVOUCHER,
        CHOPHEPKHACHNO,
        BATBUOCIN,
        INGOPTACHMON,
        GIOBATDAUNGAY,
        CACHCHONNGAYGIAODICH,
        CACHCHONKHACHHANG,
        HIENTHIGHICHU,
        COMATHANGMACDINH,
        COKHUYENMAITUDONG,
        BATBUOCCHONSALE,
        CHOPHEPINTAMTINH,
        THAYDOINGAYBILL,
        MACDINHPHIGIAMGIA,
        COPHIGIAMGIAKHAC,
        MACDINHPHIDICHVU,
        COPHIDICHVU,
        MACDINHTHUESUAT,
        COTHUESUAT,
        BANHANGDUNGDAUDOC,
        MACDINHGIAMGIADO,
        MACDINHGIAMGIAGIO,
        SUDUNGGIAMGIA,
        INMATKHAUWIFI,
        INHOADONTHEOKHUVUC,
        THONGBAOCHUYENBAN,
        INTHEOKHUVUC,
        TUDONGINPHACHE,
        INTHEM1LIEN,
        INRIENGDO,
        COINPHACHE,
        LOGO,
        DIACHI,
        DIENTHOAI,
        DKHOHANGID,
        CODE,
        CHONGIAKHITHEMHANG,
        NHAPSOLUONGTANGGIAM,
        SOPHUTKIEMTRAPHONGTOIDA,
        DMAUINTAMTINHID
    }

    public enum DDINHLUONGInfo
    {
        ID,
        STATUS,
        NOTE,
        DMATHANGID,
        /// <summary>
        /// These four take 4, 5, 6 and 7 in the order written, so the digit in each name is not its
        /// value: SOLUONG4 is 4, and SOLUONG2 is 6.
        /// </summary>
        SOLUONG4, SOLUONG3, SOLUONG2, SOLUONG,
        DVATTUID
    }

    public enum DDONVITINHInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME
        
    }
    public enum DDOTKHUYENMAICHITIETInfo
    {
        ID,
        STATUS,
        NOTE,
        DDOTKHUYENMAIID,
        GIAMTHEOTIEN,
        GIASAUGIAM,
        DNHOMMATHANGID,
        TILEGIAMGIA,
        DMATHANGID,
        GIABAN,
        GIATRIDONHANG,
        SOLUONGMATHANG,
        SOLUONGMUA,
        SOLUONGTANG,
        /// <summary>
        /// C# allows the trailing comma, and it adds no member, so DMATHANGTANGID is the last
        /// value, 14.
        /// </summary>
        DMATHANGTANGID,
    }
    public enum DDOTKHUYENMAIInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        APDUNGCUAHANG,
        TUNGAY,
        DENNGAY,
        NGUNGAPDUNG,
        TILEGIAMGIATIENGIO,
        /// <summary>
        /// TILEGIAMGIA is 9 here but 7 in DDOTKHUYENMAICHITIETInfo.
        /// </summary>
        TILEGIAMGIA,
        KHUYENMAIGIOHAT,
        TILEGIAMGIATONG,
        TUGIO,
        DENGIO,
        TILEGIAMGIAGIODAU,
        DLOAIHINHKHUYENMAIID
    }

    public enum DGHICHUMATHANGInfo
    {
        ID,
        STATUS,
        NOTE,
        NAME,
        DNHOMGHICHUID
    }

    public enum DGHICHUPHACHEInfo
    {
        ID, STATUS, NOTE, NAME
    }

    public enum DGIAMATHANGInfo
    {
        ID, STATUS, NOTE, NAME, BITCODE, TRUONG
    }

    /// <summary>
    /// Has 22 members valued 0 to 21, ending with FACEBOOK at 21.
    /// </summary>
    public enum DKHACHHANGInfo
    {
        ID,STATUS,NOTE, NAME,
        DNHOMKHACHHANGID, THETRATRUOC,
        KHONGTHEODOICONGNO, DNHACUNGCAPID,
        DGIAMATHANGID, DCUAHANGID,
        CONGNO, DIEMBANDAU, DIEM,
        CODE,DIACHI, DIENTHOAI, EMAIL,
        MASOTHUE, DNHANVIENID, NGAYSINH,
        DTINHTHANHID,FACEBOOK
    }

    public enum DKHOHANGInfo
    {
        ID, STATUS, NOTE, NAME, CHOPHEPAMKHO, DCUAHANGID
    }

    public enum DKHUVUCInfo
    {
        ID, STATUS, NOTE, NAME, APDUNGNGAYLE, APDUNGCUOITUAN, DBANGGIAID,
        /// <summary>
        /// DENGIO comes before TUGIO here, at 14 and 15. DBANGGIACHITIETInfo has them the other way
        /// round, TUGIO at 4 and DENGIO at 5.
        /// </summary>
        DCUAHANGID, ANHNEN, BACKCOLOR, HEIGHT, WIDTH,DONGIA,CACHTINHGIO, DENGIO, TUGIO, DGIATHEOGIOID,
        TIENMOBAN,DBIEUTUONGID,DGIAMATHANGID, DKHOHANGID
    }

    public enum DLOAIDOInfo
    {
        ID, STATUS, NOTE, NAME, INPHACHE, SOLIENIN
    }

    public enum DLOAIHINHKHUYENMAIInfo
    {
        ID,STATUS,NOTE,NAME
    }

    public enum DLOAIMATHANGInfo
    {
        ID, STATUS, NOTE, NAME
    }

    public enum DLOAIPHONGInfo
    {
        ID, STATUS, NOTE, NAME
    }

    public enum DLOAIQUYInfo
    {
        ID, STATUS, NOTE, NAME,DICHVU,SUDUNG, THUTUHIENTHI, TRUONG
    }

    /// <summary>
    /// A field of any of these option enums that is never assigned holds its member valued 0, here
    /// KhongIn.
    /// </summary>
    public enum CachInPhaChe
    {
        KhongIn, InTem, InPhaChe
    }

    public enum CachTichDiem
    {
        TheoHoaDon, TheoMatHang
    }

    public enum CachTinhGiaGio
    {
        /// <summary>
        /// THEOKHUVUC is 0, THEOGIO is 1 and THEOBANGGIA is 2.
        /// </summary>
        THEOKHUVUC, THEOGIO, THEOBANGGIA
    }

    public enum CachChonGioTinhGiaMatHang
    {
        GioGoiDo, GioThanhToan, GioMoHoaDon
    }

    public enum CachChonNgayHoaDon
    {
        /// <summary>
        /// TheoNgayMoHoaDon is 0 and is the default value of this enum.
        /// </summary>
        TheoNgayMoHoaDon, TheoNgayDongHoaDon, TuDongTheoGio
    }
}
