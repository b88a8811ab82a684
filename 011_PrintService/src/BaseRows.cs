/*
 * Typed row wrappers for five tables. Each class passes its table name and a matching Info type to
 * the generic BaseRow base class, and exposes each column as a property. A getter reads the
 * untyped value from the base-class indexer by column name and converts it through a ConvertTo
 * helper; a setter writes the value back through the same indexer. No class keeps state of its
 * own: every value lives behind that indexer, in whatever storage the base provides. Column keys
 * are string literals that repeat the property names, so a property and its column stay in step
 * only by hand.
 */
using System;
using System.Data;
using ElleTix.Utils;

namespace PrintService
{
	/// <summary>
	/// Wraps one row of the DMATHANG table. DMATHANGInfo is the generic argument, and the literal
	/// "DMATHANG" is repeated in all three constructors, so renaming the table means changing every
	/// one of these places together.
	/// </summary>
	public class DMATHANGRow : ElleTix.Db.BaseRow<DMATHANGInfo>
	{
		/// <summary>
		/// Wraps an existing DataRow, for example one taken from a DataTable filled by a query, and
		/// files it under the DMATHANG table name.
		/// </summary>
		public DMATHANGRow(DataRow r) : base(r, "DMATHANG") { }
		/// <summary>
		/// Builds a row from the table name alone. Any defaults the columns receive are set by the
		/// base class, not here.
		/// </summary>
		public DMATHANGRow() : base("DMATHANG") { }
		/// <summary>
		/// Hands an ID string to the base together with the table name. The parameter shares its
		/// name with the ID property, so inside this constructor ID refers to the argument.
		/// </summary>
		public DMATHANGRow(string ID) : base(ID, "DMATHANG") { }
	
		public string ID
		{
			// Each read goes through the indexer again and converts the result. No value is cached
			// in this class, so a write made straight through the indexer shows up on the next
			// read of this property.
			get { return ConvertTo.String(this["ID"]); }
			// The string is handed to the indexer unchanged, with no trimming or conversion on the
			// way in.
			set { this["ID"] = value; }
		}
//----------------------------------------------
		public int STATUS
		{
			// Int columns in this file all follow this pattern: ConvertTo.Int on read, and the int
			// value passed straight back on write.
			get { return ConvertTo.Int(this["STATUS"]); }
			set { this["STATUS"] = value; }
		}
//----------------------------------------------
		public string NOTE
		{
			// String columns are read through ConvertTo.String, so callers get a string typed
			// value whatever object the indexer holds.
			get { return ConvertTo.String(this["NOTE"]); }
			set { this["NOTE"] = value; }
		}
//----------------------------------------------
		public string NAME
		{
			get { return ConvertTo.String(this["NAME"]); }
			set { this["NAME"] = value; }
		}
//----------------------------------------------
		public string DNHOMMATHANGID
		{
			get { return ConvertTo.String(this["DNHOMMATHANGID"]); }
			set { this["DNHOMMATHANGID"] = value; }
		}
//----------------------------------------------
		public long BITCODE
		{
			// BITCODE is the only column in the file read as long, through ConvertTo.Long. A value
			// such as 3000000000, which is above the int range, fits here but would not fit in any
			// of the int properties.
			get { return ConvertTo.Long(this["BITCODE"]); }
			set { this["BITCODE"] = value; }
		}
//----------------------------------------------
		public decimal TONKHADUNG
		{
			// Decimal columns go through ConvertTo.Decimal. Fractions in base ten stay exact: 0.1
			// plus 0.2 gives exactly 0.3 as a decimal, which a double would not.
			get { return ConvertTo.Decimal(this["TONKHADUNG"]); }
			set { this["TONKHADUNG"] = value; }
		}
//----------------------------------------------
		public int BANNHANH
		{
			get { return ConvertTo.Int(this["BANNHANH"]); }
			set { this["BANNHANH"] = value; }
		}
//----------------------------------------------
		public decimal MACDINHGIAMTIEN
		{
			get { return ConvertTo.Decimal(this["MACDINHGIAMTIEN"]); }
			set { this["MACDINHGIAMTIEN"] = value; }
		}
//----------------------------------------------
		public decimal MACDINHGIAMGIA
		{
			get { return ConvertTo.Decimal(this["MACDINHGIAMGIA"]); }
			set { this["MACDINHGIAMGIA"] = value; }
		}
//----------------------------------------------
		public decimal DIEMTICHLUY
		{
			get { return ConvertTo.Decimal(this["DIEMTICHLUY"]); }
			set { this["DIEMTICHLUY"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN7LON
		{
			// GIABAN7 down to GIABAN2 each come as three separate columns, plain, VUA and LON.
			// Each one is read and written on its own, and nothing here keeps one in line with
			// another.
			get { return ConvertTo.Decimal(this["GIABAN7LON"]); }
			set { this["GIABAN7LON"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN7VUA
		{
			get { return ConvertTo.Decimal(this["GIABAN7VUA"]); }
			set { this["GIABAN7VUA"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN7
		{
			get { return ConvertTo.Decimal(this["GIABAN7"]); }
			set { this["GIABAN7"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN6LON
		{
			get { return ConvertTo.Decimal(this["GIABAN6LON"]); }
			set { this["GIABAN6LON"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN6VUA
		{
			get { return ConvertTo.Decimal(this["GIABAN6VUA"]); }
			set { this["GIABAN6VUA"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN6
		{
			get { return ConvertTo.Decimal(this["GIABAN6"]); }
			set { this["GIABAN6"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN5LON
		{
			get { return ConvertTo.Decimal(this["GIABAN5LON"]); }
			set { this["GIABAN5LON"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN5VUA
		{
			get { return ConvertTo.Decimal(this["GIABAN5VUA"]); }
			set { this["GIABAN5VUA"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN5
		{
			get { return ConvertTo.Decimal(this["GIABAN5"]); }
			set { this["GIABAN5"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN4LON
		{
			get { return ConvertTo.Decimal(this["GIABAN4LON"]); }
			set { this["GIABAN4LON"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN4VUA
		{
			get { return ConvertTo.Decimal(this["GIABAN4VUA"]); }
			set { this["GIABAN4VUA"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN4
		{
			get { return ConvertTo.Decimal(this["GIABAN4"]); }
			set { this["GIABAN4"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN3LON
		{
			get { return ConvertTo.Decimal(this["GIABAN3LON"]); }
			set { this["GIABAN3LON"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN3VUA
		{
			get { return ConvertTo.Decimal(this["GIABAN3VUA"]); }
			set { this["GIABAN3VUA"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN3
		{
			get { return ConvertTo.Decimal(this["GIABAN3"]); }
			set { this["GIABAN3"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN2LON
		{
			get { return ConvertTo.Decimal(this["GIABAN2LON"]); }
			set { this["GIABAN2LON"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN2VUA
		{
			get { return ConvertTo.Decimal(this["GIABAN2VUA"]); }
			set { this["GIABAN2VUA"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN2
		{
			get { return ConvertTo.Decimal(this["GIABAN2"]); }
			set { this["GIABAN2"] = value; }
		}
//----------------------------------------------
		public decimal GIAVON
		{
			// GIAVON is a separate decimal column. No relation to the GIABAN or GIANHAP values is
			// computed or checked in this class.
			get { return ConvertTo.Decimal(this["GIAVON"]); }
			set { this["GIAVON"] = value; }
		}
//----------------------------------------------
		public string BAOHANH
		{
			// BAOHANH is held as a string, so whatever text is set is stored as given, with no
			// numeric parsing.
			get { return ConvertTo.String(this["BAOHANH"]); }
			set { this["BAOHANH"] = value; }
		}
//----------------------------------------------
		public decimal TILEHOAHONG3
		{
			// TILEHOAHONG1 to 3 and HOAHONG1 to 3 are six independent decimal columns. No property
			// derives one from another, so each must be set on its own.
			get { return ConvertTo.Decimal(this["TILEHOAHONG3"]); }
			set { this["TILEHOAHONG3"] = value; }
		}
//----------------------------------------------
		public decimal TILEHOAHONG2
		{
			get { return ConvertTo.Decimal(this["TILEHOAHONG2"]); }
			set { this["TILEHOAHONG2"] = value; }
		}
//----------------------------------------------
		public decimal TILEHOAHONG1
		{
			get { return ConvertTo.Decimal(this["TILEHOAHONG1"]); }
			set { this["TILEHOAHONG1"] = value; }
		}
//----------------------------------------------
		public decimal HOAHONG3
		{
			get { return ConvertTo.Decimal(this["HOAHONG3"]); }
			set { this["HOAHONG3"] = value; }
		}
//----------------------------------------------
		public decimal HOAHONG2
		{
			get { return ConvertTo.Decimal(this["HOAHONG2"]); }
			set { this["HOAHONG2"] = value; }
		}
//----------------------------------------------
		public decimal HOAHONG1
		{
			get { return ConvertTo.Decimal(this["HOAHONG1"]); }
			set { this["HOAHONG1"] = value; }
		}
//----------------------------------------------
		public int SONGAYCHAMSOC
		{
			// SONGAYCHAMSOC, CHUKYDIEUTRI and SOLANDIEUTRI are plain int columns. No range is
			// enforced here, so zero or negative values pass through unchanged.
			get { return ConvertTo.Int(this["SONGAYCHAMSOC"]); }
			set { this["SONGAYCHAMSOC"] = value; }
		}
//----------------------------------------------
		public int CHUKYDIEUTRI
		{
			get { return ConvertTo.Int(this["CHUKYDIEUTRI"]); }
			set { this["CHUKYDIEUTRI"] = value; }
		}
//----------------------------------------------
		public int SOLANDIEUTRI
		{
			get { return ConvertTo.Int(this["SOLANDIEUTRI"]); }
			set { this["SOLANDIEUTRI"] = value; }
		}
//----------------------------------------------
		public string KICHTHUOC
		{
			// KICHTHUOC is a string, while RONG and DAI below are decimals. The three are stored
			// independently, and none is computed from the others.
			get { return ConvertTo.String(this["KICHTHUOC"]); }
			set { this["KICHTHUOC"] = value; }
		}
//----------------------------------------------
		public string DLOAIMATHANGID
		{
			// DLOAIMATHANGID is read as a string, the same type as the ID property of
			// DLOAIMATHANGRow. This class does not load or check that other row.
			get { return ConvertTo.String(this["DLOAIMATHANGID"]); }
			set { this["DLOAIMATHANGID"] = value; }
		}
//----------------------------------------------
		public decimal GIOCOMBO
		{
			// GIOCOMBO is a decimal column, while GIATHEOTHOIGIA, TAMKHOA and THEOCAN below are
			// ints. The type chosen for each property decides which ConvertTo method runs on read.
			get { return ConvertTo.Decimal(this["GIOCOMBO"]); }
			set { this["GIOCOMBO"] = value; }
		}
//----------------------------------------------
		public int GIATHEOTHOIGIA
		{
			get { return ConvertTo.Int(this["GIATHEOTHOIGIA"]); }
			set { this["GIATHEOTHOIGIA"] = value; }
		}
//----------------------------------------------
		public int TAMKHOA
		{
			get { return ConvertTo.Int(this["TAMKHOA"]); }
			set { this["TAMKHOA"] = value; }
		}
//----------------------------------------------
		public int THEOCAN
		{
			get { return ConvertTo.Int(this["THEOCAN"]); }
			set { this["THEOCAN"] = value; }
		}
//----------------------------------------------
		public decimal TONTOIDA
		{
			// TONTOIDA and TONTOITHIEU are separate decimal columns. Nothing in this class
			// compares them or keeps them in any order.
			get { return ConvertTo.Decimal(this["TONTOIDA"]); }
			set { this["TONTOIDA"] = value; }
		}
//----------------------------------------------
		public decimal TONTOITHIEU
		{
			get { return ConvertTo.Decimal(this["TONTOITHIEU"]); }
			set { this["TONTOITHIEU"] = value; }
		}
//----------------------------------------------
		public int COHANDUNG
		{
			// COHANDUNG and COSERI are int columns. Callers decide what their values mean, because
			// nothing here limits them to particular numbers.
			get { return ConvertTo.Int(this["COHANDUNG"]); }
			set { this["COHANDUNG"] = value; }
		}
//----------------------------------------------
		public int COSERI
		{
			get { return ConvertTo.Int(this["COSERI"]); }
			set { this["COSERI"] = value; }
		}
//----------------------------------------------
		public decimal RONG
		{
			get { return ConvertTo.Decimal(this["RONG"]); }
			set { this["RONG"] = value; }
		}
//----------------------------------------------
		public decimal DAI
		{
			get { return ConvertTo.Decimal(this["DAI"]); }
			set { this["DAI"] = value; }
		}
//----------------------------------------------
		public string XUATXU
		{
			get { return ConvertTo.String(this["XUATXU"]); }
			set { this["XUATXU"] = value; }
		}
//----------------------------------------------
		public string CHATLIEU
		{
			get { return ConvertTo.String(this["CHATLIEU"]); }
			set { this["CHATLIEU"] = value; }
		}
//----------------------------------------------
		public decimal GIABANLON
		{
			get { return ConvertTo.Decimal(this["GIABANLON"]); }
			set { this["GIABANLON"] = value; }
		}
//----------------------------------------------
		public decimal GIABANVUA
		{
			get { return ConvertTo.Decimal(this["GIABANVUA"]); }
			set { this["GIABANVUA"] = value; }
		}
//----------------------------------------------
		public decimal GIANHAPLON
		{
			get { return ConvertTo.Decimal(this["GIANHAPLON"]); }
			set { this["GIANHAPLON"] = value; }
		}
//----------------------------------------------
		public decimal GIANHAPVUA
		{
			get { return ConvertTo.Decimal(this["GIANHAPVUA"]); }
			set { this["GIANHAPVUA"] = value; }
		}
//----------------------------------------------
		public decimal QUYDOILON
		{
			// QUYDOILON and QUYDOIVUA are decimals stored as given. No arithmetic uses them
			// anywhere in this class.
			get { return ConvertTo.Decimal(this["QUYDOILON"]); }
			set { this["QUYDOILON"] = value; }
		}
//----------------------------------------------
		public decimal QUYDOIVUA
		{
			get { return ConvertTo.Decimal(this["QUYDOIVUA"]); }
			set { this["QUYDOIVUA"] = value; }
		}
//----------------------------------------------
		public string DDONVITINHLONID
		{
			// DDONVITINHLONID, DDONVITINHVUAID and DDONVITINHID are strings, the same type as the
			// ID property of DDONVITINHRow. This class reads and writes them without resolving the
			// other row.
			get { return ConvertTo.String(this["DDONVITINHLONID"]); }
			set { this["DDONVITINHLONID"] = value; }
		}
//----------------------------------------------
		public string DDONVITINHVUAID
		{
			get { return ConvertTo.String(this["DDONVITINHVUAID"]); }
			set { this["DDONVITINHVUAID"] = value; }
		}
//----------------------------------------------
		public string DDONVITINHID
		{
			get { return ConvertTo.String(this["DDONVITINHID"]); }
			set { this["DDONVITINHID"] = value; }
		}
//----------------------------------------------
		public string ANH
		{
			// ANH is a plain string column with no format applied on read or write.
			get { return ConvertTo.String(this["ANH"]); }
			set { this["ANH"] = value; }
		}
//----------------------------------------------
		public string MASANCO
		{
			get { return ConvertTo.String(this["MASANCO"]); }
			set { this["MASANCO"] = value; }
		}
//----------------------------------------------
		public decimal GIABAN
		{
			// GIABAN and GIANHAP are the unsuffixed decimal columns next to the VUA and LON
			// variants above, and each is read on its own.
			get { return ConvertTo.Decimal(this["GIABAN"]); }
			set { this["GIABAN"] = value; }
		}
//----------------------------------------------
		public decimal GIANHAP
		{
			get { return ConvertTo.Decimal(this["GIANHAP"]); }
			set { this["GIANHAP"] = value; }
		}
//----------------------------------------------
		public string CODE
		{
			// CODE is the last column mapped for DMATHANG. It is read as a string like ID, so a
			// numeric code is returned as text.
			get { return ConvertTo.String(this["CODE"]); }
			set { this["CODE"] = value; }
		}
	}
//==============================================

	public class DLOAIMATHANGRow : ElleTix.Db.BaseRow<DLOAIMATHANGInfo>
	{
		/// <summary>
		/// Wraps one row of DLOAIMATHANG. Its four columns, ID, STATUS, NOTE and NAME, are the set
		/// that every class in this file declares.
		/// </summary>
		public DLOAIMATHANGRow(DataRow r) : base(r, "DLOAIMATHANG") { }
		public DLOAIMATHANGRow() : base("DLOAIMATHANG") { }
		/// <summary>
		/// Like the other ID constructors, this passes the ID string and the table name to the
		/// base. How the base uses the ID is decided there.
		/// </summary>
		public DLOAIMATHANGRow(string ID) : base(ID, "DLOAIMATHANG") { }
	
		public string ID
		{
			// Same read path as DMATHANGRow.ID: indexer lookup by column name, then
			// ConvertTo.String.
			get { return ConvertTo.String(this["ID"]); }
			set { this["ID"] = value; }
		}
//----------------------------------------------
		public int STATUS
		{
			get { return ConvertTo.Int(this["STATUS"]); }
			set { this["STATUS"] = value; }
		}
//----------------------------------------------
		public string NOTE
		{
			get { return ConvertTo.String(this["NOTE"]); }
			set { this["NOTE"] = value; }
		}
//----------------------------------------------
		public string NAME
		{
			get { return ConvertTo.String(this["NAME"]); }
			set { this["NAME"] = value; }
		}
	}
//==============================================

	public class DDONVITINHRow : ElleTix.Db.BaseRow<DDONVITINHInfo>
	{
		/// <summary>
		/// Wraps one row of DDONVITINH with the same four common columns as DLOAIMATHANGRow and
		/// nothing more.
		/// </summary>
		public DDONVITINHRow(DataRow r) : base(r, "DDONVITINH") { }
		public DDONVITINHRow() : base("DDONVITINH") { }
		/// <summary>
		/// The table name literal must match the one in the other two constructors, or rows from
		/// different constructors end up under different names.
		/// </summary>
		public DDONVITINHRow(string ID) : base(ID, "DDONVITINH") { }
	
		public string ID
		{
			get { return ConvertTo.String(this["ID"]); }
			set { this["ID"] = value; }
		}
//----------------------------------------------
		public int STATUS
		{
			get { return ConvertTo.Int(this["STATUS"]); }
			set { this["STATUS"] = value; }
		}
//----------------------------------------------
		public string NOTE
		{
			get { return ConvertTo.String(this["NOTE"]); }
			set { this["NOTE"] = value; }
		}
//----------------------------------------------
		public string NAME
		{
			get { return ConvertTo.String(this["NAME"]); }
			set { this["NAME"] = value; }
		}
	}
//==============================================

	public class DLOAIDORow : ElleTix.Db.BaseRow<DLOAIDOInfo>
	{
		/// <summary>
		/// Wraps one row of DLOAIDO. It has the four common columns plus two int columns, INPHACHE
		/// and SOLIENIN.
		/// </summary>
		public DLOAIDORow(DataRow r) : base(r, "DLOAIDO") { }
		public DLOAIDORow() : base("DLOAIDO") { }
		public DLOAIDORow(string ID) : base(ID, "DLOAIDO") { }
	
		public string ID
		{
			get { return ConvertTo.String(this["ID"]); }
			set { this["ID"] = value; }
		}
//----------------------------------------------
		public int STATUS
		{
			get { return ConvertTo.Int(this["STATUS"]); }
			set { this["STATUS"] = value; }
		}
//----------------------------------------------
		public string NOTE
		{
			get { return ConvertTo.String(this["NOTE"]); }
			set { this["NOTE"] = value; }
		}
//----------------------------------------------
		public string NAME
		{
			get { return ConvertTo.String(this["NAME"]); }
			set { this["NAME"] = value; }
		}
//----------------------------------------------
		public int INPHACHE
		{
			// INPHACHE is read through ConvertTo.Int, so a caller testing it gets an int rather
			// than a bool.
			get { return ConvertTo.Int(this["INPHACHE"]); }
			set { this["INPHACHE"] = value; }
		}
//----------------------------------------------
		public int SOLIENIN
		{
			// SOLIENIN is an int with no bounds applied here, so zero or negative counts are
			// stored as given.
			get { return ConvertTo.Int(this["SOLIENIN"]); }
			set { this["SOLIENIN"] = value; }
		}
	}
//==============================================

	public class DTHUCDONRow : ElleTix.Db.BaseRow<DTHUCDONInfo>
	{
		/// <summary>
		/// Wraps one row of DTHUCDON. It has the four common columns plus THUTU.
		/// </summary>
		public DTHUCDONRow(DataRow r) : base(r, "DTHUCDON") { }
		public DTHUCDONRow() : base("DTHUCDON") { }
		public DTHUCDONRow(string ID) : base(ID, "DTHUCDON") { }
	
		public string ID
		{
			get { return ConvertTo.String(this["ID"]); }
			set { this["ID"] = value; }
		}
//----------------------------------------------
		public int STATUS
		{
			get { return ConvertTo.Int(this["STATUS"]); }
			set { this["STATUS"] = value; }
		}
//----------------------------------------------
		public string NOTE
		{
			get { return ConvertTo.String(this["NOTE"]); }
			set { this["NOTE"] = value; }
		}
//----------------------------------------------
		public string NAME
		{
			get { return ConvertTo.String(this["NAME"]); }
			set { this["NAME"] = value; }
		}
//----------------------------------------------
		public int THUTU
		{
			// THUTU is read through ConvertTo.Int like STATUS. Sorting or uniqueness is not
			// handled in this class.
			get { return ConvertTo.Int(this["THUTU"]); }
			set { this["THUTU"] = value; }
		}
	}
//==============================================
}
