/*
 * Wraps one row of the DNHOMMATHANG table as a typed object: each property reads its column
 * through the inherited indexer and the ElleTix.Utils.ConvertTo helper for its type, and writes an
 * assigned value back under the same column name without converting it.
 */
using System;
using System.Data;

namespace PrintService {
	
	/// <summary>
	/// All three constructors pass the same literal table name to BaseRow, so renaming the table
	/// means changing every overload here.
	/// </summary>
	public class DNHOMMATHANGRow : ElleTix.Db.BaseRow<DNHOMMATHANGInfo> { 
		public DNHOMMATHANGRow(DataRow r) : base(r, "DNHOMMATHANG") {}
		public DNHOMMATHANGRow() : base("DNHOMMATHANG") {}
		public DNHOMMATHANGRow(string ID) : base(ID, "DNHOMMATHANG") {}
		
		/// <summary>
		/// Getter and setter share one column key string, and a mismatch between them, or with the
		/// table's real column name, only shows up at runtime.
		/// </summary>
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
		public string DTHUCDONID {
			get { return ElleTix.Utils.ConvertTo.String(this["DTHUCDONID"]); }
			set { this["DTHUCDONID"] = value; }
		}
		public int AN {
			get { return ElleTix.Utils.ConvertTo.Int(this["AN"]); }
			set { this["AN"] = value; }
		}
		/// <summary>
		/// BITCODE is read through ConvertTo.Long as a 64-bit value, while AN and STATUS are read
		/// as int.
		/// </summary>
		public long BITCODE {
			get { return ElleTix.Utils.ConvertTo.Long(this["BITCODE"]); }
			set { this["BITCODE"] = value; }
		}
		public string ANH {
			get { return ElleTix.Utils.ConvertTo.String(this["ANH"]); }
			set { this["ANH"] = value; }
		}
		public string DLOAIDOID {
			get { return ElleTix.Utils.ConvertTo.String(this["DLOAIDOID"]); }
			set { this["DLOAIDOID"] = value; }
		}
		public string CODE {
			get { return ElleTix.Utils.ConvertTo.String(this["CODE"]); }
			set { this["CODE"] = value; }
		}
	}
}
