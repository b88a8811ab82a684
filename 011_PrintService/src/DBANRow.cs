/*
 * Wraps one DBAN record as a typed object on top of BaseRow<DBANInfo>, which receives the table
 * name "DBAN" from every constructor. Each property reads its column through the base's string
 * indexer and hands the raw object to the ConvertTo method that matches the property's type. Each
 * setter writes the value back under the same key without conversion. The properties share no
 * state beyond the base row and none recomputes another, so a setter changes only its own column.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ElleTix.Db;
using ElleTix.Utils;
namespace PrintService 
{
    /// <summary>
    /// The table key "DBAN" appears in all three constructors and must stay identical in each;
    /// DBANInfo is the type BaseRow is specialised on for this table.
    /// </summary>
    public class DBANRow : BaseRow<DBANInfo>
    {
        /// <summary>
        /// Wraps a DataRow the caller already holds; every property below looks up its column by
        /// name in that row.
        /// </summary>
        public DBANRow(DataRow r) : base(r, "DBAN") { }
        /// <summary>
        /// Starts from the table name alone, with neither a DataRow nor an ID supplied.
        /// </summary>
        public DBANRow() : base("DBAN") { }
        /// <summary>
        /// Passes a string ID along with the table name; it has the same type as the ID property.
        /// </summary>
        public DBANRow(string ID) : base(ID, "DBAN") { }
        
        public string ID
        {
            // Column keys are plain strings that the compiler cannot check; in this class each key
            // equals its property name, so renaming a property must not change its key unless the
            // column is renamed too.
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

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        /// <summary>
        /// A string whose name matches the DKHUVUC table wrapped by DKHUVUCRow, whose ID is also a
        /// string; the setter stores any string without checking it against that table.
        /// </summary>
        public string DKHUVUCID
        {
            get { return ConvertTo.String(this["DKHUVUCID"]); }
            set { this["DKHUVUCID"] = value; }
        }

        public int BANCAFE
        {
            get { return ConvertTo.Int(this["BANCAFE"]); }
            set { this["BANCAFE"] = value; }
        }

        public string ROOMADDRESS
        {
            get { return ConvertTo.String(this["ROOMADDRESS"]); }
            set { this["ROOMADDRESS"] = value; }
        }

        public decimal THUTULED
        {
            get { return ConvertTo.Decimal(this["THUTULED"]); }
            set { this["THUTULED"] = value; }
        }

        /// <summary>
        /// DateTime cannot be null, so an empty GIOTAT reaches callers only as whatever
        /// ConvertTo.Date makes of it; GIOKIEMTRA and GIOTAMDUNG behave the same way.
        /// </summary>
        public DateTime GIOTAT
        {
            get { return ConvertTo.Date(this["GIOTAT"]); }
            set { this["GIOTAT"] = value; }
        }

        public string IPCONGTACDEN
        {
            get { return ConvertTo.String(this["IPCONGTACDEN"]); }
            set { this["IPCONGTACDEN"] = value; }
        }

        public string DCUAHANGID
        {
            get { return ConvertTo.String(this["DCUAHANGID"]); }
            set { this["DCUAHANGID"] = value; }
        }

        public int NUMCHAIRS
        {
            get { return ConvertTo.Int(this["NUMCHAIRS"]); }
            set { this["NUMCHAIRS"] = value; }
        }

        public string DBANGGIAID
        {
            get { return ConvertTo.String(this["DBANGGIAID"]); }
            set { this["DBANGGIAID"] = value; }
        }

        public int QUAY
        {
            get { return ConvertTo.Int(this["QUAY"]); }
            set { this["QUAY"] = value; }
        }

        public int BUTTONSHAPE
        {
            get { return ConvertTo.Int(this["BUTTONSHAPE"]); }
            set { this["BUTTONSHAPE"] = value; }
        }

        /// <summary>
        /// Read here as a string, while DBIEUTUONGRow reads its ANH column as a byte array through
        /// ConvertTo.Array, so values cannot be moved between the two without conversion.
        /// </summary>
        public string ANH
        {
            get { return ConvertTo.String(this["ANH"]); }
            set { this["ANH"] = value; }
        }

        public int POSTOP
        {
            get { return ConvertTo.Int(this["POSTOP"]); }
            set { this["POSTOP"] = value; }
        }

        public int POSLEFT
        {
            get { return ConvertTo.Int(this["POSLEFT"]); }
            set { this["POSLEFT"] = value; }
        }

        public int ICONALIGN
        {
            get { return ConvertTo.Int(this["ICONALIGN"]); }
            set { this["ICONALIGN"] = value; }
        }

        public int BACKCOLOR
        {
            get { return ConvertTo.Int(this["BACKCOLOR"]); }
            set { this["BACKCOLOR"] = value; }
        }

        public int BORDERWIDTH
        {
            get { return ConvertTo.Int(this["BORDERWIDTH"]); }
            set { this["BORDERWIDTH"] = value; }
        }

        public string FONTNAME
        {
            get { return ConvertTo.String(this["FONTNAME"]); }
            set { this["FONTNAME"] = value; }
        }

        public decimal HEIGHT
        {
            get { return ConvertTo.Decimal(this["HEIGHT"]); }
            set { this["HEIGHT"] = value; }
        }

        /// <summary>
        /// HEIGHT and WIDTH are decimals here but ints on DKHUVUCRow, so copying one into the other
        /// needs an explicit cast that drops the fraction, e.g. 80.5 becomes 80.
        /// </summary>
        public decimal WIDTH
        {
            get { return ConvertTo.Decimal(this["WIDTH"]); }
            set { this["WIDTH"] = value; }
        }

        /// <summary>
        /// HASBORDER, UNDERLINE, VISIBLE, BOLD and ITALIC are ints, not bools, and nothing limits
        /// them to 0 or 1; a stored 2 passes a != 0 test but fails == 1, so callers must agree on
        /// one test.
        /// </summary>
        public int HASBORDER
        {
            get { return ConvertTo.Int(this["HASBORDER"]); }
            set { this["HASBORDER"] = value; }
        }

        public string ICON
        {
            get { return ConvertTo.String(this["ICON"]); }
            set { this["ICON"] = value; }
        }

        public int TEXTALIGN
        {
            get { return ConvertTo.Int(this["TEXTALIGN"]); }
            set { this["TEXTALIGN"] = value; }
        }

        public int UNDERLINE
        {
            get { return ConvertTo.Int(this["UNDERLINE"]); }
            set { this["UNDERLINE"] = value; }
        }

        public int VISIBLE
        {
            get { return ConvertTo.Int(this["VISIBLE"]); }
            set { this["VISIBLE"] = value; }
        }

        public int FORECOLOR
        {
            get { return ConvertTo.Int(this["FORECOLOR"]); }
            set { this["FORECOLOR"] = value; }
        }

        public int BOLD
        {
            get { return ConvertTo.Int(this["BOLD"]); }
            set { this["BOLD"] = value; }
        }

        public decimal FONTSIZE
        {
            get { return ConvertTo.Decimal(this["FONTSIZE"]); }
            set { this["FONTSIZE"] = value; }
        }

        public int ITALIC
        {
            get { return ConvertTo.Int(this["ITALIC"]); }
            set { this["ITALIC"] = value; }
        }

        public int TRANGTHAI
        {
            get { return ConvertTo.Int(this["TRANGTHAI"]); }
            set { this["TRANGTHAI"] = value; }
        }

        public string TDONHANGID
        {
            get { return ConvertTo.String(this["TDONHANGID"]); }
            set { this["TDONHANGID"] = value; }
        }

        public string DNHOMHIENTHIID
        {
            get { return ConvertTo.String(this["DNHOMHIENTHIID"]); }
            set { this["DNHOMHIENTHIID"] = value; }
        }

        public string DLOAIPHONGID
        {
            get { return ConvertTo.String(this["DLOAIPHONGID"]); }
            set { this["DLOAIPHONGID"] = value; }
        }

        /// <summary>
        /// TIENMOBAN, CACHTINHGIO and DONGIA also appear on DKHUVUCRow with the same types; the two
        /// objects are separate, so setting a value on one leaves the other unchanged.
        /// </summary>
        public decimal TIENMOBAN
        {
            get { return ConvertTo.Decimal(this["TIENMOBAN"]); }
            set { this["TIENMOBAN"] = value; }
        }

        public int CACHTINHGIO
        {
            get { return ConvertTo.Int(this["CACHTINHGIO"]); }
            set { this["CACHTINHGIO"] = value; }
        }

        public decimal DONGIA
        {
            get { return ConvertTo.Decimal(this["DONGIA"]); }
            set { this["DONGIA"] = value; }
        }

        public DateTime GIOKIEMTRA
        {
            get { return ConvertTo.Date(this["GIOKIEMTRA"]); }
            set { this["GIOKIEMTRA"] = value; }
        }

        public string IPTHIETBI
        {
            get { return ConvertTo.String(this["IPTHIETBI"]); }
            set { this["IPTHIETBI"] = value; }
        }

        public DateTime GIOTAMDUNG
        {
            get { return ConvertTo.Date(this["GIOTAMDUNG"]); }
            set { this["GIOTAMDUNG"] = value; }
        }
    }
}
