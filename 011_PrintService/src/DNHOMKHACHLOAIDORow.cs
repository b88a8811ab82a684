/*
 * Typed row over the "DNHOMKHACHLOAIDO" table. It reads each column by name through the BaseRow
 * indexer and converts it with ConvertTo, while setters write boxed values back. DNHOMKHACHHANGID
 * and DLOAIDOID are string columns.
 */
namespace PrintService
{
	public class DNHOMKHACHLOAIDORow : ElleTix.Db.BaseRow<DNHOMKHACHLOAIDOInfo>
	{
		public DNHOMKHACHLOAIDORow(System.Data.DataRow r) : base(r, "DNHOMKHACHLOAIDO") {}
		public DNHOMKHACHLOAIDORow() : base("DNHOMKHACHLOAIDO") {}
		public DNHOMKHACHLOAIDORow(string ID) : base(ID, "DNHOMKHACHLOAIDO") {}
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

		public string DNHOMKHACHHANGID
		{
			get { return ElleTix.Utils.ConvertTo.String(this["DNHOMKHACHHANGID"]); }
			set { this["DNHOMKHACHHANGID"] = (object) value; }
		}

		/// <summary>
		/// TILEGIAM goes through ConvertTo.Decimal, unlike STATUS, which goes through
		/// ConvertTo.Int. A value assigned here is boxed as System.Decimal before it reaches the
		/// indexer.
		/// </summary>
		public decimal TILEGIAM
		{
			get { return ElleTix.Utils.ConvertTo.Decimal(this["TILEGIAM"]); }
			set { this["TILEGIAM"] = (object) value; }
		}

		public string DLOAIDOID
		{
			get { return ElleTix.Utils.ConvertTo.String(this["DLOAIDOID"]); }
			set { this["DLOAIDOID"] = (object) value; }
		}
	}
}
