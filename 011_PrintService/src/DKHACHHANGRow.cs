#pragma warning disable 1591

namespace PrintService
{
	
	/// <summary>
	/// Provides row-level access to DataRows in the DKHACHHANG table
	/// </summary>
	public class DKHACHHANGRow : ElleTix.Db.BaseRow<DKHACHHANGInfo>
	{
		/// <summary>
		/// Create a new row from an existing DataRow
		/// </summary>
		public DKHACHHANGRow (System.Data.DataRow r)
			: base (r, "DKHACHHANG")
		{
		}
		
		/// <summary>
		/// Create a new row
		/// </summary>
		public DKHACHHANGRow()
			: base("DKHACHHANG")
		{
		}
		
		/// <summary>
		/// Create a new row
		/// </summary>
		public DKHACHHANGRow(string ID)
			: base(ID, "DKHACHHANG")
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
		/// Get or set the value of the DE<strong>DNHOMKHACHHANGID</strong> column.
		/// </summary>
		public string DNHOMKHACHHANGID
		{
			get
			{
				// DNHOMKHACHHANGID is a string in the same form as DNHOMKHACHHANGRow.ID.
				return ElleTix.Utils.ConvertTo.String(base["DNHOMKHACHHANGID"]);
			}
			
			set
			{
				base["DNHOMKHACHHANGID"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>THETRATRUOC</strong> column.
		/// </summary>
		public decimal THETRATRUOC
		{
			get
			{
				// THETRATRUOC is read as a decimal through ConvertTo.Decimal.
				return ElleTix.Utils.ConvertTo.Decimal(base["THETRATRUOC"]);
			}
			
			set
			{
				base["THETRATRUOC"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>KHONGTHEODOICONGNO</strong> column.
		/// </summary>
		public int KHONGTHEODOICONGNO
		{
			get
			{
				// KHONGTHEODOICONGNO is an int flag, with the same column name and type as in
				// DNHACUNGCAPRow.
				return ElleTix.Utils.ConvertTo.Int(base["KHONGTHEODOICONGNO"]);
			}
			
			set
			{
				base["KHONGTHEODOICONGNO"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>DNHACUNGCAPID</strong> column.
		/// </summary>
		public string DNHACUNGCAPID
		{
			get
			{
				// DNHACUNGCAPID is a string in the same form as DNHACUNGCAPRow.ID.
				return ElleTix.Utils.ConvertTo.String(base["DNHACUNGCAPID"]);
			}
			
			set
			{
				base["DNHACUNGCAPID"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>DGIAMATHANGID</strong> column.
		/// </summary>
		public string DGIAMATHANGID
		{
			get
			{
				// DGIAMATHANGID is a string in the same form as DGIAMATHANGRow.ID.
				return ElleTix.Utils.ConvertTo.String(base["DGIAMATHANGID"]);
			}
			
			set
			{
				base["DGIAMATHANGID"] = value;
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
		/// Get or set the value of the DE<strong>CONGNO</strong> column.
		/// </summary>
		public decimal CONGNO
		{
			get
			{
				// CONGNO is a decimal, with the same name and type as in DNHACUNGCAPRow.
				return ElleTix.Utils.ConvertTo.Decimal(base["CONGNO"]);
			}
			
			set
			{
				base["CONGNO"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>DIEMBANDAU</strong> column.
		/// </summary>
		public decimal DIEMBANDAU
		{
			get
			{
				// DIEMBANDAU and DIEM are separate decimal columns. This row does not compute
				// either one from the other.
				return ElleTix.Utils.ConvertTo.Decimal(base["DIEMBANDAU"]);
			}
			
			set
			{
				base["DIEMBANDAU"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>DIEM</strong> column.
		/// </summary>
		public decimal DIEM
		{
			get
			{
				// DIEM is read as a decimal through ConvertTo.Decimal.
				return ElleTix.Utils.ConvertTo.Decimal(base["DIEM"]);
			}
			
			set
			{
				base["DIEM"] = value;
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
		/// Get or set the value of the DE<strong>DIACHI</strong> column.
		/// </summary>
		public string DIACHI
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["DIACHI"]);
			}
			
			set
			{
				base["DIACHI"] = value;
			}
		}
		
		/// <summary>
		/// Get or set the value of the DE<strong>DIENTHOAI</strong> column.
		/// </summary>
		public string DIENTHOAI
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["DIENTHOAI"]);
			}
			
			set
			{
				base["DIENTHOAI"] = value;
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
		/// Get or set the value of the DE<strong>MASOTHUE</strong> column.
		/// </summary>
		public string MASOTHUE
		{
			get
			{
				return ElleTix.Utils.ConvertTo.String(base["MASOTHUE"]);
			}
			
			set
			{
				base["MASOTHUE"] = value;
			}
		}

        /// <summary>
        /// Get or set the value of the DE<strong>DNHANVIENID</strong> column.
        /// </summary>
        public string DNHANVIENID
        {
            get
            {
                return ElleTix.Utils.ConvertTo.String(base["DNHANVIENID"]);
            }

            set
            {
                base["DNHANVIENID"] = value;
            }
        }

        /// <summary>
        /// Get or set the value of the DE<strong>NGAYSINH</strong> column.
        /// </summary>
        public System.DateTime NGAYSINH
        {
            get
            {
                // NGAYSINH is a System.DateTime, not a nullable one, so ConvertTo.Date decides
                // what an unset cell reads back as.
                return ElleTix.Utils.ConvertTo.Date(base["NGAYSINH"]);
            }

            set
            {
                // The DateTime is stored as given, and no time part is stripped here.
                base["NGAYSINH"] = value;
            }
        }

        /// <summary>
        /// Get or set the value of the DE<strong>DTINHTHANHID</strong> column.
        /// </summary>
        public string DTINHTHANHID
        {
            get
            {
                // DTINHTHANHID is held as a string key.
                return ElleTix.Utils.ConvertTo.String(base["DTINHTHANHID"]);
            }

            set
            {
                base["DTINHTHANHID"] = value;
            }
        }

        /// <summary>
        /// Get or set the value of the DE<strong>FACEBOOK</strong> column.
        /// </summary>
        public string FACEBOOK
        {
            get
            {
                return ElleTix.Utils.ConvertTo.String(base["FACEBOOK"]);
            }

            set
            {
                base["FACEBOOK"] = value;
            }
        }

    }
}
