/*
 * Declares the data shapes the print service passes around: result envelopes that handlers return,
 * argument and parameter types for printing bills, kitchen tickets, table transfers and
 * statistics, device and payment settings, and descriptors for uploading and downloading sync
 * tables. BaseResult is the shared envelope, and its subclasses do nothing but preset some of its
 * fields in their constructors, so readers always work through the base fields. BillInfo also
 * accepts a second set of JSON names through private write-only properties that forward into its
 * public ones. The other types are plain holders with no behaviour.
 */
using Microsoft.AspNet.SignalR;
using Microsoft.Owin.Cors;
using Microsoft.Owin.Hosting;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using ElleTix.Utils;
using System.Diagnostics.Eventing.Reader;
using ElleTix.Sys;
using PrintService.Properties;
using FirebirdSql.Data.FirebirdClient;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys.Ts;

namespace PrintService
{
    public partial class Main : Form
    {
        /// <summary>
        /// Matches any parameterless method that returns a BaseResult, so work that produces a
        /// result can be passed around as one value and invoked later.
        /// </summary>
        public delegate BaseResult CustomMethodInvoker();

        /// <summary>
        /// Private and nested, so only Main can create or read it; it carries a single int value.
        /// </summary>
        private class CongTacDienTuArg
        {
            public int SUDUNGCONGTACDIENTU { get; set; }
        }
    }

    #region Class
    /// <summary>
    /// Every value is a string, and nothing here parses them, so the time and address formats are
    /// whatever the sender supplies.
    /// </summary>
    public class HotelLockParam
    {
        public string TIMEIN { get; set; }
        public string TIMEOUT { get; set; }
        public string ROOMADDRESS { get; set; }
        public string LOCKNO_OLD { get; set; }
        
    }


    public class DCUAHANG
    {
        public string ID { get; set; }
        public string NAME { get; set; }
    }

    /// <summary>
    /// Carries success or failure in two places, the code enum and the status string. Payload can
    /// sit in decData, strData, data, tableData, Tag or Tag2, depending on which subclass
    /// constructor built the result.
    /// </summary>
    public class BaseResult
    {
        public ReturnCode code { get; set; }
        public decimal decData { get; set; }
        public string message { get; set; }
        public string strData { get; set; }
        /// <summary>
        /// Stays null unless set, as the DataTable constructor of OkResult does, so an absent table
        /// and an empty table are different cases.
        /// </summary>
        public List<Dictionary<string, object>> tableData { get; set; } = null;
        public object Tag { get; set; } = null;
        public object Tag2 { get; set; } = null;
        public string data { get; set; } = null;
        public string status { get; set; } = null;
    }

    public class ErrorResult : BaseResult
    {
        /// <summary>
        /// When no message is given, message stays null, but code and status still mark the result
        /// as an error.
        /// </summary>
        public ErrorResult(string message = null)
        {
            code = ReturnCode.ERROR;
            status = "ERROR";
            this.message = message;
        }
    }

    /// <summary>
    /// Sets code but leaves status null, unlike OkResult and ErrorResult; the file value goes in
    /// strData.
    /// </summary>
    public class ImageResult : BaseResult
    {
        public ImageResult(string file)
        {
            code = ReturnCode.SUCCESS;
            strData = file;
        }
    }
    public class GridDataResult : BaseResult
    {
        /// <summary>
        /// Sets only Tag, so code keeps ReturnCode's default value and status stays null.
        /// </summary>
        public GridDataResult(DataGridViewSourceResult e)
        {
            Tag = e;
        }
    }

    public class OkResult : BaseResult
    {
        /// <summary>
        /// A string argument, including a literal null or no argument at all, binds here because
        /// string is more specific than object: new OkResult("abc") gives data "abc" and Tag null.
        /// </summary>
        public OkResult(string data = null)
        {
            code = ReturnCode.SUCCESS;
            status = "OK";
            this.data = data;
        }

        /// <summary>
        /// Any non-string argument lands in Tag instead of data: new OkResult(5) gives Tag as a
        /// boxed 5 and data null.
        /// </summary>
        public OkResult(object data)
        {
            code = ReturnCode.SUCCESS;
            status = "OK";
            Tag = data;
        }

        /// <summary>
        /// Sets no status. The table is turned into a list of column-name dictionaries by
        /// Shared.DataTableToDictionary, so it can travel as plain JSON.
        /// </summary>
        public OkResult(string msg, string strData, DataTable data)
        {
            code = ReturnCode.SUCCESS;
            message = msg;
            this.strData = strData;
            this.tableData = Shared.DataTableToDictionary(data);
        }
    }
    #endregion

    #region Arg
    public class BillInfo
    {
        public Dictionary<string, object> Dic { get; set; }
        public DataSet DataSet { get; set; }
        public string DCUAHANGID { get; set; }
        public string STEMPLATEID { get; set; }
        public string TemplateModifiedTime { get; set; }
        public string LogoModifiedTime { get; set; }
        public int CachInHoaDon { get; set; }
        public int SoLien { get; set; }  /* Truong hop in lien tai quay */
        public string MayIn { get; set; }
        /// <summary>
        /// Defaults to false, so payloads that omit it are treated as non-provisional bills.
        /// </summary>
        public bool InTamTinh { get; set; } = false;
        // The names TDONHANG0Ae.LayDuLieuInHoaDon gives the same values (the local bill of /INHOADONMOBILE).
        [JsonProperty] private Dictionary<string, object> Data { set { Dic = value; } }
        [JsonProperty] private DataSet DsData { set { DataSet = value; } }
        [JsonProperty] private string PrinterName { set { MayIn = value; } }
        /// <summary>
        /// Copy feeds the same int as SoLien, so the alias has to carry a whole number.
        /// </summary>
        [JsonProperty] private int Copy { set { SoLien = value; } }
        [JsonProperty] private string RECID { set { DCUAHANGID = value; } }
        [JsonProperty] private string LogTime { set { TemplateModifiedTime = value; } }
        [JsonProperty] private string LogoCacheTime { set { LogoModifiedTime = value; } }
    }

    /// <summary>
    /// Has no alias setters like BillInfo, so only these exact property names are bound.
    /// </summary>
    public class InThongKeInfo
    {
        public Dictionary<string, object> Dic { get; set; }
        public string MayIn { get; set; }
        public DataSet DataSet { get; set; }
        public string DCUAHANGID { get; set; }
        public string STEMPLATEID { get; set; }
        public string TemplateModifiedTime { get; set; }
    }

    /// <summary>
    /// Data holds one DataTable per entry. The extra counter copy has its own printer name,
    /// separate from MayIn.
    /// </summary>
    public class InCheBienItem
    {
        public string MayIn { get; set; }
        public string LoaiDo { get; set; }
        public int SoLien { get; set; }
        public string BAN { get; set; }
        public string NOTE { get; set; }
        public string KHUVUC { get; set; }
        public string SOHD { get; set; }
        public string InBoi { get; set; }
        public string STEMPLATEID { get; set; }
        public int InThem1LienTaiQuay { get; set; }
        public string MayInThem1LienTaiQuay { get; set; }
        public bool InCheBienTuDong { get; set; }
        public List<DataTable> Data { get; set; }
    }

    public class InCheBienData
    {
        /// <summary>
        /// Holds string-to-string pairs next to the list of items.
        /// </summary>
        public Dictionary<string, string> template { get; set; }
        public List<InCheBienItem> data { get; set; }
    }
    /// <summary>
    /// Chuyen ban
    /// </summary>
    public class InChuyenBanItem
    {
        public string MayIn { get; set; }
        /// <summary>
        /// Ban goc
        /// </summary>
        public string TUBAN { get; set; }
        /// <summary>
        /// Ban den
        /// </summary>
        public string DENBAN { get; set; }
        public string InBoi { get; set; }
        public string STEMPLATEID { get; set; }
        public DataTable Data { get; set; }
    }

    public class ThietBiArg
    {
        public string ComputerName { get; set; }
        public bool InHoaDon { get; set; }
        public bool CoCanDienTu { get; set; }
        public bool CoManHinhPhu { get; set; }
        public bool CoCayHienGia { get; set; }
        /// <summary>
        /// An int, unlike the bool switches beside it.
        /// </summary>
        public int Version { get; set; }
    }

    public class KhoiLuongArg
    {
        public decimal soluong { get; set; }
        public string note { get; set; }
    }

    public class KetNoiThietBiArg
    {
        public string APPDOMAIN { get; set; }
        public string UserName { get; set; }
        public string UserTokenId { get; set; }
        public string ShopPrefix { get; set; }
        public string TenCuaHang { get; set; }
        public string DiaChi { get; set; }
        public string DienThoai { get; set; }
        /// <summary>
        /// SuDungCongTacDienTu and CoTienGio are ints while the other switches are bools, so the
        /// JSON for them must carry numbers.
        /// </summary>
        public int SuDungCongTacDienTu { get; set; }
        public bool HienThue { get; set; }
        public int CoTienGio { get; set; }
        public bool HienDoiTra { get; set; }
        public bool HienGiamGia { get; set; }
        public bool HienTienHang { get; set; }
        public bool HienPhiDichVu { get; set; }
        public bool HienGiamGiaKhac { get; set; }
        public bool GopChungGiamGia { get; set; }
        public bool HienPhiVanChuyen { get; set; }
    }

    public class ZaloPayArg
    {
        /// <summary>
        /// Decimal keeps the total exact, with no binary rounding of money values.
        /// </summary>
        public decimal TONGCONG { get; set; }
        public string orderurl { get; set; }
    }

    public class CayHienGiaArg
    {
        public string Line1 { get; set; }
        public string Line2 { get; set; }
    }

    public class KetQuaInPhaCheArg
    {
        /// <summary>
        /// Both lists start null rather than empty, so a payload missing either one leaves it null.
        /// </summary>
        public Dictionary<string, object> ids { get; set; } = null;
        public List<LogCheBienItem> lst { get; set; } = null;
    }
    public class LogCheBienItem
    {
        public string note { get; set; }
        public int loai { get; set; }
    }
    #endregion

    #region Param
    /// <summary>
    /// Server, UserName and UserTokenId are repeated in each of these parameter classes, so a
    /// request carries its own server and credentials with every call.
    /// </summary>
    public class InCheBienParam
    {
        public string Server { get; set; }
        public string UserName { get; set; }
        public string UserTokenId { get; set; }
        public string TDONHANGID { get; set; }
        public bool InCheBienTuDong { get; set; }  /*In che bien tu dong khi khach dat mon*/
    }

    public class InHoaDonParam
    {
        public string Server { get; set; }
        public string UserName { get; set; }
        public string UserTokenId { get; set; }
        public string TDONHANGID { get; set; }
        public bool InTamTinh { get; set; } = false;
    }

    public class InThongKeParam
    {
        public string Server { get; set; }
        public string UserName { get; set; }
        public string UserTokenId { get; set; }
        public string NGAY { get; set; }
        public string SUSERID { get; set; }
        public string DCUAHANGID { get; set; }
        public string STEMPLATEID { get; set; }
    }
    #endregion

    /// <summary>
    /// Holds a subset of BaseResult's members without data or status, and is a separate type, not a
    /// base or subclass of it.
    /// </summary>
    public class ReturnMessage
    {
        public ReturnCode code { get; set; }
        public string message { get; set; }
        public string strData { get; set; }
        public object Tag { get; set; } = null;
        public object Tag2 { get; set; } = null;
        public decimal decData { get; set; }
        public List<Dictionary<string, object>> tableData { get; set; } = null;
    }

    public class DownloadTableArg
    {
        /// <summary>
        /// Mơ ta 1 dòng dữ liệu đồng bộ
        /// </summary>
        public List<DataTable> data;
        /// <summary>
        /// Public fields, not properties; Json.NET binds them all the same. The strings start empty
        /// and the lists start null.
        /// </summary>
        public List<DetailObject> detail;
        public string name = string.Empty;
        public string note = string.Empty;
        public string last = string.Empty;
        public string last_delete = string.Empty;
    }

    public class DownloadDataArg
    {
        /// <summary>
        /// Mô tả nguyên nhiên 1 table dữ liệu tải về
        /// </summary>
        public DataTable data;
        public List<DetailObject> detail;
        /// <summary>
        /// total, page and pageSize start at zero, so a response without paging fields reads as an
        /// empty first page.
        /// </summary>
        public int total = 0;
        public int page = 0;
        public int pageSize = 0;
        public string lasttime = string.Empty;
        public string last_delete = string.Empty;
    }
    
    public class UploadTableArg
    {
        public string name = string.Empty;
        public string note = string.Empty;
        public string where = string.Empty;
        public string MasterColumn = string.Empty;
        /// <summary>
        /// Refers to the same type, so upload descriptions form a tree; it stays null for a table
        /// with no detail tables.
        /// </summary>
        public List<UploadTableArg> DetailTable = null;
    }


    public class UploadMasterArg
    {
        public DataTable Data = null;
        public string TableName = string.Empty;
        /// <summary>
        /// Each detail entry carries its own MasterColumn, naming the column that links its rows to
        /// this master table.
        /// </summary>
        public List<UploadDetailArg> Detail = null;
    }

    public class UploadDetailArg
    {
        public DataTable Data = null;
        public string TableName = string.Empty;
        public string MasterColumn = string.Empty;
    }

    public class ErrorObject
    {
        public string RecordId { get; set; }
        public string TableName { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Only the message is required; RecordId and TableName stay null until they are assigned.
        /// </summary>
        public ErrorObject(string msg)
        {
            Message = msg;
        }
    }
    public class DeleteObject
    {
        public string last { get; set; }
        public string Table { get; set; }
        /// <summary>
        /// Ids lists the record keys for the named Table, and last carries a marker string
        /// alongside them.
        /// </summary>
        public List<string> Ids { get; set; }
    }
    public class DetailObject
    {
        public DataTable Data { get; set; }
        public string TableName { get; set; }
        /// <summary>
        /// RefColumn and RefId together tie these detail rows to one parent record.
        /// </summary>
        public string RefColumn { get; set; }
        public string RefId { get; set; }
    }

    public class DuLieuIn
    {
        /// <summary>
        /// The short lowercase names are bound exactly as written, with no alias setters.
        /// </summary>
        public Dictionary<string, object> dic { get; set; }
        public DataSet ds { get; set; }
        public int SoLien { get; set; }
        public string MayIn { get; set; }
        public string MauIn { get; set; }
    }
}
