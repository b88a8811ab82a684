using System;
using System.Data;
using ElleTix.Db;
using ElleTix.Utils;
namespace PrintService 
{
    /// <summary>
    /// Typed wrapper over one record of the TDONHANGHUYCHITIET table (cancelled order line), one property per column of TDONHANGHUYCHITIETInfo.
    /// </summary>
    public class TDONHANGHUYCHITIETRow : BaseRow<TDONHANGHUYCHITIETInfo>
    {
        /// <summary>
        /// Each constructor passes the table name to BaseRow: wrap an existing DataRow, start a new
        /// record, or one given by ID.
        /// </summary>
        public TDONHANGHUYCHITIETRow(DataRow r) : base(r, "TDONHANGHUYCHITIET") { }
        public TDONHANGHUYCHITIETRow() : base("TDONHANGHUYCHITIET") { }
        public TDONHANGHUYCHITIETRow(string ID) : base(ID, "TDONHANGHUYCHITIET") { }

        /// <summary>
        /// Each property reads and writes the column named by its string key. A mistyped key is
        /// found only when the property is used.
        /// </summary>
        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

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

        public string TDONHANGHUYID
        {
            get { return ConvertTo.String(this["TDONHANGHUYID"]); }
            set { this["TDONHANGHUYID"] = value; }
        }

        /// <summary>
        /// Quantities and amounts are decimal, so sums of them stay exact.
        /// </summary>
        public decimal SLDAGIAO
        {
            get { return ConvertTo.Decimal(this["SLDAGIAO"]); }
            set { this["SLDAGIAO"] = value; }
        }

        public decimal SLDANGLAM
        {
            get { return ConvertTo.Decimal(this["SLDANGLAM"]); }
            set { this["SLDANGLAM"] = value; }
        }

        /// <summary>
        /// Int columns are read through ConvertTo.Int and date columns through ConvertTo.Date; what
        /// a missing value yields is up to ConvertTo.
        /// </summary>
        public int THUTU
        {
            get { return ConvertTo.Int(this["THUTU"]); }
            set { this["THUTU"] = value; }
        }

        public int TRASUASIZE
        {
            get { return ConvertTo.Int(this["TRASUASIZE"]); }
            set { this["TRASUASIZE"] = value; }
        }

        public decimal SLDALAM
        {
            get { return ConvertTo.Decimal(this["SLDALAM"]); }
            set { this["SLDALAM"] = value; }
        }

        /// <summary>
        /// Setters assign a DateTime as given; the row keeps no extra state of its own.
        /// </summary>
        public DateTime NGAYTHUCHIEN
        {
            get { return ConvertTo.Date(this["NGAYTHUCHIEN"]); }
            set { this["NGAYTHUCHIEN"] = value; }
        }

        public decimal CKBAOCAO
        {
            get { return ConvertTo.Decimal(this["CKBAOCAO"]); }
            set { this["CKBAOCAO"] = value; }
        }

        public decimal SOLUONGDAIN
        {
            get { return ConvertTo.Decimal(this["SOLUONGDAIN"]); }
            set { this["SOLUONGDAIN"] = value; }
        }

        public int TRUKHO
        {
            get { return ConvertTo.Int(this["TRUKHO"]); }
            set { this["TRUKHO"] = value; }
        }

        public decimal GIATRIXUAT
        {
            get { return ConvertTo.Decimal(this["GIATRIXUAT"]); }
            set { this["GIATRIXUAT"] = value; }
        }

        public decimal SLDAXUAT
        {
            get { return ConvertTo.Decimal(this["SLDAXUAT"]); }
            set { this["SLDAXUAT"] = value; }
        }

        /// <summary>
        /// Kept apart from the quantity columns; code that adds quantities must say which of them
        /// it uses.
        /// </summary>
        public decimal QUYDOI
        {
            get { return ConvertTo.Decimal(this["QUYDOI"]); }
            set { this["QUYDOI"] = value; }
        }

        public decimal GIATRINHAP
        {
            get { return ConvertTo.Decimal(this["GIATRINHAP"]); }
            set { this["GIATRINHAP"] = value; }
        }

        public decimal DONGIABAOCAO
        {
            get { return ConvertTo.Decimal(this["DONGIABAOCAO"]); }
            set { this["DONGIABAOCAO"] = value; }
        }

        public decimal THANHTIENBAOCAO
        {
            get { return ConvertTo.Decimal(this["THANHTIENBAOCAO"]); }
            set { this["THANHTIENBAOCAO"] = value; }
        }

        public DateTime GIOTINHLUONG
        {
            get { return ConvertTo.Date(this["GIOTINHLUONG"]); }
            set { this["GIOTINHLUONG"] = value; }
        }

        public int LOAIDONVITINH
        {
            get { return ConvertTo.Int(this["LOAIDONVITINH"]); }
            set { this["LOAIDONVITINH"] = value; }
        }

        public decimal COMBOSL
        {
            get { return ConvertTo.Decimal(this["COMBOSL"]); }
            set { this["COMBOSL"] = value; }
        }

        public string DTRANGTHAICHEBIENID
        {
            get { return ConvertTo.String(this["DTRANGTHAICHEBIENID"]); }
            set { this["DTRANGTHAICHEBIENID"] = value; }
        }

        public string COMBOPARENTID
        {
            get { return ConvertTo.String(this["COMBOPARENTID"]); }
            set { this["COMBOPARENTID"] = value; }
        }

        public decimal GIAVON
        {
            get { return ConvertTo.Decimal(this["GIAVON"]); }
            set { this["GIAVON"] = value; }
        }

        public string COMBOID
        {
            get { return ConvertTo.String(this["COMBOID"]); }
            set { this["COMBOID"] = value; }
        }

        public DateTime DENGIO
        {
            get { return ConvertTo.Date(this["DENGIO"]); }
            set { this["DENGIO"] = value; }
        }

        public string DNHANVIEN3ID
        {
            get { return ConvertTo.String(this["DNHANVIEN3ID"]); }
            set { this["DNHANVIEN3ID"] = value; }
        }

        public string TENHANG
        {
            get { return ConvertTo.String(this["TENHANG"]); }
            set { this["TENHANG"] = value; }
        }

        public DateTime TUGIO
        {
            get { return ConvertTo.Date(this["TUGIO"]); }
            set { this["TUGIO"] = value; }
        }

        public DateTime HANSUDUNG
        {
            get { return ConvertTo.Date(this["HANSUDUNG"]); }
            set { this["HANSUDUNG"] = value; }
        }

        public string DNHANVIEN1ID
        {
            get { return ConvertTo.String(this["DNHANVIEN1ID"]); }
            set { this["DNHANVIEN1ID"] = value; }
        }

        public string DNHANVIEN2ID
        {
            get { return ConvertTo.String(this["DNHANVIEN2ID"]); }
            set { this["DNHANVIEN2ID"] = value; }
        }

        public int XUATVATTU
        {
            get { return ConvertTo.Int(this["XUATVATTU"]); }
            set { this["XUATVATTU"] = value; }
        }

        public int GIAMTHEOTIEN
        {
            get { return ConvertTo.Int(this["GIAMTHEOTIEN"]); }
            set { this["GIAMTHEOTIEN"] = value; }
        }

        public string KICHTHUOC
        {
            get { return ConvertTo.String(this["KICHTHUOC"]); }
            set { this["KICHTHUOC"] = value; }
        }

        /// <summary>
        /// The SL...CHUAQUYDOI columns are separate fields from SLXUAT and SLNHAP; writing one
        /// never updates the other.
        /// </summary>
        public decimal SLXUATCHUAQUYDOI
        {
            get { return ConvertTo.Decimal(this["SLXUATCHUAQUYDOI"]); }
            set { this["SLXUATCHUAQUYDOI"] = value; }
        }

        public string TDONHANGTRAID
        {
            get { return ConvertTo.String(this["TDONHANGTRAID"]); }
            set { this["TDONHANGTRAID"] = value; }
        }

        public decimal TIENGIAMGIA
        {
            get { return ConvertTo.Decimal(this["TIENGIAMGIA"]); }
            set { this["TIENGIAMGIA"] = value; }
        }

        public string DDONVITINHID
        {
            get { return ConvertTo.String(this["DDONVITINHID"]); }
            set { this["DDONVITINHID"] = value; }
        }

        public int KHUYENMAI
        {
            get { return ConvertTo.Int(this["KHUYENMAI"]); }
            set { this["KHUYENMAI"] = value; }
        }

        public decimal SLNHAPCHUAQUYDOI
        {
            get { return ConvertTo.Decimal(this["SLNHAPCHUAQUYDOI"]); }
            set { this["SLNHAPCHUAQUYDOI"] = value; }
        }

        public string DKHOHANGID
        {
            get { return ConvertTo.String(this["DKHOHANGID"]); }
            set { this["DKHOHANGID"] = value; }
        }

        public decimal SLTHUCTE
        {
            get { return ConvertTo.Decimal(this["SLTHUCTE"]); }
            set { this["SLTHUCTE"] = value; }
        }

        public decimal SLHETHONG
        {
            get { return ConvertTo.Decimal(this["SLHETHONG"]); }
            set { this["SLHETHONG"] = value; }
        }

        public decimal SLXUAT
        {
            get { return ConvertTo.Decimal(this["SLXUAT"]); }
            set { this["SLXUAT"] = value; }
        }

        public decimal SLNHAP
        {
            get { return ConvertTo.Decimal(this["SLNHAP"]); }
            set { this["SLNHAP"] = value; }
        }

        public decimal DONGIA
        {
            get { return ConvertTo.Decimal(this["DONGIA"]); }
            set { this["DONGIA"] = value; }
        }

        public decimal THANHTIEN
        {
            get { return ConvertTo.Decimal(this["THANHTIEN"]); }
            set { this["THANHTIEN"] = value; }
        }

        public decimal TILEGIAMGIA
        {
            get { return ConvertTo.Decimal(this["TILEGIAMGIA"]); }
            set { this["TILEGIAMGIA"] = value; }
        }

        public string BAOHANH
        {
            get { return ConvertTo.String(this["BAOHANH"]); }
            set { this["BAOHANH"] = value; }
        }

        /// <summary>
        /// String IDs are stored as given; an empty string is a value, not null.
        /// </summary>
        public string DMATHANGID
        {
            get { return ConvertTo.String(this["DMATHANGID"]); }
            set { this["DMATHANGID"] = value; }
        }
    }
}
