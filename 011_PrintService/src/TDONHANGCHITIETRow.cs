/*
 * Represents one TDONHANGCHITIET record as typed properties over BaseRow<TDONHANGCHITIETInfo>,
 * each getter converting its column through ConvertTo and each setter storing the value under the
 * same key. String ID columns such as TDONHANGID, DMATHANGID, DKHOHANGID, DDONVITINHID and the
 * DNHANVIEN IDs sit beside many decimal quantity and money columns. No property derives one column
 * from another, so code that changes a price, rate or quantity must write every related column
 * itself. Unlike the other row classes, its parameterless constructor reads IsNull straight away.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ElleTix.Db;
using ElleTix.Utils;
namespace PrintService 
{
    public class TDONHANGCHITIETRow : BaseRow<TDONHANGCHITIETInfo>
    {
        /// <summary>
        /// Wraps a DataRow the caller already has; every property below looks up its key in it.
        /// </summary>
        public TDONHANGCHITIETRow(DataRow r) : base(r, "TDONHANGCHITIET") { }
        /// <summary>
        /// The discard assignment keeps only the side effect of running the IsNull getter; its
        /// value is thrown away.
        /// </summary>
        public TDONHANGCHITIETRow() : base("TDONHANGCHITIET") { _ = IsNull; } // callers read Row's columns at once: the blank row is made here
        public TDONHANGCHITIETRow(string ID) : base(ID, "TDONHANGCHITIET") { }
        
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

        /// <summary>
        /// Same string type as DBANRow.TDONHANGID, so a value read there can be assigned here
        /// directly.
        /// </summary>
        public string TDONHANGID
        {
            get { return ConvertTo.String(this["TDONHANGID"]); }
            set { this["TDONHANGID"] = value; }
        }

        /// <summary>
        /// NHAPTHANHTIEN, NHAPMUA, TRUKHO, XUATVATTU, GIAMTHEOTIEN and KHUYENMAI are ints with no
        /// 0-or-1 limit; a stored 2 passes != 0 but fails == 1, so callers must agree on a test.
        /// </summary>
        public int NHAPTHANHTIEN
        {
            get { return ConvertTo.Int(this["NHAPTHANHTIEN"]); }
            set { this["NHAPTHANHTIEN"] = value; }
        }

        public int NHAPMUA
        {
            get { return ConvertTo.Int(this["NHAPMUA"]); }
            set { this["NHAPMUA"] = value; }
        }

        /// <summary>
        /// Quantities here are decimals, so fractions such as 0.5 fit; comparing one with an int
        /// widens the int to decimal without loss.
        /// </summary>
        public decimal SLKHUYENMAI
        {
            get { return ConvertTo.Decimal(this["SLKHUYENMAI"]); }
            set { this["SLKHUYENMAI"] = value; }
        }

        public decimal GIOHATCOMBO
        {
            get { return ConvertTo.Decimal(this["GIOHATCOMBO"]); }
            set { this["GIOHATCOMBO"] = value; }
        }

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

        public decimal SLDALAM
        {
            get { return ConvertTo.Decimal(this["SLDALAM"]); }
            set { this["SLDALAM"] = value; }
        }

        public int TRASUASIZE
        {
            get { return ConvertTo.Int(this["TRASUASIZE"]); }
            set { this["TRASUASIZE"] = value; }
        }

        public int THUTU
        {
            get { return ConvertTo.Int(this["THUTU"]); }
            set { this["THUTU"] = value; }
        }

        /// <summary>
        /// DateTime cannot be null, so an empty column reaches callers only as whatever
        /// ConvertTo.Date makes of it; GIOTINHLUONG, DENGIO, TUGIO and HANSUDUNG work the same way.
        /// </summary>
        public DateTime NGAYTHUCHIEN
        {
            get { return ConvertTo.Date(this["NGAYTHUCHIEN"]); }
            set { this["NGAYTHUCHIEN"] = value; }
        }

        public int TRUKHO
        {
            get { return ConvertTo.Int(this["TRUKHO"]); }
            set { this["TRUKHO"] = value; }
        }

        public decimal SOLUONGDAIN
        {
            get { return ConvertTo.Decimal(this["SOLUONGDAIN"]); }
            set { this["SOLUONGDAIN"] = value; }
        }

        public decimal CKBAOCAO
        {
            get { return ConvertTo.Decimal(this["CKBAOCAO"]); }
            set { this["CKBAOCAO"] = value; }
        }

        public decimal SLDAXUAT
        {
            get { return ConvertTo.Decimal(this["SLDAXUAT"]); }
            set { this["SLDAXUAT"] = value; }
        }

        public decimal GIATRIXUAT
        {
            get { return ConvertTo.Decimal(this["GIATRIXUAT"]); }
            set { this["GIATRIXUAT"] = value; }
        }

        public decimal GIATRINHAP
        {
            get { return ConvertTo.Decimal(this["GIATRINHAP"]); }
            set { this["GIATRINHAP"] = value; }
        }

        /// <summary>
        /// QUYDOI is a column of its own; setting it changes none of SLNHAP, SLXUAT,
        /// SLNHAPCHUAQUYDOI or SLXUATCHUAQUYDOI, which must each be written separately.
        /// </summary>
        public decimal QUYDOI
        {
            get { return ConvertTo.Decimal(this["QUYDOI"]); }
            set { this["QUYDOI"] = value; }
        }

        /// <summary>
        /// THANHTIENBAOCAO, DONGIABAOCAO and CKBAOCAO are separate from THANHTIEN, DONGIA and
        /// TIENGIAMGIA; writing either set leaves the other as it was.
        /// </summary>
        public decimal THANHTIENBAOCAO
        {
            get { return ConvertTo.Decimal(this["THANHTIENBAOCAO"]); }
            set { this["THANHTIENBAOCAO"] = value; }
        }

        public decimal DONGIABAOCAO
        {
            get { return ConvertTo.Decimal(this["DONGIABAOCAO"]); }
            set { this["DONGIABAOCAO"] = value; }
        }

        public int LOAIDONVITINH
        {
            get { return ConvertTo.Int(this["LOAIDONVITINH"]); }
            set { this["LOAIDONVITINH"] = value; }
        }

        public DateTime GIOTINHLUONG
        {
            get { return ConvertTo.Date(this["GIOTINHLUONG"]); }
            set { this["GIOTINHLUONG"] = value; }
        }

        public string DTRANGTHAICHEBIENID
        {
            get { return ConvertTo.String(this["DTRANGTHAICHEBIENID"]); }
            set { this["DTRANGTHAICHEBIENID"] = value; }
        }

        public decimal COMBOSL
        {
            get { return ConvertTo.Decimal(this["COMBOSL"]); }
            set { this["COMBOSL"] = value; }
        }

        /// <summary>
        /// COMBOPARENTID and COMBOID are plain strings; nothing here checks them against other
        /// records or against ID, so a COMBOPARENTID equal to ID is accepted.
        /// </summary>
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

        /// <summary>
        /// DNHANVIEN1ID, DNHANVIEN2ID and DNHANVIEN3ID are three independent string columns, not a
        /// list, so filling one says nothing about the others.
        /// </summary>
        public string DNHANVIEN3ID
        {
            get { return ConvertTo.String(this["DNHANVIEN3ID"]); }
            set { this["DNHANVIEN3ID"] = value; }
        }

        /// <summary>
        /// TENHANG is stored on this row beside DMATHANGID; setting either leaves the other
        /// unchanged.
        /// </summary>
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

        /// <summary>
        /// KICHTHUOC is a string while TRASUASIZE is an int; the two columns are set and read
        /// independently.
        /// </summary>
        public string KICHTHUOC
        {
            get { return ConvertTo.String(this["KICHTHUOC"]); }
            set { this["KICHTHUOC"] = value; }
        }

        public int GIAMTHEOTIEN
        {
            get { return ConvertTo.Int(this["GIAMTHEOTIEN"]); }
            set { this["GIAMTHEOTIEN"] = value; }
        }

        /// <summary>
        /// TIENGIAMGIA, TILEGIAMGIA and GIAMTHEOTIEN are separate columns; none of these setters
        /// touches the others or THANHTIEN, so code changing one must set the rest itself.
        /// </summary>
        public decimal TIENGIAMGIA
        {
            get { return ConvertTo.Decimal(this["TIENGIAMGIA"]); }
            set { this["TIENGIAMGIA"] = value; }
        }

        /// <summary>
        /// A string column next to TDONHANGID; nothing here stops both from holding the same value.
        /// </summary>
        public string TDONHANGTRAID
        {
            get { return ConvertTo.String(this["TDONHANGTRAID"]); }
            set { this["TDONHANGTRAID"] = value; }
        }

        public decimal SLXUATCHUAQUYDOI
        {
            get { return ConvertTo.Decimal(this["SLXUATCHUAQUYDOI"]); }
            set { this["SLXUATCHUAQUYDOI"] = value; }
        }

        public string DDONVITINHID
        {
            get { return ConvertTo.String(this["DDONVITINHID"]); }
            set { this["DDONVITINHID"] = value; }
        }

        public decimal SLNHAPCHUAQUYDOI
        {
            get { return ConvertTo.Decimal(this["SLNHAPCHUAQUYDOI"]); }
            set { this["SLNHAPCHUAQUYDOI"] = value; }
        }

        public int KHUYENMAI
        {
            get { return ConvertTo.Int(this["KHUYENMAI"]); }
            set { this["KHUYENMAI"] = value; }
        }

        public string DKHOHANGID
        {
            get { return ConvertTo.String(this["DKHOHANGID"]); }
            set { this["DKHOHANGID"] = value; }
        }

        /// <summary>
        /// SLHETHONG and SLTHUCTE are stored side by side with no difference kept; a caller needing
        /// one computes it, e.g. SLTHUCTE 10 minus SLHETHONG 12 gives -2.
        /// </summary>
        public decimal SLHETHONG
        {
            get { return ConvertTo.Decimal(this["SLHETHONG"]); }
            set { this["SLHETHONG"] = value; }
        }

        public decimal SLTHUCTE
        {
            get { return ConvertTo.Decimal(this["SLTHUCTE"]); }
            set { this["SLTHUCTE"] = value; }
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

        /// <summary>
        /// Setting DONGIA leaves THANHTIEN, SLNHAP and SLXUAT as they were; this row performs no
        /// multiplication or rounding.
        /// </summary>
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

        public string DMATHANGID
        {
            get { return ConvertTo.String(this["DMATHANGID"]); }
            set { this["DMATHANGID"] = value; }
        }

        /// <summary>
        /// TILETHUEMATHANG and TIENTHUEMATHANG are written separately; neither setter computes the
        /// other.
        /// </summary>
        public decimal TILETHUEMATHANG
        {
            get { return ConvertTo.Decimal(this["TILETHUEMATHANG"]); }
            set { this["TILETHUEMATHANG"] = value; }
        }

        public decimal TIENTHUEMATHANG
        {
            get { return ConvertTo.Decimal(this["TIENTHUEMATHANG"]); }
            set { this["TIENTHUEMATHANG"] = value; }
        }
    }
}
