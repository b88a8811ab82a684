using System;
using System.Data;
using ElleTix.Db;
using ElleTix.Utils;
namespace PrintService 
{
    /// <summary>
    /// Typed wrapper over one record of the TDONHANG table (order header), one property per column of TDONHANGInfo.
    /// </summary>
    public class TDONHANGRow : BaseRow<TDONHANGInfo>
    {
        /// <summary>
        /// Wraps a DataRow already loaded from TDONHANG. Every property below finds its cell by
        /// column name, so a misspelt name string reads or writes the wrong cell, or none.
        /// </summary>
        public TDONHANGRow(DataRow r) : base(r, "TDONHANG") { }
        public TDONHANGRow() : base("TDONHANG") { _ = IsNull; } // callers read Row's columns at once: the blank row is made here
        /// <summary>
        /// Looks up a record by its key string, the same value the ID property reads back.
        /// </summary>
        public TDONHANGRow(string ID) : base(ID, "TDONHANG") { }

        /// <summary>
        /// Key column, held as a string both here and in the ID constructor.
        /// </summary>
        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        /// <summary>
        /// Reads go through ConvertTo.Int, so the property always yields an int whatever the cell
        /// holds. The setter stores the int unchanged and checks no range.
        /// </summary>
        public int STATUS
        {
            get { return ConvertTo.Int(this["STATUS"]); }
            set { this["STATUS"] = value; }
        }

        public string NOTE
        {
            get { return ConvertTo.String(this["NOTE"]); }
            set { this["NOTE"] = value; }
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        /// <summary>
        /// DateTime cannot be null. An empty cell reads as whatever ConvertTo.Date yields, so
        /// callers test for that value and not for null. This applies to every DateTime property in
        /// this class.
        /// </summary>
        public DateTime NGAY
        {
            get { return ConvertTo.Date(this["NGAY"]); }
            set { this["NGAY"] = value; }
        }

        /// <summary>
        /// TDATHANGID, LASTSAVEID, GIATHOATHUAN, THOATHUANTHEONGAY and GIOINCHEBIEN exist only on
        /// this class. TDONHANGHUYRow has none of them, so a copy by property name into it has no
        /// target for these five.
        /// </summary>
        public string TDATHANGID
        {
            get { return ConvertTo.String(this["TDATHANGID"]); }
            set { this["TDATHANGID"] = value; }
        }

        public string LASTSAVEID
        {
            get { return ConvertTo.String(this["LASTSAVEID"]); }
            set { this["LASTSAVEID"] = value; }
        }

        /// <summary>
        /// Amounts are decimal, which keeps base-10 values exact: 0.1m + 0.2m equals 0.3m, where
        /// double would not.
        /// </summary>
        public decimal GIATHOATHUAN
        {
            get { return ConvertTo.Decimal(this["GIATHOATHUAN"]); }
            set { this["GIATHOATHUAN"] = value; }
        }

        /// <summary>
        /// This column is an int, not a bool, and the setter keeps any whole number. A test against
        /// 1 and a test against nonzero disagree for a value such as 2.
        /// </summary>
        public int THOATHUANTHEONGAY
        {
            get { return ConvertTo.Int(this["THOATHUANTHEONGAY"]); }
            set { this["THOATHUANTHEONGAY"] = value; }
        }

        /// <summary>
        /// Same non-nullable DateTime rule as NGAY.
        /// </summary>
        public DateTime GIOINCHEBIEN
        {
            get { return ConvertTo.Date(this["GIOINCHEBIEN"]); }
            set { this["GIOINCHEBIEN"] = value; }
        }

        /// <summary>
        /// From here on the properties are declared in a different order from TDONHANGHUYRow. The
        /// order has no effect, because every cell is found by column name and not by position.
        /// </summary>
        public int GIUONGTHEM
        {
            get { return ConvertTo.Int(this["GIUONGTHEM"]); }
            set { this["GIUONGTHEM"] = value; }
        }

        public int TREEMTHEM
        {
            get { return ConvertTo.Int(this["TREEMTHEM"]); }
            set { this["TREEMTHEM"] = value; }
        }

        public int NGUOILONTHEM
        {
            get { return ConvertTo.Int(this["NGUOILONTHEM"]); }
            set { this["NGUOILONTHEM"] = value; }
        }

        public string MGD_HDDT
        {
            get { return ConvertTo.String(this["MGD_HDDT"]); }
            set { this["MGD_HDDT"] = value; }
        }

        public decimal DOITRA
        {
            get { return ConvertTo.Decimal(this["DOITRA"]); }
            set { this["DOITRA"] = value; }
        }

        /// <summary>
        /// This column is an int while the amounts around it are decimal. Writing a decimal here
        /// needs an explicit cast, which truncates: (int)1.9m is 1.
        /// </summary>
        public int GIAMKHACTHEOTIEN
        {
            get { return ConvertTo.Int(this["GIAMKHACTHEOTIEN"]); }
            set { this["GIAMKHACTHEOTIEN"] = value; }
        }

        public decimal VOUCHER
        {
            get { return ConvertTo.Decimal(this["VOUCHER"]); }
            set { this["VOUCHER"] = value; }
        }

        public int SOLANINBILL
        {
            get { return ConvertTo.Int(this["SOLANINBILL"]); }
            set { this["SOLANINBILL"] = value; }
        }

        public decimal NOMOI
        {
            get { return ConvertTo.Decimal(this["NOMOI"]); }
            set { this["NOMOI"] = value; }
        }

        public DateTime NGAYLAP
        {
            get { return ConvertTo.Date(this["NGAYLAP"]); }
            set { this["NGAYLAP"] = value; }
        }

        public string TDATMUAHANGID
        {
            get { return ConvertTo.String(this["TDATMUAHANGID"]); }
            set { this["TDATMUAHANGID"] = value; }
        }

        public decimal DIEMTICHLUY
        {
            get { return ConvertTo.Decimal(this["DIEMTICHLUY"]); }
            set { this["DIEMTICHLUY"] = value; }
        }

        public string DLYDOCHUYENKHOID
        {
            get { return ConvertTo.String(this["DLYDOCHUYENKHOID"]); }
            set { this["DLYDOCHUYENKHOID"] = value; }
        }

        public string DLYDOKIEMKEID
        {
            get { return ConvertTo.String(this["DLYDOKIEMKEID"]); }
            set { this["DLYDOKIEMKEID"] = value; }
        }

        public string DLYDOXUATID
        {
            get { return ConvertTo.String(this["DLYDOXUATID"]); }
            set { this["DLYDOXUATID"] = value; }
        }

        public string DLYDONHAPID
        {
            get { return ConvertTo.String(this["DLYDONHAPID"]); }
            set { this["DLYDONHAPID"] = value; }
        }

        public string DXEID
        {
            get { return ConvertTo.String(this["DXEID"]); }
            set { this["DXEID"] = value; }
        }

        public int DATHANHTOAN
        {
            get { return ConvertTo.Int(this["DATHANHTOAN"]); }
            set { this["DATHANHTOAN"] = value; }
        }

        public int MODE
        {
            get { return ConvertTo.Int(this["MODE"]); }
            set { this["MODE"] = value; }
        }

        public int COKHUYENMAI
        {
            get { return ConvertTo.Int(this["COKHUYENMAI"]); }
            set { this["COKHUYENMAI"] = value; }
        }

        public decimal CONLAI
        {
            get { return ConvertTo.Decimal(this["CONLAI"]); }
            set { this["CONLAI"] = value; }
        }

        public string DKHACHHANGID
        {
            get { return ConvertTo.String(this["DKHACHHANGID"]); }
            set { this["DKHACHHANGID"] = value; }
        }

        public string DVOUCHERID
        {
            get { return ConvertTo.String(this["DVOUCHERID"]); }
            set { this["DVOUCHERID"] = value; }
        }

        public decimal THETRATRUOC
        {
            get { return ConvertTo.Decimal(this["THETRATRUOC"]); }
            set { this["THETRATRUOC"] = value; }
        }

        public decimal TRUTICHLUY
        {
            get { return ConvertTo.Decimal(this["TRUTICHLUY"]); }
            set { this["TRUTICHLUY"] = value; }
        }

        public decimal DIEMGIAM
        {
            get { return ConvertTo.Decimal(this["DIEMGIAM"]); }
            set { this["DIEMGIAM"] = value; }
        }

        public decimal TIENMAT
        {
            get { return ConvertTo.Decimal(this["TIENMAT"]); }
            set { this["TIENMAT"] = value; }
        }

        public string DBANID
        {
            get { return ConvertTo.String(this["DBANID"]); }
            set { this["DBANID"] = value; }
        }

        public DateTime BATDAU
        {
            get { return ConvertTo.Date(this["BATDAU"]); }
            set { this["BATDAU"] = value; }
        }

        public DateTime KETTHUC
        {
            get { return ConvertTo.Date(this["KETTHUC"]); }
            set { this["KETTHUC"] = value; }
        }

        public string NHOMGUID
        {
            get { return ConvertTo.String(this["NHOMGUID"]); }
            set { this["NHOMGUID"] = value; }
        }

        public decimal TIENGIO
        {
            get { return ConvertTo.Decimal(this["TIENGIO"]); }
            set { this["TIENGIO"] = value; }
        }

        public decimal TILEGIAMGIAGIO
        {
            get { return ConvertTo.Decimal(this["TILEGIAMGIAGIO"]); }
            set { this["TILEGIAMGIAGIO"] = value; }
        }

        public decimal TIENGIAMGIAGIO
        {
            get { return ConvertTo.Decimal(this["TIENGIAMGIAGIO"]); }
            set { this["TIENGIAMGIAGIO"] = value; }
        }

        public int SOKHACH
        {
            get { return ConvertTo.Int(this["SOKHACH"]); }
            set { this["SOKHACH"] = value; }
        }

        public decimal PHIDICHVU
        {
            get { return ConvertTo.Decimal(this["PHIDICHVU"]); }
            set { this["PHIDICHVU"] = value; }
        }

        public decimal TILEPHIDICHVU
        {
            get { return ConvertTo.Decimal(this["TILEPHIDICHVU"]); }
            set { this["TILEPHIDICHVU"] = value; }
        }

        /// <summary>
        /// Rates are decimal and no setter checks a range. Any value, negative or above 100, is
        /// stored as given.
        /// </summary>
        public decimal TILEGIAMGIATONG
        {
            get { return ConvertTo.Decimal(this["TILEGIAMGIATONG"]); }
            set { this["TILEGIAMGIATONG"] = value; }
        }

        public decimal TIENGIAMGIATONG
        {
            get { return ConvertTo.Decimal(this["TIENGIAMGIATONG"]); }
            set { this["TIENGIAMGIATONG"] = value; }
        }

        public int GIAMGIAGIOTHEOTIEN
        {
            get { return ConvertTo.Int(this["GIAMGIAGIOTHEOTIEN"]); }
            set { this["GIAMGIAGIOTHEOTIEN"] = value; }
        }

        public int PHIDICHVUTHEOTIEN
        {
            get { return ConvertTo.Int(this["PHIDICHVUTHEOTIEN"]); }
            set { this["PHIDICHVUTHEOTIEN"] = value; }
        }

        public int GIAMTONGTHEOTIEN
        {
            get { return ConvertTo.Int(this["GIAMTONGTHEOTIEN"]); }
            set { this["GIAMTONGTHEOTIEN"] = value; }
        }

        public int TUTHAYDOIGIO
        {
            get { return ConvertTo.Int(this["TUTHAYDOIGIO"]); }
            set { this["TUTHAYDOIGIO"] = value; }
        }

        /// <summary>
        /// SOHD is a string, so "007" keeps its leading zeros. SOTT below is an int, so the same
        /// entry would read back as 7.
        /// </summary>
        public string SOHD
        {
            get { return ConvertTo.String(this["SOHD"]); }
            set { this["SOHD"] = value; }
        }

        public int SOTT
        {
            get { return ConvertTo.Int(this["SOTT"]); }
            set { this["SOTT"] = value; }
        }

        public int SOLANINTAMTINH
        {
            get { return ConvertTo.Int(this["SOLANINTAMTINH"]); }
            set { this["SOLANINTAMTINH"] = value; }
        }

        public decimal DONGIA
        {
            get { return ConvertTo.Decimal(this["DONGIA"]); }
            set { this["DONGIA"] = value; }
        }

        public string DBANGGIAID
        {
            get { return ConvertTo.String(this["DBANGGIAID"]); }
            set { this["DBANGGIAID"] = value; }
        }

        public decimal TIENGIOPHONGCUOI
        {
            get { return ConvertTo.Decimal(this["TIENGIOPHONGCUOI"]); }
            set { this["TIENGIOPHONGCUOI"] = value; }
        }

        public DateTime BATDAUPHONGCUOI
        {
            get { return ConvertTo.Date(this["BATDAUPHONGCUOI"]); }
            set { this["BATDAUPHONGCUOI"] = value; }
        }

        public int CACHTINHGIA
        {
            get { return ConvertTo.Int(this["CACHTINHGIA"]); }
            set { this["CACHTINHGIA"] = value; }
        }

        public decimal TIENMOBAN
        {
            get { return ConvertTo.Decimal(this["TIENMOBAN"]); }
            set { this["TIENMOBAN"] = value; }
        }

        public DateTime INTAMTINHLUC
        {
            get { return ConvertTo.Date(this["INTAMTINHLUC"]); }
            set { this["INTAMTINHLUC"] = value; }
        }

        public decimal TIENHANGCHUAGIAM
        {
            get { return ConvertTo.Decimal(this["TIENHANGCHUAGIAM"]); }
            set { this["TIENHANGCHUAGIAM"] = value; }
        }

        public decimal GIAMGIAMATHANG
        {
            get { return ConvertTo.Decimal(this["GIAMGIAMATHANG"]); }
            set { this["GIAMGIAMATHANG"] = value; }
        }

        public int PHUTKHUYENMAI
        {
            get { return ConvertTo.Int(this["PHUTKHUYENMAI"]); }
            set { this["PHUTKHUYENMAI"] = value; }
        }

        public decimal TILEKHUYENMAIPHUTDAU
        {
            get { return ConvertTo.Decimal(this["TILEKHUYENMAIPHUTDAU"]); }
            set { this["TILEKHUYENMAIPHUTDAU"] = value; }
        }

        public string PASSWIFI
        {
            get { return ConvertTo.String(this["PASSWIFI"]); }
            set { this["PASSWIFI"] = value; }
        }

        public DateTime GIOTRADO
        {
            get { return ConvertTo.Date(this["GIOTRADO"]); }
            set { this["GIOTRADO"] = value; }
        }

        public string DCUAHANGID
        {
            get { return ConvertTo.String(this["DCUAHANGID"]); }
            set { this["DCUAHANGID"] = value; }
        }

        public decimal TIENTHANHTOAN
        {
            get { return ConvertTo.Decimal(this["TIENTHANHTOAN"]); }
            set { this["TIENTHANHTOAN"] = value; }
        }

        /// <summary>
        /// Foreign keys such as this one are plain strings. Nothing here checks that the referenced
        /// record exists.
        /// </summary>
        public string USERTHANHTOANID
        {
            get { return ConvertTo.String(this["USERTHANHTOANID"]); }
            set { this["USERTHANHTOANID"] = value; }
        }

        public int LOAIGIA
        {
            get { return ConvertTo.Int(this["LOAIGIA"]); }
            set { this["LOAIGIA"] = value; }
        }

        public decimal NOHOADON
        {
            get { return ConvertTo.Decimal(this["NOHOADON"]); }
            set { this["NOHOADON"] = value; }
        }

        public decimal NOCU
        {
            get { return ConvertTo.Decimal(this["NOCU"]); }
            set { this["NOCU"] = value; }
        }

        public decimal TRALAI
        {
            get { return ConvertTo.Decimal(this["TRALAI"]); }
            set { this["TRALAI"] = value; }
        }

        public decimal KHACHDUA
        {
            get { return ConvertTo.Decimal(this["KHACHDUA"]); }
            set { this["KHACHDUA"] = value; }
        }

        public DateTime GIOTHANHTOAN
        {
            get { return ConvertTo.Date(this["GIOTHANHTOAN"]); }
            set { this["GIOTHANHTOAN"] = value; }
        }

        public string DIENGIAI
        {
            get { return ConvertTo.String(this["DIENGIAI"]); }
            set { this["DIENGIAI"] = value; }
        }

        public string DNHANVIENNHAPID
        {
            get { return ConvertTo.String(this["DNHANVIENNHAPID"]); }
            set { this["DNHANVIENNHAPID"] = value; }
        }

        public string DNHANVIENXUATID
        {
            get { return ConvertTo.String(this["DNHANVIENXUATID"]); }
            set { this["DNHANVIENXUATID"] = value; }
        }

        public string DKHONHAPID
        {
            get { return ConvertTo.String(this["DKHONHAPID"]); }
            set { this["DKHONHAPID"] = value; }
        }

        public string DKHOXUATID
        {
            get { return ConvertTo.String(this["DKHOXUATID"]); }
            set { this["DKHOXUATID"] = value; }
        }

        public string DNHACUNGCAPID
        {
            get { return ConvertTo.String(this["DNHACUNGCAPID"]); }
            set { this["DNHACUNGCAPID"] = value; }
        }

        public decimal TILEKHAC
        {
            get { return ConvertTo.Decimal(this["TILEKHAC"]); }
            set { this["TILEKHAC"] = value; }
        }

        public decimal TIENKHAC
        {
            get { return ConvertTo.Decimal(this["TIENKHAC"]); }
            set { this["TIENKHAC"] = value; }
        }

        public decimal TIENHANG
        {
            get { return ConvertTo.Decimal(this["TIENHANG"]); }
            set { this["TIENHANG"] = value; }
        }

        public decimal TILETHUE
        {
            get { return ConvertTo.Decimal(this["TILETHUE"]); }
            set { this["TILETHUE"] = value; }
        }

        public decimal TIENTHUE
        {
            get { return ConvertTo.Decimal(this["TIENTHUE"]); }
            set { this["TIENTHUE"] = value; }
        }

        public decimal TILEGIAMGIA
        {
            get { return ConvertTo.Decimal(this["TILEGIAMGIA"]); }
            set { this["TILEGIAMGIA"] = value; }
        }

        public decimal TIENGIAMGIA
        {
            get { return ConvertTo.Decimal(this["TIENGIAMGIA"]); }
            set { this["TIENGIAMGIA"] = value; }
        }

        public decimal PHIVANCHUYEN
        {
            get { return ConvertTo.Decimal(this["PHIVANCHUYEN"]); }
            set { this["PHIVANCHUYEN"] = value; }
        }

        /// <summary>
        /// Each setter writes only its own cell. TONGCONG is not recomputed when TIENHANG, TIENTHUE
        /// or any discount changes, and it keeps whatever was last assigned.
        /// </summary>
        public decimal TONGCONG
        {
            get { return ConvertTo.Decimal(this["TONGCONG"]); }
            set { this["TONGCONG"] = value; }
        }

        public int LOAI
        {
            get { return ConvertTo.Int(this["LOAI"]); }
            set { this["LOAI"] = value; }
        }

        public int GIAMTHEOTIEN
        {
            get { return ConvertTo.Int(this["GIAMTHEOTIEN"]); }
            set { this["GIAMTHEOTIEN"] = value; }
        }

        /// <summary>
        /// This class ends at QUY4. QUY5 exists only on TDONHANGHUYRow, so a copy into that class
        /// leaves QUY5 without a source from here.
        /// </summary>
        public decimal QUY1
        {
            get { return ConvertTo.Decimal(this["QUY1"]); }
            set { this["QUY1"] = value; }
        }

        public decimal QUY2
        {
            get { return ConvertTo.Decimal(this["QUY2"]); }
            set { this["QUY2"] = value; }
        }

        public decimal QUY3
        {
            get { return ConvertTo.Decimal(this["QUY3"]); }
            set { this["QUY3"] = value; }
        }

        public decimal QUY4
        {
            get { return ConvertTo.Decimal(this["QUY4"]); }
            set { this["QUY4"] = value; }
        }
    }
}
