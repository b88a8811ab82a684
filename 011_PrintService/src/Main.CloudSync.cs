/*
 * Keeps a local Firebird database in step with a cloud sync server over HTTP, running each
 * direction on its own BackgroundWorker so the form stays responsive. For downloads, the UI thread
 * lists the non-system tables from STABLEDESC and reads each table's last-sync marks from the
 * OFFLINE section of the INI file. The worker then asks the server which tables changed, applies
 * the deletions the server reports, pages through each remaining table and writes the rows
 * locally, and saves the new marks back to the INI file. For uploads, the worker sends up to ten
 * unsynced rows per table, with their detail rows, and stamps LASTSYNTIME or records the server's
 * errors. The download and upload timers stay disabled while a run is in progress, and the
 * completion handlers re-enable them.
 */
namespace PrintService {
    using ElleTix.Db;
    using ElleTix.Sys;
    using ElleTix.Sys.Ts;
    using ElleTix.Utils;
    using NHttp;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;

    public partial class Main : Form {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal, and
        /// turns null into an empty string; for example ab'c becomes ab''c.
        /// </summary>
        private static string EscapeSql(string value) {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts only an ASCII letter followed by ASCII letters, digits, '_' or '$', and returns
        /// false for null or empty input. For example DMATHANG passes, while 1ABC and "A B" fail.
        /// Server-supplied table and column names are checked with this before they are
        /// concatenated into SQL.
        /// </summary>
        private static bool IsSqlIdentifier(string value) {
            if (string.IsNullOrEmpty(value)) return false;
            char first = value[0];
            // The first character must be a letter; the loop below checks it again against the
            // wider set, which it also passes.
            if (!((first >= 'A' && first <= 'Z') || (first >= 'a' && first <= 'z'))) return false;
            foreach (char c in value) {
                bool ok = (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '_' || c == '$';
                if (!ok) return false;
            }
            return true;
        }

        /// <summary>
        /// Lazily creates bwDownloadXoa and returns at once while it is busy. It reads the same
        /// non-system table list that DownloadDuLieu uses, without SCONFIG and SFORM, and starts
        /// the worker with a dictionary keyed by table name whose values are empty strings.
        /// </summary>
        private void DownloadDuLieuXoa() {
            if (this.bwDownloadXoa == null) {
                this.bwDownloadXoa = new System.ComponentModel.BackgroundWorker();
                this.bwDownloadXoa.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDownloadXoa_DoWork);
            }
            if (this.bwDownloadXoa.IsBusy) return;
            // Works on a Database obtained from Config.Db.Copy() and disconnects it in the finally
            // block, even when the query throws.
            Database Db = Config.Db.Copy();
            DataTable table = null;
            Dictionary<string, string> dicXoa = new Dictionary<string, string>();
            try {
                // Only tables whose ISSYSTEM is NULL or 0 are listed; COALESCE makes a NULL flag
                // count as 0.
                string sql = "SELECT NAME, DESCRIPTION FROM STABLEDESC WHERE COALESCE(ISSYSTEM,0)=0";
                List<string> lstTableNames = new List<string>() {
                    "STRACKING",
                    "STRACKINGTYPE",
                    "TLUUTAM",
                    "TLUUTAMCHITIET",
                    "DBANGGIACHITIET",
                    "DBANGGIAGIO",
                    "DBANGGIAGIOCHITIET",
                    "DBANGGIANGAYDEM",
                    "DDINHLUONG"
                };
                // Appends one exclusion per name, giving for example "... AND NAME<>'STRACKING'
                // AND NAME<>'STRACKINGTYPE'". The price-list detail tables and DDINHLUONG are
                // cleared together with DBANGGIA and DMATHANG elsewhere in this file instead of
                // being synced on their own.
                foreach (string item in lstTableNames) {
                    sql += " AND NAME<>'" + item + "'";
                }
                table = Db.GetTable(sql);
                this.AddTable(table, "SUSER", "Tài khoản");
                this.AddTable(table, "STEMPLATE", "Mẫu in");
                this.AddTable(table, "SFUNCTION", "Chức năng");
                this.AddTable(table, "SGROUPROLE", "Quyền");
                this.AddTable(table, "SGROUPUSER", "Nhóm tài khoản");
            } finally {
                Db.Disconnect();
            }
            // Names in lstIgnore are skipped. A NAME that appears twice in the table would make
            // Dictionary.Add throw ArgumentException.
            foreach (DataRow row in table.Rows) {
                string name = row["NAME"].ToString();
                if (lstIgnore.Contains(name)) continue;
                dicXoa.Add(name, "");
            }
            // The worker starts only when at least one table is left after filtering.
            if (dicXoa.Keys.Count > 0) {
                this.bwDownloadXoa.RunWorkerAsync(dicXoa);
            }
        }

        private void bwDownloadXoa_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {

        }

        /// <summary>
        /// Disables trmDownload first so a timer tick cannot start a second run. If the worker is
        /// still busy, the timer is switched back on and nothing else happens; otherwise
        /// bwDownload_RunWorkerCompleted re-enables it when the run ends.
        /// </summary>
        private void DownloadDuLieu() {
            trmDownload.Enabled = false;
            if (this.bwDownload == null) {
                this.bwDownload = new System.ComponentModel.BackgroundWorker();
                this.bwDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDownload_DoWork);
                this.bwDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwDownload_RunWorkerCompleted);
            }
            if (this.bwDownload.IsBusy) {
                trmDownload.Enabled = true;
            } else {
                // The label is set through Invoke when this runs off the UI thread, and directly
                // otherwise.
                if (lblDownload.InvokeRequired) {
                    lblDownload.Invoke(new MethodInvoker(delegate() {
                        this.lblDownload.Text = "Tải dữ liệu...";
                    }));
                } else {
                    lblDownload.Text = "Tải dữ liệu...";
                }
                Dictionary<string, DownloadTableArg> dicDownload = new Dictionary<string, DownloadTableArg>();
                Database Db = Config.Db.Copy();
                DataTable table = null;
                try {
                    string sql = "SELECT NAME, DESCRIPTION FROM STABLEDESC WHERE COALESCE(ISSYSTEM,0)=0";
                    List<string> lstTableNames = new List<string>() {
                        "STRACKING",
                        "STRACKINGTYPE",
                        "TLUUTAM",
                        "TLUUTAMCHITIET",
                        "DBANGGIACHITIET",
                        "DBANGGIAGIO",
                        "DBANGGIAGIOCHITIET",
                        "DBANGGIANGAYDEM",
                        "DDINHLUONG"
                    };
                    foreach (string item in lstTableNames) {
                        sql += " AND NAME<>'" + item + "'";
                    }
                    table = Db.GetTable(sql);
                    this.AddTable(table, "SUSER", "Tài khoản");
                    // SCONFIG and SFORM are only updated in place by the worker, so they are later
                    // left out of the deletion request.
                    this.AddTable(table, "SCONFIG", "Cấu hình");
                    this.AddTable(table, "STEMPLATE", "Mẫu in");
                    this.AddTable(table, "SFUNCTION", "Chức năng");
                    this.AddTable(table, "SGROUPROLE", "Quyền");
                    this.AddTable(table, "SGROUPUSER", "Nhóm tài khoản");
                    // SFORM is synced only when the UNGDUNG/SFORM key in the INI file holds 30.
                    int SFORM = ConvertTo.Int(IniFile.GetString(this.configFile, "UNGDUNG", "SFORM"));
                    if (SFORM == 30) {
                        AddTable(table, "SFORM", "Đơn hàng");
                    }
                } finally {
                    Db.Disconnect();
                }
                foreach (DataRow row in table.Rows) {
                    string name = row["NAME"].ToString();
                    string description = row["DESCRIPTION"].ToString();
                    if (lstIgnore.Contains(name)) continue;
                    DownloadTableArg arg = new DownloadTableArg();
                    arg.name = name;
                    arg.note = description + "...";
                    // An empty mark asks the server for the whole table, and the worker then wipes
                    // the local table before inserting. This happens when chkAll is ticked or when
                    // no OFFLINE/<name> key exists yet. The deletion mark is read from the
                    // separate key <name>_DELETE.
                    arg.last = chkAll.Checked ? "" : IniFile.GetString(configFile, "OFFLINE", name);
                    arg.last_delete = IniFile.GetString(configFile, "OFFLINE", name + "_DELETE");
                    dicDownload.Add(name, arg);
                }
                // Both branches do the same thing: show a 0–100 progress bar, show the status
                // label in black, and disable the download button until the run completes.
                if (prDownload.InvokeRequired) {
                    prDownload.Invoke(new MethodInvoker(delegate() {
                        this.prDownload.Visible = true;
                        this.prDownload.Minimum = 0;
                        this.prDownload.Maximum = 100;
                        this.prDownload.Style = ProgressBarStyle.Continuous;
                        this.lblDownloadStatus.Visible = true;
                        this.btnTaiDuLieu.Enabled = false;
                        this.lblDownloadStatus.ForeColor = Color.Black;
                    }));
                } else {
                    this.prDownload.Visible = true;
                    this.prDownload.Minimum = 0;
                    this.prDownload.Maximum = 100;
                    this.prDownload.Style = ProgressBarStyle.Continuous;
                    this.lblDownloadStatus.Visible = true;
                    this.btnTaiDuLieu.Enabled = false;
                    this.lblDownloadStatus.ForeColor = Color.Black;
                }
                // The dictionary is handed over through e.Argument, and the worker prunes it in
                // place.
                this.bwDownload.RunWorkerAsync(dicDownload);
            }
        }

        /// <summary>
        /// Restores the controls, reports any error, and then either ends the program after an
        /// initial fill or reloads the configuration and restarts the download timer.
        /// </summary>
        private void bwDownload_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            this.btnTaiDuLieu.Enabled = true;
            this.prDownload.Visible = false;
            this.lblDownloadStatus.Visible = false;
            this.chkAll.Enabled = true;
            try {
                // Removes 1.txt from the startup folder when it exists; any I/O error is swallowed
                // so the rest of the cleanup still runs.
                string filePath = Application.StartupPath + "\\1.txt";
                if (File.Exists(filePath)) {
                    File.Delete(filePath);
                }
            } catch (Exception) { }
            // The worker reports failure only by setting e.Result to a message string, which is
            // shown here in red.
            if (e.Result != null) {
                this.lblDownloadStatus.Text = e.Result.ToString();
                this.lblDownloadStatus.ForeColor = Color.Red;
                this.lblDownloadStatus.Visible = true;
            }
            // In InitDatabase mode the application exits after one run, and the timer is never
            // re-enabled.
            if (InitDatabase) {
                Msg.ShowInfo("ĐÃ KHỞI TẠO XONG DỮ LIỆU MÁY CHỦ");
                Application.Exit();
            } else {
                SystemConfig.Init();
                if (DCUAHANGID.Length > 0) {
                    DCUAHANGRow cuahang = new DCUAHANGRow(DCUAHANGID);
                    // ShowScanThietBi is true only for the KARAOKE or HOTEL store model when the
                    // store's SUDUNGCONGTACDIENTU equals 30.
                    ShowScanThietBi = (Shared.MoHinh == MoHinhCuaHang.KARAOKE || Shared.MoHinh == MoHinhCuaHang.HOTEL) && cuahang.SUDUNGCONGTACDIENTU == 30;
                    SetUpScanThietBi();
                }
                // Resetting DownloadTick before re-enabling the timer restarts the interval count
                // from this moment.
                DownloadTick = download_interval;
                trmDownload.Enabled = true;
            }
        }

        /// <summary>
        /// Runs the whole download on the worker thread in three phases: a change check,
        /// server-reported deletions, and a paged download with local writes. An error message in
        /// e.Result stops the later phases as described at each step.
        /// </summary>
        private void bwDownload_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            // The checkbox value is captured before it is cleared, so a requested full reload
            // applies to this run only.
            bool CheckAll = chkAll.Checked;
            if (chkAll.InvokeRequired) {
                this.lblDownloadStatus.Invoke(new MethodInvoker(delegate() {
                    this.chkAll.Checked = false;
                }));
            } else {
                chkAll.Checked = false;
            }
            Dictionary<string, DownloadTableArg> dicDownload = e.Argument as Dictionary<string, DownloadTableArg>;
            Dictionary<string, string> dicXoa = new Dictionary<string, string>();
            // In InitDatabase mode every table in lstIgnore is emptied together with its dependent
            // tables, and no change check is made. dicXoa stays empty, and every table in
            // dicDownload is downloaded.
            if (InitDatabase) {
                Database db;
                db = Config.Db.Copy();
                try {
                    foreach (string name in lstIgnore) {
                        db.ExecSql("DELETE FROM " + name);
                        if (name == "DBANGGIA") {
                            db.ExecSql("DELETE FROM DBANGGIACHITIET");
                            db.ExecSql("DELETE FROM DBANGGIAGIO");
                            db.ExecSql("DELETE FROM DBANGGIAGIOCHITIET");
                            db.ExecSql("DELETE FROM DBANGGIANGAYDEM");
                        } else if (name == "DMATHANG") {
                            db.ExecSql("DELETE FROM DDINHLUONG");
                        }
                    }
                } finally {
                    db.Disconnect();
                }
            } else {
                // dicCheck sends every table's last mark. dicXoa sends the deletion mark for every
                // table except SCONFIG and SFORM, which are never deleted from.
                Dictionary<string, string> dicCheck = new Dictionary<string, string>();
                foreach (string name in dicDownload.Keys) {
                    dicCheck.Add(name, dicDownload[name].last);
                    if (name == "SCONFIG") continue;
                    if (name == "SFORM") continue;
                    dicXoa.Add(name, dicDownload[name].last_delete);
                }
                try {
                    using (WebClient wc = new WebClient()) {
                        wc.Encoding = Encoding.UTF8;
                        // The server answers with the table names that need no download. For
                        // example, with dicCheck holding DMATHANG and DBAN and a Tag of ["DBAN"],
                        // only DMATHANG stays in dicDownload.
                        string sresult = wc.UploadString(Shared.SyncDomain + "/SynData/KiemTraThayDoi?" + QueryString + "&DCUAHANGID=" + DCUAHANGID, Newtonsoft.Json.JsonConvert.SerializeObject(dicCheck));
                        try {
                            ReturnMessage msg = Newtonsoft.Json.JsonConvert.DeserializeObject<ReturnMessage>(sresult);
                            if (msg.code == ReturnCode.SUCCESS) {
                                List<string> ignores = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(ConvertTo.String(msg.Tag));
                                foreach (string name in ignores) {
                                    dicDownload.Remove(name);
                                }
                            } else {
                                // Clearing dicDownload and setting e.Result skips both the
                                // deletion phase and the download loop for this run.
                                dicDownload.Clear();
                                e.Result = msg.message;
                            }
                        } catch (Exception ex1) {
                            dicDownload.Clear();
                            // A reply that is not JSON but contains these three login-page markers
                            // is reported as a wrong account or password; any other parse failure
                            // reports the exception text.
                            if (sresult.Contains("wrap-login") && sresult.Contains("panel-login") && sresult.Contains("loginById")) {
                                e.Result = "Tài khoản hoặc mật khẩu không đúng";
                            } else {
                                e.Result = ex1.Message;
                            }
                        }
                    }
                } catch (Exception ex) {
                    // Network failures are handled the same way: nothing is downloaded and the
                    // message goes to the completion handler.
                    dicDownload.Clear();
                    e.Result = ex.Message;
                }
            }
            #region xoa du lieu
            // Deletions are applied only outside InitDatabase mode and only when the change check
            // succeeded.
            if (!InitDatabase && e.Result == null) {
                Database db = Config.Db.Copy();
                try {
                    SetDownloadStatus("Xóa dữ liệu.... ", 0, 0);
                    using (WebClient wc = new WebClient()) {
                        wc.Encoding = Encoding.UTF8;
                        try {
                            // The reply's Tag is a list of DeleteObject, each giving a table, the
                            // ids deleted on the server, and that table's new deletion mark.
                            string sres = wc.UploadString(Shared.SyncDomain + "/SynData/DownloadDuLieuXoa?" + QueryString, Newtonsoft.Json.JsonConvert.SerializeObject(dicXoa));
                            ReturnMessage arg = Newtonsoft.Json.JsonConvert.DeserializeObject<ReturnMessage>(sres);
                            if (arg.code == ReturnCode.SUCCESS) {
                                if (arg.Tag != null) {
                                    List<DeleteObject> lst = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DeleteObject>>(ConvertTo.String(arg.Tag));
                                    foreach (DeleteObject del in lst) {
                                        // A table name that fails the identifier check is skipped
                                        // entirely, and its deletion mark is not advanced.
                                        if (!IsSqlIdentifier(del.Table)) continue;
                                        foreach (string id in del.Ids) {
                                            // When DbUtils.CountRef returns 0 for the id, the row
                                            // is physically deleted, along with its price-list
                                            // details for DBANGGIA or its DDINHLUONG rows for
                                            // DMATHANG. Any other count keeps the row and sets
                                            // STATUS=0.
                                            int count = DbUtils.CountRef(del.Table, id, null, db);
                                            if (count == 0) {
                                                db.ExecSql("DELETE FROM " + del.Table + " WHERE ID='" + EscapeSql(id) + "'");
                                                if (del.Table == "DBANGGIA") {
                                                    this.XoaBangGiaChiTiet(id, db);
                                                } else if (del.Table == "DMATHANG") {
                                                    db.ExecSql("DELETE FROM DDINHLUONG WHERE DMATHANGID='" + EscapeSql(id) + "'");
                                                }
                                            } else {
                                                db.ExecSql("UPDATE " + del.Table + " SET STATUS=0 WHERE ID='" + EscapeSql(id) + "'");
                                            }
                                        }
                                        // The mark is written only after all ids of that table are
                                        // processed. An exception part-way through lands in the
                                        // catch below, so the same deletions are requested again
                                        // on the next run.
                                        IniFile.WriteString(configFile, "OFFLINE", del.Table + "_DELETE", del.last);
                                    }
                                }
                            }
                        } catch (Exception ex) {
                            // Deletion failures are only logged and leave e.Result unset, so the
                            // download phase still runs.
                            Shared.Log(ex.Message + " /SynData/DownloadDuLieuXoa");
                        }
                    }
                } finally {
                    db.Disconnect();
                }
            }
            #endregion
            #region tai du lieu
            // Each table is fetched page by page. Starting at page 1, the server's reply gives the
            // next page number, and -1 ends the loop.
            foreach (string name in dicDownload.Keys) {
                DownloadTableArg arg = dicDownload[name];
                SetDownloadStatus("Tải dữ liệu " + arg.note.ToLower(), 0, 0);
                bool HasError = false;
                int page = 1;
                int total = 0;
                int pagesize = 0;
                string last = string.Empty;
                while (page != -1) {
                    try {
                        // Computes the progress count, capped at the total. On the first pass
                        // total is 0, so no count is shown. After a reply with page 2, pageSize
                        // 500 and total 1200, the index is 1000 and the label shows 1000/1200; at
                        // page 3 the index of 1500 is capped to 1200.
                        int index = pagesize * page;
                        if (index > total) index = total;
                        SetDownloadStatus("Tải dữ liệu " + arg.note.ToLower() + (total > 0 ? " " + index.ToString() + "/" + total.ToString() : ""), 0, 0);
                        using (WebClient wc = new WebClient()) {
                            wc.Encoding = Encoding.UTF8;
                            string param = QueryString + "&DCUAHANGID=" + DCUAHANGID;
                            param += "&table=" + name;
                            param += "&page=" + page.ToString();
                            // The stored mark arg.last is sent unchanged on every page. The local
                            // variable last takes the server's lasttime from the latest page and
                            // is saved only after the table is fully applied.
                            param += "&last=" + arg.last;
                            string sresult = wc.DownloadString(Shared.SyncDomain + "/SynData/DownloadDuLieu?" + param);
                            ReturnMessage res = Newtonsoft.Json.JsonConvert.DeserializeObject<ReturnMessage>(sresult);
                            if (res.code == ReturnCode.SUCCESS) {
                                // Pages accumulate in arg.data, and detail objects from all pages
                                // accumulate in arg.detail.
                                DownloadDataArg data = Newtonsoft.Json.JsonConvert.DeserializeObject<DownloadDataArg>(res.Tag.ToString());
                                if (arg.data == null) arg.data = new List<DataTable>();
                                if (arg.detail == null) arg.detail = new List<DetailObject>();
                                arg.data.Add(data.data);
                                if (data.detail != null && data.detail.Count > 0) {
                                    arg.detail.AddRange(data.detail);
                                }
                                page = data.page;
                                total = data.total;
                                pagesize = data.pageSize;
                                last = data.lasttime;
                            } else {
                                // A failed page stops paging for this table and records the error
                                // message.
                                HasError = true;
                                page = -1;
                                e.Result = "Lỗi: " + res.message;
                            }
                        }
                    } catch (Exception ex) {
                        HasError = true;
                        page = -1;
                        e.Result = "Lỗi: " + ex.Message;
                    }
                }
                // A table whose first page failed has no data and is skipped here, so the loop
                // goes on to the next table. A failure after at least one page reaches the else
                // branch below and stops the whole download.
                if (arg.data == null || arg.data.Count == 0) continue;
                if (!HasError) {
                    // Nothing is written for a table unless every page arrived without error.
                    Database db = Config.Db.Copy();
                    try {
                        if (name != "SCONFIG") {
                            if (name != "SFORM") {
                                // A full reload (chkAll ticked at start, or no previous mark)
                                // empties the table and its dependent tables first. Incremental
                                // runs instead replace rows one by one below.
                                if (CheckAll || string.IsNullOrEmpty(dicDownload[name].last)) {
                                    db.ExecSql("DELETE FROM " + name);
                                    if (name == "DBANGGIA") {
                                        db.ExecSql("DELETE FROM DBANGGIACHITIET");
                                        db.ExecSql("DELETE FROM DBANGGIAGIO");
                                        db.ExecSql("DELETE FROM DBANGGIAGIOCHITIET");
                                        db.ExecSql("DELETE FROM DBANGGIANGAYDEM");
                                    } else if (name == "DMATHANG") {
                                        db.ExecSql("DELETE FROM DDINHLUONG");
                                    }
                                }
                            }
                        }
                        if (name == "SCONFIG") {
                            // Only configuration rows that exist locally with USERCREATEDID other
                            // than '1' are updated; server rows without a local match are skipped.
                            DataTable table = db.GetTable("SELECT * FROM SCONFIG WHERE USERCREATEDID<>'1'");
                            int count = 0;
                            foreach (DataTable dat in arg.data) {
                                foreach (DataRow row in dat.Rows) {
                                    count += 1;
                                    SetDownloadStatus("Cập nhật dữ liệu " + arg.note.ToLower() + (total > 0 ? " " + count.ToString() + "/" + total.ToString() : ""), count, total);
                                    string cName = row["NAME"].ToString();
                                    DataRow[] rs = table.Select("NAME='" + cName + "'");
                                    if (rs.Length == 0) continue;
                                    DbMapping.SCONFIGRow config = new DbMapping.SCONFIGRow(rs[0]);
                                    config.Db = db;
                                    // DoToChuHienThi keeps its local value and is never
                                    // overwritten from the server.
                                    if (config.NAME == "DoToChuHienThi") continue;
                                    config["TEXTVALUE"] = row["TEXTVALUE"];
                                    config["DATETIMEVALUE"] = row["DATETIMEVALUE"];
                                    config["INTVALUE"] = row["INTVALUE"];
                                    config["DECIMALVALUE"] = row["DECIMALVALUE"];
                                    // For DATATYPE 5 the blob arrives as base64 text; an empty
                                    // string stores DBNull.
                                    if (config.DATATYPE == 5) {
                                        string str = ConvertTo.String(row["BLOBVALUE"]);
                                        if (str.Length > 0) {
                                            config.BLOBVALUE = Convert.FromBase64String(str);
                                        } else {
                                            config["BLOBVALUE"] = DBNull.Value;
                                        }
                                    }
                                    // DuongDanSaoLuu is always set to a BackupData folder under
                                    // the program folder, which is created if missing, whatever
                                    // the server sent.
                                    if (config.NAME == "DuongDanSaoLuu") {
                                        string path = Path.Combine(Application.StartupPath, "BackupData");
                                        if (!Directory.Exists(path)) {
                                            Directory.CreateDirectory(path);
                                        }
                                        config["TEXTVALUE"] = path;
                                    }
                                    config.Update();
                                }
                            }
                        } else if (name == "SFORM") {
                            // For SFORM only the NOTEMPLATE column of existing rows is updated by
                            // ID; no rows are inserted.
                            foreach (DataTable dat in arg.data) {
                                foreach (DataRow row in dat.Rows) {
                                    string sql = string.Format("UPDATE SFORM SET NOTEMPLATE='{0}' WHERE ID='{1}'", EscapeSql(ConvertTo.String(row["NOTEMPLATE"])), EscapeSql(ConvertTo.String(row["ID"])));
                                    db.ExecSql(sql);
                                }
                            }
                        } else {
                            if (arg.data != null && arg.data.Count > 0) {
                                FirebirdSql.Data.FirebirdClient.FbCommand cmd = null;
                                FirebirdSql.Data.FirebirdClient.FbCommand upload = null;
                                // PrepareCommand builds cmd for this table once, and the same
                                // command is refilled for every downloaded row.
                                PrepareCommand(db, name, out cmd, out upload);
                                Dictionary<string, FirebirdSql.Data.FirebirdClient.FbCommand> dicDetailCmd = new Dictionary<string, FirebirdSql.Data.FirebirdClient.FbCommand>();
                                int count = 0;
                                foreach (DataTable dt in arg.data) {
                                    if (dt == null || dt.Rows.Count == 0) continue;
                                    foreach (DataRow row in dt.Rows) {
                                        count += 1;
                                        SetDownloadStatus("Cập nhật dữ liệu " + arg.note.ToLower() + (total > 0 ? " " + count.ToString() + "/" + total.ToString() : ""), count, total);
                                        PrepareDataCommand(cmd, row, name);
                                        // Deleting by ID before running cmd keeps one row per ID,
                                        // whether the row is new or changed.
                                        db.ExecSql("DELETE FROM " + name + " WHERE ID='" + EscapeSql(row["ID"].ToString()) + "'");
                                        db.ExecSql(cmd);
                                        // For each detail object that belongs to this row, the
                                        // existing detail rows linked by RefColumn are removed
                                        // first. The downloaded detail rows are then written.
                                        if (arg.detail != null && arg.detail.Count > 0) {
                                            foreach (DetailObject detail in arg.detail) {
                                                if (detail.RefId == row["ID"].ToString() && IsSqlIdentifier(detail.TableName) && IsSqlIdentifier(detail.RefColumn)) {
                                                    db.ExecSql("DELETE FROM " + detail.TableName + " WHERE " + detail.RefColumn + "='" + EscapeSql(detail.RefId) + "'");
                                                }
                                            }
                                            foreach (DetailObject detail in arg.detail) {
                                                if (detail.RefId == row["ID"].ToString() && IsSqlIdentifier(detail.TableName)) {
                                                    if (detail.Data != null && detail.Data.Rows.Count > 0) {
                                                        // Detail commands are prepared once per detail table
                                                        // and cached in dicDetailCmd for the rest of this
                                                        // table's rows.
                                                        if (!dicDetailCmd.ContainsKey(detail.TableName)) {
                                                            FirebirdSql.Data.FirebirdClient.FbCommand cmd1 = null;
                                                            FirebirdSql.Data.FirebirdClient.FbCommand upload1 = null;
                                                            PrepareCommand(db, detail.TableName, out cmd1, out upload1);
                                                            dicDetailCmd.Add(detail.TableName, cmd1);
                                                        }
                                                        foreach (DataRow drow in detail.Data.Rows) {
                                                            FirebirdSql.Data.FirebirdClient.FbCommand cmd1 = dicDetailCmd[detail.TableName];
                                                            this.PrepareDataCommand(cmd1, drow, detail.TableName);
                                                            db.ExecSql(cmd1);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The new mark is saved only when every row applied cleanly. An exception
                        // is logged with its stack trace, and the old mark is kept so the table is
                        // fetched again next time.
                        IniFile.WriteString(configFile, "OFFLINE", name, last);
                        // In InitDatabase mode the deletion mark is set to the same time, so later
                        // deletion requests start from this download.
                        if (InitDatabase) IniFile.WriteString(configFile, "OFFLINE", name + "_DELETE", last);
                    } catch (Exception ex) {
                        Shared.Log(Application.ProductName + Environment.NewLine + ex.StackTrace);
                    } finally {
                        db.Disconnect();
                    }
                } else {
                    // Stops all remaining tables after a failure part-way through this table's
                    // pages.
                    break;
                }
            }
            #endregion
        }

        /// <summary>
        /// Removes the four price-list detail tables' rows for one DBANGGIAID, after its DBANGGIA
        /// row has been deleted.
        /// </summary>
        private void XoaBangGiaChiTiet(string DBANGGIAID, Database Db) {
            Db.ExecSql("DELETE FROM DBANGGIACHITIET WHERE DBANGGIAID='" + EscapeSql(DBANGGIAID) + "'");
            Db.ExecSql("DELETE FROM DBANGGIANGAYDEM WHERE DBANGGIAID='" + EscapeSql(DBANGGIAID) + "'");
            Db.ExecSql("DELETE FROM DBANGGIAGIO WHERE DBANGGIAID='" + EscapeSql(DBANGGIAID) + "'");
            Db.ExecSql("DELETE FROM DBANGGIAGIOCHITIET WHERE DBANGGIAID='" + EscapeSql(DBANGGIAID) + "'");
        }

        /// <summary>
        /// Fills every parameter of cmd from the row column with the same name. Missing columns
        /// become null, binary parameters are decoded from base64, and two table-specific overrides
        /// apply.
        /// </summary>
        private void PrepareDataCommand(FirebirdSql.Data.FirebirdClient.FbCommand cmd, DataRow row, string table) {
            foreach (FirebirdSql.Data.FirebirdClient.FbParameter p in cmd.Parameters) {
                // The column name is the parameter name with '@' removed; for example "@ID" reads
                // column "ID".
                string name = p.ParameterName.Replace("@", "");
                if (!row.Table.Columns.Contains(name)) {
                    p.Value = null;
                    // A DMATHANG row without a DULIEUMOI column gets 0 in InitDatabase mode and 30
                    // otherwise.
                    if (table == "DMATHANG" && name == "DULIEUMOI") {
                        p.Value = this.InitDatabase ? 0 : 30;
                    }
                } else if (p.FbDbType == FirebirdSql.Data.FirebirdClient.FbDbType.Binary) {
                    string @sbyte = ConvertTo.String(row[name]);
                    if (@sbyte.Length > 0) {
                        p.Value = Convert.FromBase64String(@sbyte);
                    } else {
                        p.Value = null;
                    }
                } else {
                    // DBAN rows are always written with TDONHANGID as DBNull, whatever the server
                    // sent.
                    p.Value = table == "DBAN" && name == "TDONHANGID" ? DBNull.Value : row[name];
                }
            }
        }

        /// <summary>
        /// Disables trmUpload, shows the progress bar and starts bwUpload, creating it on first
        /// use. RunWorkerAsync throws InvalidOperationException if the worker is still busy; the
        /// timer stays off until bwUpload_RunWorkerCompleted turns it back on.
        /// </summary>
        private void UploadDuLieu() {
            this.trmUpload.Enabled = false;
            lblUpload.Text = "Tải dữ liệu...";
            if (this.bwUpload == null) {
                this.bwUpload = new System.ComponentModel.BackgroundWorker();
                this.bwUpload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwUpload_DoWork);
                this.bwUpload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwUpload_RunWorkerCompleted);
            }
            this.prUpload.Visible = true;
            this.prUpload.Minimum = 0;
            this.prUpload.Maximum = 100;
            this.prUpload.Style = ProgressBarStyle.Continuous;
            this.lblUploadStatus.Visible = true;
            this.lblUploadStatus.ForeColor = Color.Black;
            this.bwUpload.RunWorkerAsync();
        }

        /// <summary>
        /// Hides the progress bar, then logs and shows any error message. The finally block
        /// re-enables the timer even if updating the controls throws.
        /// </summary>
        private void bwUpload_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            try {
                this.prUpload.Visible = false;
                this.lblUploadStatus.Visible = false;
                if (e.Result != null) {
                    string msg = e.Result.ToString();
                    Shared.Log(msg);
                    // These two WebException texts are replaced with shorter messages for a lost
                    // Internet connection and an unreachable cloud server; any other text is shown
                    // as is.
                    if (msg.Contains("The remote name could not be resolved")) {
                        msg = "Lỗi mất kết nối Internet";
                    }
                    if (msg.Contains("The remote server returned an error: (404) Not Found.")) {
                        msg = "Lỗi kết nối máy chủ Cloud";
                    }
                    lblUploadStatus.Text = msg;
                    lblUploadStatus.Visible = true;
                    lblUploadStatus.ForeColor = Color.Red;
                }
            } finally {
                this.UploadTick = upload_interval;
                this.trmUpload.Enabled = true;
            }
        }

        /// <summary>
        /// Uploads at most one batch per table in dicUpload. A failed table stops the loop, so
        /// later tables wait for the next timer run.
        /// </summary>
        private void bwUpload_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            string sqlcount = "";
            foreach (string name in dicUpload.Keys) {
                Database Db = Config.Db.Copy();
                try {
                    UploadTableArg tableArg = dicUpload[name];
                    // The database clock is read before selecting and later written as
                    // LASTSYNTIME. A row whose TIMEMODIFIED is later than this value still matches
                    // the filter on the next run.
                    DateTime sysDate = Db.DbDateTime;
                    // Picks up to 10 rows, ordered by ID, that were never synced or were changed
                    // (or created, when TIMEMODIFIED is null) after their last sync. Any further
                    // rows go in later runs.
                    sqlcount = "SELECT FIRST 10 * FROM " + name + " WHERE (LASTSYNTIME IS NULL OR LASTSYNTIME<CASE WHEN TIMEMODIFIED IS NOT NULL THEN TIMEMODIFIED ELSE TIMECREATED END)";
                    if (tableArg.where.Length > 0) sqlcount += " AND (" + tableArg.where + ")";
                    sqlcount += " ORDER BY ID";
                    UploadMasterArg uploadMaster = new UploadMasterArg();
                    uploadMaster.TableName = name;
                    uploadMaster.Data = Db.GetTable(sqlcount);
                    uploadMaster.Detail = new List<UploadDetailArg>();
                    List<string> ids = new List<string>();
                    foreach (DataRow row in uploadMaster.Data.Rows) {
                        ids.Add(row["ID"].ToString());
                    }
                    // Builds an OR chain over the master ids; for example, ids A and B give
                    // "COL='A' OR COL='B'". A detail query is made only when there are ids.
                    foreach (UploadTableArg detail in tableArg.DetailTable) {
                        string sqlid = string.Empty;
                        foreach (string id in ids) {
                            if (sqlid.Length > 0) sqlid += " OR ";
                            sqlid += detail.MasterColumn + "='" + EscapeSql(id) + "'";
                        }
                        if (ids.Count > 0) {
                            UploadDetailArg uploadDetail = new UploadDetailArg();
                            uploadDetail.TableName = detail.name;
                            uploadDetail.MasterColumn = detail.MasterColumn;
                            sqlcount = "SELECT * FROM " + detail.name + " WHERE " + sqlid;
                            uploadDetail.Data = Db.GetTable(sqlcount);
                            uploadMaster.Detail.Add(uploadDetail);
                        }
                    }
                    if (uploadMaster != null && uploadMaster.Data.Rows.Count > 0) {
                        bool HasError = false;
                        try {
                            SetUploadStatus("Upload dữ liệu " + tableArg.note.ToLower(), 0, 0);
                            using (WebClient wc = new WebClient()) {
                                wc.Encoding = Encoding.UTF8;
                                string sres = wc.UploadString(Shared.SyncDomain + "/SynData/UploadDuLieu?" + QueryString, Newtonsoft.Json.JsonConvert.SerializeObject(uploadMaster));
                                ReturnMessage arg = Newtonsoft.Json.JsonConvert.DeserializeObject<ReturnMessage>(sres);
                                if (arg.code == ReturnCode.SUCCESS) {
                                    // The Tag maps a master row id to its list of errors; ids
                                    // missing from it are treated as synced with no error.
                                    Dictionary<string, List<ErrorObject>> hashStatus = new Dictionary<string, List<ErrorObject>>();
                                    if (arg.Tag != null) {
                                        string sTag = ConvertTo.String(arg.Tag);
                                        hashStatus = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, List<ErrorObject>>>(sTag);
                                    }
                                    foreach (string id in ids) {
                                        string Value = "";
                                        if (hashStatus.Count > 0 && hashStatus.ContainsKey(id)) {
                                            List<string> lstErr = new List<string>();
                                            foreach (ErrorObject err in hashStatus[id]) {
                                                // When an error names a table and a record, that
                                                // record's NAME is put into the message's {0}
                                                // placeholder. For example, "{0} missing" with NAME
                                                // X becomes "X missing".
                                                if (ConvertTo.String(err.TableName).Length > 0 && ConvertTo.String(err.RecordId).Length > 0 && IsSqlIdentifier(ConvertTo.String(err.TableName))) {
                                                    string refValue = Db.GetFirstFieldString("SELECT NAME FROM " + err.TableName + " WHERE ID='" + EscapeSql(err.RecordId) + "'");
                                                    lstErr.Add(String.Format(err.Message, refValue));
                                                } else {
                                                    lstErr.Add(err.Message);
                                                }
                                            }
                                            // The stored error text is a "dd/MM HH:mm tt"
                                            // timestamp followed by one error per line.
                                            Value = DateTime.Now.ToString("dd/MM HH:mm tt") + Environment.NewLine + String.Join(Environment.NewLine, lstErr);
                                        }
                                        // Every uploaded id gets LASTSYNTIME set to sysDate,
                                        // except as changed below for TDONHANG.
                                        sqlcount = "UPDATE " + uploadMaster.TableName + " SET LASTSYNTIME = @LASTSYNTIME";
                                        using (FirebirdSql.Data.FirebirdClient.FbCommand cmd = Db.GetCommand("")) {
                                            if (uploadMaster.TableName == "TDONHANG") {
                                                // A TDONHANG row with errors gets LASTSYNTIME set to
                                                // NULL, so it is picked again next run, and the
                                                // error text goes into LOI, cut to 255 characters. A
                                                // TDONHANG row without errors has LOI cleared.
                                                if (Value.Length > 0) {
                                                    if (Value.Length > 255) Value = Value.Substring(0, 255);
                                                    sqlcount = "UPDATE " + uploadMaster.TableName + " SET LASTSYNTIME=NULL, LOI = @LOI";
                                                    cmd.Parameters.Add("@LOI", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = Value;
                                                } else {
                                                    sqlcount += ", LOI=NULL";
                                                }
                                            }
                                            sqlcount += " WHERE ID=@ID";
                                            cmd.CommandText = sqlcount;
                                            cmd.Parameters.Add("@ID", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = id;
                                            cmd.Parameters.Add("@LASTSYNTIME", FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp).Value = sysDate;
                                            Db.ExecSql(cmd);
                                        }
                                    }
                                } else {
                                    // A non-success reply leaves every row unstamped and stops the
                                    // upload loop.
                                    HasError = true;
                                    e.Result = "Lỗi cập nhật dữ liệu";
                                }
                            }
                        } catch (Exception ex) {
                            HasError = true;
                            e.Result = ex.Message;
                        }
                        if (HasError) {
                            break;
                        }
                    }
                } finally {
                    // Each table has its own Database instance, disconnected here on every path,
                    // including the break.
                    Db.Disconnect();
                }
            }
        }
    }
}
