#pragma warning disable 1591

namespace PrintService {
    
    
    /// <summary>
    /// Row wrapper for the DDOTKHUYENMAI table. The text given to every base constructor below is
    /// the class name without its Row suffix, but it is a separate literal, so renaming the class
    /// does not change it.
    /// </summary>
    public class DDOTKHUYENMAIRow : ElleTix.Db.BaseRow<DDOTKHUYENMAIInfo> {
        /// <summary>
        /// Wraps an existing System.Data.DataRow. A bare null argument does not compile, because
        /// null converts equally well to DataRow and to string, so the call is ambiguous with the
        /// ID overload. Casting the null to one of those types picks the overload.
        /// </summary>
        public DDOTKHUYENMAIRow(System.Data.DataRow r) : 
                base(r, "DDOTKHUYENMAI") {
        }
        
        /// <summary>
        /// Hands only the table name to the base class. Column values are then filled through the
        /// property setters.
        /// </summary>
        public DDOTKHUYENMAIRow() : 
                base("DDOTKHUYENMAI") {
        }
        
        /// <summary>
        /// Inside the base call, ID names this parameter, not the ID property, since this cannot be
        /// referenced in a constructor initializer. The string goes to the base together with the
        /// table name.
        /// </summary>
        public DDOTKHUYENMAIRow(string ID) : 
                base(ID, "DDOTKHUYENMAI") {
        }
        
        public string ID {
            get {
                // Read through ConvertTo.String. All eleven classes here expose the same "ID",
                // "STATUS" and "NOTE" keys with the same property types, so code handling any of
                // these rows can use those three names.
                return ElleTix.Utils.ConvertTo.String(this["ID"]);
            }
            set {
                // The setter passes the value to the indexer as written, with no conversion. The
                // getter applies ConvertTo only on the way out, so the two directions are not
                // symmetric in this class.
                this["ID"] = value;
            }
        }
        
        public int STATUS {
            get {
                // Read through ConvertTo.Int. No range is placed on STATUS here, so any int
                // written is handed to the indexer unchanged.
                return ElleTix.Utils.ConvertTo.Int(this["STATUS"]);
            }
            set {
                this["STATUS"] = value;
            }
        }
        
        public string NOTE {
            get {
                return ElleTix.Utils.ConvertTo.String(this["NOTE"]);
            }
            set {
                this["NOTE"] = value;
            }
        }
        
        public string NAME {
            get {
                return ElleTix.Utils.ConvertTo.String(this["NAME"]);
            }
            set {
                this["NAME"] = value;
            }
        }
        
        /// <summary>
        /// Áp dụng cho toàn bộ chi nhánh hay cửa hàng nào
        /// </summary>
        public int APDUNGCUAHANG {
            get {
                // Read through ConvertTo.Int. The meaning of each number is not defined or checked
                // in this class.
                return ElleTix.Utils.ConvertTo.Int(this["APDUNGCUAHANG"]);
            }
            set {
                this["APDUNGCUAHANG"] = value;
            }
        }
        
        /// <summary>
        /// Từ ngày khuyến mại
        /// </summary>
        public System.DateTime TUNGAY {
            get {
                // TUNGAY and DENNGAY are both read through ConvertTo.Date and set independently.
                // Nothing here checks that TUNGAY is not after DENNGAY, so an inverted pair
                // written through these setters reaches the indexer as is.
                return ElleTix.Utils.ConvertTo.Date(this["TUNGAY"]);
            }
            set {
                this["TUNGAY"] = value;
            }
        }
        
        /// <summary>
        /// Đến ngày khuyến mại
        /// </summary>
        public System.DateTime DENNGAY {
            get {
                return ElleTix.Utils.ConvertTo.Date(this["DENNGAY"]);
            }
            set {
                this["DENNGAY"] = value;
            }
        }
        
        /// <summary>
        /// Tạm ngừng áp dụng KM này
        /// </summary>
        public int NGUNGAPDUNG {
            get {
                // An int, not a bool. Whatever integer the caller writes is passed on, with no
                // narrowing to 0 or 1 in this class.
                return ElleTix.Utils.ConvertTo.Int(this["NGUNGAPDUNG"]);
            }
            set {
                this["NGUNGAPDUNG"] = value;
            }
        }
        
        /// <summary>
        /// Khuyến mại theo phần trăm
        /// </summary>
        public decimal TILEGIAMGIATIENGIO {
            get {
                // TILEGIAMGIATIENGIO, TILEGIAMGIA, TILEGIAMGIATONG and TILEGIAMGIAGIODAU are four
                // separate decimal columns. Each setter writes only its own key, so changing one
                // leaves the other three as they were.
                return ElleTix.Utils.ConvertTo.Decimal(this["TILEGIAMGIATIENGIO"]);
            }
            set {
                this["TILEGIAMGIATIENGIO"] = value;
            }
        }
        
        public decimal TILEGIAMGIA {
            get {
                return ElleTix.Utils.ConvertTo.Decimal(this["TILEGIAMGIA"]);
            }
            set {
                this["TILEGIAMGIA"] = value;
            }
        }
        
        public int KHUYENMAIGIOHAT {
            get {
                // Read through ConvertTo.Int, with no set of allowed values enforced here.
                return ElleTix.Utils.ConvertTo.Int(this["KHUYENMAIGIOHAT"]);
            }
            set {
                this["KHUYENMAIGIOHAT"] = value;
            }
        }
        
        public decimal TILEGIAMGIATONG {
            get {
                return ElleTix.Utils.ConvertTo.Decimal(this["TILEGIAMGIATONG"]);
            }
            set {
                this["TILEGIAMGIATONG"] = value;
            }
        }
        
        public System.DateTime TUGIO {
            get {
                // In this class TUGIO and DENGIO are DateTime values read with ConvertTo.Date.
                // DBANGGIACHITIETRow has int properties with the same names, and no implicit
                // conversion exists between DateTime and int, so copying between them needs
                // explicit code.
                return ElleTix.Utils.ConvertTo.Date(this["TUGIO"]);
            }
            set {
                this["TUGIO"] = value;
            }
        }
        
        public System.DateTime DENGIO {
            get {
                // DENGIO is not compared with TUGIO here. Each setter accepts its value regardless
                // of the other.
                return ElleTix.Utils.ConvertTo.Date(this["DENGIO"]);
            }
            set {
                this["DENGIO"] = value;
            }
        }
        
        public decimal TILEGIAMGIAGIODAU {
            get {
                return ElleTix.Utils.ConvertTo.Decimal(this["TILEGIAMGIAGIODAU"]);
            }
            set {
                this["TILEGIAMGIAGIODAU"] = value;
            }
        }
        
        /// <summary>
        /// Loại khuyến mại
        /// </summary>
        public string DLOAIHINHKHUYENMAIID {
            get {
                // A string in the same form as the ID keys, written and read without any lookup. A
                // value that matches no other row is still accepted.
                return ElleTix.Utils.ConvertTo.String(this["DLOAIHINHKHUYENMAIID"]);
            }
            set {
                this["DLOAIHINHKHUYENMAIID"] = value;
            }
        }
    }
    
    /// <summary>
    /// Row wrapper for the TDONHANGGIO table. Unlike DDOTKHUYENMAIRow it has no NAME column. It
    /// carries the string keys TDONHANGID, DBANGGIAID and DBANID next to int and decimal columns.
    /// </summary>
    public class TDONHANGGIORow : ElleTix.Db.BaseRow<TDONHANGGIOInfo> {
        /// <summary>
        /// Wraps an existing DataRow. As with every class here, a bare null is ambiguous between
        /// this overload and the string one.
        /// </summary>
        public TDONHANGGIORow(System.Data.DataRow r) : 
                base(r, "TDONHANGGIO") {
        }
        
        public TDONHANGGIORow() : 
                base("TDONHANGGIO") {
        }
        
        /// <summary>
        /// Inside the base call, ID is the constructor parameter, not the property.
        /// </summary>
        public TDONHANGGIORow(string ID) : 
                base(ID, "TDONHANGGIO") {
        }
        
        public string ID {
            get {
                return ElleTix.Utils.ConvertTo.String(this["ID"]);
            }
            set {
                this["ID"] = value;
            }
        }
        
        public int STATUS {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["STATUS"]);
            }
            set {
                this["STATUS"] = value;
            }
        }
        
        public string NOTE {
            get {
                return ElleTix.Utils.ConvertTo.String(this["NOTE"]);
            }
            set {
                this["NOTE"] = value;
            }
        }
        
        /// <summary>
        /// id đơn hàng chính
        /// </summary>
        public string TDONHANGID {
            get {
                // Has the same name and string type as TINCHEBIENRow.TDONHANGID. Rows of the two
                // tables that share a value match by ordinary string comparison, which is
                // case-sensitive by default.
                return ElleTix.Utils.ConvertTo.String(this["TDONHANGID"]);
            }
            set {
                this["TDONHANGID"] = value;
            }
        }
        
        /// <summary>
        /// Số phút khuyến mãi theo cấu hình
        /// </summary>
        public int PHUTKHUYENMAI {
            get {
                // An int read through ConvertTo.Int, so whole minutes only can be set through this
                // property.
                return ElleTix.Utils.ConvertTo.Int(this["PHUTKHUYENMAI"]);
            }
            set {
                this["PHUTKHUYENMAI"] = value;
            }
        }
        
        public decimal TIENMOBAN {
            get {
                return ElleTix.Utils.ConvertTo.Decimal(this["TIENMOBAN"]);
            }
            set {
                this["TIENMOBAN"] = value;
            }
        }
        
        public int GIUONGTHEM {
            // GIUONGTHEM, TREEMTHEM and NGUOILONTHEM are ints. A fractional value must be cast
            // before it can be assigned, and casting a decimal to int truncates toward zero, so
            // 1.9m becomes 1.
            get {
                return ElleTix.Utils.ConvertTo.Int(this["GIUONGTHEM"]);
            }
            set {
                this["GIUONGTHEM"] = value;
            }
        }
        
        public int TREEMTHEM {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["TREEMTHEM"]);
            }
            set {
                this["TREEMTHEM"] = value;
            }
        }
        
        public int NGUOILONTHEM {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["NGUOILONTHEM"]);
            }
            set {
                this["NGUOILONTHEM"] = value;
            }
        }
        
        public int THOATHUANTHEONGAY {
            // An int column beside the decimal GIATHOATHUAN. The two are set independently, and
            // this class does not tie one to the other.
            get {
                return ElleTix.Utils.ConvertTo.Int(this["THOATHUANTHEONGAY"]);
            }
            set {
                this["THOATHUANTHEONGAY"] = value;
            }
        }
        
        public decimal GIATHOATHUAN {
            get {
                return ElleTix.Utils.ConvertTo.Decimal(this["GIATHOATHUAN"]);
            }
            set {
                this["GIATHOATHUAN"] = value;
            }
        }
        
        public decimal TILEKHUYENMAIPHUTDAU {
            // Decimal, read through ConvertTo.Decimal, with no range check in this class.
            get {
                return ElleTix.Utils.ConvertTo.Decimal(this["TILEKHUYENMAIPHUTDAU"]);
            }
            set {
                this["TILEKHUYENMAIPHUTDAU"] = value;
            }
        }
        
        public decimal GIOHATCOMBO {
            // Read as a decimal, although several other count-like columns in this class are ints.
            get {
                return ElleTix.Utils.ConvertTo.Decimal(this["GIOHATCOMBO"]);
            }
            set {
                this["GIOHATCOMBO"] = value;
            }
        }
        
        public int CACHTINHGIA {
            get {
                // An int whose allowed values are not listed or checked here.
                return ElleTix.Utils.ConvertTo.Int(this["CACHTINHGIA"]);
            }
            set {
                this["CACHTINHGIA"] = value;
            }
        }
        
        public decimal THANHTIEN {
            get {
                // A stored column, not computed here from DONGIA or any other property. If DONGIA
                // is changed and THANHTIEN is not written, THANHTIEN keeps its earlier value.
                return ElleTix.Utils.ConvertTo.Decimal(this["THANHTIEN"]);
            }
            set {
                this["THANHTIEN"] = value;
            }
        }
        
        public string DBANGGIAID {
            get {
                // Has the same name and string type as DBANGGIARow.ID. This class does not check
                // that the value names an existing row.
                return ElleTix.Utils.ConvertTo.String(this["DBANGGIAID"]);
            }
            set {
                this["DBANGGIAID"] = value;
            }
        }
        
        /// <summary>
        /// Khóa ngọai
        /// </summary>
        public string DBANID {
            get {
                // One of three string key columns in this class. Like the others, it is written as
                // given.
                return ElleTix.Utils.ConvertTo.String(this["DBANID"]);
            }
            set {
                this["DBANID"] = value;
            }
        }
        
        /// <summary>
        /// don gia theo km
        /// </summary>
        public decimal DONGIA {
            get {
                // A decimal column set separately from THANHTIEN. Writing DONGIA = 50000 leaves
                // THANHTIEN unchanged until it is assigned too.
                return ElleTix.Utils.ConvertTo.Decimal(this["DONGIA"]);
            }
            set {
                this["DONGIA"] = value;
            }
        }
        
        public System.DateTime DENGIO {
            get {
                // DENGIO is declared before TUGIO here. Order has no effect, because each property
                // reads and writes only its own key.
                return ElleTix.Utils.ConvertTo.Date(this["DENGIO"]);
            }
            set {
                this["DENGIO"] = value;
            }
        }
        
        public System.DateTime TUGIO {
            get {
                // DateTime via ConvertTo.Date, matching DDOTKHUYENMAIRow.TUGIO and differing from
                // the int TUGIO of DBANGGIACHITIETRow.
                return ElleTix.Utils.ConvertTo.Date(this["TUGIO"]);
            }
            set {
                this["TUGIO"] = value;
            }
        }
    }
    
    /// <summary>
    /// Row wrapper for the DBANGGIA table, the widest class in this file with 23 properties. Every
    /// column apart from ID, NOTE, NAME and DCUAHANGID is an int, so no column of this table is
    /// read as decimal.
    /// </summary>
    public class DBANGGIARow : ElleTix.Db.BaseRow<DBANGGIAInfo> {
        /// <summary>
        /// Wraps an existing DataRow, passing "DBANGGIA" as the table name.
        /// </summary>
        public DBANGGIARow(System.Data.DataRow r) : 
                base(r, "DBANGGIA") {
        }
        
        public DBANGGIARow() : 
                base("DBANGGIA") {
        }
        
        /// <summary>
        /// Inside the base call, ID is the constructor parameter, not the property.
        /// </summary>
        public DBANGGIARow(string ID) : 
                base(ID, "DBANGGIA") {
        }
        
        public string ID {
            get {
                return ElleTix.Utils.ConvertTo.String(this["ID"]);
            }
            set {
                this["ID"] = value;
            }
        }
        
        public int STATUS {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["STATUS"]);
            }
            set {
                this["STATUS"] = value;
            }
        }
        
        public string NOTE {
            get {
                return ElleTix.Utils.ConvertTo.String(this["NOTE"]);
            }
            set {
                this["NOTE"] = value;
            }
        }
        
        public string NAME {
            get {
                return ElleTix.Utils.ConvertTo.String(this["NAME"]);
            }
            set {
                this["NAME"] = value;
            }
        }
        
        public string DCUAHANGID {
            // A string key in the same form as TNGUOIDUNGTHEOCUAHANGRow.DCUAHANGID. No check is
            // made that the value exists elsewhere.
            get {
                return ElleTix.Utils.ConvertTo.String(this["DCUAHANGID"]);
            }
            set {
                this["DCUAHANGID"] = value;
            }
        }
        
        public int LOAIBANGGIA {
            get {
                // An int with no set of allowed values checked in this class.
                return ElleTix.Utils.ConvertTo.Int(this["LOAIBANGGIA"]);
            }
            set {
                this["LOAIBANGGIA"] = value;
            }
        }
        
        public int COCUOITUAN {
            get {
                // COCUOITUAN, CONGAYLE, COBANGGIAGIO, COBANGGIADEM and COBANGGIANGAY are separate
                // int columns. Setting one does not clear or change the others, so several can be
                // nonzero at once as far as this class is concerned.
                return ElleTix.Utils.ConvertTo.Int(this["COCUOITUAN"]);
            }
            set {
                this["COCUOITUAN"] = value;
            }
        }
        
        public int CONGAYLE {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["CONGAYLE"]);
            }
            set {
                this["CONGAYLE"] = value;
            }
        }
        
        public int COBANGGIAGIO {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["COBANGGIAGIO"]);
            }
            set {
                this["COBANGGIAGIO"] = value;
            }
        }
        
        public int COBANGGIADEM {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["COBANGGIADEM"]);
            }
            set {
                this["COBANGGIADEM"] = value;
            }
        }
        
        public int COBANGGIANGAY {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["COBANGGIANGAY"]);
            }
            set {
                this["COBANGGIANGAY"] = value;
            }
        }
        
        public int GIOCHECKOUTNGAY {
            get {
                // GIOCHECKOUTNGAY and GIOCHECKOUTDEM are plain ints, not the DateTime used by
                // DDOTKHUYENMAIRow.TUGIO. The unit is whatever callers write, since no conversion
                // happens in this class.
                return ElleTix.Utils.ConvertTo.Int(this["GIOCHECKOUTNGAY"]);
            }
            set {
                this["GIOCHECKOUTNGAY"] = value;
            }
        }
        
        public int GIOCHECKOUTDEM {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["GIOCHECKOUTDEM"]);
            }
            set {
                this["GIOCHECKOUTDEM"] = value;
            }
        }
        
        /// <summary>
        /// Nếu chọn tính giá bằng bảng phụ thu, thì bỏ qua giờ bắt đầu tính đêm và bắt đầu tính đêm nếu giá tiền đêm &gt; giá tiền đêm thì
        /// tính theo bảng phụ thu, ngược lại thì lấy nguyên giá tiền đêm ban đêm
        /// </summary>
        public int TINHPHUTHUTHEOBANGPHUTHU {
            get {
                // Read through ConvertTo.Int. The behaviour described above is carried out by
                // whichever code reads this value, not by the property itself.
                return ElleTix.Utils.ConvertTo.Int(this["TINHPHUTHUTHEOBANGPHUTHU"]);
            }
            set {
                this["TINHPHUTHUTHEOBANGPHUTHU"] = value;
            }
        }
        
        /// <summary>
        /// Từ khóang thời gian này sẽ được tính là giá tiền đêm
        /// Ví dụ: từ 22h đến 6h sáng
        /// </summary>
        public int GIOBATDAUTINHDEM {
            get {
                // An int, not a DateTime. The example range in the summary is not checked or
                // enforced by this accessor.
                return ElleTix.Utils.ConvertTo.Int(this["GIOBATDAUTINHDEM"]);
            }
            set {
                this["GIOBATDAUTINHDEM"] = value;
            }
        }
        
        /// <summary>
        /// Giờ bắt buộc phải tính thành giá tiền đêm, nếu checkin trước giờ này
        /// Vd: 12h đêm
        /// </summary>
        public int BATBUOCTINHDEMTU {
            get {
                // BATBUOCTINHDEMTU and BATBUOCTINHDEMDEN are separate int columns. Nothing here
                // requires one to be less than the other.
                return ElleTix.Utils.ConvertTo.Int(this["BATBUOCTINHDEMTU"]);
            }
            set {
                this["BATBUOCTINHDEMTU"] = value;
            }
        }
        
        /// <summary>
        /// Giờ kết thúc bắt buộc tính giá tiền đêm, nếu checkout sau giờ này
        /// Vd: 12h đêm
        /// </summary>
        public int BATBUOCTINHDEMDEN {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["BATBUOCTINHDEMDEN"]);
            }
            set {
                this["BATBUOCTINHDEMDEN"] = value;
            }
        }
        
        public int THEMMOTNGUOILONTINHTHEM {
            get {
                // THEMMOTNGUOILONTINHTHEM, THEMMOTTREEMTINHTHEM and KETHEMGIUONGTINHTHEM are ints,
                // while the columns of DBANGGIANGAYDEMRow are decimals. Assigning a decimal here
                // needs an explicit cast, which truncates toward zero.
                return ElleTix.Utils.ConvertTo.Int(this["THEMMOTNGUOILONTINHTHEM"]);
            }
            set {
                this["THEMMOTNGUOILONTINHTHEM"] = value;
            }
        }
        
        public int THEMMOTTREEMTINHTHEM {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["THEMMOTTREEMTINHTHEM"]);
            }
            set {
                this["THEMMOTTREEMTINHTHEM"] = value;
            }
        }
        
        /// <summary>
        /// KHi kê thêm một giường sẽ tính thêm giá tiền này
        /// </summary>
        public int KETHEMGIUONGTINHTHEM {
            get {
                // An int read through ConvertTo.Int, with no lower bound checked.
                return ElleTix.Utils.ConvertTo.Int(this["KETHEMGIUONGTINHTHEM"]);
            }
            set {
                this["KETHEMGIUONGTINHTHEM"] = value;
            }
        }
        
        /// <summary>
        /// Số phút làm tròn khi tính giá tiền giờ
        /// </summary>
        public int SOPHUTLAMTRONGIAGIO {
            get {
                // SOPHUTLAMTRONGIAGIO, SOPHUTLAMTRONGIADEM and SOPHUTLAMTRONGIANGAY are three
                // independent int columns. A zero is passed through like any other value.
                return ElleTix.Utils.ConvertTo.Int(this["SOPHUTLAMTRONGIAGIO"]);
            }
            set {
                this["SOPHUTLAMTRONGIAGIO"] = value;
            }
        }
        
        public int SOPHUTLAMTRONGIADEM {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["SOPHUTLAMTRONGIADEM"]);
            }
            set {
                this["SOPHUTLAMTRONGIADEM"] = value;
            }
        }
        
        public int SOPHUTLAMTRONGIANGAY {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["SOPHUTLAMTRONGIANGAY"]);
            }
            set {
                this["SOPHUTLAMTRONGIANGAY"] = value;
            }
        }
    }
    
    /// <summary>
    /// Row wrapper for the TINCHEBIEN table. It joins the string keys TDONHANGID, DDONVITINHID and
    /// DMATHANGID with the decimal columns THANHTIEN, TILEGIAMGIA, DONGIA and SOLUONG and a TENHANG
    /// string.
    /// </summary>
    public class TINCHEBIENRow : ElleTix.Db.BaseRow<TINCHEBIENInfo> {
        /// <summary>
        /// Wraps an existing DataRow. A bare null is ambiguous with the string overload.
        /// </summary>
        public TINCHEBIENRow(System.Data.DataRow r) : 
                base(r, "TINCHEBIEN") {
        }
        
        public TINCHEBIENRow() : 
                base("TINCHEBIEN") {
        }
        
        /// <summary>
        /// Inside the base call, ID is the constructor parameter, not the property.
        /// </summary>
        public TINCHEBIENRow(string ID) : 
                base(ID, "TINCHEBIEN") {
        }
        
        public string ID {
            get {
                return ElleTix.Utils.ConvertTo.String(this["ID"]);
            }
            set {
                this["ID"] = value;
            }
        }
        
        public int STATUS {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["STATUS"]);
            }
            set {
                this["STATUS"] = value;
            }
        }
        
        public string NOTE {
            get {
                return ElleTix.Utils.ConvertTo.String(this["NOTE"]);
            }
            set {
                this["NOTE"] = value;
            }
        }
        
        public string TDONHANGID {
            get {
                return ElleTix.Utils.ConvertTo.String(this["TDONHANGID"]);
            }
            set {
                this["TDONHANGID"] = value;
            }
        }
        
        public string KICHTHUOC {
            // KICHTHUOC is a string column, so any text is accepted.
            get {
                return ElleTix.Utils.ConvertTo.String(this["KICHTHUOC"]);
            }
            set {
                this["KICHTHUOC"] = value;
            }
        }
        
        public string DDONVITINHID {
            get {
                return ElleTix.Utils.ConvertTo.String(this["DDONVITINHID"]);
            }
            set {
                this["DDONVITINHID"] = value;
            }
        }
        
        public decimal THANHTIEN {
            get {
                // A stored column, not derived here. After SOLUONG = 2 and DONGIA = 15000 are set,
                // THANHTIEN still returns its last written value, not 30000, until it is assigned.
                return ElleTix.Utils.ConvertTo.Decimal(this["THANHTIEN"]);
            }
            set {
                this["THANHTIEN"] = value;
            }
        }
        
        public decimal TILEGIAMGIA {
            get {
                // Decimal with no range check. The class does not apply it to DONGIA or THANHTIEN.
                return ElleTix.Utils.ConvertTo.Decimal(this["TILEGIAMGIA"]);
            }
            set {
                this["TILEGIAMGIA"] = value;
            }
        }
        
        public decimal DONGIA {
            get {
                return ElleTix.Utils.ConvertTo.Decimal(this["DONGIA"]);
            }
            set {
                this["DONGIA"] = value;
            }
        }
        
        public string TENHANG {
            // Kept on the row as its own string. It is not looked up from DMATHANGID, so the two
            // can differ.
            get {
                return ElleTix.Utils.ConvertTo.String(this["TENHANG"]);
            }
            set {
                this["TENHANG"] = value;
            }
        }
        
        public decimal SOLUONG {
            get {
                // Decimal, so a quantity such as 1.5 can be written, unlike the int counts of
                // TDONHANGGIORow.
                return ElleTix.Utils.ConvertTo.Decimal(this["SOLUONG"]);
            }
            set {
                this["SOLUONG"] = value;
            }
        }
        
        public string DMATHANGID {
            get {
                // A string key written as given, with no existence check here.
                return ElleTix.Utils.ConvertTo.String(this["DMATHANGID"]);
            }
            set {
                this["DMATHANGID"] = value;
            }
        }
    }
    
    /// <summary>
    /// Row wrapper for the DBANGGIANGAYDEM table. Besides the common trio, each row holds the
    /// string keys DBANGGIAID and DLOAIPHONGID and six decimal columns, and every decimal is read
    /// through ConvertTo.Decimal.
    /// </summary>
    public class DBANGGIANGAYDEMRow : ElleTix.Db.BaseRow<DBANGGIANGAYDEMInfo> {
        /// <summary>
        /// Wraps an existing DataRow under the table name "DBANGGIANGAYDEM".
        /// </summary>
        public DBANGGIANGAYDEMRow(System.Data.DataRow r) : 
                base(r, "DBANGGIANGAYDEM") {
        }
        
        public DBANGGIANGAYDEMRow() : 
                base("DBANGGIANGAYDEM") {
        }
        
        /// <summary>
        /// Inside the base call, ID is the constructor parameter, not the property.
        /// </summary>
        public DBANGGIANGAYDEMRow(string ID) : 
                base(ID, "DBANGGIANGAYDEM") {
        }
        
        public string ID {
            get {
                return ElleTix.Utils.ConvertTo.String(this["ID"]);
            }
            set {
                this["ID"] = value;
            }
        }
        
        public int STATUS {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["STATUS"]);
            }
            set {
                this["STATUS"] = value;
            }
        }
        
        public string NOTE {
            get {
                return ElleTix.Utils.ConvertTo.String(this["NOTE"]);
            }
            set {
                this["NOTE"] = value;
            }
        }
        
        public string DBANGGIAID {
            get {
                // Has the same string type as DBANGGIARow.ID. This class does not prevent two rows
                // with the same DBANGGIAID and DLOAIPHONGID pair.
                return ElleTix.Utils.ConvertTo.String(this["DBANGGIAID"]);
            }
            set {
                this["DBANGGIAID"] = value;
            }
        }
        
        public decimal GIANGAYCUOITUAN {
            get {
                // GIANGAYCUOITUAN, GIADEMCUOITUAN and GIANGAYLE are set independently of GIANGAY
                // and GIADEM. None is computed from another in this class.
                return ElleTix.Utils.ConvertTo.Decimal(this["GIANGAYCUOITUAN"]);
            }
            set {
                this["GIANGAYCUOITUAN"] = value;
            }
        }
        
        public decimal GIADEMCUOITUAN {
            get {
                return ElleTix.Utils.ConvertTo.Decimal(this["GIADEMCUOITUAN"]);
            }
            set {
                this["GIADEMCUOITUAN"] = value;
            }
        }
        
        public decimal GIANGAYLE {
            get {
                return ElleTix.Utils.ConvertTo.Decimal(this["GIANGAYLE"]);
            }
            set {
                this["GIANGAYLE"] = value;
            }
        }
        
        public string DLOAIPHONGID {
            get {
                // A string key written as given.
                return ElleTix.Utils.ConvertTo.String(this["DLOAIPHONGID"]);
            }
            set {
                this["DLOAIPHONGID"] = value;
            }
        }
        
        public decimal GIANGAY {
            get {
                return ElleTix.Utils.ConvertTo.Decimal(this["GIANGAY"]);
            }
            set {
                this["GIANGAY"] = value;
            }
        }
        
        public decimal GIADEM {
            get {
                return ElleTix.Utils.ConvertTo.Decimal(this["GIADEM"]);
            }
            set {
                this["GIADEM"] = value;
            }
        }
        
        /// <summary>
        /// sau 12h đêm giờ lẻ chưa tới 6g sáng
        /// </summary>
        public decimal GIADEMLE {
            get {
                // A separate decimal column. Reading it does not fall back to GIADEM when it is
                // unset; it returns whatever ConvertTo.Decimal yields for the stored value.
                return ElleTix.Utils.ConvertTo.Decimal(this["GIADEMLE"]);
            }
            set {
                this["GIADEMLE"] = value;
            }
        }
    }
    
    /// <summary>
    /// Row wrapper for the DBANGGIACHITIET table. Each row carries a DBANGGIAID key, int TUGIO and
    /// DENGIO, a decimal SOTIEN and an int NGAYLE.
    /// </summary>
    public class DBANGGIACHITIETRow : ElleTix.Db.BaseRow<DBANGGIACHITIETInfo> {
        /// <summary>
        /// Wraps an existing DataRow. A bare null is ambiguous with the string overload.
        /// </summary>
        public DBANGGIACHITIETRow(System.Data.DataRow r) : 
                base(r, "DBANGGIACHITIET") {
        }
        
        public DBANGGIACHITIETRow() : 
                base("DBANGGIACHITIET") {
        }
        
        /// <summary>
        /// Inside the base call, ID is the constructor parameter, not the property.
        /// </summary>
        public DBANGGIACHITIETRow(string ID) : 
                base(ID, "DBANGGIACHITIET") {
        }
        
        public string ID {
            get {
                return ElleTix.Utils.ConvertTo.String(this["ID"]);
            }
            set {
                this["ID"] = value;
            }
        }
        
        public int STATUS {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["STATUS"]);
            }
            set {
                this["STATUS"] = value;
            }
        }
        
        public string NOTE {
            get {
                return ElleTix.Utils.ConvertTo.String(this["NOTE"]);
            }
            set {
                this["NOTE"] = value;
            }
        }
        
        public string DBANGGIAID {
            get {
                return ElleTix.Utils.ConvertTo.String(this["DBANGGIAID"]);
            }
            set {
                this["DBANGGIAID"] = value;
            }
        }
        
        /// <summary>
        /// Tính từ phút nào
        /// </summary>
        public int TUGIO {
            get {
                // Unlike the DateTime TUGIO of DDOTKHUYENMAIRow and TDONHANGGIORow, this TUGIO is
                // an int read through ConvertTo.Int. Code that maps properties across these
                // classes by name must treat them as different types.
                return ElleTix.Utils.ConvertTo.Int(this["TUGIO"]);
            }
            set {
                this["TUGIO"] = value;
            }
        }
        
        /// <summary>
        /// Tính đến phút nào
        /// </summary>
        public int DENGIO {
            get {
                // No check here that DENGIO is at least TUGIO. A row with TUGIO = 60 and DENGIO =
                // 30 is written through both setters unchanged, and ranges of several rows may
                // overlap.
                return ElleTix.Utils.ConvertTo.Int(this["DENGIO"]);
            }
            set {
                this["DENGIO"] = value;
            }
        }
        
        public decimal SOTIEN {
            get {
                // Decimal read through ConvertTo.Decimal, with no sign or range check.
                return ElleTix.Utils.ConvertTo.Decimal(this["SOTIEN"]);
            }
            set {
                this["SOTIEN"] = value;
            }
        }
        
        public int NGAYLE {
            get {
                // An int, so this flag-like column accepts any integer, with no narrowing to 0 or
                // 1.
                return ElleTix.Utils.ConvertTo.Int(this["NGAYLE"]);
            }
            set {
                this["NGAYLE"] = value;
            }
        }
    }
    
    /// <summary>
    /// Row wrapper for the DBANGGIATHEOBAN table. Besides ID, STATUS and NOTE it holds only the
    /// string keys DBANID and DBANGGIAID, so each row pairs one value of each. Nothing here stops
    /// two rows from holding the same pair.
    /// </summary>
    public class DBANGGIATHEOBANRow : ElleTix.Db.BaseRow<DBANGGIATHEOBANInfo> {
        /// <summary>
        /// Wraps an existing DataRow under the table name "DBANGGIATHEOBAN".
        /// </summary>
        public DBANGGIATHEOBANRow(System.Data.DataRow r) : 
                base(r, "DBANGGIATHEOBAN") {
        }
        
        public DBANGGIATHEOBANRow() : 
                base("DBANGGIATHEOBAN") {
        }
        
        /// <summary>
        /// Inside the base call, ID is the constructor parameter, not the property.
        /// </summary>
        public DBANGGIATHEOBANRow(string ID) : 
                base(ID, "DBANGGIATHEOBAN") {
        }
        
        public string ID {
            get {
                return ElleTix.Utils.ConvertTo.String(this["ID"]);
            }
            set {
                this["ID"] = value;
            }
        }
        
        public int STATUS {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["STATUS"]);
            }
            set {
                this["STATUS"] = value;
            }
        }
        
        public string NOTE {
            get {
                return ElleTix.Utils.ConvertTo.String(this["NOTE"]);
            }
            set {
                this["NOTE"] = value;
            }
        }
        
        public string DBANID {
            get {
                // A string in the same form as TDONHANGGIORow.DBANID.
                return ElleTix.Utils.ConvertTo.String(this["DBANID"]);
            }
            set {
                this["DBANID"] = value;
            }
        }
        
        public string DBANGGIAID {
            get {
                return ElleTix.Utils.ConvertTo.String(this["DBANGGIAID"]);
            }
            set {
                this["DBANGGIAID"] = value;
            }
        }
    }
    
    /// <summary>
    /// Row wrapper for the DBANGGIATHEOKHUVUC table, shaped like DBANGGIATHEOBANRow but pairing
    /// DKHUVUCID with DBANGGIAID.
    /// </summary>
    public class DBANGGIATHEOKHUVUCRow : ElleTix.Db.BaseRow<DBANGGIATHEOKHUVUCInfo> {
        /// <summary>
        /// Wraps an existing DataRow under the table name "DBANGGIATHEOKHUVUC".
        /// </summary>
        public DBANGGIATHEOKHUVUCRow(System.Data.DataRow r) : 
                base(r, "DBANGGIATHEOKHUVUC") {
        }
        
        public DBANGGIATHEOKHUVUCRow() : 
                base("DBANGGIATHEOKHUVUC") {
        }
        
        /// <summary>
        /// Inside the base call, ID is the constructor parameter, not the property.
        /// </summary>
        public DBANGGIATHEOKHUVUCRow(string ID) : 
                base(ID, "DBANGGIATHEOKHUVUC") {
        }
        
        public string ID {
            get {
                return ElleTix.Utils.ConvertTo.String(this["ID"]);
            }
            set {
                this["ID"] = value;
            }
        }
        
        public int STATUS {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["STATUS"]);
            }
            set {
                this["STATUS"] = value;
            }
        }
        
        public string NOTE {
            get {
                return ElleTix.Utils.ConvertTo.String(this["NOTE"]);
            }
            set {
                this["NOTE"] = value;
            }
        }
        
        public string DKHUVUCID {
            get {
                // A string key written as given, with no existence check here.
                return ElleTix.Utils.ConvertTo.String(this["DKHUVUCID"]);
            }
            set {
                this["DKHUVUCID"] = value;
            }
        }
        
        public string DBANGGIAID {
            get {
                return ElleTix.Utils.ConvertTo.String(this["DBANGGIAID"]);
            }
            set {
                this["DBANGGIAID"] = value;
            }
        }
    }
    
    /// <summary>
    /// Row wrapper for the TNGUOIDUNGTHEOCUAHANG table, pairing the string keys SUSERID and
    /// DCUAHANGID. The class places no uniqueness rule on the pair.
    /// </summary>
    public class TNGUOIDUNGTHEOCUAHANGRow : ElleTix.Db.BaseRow<TNGUOIDUNGTHEOCUAHANGInfo> {
        /// <summary>
        /// Wraps an existing DataRow under the table name "TNGUOIDUNGTHEOCUAHANG".
        /// </summary>
        public TNGUOIDUNGTHEOCUAHANGRow(System.Data.DataRow r) : 
                base(r, "TNGUOIDUNGTHEOCUAHANG") {
        }
        
        public TNGUOIDUNGTHEOCUAHANGRow() : 
                base("TNGUOIDUNGTHEOCUAHANG") {
        }
        
        /// <summary>
        /// Inside the base call, ID is the constructor parameter, not the property.
        /// </summary>
        public TNGUOIDUNGTHEOCUAHANGRow(string ID) : 
                base(ID, "TNGUOIDUNGTHEOCUAHANG") {
        }
        
        public string ID {
            get {
                return ElleTix.Utils.ConvertTo.String(this["ID"]);
            }
            set {
                this["ID"] = value;
            }
        }
        
        public int STATUS {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["STATUS"]);
            }
            set {
                this["STATUS"] = value;
            }
        }
        
        public string NOTE {
            get {
                return ElleTix.Utils.ConvertTo.String(this["NOTE"]);
            }
            set {
                this["NOTE"] = value;
            }
        }
        
        public string SUSERID {
            get {
                return ElleTix.Utils.ConvertTo.String(this["SUSERID"]);
            }
            set {
                this["SUSERID"] = value;
            }
        }
        
        public string DCUAHANGID {
            get {
                // Has the same name and string type as DBANGGIARow.DCUAHANGID.
                return ElleTix.Utils.ConvertTo.String(this["DCUAHANGID"]);
            }
            set {
                this["DCUAHANGID"] = value;
            }
        }
    }
    
    /// <summary>
    /// Row wrapper for the DXE table, the smallest class here. It holds only ID, STATUS, NOTE and
    /// NAME.
    /// </summary>
    public class DXERow : ElleTix.Db.BaseRow<DXEInfo> {
        /// <summary>
        /// Wraps an existing DataRow under the table name "DXE". A bare null is ambiguous with the
        /// string overload.
        /// </summary>
        public DXERow(System.Data.DataRow r) : 
                base(r, "DXE") {
        }
        
        public DXERow() : 
                base("DXE") {
        }
        
        /// <summary>
        /// Inside the base call, ID is the constructor parameter, not the property.
        /// </summary>
        public DXERow(string ID) : 
                base(ID, "DXE") {
        }
        
        public string ID {
            get {
                return ElleTix.Utils.ConvertTo.String(this["ID"]);
            }
            set {
                this["ID"] = value;
            }
        }
        
        public int STATUS {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["STATUS"]);
            }
            set {
                this["STATUS"] = value;
            }
        }
        
        public string NOTE {
            get {
                return ElleTix.Utils.ConvertTo.String(this["NOTE"]);
            }
            set {
                this["NOTE"] = value;
            }
        }
        
        public string NAME {
            get {
                return ElleTix.Utils.ConvertTo.String(this["NAME"]);
            }
            set {
                this["NAME"] = value;
            }
        }
    }
    
    /// <summary>
    /// Row wrapper for the DLOAIQUY table. Besides the common trio and NAME, it holds the ints
    /// DICHVU, SUDUNG and THUTUHIENTHI and the string TRUONG.
    /// </summary>
    public class DLOAIQUYRow : ElleTix.Db.BaseRow<DLOAIQUYInfo> {
        /// <summary>
        /// Wraps an existing DataRow under the table name "DLOAIQUY".
        /// </summary>
        public DLOAIQUYRow(System.Data.DataRow r) : 
                base(r, "DLOAIQUY") {
        }
        
        public DLOAIQUYRow() : 
                base("DLOAIQUY") {
        }
        
        /// <summary>
        /// Inside the base call, ID is the constructor parameter, not the property.
        /// </summary>
        public DLOAIQUYRow(string ID) : 
                base(ID, "DLOAIQUY") {
        }
        
        public string ID {
            get {
                return ElleTix.Utils.ConvertTo.String(this["ID"]);
            }
            set {
                this["ID"] = value;
            }
        }
        
        public int STATUS {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["STATUS"]);
            }
            set {
                this["STATUS"] = value;
            }
        }
        
        public string NOTE {
            get {
                return ElleTix.Utils.ConvertTo.String(this["NOTE"]);
            }
            set {
                this["NOTE"] = value;
            }
        }
        
        public string NAME {
            get {
                return ElleTix.Utils.ConvertTo.String(this["NAME"]);
            }
            set {
                this["NAME"] = value;
            }
        }
        
        public int DICHVU {
            get {
                // DICHVU and SUDUNG are separate int columns read through ConvertTo.Int. Any
                // integer is accepted.
                return ElleTix.Utils.ConvertTo.Int(this["DICHVU"]);
            }
            set {
                this["DICHVU"] = value;
            }
        }
        
        public int SUDUNG {
            get {
                return ElleTix.Utils.ConvertTo.Int(this["SUDUNG"]);
            }
            set {
                this["SUDUNG"] = value;
            }
        }
        
        /// <summary>
        /// THỨ TỰ KHAI BÁO CÁC LOẠI QUỸ
        /// </summary>
        public int THUTUHIENTHI {
            get {
                // An int, so ordering rows by it is numeric, with 2 before 10, not textual.
                // Duplicate values are not prevented here.
                return ElleTix.Utils.ConvertTo.Int(this["THUTUHIENTHI"]);
            }
            set {
                this["THUTUHIENTHI"] = value;
            }
        }
        
        public string TRUONG {
            get {
                // A string column read through ConvertTo.String and written as given.
                return ElleTix.Utils.ConvertTo.String(this["TRUONG"]);
            }
            set {
                this["TRUONG"] = value;
            }
        }
    }
}

#pragma warning restore 1591
