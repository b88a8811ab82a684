#pragma warning disable 1591

namespace PrintService
{
	
	/// <summary>
	/// Provides row-level access to DataRows in the DNHOMNHACUNGCAP table
	/// </summary>
	public class DNHOMNHACUNGCAPRow : ElleTix.Db.BaseRow<DNHOMNHACUNGCAPInfo>
	{
		/// <summary>
		/// Create a new row from an existing DataRow
		/// </summary>
		public DNHOMNHACUNGCAPRow (System.Data.DataRow r)
			: base (r, "DNHOMNHACUNGCAP")
		{
		}
		
		/// <summary>
		/// Create a new row
		/// </summary>
		public DNHOMNHACUNGCAPRow()
			: base("DNHOMNHACUNGCAP")
		{
		}
		
		/// <summary>
		/// Create a new row
		/// </summary>
		public DNHOMNHACUNGCAPRow(string ID)
			: base(ID, "DNHOMNHACUNGCAP")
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
		/// Get or set the value of the DE<strong>DCUAHANGID</strong> column.
		/// </summary>
		public string DCUAHANGID
		{
			get
			{
				// DCUAHANGID uses the same column key as in the other master-data rows. Keep the
				// spelling identical across them.
				return ElleTix.Utils.ConvertTo.String(base["DCUAHANGID"]);
			}
			
			set
			{
				base["DCUAHANGID"] = value;
			}
		}
	}
}
