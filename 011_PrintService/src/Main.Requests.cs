/*
 * Runs the service's local HTTP endpoint and the settings screen behind it. Start opens an NHttp
 * listener on port 6688, and each request's body and query string go through ProcessRequest.
 * ProcessRequest serves PNG files from the startup folder, calls a "Controller/Action" method by
 * reflection once the user's token is checked, or dispatches single-segment paths through a fixed
 * switch. Print handlers run on the form's UI thread through Invoke, while device and data
 * handlers run on the listener's thread. SaveSettings writes the form controls to the INI file,
 * and BanIsOk checks and clears a table's expired hold times in the database.
 */
using Newtonsoft.Json;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Printing;
using FastReport.Barcode;
using FirebirdSql.Data.FirebirdClient;

namespace PrintService
{
    public partial class Main
    {
        /// <summary>
        /// Writes every setting control to configFile, grouped by INI section; checkboxes are
        /// stored as "30" when checked and "0" when not.
        /// </summary>
        private void SaveSettings()
        {
            // loading guards against saves while controls are being filled, so partially loaded
            // values are not written back.
            if (loading) return;
            IniFile.WriteString(configFile, "UNGDUNG", "LinkUngDung", txtLink.Text);
            IniFile.WriteString(configFile, "UNGDUNG", "TuKhoiDongUngDungQuaLink", chkAutoLink.Checked ? "30" : "0");

            IniFile.WriteString(configFile, "BARCODE", "MayIn", cboMayIn.Text);
            IniFile.WriteString(configFile, "BARCODE", "MauIn", cboMauIn.Text);
            IniFile.WriteString(configFile, "HOADON", "InHoaDon", chkInHoaDon.Checked ? "30" : "0");
            // "n0" gives a culture-formatted whole number, so 1234 is written as "1,234" under an
            // en-US culture.
            IniFile.WriteString(configFile, "HOADON", "CanLeTraiHoaDon", numCanLeTraiHoaDon.Value.ToString("n0"));
            IniFile.WriteString(configFile, "HOADON", "CoCayHienThiGia", chkCoCayHienThiGia.Checked ? "30" : "0");
            IniFile.WriteString(configFile, "HOADON", "CayHienThiGia1Dong", chkCayHienThiGia1Dong.Checked ? "30" : "0");
            IniFile.WriteString(configFile, "HOADON", "CongSuDung", txtCongSuDung.Text);
            IniFile.WriteString(configFile, "HOADON", "CoManHinhPhu", chkCoManHinhPhu.Checked ? "30" : "0");
            // Math.Max turns the -1 SelectedIndex of an empty selection into 0; the other
            // SelectedIndex writes below have no such guard and can store -1.
            IniFile.WriteString(configFile, "HOADON", "LoaiManHinhPhu", Math.Max(0, cboLoaiManHinhPhu.SelectedIndex).ToString());

            //CAN DIEN TU
            IniFile.WriteString(configFile, "CANDIENTU", "KichHoatSuDungCanDienTu", chkKichHoatSuDungCanDienTu.Checked ? "30" : "0");
            IniFile.WriteString(configFile, "CANDIENTU", "CongCom", txtCongCom.Text);
            IniFile.WriteString(configFile, "CANDIENTU", "BaudRate", cboBaudRate.SelectedIndex + "");
            IniFile.WriteString(configFile, "CANDIENTU", "Databit", numDatabit.Value + "");
            IniFile.WriteString(configFile, "CANDIENTU", "Parity", cboParity.SelectedIndex + "");
            IniFile.WriteString(configFile, "CANDIENTU", "StopBits", cboStopBits.SelectedIndex + "");
            IniFile.WriteString(configFile, "CANDIENTU", "Timeout", numTimeout.Value + "");
            IniFile.WriteString(configFile, "CANDIENTU", "TuDongNhanDang", chkTuDongNhanDang.Checked ? "30" : "0");
            IniFile.WriteString(configFile, "CANDIENTU", "DonViTrenCan", cboDonViTrenCan.SelectedIndex + "");
            IniFile.WriteString(configFile, "CANDIENTU", "ViTri", numViTri.Value + "");
            IniFile.WriteString(configFile, "CANDIENTU", "DoDai", numDoDai.Value + "");
            IniFile.WriteString(configFile, "CANDIENTU", "ChuoiKhoiLuongTrenCanBatDau", txtChuoiKhoiLuongTrenCanBatDau.Text);

            // Only one HOTELLOCK key is written per call, the one named by duLieuLuu; clearing it
            // afterwards means later saves leave the HOTELLOCK section untouched until a caller
            // sets duLieuLuu again.
            if (duLieuLuu != "")
            {
                if (duLieuLuu == "LOAIKHOA") IniFile.WriteString(configFile, "HOTELLOCK", "LOAIKHOA", cbLoaiKhoa.SelectedIndex + "");
                if (duLieuLuu == "HOTELCODE") IniFile.WriteString(configFile, "HOTELLOCK", "HOTELCODE", txtHotelCodeHune.Text.Trim() + "");
                if (duLieuLuu == "SYSTEMCODE") IniFile.WriteString(configFile, "HOTELLOCK", "SYSTEMCODE", txtSystemCodeHune.Text.Trim() + "");
                if (duLieuLuu == "STARTWITH") IniFile.WriteString(configFile, "HOTELLOCK", "STARTWITH", txtStartWithProUsb.Text.Trim() + "");
                if (duLieuLuu == "COMPHG") IniFile.WriteString(configFile, "HOTELLOCK", "COMPHG", numComPHG.Value + "");
                duLieuLuu = "";
            }

            IniFile.WriteString(configFile, "CONGTACDIENTU", "DUOCPHEPTATDEN", chkDuocPhepTatDen.Checked ? "30" : "0");

            IniFile.WriteString(configFile, "SCANTHIETBI", "RUN", chkThietBi.Checked ? "30" : "0");
            IniFile.WriteString(configFile, "SCANTHIETBI", "CHUKY", numChuKy.Value.ToString());
        }
        /// <summary>
        /// Refills cboMayIn from the names of the printers installed on this machine, dropping any
        /// earlier entries.
        /// </summary>
        private void TaiDanhSachMayIn()
        {
            cboMayIn.Items.Clear();
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                var printer = PrinterSettings.InstalledPrinters[i];
                cboMayIn.Items.Add(printer);
            }
        }
        /// <summary>
        /// Lists the .btw template names, without their folder, found under
        /// StartupPath\ShopPrefix\Bartend; the folder is created first so GetFiles does not throw
        /// on a fresh install.
        /// </summary>
        private void TaiDanhSachMauIn()
        {
            cboMauIn.Items.Clear();
            string path = Path.Combine(Application.StartupPath, Shared.ShopPrefix) + "\\Bartend";
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            var arr = Directory.GetFiles(path, "*.btw");
            foreach (var item in arr)
            {
                cboMauIn.Items.Add(Path.GetFileName(item));
            }
        }
        /// <summary>
        /// Appends one timestamped line to log_start_stop.txt in the startup folder; any file error
        /// is swallowed so logging can never break a request.
        /// </summary>
        private void WriteLog(string log)
        {
            try
            {
                File.AppendAllText(Application.StartupPath + "\\log_start_stop.txt", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " ==> " + log + Environment.NewLine);
            }
            catch { }
        }
        /// <summary>
        /// Builds the HTTP server, attaches the request handler, then binds and starts it; call
        /// this once, because each call replaces server.
        /// </summary>
        private void Start()
        {
            server = new global::NHttp.HttpServer();
            server.ReadBufferSize = 1024 * 10;
            // Every response gets a wildcard CORS header so browser pages from any origin can call
            // the service.
            server.RequestReceived += (s, e) =>
            {
                e.Response.Headers.Add("Access-Control-Allow-Origin", "*");
                string bodyRAW = "";
                try
                {
                    // bodyRAW is kept outside the try so the catch can include the raw request
                    // body in the log.
                    bodyRAW = GetBodyRequest(e.Request);
                    var result = ProcessRequest(e.Request.Path, e.Request.HttpMethod.ToUpper(), bodyRAW, GetQueryString(e.Request));
                    // The result type picks the response format: ImageResult streams the file
                    // named by strData as PNG bytes, GridDataResult serializes only its Tag, and
                    // anything else is serialized whole with dates as "yyyy-MM-dd HH:mm:ss".
                    if (result is ImageResult)
                    {
                        e.Response.ContentType = "image/png";
                        byte[] imageByteData = File.ReadAllBytes(result.strData);
                        e.Response.OutputStream.Write(imageByteData, 0, imageByteData.Length);
                        e.Response.OutputStream.Flush();
                    }
                    else if (result is GridDataResult)
                    {
                        using (var streamWriter = new StreamWriter(e.Response.OutputStream))
                        {
                            streamWriter.Write(JsonConvert.SerializeObject(result.Tag));
                        }
                    }
                    else
                    {
                        using (var streamWriter = new StreamWriter(e.Response.OutputStream))
                        {
                            streamWriter.Write(Newtonsoft.Json.JsonConvert.SerializeObject(result,
                                new JsonConverter[]
                                {
                                    new Newtonsoft.Json.Converters.IsoDateTimeConverter() { DateTimeFormat = "yyyy-MM-dd HH:mm:ss" }
                                }
                                ));
                        }
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        using (var streamWriter = new StreamWriter(e.Response.OutputStream))
                        {
                            streamWriter.Write(Newtonsoft.Json.JsonConvert.SerializeObject(new ErrorResult(ex.Message)));
                        }
                        WriteLog("REQUEST: " + e.Request.Path + Environment.NewLine + bodyRAW + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                    }
                    catch
                    {
                        WriteLog("REQUEST ERROR" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                    }
                }
            };
            try
            {
                // Listens on all network interfaces, not only loopback.
                server.EndPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 6688);
                server.Start();
                // trmTatDen is enabled only after the server starts; a start failure leaves it
                // off.
                trmTatDen.Enabled = true;
                // With auto-launch on and a link set, the browser executable is looked for in the
                // 32-bit Program Files path, then the 64-bit one, and opened fullscreen on the
                // link; if neither exists, nothing is launched.
                if (chkAutoLink.Checked && !string.IsNullOrEmpty(txtLink.Text))
                {
                    string path = @"C:\Program Files (x86)\Google\Chrome\Application\chrome.exe";
                    if (!File.Exists(path))
                    {
                        path = @"C:\Program Files\Google\Chrome\Application\chrome.exe";
                    }
                    if (File.Exists(path))
                    {
                        System.Diagnostics.Process.Start(path, "--start-fullscreen " + txtLink.Text);
                    }
                }
            }
            catch
            {
                lblStatus.Text = "LỖI KHỞI ĐỘNG DỊCH VỤ IN";
                lblStatus.ForeColor = Color.Red;
                lblStatus.Visible = true;
            }
        }

        /// <summary>
        /// Copies the request's query parameters into a dictionary keyed by parameter name.
        /// </summary>
        private Dictionary<string, string> GetQueryString(global::NHttp.HttpRequest req)
        {
            var dic = new Dictionary<string, string>();
            foreach (string key in req.QueryString)
            {
                dic.Add(key, req.QueryString[key]);
            }
            return dic;
        }

        /// <summary>
        /// A form-encoded body yields only the value of its first field; otherwise the whole input
        /// stream is read as text, and the result is empty when there is neither.
        /// </summary>
        private string GetBodyRequest(global::NHttp.HttpRequest req)
        {
            if (req.Form.Count > 0)
            {
                return req.Form[0];
            }
            else if (req.InputStream != null)
            {
                var reader = new StreamReader(req.InputStream);
                return reader.ReadToEnd();
            }
            else return string.Empty;
        }
        /// <summary>
        /// Routes a request path to a handler and returns its BaseResult; unknown paths yield an
        /// ErrorResult rather than an exception.
        /// </summary>
        private BaseResult ProcessRequest(string path, string method, string data, Dictionary<string, string> queryString)
        {
            // Anything from the first '&' on is dropped, so "/abc/Def&x=1" is handled as
            // "/abc/Def"; an '&' at index 0 is kept.
            var index = path.IndexOf("&");
            if (index > 0) path = path.Substring(0, index);
            BaseResult result;
            if (path.EndsWith(".png"))
            {
                // basePath ends with a separator so a sibling folder whose name merely starts with
                // the startup folder's name fails the prefix check.
                string basePath = Path.GetFullPath(Application.StartupPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // GetFullPath resolves ".." segments before the check, so a path such as
                // "/../x.png" resolves outside basePath and gets an ErrorResult.
                string fileName = Path.GetFullPath(Application.StartupPath + path.Replace('/', Path.DirectorySeparatorChar));
                if (fileName.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                {
                    result = new ImageResult(fileName);
                }
                else
                {
                    result = new ErrorResult("Chức năng " + path + " chưa được cài đặt");
                }
            }
            else
            {
                Shared.Debug(path + "?" + data);
                //Auto invoke
                var arr = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (arr.Length > 1)
                {
                    var controller = arr[0];
                    var action = arr[1];
                    // The type lookup ignores case, so "abc" matches "PrintService.Abc", while
                    // GetMethod matches only a public method whose name matches in exact case.
                    var classType = Assembly.GetExecutingAssembly().GetType("PrintService." + controller, false, true);
                    if (classType != null)
                    {
                        var method2 = classType.GetMethod(action);
                        if (method2 != null)
                        {
                            // A new instance is made per request through the parameterless
                            // constructor, so controller classes need one and keep no state
                            // between requests.
                            var classObj = Activator.CreateInstance(classType, null);
                            string user = queryString.ContainsKey("user") ? queryString["user"] : string.Empty;
                            string token = queryString.ContainsKey("token") ? queryString["token"] : string.Empty;
                            string DefCuaHangId = queryString.ContainsKey("DefCuaHangId") ? queryString["DefCuaHangId"] : string.Empty;
                            // Only the exact name "Login" skips authentication and receives just
                            // the body; every other action needs user and token in the query
                            // string.
                            if (action == "Login")
                            {
                                result = (BaseResult)method2.Invoke(classObj, new object[] { data });
                            }
                            else
                            {
                                // A private copy of the database object is used per request and
                                // disconnected in finally, even when the invoked action throws.
                                var Db = Config.Db.Copy();
                                try
                                {
                                    //verify user
                                    var row = Db.GetFirstRow("SELECT * FROM SUSER WHERE USERNAME='" + (user ?? "").Replace("'", "''") + "'");
                                    if (row == null)
                                    {
                                        result = new ErrorResult("Tài khoản không tồn tại");
                                    }
                                    else
                                    {
                                        var suser = new SUSERRow(row);
                                        suser.Db = Db;
                                        // The token passes when Shared.Md5 of it equals the stored
                                        // PASSWORD column; the action then receives the body and a
                                        // UserInfo built from the SUSER row plus the DefCuaHangId
                                        // query value.
                                        bool verify = Shared.Md5(token) == suser.PASSWORD;
                                        if (verify)
                                        {
                                            var userInfo = new UserInfo { UserId = suser.ID, UserName = suser.NAME, IsAdmin = suser.ISADMIN == 1, DefCuaHangId = DefCuaHangId };
                                            result = (BaseResult)method2.Invoke(classObj, new object[] { data, userInfo });
                                        }
                                        else
                                        {
                                            result = new ErrorResult("Lỗi xác thực tài khoản");
                                        }
                                    }
                                }
                                finally
                                {
                                    Db.Disconnect();
                                }
                            }
                        }
                        else
                        {
                            result = new ErrorResult("Chức năng " + path + " chưa được cài đặt");
                        }
                    }
                    else
                    {
                        result = new ErrorResult("Chức năng " + path + " chưa được cài đặt");
                    }
                }
                else
                {
                    // Single-segment paths are upper-cased before the switch, so "/ping" and
                    // "/PING" both match.
                    path = path.ToUpper();
                    switch (path)
                    {
                        case "/PING":
                            result = new OkResult();
                            break;
                        case "/GETPATH":
                            result = new OkResult(Config.Db.DatabaseName);
                            break;
                        case "/INHOADON":
                            // Print handlers run through this.Invoke on the form's UI thread and
                            // block the listener until they return.
                            result = (BaseResult)this.Invoke(new CustomMethodInvoker(() => { return InHoaDon(data); }));
                            break;
                        case "/INGOPHOADON":
                            result = (BaseResult)this.Invoke(new CustomMethodInvoker(() => { return InGopHoaDon(data); }));
                            break;
                        case "/INHOADONMOBILE":
                            result = (BaseResult)this.Invoke(new CustomMethodInvoker(() => { return InHoaDonMobile(data); }));
                            break;
                        case "/INTHONGKE":
                            result = (BaseResult)this.Invoke(new CustomMethodInvoker(() => { return InThongKe(data); }));
                            break;
                        case "/INTHONGKEMOBILE":
                            result = (BaseResult)this.Invoke(new CustomMethodInvoker(() => { return InThongKeMobile(data); }));
                            break;
                        case "/INCHEBIEN":
                            result = (BaseResult)this.Invoke(new CustomMethodInvoker(() => { return InCheBien(data); }));
                            break;
                        case "/INCHEBIENMOBILE":
                            result = (BaseResult)this.Invoke(new CustomMethodInvoker(() => { return InCheBienMobile(data); }));
                            break;
                        case "/INCHUYENBAN":
                            result = (BaseResult)this.Invoke(new CustomMethodInvoker(() => { return InChuyenBan(data); }));
                            break;
                        case "/INMAVACH":
                            result = (BaseResult)this.Invoke(new CustomMethodInvoker(() => { return InMaVach(data); }));
                            break;
                        case "/KETNOITHIETBI":
                            // Device, scale and display handlers run directly on the listener's
                            // thread.
                            result = KoiNoiThietBi(data);
                            break;
                        case "/KICHHOATCONGTACDIENTU":
                            result = KichHoatCongTacDienTu(data);
                            break;
                        case "/SOLUONGTRENCAN":
                            result = SoLuongTrenCan(data);
                            break;
                        case "/DANHSACHMAYIN":
                            result = DanhSachMayIn(data);
                            break;
                        case "/MOZALOPAY":
                            result = MoZaloPay(data);
                            break;
                        case "/TATZALOPAY":
                            result = TatZaloPay(data);
                            break;
                        case "/HIENMANHINHPHU":
                            result = HienManHinhPhu(data);
                            break;
                        case "/CAYHIENTHIGIA":
                            result = CayHienThiGia(data);
                            break;
                        case "/CHECKINCARD":
                            result = (BaseResult)this.Invoke(new CustomMethodInvoker(() => { return CheckInCard(data); }));
                            break;
                        case "/CHECKOUTCARD":
                            result = (BaseResult)this.Invoke(new CustomMethodInvoker(() => { return CheckOutCard(data); }));
                            break;
                        case "/CHUYENBAN":
                            result = (BaseResult)this.Invoke(new CustomMethodInvoker(() => { return GhiLaiThongTinThe(data); }));
                            break;
                        case "/BATTATDEN":
                            result = BatTatDen(data);
                            break;
                        case "/SWITCH_CALLBACK":
                            // This handler alone also receives the query string, which it can read
                            // in place of a JSON body.
                            result = OfflineMoPhong(data, queryString);
                            break;
                        case "/TAIDULIEU":
                            result = TaiDuLieu(data);
                            break;
                        default:
                            result = new ErrorResult("Chức năng " + path + " chưa được cài đặt");
                            break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Sets chkThietBi from the request on the UI thread, stores the same value in the DCUAHANG
        /// row for DCUAHANGID when a database is configured, and runs trmThietBi_Tick once at once
        /// when the box ends up checked.
        /// </summary>
        private BaseResult KichHoatCongTacDienTu(string data)
        {
            try
            {
                var arg = JsonConvert.DeserializeObject<CongTacDienTuArg>(data);
                this.Invoke(new MethodInvoker(() =>
                {
                    chkThietBi.Checked = arg.SUDUNGCONGTACDIENTU == 30;
                }));
                if (Config.Db != null && DCUAHANGID.Length > 0)
                {
                    var Db = Config.Db.Copy();
                    try
                    {
                        Db.ExecSql("UPDATE DCUAHANG SET SUDUNGCONGTACDIENTU=" + arg.SUDUNGCONGTACDIENTU + " WHERE ID='" + DCUAHANGID.Replace("'", "''") + "'");
                    }
                    finally
                    {
                        Db.Disconnect();
                    }
                }
                if (chkThietBi.Checked)
                {
                    if (trmThietBi != null) this.trmThietBi_Tick(null, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a body that does not deserialize, is only logged;
                // OkResult is returned regardless.
                Shared.Log(Application.ProductName + Environment.NewLine + ex.StackTrace);
            }

            BaseResult result = new OkResult();
            return result;
        }

        /// <summary>
        /// btnTaiDuLieu.Enabled serves as the idle flag: a download starts only while it is
        /// enabled, otherwise an ErrorResult with the same message is returned.
        /// </summary>
        private BaseResult TaiDuLieu(string data)
        {
            if (btnTaiDuLieu.Enabled)
            {
                DownloadDuLieu();
                return new BaseResult { message = "ĐANG THỰC HIỆN TẢI DỮ LIỆU" };
            }
            else
            {
                return new ErrorResult("ĐANG THỰC HIỆN TẢI DỮ LIỆU");
            }
        }

        /// <summary>
        /// Takes ip, username and password from the query string when it has any keys at all,
        /// otherwise from a JSON body, then runs ThucHienMoPhong with auto set to false.
        /// </summary>
        private BaseResult OfflineMoPhong(string data, Dictionary<string, string> dic)
        {
            try
            {
                string error;
                DataMoBan obj = null;
                // A query string with only unrelated keys still takes this branch, which leaves ip
                // empty and so ends in the error below.
                if (dic.Count > 0)
                {
                    obj = new DataMoBan();
                    if (dic.ContainsKey("ip")) obj.ip = ConvertTo.String(dic["ip"]);
                    if (dic.ContainsKey("username")) obj.username = ConvertTo.String(dic["username"]);
                    if (dic.ContainsKey("password")) obj.password = ConvertTo.String(dic["password"]);
                }
                else
                {
                    obj = JsonConvert.DeserializeObject<DataMoBan>(data);
                }
                // ip and username must both be non-empty; password may be empty.
                if (obj == null || ConvertTo.String(obj.ip) == "" || ConvertTo.String(obj.username) == "")
                {
                    if (obj != null) return new ErrorResult("Lỗi ip=" + obj.ip + ", username=" + obj.username + ", password=" + obj.password);
                    return new ErrorResult("Lỗi ip null, username null, password null");
                }
                ThucHienMoPhong(Config.Db.Copy(), false, obj, out error);
                // An empty error string from ThucHienMoPhong means success and is answered with
                // OkResult("1").
                if (error.Length == 0) return new OkResult("1");
                return new ErrorResult(error);
            }
            catch (Exception ex)
            {
                return new ErrorResult(ex.Message);
            }
        }

        /// <summary>
        /// Hashes the string's bytes in the system default ANSI code page and returns upper-case
        /// hex pairs joined by hyphens, for example "9E-10-…", 47 characters for the 16-byte
        /// digest.
        /// </summary>
        internal static string Md5(string value)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] bytes = Encoding.Default.GetBytes(value);
            byte[] hash = md5.ComputeHash(bytes);
            return BitConverter.ToString(hash);
        }

        /// <summary>
        /// Hashes twice, appending "2017" before each pass, so the stored value is Md5(Md5(pass +
        /// "2017") + "2017") in the hyphenated format.
        /// </summary>
        internal static string EncryptPass(string pass)
        {
            return Md5(Md5(pass + "2017") + "2017");
        }

        /// <summary>
        /// Returns true when table DBANID may be used; GIOKIEMTRA holds it until that time plus the
        /// store's SOPHUTKIEMTRAPHONGTOIDA minutes has passed in database time.
        /// </summary>
        private bool BanIsOk(Database Db, string DBANID, bool auto, out string error)
        {
            error = string.Empty;
            // The subquery reads the minute limit from the table's own DCUAHANG row, so each table
            // follows its store's setting.
            string sql = "SELECT ID, NAME, IPTHIETBI, GIOKIEMTRA, GIOTAMDUNG, (SELECT SOPHUTKIEMTRAPHONGTOIDA FROM DCUAHANG WHERE ID=DCUAHANGID) AS SOPHUTKIEMTRAPHONGTOIDA FROM DBAN WHERE ID='" + (DBANID ?? "").Replace("'", "''") + "'";
            var row = Db.GetFirstRow(sql);
            if (row == null)
            {
                error = "Bàn không tồn tại hoặc đã xóa";
                return false;
            }
            else
            {
                var ban = new DBANRow(row);
                ban.Db = Db;
                if (!ban.IsNullValue(DBANInfo.GIOKIEMTRA))
                {
                    int soPhut = ConvertTo.Int(row["SOPHUTKIEMTRAPHONGTOIDA"]);
                    // With GIOKIEMTRA at 10:00 and a limit of 15, the hold ends at 10:15: at
                    // database time 10:20 the column is cleared and saved, while at 10:10 the
                    // error is set.
                    var gioHetHan = ban.GIOKIEMTRA.AddMinutes(soPhut);
                    if (gioHetHan < Db.DbDateTime)
                    {
                        ban[DBANInfo.GIOKIEMTRA.ToString()] = DBNull.Value;
                        ban.Update();
                    }
                    else
                    {
                        error = "Bàn đang kiểm tra";
                    }
                }
                // The GIOTAMDUNG hold is checked only when auto is true and GIOKIEMTRA raised no
                // error; it uses the same minute limit and the same clearing rule.
                if (error.Length == 0 & auto)
                {
                    if (!ban.IsNullValue(DBANInfo.GIOTAMDUNG))
                    {
                        int soPhut = ConvertTo.Int(row["SOPHUTKIEMTRAPHONGTOIDA"]);
                        var gioHetHan = ban.GIOTAMDUNG.AddMinutes(soPhut);
                        if (gioHetHan < Db.DbDateTime)
                        {
                            ban[DBANInfo.GIOTAMDUNG.ToString()] = DBNull.Value;
                            ban.Update();
                        }
                        else
                        {
                            error = "Bàn đang kiểm tra";
                        }
                    }
                }
                // Success is decided by an empty error string, so any branch that sets error
                // returns false.
                return error.Length == 0;
            }
        }
    }
}
