/*
 * Gives typed access to one DBANGGIAGIOCHITIET record. Each property reads its same-named column
 * through the base row's indexer, converts it with ConvertTo, and writes the raw value back
 * through that indexer. The three constructors differ only in what they hand the base: a DataRow,
 * nothing, or an ID.
 */
using System;
using ElleTix.Db;
using System.Data;
using ElleTix.Utils;

namespace PrintService
{
	public class DBANGGIAGIOCHITIETRow : BaseRow<DBANGGIAGIOCHITIETInfo>
	{
		/// <summary>
		/// All three constructors pass the same table literal, so every property maps to a column
		/// of that table.
		/// </summary>
		public DBANGGIAGIOCHITIETRow(DataRow r): base(r,"DBANGGIAGIOCHITIET"){}
		public DBANGGIAGIOCHITIETRow(): base("DBANGGIAGIOCHITIET"){}
		public DBANGGIAGIOCHITIETRow(String ID): base(ID,"DBANGGIAGIOCHITIET"){}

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

		public String DBANGGIAGIOID
		{
			get{
				return ConvertTo.String(this["DBANGGIAGIOID"]);
			}
			set{
				this["DBANGGIAGIOID"]=value;
			}
		}

		/// <summary>
		/// DONGIA, DONGIACUOITUAN and DONGIANGAYLE are separate stored columns. Each is converted
		/// again on every read, and nothing is cached in this class.
		/// </summary>
		public Decimal DONGIA
		{
			get{
				return ConvertTo.Decimal(this["DONGIA"]);
			}
			set{
				this["DONGIA"]=value;
			}
		}

		public Decimal DONGIACUOITUAN
		{
			get{
				return ConvertTo.Decimal(this["DONGIACUOITUAN"]);
			}
			set{
				this["DONGIACUOITUAN"]=value;
			}
		}

		public Decimal DONGIANGAYLE
		{
			get{
				return ConvertTo.Decimal(this["DONGIANGAYLE"]);
			}
			set{
				this["DONGIANGAYLE"]=value;
			}
		}

		public String DLOAIPHONGID
		{
			get{
				return ConvertTo.String(this["DLOAIPHONGID"]);
			}
			set{
				this["DLOAIPHONGID"]=value;
			}
		}

	}
}
