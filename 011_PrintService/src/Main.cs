/*
 * Connects a store's local database to its cloud account and prepares the tray form's tabs and
 * settings. The constructor calls Init. Init reads the store ID, credentials and customer domain
 * from SCONFIG, adds a LASTSYNTIME column to each upload master table that lacks one, may start a
 * SignalR host, and then fires trmInit_Tick. That tick runs bwInit on a worker thread. The worker
 * checks the account, reads a key=value settings text and prunes old synced rows. On failure the
 * completion handler shows the error and re-arms trmInit to retry; on success it starts the upload
 * and download timers. LoadSettings copies config.dat values into the controls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Reflection;
using FastReport;
using FastReport.Export.Image;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json;
using Microsoft.Win32;
using System.Linq;
using System.Net.NetworkInformation;
using System.ComponentModel;
using System.Security.Principal;
using Microsoft.Win32.TaskScheduler;
using NHttp;
using System.IO.Ports;
using ElleTix.Utils;
using FastReport.Utils;
using Owin;
using Microsoft.Owin.Cors;
using Microsoft.Owin.Hosting;
using Microsoft.AspNet.SignalR;
using Config = ElleTix.Sys.Config;

namespace PrintService
{
    public partial class Main : Form
    {
        /// <summary>
        /// INI-style settings file beside the executable, read through IniFile under sections such
        /// as DOMAIN, BARCODE, HOADON, CANDIENTU and HOTELLOCK. Whether it exists also decides
        /// LoadSettings' first-run defaults.
        /// </summary>
        private string configFile = Application.StartupPath + "\\config.dat";

        private string TenCuaHang = string.Empty;
        private string DiaChi = string.Empty;
        private string DienThoai = string.Empty;
        private bool CoTienGio = false;
        private bool LoadTemplate = false;
        private bool SuDungCongTacDienTu = false;
        private string UserName = "";
        private string UserTokenId = "";
        private DateTime? lastTimeLogo = null;
        /// <summary>
        /// Keyed by master table name only. Detail tables sit in their master's DetailTable list,
        /// so loops over the keys reach only the two master tables.
        /// </summary>
        private Dictionary<string, UploadTableArg> dicUpload;
        /// <summary>
        /// These four defaults hold until bwInit overwrites them from the remote settings text. A
        /// value of zero or below turns off row pruning, the lock-days update, or the matching
        /// timer.
        /// </summary>
        private int delete_interval_days = 5;
        private int lock_interval_days = 15;
        private int upload_interval = 180;
        private int download_interval = 30;
        /// <summary>
        /// When true, the data buttons stay disabled and bwInit skips the remote settings fetch and
        /// shows the expired text instead.
        /// </summary>
        public bool Expired = false;
        private HttpServer server;
        public bool InitDatabase = false;

        /// <summary>
        /// Counts init attempts. It is appended to each shown error, so repeated failures show a
        /// rising number.
        /// </summary>
        private int stt = 0;

        public bool ShowScanThietBi = false;
        private bool loading = false;

        public Main()
        {
            InitializeComponent();
            WriteLog("START");
            // Version returns 30, so the title gains ", v30 - BETA".
            Text = Text + ", v" + Version.ToString() + " - BETA";
            Shared.baseUrl = "";
            Shared.ShopPrefix = "";
            FastReport.Utils.Config.WebMode = true;
            // Registers the report function before Init, so it is in place before any template
            // download that Init's completion may trigger.
            AddCustomFunction();
            Init();
            Start();
        }

        private void trmInit_Tick(object sender, EventArgs e)
        {
            // Stays disabled while the worker runs. Only the failure branch of the completion
            // handler turns it back on, so a successful check ends the retries.
            trmInit.Enabled = false;
            stt++;
            // The worker is created on first use and reused on every retry, so its handlers are
            // attached only once.
            if (bwInit == null)
            {
                bwInit = new BackgroundWorker();
                bwInit.DoWork += bwInit_DoWork;
                bwInit.RunWorkerCompleted += bwInit_RunWorkerCompleted;
            }
            bwInit.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread. bwInit_DoWork never throws and leaves Result null on success, so
        /// a non-null Result always carries error text.
        /// </summary>
        private void bwInit_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result != null)
            {
                try
                {
                    string s = e.Result.ToString();
                    // The raw text is logged before two well-known WebClient messages are swapped
                    // for local-language messages. Any other text is shown unchanged.
                    Shared.Log(s);
                    if (s.Contains("The remote name could not be resolved"))
                    {
                        s = "Lỗi mất kết nối Internet";
                    }
                    if (s.Contains("The remote server returned an error: (404) Not Found."))
                    {
                        s = "Lỗi kết nối máy chủ Cloud";
                    }
                    ShowError(s + " " + stt.ToString());
                }
                finally
                {
                    // In finally so the retry timer is re-armed even if the error display throws.
                    trmInit.Enabled = true;
                }
            }
            else
            {
                lblUploadStatus.Visible = false;
                // The store ID is only set when the database was available, so an empty ID keeps
                // the data buttons disabled.
                chkAll.Enabled = DCUAHANGID.Length > 0 && !Expired;
                btnTaiDuLieu.Enabled = DCUAHANGID.Length > 0 && !Expired;
                if (download_interval > 0) trmDownload.Start();
                if (upload_interval > 0) trmUpload.Start();

                // Downloads both the print templates and the barcode templates by calling the
                // click handlers directly, with a null sender.
                if (LoadTemplate)
                {
                    btnTaiMauIn_Click(null, EventArgs.Empty);
                    btnTaiMauInMaVach_Click(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Reports every failure as a string in e.Result instead of throwing, and leaves Result
        /// null on success.
        /// </summary>
        private void bwInit_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                using (var wc = new WebClient())
                {
                    wc.Encoding = System.Text.Encoding.UTF8;
                    // The reply is expected as ReturnMessage JSON. On success its message becomes
                    // the CDN path. The user and password go in as the user and token query
                    // parameters.
                    string s = wc.DownloadString(Shared.CustomerDomain + "/SynData/CheckThongTinCuaHang?" + QueryString + "&DCUAHANGID=" + DCUAHANGID);
                    try
                    {
                        ReturnMessage ret = JsonConvert.DeserializeObject<ReturnMessage>(s);
                        if (ret.code == ReturnCode.SUCCESS)
                        {
                            Shared.CdnPath = ret.message;
                            if (!InitDatabase)
                            {
                                if (Expired)
                                {
                                    lblUpload.Text = "Hết hạn dùng thử";
                                    lblDownload.Text = "Hết hạn dùng thử";
                                    lblUpload.ForeColor = Color.Red;
                                    lblDownload.ForeColor = Color.Red;
                                }
                                else
                                {
                                    using (WebClient cl = new WebClient())
                                    {
                                        // The settings text comes from the URL in config.dat
                                        // DOMAIN/erpConfigUrl, or from the built-in fallback when
                                        // that key is missing.
                                        s = cl.DownloadString(IniFile.GetString(configFile, "DOMAIN", "erpConfigUrl", "http://settings.example/erpconfig"));
                                        s = ConvertTo.String(s);
                                        if (s.Length > 0)
                                        {
                                            // Environment.NewLine on Windows is "\r\n", and its
                                            // two characters are split on separately with empty
                                            // entries removed, so CRLF and LF files give the same
                                            // lines.
                                            string[] lines = s.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                            foreach (string line in lines)
                                            {
                                                // Only the first two pieces count. For example,
                                                // "upload_interval=60" sets upload_interval to 60,
                                                // "a=b=c" uses "b", and a line with no value is
                                                // ignored.
                                                string[] part = line.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                                                if (part.Length > 1)
                                                {
                                                    if (part[0] == "delete_interval_days") delete_interval_days = ConvertTo.Int(part[1]);
                                                    if (part[0] == "lock_interval_days") lock_interval_days = ConvertTo.Int(part[1]);
                                                    if (part[0] == "upload_interval") upload_interval = ConvertTo.Int(part[1]);
                                                    if (part[0] == "download_interval") download_interval = ConvertTo.Int(part[1]);
                                                    if (part[0] == "sync_port")
                                                    {
                                                        string domain = Shared.CustomerDomain.Replace("http://", "");
                                                        string[] x = domain.Split(new char[] { '/' });
                                                        Shared.SyncDomain = "http://" + x[0] + ":" + part[1] + "/" + x[1];
                                                        // Saves the new SyncDomain to SCONFIG with quotes
                                                        // doubled for the SQL literal.
                                                        Config.Db.ExecSql("UPDATE SCONFIG SET TEXTVALUE='" + Shared.SyncDomain.Replace("'", "''") + "' WHERE NAME='SyncDomain'");
                                                    }
                                                }
                                            }
                                            // Masters are deleted before their details, so the
                                            // orphan sweeps that follow also remove the child rows
                                            // of just-deleted orders. Only synced orders (non-null
                                            // LASTSYNTIME) are eligible. With 5 days, an order
                                            // synced 6 days ago is deleted and one synced 5 days
                                            // ago is kept. TINCHEBIEN is emptied outright, and
                                            // TTHUCHI is pruned by its NGAY date whether synced or
                                            // not.
                                            if (delete_interval_days > 0)
                                            {
                                                Config.Db.ExecSql("DELETE FROM TDONHANG WHERE LASTSYNTIME IS NOT NULL AND COALESCE(DATEDIFF(DAY FROM LASTSYNTIME TO CURRENT_DATE),0)>" + delete_interval_days.ToString());
                                                Config.Db.ExecSql("DELETE FROM TDONHANGCHITIET WHERE TDONHANGID NOT IN (SELECT ID FROM TDONHANG)");
                                                Config.Db.ExecSql("DELETE FROM TDONHANGGIO WHERE TDONHANGID NOT IN (SELECT ID FROM TDONHANG)");
                                                Config.Db.ExecSql("DELETE FROM TDONHANGHUY WHERE LASTSYNTIME IS NOT NULL AND COALESCE(DATEDIFF(DAY FROM LASTSYNTIME TO CURRENT_DATE),0)>" + delete_interval_days.ToString());
                                                Config.Db.ExecSql("DELETE FROM TDONHANGHUYCHITIET WHERE TDONHANGHUYID NOT IN (SELECT ID FROM TDONHANGHUY)");
                                                Config.Db.ExecSql("DELETE FROM TINCHEBIEN");
                                                Config.Db.ExecSql("DELETE FROM TTHUCHI WHERE COALESCE(DATEDIFF(DAY FROM NGAY TO CURRENT_DATE),0)>" + delete_interval_days.ToString());
                                            }

                                            // Tick counters are reseeded only by positive
                                            // intervals, so a zero or negative value leaves the
                                            // previous counter alone.
                                            if (upload_interval > 0)
                                            {
                                                UploadTick = upload_interval;
                                            }

                                            if (download_interval > 0)
                                            {
                                                DownloadTick = download_interval;
                                            }

                                            if (lock_interval_days > 0)
                                            {
                                                Config.Db.ExecSql("UPDATE SCONFIG SET INTVALUE=" + lock_interval_days.ToString() + " WHERE NAME='LockIntervalDays'");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Falls back to the return code's name when the server gives no
                            // message.
                            e.Result = string.IsNullOrEmpty(ret.message) ? ret.code.ToString() : ret.message;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reached when the reply is not valid JSON or a later step fails. The
                        // login-page markup sets the bad-login text. Any other failure sets its
                        // message as the Result.
                        if (s.Contains("wrap-login") && s.Contains("panel-login") && s.Contains("loginById"))
                        {
                            // Invoke is needed because this runs on the worker thread and the
                            // button belongs to the UI thread.
                            Invoke((MethodInvoker)(() =>
                            {
                                btnDoiMatKhau.Visible = true;
                            }));
                            e.Result = "Tài khoản hoặc mật khẩu không đúng";
                        }
                        else
                        {
                            e.Result = ex.Message;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures of the first download, such as DNS or HTTP errors. The
                // completion handler turns two of their messages into local-language messages.
                e.Result = ex.Message;
            }
        }

        private BackgroundWorker bwInit;

        /// <summary>
        /// Read from SCONFIG in Init. user and pass feed QueryString, and an empty DCUAHANGID
        /// disables syncing and the data buttons.
        /// </summary>
        public string DCUAHANGID;
        public string user;
        public string pass;

        private void Init()
        {
            // Twelve transaction table names. They include all five tables registered for upload
            // below.
            lstIgnore = new List<string>();

            lstIgnore.Add("TDONHANG");
            lstIgnore.Add("TDONHANGCHITIET");
            lstIgnore.Add("TDONHANGGIO");
            lstIgnore.Add("TDONHANGHUY");
            lstIgnore.Add("TDONHANGHUYCHITIET");
            lstIgnore.Add("TLUUTAM");
            lstIgnore.Add("TLUUTAMCHITIET");
            lstIgnore.Add("TTHUCHI");
            lstIgnore.Add("OTONKHO");
            lstIgnore.Add("TINCHEBIEN");
            lstIgnore.Add("TKIEMTRAPHONG");
            lstIgnore.Add("TLUUVETHOATDONG");

            #region Master Detail

            // Two masters, each holding its details. MasterColumn names the detail column that
            // points to the master's ID.
            dicUpload = new Dictionary<string, UploadTableArg>();
            UploadTableArg tdonhang = AddMasterTable("TDONHANG", "Đơn hàng", "", dicUpload);
            AddDetailTable("TDONHANGCHITIET", "Đơn hàng chi tiết", "", "TDONHANGID", tdonhang);
            AddDetailTable("TDONHANGGIO", "Đơn hàng chi tiết giờ", "", "TDONHANGID", tdonhang);
            UploadTableArg thuyTinh = AddMasterTable("TDONHANGHUY", "Đơn hàng hủy", "", dicUpload);
            AddDetailTable("TDONHANGHUYCHITIET", "Đơn hàng hủy chi tiết", "", "TDONHANGHUYID", thuyTinh);
            #endregion
            // Without a database connection, only the error, the IP label and the tab cleanup run.
            // No init attempt is started.
            if (Config.Db != null)
            {
                Expired = Config.Db.DbDate > new DateTime(2022, 2, 28);
                Expired = false;
                Config.CacheTable(null);
                Config.CacheColumn(null);
                // Shares the same database connection with ElleTix.Db.DbConfig.
                ElleTix.Db.DbConfig.Database = Config.Db;
                DCUAHANGID = Config.Db.GetFirstFieldString("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='DCUAHANGID'");
                user = Config.Db.GetFirstFieldString("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='TaiKhoan'");
                pass = Config.Db.GetFirstFieldString("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='MatKhau'");
                SystemConfig.Init();
                if (DCUAHANGID.Length > 0)
                {
                    // Quotes are doubled to keep the ID inside the SQL literal. The store row
                    // supplies the shown name and the MoHinhCuaHang value.
                    DataRow dr = Config.Db.GetFirstRow("SELECT * FROM DCUAHANG WHERE ID='" + DCUAHANGID.Replace("'", "''") + "'");
                    lblCuaHang.Text = ConvertTo.String(dr["NAME"]);
                    Shared.MoHinh = (MoHinhCuaHang)ConvertTo.Int(dr["DMOHINHID"]);
                    // True only for KARAOKE or HOTEL stores whose SUDUNGCONGTACDIENTU equals 30,
                    // the same value LoadSettings compares for DUOCPHEPTATDEN.
                    ShowScanThietBi = (Shared.MoHinh == MoHinhCuaHang.KARAOKE || Shared.MoHinh == MoHinhCuaHang.HOTEL) && ConvertTo.Int(dr["SUDUNGCONGTACDIENTU"]) == 30;
                    foreach (string key in dicUpload.Keys)
                    {
                        // "WHERE 0=1" returns the column list with no rows, which is enough to
                        // check whether LASTSYNTIME exists before adding it as a TIMESTAMP.
                        DataTable dt = Config.Db.GetTable("SELECT * FROM " + key + " WHERE 0=1");
                        if (!dt.Columns.Contains("LASTSYNTIME"))
                        {
                            Config.Db.ExecSql("ALTER TABLE " + key + " ADD LASTSYNTIME TIMESTAMP");
                        }
                    }
                    string domain = Config.Db.GetFirstFieldString("SELECT TEXTVALUE FROM SCONFIG WHERE NAME='DomainKhachHang'");
                    Shared.CustomerDomain = domain.StartsWith("http://") ? domain : "http://" + domain;
                    // SyncDomain matches CustomerDomain unless bwInit later gets a sync_port line.
                    Shared.SyncDomain = Shared.CustomerDomain;
                    if (Shared.MoHinh == MoHinhCuaHang.POS || Shared.MoHinh == MoHinhCuaHang.KARAOKE || Shared.MoHinh == MoHinhCuaHang.HOTEL)
                    {
                        try
                        {
                            // Hosts the OWIN Startup class on this machine's outward IPv4 at port
                            // 80. Any failure, including from GetIpv4, is only logged, using the
                            // inner exception's message when there is one.
                            string baseAddress = "http://" + GetIpv4() + ":80";
                            WebApp.Start<Startup>(baseAddress);
                        }
                        catch (Exception ex)
                        {
                            Shared.Log(DateTime.Now.ToLongTimeString() + " Start SignalR:" + Environment.NewLine + (ex.InnerException ?? ex).Message);
                        }
                    }
                }

                // Both the store ID and the domain must be set. The first attempt then starts
                // right away instead of waiting for the timer.
                if (!string.IsNullOrWhiteSpace(DCUAHANGID) && !string.IsNullOrWhiteSpace(Shared.CustomerDomain))
                {
                    trmInit_Tick(trmInit, EventArgs.Empty);
                }
            }
            else
            {
                ShowError("Lỗi kết nối cơ sở dữ liệu");
            }
            // Runs whether or not the database connected.
            UpdateLocalIpV4();
            HideControl();
        }

        private void HideControl()
        {
            // Walks backwards, so removing a page never shifts the indices still to be visited.
            // Every page except pageOffLine and pageCuaHang is removed.
            for (int i = tabMain.TabPages.Count - 1; i >= 0; i--)
            {
                if (tabMain.TabPages[i] == pageOffLine)
                {

                }
                else if (tabMain.TabPages[i] == pageCuaHang)
                {

                }
                else
                {
                    tabMain.TabPages.RemoveAt(i);
                }
            }
            List<Control> lstControls = new List<Control>
            {
                chkInHoaDon,
                label16,
                label17,
                numCanLeTraiHoaDon,
                chkCoCayHienThiGia,
                label13,
                txtCongSuDung,
                chkCayHienThiGia1Dong,
                chkCoManHinhPhu,
                cboLoaiManHinhPhu,
                chkAutoLink,
                linkLabel1,
                txtLink,
                lblBaseUrl
            };
            foreach (Control c in lstControls)
            {
                c.Visible = false;
            }
        }

        private List<string> lstIgnore;

        /// <summary>
        /// Shares lblUploadStatus with the status text. The success path of the init completion
        /// hides it again.
        /// </summary>
        private void ShowError(string error)
        {
            lblUploadStatus.Text = error;
            lblUploadStatus.Visible = true;
            lblUploadStatus.ForeColor = Color.Red;
        }

        private string QueryString
        {
            get
            {
                // Null credentials become empty strings and both values are URL-escaped. For
                // example, user "a b" gives "user=a%20b&token=...&app=1&is_ajax=1".
                return "user=" + Uri.EscapeDataString(user ?? "") + "&token=" + Uri.EscapeDataString(pass ?? "") + "&app=1&is_ajax=1";
            }
        }
        private void UpdateLocalIpV4()
        {
            try
            {
                // Shows the outward IPv4 with a fixed port 6688. When there is no route, the
                // SocketException is logged and the label keeps its old text.
                lblIp.Text = GetIpv4() + ":6688";
            }
            catch (SocketException ex)
            {
                Shared.Log(DateTime.Now.ToLongTimeString() + " Local IP:" + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Connecting a UDP socket sends no packets. It only makes the OS choose the local
        /// interface that routes outward, whose address is returned. This throws when no route
        /// exists. The outside address is the config.dat setting DOMAIN/routeAddress (8.8.8.8 without it).
        /// </summary>
        public string GetIpv4()
        {
            using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, 0))
            {
                socket.Connect(IniFile.GetString(configFile, "DOMAIN", "routeAddress", "8.8.8.8"), 65530);
                var endPoint = socket.LocalEndPoint as IPEndPoint;
                return endPoint.Address.ToString();
            }
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the same table name is registered twice.
        /// </summary>
        private UploadTableArg AddMasterTable(string name, string note, string where, Dictionary<string, UploadTableArg> d)
        {
            UploadTableArg u = new UploadTableArg();
            u.name = name;
            u.note = note;
            u.where = where;
            d.Add(name, u);
            return u;
        }

        /// <summary>
        /// The detail goes only into the master's DetailTable list, which is created on first use,
        /// and never into the dictionary.
        /// </summary>
        private UploadTableArg AddDetailTable(string name, string note, string where, string masterColumn, UploadTableArg master)
        {
            UploadTableArg u = new UploadTableArg();
            u.name = name;
            u.note = note;
            u.where = where;
            u.MasterColumn = masterColumn;
            if (master.DetailTable == null)
            {
                master.DetailTable = new List<UploadTableArg>();
            }
            master.DetailTable.Add(u);
            return u;
        }

        /// <summary>
        /// Static, so the report function is registered once per process even if more than one form
        /// is built.
        /// </summary>
        private static bool customFuncAdded = false;

        private static void AddCustomFunction()
        {
            if (customFuncAdded) return;
            RegisteredObjects.AddFunctionCategory("Custom", "Custom");
            // Looks up the public ToVndWords method by name through reflection and adds it to the
            // report engine's "Custom" function category.
            MethodInfo info = typeof(DocSo).GetMethod("ToVndWords");
            RegisteredObjects.AddFunction(info, "Custom");
            customFuncAdded = true;
        }

        public int Version
        {
            get
            {
                return 30;
            }
        }

        private Form form = null;

        private ZaloPay formZaloPay = null;

        private SerialPort comport;
        private int gPos;
        private int gLen;


        private delegate void comportdelegate(object sender, SerialDataReceivedEventArgs e);
        private delegate void SetTextCallback(string text);
        private BackgroundWorker bw;
        private BackgroundWorker bwBartender;
        private BackgroundWorker bwTatDen;
        private BackgroundWorker bwDownloadXoa;
        private BackgroundWorker bwUpload;

        /// <summary>
        /// loading is true from here to the end of the method. firstRun is taken before anything is
        /// read, so a missing config.dat turns invoice printing on by default.
        /// </summary>
        private void LoadSettings()
        {
            loading = true;
            bool firstRun = !File.Exists(configFile);
            TaiDanhSachMayIn();
            TaiDanhSachMauIn();
            txtLink.Text = IniFile.GetString(configFile, "UNGDUNG", "LinkUngDung");
            chkAutoLink.Checked = ConvertTo.Int(IniFile.GetString(configFile, "UNGDUNG", "TuKhoiDongUngDungQuaLink")) > 0;
            cboMayIn.Text = IniFile.GetString(configFile, "BARCODE", "MayIn");
            cboMauIn.Text = IniFile.GetString(configFile, "BARCODE", "MauIn");
            chkInHoaDon.Checked = ConvertTo.Int(IniFile.GetString(configFile, "HOADON", "InHoaDon")) > 0;
            numCanLeTraiHoaDon.Value = ConvertTo.Decimal(IniFile.GetString(configFile, "HOADON", "CanLeTraiHoaDon"));
            chkCoCayHienThiGia.Checked = ConvertTo.Int(IniFile.GetString(configFile, "HOADON", "CoCayHienThiGia")) > 0;
            chkCayHienThiGia1Dong.Checked = ConvertTo.Int(IniFile.GetString(configFile, "HOADON", "CayHienThiGia1Dong")) > 0;
            txtCongSuDung.Text = IniFile.GetString(configFile, "HOADON", "CongSuDung");
            chkCoManHinhPhu.Checked = ConvertTo.Int(IniFile.GetString(configFile, "HOADON", "CoManHinhPhu")) > 0;
            chkKichHoatSuDungCanDienTu.Checked = ConvertTo.Int(IniFile.GetString(configFile, "CANDIENTU", "KichHoatSuDungCanDienTu")) > 0;
            txtCongCom.Text = IniFile.GetString(configFile, "CANDIENTU", "CongCom");
            // Through GetIntValue a missing key gives baud index 3, 8 data bits, stop-bit index 1
            // and timeout 100. Keys read straight through ConvertTo.Int get no such defaults.
            cboBaudRate.SelectedIndex = GetIntValue("CANDIENTU", "BaudRate", 3);
            numDatabit.Value = (decimal)GetIntValue("CANDIENTU", "Databit", 8);
            cboParity.SelectedIndex = ConvertTo.Int(IniFile.GetString(configFile, "CANDIENTU", "Parity"));
            cboStopBits.SelectedIndex = GetIntValue("CANDIENTU", "StopBits", 1);
            numTimeout.Value = (decimal)GetIntValue("CANDIENTU", "Timeout", 100);
            chkTuDongNhanDang.Checked = ConvertTo.Int(IniFile.GetString(configFile, "CANDIENTU", "TuDongNhanDang")) > 0;
            cboDonViTrenCan.SelectedIndex = ConvertTo.Int(IniFile.GetString(configFile, "CANDIENTU", "DonViTrenCan"));
            numViTri.Value = (decimal)ConvertTo.Int(IniFile.GetString(configFile, "CANDIENTU", "ViTri"));
            numDoDai.Value = (decimal)ConvertTo.Int(IniFile.GetString(configFile, "CANDIENTU", "DoDai"));
            txtChuoiKhoiLuongTrenCanBatDau.Text = IniFile.GetString(configFile, "CANDIENTU", "ChuoiKhoiLuongTrenCanBatDau");

            chkDuocPhepTatDen.Checked = ConvertTo.Int(IniFile.GetString(configFile, "CONGTACDIENTU", "DUOCPHEPTATDEN")) == 30;
            cboLoaiManHinhPhu.SelectedIndex = ConvertTo.Int(IniFile.GetString(configFile, "HOADON", "LoaiManHinhPhu"));
            if (firstRun)
                chkInHoaDon.Checked = true;
            txtHotelCodeHune.Text = IniFile.GetString(configFile, "HOTELLOCK", "HOTELCODE");
            txtSystemCodeHune.Text = IniFile.GetString(configFile, "HOTELLOCK", "SYSTEMCODE");
            txtStartWithProUsb.Text = IniFile.GetString(configFile, "HOTELLOCK", "STARTWITH");
            cbLoaiKhoa.SelectedIndex = ConvertTo.Int(IniFile.GetString(configFile, "HOTELLOCK", "LOAIKHOA"));
            // For the ProUSB lock type, the StartWith field takes the hotel-code position. The COM
            // field is moved there for every lock type.
            if (cbLoaiKhoa.SelectedIndex == (int)HoteLockType.ProUSB)
            {
                lblStartWithProUsb.Top = lblHotelCodeHune.Top;
                txtStartWithProUsb.Top = txtHotelCodeHune.Top;
            }
            lblComPHG.Top = lblHotelCodeHune.Top;
            numComPHG.Top = txtHotelCodeHune.Top;
            numComPHG.Value = ConvertTo.Int(IniFile.GetString(configFile, "HOTELLOCK", "COMPHG"));

            chkThietBi.Checked = ConvertTo.Int(IniFile.GetString(configFile, "SCANTHIETBI", "RUN")) > 0;
            // Math.Max raises a missing or too-small value to the control's Minimum, because
            // NumericUpDown.Value throws for values below Minimum.
            numChuKy.Value = Math.Max(numChuKy.Minimum, ConvertTo.Int(IniFile.GetString(configFile, "SCANTHIETBI", "CHUKY")));
            loading = false;
        }

        /// <summary>
        /// A default applies only to an empty or missing value. For example, BaudRate "" gives 3
        /// and "5" gives 5.
        /// </summary>
        private int GetIntValue(string category, string key, int defaultValue)
        {
            string val = IniFile.GetString(configFile, category, key);
            return string.IsNullOrEmpty(val) ? defaultValue : ConvertTo.Int(val);
        }

        private void SetBaseUrl(string url)
        {
            if (!string.IsNullOrWhiteSpace(url))
            {
                if (!string.IsNullOrEmpty(url) && !url.StartsWith("http://") && !url.StartsWith("https://")) url = "http://" + url;
                Shared.baseUrl = url.EndsWith("/") ? url.Substring(0, url.Length - 1) : url;
                // Invoke lets this run from worker threads as well as the UI thread.
                this.Invoke((MethodInvoker)(() =>
                {
                    lblBaseUrl.Text = Shared.baseUrl;
                }));
                string s = Shared.baseUrl.Replace("http://", "").Replace("//", ".").Replace("/", ".");
                int i = s.IndexOf(".");
                if (i > 0) s = s.Substring(i + 1, s.Length - i - 1);
                Shared.ShopPrefix = s.Contains("localhost") ? "localhost" : s;
                if (Shared.ShopPrefix.Length > 0)
                {
                    string folder = Path.Combine(Application.StartupPath, Shared.ShopPrefix);
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }
                }
            }
            EnableConfig();
        }

        private BackgroundWorker bwOpen;

        /// <summary>
        /// The template button is hidden while the offline page is in the tabs. The waiting label
        /// appears only while no base URL is set and the button is visible.
        /// </summary>
        private void EnableConfig()
        {
            this.Invoke((MethodInvoker)(() =>
            {
                tabMain.Visible = true;

                btnTaiMauIn.Visible = !tabMain.TabPages.Contains(pageOffLine);
                lblWaitingConnect.Visible = Shared.baseUrl.Length == 0 && btnTaiMauIn.Visible;
            }));
        }

        private string duLieuLuu = "";
        private bool DaKetNoiCanDienTu = false;
        private string ChuoiKhoiLuongTrenCanBatDau = "";
        private bool TuDongNhanDang = false;
        private bool DonViTheoGram = false;
        private string currentLine = "";
        private decimal canVal = 0;
        private string canText = "";
        private int iRounding = 3;
        private bool ShowMessage = true;

        private BackgroundWorker bwDownload = null;

        /// <summary>
        /// Seeded with the interval values by bwInit when they are positive.
        /// </summary>
        private int UploadTick = 0;
        private int DownloadTick = 0;

        private IContainer components = null;

        private TabControl tabMain;
        private Button btnThoat;
        private Button btnAn;
        private Label lblStatus;
        private NotifyIcon notifyIcon;
        private Button btnTaiMauIn;
        private ProgressBar prBar;
        private TabPage pageInMaVach;
        private Label label1;
        private ComboBox cboMayIn;
        private Label label2;
        private ComboBox cboMauIn;
        private Button btnTaiMauInMaVach;
        private TabPage pageCanDienTu;
        private Label label3;
        private TextBox txtCongCom;
        private ComboBox cboBaudRate;
        private Label label4;
        private Label label5;
        private NumericUpDown numDatabit;
        private Label label6;
        private ComboBox cboParity;
        private ComboBox cboStopBits;
        private Label label7;
        private NumericUpDown numTimeout;
        private Label label8;
        private Label txtCan;
        private CheckBox chkKichHoatSuDungCanDienTu;
        private CheckBox chkTuDongNhanDang;
        private Label label10;
        private ComboBox cboDonViTrenCan;
        private TextBox txtChuoiKhoiLuongTrenCanBatDau;
        private Label label12;
        private Button btnKetNoiCan;
        private NumericUpDown numDoDai;
        private Label label11;
        private NumericUpDown numViTri;
        private Label label9;
        private TabPage pageCuaHang;
        private CheckBox chkInHoaDon;
        private CheckBox chkCayHienThiGia1Dong;
        private CheckBox chkCoCayHienThiGia;
        private Label label13;
        private TextBox txtCongSuDung;
        private CheckBox chkCoManHinhPhu;
        private CheckBox chkAutoStart;
        private Button btnThietKe;
        private Label lblWaitingConnect;
        private TabPage pageThietKeMauIn;
        private Button btnMoKhoa;
        private TextBox txtPassword;
        private Label label15;
        private TextBox txtUserName;
        private Label label14;
        private CheckBox chkAutoLink;
        private TextBox txtLink;
        private LinkLabel linkLabel1;
        private Label label17;
        private Label label16;
        private NumericUpDown numCanLeTraiHoaDon;
        private TabPage pageHotelLock;
        private Label label18;
        private ComboBox cbLoaiKhoa;
        private TextBox txtSystemCodeHune;
        private Label lblSystemCodeHune;
        private TextBox txtHotelCodeHune;
        private Label lblHotelCodeHune;
        private TextBox txtStartWithProUsb;
        private Label lblStartWithProUsb;
        private Label lblComPHG;
        private NumericUpDown numComPHG;
        private System.Windows.Forms.Timer trmTatDen;
        private CheckBox chkDuocPhepTatDen;
        private Label lblBaseUrl;
        private TabPage pageOffLine;
        private Panel panel1;
        private Label label19;
        private PictureBox pictureBox1;
        private CheckBox chkAll;
        private Label lblCuaHang;
        private Label lblDownloadStatus;
        private ProgressBar prUpload;
        private Button btnTaiDuLieu;
        /// <summary>
        /// trmUpload and trmDownload start only after a successful init check, and only when their
        /// intervals are positive.
        /// </summary>
        private System.Windows.Forms.Timer trmUpload;
        private Label lblIp;
        private Label label20;
        private System.Windows.Forms.Timer trmDownload;
        private Label lblDownload;
        private Label lblUpload;
        private ProgressBar prDownload;
        private Label lblUploadStatus;
        private System.Windows.Forms.Timer trmThietBi;
        private ComboBox cboLoaiManHinhPhu;
        private Label lblGiay;
        private NumericUpDown numChuKy;
        private CheckBox chkThietBi;
        private Button btnDoiMatKhau;
        /// <summary>
        /// Drives the init retries and is disabled during each attempt.
        /// </summary>
        private System.Windows.Forms.Timer trmInit;
        private CheckBox chkLog;
    }
}
