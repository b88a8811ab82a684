/*
 * Wraps one TLUUTAM record. Each typed property reads its same-named column through ConvertTo and
 * writes the raw value back through the base row's indexer. Amounts such as TIENHANG, TIENGIAMGIA,
 * TIENTHUE and TONGCONG are separate stored columns, and no property derives one from another.
 */
using System;
using ElleTix.Db;
using System.Data;
using ElleTix.Utils;

namespace PrintService
{
	public class TLUUTAMRow : BaseRow<TLUUTAMInfo>
	{
		public TLUUTAMRow(DataRow r): base(r,"TLUUTAM"){}
		public TLUUTAMRow(): base("TLUUTAM"){}
		public TLUUTAMRow(String ID): base(ID,"TLUUTAM"){}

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

		public String NAME
		{
			get{
				return ConvertTo.String(this["NAME"]);
			}
			set{
				this["NAME"]=value;
			}
		}

		/// <summary>
		/// NGAY is converted with ConvertTo.Date on each read.
		/// </summary>
		public DateTime NGAY
		{
			get{
				return ConvertTo.Date(this["NGAY"]);
			}
			set{
				this["NGAY"]=value;
			}
		}

		public String DNHANVIENXUATID
		{
			get{
				return ConvertTo.String(this["DNHANVIENXUATID"]);
			}
			set{
				this["DNHANVIENXUATID"]=value;
			}
		}

		public String DKHACHHANGID
		{
			get{
				return ConvertTo.String(this["DKHACHHANGID"]);
			}
			set{
				this["DKHACHHANGID"]=value;
			}
		}

		/// <summary>
		/// LOAIGIA is read as Decimal here, whereas GetGiaArg.LoaiGia is an int, so any value
		/// passed between them needs a conversion.
		/// </summary>
		public Decimal LOAIGIA
		{
			get{
				return ConvertTo.Decimal(this["LOAIGIA"]);
			}
			set{
				this["LOAIGIA"]=value;
			}
		}

		/// <summary>
		/// TILEGIAMGIA and TIENGIAMGIA are both stored, and this class does not keep them
		/// consistent with each other.
		/// </summary>
		public Decimal TILEGIAMGIA
		{
			get{
				return ConvertTo.Decimal(this["TILEGIAMGIA"]);
			}
			set{
				this["TILEGIAMGIA"]=value;
			}
		}

		public Decimal TIENGIAMGIA
		{
			get{
				return ConvertTo.Decimal(this["TIENGIAMGIA"]);
			}
			set{
				this["TIENGIAMGIA"]=value;
			}
		}

		/// <summary>
		/// TILETHUE and TIENTHUE are likewise stored independently.
		/// </summary>
		public Decimal TILETHUE
		{
			get{
				return ConvertTo.Decimal(this["TILETHUE"]);
			}
			set{
				this["TILETHUE"]=value;
			}
		}

		public Decimal TIENTHUE
		{
			get{
				return ConvertTo.Decimal(this["TIENTHUE"]);
			}
			set{
				this["TIENTHUE"]=value;
			}
		}

		public Decimal PHIVANCHUYEN
		{
			get{
				return ConvertTo.Decimal(this["PHIVANCHUYEN"]);
			}
			set{
				this["PHIVANCHUYEN"]=value;
			}
		}

		public String DIENGIAI
		{
			get{
				return ConvertTo.String(this["DIENGIAI"]);
			}
			set{
				this["DIENGIAI"]=value;
			}
		}

		/// <summary>
		/// GIAMTHEOTIEN is an Int32 column read with ConvertTo.Int, and nothing here uses it to
		/// choose between the two discount columns.
		/// </summary>
		public Int32 GIAMTHEOTIEN
		{
			get{
				return ConvertTo.Int(this["GIAMTHEOTIEN"]);
			}
			set{
				this["GIAMTHEOTIEN"]=value;
			}
		}

		public String DCUAHANGID
		{
			get{
				return ConvertTo.String(this["DCUAHANGID"]);
			}
			set{
				this["DCUAHANGID"]=value;
			}
		}

		public String DKHOXUATID
		{
			get{
				return ConvertTo.String(this["DKHOXUATID"]);
			}
			set{
				this["DKHOXUATID"]=value;
			}
		}

		public String TDATHANGID
		{
			get{
				return ConvertTo.String(this["TDATHANGID"]);
			}
			set{
				this["TDATHANGID"]=value;
			}
		}

		/// <summary>
		/// TIENHANG and TONGCONG are plain stored totals. Changing PHIVANCHUYEN, the discount or
		/// the tax here does not update them.
		/// </summary>
		public Decimal TIENHANG
		{
			get{
				return ConvertTo.Decimal(this["TIENHANG"]);
			}
			set{
				this["TIENHANG"]=value;
			}
		}

		public Decimal TONGCONG
		{
			get{
				return ConvertTo.Decimal(this["TONGCONG"]);
			}
			set{
				this["TONGCONG"]=value;
			}
		}

	}
}
