#pragma warning disable 1591

namespace PrintService
{
	
	/// <summary>
	/// Provides row-level access to DataRows in the DNHOMKHACHHANG table
	/// </summary>
	public class DNHOMKHACHHANGRow : ElleTix.Db.BaseRow<DNHOMKHACHHANGInfo>
	{
		/// <summary>
		/// Create a new row from an existing DataRow
		/// </summary>
		public DNHOMKHACHHANGRow (System.Data.DataRow r)
			: base (r, "DNHOMKHACHHANG")
		{
		}
		
		/// <summary>
		/// Create a new row
		/// </summary>
		public DNHOMKHACHHANGRow()
			: base("DNHOMKHACHHANG")
		{
		}
		
		/// <summary>
		/// Create a new row
		/// </summary>
		public DNHOMKHACHHANGRow(string ID)
			: base(ID, "DNHOMKHACHHANG")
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
		/// Get or set the value of the DE<strong>DIEMTICHLUY</strong> column.
		/// </summary>
		public decimal DIEMTICHLUY
		{
			get
			{
				// DIEMTICHLUY is a decimal read through ConvertTo.Decimal.
				return ElleTix.Utils.ConvertTo.Decimal(base["DIEMTICHLUY"]);
			}
			
			set
			{
				base["DIEMTICHLUY"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>TILEGIAMGIATIENHANG</strong> column.
		/// </summary>
		public decimal TILEGIAMGIATIENHANG
		{
			get
			{
				// TILEGIAMGIATIENHANG is a decimal. This type does not check or limit its range.
				return ElleTix.Utils.ConvertTo.Decimal(base["TILEGIAMGIATIENHANG"]);
			}
			
			set
			{
				base["TILEGIAMGIATIENHANG"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>TILEGIAMGIATIENGIO</strong> column.
		/// </summary>
		public decimal TILEGIAMGIATIENGIO
		{
			get
			{
				// TILEGIAMGIATIENGIO is a decimal and is likewise stored without any range check.
				return ElleTix.Utils.ConvertTo.Decimal(base["TILEGIAMGIATIENGIO"]);
			}
			
			set
			{
				base["TILEGIAMGIATIENGIO"] = value;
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
	}
}
