/*
 * Wraps one row of the SUSER table as a typed object. Each property reads its column through the
 * inherited indexer and the ElleTix.Utils.ConvertTo helper for its type, and writes an assigned
 * value back unconverted under the same column name.
 */
using System;
using System.Data;

namespace PrintService {
	
	/// <summary>
	/// All three constructors bind to the SUSER table by the same literal name, so that string and
	/// the table name must stay identical.
	/// </summary>
	public class SUSERRow : ElleTix.Db.BaseRow<SUSERInfo> { 
		public SUSERRow(DataRow r) : base(r, "SUSER") {}
		public SUSERRow() : base("SUSER") {}
		public SUSERRow(string ID) : base(ID, "SUSER") {}
		
		public string ID {
			get { return ElleTix.Utils.ConvertTo.String(this["ID"]); }
			set { this["ID"] = value; }
		}
		public int STATUS {
			get { return ElleTix.Utils.ConvertTo.Int(this["STATUS"]); }
			set { this["STATUS"] = value; }
		}
		public string NAME {
			get { return ElleTix.Utils.ConvertTo.String(this["NAME"]); }
			set { this["NAME"] = value; }
		}
		public string NOTE {
			get { return ElleTix.Utils.ConvertTo.String(this["NOTE"]); }
			set { this["NOTE"] = value; }
		}
		/// <summary>
		/// PASSWORD and PASS are separate columns with separate properties, so reading or setting
		/// one never touches the other.
		/// </summary>
		public string PASSWORD {
			get { return ElleTix.Utils.ConvertTo.String(this["PASSWORD"]); }
			set { this["PASSWORD"] = value; }
		}
		public string USERNAME {
			get { return ElleTix.Utils.ConvertTo.String(this["USERNAME"]); }
			set { this["USERNAME"] = value; }
		}
		public string EMAIL {
			get { return ElleTix.Utils.ConvertTo.String(this["EMAIL"]); }
			set { this["EMAIL"] = value; }
		}
		/// <summary>
		/// ISADMIN comes back as an int from ConvertTo.Int, not as a bool, so callers compare it
		/// with a number. The setter stores whatever int is assigned.
		/// </summary>
		public int ISADMIN {
			get { return ElleTix.Utils.ConvertTo.Int(this["ISADMIN"]); }
			set { this["ISADMIN"] = value; }
		}
		public string SGROUPUSERID {
			get { return ElleTix.Utils.ConvertTo.String(this["SGROUPUSERID"]); }
			set { this["SGROUPUSERID"] = value; }
		}
		public string SMTP {
			get { return ElleTix.Utils.ConvertTo.String(this["SMTP"]); }
			set { this["SMTP"] = value; }
		}
		/// <summary>
		/// SSL and PORT are both read as int, and this class applies no range limit to either one
		/// before returning or storing it.
		/// </summary>
		public int SSL {
			get { return ElleTix.Utils.ConvertTo.Int(this["SSL"]); }
			set { this["SSL"] = value; }
		}
		public int PORT {
			get { return ElleTix.Utils.ConvertTo.Int(this["PORT"]); }
			set { this["PORT"] = value; }
		}
		public string PASS {
			get { return ElleTix.Utils.ConvertTo.String(this["PASS"]); }
			set { this["PASS"] = value; }
		}
		public int VIETINPUT {
			get { return ElleTix.Utils.ConvertTo.Int(this["VIETINPUT"]); }
			set { this["VIETINPUT"] = value; }
		}
		public int INPUTMODE {
			get { return ElleTix.Utils.ConvertTo.Int(this["INPUTMODE"]); }
			set { this["INPUTMODE"] = value; }
		}
		/// <summary>
		/// These four columns are read and written as strings, just like ID, and this class does no
		/// lookup or validation on them.
		/// </summary>
		public string DNHANVIENID {
			get { return ElleTix.Utils.ConvertTo.String(this["DNHANVIENID"]); }
			set { this["DNHANVIENID"] = value; }
		}
		public string DKHOHANGID {
			get { return ElleTix.Utils.ConvertTo.String(this["DKHOHANGID"]); }
			set { this["DKHOHANGID"] = value; }
		}
		public string DLOAIDOID {
			get { return ElleTix.Utils.ConvertTo.String(this["DLOAIDOID"]); }
			set { this["DLOAIDOID"] = value; }
		}
		public string DKHUVUCID {
			get { return ElleTix.Utils.ConvertTo.String(this["DKHUVUCID"]); }
			set { this["DKHUVUCID"] = value; }
		}
	}
}
