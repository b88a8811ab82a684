/*
 * Wraps one TKIEMTRAPHONG record. Each typed property reads its same-named column through
 * ConvertTo and writes the raw value back through the base row's indexer.
 */
using System;
using ElleTix.Db;
using System.Data;
using ElleTix.Utils;

namespace PrintService
{
	public class TKIEMTRAPHONGRow : BaseRow<TKIEMTRAPHONGInfo>
	{
		public TKIEMTRAPHONGRow(DataRow r): base(r,"TKIEMTRAPHONG"){}
		public TKIEMTRAPHONGRow(): base("TKIEMTRAPHONG"){}
		public TKIEMTRAPHONGRow(String ID): base(ID,"TKIEMTRAPHONG"){}

		public String ID
		{
			get{
				return ConvertTo.String(this["ID"]);
			}
			set{
				this["ID"]=value;
			}
		}

		public Int32 STATUS
		{
			get{
				return ConvertTo.Int(this["STATUS"]);
			}
			set{
				this["STATUS"]=value;
			}
		}

		public String NOTE
		{
			get{
				return ConvertTo.String(this["NOTE"]);
			}
			set{
				this["NOTE"]=value;
			}
		}

		public String DBANID
		{
			get{
				return ConvertTo.String(this["DBANID"]);
			}
			set{
				this["DBANID"]=value;
			}
		}

		/// <summary>
		/// GIOKIEMTRA is converted with ConvertTo.Date on each read. The setter stores the DateTime
		/// as given.
		/// </summary>
		public DateTime GIOKIEMTRA
		{
			get{
				return ConvertTo.Date(this["GIOKIEMTRA"]);
			}
			set{
				this["GIOKIEMTRA"]=value;
			}
		}

		/// <summary>
		/// SUSERID is stored as a plain string, and nothing here resolves it to a user.
		/// </summary>
		public String SUSERID
		{
			get{
				return ConvertTo.String(this["SUSERID"]);
			}
			set{
				this["SUSERID"]=value;
			}
		}

	}
}
