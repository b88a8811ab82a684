/*
 * Typed row over the "TLUUVETHOATDONG" table, the widest of these wrappers, mixing string, int,
 * decimal and DateTime columns. Each getter reads one column by name through the BaseRow indexer
 * and converts it with the ConvertTo method for its type. Each setter stores the value boxed as
 * object. The three constructors pass the same table name to BaseRow, starting from an existing
 * DataRow, from nothing, or from an ID string.
 */
namespace PrintService
{
	public class TLUUVETHOATDONGRow : ElleTix.Db.BaseRow<TLUUVETHOATDONGInfo>
	{
		public TLUUVETHOATDONGRow(System.Data.DataRow r) : base(r, "TLUUVETHOATDONG") {}
		public TLUUVETHOATDONGRow() : base("TLUUVETHOATDONG") {}
		public TLUUVETHOATDONGRow(string ID) : base(ID, "TLUUVETHOATDONG") {}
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

		/// <summary>
		/// NGAY, GIOMAYCHU and GIOCLIENT are three separate DateTime columns, each read through
		/// ConvertTo.Date. A setter passes the full DateTime, time of day included, to the indexer.
		/// </summary>
		public System.DateTime NGAY
		{
			get { return ElleTix.Utils.ConvertTo.Date(this["NGAY"]); }
			set { this["NGAY"] = (object) value; }
		}

		public string DONHANGID
		{
			get { return ElleTix.Utils.ConvertTo.String(this["DONHANGID"]); }
			set { this["DONHANGID"] = (object) value; }
		}

		public string DCUAHANGID
		{
			get { return ElleTix.Utils.ConvertTo.String(this["DCUAHANGID"]); }
			set { this["DCUAHANGID"] = (object) value; }
		}

		public System.DateTime GIOMAYCHU
		{
			get { return ElleTix.Utils.ConvertTo.Date(this["GIOMAYCHU"]); }
			set { this["GIOMAYCHU"] = (object) value; }
		}

		public string TENHANG
		{
			get { return ElleTix.Utils.ConvertTo.String(this["TENHANG"]); }
			set { this["TENHANG"] = (object) value; }
		}

		/// <summary>
		/// THANHTIEN, DONGIA and SOLUONG are each set on their own, and no property in this class
		/// derives one of them from another.
		/// </summary>
		public decimal THANHTIEN
		{
			get { return ElleTix.Utils.ConvertTo.Decimal(this["THANHTIEN"]); }
			set { this["THANHTIEN"] = (object) value; }
		}

		public decimal DONGIA
		{
			get { return ElleTix.Utils.ConvertTo.Decimal(this["DONGIA"]); }
			set { this["DONGIA"] = (object) value; }
		}

		public decimal SOLUONG
		{
			get { return ElleTix.Utils.ConvertTo.Decimal(this["SOLUONG"]); }
			set { this["SOLUONG"] = (object) value; }
		}

		public string CHUCNANG
		{
			get { return ElleTix.Utils.ConvertTo.String(this["CHUCNANG"]); }
			set { this["CHUCNANG"] = (object) value; }
		}

		public string BAN
		{
			get { return ElleTix.Utils.ConvertTo.String(this["BAN"]); }
			set { this["BAN"] = (object) value; }
		}

		/// <summary>
		/// PHANLOAI is the only int column besides STATUS and goes through ConvertTo.Int.
		/// </summary>
		public int PHANLOAI
		{
			get { return ElleTix.Utils.ConvertTo.Int(this["PHANLOAI"]); }
			set { this["PHANLOAI"] = (object) value; }
		}

		public string THIETBI
		{
			get { return ElleTix.Utils.ConvertTo.String(this["THIETBI"]); }
			set { this["THIETBI"] = (object) value; }
		}

		public string TAIKHOAN
		{
			get { return ElleTix.Utils.ConvertTo.String(this["TAIKHOAN"]); }
			set { this["TAIKHOAN"] = (object) value; }
		}

		public System.DateTime GIOCLIENT
		{
			get { return ElleTix.Utils.ConvertTo.Date(this["GIOCLIENT"]); }
			set { this["GIOCLIENT"] = (object) value; }
		}
	}
}
