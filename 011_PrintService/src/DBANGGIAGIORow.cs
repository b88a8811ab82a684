/*
 * Wraps one DBANGGIAGIO record. Typed properties each map to a same-named column, read through
 * ConvertTo and written back raw through the base indexer.
 */
using System;
using ElleTix.Db;
using System.Data;
using ElleTix.Utils;

namespace PrintService
{
	public class DBANGGIAGIORow : BaseRow<DBANGGIAGIOInfo>
	{
		public DBANGGIAGIORow(DataRow r): base(r,"DBANGGIAGIO"){}
		public DBANGGIAGIORow(): base("DBANGGIAGIO"){}
		public DBANGGIAGIORow(String ID): base(ID,"DBANGGIAGIO"){}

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

		/// <summary>
		/// DBANGGIAID is kept as a plain string column, and nothing in this class checks it.
		/// </summary>
		public String DBANGGIAID
		{
			get{
				return ConvertTo.String(this["DBANGGIAID"]);
			}
			set{
				this["DBANGGIAID"]=value;
			}
		}

		/// <summary>
		/// GIO and NHOM are converted with ConvertTo.Int on each read.
		/// </summary>
		public Int32 GIO
		{
			get{
				return ConvertTo.Int(this["GIO"]);
			}
			set{
				this["GIO"]=value;
			}
		}

		public Int32 NHOM
		{
			get{
				return ConvertTo.Int(this["NHOM"]);
			}
			set{
				this["NHOM"]=value;
			}
		}

	}
}
