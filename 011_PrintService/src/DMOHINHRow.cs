#pragma warning disable 1591

namespace PrintService
{
	
	/// <summary>
	/// Provides row-level access to DataRows in the DMOHINH table
	/// </summary>
	public class DMOHINHRow : ElleTix.Db.BaseRow<DMOHINHInfo>
	{
		/// <summary>
		/// Create a new row from an existing DataRow
		/// </summary>
		public DMOHINHRow (System.Data.DataRow r)
			: base (r, "DMOHINH")
		{
		}
		
		/// <summary>
		/// Create a new row
		/// </summary>
		public DMOHINHRow()
			: base("DMOHINH")
		{
		}
		
		/// <summary>
		/// Create a new row
		/// </summary>
		public DMOHINHRow(string ID)
			: base(ID, "DMOHINH")
		{
		}
			
		/// <summary>
		/// Get or set the value of the DE<strong>ID</strong> column.
		/// </summary>
		public string ID
		{
			// The getter reads the raw cell through the base indexer under the literal "ID" and
			// passes it to ConvertTo.String, so the key must match the table's column name
			// exactly.
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["ID"]);
			}
			
			set
			{
				// The setter writes the string straight into the "ID" cell. Use the same key as
				// the getter, or a write will not be read back.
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
				// STATUS is read as an int through ConvertTo.Int, whatever type the cell holds.
				return ElleTix.Utils.ConvertTo.Int(base["STATUS"]);
			}
			
			set
			{
				// The int is stored as given, so the getter's conversion and this stored type must
				// stay in step.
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
	}
}
