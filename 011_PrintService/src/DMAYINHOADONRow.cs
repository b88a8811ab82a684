/*
 * Typed row over the "DMAYINHOADON" table, where each property maps to one column of the same
 * name, converted on read by ConvertTo and boxed on write. Its columns are those of
 * DMAYINCHEBIENRow without DLOAIDOID, so code that fills both kinds of row can set DLOAIDOID only
 * on the latter.
 */
namespace PrintService
{
	public class DMAYINHOADONRow : ElleTix.Db.BaseRow<DMAYINHOADONInfo>
	{
		public DMAYINHOADONRow(System.Data.DataRow r) : base(r, "DMAYINHOADON") {}
		public DMAYINHOADONRow() : base("DMAYINHOADON") {}
		public DMAYINHOADONRow(string ID) : base(ID, "DMAYINHOADON") {}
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
	}
}
