/*
 * Implements the main form's handlers for a print service that lives in the tray. Report templates
 * come either from the database, when Config.Db is set, or from the server over HTTP into a local
 * Template cache; label files are downloaded into a Bartend folder. Long downloads and the
 * periodic light-switch job run on BackgroundWorker instances that are created on first use and
 * then reused. Their buttons or timers are disabled while a worker runs and re-enabled in its
 * completed handler. The shared ShowMessage flag is false when a handler is called with a null
 * sender, which keeps that run silent. Most settings controls persist themselves by calling
 * SaveSettings when they change.
 */
using FastReport;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Win32.TaskScheduler;
using NHttp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Sys.Ts;
using ElleTix.Utils;
using Owin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Globalization;

namespace PrintService
{
    public partial class Main : Form
    {
        /// <summary>
        /// Returns a FastReport template for the given ID, or null when the ID is empty, the file
        /// path falls outside the cache folder, the download fails or the database row holds no
        /// bytes. Without a database it serves the file cache; with one it reads the template row
        /// through a copy of Config.Db.
        /// </summary>
        private FastReport.Report GetReportTemplate(string STEMPLATEID, string lastTimeModified = null)
        {
            if (STEMPLATEID.Length == 0) return null;
            else if (Config.Db == null)
            {
                // The cache file is <startup>\<ShopPrefix>\Template\<ID>.dat. The ID is
                // concatenated straight into the path, so the containment check on the next line
                // is what keeps an ID containing "..\" from reaching outside that folder.
                string filePath = Path.Combine(Application.StartupPath, Shared.ShopPrefix) + "\\Template\\" + STEMPLATEID + ".dat";
                if (!IsInsideFolder(Path.Combine(Application.StartupPath, Shared.ShopPrefix) + "\\Template", filePath)) return null;
                // A cached file is reused unless it is missing or the caller passes a server
                // timestamp newer than the file's last write time.
                bool isNeedDowload = !System.IO.File.Exists(filePath);
                if (!string.IsNullOrEmpty(lastTimeModified))
                {
                    // The timestamp must match MMddyyyyHHmmss exactly. ParseExact sits outside the
                    // try block, so a malformed value throws out of this method instead of
                    // returning null.
                    DateTime lastModified = DateTime.ParseExact(lastTimeModified, "MMddyyyyHHmmss", CultureInfo.InvariantCulture);
                    FileInfo fileInfo = new FileInfo(filePath);
                    if (lastModified > fileInfo.LastWriteTime)
                    {
                        isNeedDowload = true;
                    }
                }
                if (isNeedDowload)
                {
                    try
                    {
                        using (WebClient webClient = new WebClient())
                        {
                            webClient.Encoding = Encoding.UTF8;
                            // The downloaded text is loaded into a Report and saved, not written
                            // raw, so the cached .dat is always whatever FastReport itself writes.
                            string s = webClient.DownloadString(Shared.baseUrl + "/TaiMauIn?ID=" + STEMPLATEID);
                            Report re = new Report();
                            re.LoadFromString(s);
                            re.Save(filePath);
                        }
                    }
                    catch
                    {
                        // Any download or parse failure returns null. A stale file that was
                        // already cached is not used in this case.
                        return null;
                    }
                }
                Report re1 = new Report();
                re1.Load(filePath);
                return re1;
            }
            else
            {
                // A copy of Config.Db is used so that the disconnect in the finally block closes
                // only this call's connection and not the shared one.
                Database db = Config.Db.Copy();
                try
                {
                    var mSTEMPLATE = new DbMapping.STEMPLATERow(STEMPLATEID) { Db = db };
                    if (mSTEMPLATE.TEMPLATE.Length == 0)    return null;
                    using (var stream = new MemoryStream(mSTEMPLATE.TEMPLATE))
                    {

                        var re = new Report();
                        re.Load(stream);
                        return re;
                    }
                }
                finally
                {
                    db.Disconnect();
                }
            }
        }

        /// <summary>
        /// Resolves both paths with GetFullPath and checks that the file path starts with the
        /// folder path plus one separator. The separator makes "C:\App\Template2\x" fail for the
        /// folder "C:\App\Template". The comparison ignores case, and any path error counts as
        /// outside.
        /// </summary>
        private static bool IsInsideFolder(string folder, string filePath)
        {
            try
            {
                // Trailing separators are trimmed and then exactly one is added back, so "dir" and
                // "dir\" give the same root.
                string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return Path.GetFullPath(filePath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        private string LayMayInMacDinh()
        {
            // A new PrinterSettings starts out pointing at the system default printer, so its
            // PrinterName is the default printer's name.
            PrinterSettings st = new PrinterSettings();
            return st.PrinterName;
        }


        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The HTTP server is stopped only if it actually started, but it is disposed in every
            // case, before STOP is logged.
            if (server != null)
            {
                if (server.State == HttpServerState.Started)
                {

                    server.Stop();

                }

                server.Dispose();

            }
            WriteLog("STOP");
        }
        #region Settings
        private T DeserializeObject<T>(string value)
        {
            // Floats are parsed as decimal, so numeric values that end up as JSON tokens or object
            // fields keep their exact decimal digits.
            return JsonConvert.DeserializeObject<T>(value, new JsonSerializerSettings() { FloatParseHandling = FloatParseHandling.Decimal });
        }
        private void btnThoat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAn_Click(object sender, EventArgs e)
        {
            // Hides the form to the tray: the notify icon and a five-second balloon are shown, and
            // notifyIcon_Click reverses this.
            notifyIcon.Visible = true;
            notifyIcon.ShowBalloonTip(5000);
            this.Hide();
        }

        private void notifyIcon_Click(object sender, EventArgs e)
        {
            this.Show();
            notifyIcon.Visible = false;
        }

        private void btnTaiMauIn_Click(object sender, EventArgs e)
        {
            // Calling this with a null sender runs it silently: ShowMessage then stays false, and
            // every message box here and in bw_RunWorkerCompleted is skipped.
            ShowMessage = sender != null;
            if (Shared.baseUrl.Length == 0)
            {
                if (ShowMessage) MessageBox.Show("LỖI KẾT NỐI MÁY CHỦ", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string duongDan = Path.Combine(Application.StartupPath, Shared.ShopPrefix) + "\\Template";
            if (!Directory.Exists(duongDan))
            {
                Directory.CreateDirectory(duongDan);
            }
            using (WebClient webClient = new WebClient())
            {
                webClient.Encoding = Encoding.UTF8;
                try
                {
                    // The server replies with a JSON map of template ID to last-modified text. IDs
                    // missing from the local *.dat files, or newer than the local file's
                    // LastWriteTime, are queued for download. An empty map ends the method without
                    // any message.
                    string s = webClient.DownloadString(Shared.baseUrl + "/TaiMauIn/Files");

                    Dictionary<string, string> srtDate = DeserializeObject<Dictionary<string, string>>(s);

                    if (srtDate.Keys.Count > 0)
                    {
                        List<string> keys = new List<string>();

                        Dictionary<string, DateTime> srcInfo = new Dictionary<string, DateTime>();
                        string[] files = Directory.GetFiles(duongDan, "*.dat");
                        foreach (string file in files)
                        {
                            FileInfo fi = new FileInfo(file);
                            srcInfo.Add(Path.GetFileNameWithoutExtension(file), fi.LastWriteTime);
                        }
                        foreach (string key in srtDate.Keys)
                        {
                            if (srcInfo.ContainsKey(key))
                            {
                                // The server time must match "MM/dd/yyyy HH:mm:ss tt" exactly. A
                                // mismatch throws and is caught below, which aborts the whole
                                // check.
                                DateTime origDT = DateTime.ParseExact(srtDate[key], "MM/dd/yyyy HH:mm:ss tt", CultureInfo.InvariantCulture);
                                if (origDT > srcInfo[key])
                                {
                                    keys.Add(key);
                                }
                            }
                            else keys.Add(key);
                        }
                        if (keys.Count > 0)
                        {
                            // The worker and its handlers are wired only once; later clicks reuse
                            // it. The buttons are disabled before RunWorkerAsync so that a second
                            // click cannot start the busy worker again.
                            if (bw == null)
                            {
                                bw = new BackgroundWorker();
                                bw.RunWorkerCompleted += bw_RunWorkerCompleted;
                                bw.DoWork += bw_DoWork;
                            }

                            // Prepare ProgressBar
                            btnTaiMauIn.Enabled = false;
                            btnTaiMauInMaVach.Enabled = false;
                            prBar.Visible = true;
                            prBar.Style = ProgressBarStyle.Continuous;
                            prBar.Minimum = 0;
                            prBar.Maximum = 100;
                            bw.RunWorkerAsync(keys);
                        }
                        else
                        {
                            if (ShowMessage) MessageBox.Show("Hoàn thành tải mẫu in", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }
                }
                catch (Exception ex)
                {
                    if (ShowMessage) MessageBox.Show(ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

        }

        /// <summary>
        /// Runs on the UI thread after bw_DoWork. A non-null Result carries an error message; null
        /// means every queued template was written.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnTaiMauIn.Enabled = true;
            btnTaiMauInMaVach.Enabled = true;
            prBar.Visible = false;
            if (e.Result != null)
            {
                if (ShowMessage) MessageBox.Show(e.Result.ToString(), "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (ShowMessage) MessageBox.Show("Hoàn thành tải mẫu in", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// Downloads each queued template ID and overwrites its cache file. The first exception
        /// stops the loop and leaves the remaining IDs undone, and its message goes into e.Result.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                List<string> keys = e.Argument as List<string>;
                int i = 0;
                int count = keys.Count;
                foreach (string key in keys)
                {
                    i++;
                    // Progress is the share of items started, using integer division. With 3 keys
                    // it shows 33, 66 and then 100.
                    int tuylept = i == count ? 100 : (i * 100 / count);
                    // DoWork runs on a pool thread, so the progress bar is updated through Invoke
                    // when the control requires it.
                    if (prBar.InvokeRequired)
                        prBar.Invoke(new MethodInvoker(delegate { prBar.Value = tuylept; }));
                    else
                        prBar.Value = tuylept;
                    using (WebClient webClient = new WebClient())
                    {
                        webClient.Encoding = Encoding.UTF8;
                        string s = webClient.DownloadString(Shared.baseUrl + "/TaiMauIn?ID=" + key);
                        string filePath = Path.Combine(Application.StartupPath, Shared.ShopPrefix) + "\\Template\\" + key + ".dat";
                        // Keys that resolve outside the Template folder are skipped, though the
                        // download for them has already happened.
                        if (!IsInsideFolder(Path.Combine(Application.StartupPath, Shared.ShopPrefix) + "\\Template", filePath))
                        {
                            continue;
                        }
                        if (System.IO.File.Exists(filePath))
                        {
                            System.IO.File.Delete(filePath);
                        }
                        Report re = new Report();
                        re.LoadFromString(s);
                        re.Save(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                e.Result = ex.Message;
            }
        }
        #endregion

        private void btnTaiMauInMaVach_Click(object sender, EventArgs e)
        {
            // As with the template button, a null sender makes the run silent. The Bartender
            // worker is likewise created once, and both download buttons stay disabled until it
            // finishes.
            ShowMessage = sender != null;

            if (Shared.baseUrl.Length == 0)
            {
                if (ShowMessage) MessageBox.Show("LỖI KẾT NỐI MÁY CHỦ", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (bwBartender == null)
            {
                bwBartender = new BackgroundWorker();
                bwBartender.DoWork += bwBartender_DoWork;
                bwBartender.RunWorkerCompleted += bwBartender_RunWorkerCompleted;
            }
            btnTaiMauIn.Enabled = false;
            btnTaiMauInMaVach.Enabled = false;
            Cursor = Cursors.WaitCursor;
            bwBartender.RunWorkerAsync();
        }

        private void bwBartender_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnTaiMauIn.Enabled = true;
            btnTaiMauInMaVach.Enabled = true;
            Cursor = Cursors.Default;
            // LoadSettings runs on the UI thread after the download, whether or not it succeeded.
            LoadSettings();
            if (e.Result != null)
            {
                if (ShowMessage) System.Windows.Forms.MessageBox.Show(e.Result.ToString(), "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (ShowMessage) MessageBox.Show("Hoàn thành tải mẫu in Bartender", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// Fetches a JSON map of file name to Base64 content and writes each entry as raw bytes
        /// under &lt;startup&gt;\&lt;ShopPrefix&gt;\Bartend. Names that resolve outside that folder
        /// are skipped.
        /// </summary>
        private void bwBartender_DoWork(object sender, DoWorkEventArgs e)
        {
            string duongDan = Path.Combine(Application.StartupPath, Shared.ShopPrefix) + "\\Bartend";
            if (!Directory.Exists(duongDan))
            {
                Directory.CreateDirectory(duongDan);
            }
            using (WebClient webClient = new WebClient())
            {
                webClient.Encoding = Encoding.UTF8;
                try
                {
                    string s = webClient.DownloadString(Shared.SyncDomain + "/TaiMauIn/TaiMauInBartender");

                    Dictionary<string, string> strDatas = DeserializeObject<Dictionary<string, string>>(s);

                    if (strDatas.Keys.Count > 0)
                    {
                        foreach (string file in strDatas.Keys)
                        {
                            string filePath =  duongDan + "\\" + file;
                            if (!IsInsideFolder(duongDan, filePath))
                            {
                                continue;
                            }
                            if (System.IO.File.Exists(filePath))
                            {
                                System.IO.File.Delete(filePath);
                            }
                            System.IO.File.WriteAllBytes(filePath, Convert.FromBase64String(strDatas[file]));
                        }
                    }
                    else e.Result = "Không có mẫu in trên máy chủ";
                }
                catch (Exception ex)
                {
                    e.Result = ex.Message;
                }
            }
        }
        private void chkAutoStart_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAutoStart.Checked)
                AddNewTask();
            else
                RemoveTask();
        }

        /// <summary>
        /// Deletes any existing task with the same name first, so re-registering replaces it. The
        /// new task runs this executable at the highest run level, 30 seconds after user logon. Any
        /// failure shows a message box instead of throwing.
        /// </summary>
        public static void AddNewTask()
        {
            try
            {
                RemoveTask();
                using (TaskService ts = new TaskService())
                {
                    TaskDefinition td = ts.NewTask();
                    td.RegistrationInfo.Description = "ZenviNix PrintService"; ;
                    td.RegistrationInfo.Author = "PrintService";
                    td.Principal.RunLevel = TaskRunLevel.Highest;
                    td.Triggers.Add(new LogonTrigger { Enabled = true, Delay = new TimeSpan(0, 0, 30) });
                    td.Actions.Add(new ExecAction(Application.ExecutablePath, null, null));
                    ts.RootFolder.RegisterTaskDefinition("PrintService", td);
                }
            }
            catch
            {
                MessageBox.Show("Không tạo được Task Schedule");
            }
        }

        public static void RemoveTask()
        {
            using (TaskService ts = new TaskService())
            {
                try
                {
                    // The false argument and the empty catch both make removing a task that does
                    // not exist a silent no-op.
                    ts.RootFolder.DeleteTask("PrintService", false);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Reports whether the task is registered; any Task Scheduler error is treated as not
        /// registered.
        /// </summary>
        public static bool ExistTask()
        {
            using (TaskService ts = new TaskService())
            {
                try
                {
                    Microsoft.Win32.TaskScheduler.Task tk = ts.GetTask("PrintService");
                    return tk != null;

                }
                catch
                {

                }
            }
            return false;
        }
        private void Main_Load(object sender, EventArgs e)
        {
            // Without a database the base URL comes from the DOMAIN section of the ini file;
            // otherwise it comes from Shared.CustomerDomain. It is set before LoadSettings and the
            // scale connection run.
            if (Config.Db == null)
                SetBaseUrl(IniFile.GetString(configFile, "DOMAIN", "baseUrl"));
            else SetBaseUrl(Shared.CustomerDomain);
            LoadSettings();
            chkAutoStart.Checked = ExistTask();
            if (chkKichHoatSuDungCanDienTu.Checked)
                KetNoiCanDienTu(false);
            SetUpScanThietBi();
        }
        /// <summary>
        /// Applies the stored scan settings and attaches the change handlers only at the end, so
        /// the initial assignments here do not trigger those handlers or their SaveSettings calls.
        /// </summary>
        private void SetUpScanThietBi()
        {
            chkThietBi.Enabled = false;
            trmThietBi.Enabled = false;
            numChuKy.Enabled = ShowScanThietBi;
            chkThietBi.Checked = ShowScanThietBi;
            // The scan period is in seconds with a floor of 30. The timer interval is that value
            // times 1000, so 45 gives 45000 ms.
            if (ConvertTo.Int(numChuKy.Value) < 30)
            {
                numChuKy.Value = 30;
            }
            if (chkThietBi.Checked)
            {
                trmThietBi.Interval = ConvertTo.Int(numChuKy.Value) * 1000;
                // When scanning is on, the first tick is run directly instead of waiting one full
                // period.
                trmThietBi_Tick(null, EventArgs.Empty);
            }
            chkThietBi.CheckedChanged += ChkThietBi_CheckedChanged;
            numChuKy.ValueChanged += NumChuKy_ValueChanged;
        }

        private void ChkThietBi_CheckedChanged(object sender, EventArgs e)
        {
            // The timer is disabled on every toggle. When scanning is on, a tick is then run at
            // once.
            trmThietBi.Interval = ConvertTo.Int(numChuKy.Value) * 1000;
            trmThietBi.Enabled = false;
            if (chkThietBi.Checked)
            {
                trmThietBi_Tick(null, EventArgs.Empty);
            }
            SaveSettings();
        }



        private void cboLoaiManHinhPhu_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void NumChuKy_ValueChanged(object sender, EventArgs e)
        {
            int numberIntervalms = ConvertTo.Int(numChuKy.Value);
            // Values under 30 are raised to 30 with a warning. Writing the clamped value back
            // raises ValueChanged again, with 30 this time, so SaveSettings runs twice.
            if (numberIntervalms < 30)
            {
                Msg.ShowWarning("Chu kỳ scan thiết bị nhỏ nhất có thể là 30 giây!");
                numberIntervalms = 30;
            }
            numChuKy.Value = numberIntervalms;
            trmThietBi.Interval = numberIntervalms * 1000;
            if (chkThietBi.Checked)
            {
                // Switching Enabled off and back on restarts the countdown with the new interval.
                // The timer only runs again if ShowScanThietBi is true.
                trmThietBi.Enabled = false;
                trmThietBi.Enabled = ShowScanThietBi;
            }
            SaveSettings();
        }




        private void chkKichHoatSuDungCanDienTu_CheckedChanged(object sender, EventArgs e)
        {
            btnKetNoiCan.Enabled = chkKichHoatSuDungCanDienTu.Checked;
            SaveSettings();
        }

        private void btnKetNoiCan_Click(object sender, EventArgs e)
        {
            if (chkKichHoatSuDungCanDienTu.Checked)
            {
                SaveSettings();
                // A manual connect is only allowed when there is no database; otherwise an error
                // tells the user to connect the scale from the sales side.
                if (Config.Db == null)
                    KetNoiCanDienTu(true);
                else Msg.ShowError("VUI LÒNG KẾT NỐI CÂN TỪ BÁN HÀNG");
            }
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the user closes the form, a non-empty MatKhauDichVuIn makes a password dialog
            // appear first, and anything but OK cancels the close. TopMost is dropped so the
            // dialog is not hidden behind the form. TopMost is restored only when the close is
            // cancelled.
            if (!InitDatabase)
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    if (SystemConfig.MatKhauDichVuIn != null && SystemConfig.MatKhauDichVuIn.Length > 0)
                    {
                        XacNhanMatKhau xn = new XacNhanMatKhau();
                        this.TopMost = false;
                        if (xn.ShowDialog() != DialogResult.OK)
                        {
                            e.Cancel = true;
                            this.TopMost = true;
                        }
                    }
                }
            }
        }

        private void chkInHoaDon_CheckedChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void Main_Shown(object sender, EventArgs e)
        {
            if (server != null)
            {
                if (server.State == HttpServerState.Started)
                {
                    // In initial-database mode every tab except pageOffLine is removed. The loop
                    // runs backwards so that RemoveAt does not shift tabs that have not been
                    // visited yet. chkAll is then forced on and locked, uploads stop, and a
                    // download tick is started at once. Otherwise the form simply hides to the
                    // tray.
                    if (InitDatabase)
                    {
                        // XOA TAT CA TAB
                        for (int i = tabMain.TabPages.Count - 1; i >= 0; i--)
                        {
                            if (tabMain.TabPages[i] == pageOffLine) continue;
                            tabMain.TabPages.RemoveAt(i);
                        }
                        chkAll.Enabled = false;
                        lblStatus.Visible = true;
                        btnAn.Visible = false;
                        btnThoat.Visible = false;
                        lblStatus.Text = "KHỞI TẠO DỮ LIỆU MÁY CHỦ...";
                        trmUpload.Enabled = false;
                        lblUpload.Text = "Tải dữ liệu...";
                        DownloadTick = 0;
                        chkAll.Checked = true;
                        trmDownload_Tick(null, EventArgs.Empty);
                    }
                    else
                    {
                        btnAn.PerformClick();
                    }
                }
            }
        }

        private void btnThietKe_Click(object sender, EventArgs e)
        {
            // Opens the selected label file through its shell file association, then hides to the
            // tray. If the file is missing, the combo box is dropped down so a template can be
            // picked.
            string filePath = Path.Combine(Application.StartupPath, Shared.ShopPrefix) + "\\Bartend\\" + cboMauIn.Text;
            if (System.IO.File.Exists(filePath))
            {
                try
                {
                    System.Diagnostics.Process.Start(filePath);
                    btnAn.PerformClick();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Chưa chọn file mẫu in", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cboMauIn.DroppedDown = true;
            }
        }

        private void cboMayIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void cboMauIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void txtCongCom_TextChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void numDatabit_ValueChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void cboParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void btnMoKhoa_Click(object sender, EventArgs e)
        {
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    webClient.Encoding = Encoding.UTF8;
                    // Both credentials are URL-escaped into the query string. A non-empty response
                    // is read as a list of DesignItem and opens the Designer; an empty one means
                    // the login was refused.
                    string s = webClient.DownloadString(Shared.baseUrl + "/TaiMauIn/DangNhap?username=" + Uri.EscapeDataString(txtUserName.Text) + "&password=" + Uri.EscapeDataString(txtPassword.Text));
                    if (!string.IsNullOrEmpty(s))
                    {
                        List<DesignItem> lst = JsonConvert.DeserializeObject<List<DesignItem>>(s);
                        Designer designer = new Designer(lst);
                        btnAn.PerformClick();
                        // The password box is cleared once the designer has been created, so the
                        // password does not stay on the hidden form.
                        txtPassword.Clear();
                        designer.Show();
                    }
                    else
                    {
                        MessageBox.Show("Tài khoản không tồn tại hoặc bạn không có quyền thực hiện", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A space keystroke is explicitly left unhandled, so the text box accepts it.
            if (e.KeyChar == ' ') e.Handled = false;
        }

        private void txtLink_TextChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void chkAutoLink_CheckedChanged(object sender, EventArgs e)
        {
            // Turning auto-link on fills an empty link with the current base URL; turning it off
            // clears the link.
            if (chkAutoLink.Checked)
            {
                if (String.IsNullOrEmpty(txtLink.Text))
                    txtLink.Text = Shared.baseUrl;
            }
            else
                txtLink.Text = "";
            SaveSettings();
        }

        private void txtUserName_TextChanged(object sender, EventArgs e)
        {
            btnMoKhoa.Enabled = !string.IsNullOrEmpty(txtUserName.Text);
        }

        private string FormatUrl(string url)
        {
            if (!url.StartsWith("http://")) url = "http://" + url;
            return url;
        }

        /// <summary>
        /// Hides every lock-specific field and then shows the ones for the selected type: index 0
        /// shows the hotel and system codes, 1 the start-with text, 2 nothing and 3 the COM port.
        /// The change is tagged LOAIKHOA before saving and reloading.
        /// </summary>
        private void cbLoaiKhoa_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblHotelCodeHune.Visible = false;
            txtHotelCodeHune.Visible = false;
            lblSystemCodeHune.Visible = false;
            txtSystemCodeHune.Visible = false;
            lblStartWithProUsb.Visible = false;
            txtStartWithProUsb.Visible = false;
            lblComPHG.Visible = false;
            numComPHG.Visible = false;
            if (cbLoaiKhoa.SelectedIndex == 0)
            {
                lblHotelCodeHune.Visible = true;
                txtHotelCodeHune.Visible = true;
                lblSystemCodeHune.Visible = true;
                txtSystemCodeHune.Visible = true;
            }
            else if (cbLoaiKhoa.SelectedIndex == 1)
            {
                lblStartWithProUsb.Visible = true;
                txtStartWithProUsb.Visible = true;
            }
            else
            if (cbLoaiKhoa.SelectedIndex == 2)
            {
            }
            else if (cbLoaiKhoa.SelectedIndex == 3)
            {
                lblComPHG.Visible = true;
                numComPHG.Visible = true;
            }
            duLieuLuu = "LOAIKHOA"; SaveSettings();
            LoadSettings();
        }

        /// <summary>
        /// Validates the JSON card request and parses TIMEIN and TIMEOUT as "yyyy-MM-dd HH:mm:ss",
        /// which throws on any other format. It then dispatches by lock type: indexes 0 to 2 each
        /// pick their own class, and any other index, including -1, goes to PHGLock with the false
        /// flag.
        /// </summary>
        private BaseResult CheckInCard(string data)
        {
            HotelLockParam param = JsonConvert.DeserializeObject<HotelLockParam>(data);
            if (param == null || string.IsNullOrEmpty(param.ROOMADDRESS)
                || string.IsNullOrEmpty(param.TIMEIN) || string.IsNullOrEmpty(param.TIMEOUT))
            {
                Shared.Log("Check out data: " + data);
                return new ErrorResult("THAM SỐ GHI THẺ KHÔNG ĐÚNG");
            }
            DateTime tgBD = DateTime.ParseExact(param.TIMEIN, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            DateTime tgKT = DateTime.ParseExact(param.TIMEOUT, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (cbLoaiKhoa.SelectedIndex == 0)
            {
                return HuneLock.__GhiThe(txtHotelCodeHune.Text.Trim(), txtSystemCodeHune.Text.Trim(), param.ROOMADDRESS, tgBD, tgKT);
            }
            else if (cbLoaiKhoa.SelectedIndex == 1)
            {
                return ProUsbLock.__GhiThe(param.ROOMADDRESS, tgBD, tgKT, txtStartWithProUsb.Text.Trim());
            }
            else if (cbLoaiKhoa.SelectedIndex == 2)
            {
                return KOKLock.__GhiThe(param.ROOMADDRESS, tgBD, tgKT);
            }
            else
                return PHGLock.__GhiThe((int)numComPHG.Value, param.ROOMADDRESS, tgBD, tgKT, false);
        }
        /// <summary>
        /// Requires the same four fields as CheckInCard even though the times are not read here.
        /// Indexes 0 to 2 call their lock's __XoaThe; any other index calls PHGLock.__GhiThe with
        /// fixed times and the true flag.
        /// </summary>
        private BaseResult CheckOutCard(string data)
        {
            HotelLockParam param = JsonConvert.DeserializeObject<HotelLockParam>(data);
            if (param == null || string.IsNullOrEmpty(param.ROOMADDRESS)
                || string.IsNullOrEmpty(param.TIMEIN) || string.IsNullOrEmpty(param.TIMEOUT))
            {
                Shared.Log("Check out data: " + data);
                return new ErrorResult("THAM SỐ GHI THẺ KHÔNG ĐÚNG");
            }
            if (cbLoaiKhoa.SelectedIndex == 0)
            {
                return HuneLock.__XoaThe(txtHotelCodeHune.Text.Trim(), txtSystemCodeHune.Text.Trim(), param.ROOMADDRESS);
            }
            else if (cbLoaiKhoa.SelectedIndex == 1)
            {
                return ProUsbLock.__XoaThe(param.ROOMADDRESS, txtStartWithProUsb.Text.Trim());
            }
            else if (cbLoaiKhoa.SelectedIndex == 2)
            {
                return KOKLock.__XoaThe(param.ROOMADDRESS);
            }
            else
                return PHGLock.__GhiThe((int)numComPHG.Value, param.ROOMADDRESS, new DateTime(2018, 01, 01), new DateTime(2018, 01, 10), true);
        }





        /// <summary>
        /// These lock-setting handlers each tag the changed setting in duLieuLuu before calling
        /// SaveSettings.
        /// </summary>
        private void txtHotelCode_TextChanged(object sender, EventArgs e)
        {
            duLieuLuu = "HOTELCODE";
            SaveSettings();
        }

        private void txtSystemCode_TextChanged(object sender, EventArgs e)
        {
            duLieuLuu = "SYSTEMCODE";
            SaveSettings();
        }

        private void txtStartWith_TextChanged(object sender, EventArgs e)
        {
            duLieuLuu = "STARTWITH";
            SaveSettings();
        }

        private void numComPHG_ValueChanged(object sender, EventArgs e)
        {
            duLieuLuu = "COMPHG";
            SaveSettings();


        }

        private void numBaudPHG_ValueChanged(object sender, EventArgs e)
        {
            duLieuLuu = "BAUDPHG";
            SaveSettings();

        }

        private void numHourNoPHG_ValueChanged(object sender, EventArgs e)
        {
            duLieuLuu = "HOURNOPHG";
            SaveSettings();
        }

        /// <summary>
        /// Runs only when the switch feature is enabled and allowed. The timer is disabled until
        /// the worker's completed handler turns it back on, so runs never overlap.
        /// </summary>
        private void trmTatDen_Tick(object sender, EventArgs e)
        {
            if (!SuDungCongTacDienTu) return;
            if(!chkDuocPhepTatDen.Checked) return;
            trmTatDen.Enabled = false;
            if (bwTatDen == null)
            {
                bwTatDen = new BackgroundWorker();
                bwTatDen.DoWork += bwTatDen_DoWork;
                bwTatDen.RunWorkerCompleted += bwTatDen_RunWorkerCompleted;
            }
            bwTatDen.RunWorkerAsync();
        }

        private void bwTatDen_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            trmTatDen.Enabled = true;
        }

        private void bwTatDen_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Shared.Log("START");
                // The user name and token are added to the query as they are, without escaping.
                string url = "user=" + UserName;
                url += "&token=" + UserTokenId;
                url += "&is_ajax=1";
                List<string> lsID = new List<string>();
                using (WebClient webClient = new WebClient())
                {
                    try
                    {
                        // Posts DCUAHANGID and expects a JSON array of LightRequest items. Entries
                        // with an empty account or password are skipped, and the DBANID of each
                        // successful BatTatDen call is collected.
                        string s = webClient.UploadString(Shared.baseUrl + "/DBANAe/GetTrangThaiBan?" + url, this.DCUAHANGID);
                        JArray arr = JArray.Parse(s);
                        Shared.Log("GET OK: " + arr.Count.ToString());
                        if (arr.Count > 0)
                        {
                            foreach (JObject obj in arr)
                            {
                                LightRequest request = obj.ToObject<LightRequest>();
                                Shared.Log("IP: " + request.url);
                                if (request.account == "" || request.password == "")
                                {

                                }
                                else
                                {
                                    BaseResult result = LightTool.BatTatDen(request);
                                    if (result.code == ReturnCode.SUCCESS)
                                    {
                                        lsID.Add(request.DBANID);

                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch only covers the fetch and switch loop. IDs collected before a
                        // failure are still reported by the update call below.
                        Shared.Log("EROR: " + ex.Message);
                    }
                }
                if (lsID.Count > 0)
                {
                    string strID = JsonConvert.SerializeObject(lsID);
                    using (WebClient webClient = new WebClient())
                    {
                        // Posts the successful IDs as a JSON string array. A failure here is
                        // logged with its stack trace by the outer catch.
                        string s = webClient.UploadString(Shared.baseUrl + "/DBANAe/UpdateGioTat?" + url, strID);
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log("ERROR: TIME" + ex.StackTrace + ex.Message);
            }
        }

        private void chkDuocPhepTatDen_CheckedChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void btnTaiDuLieu_Click(object sender, EventArgs e)
        {
            // Nothing happens without a DCUAHANGID. When chkAll is checked, a yes/no confirmation
            // is required first. chkAll is locked before DownloadDuLieu starts.
            if (DCUAHANGID.Length > 0)
            {
                if (chkAll.Checked)
                {
                    if (MessageBox.Show("Hệ thống xóa tất cả dữ liệu hiện tại và đồng bộ lại, bạn có thực hiện không?", "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        chkAll.Enabled = false;
                        DownloadDuLieu();
                    }
                }
                else
                {
                    chkAll.Enabled = false;
                    DownloadDuLieu();
                }
            }
        }

        /// <summary>
        /// Adds a NAME/DESCRIPTION row only when no row with that NAME exists yet, so repeated
        /// calls do not create duplicates.
        /// </summary>
        private void AddTable(DataTable dt, string Name, string Description)
        {
            // Single quotes are doubled for the DataTable.Select filter, so the name A'B becomes
            // NAME='A''B'. A null name is matched as an empty string.
            if (dt.Select("NAME='" + (Name ?? "").Replace("'", "''") + "'", "").Length == 0)
            {
                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);
                dr["NAME"] = Name;
                dr["DESCRIPTION"] = Description;
            }
        }

    }
}
