/*
 * Exposes one row of the DCUAHANG table as typed properties layered over BaseRow<DCUAHANGInfo>.
 * Each property passes a column name string to the inherited indexer. The getter converts the
 * returned object with the ConvertTo helper that matches the property type (String, Int, Long or
 * Decimal), and the setter writes the typed value back through the same indexer. The class
 * declares no fields of its own, so every read and write goes through the row held by the base.
 * The three constructors differ only in how that base row is started: from an existing DataRow,
 * from the table name alone, or from an ID string.
 */
using ElleTix.Utils;
using System.Data;
using ElleTix.Db;

namespace PrintService
{
        /// <summary>
        /// Each property is independent and touches exactly one column key, so properties can be
        /// read or set in any order. None of them reads another property or column.
        /// </summary>
        public class DCUAHANGRow : BaseRow<DCUAHANGInfo>
        {
          /// <summary>
          /// Wraps a DataRow the caller already holds. All three constructors repeat the table name
          /// literal "DCUAHANG". Changing it means changing each of them, or instances built by
          /// different constructors would hand the base different table names.
          /// </summary>
          public DCUAHANGRow(DataRow r)
              : base(r, "DCUAHANG")
          {
          }

          /// <summary>
          /// Passes only the table name, giving a row that starts from neither an existing DataRow
          /// nor an ID. What any property returns before it is set depends on the base and on the
          /// ConvertTo helpers.
          /// </summary>
          public DCUAHANGRow()
              : base("DCUAHANG")
          {
          }

          /// <summary>
          /// Inside the base initializer, ID names this string parameter, not the ID property
          /// declared below. The argument therefore reaches the base exactly as the caller passed
          /// it, null or empty included.
          /// </summary>
          public DCUAHANGRow(string ID)
               : base(ID, "DCUAHANG")
          {
          }

          /// <summary>
          /// Each column key string in this class equals the name of its property, so the key can
          /// be found from the property name. The compiler does not tie the two together: renaming
          /// one without the other leaves the property addressing a different column.
          /// </summary>
          public string ID
          {
              get { return ConvertTo.String(this["ID"]); }
              set { this["ID"] = value; }
          }

          /// <summary>
          /// Worked trace: STATUS = 2 boxes the int 2 and hands it to the indexer under "STATUS".
          /// Reading STATUS passes whatever object the indexer returns to ConvertTo.Int and returns
          /// that int. The setter does no range check, so negative or very large ints are written
          /// as given.
          /// </summary>
          public int STATUS
          {
              get { return ConvertTo.Int(this["STATUS"]); }
              set { this["STATUS"] = value; }
          }

          /// <summary>
          /// String columns come back through ConvertTo.String, so callers receive a string rather
          /// than the indexer's object. What comes back for a value that was never set, or for a
          /// database null, is decided by that helper, not here.
          /// </summary>
          public string NOTE
          {
              get { return ConvertTo.String(this["NOTE"]); }
              set { this["NOTE"] = value; }
          }
     
          public string NAME
          {
              get { return ConvertTo.String(this["NAME"]); }
              set { this["NAME"] = value; }
          }

          /// <summary>
          /// Like most numeric columns in this class, this one is exposed as int: ConvertTo.Int on
          /// read and a boxed int on write. A caller therefore cannot store a fraction through this
          /// property; assigning a decimal or double to it needs an explicit cast.
          /// </summary>
          public int DUNGTHOIGIANKHIDUNGTHEMOCUA
          {
              get { return ConvertTo.Int(this["DUNGTHOIGIANKHIDUNGTHEMOCUA"]); }
              set { this["DUNGTHOIGIANKHIDUNGTHEMOCUA"] = value; }
          }

          public int CHICHOPHEPORDERTAIQUAN
          {
              get { return ConvertTo.Int(this["CHICHOPHEPORDERTAIQUAN"]); }
              set { this["CHICHOPHEPORDERTAIQUAN"] = value; }
          }

          public string DMAUINKETCAAPPID
          {
              get { return ConvertTo.String(this["DMAUINKETCAAPPID"]); }
              set { this["DMAUINKETCAAPPID"] = value; }
          }

          public int SUDUNGTHEMOCUA
          {
              get { return ConvertTo.Int(this["SUDUNGTHEMOCUA"]); }
              set { this["SUDUNGTHEMOCUA"] = value; }
          }

          public string DMAUINAPPID
          {
              get { return ConvertTo.String(this["DMAUINAPPID"]); }
              set { this["DMAUINAPPID"] = value; }
          }

          public string IPMAYCHUDICHVUIN
          {
              get { return ConvertTo.String(this["IPMAYCHUDICHVUIN"]); }
              set { this["IPMAYCHUDICHVUIN"] = value; }
          }

          public int INCHEBIENTRENAPP
          {
              get { return ConvertTo.Int(this["INCHEBIENTRENAPP"]); }
              set { this["INCHEBIENTRENAPP"] = value; }
          }

          public int INHOADONTRENAPP
          {
              get { return ConvertTo.Int(this["INHOADONTRENAPP"]); }
              set { this["INHOADONTRENAPP"] = value; }
          }

          public int INKETCA
          {
              get { return ConvertTo.Int(this["INKETCA"]); }
              set { this["INKETCA"] = value; }
          }

          public int COSUDUNGMANHINHBEP
          {
              get { return ConvertTo.Int(this["COSUDUNGMANHINHBEP"]); }
              set { this["COSUDUNGMANHINHBEP"] = value; }
          }

          public int CHOPHEPDOILOAIGIATRENBILL
          {
              get { return ConvertTo.Int(this["CHOPHEPDOILOAIGIATRENBILL"]); }
              set { this["CHOPHEPDOILOAIGIATRENBILL"] = value; }
          }

          public int COBANNHANH
          {
              get { return ConvertTo.Int(this["COBANNHANH"]); }
              set { this["COBANNHANH"] = value; }
          }

          public int GOPCHUNGGIAMGIA
          {
              get { return ConvertTo.Int(this["GOPCHUNGGIAMGIA"]); }
              set { this["GOPCHUNGGIAMGIA"] = value; }
          }

          public int THOIGIANCHOPHEPHUYBILL
          {
              get { return ConvertTo.Int(this["THOIGIANCHOPHEPHUYBILL"]); }
              set { this["THOIGIANCHOPHEPHUYBILL"] = value; }
          }

          public int GIOTINHGIAMATHANG
          {
              get { return ConvertTo.Int(this["GIOTINHGIAMATHANG"]); }
              set { this["GIOTINHGIAMATHANG"] = value; }
          }

          public int PHANQUYENTAIKHOANTHEOKHUVUC
          {
              get { return ConvertTo.Int(this["PHANQUYENTAIKHOANTHEOKHUVUC"]); }
              set { this["PHANQUYENTAIKHOANTHEOKHUVUC"] = value; }
          }

          /// <summary>
          /// The setter writes the assigned text unchanged. No trimming, length check or format
          /// validation happens in this class, so any such rule has to be enforced outside this
          /// property.
          /// </summary>
          public string MAYINTAIQUAY
          {
              get { return ConvertTo.String(this["MAYINTAIQUAY"]); }
              set { this["MAYINTAIQUAY"] = value; }
          }

          public string MAYINHOADON
          {
              get { return ConvertTo.String(this["MAYINHOADON"]); }
              set { this["MAYINHOADON"] = value; }
          }

          /// <summary>
          /// Held as an ordinary string column like the others. The getter returns the text from
          /// ConvertTo.String, and the setter writes it as given, with no transformation applied in
          /// this class.
          /// </summary>
          public string MATKHAUHDDT
          {
              get { return ConvertTo.String(this["MATKHAUHDDT"]); }
              set { this["MATKHAUHDDT"] = value; }
          }

          public string TAIKHOANHDDT
          {
              get { return ConvertTo.String(this["TAIKHOANHDDT"]); }
              set { this["TAIKHOANHDDT"] = value; }
          }

          public string MASOTHUE
          {
              get { return ConvertTo.String(this["MASOTHUE"]); }
              set { this["MASOTHUE"] = value; }
          }

          public int GIAGIOKHICHUYENPHONG
          {
              get { return ConvertTo.Int(this["GIAGIOKHICHUYENPHONG"]); }
              set { this["GIAGIOKHICHUYENPHONG"] = value; }
          }

          public int GIAMATHANGKHICHUYENPHONG
          {
              get { return ConvertTo.Int(this["GIAMATHANGKHICHUYENPHONG"]); }
              set { this["GIAMATHANGKHICHUYENPHONG"] = value; }
          }

          public int CACHXUATDINHLUONG
          {
              get { return ConvertTo.Int(this["CACHXUATDINHLUONG"]); }
              set { this["CACHXUATDINHLUONG"] = value; }
          }

          public int MACOKYTUKIEMTRA
          {
              get { return ConvertTo.Int(this["MACOKYTUKIEMTRA"]); }
              set { this["MACOKYTUKIEMTRA"] = value; }
          }

          public string CHUOIBATDAU
          {
              get { return ConvertTo.String(this["CHUOIBATDAU"]); }
              set { this["CHUOIBATDAU"] = value; }
          }

          public int SUDUNGTEMTUCAN
          {
              get { return ConvertTo.Int(this["SUDUNGTEMTUCAN"]); }
              set { this["SUDUNGTEMTUCAN"] = value; }
          }

          public int HANGCOBAOHANH
          {
              get { return ConvertTo.Int(this["HANGCOBAOHANH"]); }
              set { this["HANGCOBAOHANH"] = value; }
          }

          public int HANGCOKICHTHUOC
          {
              get { return ConvertTo.Int(this["HANGCOKICHTHUOC"]); }
              set { this["HANGCOKICHTHUOC"] = value; }
          }

          public int HANGCOHANDUNG
          {
              get { return ConvertTo.Int(this["HANGCOHANDUNG"]); }
              set { this["HANGCOHANDUNG"] = value; }
          }

          public string MATKHAUDEN
          {
              get { return ConvertTo.String(this["MATKHAUDEN"]); }
              set { this["MATKHAUDEN"] = value; }
          }

          public string TAIKHOANDEN
          {
              get { return ConvertTo.String(this["TAIKHOANDEN"]); }
              set { this["TAIKHOANDEN"] = value; }
          }

          public int COSUDUNGGIAODIENTHIETKE
          {
              get { return ConvertTo.Int(this["COSUDUNGGIAODIENTHIETKE"]); }
              set { this["COSUDUNGGIAODIENTHIETKE"] = value; }
          }

          /// <summary>
          /// One of the decimal properties: ConvertTo.Decimal on read and a boxed decimal on write.
          /// A value such as 2.5 passes through this property intact instead of going through
          /// ConvertTo.Int, as the neighbouring int properties do.
          /// </summary>
          public decimal SOPHUTTATDEN
          {
              get { return ConvertTo.Decimal(this["SOPHUTTATDEN"]); }
              set { this["SOPHUTTATDEN"] = value; }
          }

          public int SUDUNGCONGTACDIENTU
          {
              get { return ConvertTo.Int(this["SUDUNGCONGTACDIENTU"]); }
              set { this["SUDUNGCONGTACDIENTU"] = value; }
          }

          public int CHOPHEPDUNGNHIEUBANGGIATRENBILL
          {
              get { return ConvertTo.Int(this["CHOPHEPDUNGNHIEUBANGGIATRENBILL"]); }
              set { this["CHOPHEPDUNGNHIEUBANGGIATRENBILL"] = value; }
          }

          /// <summary>
          /// Typed int, unlike SOPHUTTATDEN above, which is decimal. Code that copies a value from
          /// that property into this one has to cast explicitly, because C# has no implicit
          /// conversion from decimal to int.
          /// </summary>
          public int SOPHUTTOIDACHOPHEPDUNG
          {
              get { return ConvertTo.Int(this["SOPHUTTOIDACHOPHEPDUNG"]); }
              set { this["SOPHUTTOIDACHOPHEPDUNG"] = value; }
          }

          public int DUNGTHOIGIANKHIINTAMTINH
          {
              get { return ConvertTo.Int(this["DUNGTHOIGIANKHIINTAMTINH"]); }
              set { this["DUNGTHOIGIANKHIINTAMTINH"] = value; }
          }

          public int INHOADONCHITIETTHEOKHOANGGIO
          {
              get { return ConvertTo.Int(this["INHOADONCHITIETTHEOKHOANGGIO"]); }
              set { this["INHOADONCHITIETTHEOKHOANGGIO"] = value; }
          }

          public int TUDONGDOIGIORAVESAU
          {
              get { return ConvertTo.Int(this["TUDONGDOIGIORAVESAU"]); }
              set { this["TUDONGDOIGIORAVESAU"] = value; }
          }

          public int TUDONGDOIGIOVAOVETRUOC
          {
              get { return ConvertTo.Int(this["TUDONGDOIGIOVAOVETRUOC"]); }
              set { this["TUDONGDOIGIOVAOVETRUOC"] = value; }
          }

          public int BLOCKTINHGIO
          {
              get { return ConvertTo.Int(this["BLOCKTINHGIO"]); }
              set { this["BLOCKTINHGIO"] = value; }
          }

          public int CHOPHEPDOIGIORAVESAU
          {
              get { return ConvertTo.Int(this["CHOPHEPDOIGIORAVESAU"]); }
              set { this["CHOPHEPDOIGIORAVESAU"] = value; }
          }

          public int CHOPHEPDOIGIOVAOVETRUOC
          {
              get { return ConvertTo.Int(this["CHOPHEPDOIGIOVAOVETRUOC"]); }
              set { this["CHOPHEPDOIGIOVAOVETRUOC"] = value; }
          }

          public int CHOPHEPDOIGIOTRENBILL
          {
              get { return ConvertTo.Int(this["CHOPHEPDOIGIOTRENBILL"]); }
              set { this["CHOPHEPDOIGIOTRENBILL"] = value; }
          }

          public int NGAYCUOITUAN
          {
              get { return ConvertTo.Int(this["NGAYCUOITUAN"]); }
              set { this["NGAYCUOITUAN"] = value; }
          }

          public int HIENTHIKHACHDUATRALAI
          {
              get { return ConvertTo.Int(this["HIENTHIKHACHDUATRALAI"]); }
              set { this["HIENTHIKHACHDUATRALAI"] = value; }
          }

          public int SOLANINTAMTINHTOIDA
          {
              get { return ConvertTo.Int(this["SOLANINTAMTINHTOIDA"]); }
              set { this["SOLANINTAMTINHTOIDA"] = value; }
          }

          public int SOLANINBILLTOIDA
          {
              get { return ConvertTo.Int(this["SOLANINBILLTOIDA"]); }
              set { this["SOLANINBILLTOIDA"] = value; }
          }

          public int DOIMATHANGGIACAOHON
          {
              get { return ConvertTo.Int(this["DOIMATHANGGIACAOHON"]); }
              set { this["DOIMATHANGGIACAOHON"] = value; }
          }

          public int SONGAYDOITRA
          {
              get { return ConvertTo.Int(this["SONGAYDOITRA"]); }
              set { this["SONGAYDOITRA"] = value; }
          }

          public int DOITRAHANGTHEODON
          {
              get { return ConvertTo.Int(this["DOITRAHANGTHEODON"]); }
              set { this["DOITRAHANGTHEODON"] = value; }
          }

          public string KEYAPP
          {
              get { return ConvertTo.String(this["KEYAPP"]); }
              set { this["KEYAPP"] = value; }
          }

          public string APPID
          {
              get { return ConvertTo.String(this["APPID"]); }
              set { this["APPID"] = value; }
          }

          public string MERCHANTINFO
          {
              get { return ConvertTo.String(this["MERCHANTINFO"]); }
              set { this["MERCHANTINFO"] = value; }
          }

          public string EMAIL
          {
              get { return ConvertTo.String(this["EMAIL"]); }
              set { this["EMAIL"] = value; }
          }

          public int CHOPHEPNHAPTRUCTIEPTRONGO
          {
              get { return ConvertTo.Int(this["CHOPHEPNHAPTRUCTIEPTRONGO"]); }
              set { this["CHOPHEPNHAPTRUCTIEPTRONGO"] = value; }
          }

          public int COPHIVANCHUYEN
          {
              get { return ConvertTo.Int(this["COPHIVANCHUYEN"]); }
              set { this["COPHIVANCHUYEN"] = value; }
          }

          /// <summary>
          /// Read through ConvertTo.Long and written as a boxed long. Besides GIAMATHANG, this is
          /// the only long property here, so it can carry values beyond int range, for example
          /// 5000000000, which none of the int properties could hold.
          /// </summary>
          public long BITCODE
          {
              get { return ConvertTo.Long(this["BITCODE"]); }
              set { this["BITCODE"] = value; }
          }

          public string MAUINCHUYENBAN
          {
              get { return ConvertTo.String(this["MAUINCHUYENBAN"]); }
              set { this["MAUINCHUYENBAN"] = value; }
          }

          public string MAUINTEM
          {
              get { return ConvertTo.String(this["MAUINTEM"]); }
              set { this["MAUINTEM"] = value; }
          }

          public string MAUINCHEBIEN
          {
              get { return ConvertTo.String(this["MAUINCHEBIEN"]); }
              set { this["MAUINCHEBIEN"] = value; }
          }

          public int GIASUDUNGKHICHUYENXUAT
          {
              get { return ConvertTo.Int(this["GIASUDUNGKHICHUYENXUAT"]); }
              set { this["GIASUDUNGKHICHUYENXUAT"] = value; }
          }

          public int NHAPSOLUONGNHIEUDVT
          {
              get { return ConvertTo.Int(this["NHAPSOLUONGNHIEUDVT"]); }
              set { this["NHAPSOLUONGNHIEUDVT"] = value; }
          }

          public int MATHANGCOQUYCACH
          {
              get { return ConvertTo.Int(this["MATHANGCOQUYCACH"]); }
              set { this["MATHANGCOQUYCACH"] = value; }
          }

          /// <summary>
          /// Assigning an int to this property compiles through implicit widening, so 100 becomes
          /// 100L before the setter boxes it. The reverse, copying this value into an int property,
          /// needs an explicit cast and overflows or throws above int.MaxValue, depending on the
          /// checked context.
          /// </summary>
          public long GIAMATHANG
          {
              get { return ConvertTo.Long(this["GIAMATHANG"]); }
              set { this["GIAMATHANG"] = value; }
          }

          public string MATKHAUGIAMGIA
          {
              get { return ConvertTo.String(this["MATKHAUGIAMGIA"]); }
              set { this["MATKHAUGIAMGIA"] = value; }
          }

          public int COXEGIAOHANG
          {
              get { return ConvertTo.Int(this["COXEGIAOHANG"]); }
              set { this["COXEGIAOHANG"] = value; }
          }

          public int INPHACHEKHIINTAMTINH
          {
              get { return ConvertTo.Int(this["INPHACHEKHIINTAMTINH"]); }
              set { this["INPHACHEKHIINTAMTINH"] = value; }
          }

          public int INPHACHEKHIINHOADON
          {
              get { return ConvertTo.Int(this["INPHACHEKHIINHOADON"]); }
              set { this["INPHACHEKHIINHOADON"] = value; }
          }

          public string MATKHAUGIAMXOADO
          {
              get { return ConvertTo.String(this["MATKHAUGIAMXOADO"]); }
              set { this["MATKHAUGIAMXOADO"] = value; }
          }

          public int GIAMXOADONHAPPASS
          {
              get { return ConvertTo.Int(this["GIAMXOADONHAPPASS"]); }
              set { this["GIAMXOADONHAPPASS"] = value; }
          }

          public string DGIAMATHANGID
          {
              get { return ConvertTo.String(this["DGIAMATHANGID"]); }
              set { this["DGIAMATHANGID"] = value; }
          }

          public int NHAPKHOBANGDAUDOC
          {
              get { return ConvertTo.Int(this["NHAPKHOBANGDAUDOC"]); }
              set { this["NHAPKHOBANGDAUDOC"] = value; }
          }

          public int BATBUOCCHONNCC
          {
              get { return ConvertTo.Int(this["BATBUOCCHONNCC"]); }
              set { this["BATBUOCCHONNCC"] = value; }
          }

          public int NHAPNHIEULANTRONGPHIEU
          {
              get { return ConvertTo.Int(this["NHAPNHIEULANTRONGPHIEU"]); }
              set { this["NHAPNHIEULANTRONGPHIEU"] = value; }
          }

          public int HIENTHIDIEMTICHLUYTRENBILL
          {
              get { return ConvertTo.Int(this["HIENTHIDIEMTICHLUYTRENBILL"]); }
              set { this["HIENTHIDIEMTICHLUYTRENBILL"] = value; }
          }

          public int SUDUNGGIATHEOKHACH
          {
              get { return ConvertTo.Int(this["SUDUNGGIATHEOKHACH"]); }
              set { this["SUDUNGGIATHEOKHACH"] = value; }
          }

          public int BATBUOCCHONKHACHHANG
          {
              get { return ConvertTo.Int(this["BATBUOCCHONKHACHHANG"]); }
              set { this["BATBUOCCHONKHACHHANG"] = value; }
          }

          public int SOLIENINHOADON
          {
              get { return ConvertTo.Int(this["SOLIENINHOADON"]); }
              set { this["SOLIENINHOADON"] = value; }
          }

          public string STEMPLATEID
          {
              get { return ConvertTo.String(this["STEMPLATEID"]); }
              set { this["STEMPLATEID"] = value; }
          }

          public int HIENTHITRUOCKHIIN
          {
              get { return ConvertTo.Int(this["HIENTHITRUOCKHIIN"]); }
              set { this["HIENTHITRUOCKHIIN"] = value; }
          }

          public int LUACHONMAUKHIIN
          {
              get { return ConvertTo.Int(this["LUACHONMAUKHIIN"]); }
              set { this["LUACHONMAUKHIIN"] = value; }
          }

          public string LOICAMON
          {
              get { return ConvertTo.String(this["LOICAMON"]); }
              set { this["LOICAMON"] = value; }
          }

          public string DMOHINHID
          {
              get { return ConvertTo.String(this["DMOHINHID"]); }
              set { this["DMOHINHID"] = value; }
          }

          public int ANDATHANGKHICODON
          {
              get { return ConvertTo.Int(this["ANDATHANGKHICODON"]); }
              set { this["ANDATHANGKHICODON"] = value; }
          }

          public int XACNHANTHANHTOAN
          {
              get { return ConvertTo.Int(this["XACNHANTHANHTOAN"]); }
              set { this["XACNHANTHANHTOAN"] = value; }
          }

          public int MUAVANOKHACNHAU
          {
              get { return ConvertTo.Int(this["MUAVANOKHACNHAU"]); }
              set { this["MUAVANOKHACNHAU"] = value; }
          }

          public int COGIOIHANNO
          {
              get { return ConvertTo.Int(this["COGIOIHANNO"]); }
              set { this["COGIOIHANNO"] = value; }
          }

          public int MATHANGTHEONHACUNGCAP
          {
              get { return ConvertTo.Int(this["MATHANGTHEONHACUNGCAP"]); }
              set { this["MATHANGTHEONHACUNGCAP"] = value; }
          }

          /// <summary>
          /// Decimal like the other non-integer settings. An int such as 1000 can be assigned
          /// directly because int widens to decimal implicitly, and the setter then boxes it as the
          /// decimal 1000.
          /// </summary>
          public decimal LAMTRONTIENBILL
          {
              get { return ConvertTo.Decimal(this["LAMTRONTIENBILL"]); }
              set { this["LAMTRONTIENBILL"] = value; }
          }

          public int SUDUNGDIEMTICHLUY
          {
              get { return ConvertTo.Int(this["SUDUNGDIEMTICHLUY"]); }
              set { this["SUDUNGDIEMTICHLUY"] = value; }
          }

          public int SUDUNGTHETRATRUOC
          {
              get { return ConvertTo.Int(this["SUDUNGTHETRATRUOC"]); }
              set { this["SUDUNGTHETRATRUOC"] = value; }
          }

          public int LUACHONTUDANHSACH
          {
              get { return ConvertTo.Int(this["LUACHONTUDANHSACH"]); }
              set { this["LUACHONTUDANHSACH"] = value; }
          }

          public int THANHTOANVOUCHER
          {
              get { return ConvertTo.Int(this["THANHTOANVOUCHER"]); }
              set { this["THANHTOANVOUCHER"] = value; }
          }

          public int CHOPHEPKHACHNO
          {
              get { return ConvertTo.Int(this["CHOPHEPKHACHNO"]); }
              set { this["CHOPHEPKHACHNO"] = value; }
          }

          public int BATBUOCIN
          {
              get { return ConvertTo.Int(this["BATBUOCIN"]); }
              set { this["BATBUOCIN"] = value; }
          }

          public int INGOPTACHMON
          {
              get { return ConvertTo.Int(this["INGOPTACHMON"]); }
              set { this["INGOPTACHMON"] = value; }
          }

          public int GIOBATDAUNGAY
          {
              get { return ConvertTo.Int(this["GIOBATDAUNGAY"]); }
              set { this["GIOBATDAUNGAY"] = value; }
          }

          public int CACHCHONNGAYGIAODICH
          {
              get { return ConvertTo.Int(this["CACHCHONNGAYGIAODICH"]); }
              set { this["CACHCHONNGAYGIAODICH"] = value; }
          }

          public int CACHCHONKHACHHANG
          {
              get { return ConvertTo.Int(this["CACHCHONKHACHHANG"]); }
              set { this["CACHCHONKHACHHANG"] = value; }
          }

          public int HIENTHIGHICHU
          {
              get { return ConvertTo.Int(this["HIENTHIGHICHU"]); }
              set { this["HIENTHIGHICHU"] = value; }
          }

          public int COMATHANGMACDINH
          {
              get { return ConvertTo.Int(this["COMATHANGMACDINH"]); }
              set { this["COMATHANGMACDINH"] = value; }
          }

          public int COKHUYENMAITUDONG
          {
              get { return ConvertTo.Int(this["COKHUYENMAITUDONG"]); }
              set { this["COKHUYENMAITUDONG"] = value; }
          }

          public int BATBUOCCHONSALE
          {
              get { return ConvertTo.Int(this["BATBUOCCHONSALE"]); }
              set { this["BATBUOCCHONSALE"] = value; }
          }

          public int CHOPHEPINTAMTINH
          {
              get { return ConvertTo.Int(this["CHOPHEPINTAMTINH"]); }
              set { this["CHOPHEPINTAMTINH"] = value; }
          }

          public int THAYDOINGAYBILL
          {
              get { return ConvertTo.Int(this["THAYDOINGAYBILL"]); }
              set { this["THAYDOINGAYBILL"] = value; }
          }

          /// <summary>
          /// Nothing in this class checks one column against another. This decimal and the int
          /// columns next to it can therefore be set in any combination, and any consistency
          /// between them has to be kept by the caller.
          /// </summary>
          public decimal MACDINHPHIGIAMGIA
          {
              get { return ConvertTo.Decimal(this["MACDINHPHIGIAMGIA"]); }
              set { this["MACDINHPHIGIAMGIA"] = value; }
          }

          public int COPHIGIAMGIAKHAC
          {
              get { return ConvertTo.Int(this["COPHIGIAMGIAKHAC"]); }
              set { this["COPHIGIAMGIAKHAC"] = value; }
          }

          public decimal MACDINHPHIDICHVU
          {
              get { return ConvertTo.Decimal(this["MACDINHPHIDICHVU"]); }
              set { this["MACDINHPHIDICHVU"] = value; }
          }

          public int COPHIDICHVU
          {
              get { return ConvertTo.Int(this["COPHIDICHVU"]); }
              set { this["COPHIDICHVU"] = value; }
          }

          public decimal MACDINHTHUESUAT
          {
              get { return ConvertTo.Decimal(this["MACDINHTHUESUAT"]); }
              set { this["MACDINHTHUESUAT"] = value; }
          }

          public int COTHUESUAT
          {
              get { return ConvertTo.Int(this["COTHUESUAT"]); }
              set { this["COTHUESUAT"] = value; }
          }

          public int BANHANGDUNGDAUDOC
          {
              get { return ConvertTo.Int(this["BANHANGDUNGDAUDOC"]); }
              set { this["BANHANGDUNGDAUDOC"] = value; }
          }

          /// <summary>
          /// This and MACDINHGIAMGIAGIO below are both decimal but use separate column keys, so
          /// setting one never changes the other even though they are declared side by side.
          /// </summary>
          public decimal MACDINHGIAMGIADO
          {
              get { return ConvertTo.Decimal(this["MACDINHGIAMGIADO"]); }
              set { this["MACDINHGIAMGIADO"] = value; }
          }

          public decimal MACDINHGIAMGIAGIO
          {
              get { return ConvertTo.Decimal(this["MACDINHGIAMGIAGIO"]); }
              set { this["MACDINHGIAMGIAGIO"] = value; }
          }

          public int SUDUNGGIAMGIA
          {
              get { return ConvertTo.Int(this["SUDUNGGIAMGIA"]); }
              set { this["SUDUNGGIAMGIA"] = value; }
          }

          public int INMATKHAUWIFI
          {
              get { return ConvertTo.Int(this["INMATKHAUWIFI"]); }
              set { this["INMATKHAUWIFI"] = value; }
          }

          public int INHOADONTHEOKHUVUC
          {
              get { return ConvertTo.Int(this["INHOADONTHEOKHUVUC"]); }
              set { this["INHOADONTHEOKHUVUC"] = value; }
          }

          public int THONGBAOCHUYENBAN
          {
              get { return ConvertTo.Int(this["THONGBAOCHUYENBAN"]); }
              set { this["THONGBAOCHUYENBAN"] = value; }
          }

          public int INTHEOKHUVUC
          {
              get { return ConvertTo.Int(this["INTHEOKHUVUC"]); }
              set { this["INTHEOKHUVUC"] = value; }
          }

          public int TUDONGINPHACHE
          {
              get { return ConvertTo.Int(this["TUDONGINPHACHE"]); }
              set { this["TUDONGINPHACHE"] = value; }
          }

          public int INTHEM1LIEN
          {
              get { return ConvertTo.Int(this["INTHEM1LIEN"]); }
              set { this["INTHEM1LIEN"] = value; }
          }

          public int INRIENGDO
          {
              get { return ConvertTo.Int(this["INRIENGDO"]); }
              set { this["INRIENGDO"] = value; }
          }

          public int COINPHACHE
          {
              get { return ConvertTo.Int(this["COINPHACHE"]); }
              set { this["COINPHACHE"] = value; }
          }

          /// <summary>
          /// Stored as a string like every other text column. The property neither inspects nor
          /// checks its contents, so whatever text was written comes back through ConvertTo.String.
          /// </summary>
          public string LOGO
          {
              get { return ConvertTo.String(this["LOGO"]); }
              set { this["LOGO"] = value; }
          }

          public string DIACHI
          {
              get { return ConvertTo.String(this["DIACHI"]); }
              set { this["DIACHI"] = value; }
          }

          public string DIENTHOAI
          {
              get { return ConvertTo.String(this["DIENTHOAI"]); }
              set { this["DIENTHOAI"] = value; }
          }

          /// <summary>
          /// Every property whose name ends in ID in this class is typed string, this one included.
          /// Comparisons on them are string comparisons: "010" and "10" are different values, and
          /// nothing here normalises them.
          /// </summary>
          public string DKHOHANGID
          {
              get { return ConvertTo.String(this["DKHOHANGID"]); }
              set { this["DKHOHANGID"] = value; }
          }

          public string CODE
          {
              get { return ConvertTo.String(this["CODE"]); }
              set { this["CODE"] = value; }
          }

          /// <summary>
          /// Decimal, whereas the next property is int. A value read here and assigned to an int
          /// property needs an explicit cast, which in C# truncates toward zero, so 2.9m becomes 2.
          /// </summary>
          public decimal CHONGIAKHITHEMHANG
          {
              get { return ConvertTo.Decimal(this["CHONGIAKHITHEMHANG"]); }
              set { this["CHONGIAKHITHEMHANG"] = value; }
          }

          public int NHAPSOLUONGTANGGIAM
          {
              get { return ConvertTo.Int(this["NHAPSOLUONGTANGGIAM"]); }
              set { this["NHAPSOLUONGTANGGIAM"] = value; }
          }

          public int SOPHUTKIEMTRAPHONGTOIDA
          {
              get { return ConvertTo.Int(this["SOPHUTKIEMTRAPHONGTOIDA"]); }
              set { this["SOPHUTKIEMTRAPHONGTOIDA"] = value; }
          }

          /// <summary>
          /// A new column is added as another property of the same shape. Its key string should
          /// match the column, and its ConvertTo helper should match the property type so the
          /// getter returns the same type the setter writes.
          /// </summary>
          public string DMAUINTAMTINHID
          {
              get { return ConvertTo.String(this["DMAUINTAMTINHID"]); }
              set { this["DMAUINTAMTINHID"] = value; }
          }
        }
}
