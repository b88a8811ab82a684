#pragma warning disable 1591

namespace PrintService
{
	
	/// <summary>
	/// Provides row-level access to DataRows in the DNHACUNGCAP table
	/// </summary>
	public class DNHACUNGCAPRow : ElleTix.Db.BaseRow<DNHACUNGCAPInfo>
	{
		/// <summary>
		/// Create a new row from an existing DataRow
		/// </summary>
		public DNHACUNGCAPRow (System.Data.DataRow r)
			: base (r, "DNHACUNGCAP")
		{
		}
		
		/// <summary>
		/// Create a new row
		/// </summary>
		public DNHACUNGCAPRow()
			: base("DNHACUNGCAP")
		{
		}
		
		/// <summary>
		/// Create a new row
		/// </summary>
		public DNHACUNGCAPRow(string ID)
			: base(ID, "DNHACUNGCAP")
		{
		}
			
		/// <summary>
		/// Get or set the value of the DE<strong>ID</strong> column.
		/// </summary>
		public string ID
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["ID"]);
			}
			
			set
			{
				base["ID"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>STATUS</strong> column.
		/// </summary>
		public int STATUS
		{
			get
			{
				return ElleTix.Utils.ConvertTo.Int(base["STATUS"]);
			}
			
			set
			{
				base["STATUS"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>NOTE</strong> column.
		/// </summary>
		public string NOTE
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["NOTE"]);
			}
			
			set
			{
				base["NOTE"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>NAME</strong> column.
		/// </summary>
		public string NAME
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["NAME"]);
			}
			
			set
			{
				base["NAME"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>DNHOMNHACUNGCAPID</strong> column.
		/// </summary>
		public string DNHOMNHACUNGCAPID
		{
			get
			{
				// DNHOMNHACUNGCAPID holds a string key in the same form as DNHOMNHACUNGCAPRow.ID,
				// which is also a string.
				return ElleTix.Utils.ConvertTo.String(base["DNHOMNHACUNGCAPID"]);
			}
			
			set
			{
				base["DNHOMNHACUNGCAPID"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>KHONGTHEODOICONGNO</strong> column.
		/// </summary>
		public int KHONGTHEODOICONGNO
		{
			get
			{
				// KHONGTHEODOICONGNO is an int flag read through ConvertTo.Int, not a bool.
				return ElleTix.Utils.ConvertTo.Int(base["KHONGTHEODOICONGNO"]);
			}
			
			set
			{
				base["KHONGTHEODOICONGNO"] = value;
			}
		}

		/// <summary>
		/// Get or set the value of the DE<strong>DKHACHHANGID</strong> column.
		/// </summary>
		public string DKHACHHANGID
		{
			get
			{
				// DKHACHHANGID is stored as a string, the same type as DKHACHHANGRow.ID.
				return ElleTix.Utils.ConvertTo.String(base["DKHACHHANGID"]);
			}
			
			set
			{
				base["DKHACHHANGID"] = value;
			}
		}

		/// <summary>
		/// Get or set the value of the DE<strong>DCUAHANGID</strong> column.
		/// </summary>
		public string DCUAHANGID
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["DCUAHANGID"]);
			}
			
			set
			{
				base["DCUAHANGID"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>CONGNO</strong> column.
		/// </summary>
		public decimal CONGNO
		{
			get
			{
				// CONGNO is read as a decimal through ConvertTo.Decimal. Keep it decimal, not
				// double, so amounts keep exact decimal digits.
				return ElleTix.Utils.ConvertTo.Decimal(base["CONGNO"]);
			}
			
			set
			{
				// The decimal is stored as given, and the getter converts it back on read.
				base["CONGNO"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>CODE</strong> column.
		/// </summary>
		public string CODE
		{
			get
			{
				// CODE is a separate string column from ID. Both are kept, and neither is derived
				// from the other here.
				return ElleTix.Utils.ConvertTo.String(base["CODE"]);
			}
			
			set
			{
				base["CODE"] = value;
			}
		}

		/// <summary>
		/// Get or set the value of the DE<strong>DIACHI</strong> column.
		/// </summary>
		public string DIACHI
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["DIACHI"]);
			}
			
			set
			{
				base["DIACHI"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>DIENTHOAI</strong> column.
		/// </summary>
		public string DIENTHOAI
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["DIENTHOAI"]);
			}
			
			set
			{
				base["DIENTHOAI"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>EMAIL</strong> column.
		/// </summary>
		public string EMAIL
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["EMAIL"]);
			}
			
			set
			{
				base["EMAIL"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>WEBSITE</strong> column.
		/// </summary>
		public string WEBSITE
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["WEBSITE"]);
			}
			
			set
			{
				base["WEBSITE"] = value;
			}
		}
	}
}
