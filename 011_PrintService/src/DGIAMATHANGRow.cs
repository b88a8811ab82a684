#pragma warning disable 1591

namespace PrintService
{
	
	/// <summary>
	/// Provides row-level access to DataRows in the DGIAMATHANG table
	/// </summary>
	public class DGIAMATHANGRow : ElleTix.Db.BaseRow<DGIAMATHANGInfo>
	{
		/// <summary>
		/// Create a new row from an existing DataRow
		/// </summary>
		public DGIAMATHANGRow (System.Data.DataRow r)
			: base (r, "DGIAMATHANG")
		{
		}
		
		/// <summary>
		/// Create a new row
		/// </summary>
		public DGIAMATHANGRow()
			: base("DGIAMATHANG")
		{
		}
		
		/// <summary>
		/// Create a new row
		/// </summary>
		public DGIAMATHANGRow(string ID)
			: base(ID, "DGIAMATHANG")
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
		/// Get or set the value of the DE<strong>BITCODE</strong> column.
		/// </summary>
		public int BITCODE
		{
			get
			{
				// BITCODE is an int read through ConvertTo.Int, and the setter stores the int
				// unchanged.
				return ElleTix.Utils.ConvertTo.Int(base["BITCODE"]);
			}
			
			set
			{
				base["BITCODE"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>TRUONG</strong> column.
		/// </summary>
		public string TRUONG
		{
			get
			{
				// TRUONG is read as a string through ConvertTo.String, like the other text
				// columns.
				return ElleTix.Utils.ConvertTo.String(base["TRUONG"]);
			}
			
			set
			{
				base["TRUONG"] = value;
			}
		}
	}
}
