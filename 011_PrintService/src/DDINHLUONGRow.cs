/*
 * Typed row wrapper for the "DDINHLUONG" table. Each property reads one column by name through the
 * BaseRow indexer and converts it with ElleTix.Utils.ConvertTo. Each setter writes the value back
 * boxed as object. The three constructors differ only in what they start from: an existing
 * DataRow, nothing, or an ID string. All three pass the same table name to BaseRow.
 */
namespace PrintService
{
	public class DDINHLUONGRow : ElleTix.Db.BaseRow<DDINHLUONGInfo>
	{
		/// <summary>
		/// The table name is repeated in every constructor, so any path that builds the row ties it
		/// to the same table.
		/// </summary>
		public DDINHLUONGRow(System.Data.DataRow r) : base(r, "DDINHLUONG") {}
		public DDINHLUONGRow() : base("DDINHLUONG") {}
		public DDINHLUONGRow(string ID) : base(ID, "DDINHLUONG") {}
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

		public string DMATHANGID
		{
			get { return ElleTix.Utils.ConvertTo.String(this["DMATHANGID"]); }
			set { this["DMATHANGID"] = (object) value; }
		}

		/// <summary>
		/// SOLUONG4, SOLUONG3, SOLUONG2 and SOLUONG are four independent decimal columns, and each
		/// getter reads only the column whose name it passes to the indexer.
		/// </summary>
		public decimal SOLUONG4
		{
			get { return ElleTix.Utils.ConvertTo.Decimal(this["SOLUONG4"]); }
			set { this["SOLUONG4"] = (object) value; }
		}

		public decimal SOLUONG3
		{
			get { return ElleTix.Utils.ConvertTo.Decimal(this["SOLUONG3"]); }
			set { this["SOLUONG3"] = (object) value; }
		}

		public decimal SOLUONG2
		{
			get { return ElleTix.Utils.ConvertTo.Decimal(this["SOLUONG2"]); }
			set { this["SOLUONG2"] = (object) value; }
		}

		public decimal SOLUONG
		{
			get { return ElleTix.Utils.ConvertTo.Decimal(this["SOLUONG"]); }
			set { this["SOLUONG"] = (object) value; }
		}

		public string DVATTUID
		{
			get { return ElleTix.Utils.ConvertTo.String(this["DVATTUID"]); }
			set { this["DVATTUID"] = (object) value; }
		}
	}
}
