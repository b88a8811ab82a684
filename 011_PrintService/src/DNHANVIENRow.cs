#pragma warning disable 1591

namespace PrintService
{
	
	/// <summary>
	/// Provides row-level access to DataRows in the DNHANVIEN table
	/// </summary>
	public class DNHANVIENRow : ElleTix.Db.BaseRow<DNHANVIENInfo>
	{
		/// <summary>
		/// Create a new row from an existing DataRow
		/// </summary>
		public DNHANVIENRow (System.Data.DataRow r)
			: base (r, "DNHANVIEN")
		{
		}
		
		/// <summary>
		/// Create a new row
		/// </summary>
		public DNHANVIENRow()
			: base("DNHANVIEN")
		{
		}
		
		/// <summary>
		/// Create a new row
		/// </summary>
		public DNHANVIENRow(string ID)
			: base(ID, "DNHANVIEN")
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
				return ElleTix.Utils.ConvertTo.String(base["DCUAHANGID"]);
			}
			
			set
			{
				base["DCUAHANGID"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>NGAYVAOLAM</strong> column.
		/// </summary>
		public System.DateTime NGAYVAOLAM
		{
			get
			{
				// NGAYVAOLAM is a non-nullable DateTime read through ConvertTo.Date.
				return ElleTix.Utils.ConvertTo.Date(base["NGAYVAOLAM"]);
			}
			
			set
			{
				base["NGAYVAOLAM"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>EMAIL</strong> column.
		/// </summary>
		public string EMAIL
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["EMAIL"]);
			}
			
			set
			{
				base["EMAIL"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>MACHAMCONG</strong> column.
		/// </summary>
		public decimal MACHAMCONG
		{
			get
			{
				// MACHAMCONG is typed as decimal, not string, so any leading zeros in a value are
				// not kept by this property.
				return ElleTix.Utils.ConvertTo.Decimal(base["MACHAMCONG"]);
			}
			
			set
			{
				base["MACHAMCONG"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>DTONGIAOID</strong> column.
		/// </summary>
		public string DTONGIAOID
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["DTONGIAOID"]);
			}
			
			set
			{
				base["DTONGIAOID"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>TAMTRU</strong> column.
		/// </summary>
		public string TAMTRU
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["TAMTRU"]);
			}
			
			set
			{
				base["TAMTRU"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>THUONGTRU</strong> column.
		/// </summary>
		public string THUONGTRU
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["THUONGTRU"]);
			}
			
			set
			{
				base["THUONGTRU"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>DLOAIHOPDONGID</strong> column.
		/// </summary>
		public string DLOAIHOPDONGID
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["DLOAIHOPDONGID"]);
			}
			
			set
			{
				base["DLOAIHOPDONGID"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>DDANTOCID</strong> column.
		/// </summary>
		public string DDANTOCID
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["DDANTOCID"]);
			}
			
			set
			{
				base["DDANTOCID"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>DCHUCDANHID</strong> column.
		/// </summary>
		public string DCHUCDANHID
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["DCHUCDANHID"]);
			}
			
			set
			{
				base["DCHUCDANHID"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>MATHE</strong> column.
		/// </summary>
		public string MATHE
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["MATHE"]);
			}
			
			set
			{
				base["MATHE"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>DGIOITINHID</strong> column.
		/// </summary>
		public string DGIOITINHID
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["DGIOITINHID"]);
			}
			
			set
			{
				base["DGIOITINHID"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>CODE</strong> column.
		/// </summary>
		public string CODE
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["CODE"]);
			}
			
			set
			{
				base["CODE"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>DPHONGBANID</strong> column.
		/// </summary>
		public string DPHONGBANID
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["DPHONGBANID"]);
			}
			
			set
			{
				base["DPHONGBANID"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>NGAYCAP</strong> column.
		/// </summary>
		public System.DateTime NGAYCAP
		{
			get
			{
				// NGAYCAP is a non-nullable DateTime read through ConvertTo.Date, like NGAYVAOLAM.
				return ElleTix.Utils.ConvertTo.Date(base["NGAYCAP"]);
			}
			
			set
			{
				base["NGAYCAP"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>DIENTHOAILIENLAC</strong> column.
		/// </summary>
		public string DIENTHOAILIENLAC
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["DIENTHOAILIENLAC"]);
			}
			
			set
			{
				base["DIENTHOAILIENLAC"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>NOISINH</strong> column.
		/// </summary>
		public string NOISINH
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["NOISINH"]);
			}
			
			set
			{
				base["NOISINH"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>NGUYENQUAN</strong> column.
		/// </summary>
		public string NGUYENQUAN
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["NGUYENQUAN"]);
			}
			
			set
			{
				base["NGUYENQUAN"] = value;
			}
		}

		/// <summary>
		/// Get or set the value of the DE<strong>SOCMND</strong> column.
		/// </summary>
		public string SOCMND
		{
			get
			{
				// SOCMND is kept as a string, so its digits are stored as text.
				return ElleTix.Utils.ConvertTo.String(base["SOCMND"]);
			}
			
			set
			{
				base["SOCMND"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>NOICAP</strong> column.
		/// </summary>
		public string NOICAP
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["NOICAP"]);
			}
			
			set
			{
				base["NOICAP"] = value;
			}
		}

		/// <summary>
		/// Get or set the value of the DE<strong>VANTAY8</strong> column.
		/// </summary>
		public byte[] VANTAY8
		{
			get
			{
				// VANTAY8 is returned as a byte array through ConvertTo.Array. The bytes are not
				// interpreted here.
				return ElleTix.Utils.ConvertTo.Array(base["VANTAY8"]);
			}
			
			set
			{
				// The byte array is stored as given. Changes made to the array after setting may
				// show through, depending on whether the base indexer copies it.
				base["VANTAY8"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>VANTAY9</strong> column.
		/// </summary>
		public byte[] VANTAY9
		{
			get
			{
				return ElleTix.Utils.ConvertTo.Array(base["VANTAY9"]);
			}
			
			set
			{
				base["VANTAY9"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>DIACHILIENLAC</strong> column.
		/// </summary>
		public string DIACHILIENLAC
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["DIACHILIENLAC"]);
			}
			
			set
			{
				base["DIACHILIENLAC"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>VANTAY6</strong> column.
		/// </summary>
		public byte[] VANTAY6
		{
			get
			{
				return ElleTix.Utils.ConvertTo.Array(base["VANTAY6"]);
			}
			
			set
			{
				base["VANTAY6"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>VANTAY7</strong> column.
		/// </summary>
		public byte[] VANTAY7
		{
			get
			{
				return ElleTix.Utils.ConvertTo.Array(base["VANTAY7"]);
			}
			
			set
			{
				base["VANTAY7"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>VANTAY5</strong> column.
		/// </summary>
		public byte[] VANTAY5
		{
			get
			{
				return ElleTix.Utils.ConvertTo.Array(base["VANTAY5"]);
			}
			
			set
			{
				base["VANTAY5"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>VANTAY2</strong> column.
		/// </summary>
		public byte[] VANTAY2
		{
			get
			{
				return ElleTix.Utils.ConvertTo.Array(base["VANTAY2"]);
			}
			
			set
			{
				base["VANTAY2"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>VANTAY3</strong> column.
		/// </summary>
		public byte[] VANTAY3
		{
			get
			{
				return ElleTix.Utils.ConvertTo.Array(base["VANTAY3"]);
			}
			
			set
			{
				base["VANTAY3"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>VANTAY4</strong> column.
		/// </summary>
		public byte[] VANTAY4
		{
			get
			{
				return ElleTix.Utils.ConvertTo.Array(base["VANTAY4"]);
			}
			
			set
			{
				base["VANTAY4"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>VANTAY1</strong> column.
		/// </summary>
		public byte[] VANTAY1
		{
			get
			{
				// VANTAY1 through VANTAY9 are nine separate byte-array columns, each reached by
				// its own literal key. They are declared out of numeric order, so check the key,
				// not the position.
				return ElleTix.Utils.ConvertTo.Array(base["VANTAY1"]);
			}
			
			set
			{
				base["VANTAY1"] = value;
			}
		}
	}
}
