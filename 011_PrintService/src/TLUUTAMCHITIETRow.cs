/*
 * Wraps one TLUUTAMCHITIET record. Each property maps to a same-named column, is read through
 * ConvertTo into a string, integer, decimal or date, and is written back raw through the base
 * row's indexer. There is no logic here beyond these conversions.
 */
using System;
using ElleTix.Db;
using System.Data;
using ElleTix.Utils;

namespace PrintService
{
	public class TLUUTAMCHITIETRow : BaseRow<TLUUTAMCHITIETInfo>
	{
		public TLUUTAMCHITIETRow(DataRow r): base(r,"TLUUTAMCHITIET"){}
		public TLUUTAMCHITIETRow(): base("TLUUTAMCHITIET"){}
		public TLUUTAMCHITIETRow(String ID): base(ID,"TLUUTAMCHITIET"){}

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

		public String TLUUTAMID
		{
			get{
				return ConvertTo.String(this["TLUUTAMID"]);
			}
			set{
				this["TLUUTAMID"]=value;
			}
		}

		public String DMATHANGID
		{
			get{
				return ConvertTo.String(this["DMATHANGID"]);
			}
			set{
				this["DMATHANGID"]=value;
			}
		}

		public String DDONVITINHID
		{
			get{
				return ConvertTo.String(this["DDONVITINHID"]);
			}
			set{
				this["DDONVITINHID"]=value;
			}
		}

		/// <summary>
		/// SOLUONG, DONGIA and TILEGIAMGIA are independent stored columns. Setting one does not
		/// change any other property here.
		/// </summary>
		public Decimal SOLUONG
		{
			get{
				return ConvertTo.Decimal(this["SOLUONG"]);
			}
			set{
				this["SOLUONG"]=value;
			}
		}

		public Decimal DONGIA
		{
			get{
				return ConvertTo.Decimal(this["DONGIA"]);
			}
			set{
				this["DONGIA"]=value;
			}
		}

		public Decimal TILEGIAMGIA
		{
			get{
				return ConvertTo.Decimal(this["TILEGIAMGIA"]);
			}
			set{
				this["TILEGIAMGIA"]=value;
			}
		}

		public String KICHTHUOC
		{
			get{
				return ConvertTo.String(this["KICHTHUOC"]);
			}
			set{
				this["KICHTHUOC"]=value;
			}
		}

		/// <summary>
		/// HANSUDUNG is converted with ConvertTo.Date on each read.
		/// </summary>
		public DateTime HANSUDUNG
		{
			get{
				return ConvertTo.Date(this["HANSUDUNG"]);
			}
			set{
				this["HANSUDUNG"]=value;
			}
		}

		/// <summary>
		/// THANHTIEN is read from its own column and is not computed here from SOLUONG, DONGIA or
		/// TILEGIAMGIA. Code that changes those must also set THANHTIEN itself if it is meant to
		/// agree.
		/// </summary>
		public Decimal THANHTIEN
		{
			get{
				return ConvertTo.Decimal(this["THANHTIEN"]);
			}
			set{
				this["THANHTIEN"]=value;
			}
		}

		/// <summary>
		/// THUTU is an integer column read with ConvertTo.Int, and this class does not check its
		/// order or uniqueness.
		/// </summary>
		public Int32 THUTU
		{
			get{
				return ConvertTo.Int(this["THUTU"]);
			}
			set{
				this["THUTU"]=value;
			}
		}

	}
}
