/*
 * Typed row over the "DMAYINCHEBIEN" table, built on BaseRow with the table name fixed in every
 * constructor. Getters fetch a named column and convert it with ConvertTo, and setters store the
 * value boxed. Apart from STATUS, every column is read as a string: ID, NOTE, the reference
 * columns DKHUVUCID, DCUAHANGID and DLOAIDOID, and MAYIN.
 */
namespace PrintService
{
	public class DMAYINCHEBIENRow : ElleTix.Db.BaseRow<DMAYINCHEBIENInfo>
	{
		public DMAYINCHEBIENRow(System.Data.DataRow r) : base(r, "DMAYINCHEBIEN") {}
		public DMAYINCHEBIENRow() : base("DMAYINCHEBIEN") {}
		public DMAYINCHEBIENRow(string ID) : base(ID, "DMAYINCHEBIEN") {}
		public string ID
		{
			get { return ElleTix.Utils.ConvertTo.String(this["ID"]); }
			set { this["ID"] = (object) value; }
		}

		public int STATUS
		{
			get { return ElleTix.Utils.ConvertTo.Int(this["STATUS"]); }
			set { this["STATUS"] = (object) value; }
		}

		public string NOTE
		{
			get { return ElleTix.Utils.ConvertTo.String(this["NOTE"]); }
			set { this["NOTE"] = (object) value; }
		}

		public string DKHUVUCID
		{
			get { return ElleTix.Utils.ConvertTo.String(this["DKHUVUCID"]); }
			set { this["DKHUVUCID"] = (object) value; }
		}

		public string DCUAHANGID
		{
			get { return ElleTix.Utils.ConvertTo.String(this["DCUAHANGID"]); }
			set { this["DCUAHANGID"] = (object) value; }
		}

		public string MAYIN
		{
			get { return ElleTix.Utils.ConvertTo.String(this["MAYIN"]); }
			set { this["MAYIN"] = (object) value; }
		}

		/// <summary>
		/// DLOAIDOID is the one column this row has beyond those of DMAYINHOADONRow.
		/// </summary>
		public string DLOAIDOID
		{
			get { return ElleTix.Utils.ConvertTo.String(this["DLOAIDOID"]); }
			set { this["DLOAIDOID"] = (object) value; }
		}
	}
}
