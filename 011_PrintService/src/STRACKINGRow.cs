/*
 * Wraps one row of the STRACKING table as a typed object. Each property reads its column through
 * the inherited indexer and the ElleTix.Utils.ConvertTo helper for its type, and stores an
 * assigned value unconverted under the same key.
 */
using System;
using System.Data;

namespace PrintService {
	
	/// <summary>
	/// Every constructor passes the literal STRACKING table name to BaseRow; the string overload
	/// also passes the given ID along with it.
	/// </summary>
	public class STRACKINGRow : ElleTix.Db.BaseRow<STRACKINGInfo> { 
		public STRACKINGRow(DataRow r) : base(r, "STRACKING") {}
		public STRACKINGRow() : base("STRACKING") {}
		public STRACKINGRow(string ID) : base(ID, "STRACKING") {}
		
		public string ID {
			get { return ElleTix.Utils.ConvertTo.String(this["ID"]); }
			set { this["ID"] = value; }
		}
		public int STATUS {
			get { return ElleTix.Utils.ConvertTo.Int(this["STATUS"]); }
			set { this["STATUS"] = value; }
		}
		public string NOTE {
			get { return ElleTix.Utils.ConvertTo.String(this["NOTE"]); }
			set { this["NOTE"] = value; }
		}
		public string NAME {
			get { return ElleTix.Utils.ConvertTo.String(this["NAME"]); }
			set { this["NAME"] = value; }
		}
		/// <summary>
		/// NGAY is converted to a DateTime through ConvertTo.Date, while GIO next to it stays a
		/// plain string, so the two columns are converted independently and nothing here combines
		/// them.
		/// </summary>
		public DateTime NGAY {
			get { return ElleTix.Utils.ConvertTo.Date(this["NGAY"]); }
			set { this["NGAY"] = value; }
		}
		public string TAIKHOAN {
			get { return ElleTix.Utils.ConvertTo.String(this["TAIKHOAN"]); }
			set { this["TAIKHOAN"] = value; }
		}
		public string IP {
			get { return ElleTix.Utils.ConvertTo.String(this["IP"]); }
			set { this["IP"] = value; }
		}
		public string DOITUONG {
			get { return ElleTix.Utils.ConvertTo.String(this["DOITUONG"]); }
			set { this["DOITUONG"] = value; }
		}
		public string GIO {
			get { return ElleTix.Utils.ConvertTo.String(this["GIO"]); }
			set { this["GIO"] = value; }
		}
		public string REFID {
			get { return ElleTix.Utils.ConvertTo.String(this["REFID"]); }
			set { this["REFID"] = value; }
		}
		public string STABLEDESCID {
			get { return ElleTix.Utils.ConvertTo.String(this["STABLEDESCID"]); }
			set { this["STABLEDESCID"] = value; }
		}
		/// <summary>
		/// LOAI and STATUS are read as int, while STRACKINGTYPEID is a separate string column. Each
		/// property touches only its own column.
		/// </summary>
		public int LOAI {
			get { return ElleTix.Utils.ConvertTo.Int(this["LOAI"]); }
			set { this["LOAI"] = value; }
		}
		public string STRACKINGTYPEID {
			get { return ElleTix.Utils.ConvertTo.String(this["STRACKINGTYPEID"]); }
			set { this["STRACKINGTYPEID"] = value; }
		}
	}
}
