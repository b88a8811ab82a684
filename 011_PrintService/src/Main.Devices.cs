/*
 * Connects a point-of-sale print service form to the hardware around it and to the shop database.
 * Each request handler takes a JSON string and returns a BaseResult. The handlers open a table and
 * create its order from a light-switch callback, write hotel key cards, drive a serial
 * price-display pole, show customer-facing screens and list printers. They also apply connection
 * settings and report the latest reading from an electronic scale. The scale path depends on call
 * order: KetNoiCanDienTu opens the shared comport, comport_DataReceived fills currentLine, canVal
 * and canText, and SoLuongTrenCan returns what was last stored. Shop details stored by
 * KoiNoiThietBi (TenCuaHang, DiaChi, DienThoai) are read later when HienManHinhPhu fills the
 * secondary screen.
 */
#region Using Directives

using Microsoft.AspNet.SignalR;



using Newtonsoft.Json;

using ElleTix.Db;

using QRCoder;

using System;

using System.Collections.Generic;


using System.Diagnostics;

using System.Drawing;

using System.Drawing.Printing;

using System.IO;

using System.IO.Ports;

using System.Net.NetworkInformation;


using System.Text;

using System.Text.RegularExpressions;

using System.Threading;

using System.Windows.Forms;



using ElleTix.Sys;

using static PrintService.ZaloPayArg;

using Microsoft.Owin.Hosting;

using DbMapping;

using System.Globalization;
using System.Data;
using Microsoft.Win32.TaskScheduler;
using System.Data.Common;
using System.Reflection;
using System.ServiceProcess;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Utils;

using System.Drawing.Imaging;
using System.Windows.Forms.VisualStyles;
using System.Media;
using System.Web;



#endregion



namespace PrintService
{
    public partial class Main : Form
    {
        /// <summary>
        /// Opens a table and creates an unpaid order for it, reporting through msg: it stays empty
        /// on success and holds the reason on any refusal or exception. In manual mode (auto false)
        /// the caller logs in with username and password and the table is found from the device IP.
        /// In auto mode the table id comes straight from item. The order is written only after
        /// every guard passes: recent paid or cancelled orders, ids present, ping (auto only),
        /// BanIsOk, and no existing unpaid order.
        /// </summary>
        private void ThucHienMoPhong(Database db, bool auto, DataMoBan item, out string msg)
        {
            msg = "";
            try
            {

                string DBANID = "";
                // These defaults stand in auto mode, where no login happens: the creator is the
                // literal "switch_callback" and the staff id stays empty; both are later stamped
                // onto the detail rows.
                string USERCRETATEDID = "switch_callback";
                string DNHANVIENXUATID = "";
                FbCommand cmd = db.GetCommand();
                //check ban
                if (!auto)
                {
                    // For the ADMIN account the staff column is returned as the text 'ADMIN'
                    // instead of the DNHANVIENID value.
                    cmd.CommandText = @"SELECT ID, CASE WHEN USERNAME = 'ADMIN' THEN 'ADMIN' ELSE DNHANVIENID END AS DNHANVIENID FROM SUSER WHERE USERNAME = @USERNAME AND PASSWORD = @PASSWORD";
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("@USERNAME", FbDbType.VarChar).Value = item.username;
                    // The password is encrypted with EncryptPass before comparison, so the query
                    // matches against the stored encrypted form.
                    cmd.Parameters.Add("@PASSWORD", FbDbType.VarChar).Value = EncryptPass(item.password);
                    DataRow viewUser = db.GetFirstRow(cmd);
                    if (viewUser == null)
                    {
                        msg = "Thông tin đăng nhập không đúng, vui lòng kiểm tra lại!";
                        return;
                    }


                    USERCRETATEDID = viewUser["ID"].ToString();
                    DNHANVIENXUATID = viewUser["DNHANVIENID"].ToString();

                    // The IP condition sits in the join clause, and GetFirstRow takes the first
                    // table whose joined store row matches the device IP.
                    cmd.CommandText = @"SELECT DBAN.ID, DBAN.DCUAHANGID FROM DBAN INNER JOIN DCUAHANG ON DBAN.DCUAHANGID = DCUAHANG.ID AND IPTHIETBI = @IPTHIETBI";
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("@IPTHIETBI", FbDbType.VarChar).Value = item.ip;
                    DataRow viewDevice = db.GetFirstRow(cmd);
                    if (viewDevice == null)
                    {
                        msg = "Dữ liệu công tắc đèn không đúng, vui lòng kiểm tra lại!";
                        return;
                    }
                    DBANID = ConvertTo.String(viewDevice["ID"]);
                }
                else
                {
                    DBANID = item.DBANID;
                }


                // SOPHUTKIEMTRAPHONGTOIDA is written into the SQL text as a minute count. With 10,
                // an order on this table paid within the last 10 minutes makes the DATEADD result
                // later than now and blocks the reopen.
                DCUAHANGRow dc = new DCUAHANGRow(DCUAHANGID);
                cmd.CommandText = @"SELECT FIRST 1 *
                                FROM TDONHANG
                                WHERE DBANID = @DBANID AND DATEADD(" + dc.SOPHUTKIEMTRAPHONGTOIDA.ToString() + @" minute to GIOTHANHTOAN) > CURRENT_TIMESTAMP
                                ORDER BY TIMECREATED DESC";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@DBANID", FbDbType.VarChar).Value = DBANID;

                if (db.GetFirstRow(cmd) != null)
                {
                    msg = "Chưa hết thời gian cho phép mở tự động!";
                    return;
                }


                // Same cooldown for cancelled orders, measured from the cancellation row's
                // TIMECREATED instead of the payment time.
                cmd.CommandText = @"SELECT FIRST 1 *
                                FROM TDONHANGHUY
                                WHERE DBANID = @DBANID AND DATEADD(" + dc.SOPHUTKIEMTRAPHONGTOIDA.ToString() + @" minute to TIMECREATED) > CURRENT_TIMESTAMP
                                ORDER BY TIMECREATED DESC";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@DBANID", FbDbType.VarChar).Value = DBANID;

                if (db.GetFirstRow(cmd) != null)
                {
                    msg = "Chưa hết thời gian cho phép mở tự động!";
                    return;
                }

                // DCUAHANGID here is the form's store field, not the store read from the device
                // row.
                if (DBANID == "" || DCUAHANGID == "")
                {
                    msg = "Dữ liệu bàn, cửa hàng chưa được cài đặt, vui lòng kiểm tra lại!";
                    return;
                }

                // The reachability check only runs for automatic opens, before any row is written.
                if (auto && !PingDevice(item.ip))
                {
                    msg = "Không ping được đến Ip: " + item.ip;
                    return;
                }

                DCUAHANGRow drCH = new DCUAHANGRow(DCUAHANGID);
                drCH.Db = db;

                DBANRow dr = new DBANRow(DBANID);
                dr.Db = db;

                // BanIsOk fills msg itself when it refuses, so the method returns with that text.
                if (!BanIsOk(db, DBANID, auto, out msg))
                {
                    return;
                }

                // Counts normal orders (LOAI 0 or null) that are not yet paid (DATHANHTOAN 0 or
                // null) for this store and table; any count above zero aborts so a table never
                // gets a second open order.
                cmd.CommandText = "SELECT COUNT(*) FROM TDONHANG WHERE COALESCE(LOAI,0) = 0 AND COALESCE(DATHANHTOAN,0) = 0 AND DCUAHANGID = @DCUAHANGID AND DBANID = @DBANID";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@DCUAHANGID", FbDbType.VarChar).Value = DCUAHANGID;
                cmd.Parameters.Add("@DBANID", FbDbType.VarChar).Value = DBANID;
                bool iscreated = db.GetFirstFieldInt(cmd) > 0;
                if (iscreated)
                {
                    msg = "Bàn bạn chọn đã được tạo hóa đơn trước đó, vui lòng kiểm tra lại!";
                    return;
                }

                //luu hoa don
                bool coKhtinhgio = false;

                DKHUVUCRow drkv = new DKHUVUCRow(dr.DKHUVUCID);
                drkv.Db = db;

                if (drkv.DGIATHEOGIOID.Length > 0 && !drkv.IsNullValue(DKHUVUCInfo.TUGIO) && !drkv.IsNullValue(DKHUVUCInfo.DENGIO))
                {
                    coKhtinhgio = true;
                }

                TDONHANGRow imex = new TDONHANGRow();

                // Every decimal and int column of the new order row is set to 0 so numeric fields
                // start at zero instead of DBNull; columns of other types keep their defaults.
                foreach (DataColumn column in imex.Row.Table.Columns)
                {
                    if (column.DataType == typeof(decimal))
                    {
                        imex[column.ColumnName] = 0;
                    }
                    else if (column.DataType == typeof(int))
                    {
                        imex[column.ColumnName] = 0;
                    }
                }
                imex.Db = db;

                imex["USERCREATEDID"] = USERCRETATEDID;
                imex["DNHANVIENXUATID"] = DNHANVIENXUATID;

                imex.LOAI = 0;
                imex.MODE = 1;
                imex.LOAIGIA = TDONHANG0Ae.GetLoaiGiaMatHangTheoGio(db, "", DCUAHANGID, DBANID);
                imex.TUTHAYDOIGIO = 0;

                imex.DCUAHANGID = DCUAHANGID;

                imex.NGAY = Shared.LayNgayGiaoDich(db, DCUAHANGID);

                // The invoice-number template comes from SFORM. Its "(CH)" placeholder becomes the
                // store CODE, and GenSoHoaDon then builds the number for the trading date against
                // TDONHANG.NAME.
                string template = db.GetFirstFieldString("SELECT NOTEMPLATE FROM SFORM WHERE STABLEDESCID='f90c1630-51d7-41b5-9757-ff4bc96e2b70' AND LOAI=0 AND FORMTYPE=0");

                template = template.Replace("(CH)", drCH.CODE);

                imex.NAME = DbUtils.GenSoHoaDon(imex.NGAY, template, "TDONHANG", "NAME", "NGAY");

                string dkho = "";
                // The issuing warehouse is taken from the table's area only when a table is set
                // and the area row loaded; otherwise it stays empty.
                if (DBANID.Length > 0 && !drkv.IsNull)
                {
                    dkho = drkv.DKHOHANGID;
                }

                imex.DKHOXUATID = dkho;

                // Each store feature flag counts as on only when its setting equals 30; any other
                // value leaves the matching rate at the zero set earlier.
                bool giamGia5phan = drCH.SUDUNGGIAMGIA == 30;

                bool giamgiakhac = drCH.COPHIGIAMGIAKHAC == 30;
                bool phidichvu = drCH.COPHIDICHVU == 30;
                bool thue = drCH.COTHUESUAT == 30;

                decimal discountRate = 0, giamGiaGioRate = 0, taxRate = 0, serviceRate = 0, giamGiaTongRate = 0;
                int discpercent = 0;
                // LayTileGiamGia supplies all the rates at once. The three discount rates are
                // copied only when the discount flag is on, while COKHUYENMAI always takes
                // discpercent.
                TDONHANG0Ae.LayTileGiamGia(db,
                                        drCH,
                                        out discountRate,
                                        out giamGiaGioRate,
                                        out giamGiaTongRate,
                                        out taxRate,
                                        out serviceRate,
                                        out discpercent);

                imex.COKHUYENMAI = discpercent;
                if (giamGia5phan)
                {
                    imex.TILEGIAMGIA = discountRate;
                    imex.TILEGIAMGIAGIO = giamGiaGioRate;
                    imex.TILEGIAMGIATONG = giamGiaTongRate;
                }
                if (giamgiakhac) imex.TILEKHAC = drCH.MACDINHPHIGIAMGIA;
                if (phidichvu) imex.TILEPHIDICHVU = drCH.MACDINHPHIDICHVU;
                if (thue) imex.TILETHUE = drCH.MACDINHTHUESUAT;


                #region Table
                if (DBANID.Length > 0)
                {
                    imex.DBANID = DBANID;
                    int loaiGia = TDONHANG0Ae.GetLoaiGiaMatHangTheoGio(db, "", DCUAHANGID, DBANID);
                    imex.LOAIGIA = loaiGia;


                    // Default items for the store, area and price type. When there are any, the
                    // header is saved first, and the loop passes imex.ID to SaveDetail for each
                    // item.
                    DataTable ibxuatdetail = TDONHANG0Ae.ThemMatHangMacDinh(db, drCH, drkv, loaiGia);

                    if (ibxuatdetail != null && ibxuatdetail.Rows.Count > 0)
                    {
                        imex.Update();
                        foreach (DataRow detail in ibxuatdetail.Rows)
                        {
                            // Each default item is re-read in full from DMATHANG along with its
                            // unit name. Quantity and price still come from the default-items
                            // table, not from the item record.
                            cmd.CommandText = "SELECT DMATHANG.*, (SELECT NAME FROM DDONVITINH WHERE ID=DDONVITINHID) AS DDONVITINH_NAME FROM DMATHANG WHERE ID = @DMATHANGID";
                            cmd.Parameters.Clear();
                            cmd.Parameters.Add("@DMATHANGID", FbDbType.VarChar).Value = ConvertTo.String(detail["DMATHANGID"]);
                            DataRow ibdetailRow = db.GetFirstRow(cmd);
                            DMATHANGRow matHang = new DMATHANGRow(ibdetailRow);
                            decimal so = ConvertTo.Decimal(detail["SOLUONG"]);
                            decimal gia = ConvertTo.Decimal(detail["GIABAN"]);

                            TDONHANG0Ae.SaveDetail(db, imex.ID, matHang, so, gia, 0, 0, "", matHang.DDONVITINHID, "", null, null, false, 0, 0);

                        }
                    }
                }
                #endregion

                #region tinhTien
                bool isTinhGio = true;

                int cachtinhgia = 0;
                decimal dongia;
                dongia = 0;
                decimal tiengio;
                tiengio = 0;
                string dbangggiaId = string.Empty;
                // GetCachTinhGia returns the pricing mode, the table-opening charge, the unit
                // price and the price-list id for this table.
                TDONHANG0Ae.GetCachTinhGia(db, DBANID, out cachtinhgia, out tiengio, out dongia, out dbangggiaId);


                // Times come from the database server clock, not the local machine, so all
                // stations agree.
                DateTime realdb = db.DbDateTime;


                // Start is moved earlier and end moved later by the store's two minute settings.
                // At a server time of 14:00 with 5 and 10, BATDAU and BATDAUPHONGCUOI become 13:55
                // and KETTHUC 14:10.
                DateTime batdautrudi = realdb.AddMinutes(-drCH.TUDONGDOIGIOVAOVETRUOC);
                DateTime ketthucthemsau = realdb.AddMinutes(drCH.TUDONGDOIGIORAVESAU);


                imex.BATDAU = batdautrudi;
                imex.BATDAUPHONGCUOI = batdautrudi;
                imex.KETTHUC = ketthucthemsau;

                imex.DBANGGIAID = dbangggiaId;
                imex.CACHTINHGIA = cachtinhgia;

                imex.TIENMOBAN = tiengio;
                imex.DONGIA = dongia;

                imex.PHUTKHUYENMAI = (int)taxRate;
                imex.TILEKHUYENMAIPHUTDAU = serviceRate;

                // Saves the timing and pricing fields. When there were no default items, this is
                // the first save of the order.
                imex.Update();

                string lichsu = DBANID.Length > 0 ? "Mở bàn " + new DBANRow(DBANID).NAME + ", tạo hóa đơn " : "Tạo hóa đơn tự động";

                // The history entry is logged under a fixed label with an empty user id, not under
                // the account that logged in.
                UserInfo user = new UserInfo();
                user.UserName = "Tạo đơn tự động";
                user.UserId = "";

                TDONHANG0Ae.Track(db, user, LoaiLuuVet.MoBan, db.DbDateTime, lichsu, new DBANRow(DBANID).NAME, imex.NAME, imex.DCUAHANGID,
                            imex.ID, "Tạo hóa đơn tự động");

                #endregion

                // Runs after the details exist and stamps every detail row of the new order with
                // the creator and staff ids chosen at the start.
                cmd.CommandText = "UPDATE TDONHANGCHITIET SET USERCREATEDID = @USERCRETATEDID, DNHANVIEN1ID = @DNHANVIENID WHERE TDONHANGID = @TDONHANGID";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@USERCRETATEDID", FbDbType.VarChar).Value = USERCRETATEDID;
                cmd.Parameters.Add("@DNHANVIENID", FbDbType.VarChar).Value = DNHANVIENXUATID;
                cmd.Parameters.Add("@TDONHANGID", FbDbType.VarChar).Value = imex.ID;
                db.ExecSql(cmd);

                if (DBANID.Length > 0)
                {
                    try
                    {
                        // Pushes loadStatus to every connected SignalR client so table screens
                        // refresh. A failure here is only logged and does not change msg, because
                        // the order is already saved.
                        IHubContext hub = GlobalHost.ConnectionManager.GetHubContext<ServerHub>();
                        if (hub != null)
                        {
                            Dictionary<string, object> par = new Dictionary<string, object>();
                            par.Add("DBANID", DBANID);
                            cmd.CommandText = "SELECT DKHUVUCID FROM DBAN WHERE ID = @DBANID";
                            cmd.Parameters.Clear();
                            cmd.Parameters.Add("@DBANID", FbDbType.VarChar).Value = DBANID;
                            DataRow khuVuc = db.GetFirstRow(cmd);
                            // The area id is sent as an empty string when the table row is not
                            // found.
                            par.Add("DKHUVUCID", khuVuc == null ? "" : ConvertTo.String(khuVuc["DKHUVUCID"]));
                            par.Add("TDONHANGID", imex.ID);

                            par.Add("THOATKHOIHOADON", 30);

                            par.Add("ReloadTableStatus", 30);
                            hub.Clients.All.loadStatus(par);
                        }
                    }
                    catch (Exception ex)
                    {
                        Shared.Log("Lỗi SignalR ThucHienMoPhong() => " + ex.Message);
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a ping or a database call, becomes the
                // returned message.
                msg = ex.Message;
                return;
            }
            finally
            {
                // The connection is closed on every exit path, including each early return above.
                db.Disconnect();
            }
        }

        #region Network device

        /// <summary>
        /// Sends one ICMP echo with the default timeout and reports true only for IPStatus.Success.
        /// Exceptions from Send are not caught here; from ThucHienMoPhong they reach its outer
        /// catch.
        /// </summary>
        public bool PingDevice(string ip)
        {
            Ping pingSender = new Ping();
            
            var pingResult = pingSender.Send(ip);
            if (pingResult.Status == IPStatus.Success)
            {
                return true;
            }
            return false;
        }

        #endregion Network device


        #region Đèn

        /// <summary>
        /// Deserializes the request into LightRequest and hands it to LightTool, which produces the
        /// result.
        /// </summary>
        private BaseResult BatTatDen(string data)
        {
            var arg = JsonConvert.DeserializeObject<LightRequest>(data);
            return LightTool.BatTatDen(arg);
        }

        #endregion

        #region HuneDoor

        /// <summary>
        /// Rewrites a hotel key card after checking that room address, check-in and check-out are
        /// all present; otherwise it logs the raw payload and returns an error. Times must match
        /// "yyyy-MM-dd HH:mm:ss" exactly, or ParseExact throws out of this method.
        /// </summary>
        private BaseResult GhiLaiThongTinThe(string data)
        {
            var arg = JsonConvert.DeserializeObject<HotelLockParam>(data);
            if (arg == null || string.IsNullOrEmpty(arg.ROOMADDRESS)
                || string.IsNullOrEmpty(arg.TIMEIN)
                || string.IsNullOrEmpty(arg.TIMEOUT))
            {
                Shared.Log("Check out data: " + data);
                return new ErrorResult("THAM SỐ GHI THẺ KHÔNG ĐÚNG");
            }

            DateTime timeIn = DateTime.ParseExact(arg.TIMEIN, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            DateTime timeOut = DateTime.ParseExact(arg.TIMEOUT, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

            // The lock brand follows the combo index: 0 uses the Hune hotel and system codes, 1
            // the ProUsb prefix text, 2 KOK, and any other index PHG on the COM number chosen in
            // numComPHG.
            if (cbLoaiKhoa.SelectedIndex == 0)
            {
                return HuneLock.__GhiThe(txtHotelCodeHune.Text.Trim(), txtSystemCodeHune.Text.Trim(), arg.ROOMADDRESS, timeIn, timeOut);
            }
            else if (cbLoaiKhoa.SelectedIndex == 1)
            {
                return ProUsbLock.__GhiLaiThongTinThe(arg.ROOMADDRESS, arg.LOCKNO_OLD, timeIn, timeOut, txtStartWithProUsb.Text.Trim());
            }
            else if (cbLoaiKhoa.SelectedIndex == 2)
            {
                return KOKLock.__GhiLaiThongTinThe(arg.ROOMADDRESS, arg.LOCKNO_OLD, timeIn, timeOut);
            }
            else
            {
                return PHGLock.__GhiLaiThongTinThe((int)numComPHG.Value, arg.ROOMADDRESS, arg.LOCKNO_OLD, timeIn, timeOut);
            }
        }

        #endregion


        #region Cây hiển thị giá
        /// <summary>
        /// Returns an error unless the pole is enabled and a port name is set, and also when Line1
        /// is empty. The one-line checkbox chooses which writer runs, and the result is Ok even if
        /// the serial write failed, since both writers swallow errors.
        /// </summary>
        public BaseResult CayHienThiGia(string data)
        {
            if (!chkCoCayHienThiGia.Checked || string.IsNullOrEmpty(txtCongSuDung.Text))
                return new ErrorResult("CHƯA CÀI ĐẶT CÂY HIỂN THỊ GIÁ");

            var args = JsonConvert.DeserializeObject<CayHienGiaArg>(data);

            if (string.IsNullOrEmpty(args.Line1)) return new ErrorResult("KHÔNG CÓ DỮ LIỆU LINE1");

            if (chkCayHienThiGia1Dong.Checked) //1 dòng
            {
                HienThi1Dong(args);
            }
            else // 2 dòng
            {
                HienThi2Dong(args);
            }
            return new OkResult();
        }

        /// <summary>
        /// Two-line pole at 9600 baud, 8 data bits, no parity, one stop bit. It sends character
        /// code 12 first, then the first text as ASCII uppercase cut to 19 characters, then the
        /// second text unchanged after a carriage return. "Bàn số 1" is sent as "BAN SO 1".
        /// </summary>
        public void HienThi2Dong(CayHienGiaArg arg)
        {
            SerialPort serialPort = new SerialPort(txtCongSuDung.Text, 9600, Parity.None, 8, StopBits.One);

            try
            {
                serialPort.Open();

                serialPort.Write(Convert.ToString(Convert.ToChar(12)));

                string dong1 = LoaiBoDauTiengViet(arg.Line1).ToUpper();
                if (dong1.Length > 19)
                    dong1 = dong1.Substring(0, 19);
                

                serialPort.WriteLine(dong1);
                serialPort.WriteLine("\r" + arg.Line2);

            }
            catch
            {
            }
            finally
            {
                // The port is closed and disposed even after a swallowed error, so the next call
                // can open it again.
                if (serialPort.IsOpen) serialPort.Close();
                serialPort.Dispose();
            }
            serialPort = null;
        }

        /// <summary>
        /// One-line pole at 2400 baud. It sends ESC and '@' before the value, and at most 8 non-dot
        /// characters are shown.
        /// </summary>
        public void HienThi1Dong(CayHienGiaArg arg)
        {
            SerialPort serialPort = new SerialPort(txtCongSuDung.Text, 2400, Parity.None, 8, StopBits.One);

            try
            {
                serialPort.Open();
                serialPort.Write(System.Convert.ToChar(27).ToString());
                serialPort.Write("@");
                string line1 = arg.Line1;

                // Padding counts characters without dots. "12.500" has 5 digits, so 3 spaces are
                // prepended, giving "   12.500". A value with more than 8 digits is replaced by
                // the first 8 characters of its dot-free form: "123.456.789" becomes "12345678".
                string nodecreplace = line1.Replace(".", "");
                for (int i = nodecreplace.Length; i < 8; i++)
                {
                    line1 = " " + line1;
                }

                if (nodecreplace.Length > 8)
                    line1 = nodecreplace.Substring(0, 8);

                serialPort.Write(line1);

            }
            catch
            {
            }
            finally
            {
                if (serialPort.IsOpen) serialPort.Close();
                serialPort.Dispose();
            }
            serialPort = null;
        }
        #endregion

        #region ManHinhPhu
        /// <summary>
        /// Splits accented letters into base letters plus combining marks with NFD, deletes the
        /// marks, maps đ/Đ to d/D and lowercases the result. "Sóc Trăng" becomes "soc trang".
        /// </summary>
        public static string LoaiBoDauTiengViet(string ip_str_change)
        {
            // '\p{IsCombiningDiacriticalMarks}+' tương đương với '[\u0300-\u036f]'
            Regex re_accent
                = new Regex("\\p{IsCombiningDiacriticalMarks}+");
            // Tách dấu và ký tự rời rạc
            // "Sóc Trăng" thành "Sóc Trăng"
            string str_change
                = ip_str_change.Normalize(NormalizationForm.FormD);
            // Xóa các ký tự dấu
            string str_result
                = re_accent.Replace(str_change, String.Empty);
            // Chuyển lại thành ký tự gốc
            return str_result
                     .Replace('đ', 'd').Replace('Đ', 'D').ToLower();
        }

        /// <summary>
        /// Does nothing and still returns Ok when the secondary-screen checkbox is off. The screen
        /// kind is read from the ini key HOADON/LoaiManHinhPhu: 0 selects ManHinhPhu and any other
        /// value ManHinhPhu2.
        /// </summary>
        public BaseResult HienManHinhPhu(string data)
        {
            try
            {
                if (chkCoManHinhPhu.Checked)
                {
                    int Loai = ConvertTo.Int(IniFile.GetString(configFile, "HOADON", "LoaiManHinhPhu"));

                    var args = JsonConvert.DeserializeObject<ManHinhPhuArg>(data);

                    // The form is created once and kept in the form field, and later calls only
                    // refresh its data.
                    if (form == null)
                    {
                        if (Loai == 0) form = new ManHinhPhu();
                        else form = new ManHinhPhu2();
                    }


                    // Placement, data and showing run on the UI thread through Invoke, because
                    // handlers can be called from other threads.
                    this.Invoke(new MethodInvoker(() =>
                    {

                        if (Screen.AllScreens.Length > 1)
                        {
                            // With more than one monitor the window is placed at the right edge of
                            // monitor 0 and sized to monitor 1. This fills the second screen when
                            // it sits to the right of the first.
                            form.Location = new Point(Screen.AllScreens[0].Bounds.Width, 0);
                            form.Size = Screen.AllScreens[1].Bounds.Size;
                            form.StartPosition = FormStartPosition.Manual;
                        }
                        else
                        {
                            form.StartPosition = FormStartPosition.CenterScreen;
                        }

                        form.ShowIcon = false;
                        form.ShowInTaskbar = false;

                        if (Loai == 0)
                            (form as ManHinhPhu).SetData(TenCuaHang, DiaChi, DienThoai, CoTienGio, args);
                        else (form as ManHinhPhu2).SetData(TenCuaHang, DiaChi, DienThoai, CoTienGio, args);

                        // The main window is hidden so only the customer screen shows.
                        this.Hide();
                        form.Show();
                    }));
                }
            }
            catch (Exception ex)
            {
                return new ErrorResult(ex.Message);
            }
            return new OkResult();
        }
        #endregion


        #region ZaloPay
        /// <summary>
        /// Shows the payment screen only when a debugger is attached or more than one monitor
        /// exists; otherwise it returns Ok without showing anything. Each call closes and disposes
        /// any earlier payment window and builds a fresh one.
        /// </summary>
        public BaseResult MoZaloPay(string data)
        {
            try
            {
                bool isMoreScreen = Screen.AllScreens.Length > 1;
                if (Debugger.IsAttached | isMoreScreen)
                {
                    var args = JsonConvert.DeserializeObject<ZaloPayArg>(data);

                    if (formZaloPay != null)
                    {
                        formZaloPay.Close();
                        formZaloPay.Dispose();
                    }
                    formZaloPay = new ZaloPay();

                    if (Screen.AllScreens.Length > 1)
                    {
                        formZaloPay.Location = new Point(Screen.AllScreens[0].Bounds.Width, 0);
                        formZaloPay.Size = Screen.AllScreens[1].Bounds.Size;
                        formZaloPay.StartPosition = FormStartPosition.Manual;
                    }
                    else
                    {
                        formZaloPay.StartPosition = FormStartPosition.CenterScreen;
                    }

                    formZaloPay.ShowIcon = false;
                    formZaloPay.ShowInTaskbar = false;

                    formZaloPay.ClearData();
                    formZaloPay.SetData(args);

                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.Hide();
                        formZaloPay.Show();
                    }));

                }

            }
            catch (Exception ex)
            {
                return new ErrorResult(ex.Message);
            }

            return new OkResult();

        }
        /// <summary>
        /// Closes and disposes the payment window on the UI thread and always returns Ok, because
        /// errors are swallowed.
        /// </summary>
        public BaseResult TatZaloPay(string data)
        {
            try
            {
                if (formZaloPay != null)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        formZaloPay.Close();
                        formZaloPay.Dispose();
                    }));
                }
            }
            catch { }

            return new OkResult();
        }
        /// <summary>
        /// Returns the names of all installed printers as a JSON array inside the OkResult.
        /// </summary>
        public BaseResult DanhSachMayIn(string data)
        {
            var result = new List<string>();
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                string info = PrinterSettings.InstalledPrinters[i];
                result.Add(info);
            }
            return new OkResult(JsonConvert.SerializeObject(result));
        }

        #endregion

        /// <summary>
        /// Thay đổi baseUrl
        /// Các tham số cài đặt phần mềm
        /// </summary>
        /// <param name="data"></param>
        public BaseResult KoiNoiThietBi(string data)
        {
            // Saves the new baseUrl to the ini file before applying it, so the setting survives a
            // restart, then reloads print templates on the UI thread. Flags sent as numbers count
            // as on only when they equal 30.
            var args = JsonConvert.DeserializeObject<KetNoiThietBiArg>(data);

            IniFile.WriteString(configFile, "DOMAIN", "baseUrl", args.APPDOMAIN);
            SetBaseUrl(args.APPDOMAIN);

            this.Invoke(new MethodInvoker(() =>
            {
                TaiDanhSachMauIn();
            }));

            TenCuaHang = args.TenCuaHang;
            DiaChi = args.DiaChi;
            DienThoai = args.DienThoai;
            SuDungCongTacDienTu = args.SuDungCongTacDienTu == 30;
            UserName = args.UserName;
            UserTokenId = args.UserTokenId;
            Shared.HienThue = args.HienThue;
            Shared.CoTienGio = ConvertTo.Int(args.CoTienGio) == 30;
            Shared.HienDoiTra = args.HienDoiTra;
            Shared.HienGiamGia = args.HienGiamGia;
            Shared.HienTienHang = args.HienTienHang;
            Shared.HienPhiDichVu = args.HienPhiDichVu;
            Shared.HienGiamGiaKhac = args.HienGiamGiaKhac;
            Shared.GopChungGiamGia = args.GopChungGiamGia;
            Shared.HienPhiVanChuyen = args.HienPhiVanChuyen;

            // The price pole is reported as present only when it is enabled and a port name is
            // filled in, matching the check in CayHienThiGia.
            bool coManHinhPhu = chkCoManHinhPhu.Checked;
            bool coCayHienGia = chkCoCayHienThiGia.Checked && !string.IsNullOrEmpty(txtCongSuDung.Text);
            var ketQua = new ThietBiArg
            {
                InHoaDon = chkInHoaDon.Checked,
                CoCanDienTu = DaKetNoiCanDienTu,
                CoManHinhPhu = coManHinhPhu,
                CoCayHienGia = coCayHienGia,
                Version = Version,
            };

            string path = Path.Combine(Application.StartupPath, Shared.ShopPrefix) + "\\Template";

            // LoadTemplate is raised when the shop's Template folder under the startup path is
            // missing or holds no .dat files.
            if (!Directory.Exists(path) || Directory.GetFiles(path, "*.dat").Length == 0)
            {
                LoadTemplate = true;
            }

            return new OkResult(JsonConvert.SerializeObject(ketQua));
        }

        #region Can
        private BaseResult SoLuongTrenCan(string data)
        {
            // Returns the most recent reading stored by comport_DataReceived: canVal in converted
            // units and canText as the raw scale line.
            return new OkResult(JsonConvert.SerializeObject(new KhoiLuongArg { soluong = canVal, note = canText }));
        }

        /// <summary>
        /// Cân điện tử
        /// </summary>
        private void KetNoiCanDienTu(bool hienThongBao)
        {
            // Does nothing when ElleTix.Sys.Config.Db is set. It also only marks the scale as
            // connected when the port is already open.
            if (ElleTix.Sys.Config.Db != null) return;

            try
            {
                //da ket noi roi thi return
                if (comport != null)
                {
                    // An existing port object counts as connected, and the settings are not
                    // re-read.
                    DaKetNoiCanDienTu = true;

                    return;
                }

                // These settings are copied into fields because comport_DataReceived and
                // parsingdata read them on the serial thread instead of touching controls.
                string portname = txtCongCom.Text;
                ChuoiKhoiLuongTrenCanBatDau = txtChuoiKhoiLuongTrenCanBatDau.Text;
                TuDongNhanDang = chkTuDongNhanDang.Checked;
                DonViTheoGram = cboDonViTrenCan.SelectedIndex == 0;
                gPos = (int)numViTri.Value;
                gLen = (int)numDoDai.Value;

                if (portname.Length == 0)
                {
                    MessageBox.Show("Bạn chưa thiết lập kết nối tới cân điện tử trên máy trạm", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                comport = new SerialPort();
                comport.NewLine = "\r";// Nên thiết lập cho đúng
                int baud = cboBaudRate.SelectedIndex;
                int dbit = (int)numDatabit.Value;
                int timeout = (int)numTimeout.Value;
                int paridx = cboParity.SelectedIndex;
                int sbit = cboStopBits.SelectedIndex;
                // Baud combo index 0, 1 and 2 map to 1200, 2400 and 4800; any other index gives
                // 9600.
                comport.BaudRate = baud == 0 ? 1200 : (baud == 1 ? 2400 : (baud == 2 ? 4800 : 9600));
                // A threshold of 1 raises DataReceived for every arriving byte, so partial lines
                // are normal and get buffered.
                comport.ReceivedBytesThreshold = 1;
                comport.DataBits = dbit;
                // Stop bits and parity are cast straight from combo indices, so the combo items
                // must follow the StopBits and Parity enum order.
                comport.StopBits = (StopBits)sbit;
                comport.Parity = (Parity)paridx;
                comport.PortName = portname;
                comport.ReadTimeout = timeout;
                comport.DataReceived += comport_DataReceived;
                comport.Open();

                DaKetNoiCanDienTu = true;

                txtCan.Visible = true;
                btnKetNoiCan.Enabled = false;
                if (hienThongBao)
                {
                    MessageBox.Show("Đã kết nối cân điện tử", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // comport is cleared on failure, so a later call tries to open the port again.
                comport = null;
                DaKetNoiCanDienTu = false;
                MessageBox.Show("Không thể kết nối tới cân: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Đọc dữ liệu từ cân
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comport_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on a serial-port worker thread and appends the available bytes, read as ASCII,
            // to the shared currentLine buffer. Any error is swallowed so the event cannot break
            // the port.
            try
            {
                int available = comport.BytesToRead;
                byte[] buffer = new byte[available];
                int count = comport.Read(buffer, 0, available);
                if (count == 0) return;
                string text = Encoding.ASCII.GetString(buffer);

                currentLine += text;

                // Each CR or LF ends a candidate line. Setting i to -1 restarts the scan from the
                // start of the shortened buffer, and an unfinished tail stays in the buffer for
                // the next event.
                for (int i = 0; i < currentLine.Length; i++)
                {
                    char c = currentLine[i];
                    if (c == '\n' || c == '\r')
                    {
                        string line = currentLine.Substring(0, i).Trim();
                        // A line is accepted when it is non-empty and either no prefix is
                        // configured or it starts with the prefix; rejected text is dropped up to
                        // and including the terminator.
                        if (line.Length > 0 &&
                            (ChuoiKhoiLuongTrenCanBatDau.Length == 0 || (ChuoiKhoiLuongTrenCanBatDau.Length > 0 && line.StartsWith(ChuoiKhoiLuongTrenCanBatDau))))
                        {
                            // With prefix "ST" and buffer "ST,12.50kg\r\nST,", the first line is
                            // taken and the trimmed remainder "ST," waits for more bytes.
                            if (i == currentLine.Length - 1)
                                currentLine = "";
                            else currentLine = currentLine.Substring(i + 1).Trim();

                            decimal iWeight = parsingdata(line);
                            // Gram readings are divided by 1000 and the result is rounded to 3
                            // decimals: a parsed 1250 becomes 1.25.
                            canVal = Math.Round((iWeight / (DonViTheoGram ? 1000 : 1)), 3);

                            canText = line;

                            // BeginInvoke posts the display update to the UI thread without
                            // blocking the serial thread.
                            txtCan.BeginInvoke(new MethodInvoker(() =>
                            {
                                txtCan.Text = canVal.ToString() + "/" + line;
                            }));
                        }
                        else currentLine = currentLine.Substring(i + 1);
                        i = -1;
                    }
                }
            }
            catch
            {
            }
        }
        private decimal parsingdata(string sData)
        {
            // Takes the weight from the fixed position gPos and length gLen. In auto-detect mode
            // it uses the last run of digits and dots in the line instead. Any error gives 0.
            if (sData.Length == 0) return 0;
            try
            {
                // In auto-detect mode j finds the last digit or dot and k walks left to the start
                // of that run. For "W:12.5kg" this ends with j 4 and k 0, so start is 2 and length
                // 4, which gives "12.5".
                int start = gPos, len = gLen;
                if (TuDongNhanDang)
                {
                    int j = sData.Length - 1;
                    while (j >= 0)
                    {
                        char ch = sData[j];
                        j--;
                        if (IsValidChar(ch)) break;
                    }

                    int k = j - 1;
                    while (k >= 0)
                    {
                        char ch = sData[k];
                        k--;
                        if (!IsValidChar(ch)) break;
                    }
                    // A run that reaches the line's first character starts there.
                    if (k == -1 && IsValidChar(sData[0])) k--;
                    start = k + 2;
                    len = j - k;
                }
                string t = "";
                double iWeightReal = 0;
                // Có một số loại cân trả về: 36.300k, 36.300, 05.800... Lúc đó format.parse sẽ bị lỗi
                t = sData.Substring(start, len).Trim();
                // Dots become the current culture's currency decimal separator, so double.Parse
                // under that culture reads them as decimals. The value is then rounded to
                // iRounding places.
                t = t.Replace(".", System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
                iWeightReal = Math.Round(double.Parse(t), iRounding);
                return (decimal)iWeightReal;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Only digits and the dot count as part of a number, so signs, commas and unit letters end
        /// a run.
        /// </summary>
        private bool IsValidChar(char ch)
        {
            return (ch >= '0' && ch <= '9') || ch == '.';
        }

        #endregion
    }
}
