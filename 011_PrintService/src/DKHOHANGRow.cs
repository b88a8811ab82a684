#pragma warning disable 1591

namespace PrintService
{
	
	/// <summary>
	/// Provides row-level access to DataRows in the DKHOHANG table
	/// </summary>
	public class DKHOHANGRow : ElleTix.Db.BaseRow<DKHOHANGInfo>
	{
		/// <summary>
		/// Create a new row from an existing DataRow
		/// </summary>
		public DKHOHANGRow (System.Data.DataRow r)
			: base (r, "DKHOHANG")
		{
		}
		
		/// <summary>
		/// Create a new row
		/// </summary>
		public DKHOHANGRow()
			: base("DKHOHANG")
		{
		}
		
		/// <summary>
		/// Create a new row
		/// </summary>
		public DKHOHANGRow(string ID)
			: base(ID, "DKHOHANG")
		{
		}
			
		/// <summary>
		/// Get or set the value of the DE<strong>ID</strong> column.
		/// </summary>
		public string ID
		{
			get
			{
				// The string key "ID" is shared by the getter and the setter, and renaming one
				// without the other splits the property across two cells.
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
		/// Get or set the value of the DE<strong>CHOPHEPAMKHO</strong> column.
		/// </summary>
		public int CHOPHEPAMKHO
		{
			get
			{
				// CHOPHEPAMKHO is exposed as an int through ConvertTo.Int, not as a bool, so
				// callers compare against numbers.
				return ElleTix.Utils.ConvertTo.Int(base["CHOPHEPAMKHO"]);
			}
			
			set
			{
				base["CHOPHEPAMKHO"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>DCUAHANGID</strong> column.
		/// </summary>
		public string DCUAHANGID
		{
			get
			{
				// DCUAHANGID is held as a string. The key must equal the column name used by the
				// other tables that carry the same column.
				return ElleTix.Utils.ConvertTo.String(base["DCUAHANGID"]);
			}
			
			set
			{
				base["DCUAHANGID"] = value;
			}
		}
	}
}
