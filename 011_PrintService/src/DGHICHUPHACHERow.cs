/*
 * Typed access to the "DGHICHUPHACHE" table through BaseRow: ID, NOTE and NAME are read as strings
 * and STATUS as an int via ConvertTo, and every setter stores its value boxed under the same
 * column name it reads.
 */
namespace PrintService
{
	public class DGHICHUPHACHERow : ElleTix.Db.BaseRow<DGHICHUPHACHEInfo>
	{
		public DGHICHUPHACHERow(System.Data.DataRow r) : base(r, "DGHICHUPHACHE") {}
		public DGHICHUPHACHERow() : base("DGHICHUPHACHE") {}
		public DGHICHUPHACHERow(string ID) : base(ID, "DGHICHUPHACHE") {}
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

		public string NAME
		{
			get { return ElleTix.Utils.ConvertTo.String(this["NAME"]); }
			set { this["NAME"] = (object) value; }
		}
	}
}
