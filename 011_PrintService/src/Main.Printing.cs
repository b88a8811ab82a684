/*
 * Turns JSON print requests into FastReport output on printers installed on this machine.
 * InThongKeMobile and InHoaDonMobile get their print data either from a copy of Config.Db,
 * disconnected afterwards, or by posting to the server named in the request, and pass it to
 * InThongKe or InHoaDon. Those load a template with GetReportTemplate, fill its variables,
 * parameters and tables, call Prepare and then Print with no dialog. InCheBienMobile either prints
 * and records quantities and WriteTrack log rows in the database through InCheBienMobileTrucTiep,
 * or prints server data with InCheBien and posts the returned counts back. Results are OkResult or
 * ErrorResult with a message. Store logos are cached as local files by GetLogoTemplate, and
 * InMaVach hands label rows to an external program.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ElleTix.Db;
using Microsoft.Owin.Cors;
using FastReport.Data;
using FastReport;
using FastReport.Export.Pdf;
using Newtonsoft.Json;
using System.Net;
using System.IO;
using ElleTix.Sys;
using Owin;
using ElleTix.Utils;
using ElleTix.Sys.Ts;
using NHttp;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics;
using System.Data;
using System.Drawing.Printing;

namespace PrintService
{
    public partial class Main : Form
    {
        /// <summary>
        /// Builds the data for InThongKe in one of two ways: with Config.Db set it reads the user
        /// and report data directly, otherwise it posts the request to the server named in the
        /// request and prints the JSON that comes back. The result is whatever InThongKe returns,
        /// or an ErrorResult with the exception text.
        /// </summary>
        private BaseResult InThongKeMobile(string data)
        {
            // Deserialization runs before the try, so malformed JSON throws to the caller instead
            // of becoming an ErrorResult.
            var model = JsonConvert.DeserializeObject(data, typeof(InThongKeParam)) as InThongKeParam;
            try
            {

                if (Config.Db != null)
                {
                    // A copy of the shared database is used and disconnected in the finally block,
                    // which also runs on the return below.
                    var Db = Config.Db.Copy();
                    try
                    {
                        var user = Shared.GetUserInfo(Db, model.UserName, model.UserTokenId);
                        // An empty NGAY falls back to the store's date from
                        // Shared.LayNgayGiaoDich; any other text is parsed with DateTime.Parse
                        // under the current culture.
                        var date = string.IsNullOrEmpty(model.NGAY) 
                            ? Shared.LayNgayGiaoDich(Db, model.DCUAHANGID) 
                            : DateTime.Parse(model.NGAY);
                        var res = ThongKe.LayDuLieuInThongKe(date, model.DCUAHANGID, model.SUSERID, model.STEMPLATEID, user);
                        return InThongKe(res.data);
                    }
                    finally
                    {
                        Db.Disconnect();
                    }
                }
                else
                {
                    using (var wcl = new WebClient())
                    {
                        wcl.Encoding = System.Text.Encoding.UTF8;
                        // User, token and the app and is_ajax flags go in the query string, while
                        // the report fields go in the form body that UploadValues sends as a POST.
                        string para = "user=" + model.UserName;
                        para += "&token=" + model.UserTokenId;
                        para += "&app=1";
                        para += "&is_ajax=1";
                        System.Collections.Specialized.NameValueCollection pars = new System.Collections.Specialized.NameValueCollection();
                        pars.Add("NGAY", model.NGAY);
                        pars.Add("SUSERID", model.SUSERID);
                        pars.Add("DCUAHANGID", model.DCUAHANGID);
                        pars.Add("STEMPLATEID", model.STEMPLATEID);

                        string url = FormatUrl(model.Server) + "/ThongKe/PrintBaoCaoMobile?" + para;
                        byte[] resUp = wcl.UploadValues(url, pars);
                        string s = System.Text.Encoding.UTF8.GetString(resUp);
                        // On success the answer's Tag holds the print data, which is turned into a
                        // string and deserialized again inside InThongKe.
                        var obj = JsonConvert.DeserializeObject<BaseResult>(s);
                        if (obj.code == ReturnCode.SUCCESS) return InThongKe(ConvertTo.String(obj.Tag));
                        return new ErrorResult(obj.message);

                    }
                }                
            }
            catch (Exception ex) { return new ErrorResult(ex.Message); }
        }

        /// <summary>
        /// Prints an InThongKeInfo payload on the Windows default printer only; unlike InHoaDon
        /// there is no printer named in the request.
        /// </summary>
        private BaseResult InThongKe(string postData)
        {
            try
            {
                InThongKeInfo item = DeserializeObject<InThongKeInfo>(postData);
                // A null template stops the call with a download message before any printer is
                // checked.
                var report = GetReportTemplate(item.STEMPLATEID, item.TemplateModifiedTime);

                if (report == null)
                {
                    return new ErrorResult("Vui lòng tải mẫu in về máy tính từ dịch vụ in trước khi thực hiện.");
                }

                PrinterSettings.StringCollection printers = PrinterSettings.InstalledPrinters;
                if (printers == null || printers.Count == 0)
                {
                    return new ErrorResult("CHƯA CÀI ĐẶT MÁY IN");
                }
                // An empty installed-printer list and an empty default printer both give the same
                // message.
                string DefaultPrinter = LayMayInMacDinh();
                if (DefaultPrinter.Length == 0)
                {
                    return new ErrorResult("CHƯA CÀI ĐẶT MÁY IN");
                }


                // Only the first system variable named Date is removed, and the loop stops at once
                // so no index is read after RemoveAt shifts the list. A Dic key named Date can
                // then be added below as a new variable.
                for (var i = 0; i < report.Dictionary.SystemVariables.Count; i++)
                {
                    if (report.Dictionary.SystemVariables[i].Name == "Date")
                    {
                        report.Dictionary.SystemVariables.RemoveAt(i);
                        break;
                    }
                }

                // Each Dic entry is added as a system variable, and the next loop sets the same
                // keys as report parameters, so the template can read every value both ways.
                foreach (string key in item.Dic.Keys)
                {
                    var param = new SystemVariable();
                    param.Name = key;
                    param.Value = item.Dic[key];
                    report.Dictionary.SystemVariables.Add(param);
                }

                foreach (string key in item.Dic.Keys)
                {
                    report.SetParameterValue(key, item.Dic[key]);
                }

                report.RegisterData(item.DataSet);

                // Every table is registered, but an exception while enabling one table's data
                // source, such as a name the template does not have, is swallowed so the remaining
                // tables are still enabled.
                foreach (System.Data.DataTable tbl in item.DataSet.Tables)
                {
                    try
                    {
                        report.GetDataSource(tbl.TableName).Enabled = true;
                    }
                    catch { }
                }

                // Prepare builds the pages once; Print then sends them to the default printer with
                // the dialog turned off.
                report.Prepare();
                report.PrintSettings.Printer = DefaultPrinter;
                report.PrintSettings.ShowDialog = false;
                report.Print();
            }
            catch (Exception ex)
            {
                // Only the stack trace goes to log.txt beside the executable; the message is
                // returned in the ErrorResult.
                File.AppendAllText(Application.StartupPath + "\\log.txt", ex.StackTrace);
                return new ErrorResult(ex.Message);
            }

            return new OkResult();
        }

        /// <summary>
        /// Same two-way pattern as InThongKeMobile: data comes from the database when Config.Db is
        /// set, otherwise from the server's InHoaDon endpoint, and InHoaDon prints it.
        /// </summary>
        private BaseResult InHoaDonMobile(string data)
        {
            var model = JsonConvert.DeserializeObject(data, typeof(InHoaDonParam)) as InHoaDonParam;
            try
            {
                var TDONHANGID = model.TDONHANGID;
                var InTamTinh = model.InTamTinh;
                if (Config.Db != null)
                {
                    var Db = Config.Db.Copy();
                    try
                    {
                        var user = Shared.GetUserInfo(Db, model.UserName, model.UserTokenId);
                        // A null user means the name and token did not resolve; the finally still
                        // disconnects the copy.
                        if (user == null) return new ErrorResult("Tài khoản hoặc mật khẩu không đúng");
                        string m;
                        // LayDuLieuInHoaDon reports problems through m instead of throwing, and
                        // any non-empty text becomes the ErrorResult.
                        var data2 = TDONHANG0Ae.LayDuLieuInHoaDon(TDONHANGID, string.Empty, InTamTinh, Db.DbDateTime,
                            false, string.Empty, user, out m);
                        if (m.Length > 0)
                        {
                            return new ErrorResult(m);
                        }
                        return InHoaDon(data2.ToString());
                    }
                    finally
                    {
                        Db.Disconnect();
                    }
                }
                else
                {
                    using (var wcl = new WebClient())
                    {
                        wcl.Encoding = System.Text.Encoding.UTF8;
                        string para = "user=" + model.UserName;
                        para += "&token=" + model.UserTokenId;
                        para += "&app=1";
                        para += "&is_ajax=1";
                        System.Collections.Specialized.NameValueCollection pars = new System.Collections.Specialized.NameValueCollection();
                        pars.Add("TDONHANGID", TDONHANGID);
                        // STEMPLATEID is sent empty, LaInTamTinh as the bool's text True or False,
                        // and GioClient as this machine's local time in yyyy-MM-dd HH:mm:ss form.
                        pars.Add("STEMPLATEID", string.Empty);
                        pars.Add("LaInTamTinh", InTamTinh.ToString());
                        pars.Add("GioClient", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        string url = FormatUrl(model.Server) + "/TDONHANG0Ae/InHoaDon?" + para;
                        byte[] resUp = wcl.UploadValues(url, pars);
                        string s = System.Text.Encoding.UTF8.GetString(resUp);
                        var obj = JsonConvert.DeserializeObject<BaseResult>(s);
                        if (obj.code == ReturnCode.SUCCESS) return InHoaDon(ConvertTo.String(obj.Tag));
                        return new ErrorResult(obj.message);

                    }
                }
            }
            catch (Exception ex) { return new ErrorResult(ex.Message); }
        }

        /// <summary>
        /// Prints a JSON array of InHoaDon payload strings in order and stops at the first one that
        /// returns ERROR; those before it have already printed. InHoaDon catches its own
        /// exceptions, so the catch here mainly covers a malformed array.
        /// </summary>
        private BaseResult InGopHoaDon(string data)
        {
            try
            {
                var arr = DeserializeObject<List<string>>(data);
                foreach (var item in arr)
                {
                    var kq = InHoaDon(item);
                    if (kq.code == ReturnCode.ERROR)
                    {
                        return new ErrorResult(kq.message);
                    }
                }
            }
            catch (Exception ex)
            { 
                File.AppendAllText(Application.StartupPath+"\\log.txt", ex.StackTrace);
                return new ErrorResult(ex.Message); 
            }

            return new OkResult();
        }

        /// <summary>
        /// Prints one BillInfo: loads the template, puts the store logo in it, picks and checks the
        /// printer, fills variables, parameters and tables, then prints SoLien copies and possibly
        /// one more on the default printer.
        /// </summary>
        private BaseResult InHoaDon(string data)
        {
            try
            {
                var item = DeserializeObject<BillInfo>(data);
                var report = GetReportTemplate(item.STEMPLATEID, item.TemplateModifiedTime);

                if (report == null)
                {
                    return new ErrorResult("Vui lòng tải mẫu in về máy tính từ dịch vụ in trước khi thực hiện.");
                }

                // A null image from GetLogoTemplate is still passed on, so the ptLogo picture then
                // gets no image.
                var image = GetLogoTemplate(item.DCUAHANGID, item.LogoModifiedTime);
                PutLogo(report, image);


                PrinterSettings.StringCollection printers = PrinterSettings.InstalledPrinters;
                if (printers == null || printers.Count == 0)
                {
                    return new ErrorResult("Không có máy in nào được cài đặt trên máy tính này.");
                }
                string maymacdinh = LayMayInMacDinh();
                // MayIn from the request wins; the default printer is used only when MayIn is
                // empty, and an error comes only when both are empty.
                string maysudung = ConvertTo.String(item.MayIn);
                if (maysudung.Length == 0 && maymacdinh.Length == 0)
                {
                    return new ErrorResult("Không có máy in mặc định trên máy tính này.");
                }
                maysudung = maysudung.Length == 0? maymacdinh : maysudung;

                var isExist = false;
                // The chosen name must equal an installed printer name exactly, case included, or
                // the call ends with an error before anything is printed.
                foreach (string prn in printers)
                {
                    if (prn == maysudung) isExist = true;
                }
                if (!isExist)
                {
                    return new ErrorResult("Máy in '" + maysudung + "' chưa được cài đặt trên máy tính này.");
                }

                for(var i = 0;i< report.Dictionary.SystemVariables.Count; i++)
                {
                    if (report.Dictionary.SystemVariables[i].Name == "Date")
                    {
                        report.Dictionary.SystemVariables.RemoveAt(i);
                        break;
                    }
                }
                foreach (string key in item.Dic.Keys)
                {
                    var param = new SystemVariable();
                    param.Name = key;
                    param.Value = item.Dic[key];
                    report.Dictionary.SystemVariables.Add(param);
                }

                foreach (string key in item.Dic.Keys)
                {
                    report.SetParameterValue(key, item.Dic[key]);
                }

                // A LoaiQuy table with exactly one row whose GIATRI is 0 is emptied and its state
                // committed, so the template receives an empty table; two rows, or one non-zero
                // row, stay as they are. A DataSet without this table throws here and ends in the
                // catch.
                var LoaiQuyTable = item.DataSet.Tables["LoaiQuy"];
                if (LoaiQuyTable.Rows.Count == 1 && ConvertTo.Decimal(LoaiQuyTable.Rows[0]["GIATRI"]) == 0)
                {
                    LoaiQuyTable.Rows.Clear();
                    LoaiQuyTable.AcceptChanges();
                }
                report.RegisterData(item.DataSet);

                foreach (System.Data.DataTable tbl in item.DataSet.Tables)
                {
                    try
                    {
                        report.GetDataSource(tbl.TableName).Enabled = true;
                    }
                    catch { }
                }
                // The form's numCanLeTraiHoaDon value is divided by 10 to give every page's left
                // margin, so 25 becomes 2.5; zero or less leaves the template's margins unchanged.
                if (numCanLeTraiHoaDon.Value > 0)
                {
                    foreach (var page in report.ChildObjects)
                    {
                        if (page is FastReport.ReportPage)
                        {
                            var rp = page as FastReport.ReportPage;
                            rp.LeftMargin = (float)(float)(numCanLeTraiHoaDon.Value / 10);
                        }
                    }
                }
                report.Prepare();
                report.PrintSettings.ShowDialog = false;
                // maysudung can no longer be empty here, so it is always the printer picked;
                // maymacdinh is kept for the extra copy below.
                report.PrintSettings.Printer = maysudung.Length == 0 ? maymacdinh : maysudung;
                // The prepared report is printed SoLien times; a SoLien of 0 or less prints
                // nothing from this loop.
                for (int i = 1; i <= item.SoLien; i++)
                {
                    report.Print();
                }
                //In cách 2 nếu có
                if (item.CachInHoaDon == (int)CachInHoaDonChiTietThanhToan.InRaMayInMacDinh)
                {
                    // When CachInHoaDon selects InRaMayInMacDinh, one more copy goes to the
                    // default printer after the others, even if that is the printer already used.
                    report.PrintSettings.Printer = maymacdinh;
                    report.Print();
                }
            }
            catch (Exception ex) {
                File.AppendAllText(Application.StartupPath + "\\log.txt", ex.StackTrace);
                return new ErrorResult(ex.Message); 
            }

            return new OkResult();
        }
        /// <summary>
        /// Puts the image into the template object named ptLogo when it is a PictureObject; a
        /// missing object or one of another type leaves the report unchanged, and any exception is
        /// ignored.
        /// </summary>
        private void PutLogo(FastReport.Report rpt, System.Drawing.Image image)
        {
            try
            {
                var plg = rpt.FindObject("ptLogo");
                if (plg != null && plg is PictureObject)
                {
                    var pic = plg as PictureObject;
                    pic.Image = image;
                }
            }
            catch { }
        }
        /// <summary>
        /// Returns the store's logo from the local Logo folder, downloading it from Shared.baseUrl
        /// first when no time is known or the server's LogoModifiedTime is newer. Returns null for
        /// an empty id, a failed download, an empty server answer or a file that is still absent.
        /// </summary>
        private System.Drawing.Image GetLogoTemplate(string DCUAHANGID, string LogoModifiedTime)
        {
            if (string.IsNullOrEmpty(DCUAHANGID)) return null;
            string mypath = Path.Combine(Application.StartupPath, Shared.ShopPrefix) + "\\" + "Logo";
            if (!Directory.Exists(mypath)) Directory.CreateDirectory(mypath);
            var fileLogo = Path.Combine(mypath, DCUAHANGID + ".png");
            // The logo file's full path must lie directly in the Logo folder, compared
            // case-insensitively; an id whose combined path resolves anywhere else returns null
            // before any file access.
            var logoDir = Path.GetFullPath(mypath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            if (!string.Equals(Path.GetDirectoryName(Path.GetFullPath(fileLogo)), logoDir, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            if (File.Exists(fileLogo))
            {
                // lastTimeLogo lives across calls, so when this store's file is absent the value
                // left by an earlier call is what gets compared below.
                lastTimeLogo = new FileInfo(fileLogo).LastWriteTime;
            }
            var needDownload = !lastTimeLogo.HasValue;
            if (!string.IsNullOrEmpty(LogoModifiedTime))
            {
                // LogoModifiedTime must be fourteen digits in MMddyyyyHHmmss order; other text
                // makes ParseExact throw, and this is outside the try below, so the exception
                // reaches the caller.
                var time = DateTime.ParseExact(LogoModifiedTime, "MMddyyyyHHmmss", System.Globalization.CultureInfo.InvariantCulture);
                if (!lastTimeLogo.HasValue)
                {
                    lastTimeLogo = time;
                    needDownload = true;

                }
                else
                {
                    // The server time must be strictly later than the known one to force a
                    // download; an equal time keeps the cached file.
                    if (lastTimeLogo.HasValue ? time > lastTimeLogo : false)
                    {
                        needDownload = true;
                    }
                }
            }
            if (needDownload)
            {
                try
                {
                    using (var wcl = new WebClient())
                    {
                        wcl.Encoding = System.Text.Encoding.UTF8;
                        var url = Shared.baseUrl + "/TaiMauIn/TaiLogo?DCUAHANGID=" + DCUAHANGID;
                        string data = wcl.DownloadString(url);
                        // An empty answer means no logo on the server: a cached file is deleted
                        // and null returned, and with no cached file the code falls through to the
                        // last check, which also yields null.
                        if (string.IsNullOrEmpty(data))
                        {
                            if (File.Exists(fileLogo))
                            {
                                File.Delete(fileLogo);
                                return null;
                            }
                        }
                        else
                        {
                            //Decode  
                            byte[] filesBytes = Convert.FromBase64String(data);
                            using (MemoryStream ms = new MemoryStream(filesBytes))
                            {
                                ms.Seek(0, SeekOrigin.Begin);
                                // The base64 payload is loaded as an image and saved over the
                                // cached file, whose write time becomes the new known time; text
                                // that is not base64 or not an image throws and the catch returns
                                // null.
                                var img = System.Drawing.Image.FromStream(ms);
                                img.Save(fileLogo);
                                lastTimeLogo = new FileInfo(fileLogo).LastWriteTime;
                            }
                        }
                    }
                }
                catch
                {
                    // Any download or decode failure returns null, even when an older cached file
                    // exists.
                    return null;
                }
            }
            // ReadAllBytes closes the file at once, so a later download can overwrite it while
            // this image is still in use.
            if (File.Exists(fileLogo))
            {
                // The picture reads its stream again when drawn, so the stream stays open with it.
                return System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(fileLogo)));
            }
            else return null;
        }
        /// <summary>
        /// Prints the InCheBien tickets for one TDONHANGID. With Config.Db set,
        /// InCheBienMobileTrucTiep prints and records everything in the database; otherwise the
        /// ticket data is fetched from the server, printed by InCheBien, and the printed quantities
        /// and log lines are posted to CapNhatInCheBien.
        /// </summary>
        public BaseResult InCheBienMobile(string data)
        {
            var model = JsonConvert.DeserializeObject(data, typeof(InCheBienParam)) as InCheBienParam;
            try
            {

                if (Config.Db != null)
                {
                    return InCheBienMobileTrucTiep(model);
                }
                else
                {
                    using (var wcl = new WebClient())
                    {
                        wcl.Encoding = System.Text.Encoding.UTF8;
                        string para = "user=" + model.UserName;
                        para += "&token=" + model.UserTokenId;
                        para += "&app=1";
                        para += "&is_ajax=1";
                        para += "&TDONHANGID=" + model.TDONHANGID;

                        // InCheBienTuDong is appended only to this URL; the later CapNhatInCheBien
                        // URL reuses para without it.
                        string url = FormatUrl(model.Server) + "/TDONHANG0Ae/InCheBien?" + para
                            + "&InCheBienTuDong=" + model.InCheBienTuDong.ToString();
                        // The POST body is empty; everything the server reads is in the query
                        // string.
                        string res = wcl.UploadString(url, "POST", "");
                        var obj = JsonConvert.DeserializeObject<BaseResult>(res);
                        if (obj.code == ReturnCode.SUCCESS)
                        {
                            // A successful answer without Tag means nothing to print: automatic
                            // mode returns a bare OkResult, manual mode adds a message.
                            if (obj.Tag == null)
                            {
                                if (model.InCheBienTuDong) return new OkResult();
                                return new OkResult() { message = "KHÔNG CÓ MẶT HÀNG NÀO CẦN IN" };
                            }
                            // obj now holds InCheBien's result, whose data is the serialized
                            // quantities and log lines; ketQuaIn keeps it because obj is replaced
                            // by the server's answer below.
                            obj = InCheBien(ConvertTo.String(obj.Tag));
                            var ketQuaIn = obj;
                            if (obj.data != null)
                            {
                                System.Collections.Specialized.NameValueCollection pars = new System.Collections.Specialized.NameValueCollection();
                                pars.Add("TDONHANGID", model.TDONHANGID);
                                pars.Add("Data", obj.data);
                                pars.Add("GioClient", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                url = FormatUrl(model.Server) + "/TDONHANG0Ae/CapNhatInCheBien?" + para;
                                var resUp = wcl.UploadValues(url, pars);
                                res = System.Text.Encoding.UTF8.GetString(resUp);
                                obj = JsonConvert.DeserializeObject<BaseResult>(res);
                                // Both steps must succeed for an OkResult: a failed print still
                                // gets its partial counts posted and then returns its own
                                // ErrorResult, and a failed update returns the server's message.
                                if (obj.code == ReturnCode.SUCCESS) return ketQuaIn.code == ReturnCode.SUCCESS ? new OkResult() : ketQuaIn;
                                return new ErrorResult(obj.message);
                            }
                            return obj;
                        }
                        // Server-side failures are logged with their message, exceptions below
                        // with their stack trace.
                        Shared.Log("Lỗi in chế biến: " + Environment.NewLine + obj.message);
                        return new ErrorResult(obj.message);
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log("Lỗi in chế biến: " + Environment.NewLine + ex.StackTrace);
                return new ErrorResult(ex.Message);
            }
        }
        /// <summary>
        /// Database form of InCheBien: prints each item's tables, sums the printed quantity per row
        /// ID, updates the order lines from those sums, writes a log row per line through
        /// WriteTrack and clears GIOINCHEBIEN on the order, all on one copy of Config.Db that is
        /// disconnected at the end.
        /// </summary>
        private BaseResult InCheBienMobileTrucTiep(InCheBienParam param)
        {
            var Db = Config.Db.Copy();
            try
            {
                var user = Shared.GetUserInfo(Db, param.UserName, param.UserTokenId);
                if (user == null) return new ErrorResult("Tài khoản hoặc mật khẩu không đúng");
                var message = string.Empty;
                // The default printer is looked up once and used for the extra counter copy of any
                // item that names no printer for it.
                var mayinmacdinh = LayMayInMacDinh();
                var arr = TDONHANG0Ae.LayDuLieuInCheBien(Db, user, param.TDONHANGID,
                    param.InCheBienTuDong, out message);
                if (message.Length > 0)
                {
                    return new ErrorResult(message);
                }
                if (arr.Count == 0)
                {
                    return new OkResult()
                    {
                        message = "KHÔNG CÓ MẶT HÀNG NÀO CẦN IN"
                    };
                }
                Dictionary<string, decimal> ids = new Dictionary<string, decimal>();
                List<LogCheBienItem> lst = new List<LogCheBienItem>();
                foreach (var item in arr)
                {
                    // A missing template for an item returns an error at once, before any of the
                    // database updates below.
                    var report = GetReportTemplate(item.STEMPLATEID);

                    if (report == null)
                    {
                        return new ErrorResult("CHƯA CÀI ĐẶT MẪU IN CHẾ BIẾN");
                    }
                    // Parameters are set once per item and stay in place for all tables of that
                    // item.
                    report.SetParameterValue("BAN", item.BAN);
                    report.SetParameterValue("NOTE", item.NOTE);
                    report.SetParameterValue("KHUVUC", item.KHUVUC);
                    report.SetParameterValue("SOHD", item.SOHD);
                    report.SetParameterValue("In bởi", item.InBoi);
                    foreach (var tbl in item.Data)
                    {
                        System.Data.DataSet ds = new System.Data.DataSet();
                        // Each table is renamed Table0 and registered in its own DataSet, so the
                        // template always binds that one name, and Prepare rebuilds the pages for
                        // this table alone.
                        tbl.TableName = "Table0";
                        ds.Tables.Add(tbl);
                        report.RegisterData(ds);

                        report.Prepare();

                        var printLog = new List<string>();
                        printLog.Add("In pha chế" + (item.InCheBienTuDong ? " tự động" : ""));
                        printLog.Add("--Loại đồ: " + item.LoaiDo + ", máy in: " + item.MayIn + ", số liên: " + item.SoLien);
                        foreach (DataRow r in tbl.Rows)
                        {
                            // SOLUONG is shown with group separators and at most two decimals, so
                            // 1200 appears as 1,200 and 1.5 as 1.5 under an English culture.
                            printLog.Add("\t" + ConvertTo.Decimal(r["SOLUONG"]).ToString("#,#0.##") + " x " + r["TENHANG"].ToString());
                        }
                        try
                        {
                            report.PrintSettings.Printer = item.MayIn;
                            report.PrintSettings.ShowDialog = false;
                            for (int i = 1; i <= item.SoLien; i++)
                            {
                                report.Print();
                            }
                            printLog.Add("--In chế biến hoàn thành: " + item.MayIn);
                            // Quantities go into ids only after all copies printed without an
                            // exception; the same ID in several tables or items is summed, so 2
                            // and 1 give 3.
                            foreach (DataRow r in tbl.Rows)
                            {
                                var id = r["ID"].ToString();
                                if (ids.ContainsKey(id))
                                {
                                    decimal val = ConvertTo.Decimal(ids[id]) + ConvertTo.Decimal(r["SOLUONG"]);
                                    ids[id] = val;
                                }
                                else ids.Add(id, ConvertTo.Decimal(r["SOLUONG"]));
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure does not stop the loop: message keeps only the latest
                            // error text, and the final result becomes an ErrorResult after the
                            // database work is done.
                            message = ex.Message;
                            printLog.Add("In pha chế" + (item.InCheBienTuDong ? " tự động" : "") + " lỗi, máy in: " + item.MayIn);
                        }
                        foreach (var pl in printLog)
                        {
                            // Every log line collected here, the failure line included, is stored
                            // with type InCheBien.
                            LogCheBienItem l = new LogCheBienItem();
                            l.note = pl;
                            l.loai = (int)LoaiLuuVet.InCheBien;
                            lst.Add(l);
                        }

                        //print lien 3
                        if (item.InThem1LienTaiQuay > 0)
                        {
                            // The extra single copy is tried whenever InThem1LienTaiQuay is
                            // positive, even after the main print failed, and its own errors are
                            // only logged.
                            var selectedPrinter = item.MayInThem1LienTaiQuay;
                            if (string.IsNullOrEmpty(selectedPrinter)) 
                            {
                                selectedPrinter = mayinmacdinh;
                            }

                            if (!string.IsNullOrEmpty(selectedPrinter))
                            {
                                try
                                {
                                    report.PrintSettings.Printer = selectedPrinter;
                                    report.PrintSettings.Copies = 1;
                                    report.Print();
                                }
                                catch (Exception ex) {
                                    Shared.Log("Lỗi in chế biến: " + Environment.NewLine + ex.StackTrace);
                                }
                            }
                        }
                    }
                }

                //Update TDONHANGCHITIET/TINCHEBIEN
                foreach (string id in ids.Keys)
                {
                    // An ID starting with # names a TINCHEBIEN row, which is deleted with every #
                    // stripped from the ID; any other ID is a TDONHANGCHITIET line whose
                    // SOLUONGDAIN grows by the summed quantity.
                    if (id.StartsWith("#"))
                    {
                        Db.ExecSql(string.Format("DELETE FROM TINCHEBIEN WHERE ID='{0}'", id.Replace("#", "").Replace("'", "''")));
                    }
                    else
                    {
                        var pCT = new TDONHANGCHITIETRow(id);
                        pCT.Db = Db;
                        pCT.SOLUONGDAIN += ids[id];
                        // For a line with COMBOID, every row of the same order with that
                        // COMBOPARENTID gets SOLUONGDAIN set to its COMBOSL times the parent's new
                        // total, so a total of 3 and COMBOSL 2 give 6; the invariant culture keeps
                        // a period as the decimal point in the SQL text.
                        if(pCT.COMBOID.Length > 0)
                        {
                            Db.ExecSql($"UPDATE TDONHANGCHITIET SET SOLUONGDAIN=COMBOSL*{pCT.SOLUONGDAIN.ToString(System.Globalization.CultureInfo.InvariantCulture)} WHERE TDONHANGID='{pCT.TDONHANGID?.Replace("'", "''")}' AND COMBOPARENTID='{pCT.COMBOID.Replace("'", "''")}'");
                        }    
                        // The parent line is written after its combo rows, both on the same Db
                        // copy.
                        pCT.Update();
                    }
                }

                //Ghi nhật ký
                var pItem = new TDONHANGRow(param.TDONHANGID);
                pItem.Db = Db;
                string BAN = string.Empty;
                // The table name for the log is read from DBANRow only when the order has a
                // DBANID; otherwise it stays empty.
                if (pItem.DBANID.Length > 0)
                {
                    var pBAN = new DBANRow(pItem.DBANID);
                    pBAN.Db = Db;
                    BAN = pBAN.NAME;
                }
                foreach(var l in lst)
                {
                    // Log rows are written only after all printing and quantity updates, each
                    // carrying the order's NAME, store and ID.
                    WriteTrack((LoaiLuuVet)l.loai, l.note, BAN,
                        pItem.NAME, pItem.DCUAHANGID, pItem.ID,
                        Db, user);
                }
                
                //Xóa GIOINCHEBIEN
                Db.ExecSql(string.Format("UPDATE TDONHANG SET GIOINCHEBIEN=NULL WHERE ID='{0}'", param.TDONHANGID?.Replace("'", "''")));
                // The GIOINCHEBIEN reset above runs even when a print failed; the error message is
                // returned only afterwards.
                if (message.Length > 0) return new ErrorResult(message);
                return new OkResult();
            }
            catch (Exception ex) {
                Shared.Log("Lỗi in chế biến: " + Environment.NewLine + ex.StackTrace);
                return new ErrorResult(ex.Message); 
            }
            finally
            {
                Db.Disconnect();
            }
        }
        /// <summary>
        /// Writes one TLUUVETHOATDONG row for an action, or nothing at all when
        /// SystemConfig.KichHoatLuuVetHoatDong is 0.
        /// </summary>
        public void WriteTrack(LoaiLuuVet PhanLoai, string NoiDung, string Ban,
            string So, string DCUAHANGID, string TDONHANGID,
            Database Db, UserInfo LogUser)
        {
            if (SystemConfig.KichHoatLuuVetHoatDong == 0) return;
            var t = new TLUUVETHOATDONGRow();
            t.Db = Db;
            t.PHANLOAI = (int)PhanLoai;
            t.BAN = Ban;
            // NOTE keeps at most the first 255 characters, so a 300-character text loses its last
            // 45.
            t.NOTE = NoiDung.Length > 255 ? NoiDung.Substring(0, 255) : NoiDung;
            t.SOLUONG = 0;
            t.DONGIA = 0;
            t.THANHTIEN = 0;
            // Server and client time both take the database clock, and NGAY is its date part with
            // the time cleared.
            var now = Db.DbDateTime;
            t.GIOMAYCHU = now;
            t.GIOCLIENT = now;
            t.NGAY = t.GIOMAYCHU.Date;
            t.TAIKHOAN = LogUser.UserName;
            t.BAN = Ban;
            t.NAME = So;
            t.DCUAHANGID = DCUAHANGID;
            t.DONHANGID = TDONHANGID;
            t.CHUCNANG = "Sử dụng dịch vụ";
            t.THIETBI = Environment.MachineName;
            t.Update();
        }
        /// <summary>
        /// Prints InCheBien items parsed from server JSON without touching the database and returns
        /// a serialized KetQuaInPhaCheArg: ids maps each printed row ID to its summed SOLUONG and
        /// lst holds the log lines. The data is attached to the ErrorResult as well, so
        /// InCheBienMobile can still post a partial run.
        /// </summary>
        private BaseResult InCheBien(string postData)
        {
            List<InCheBienItem> arr = DeserializeObject<List<InCheBienItem>>(postData);
            string MayChu = LayMayInMacDinh();
            Dictionary<string, object> ids = new Dictionary<string, object>();
            List<LogCheBienItem> lst = new List<LogCheBienItem>();
            string message = "";
            foreach (InCheBienItem item in arr)
            {
                var report = GetReportTemplate(item.STEMPLATEID);

                if (report == null)
                {
                    // An empty STEMPLATEID gives a store-setup message; a non-empty one that
                    // loaded no template asks for the template to be downloaded.
                    if (string.IsNullOrEmpty(item.STEMPLATEID)) return new ErrorResult("CHƯA CÀI ĐẶT MẪU IN TRONG CẤU HÌNH CỬA HÀNG");
                    return new ErrorResult("Vui lòng tải mẫu in về máy tính từ dịch vụ in trước khi thực hiện");
                }
                report.SetParameterValue("BAN", item.BAN);
                report.SetParameterValue("NOTE", item.NOTE);
                report.SetParameterValue("KHUVUC", item.KHUVUC);
                report.SetParameterValue("SOHD", item.SOHD);
                report.SetParameterValue("In bởi", item.InBoi);
                foreach (var tbl in item.Data)
                {
                    System.Data.DataSet ds = new System.Data.DataSet();
                    tbl.TableName = "Table0";
                    ds.Tables.Add(tbl);
                    report.RegisterData(ds);

                    report.Prepare();
                    var printLog = new List<string>();
                    printLog.Add("In pha chế" + (item.InCheBienTuDong ? " tự động" : ""));
                    printLog.Add("--Loại đồ: " + item.LoaiDo + ", máy in: " + item.MayIn + ", số liên: " + item.SoLien);
                    foreach (DataRow r in tbl.Rows)
                    {
                        // Item lines are indented with the HTML entity &emsp; instead of the tab
                        // used in InCheBienMobileTrucTiep.
                        printLog.Add("&emsp;" + ConvertTo.Decimal(r["SOLUONG"]).ToString("#,#0.##") + " x " + r["TENHANG"].ToString());
                    }
                    try
                    {
                        report.PrintSettings.Printer = item.MayIn;
                        report.PrintSettings.ShowDialog = false;
                        for (int i = 1; i <= item.SoLien; i++)
                        {
                            report.Print();
                        }
                        printLog.Add("--In chế biến hoàn thành: " + item.MayIn);
                        foreach(string p in printLog)
                        {
                            // On success the lines are recorded as InCheBien; the catch below
                            // records them as InCheBienMayInLoi instead.
                            lst.Add(new LogCheBienItem() { note = p, loai = (int)LoaiLuuVet.InCheBien });
                        }
                        foreach (DataRow r in tbl.Rows)
                        {
                            var id = r["ID"].ToString();
                            // The first quantity for an ID is stored as the raw cell value and
                            // later ones are summed as decimals, so an ID seen once keeps the
                            // cell's own type in the JSON.
                            if (ids.ContainsKey(id))
                            {
                                decimal val = ConvertTo.Decimal(ids[id]) + ConvertTo.Decimal(r["SOLUONG"]);
                                ids[id] = val;
                            }
                            else ids.Add(id, r["SOLUONG"]);
                        }
                    }
                    catch (Exception ex)
                    {
                        message = ex.Message;
                        printLog.Add("In pha chế" + (item.InCheBienTuDong ? " tự động" : "") + " lỗi, máy in: " + item.MayIn);
                        foreach (string p in printLog)
                        {
                            lst.Add(new LogCheBienItem() { note = p, loai = (int)LoaiLuuVet.InCheBienMayInLoi });
                        }
                    }

                    //print lien 3
                    if (item.InThem1LienTaiQuay > 0)
                    {
                        // The counter copy goes to MayInThem1LienTaiQuay, or to the default
                        // printer when that is empty; with neither it is skipped.
                        var selectedPrinter = item.MayInThem1LienTaiQuay;
                        if (string.IsNullOrEmpty(selectedPrinter))
                        {
                            selectedPrinter = MayChu;
                        }

                        if (!string.IsNullOrEmpty(selectedPrinter))
                        {
                            try
                            {
                                report.PrintSettings.Printer = selectedPrinter;                                
                                report.PrintSettings.Copies = 1;
                                report.Print();
                            }
                            catch (Exception ex) {
                                Shared.Log("Lỗi in chế biến: " + Environment.NewLine + ex.StackTrace);
                            }
                        }
                    }
                }
            }

            KetQuaInPhaCheArg arg = new KetQuaInPhaCheArg()
            {
                ids = ids,
                lst = lst
            };

            if (message.Length > 0)
            {
                return new ErrorResult(message)
                {
                    data = JsonConvert.SerializeObject(arg)
                };
            }
            else
            {
                return new OkResult(JsonConvert.SerializeObject(arg));
            }
        }

        /// <summary>
        /// Prints one slip per item on item.MayIn with TỪ BÀN, ĐẾN BÀN and In bởi parameters; Data
        /// is optional. There is no try here, so a failure throws to the caller and later items are
        /// not printed.
        /// </summary>
        private BaseResult InChuyenBan(string data)
        {
            List<InChuyenBanItem> arr = DeserializeObject<List<InChuyenBanItem>>(data);
            foreach (var item in arr)
            {
                var report = GetReportTemplate(item.STEMPLATEID);

                if (report == null)
                {
                    return new ErrorResult("Vui lòng tải mẫu in về máy tính từ dịch vụ in trước khi thực hiện");
                }
                report.SetParameterValue("TỪ BÀN", item.TUBAN);
                report.SetParameterValue("ĐẾN BÀN", item.DENBAN);
                report.SetParameterValue("In bởi", item.InBoi);

                if (item.Data != null)
                {
                    var ds = new System.Data.DataSet();
                    var tbl = item.Data;
                    tbl.TableName = "Table0";
                    ds.Tables.Add(tbl);
                    report.RegisterData(ds);
                }
                report.Prepare();
                report.PrintSettings.Printer = item.MayIn;
                report.PrintSettings.ShowDialog = false;
                report.Print();
            }

            return new OkResult();
        }

        /// <summary>
        /// Prints labels through an external program: each row is repeated SOLUONG times, written
        /// with a header line as tab-separated text to a temp file, and the program gets that file,
        /// the format file named by the BARCODE/MauIn ini setting and the printer in cboMayIn.
        /// </summary>
        private BaseResult InMaVach(string data)
        {
            var item = DeserializeObject<System.Data.DataTable>(data);
            // PrepareData runs before the try, so a bad SOLUONG throws to the caller.
            var tbl = PrepareData(item);
            StringBuilder strData = new StringBuilder();
            for (var i = 0; i < tbl.Columns.Count; i++)
            {
                if (i > 0) strData.Append("\t");
                strData.Append(tbl.Columns[i].ColumnName);
            }
            strData.AppendLine();
            foreach (DataRow r in tbl.Rows)
            {
                for (var i = 0; i < tbl.Columns.Count; i++)
                {
                    if (i > 0) strData.Append("\t");
                    strData.Append(r[tbl.Columns[i]]);
                }
                strData.AppendLine();
            }

            // The temp file has a fixed name, so each call overwrites the previous data.
            string dataFile = Path.Combine(Path.GetTempPath(), "barcode_data.txt");
            File.WriteAllText(dataFile, strData.ToString());

            string sExePath = Application.StartupPath + "\\Bartend";
            string mypath = Path.Combine(Application.StartupPath, Shared.ShopPrefix) + "\\" + "Bartend";
            string FormatFile = Path.Combine(mypath, IniFile.GetString(configFile, "BARCODE", "MauIn"));
            string PrinterName = cboMayIn.Text;
            // The format file is checked before the printer name, so its message wins when both
            // are missing.
            if (!File.Exists(FormatFile))
            {
                return new ErrorResult("VUI LÒNG TẢI MẪU IN VỀ MÁY TÍNH TỪ DỊCH VỤ IN TRƯỚC KHI THỰC HIỆN");
            }
            else if (string.IsNullOrEmpty(PrinterName))
            {
                return new ErrorResult("CHƯA CẤU HÌNH MẪU IN TRÊN MÁY TRẠM");
            }
            try
            {
                string exe = sExePath + @"\Bin\BartenderPrint.exe";
                if (File.Exists(exe))
                {
                    // Each of the three arguments is wrapped in double quotes so paths and printer
                    // names with spaces stay single arguments.
                    string argument = "\"" + dataFile + "\" \"" + FormatFile + "\" \"" + PrinterName + "\"";
                    ProcessStartInfo proc = new ProcessStartInfo(exe, argument);

                    // Process.Start does not wait; OkResult means only that the program started,
                    // not that the labels printed.
                    Process.Start(proc);
                }
                else {
                    return new ErrorResult("BartenderPrint.exe không tồn tại");
                }
            }
            catch (Exception ex) { return new ErrorResult(ex.Message); }
            return new OkResult();
        }
        /// <summary>
        /// Returns a table with the same schema holding each row repeated SOLUONG times, so rows
        /// with 2 and 0 give two copies of the first and none of the second. AcceptChanges runs
        /// first on the caller's table, and a SOLUONG that is not an integer makes int.Parse throw.
        /// </summary>
        private DataTable PrepareData(DataTable data)
        {
            data.AcceptChanges();
            DataTable newDataTable = data.Clone();
            foreach (DataRow row in data.Rows)
            {
                int quantity = int.Parse(row["SOLUONG"].ToString());
                for (int i = 0; i < quantity; i++)
                {
                    newDataTable.ImportRow(row);
                }
            }
            return newDataTable;
        }
    }
}
