/*
 * Static helpers and process-wide settings for the print service. They cover a timestamped log
 * file, invoice numbers built from a template and the current largest stored number, and user
 * lookup with permission bit checks. They also cover date rules: edit-lock boundaries, solar and
 * lunar holidays, weekend sets and the store's business day. The largest part is time-based
 * pricing. TinhGia normalises the times, then picks hourly, price-table or hotel pricing. Each
 * time piece goes through TinhGiaCoKhuyenMai, which calls back into the chosen pricing for its
 * discounted and full-price sub-spans. Every database-backed method takes the Database instance
 * from its caller, and LayThuMucAnh needs CustomerDomain set first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ElleTix.Utils;

namespace PrintService
{
    /// <summary>
    /// All members are static, so each setting below holds one value for the whole process, and
    /// every caller sees whatever was last assigned.
    /// </summary>
    public class Shared
    {
        /// <summary>
        /// Display switches with no logic here; other code sets and reads them, and they default to
        /// false until assigned.
        /// </summary>
        public static bool HienThue { get; set; }

        public static bool CoTienGio { get; set; }

        public static bool HienDoiTra { get; set; }

        public static bool HienGiamGia { get; set; }

        public static bool HienTienHang { get; set; }

        public static bool HienPhiDichVu { get; set; }

        public static bool HienGiamGiaKhac { get; set; }

        public static bool GopChungGiamGia { get; set; }

        public static bool HienPhiVanChuyen { get; set; }

        /// <summary>
        /// CustomerDomain and CdnPath are read by LayThuMucAnh to build image URLs; if they are
        /// unset, ConvertTo.String is applied before use.
        /// </summary>
        public static string CustomerDomain { get; set; }
        public static string SyncDomain { get; set; }
        public static string CdnPath { get; set; }
        public static string baseUrl { get; set; }
        public static string ShopPrefix { get; set; }
        /// <summary>
        /// Gates Debug only; Log always writes.
        /// </summary>
        public static bool WriteDebug = false;
        public static MoHinhCuaHang MoHinh = MoHinhCuaHang.BANLE;
        /// <summary>
        /// Appends one entry to log.txt in the application startup folder, only when WriteDebug is
        /// true. Each entry starts on a new line with a "dd/MM/yyyy HH:mm:ss=&gt;" timestamp, and
        /// File.AppendAllText creates the file if it is missing.
        /// </summary>
        public static void Debug(string message)
        {
            if (WriteDebug)
                System.IO.File.AppendAllText(System.Windows.Forms.Application.StartupPath + "\\log.txt"
                   , Environment.NewLine + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss=>") + message);
        }

        /// <summary>
        /// Same format and file as Debug, but always written regardless of WriteDebug.
        /// </summary>
        public static void Log(string message)
        {
            System.IO.File.AppendAllText(System.Windows.Forms.Application.StartupPath + "\\log.txt"
                 , Environment.NewLine + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss=>") + message);
        }

        // Tạo số hóa đơn
        public static string GenSoHoaDon(ElleTix.Db.Database Db, DateTime date, string template, object tableName, object Field, object DateField, string where)
        {
            // Any exception anywhere in the generation, including a failed query, makes the method
            // return an empty string rather than throw.
            try {
        // Thay số ngày tháng năm
        bool exp1 = template.Contains("(yy)") || template.Contains("(yyyy)");
        bool exp2 = template.Contains("(MM)");
        bool exp3 = template.Contains("(dd)");
        DateTime d = date;
        // Date tokens are replaced first, so the stored numbers embed the date. The same tokens
        // also decide how narrowly the MAX query below is filtered by DateField: any token filters
        // by year, (MM) or (dd) adds the month, and (dd) adds the day, so the counter restarts in
        // each such period.
        if (exp3 || exp2 || exp1){
            template = template.Replace("(yy)", (d.Year % 100).ToString("00"));
            template = template.Replace("(yyyy)", d.Year.ToString());
            template = template.Replace("(MM)", d.Month.ToString("00"));
            template = template.Replace("(dd)", d.Day.ToString("00"));
        }
                // The counter part must be written as "(" followed by stars and ")". For the
                // template "HD(****)", i0 is 2 and i1 is 6, which gives Prefix "HD", Surfix "" and
                // Pattern "****".
                int i0 = template.IndexOf("(*");
                int i1 = template.IndexOf("*)");
                if (i0 >= 0 && i1 >= 0 && i0 < i1)
                {
                    string Prefix = template.Substring(0, i0);
                    string Surfix = template.Substring(i1 + 2);
                    string Pattern = template.Substring(i0 + 1, i1 - i0);
                    // Pattern runs from just after "(" up to and including the last "*", so it
                    // holds only stars when the template is well formed; anything else in it
                    // returns an empty string.
                    if (Pattern.Replace("*", "").Length == 0)
                    {
                        // Giá trị lớn nhất
                        long MaxValue = (long)Math.Pow(10, Pattern.Length);
                        string Max = Prefix + (MaxValue - 1).ToString() + Surfix;
                        // Giá trị min
                        string Min = (MaxValue * 10 + 1).ToString();
                        // Builds the first number of a period. With four stars, MaxValue is 10000,
                        // so (10000 * 10 + 1) is "100001", and its last four characters give
                        // "0001", which makes "HD0001".
                        Min = Prefix + Min.Substring(Min.Length - Pattern.Length) + Surfix;
			string sql;
            if (Db.IsSqlServer){
                // template.Length - 2 is the length of a finished number, since the two
                // parentheses become digits. For "HD(****)" only 6-character values are compared,
                // so differently shaped numbers sharing the prefix are ignored.
                sql = "SELECT MAX(\"" + Field + "\") FROM \"" + tableName + "\"" + " WHERE " + (Db.IsSqlServer ? "LEN" : "CHARACTER_LENGTH") + "(" + Field + ") = " + (template.Length - 2) + " AND " + Field + " LIKE '" + Prefix.Replace("'", "''") + "%" + Surfix.Replace("'", "''") + "'";
                if (exp3 || exp2 || exp1) sql += " AND YEAR(" + DateField + ") = " + d.Year;
                if (exp2 || exp3) sql += " AND MONTH(" + DateField + ") = " + d.Month;
                if (exp3) sql += " AND DAY(" + DateField + ") = " + d.Day;
             } else {
			 // Non-SQL Server path: prefix and suffix are matched with SUBSTRING ... FROM ... FOR
			 // and CHARACTER_LENGTH, and the date parts with EXTRACT.
			 sql = "SELECT MAX(\"" + Field + "\") FROM \"" + tableName + "\""
                           +" WHERE " + (Db.IsSqlServer ? "LEN" : "CHARACTER_LENGTH") + "(" + Field + ") = " + (template.Length - 2)
                     ;
                    if (Prefix.Length > 0) sql += " AND SUBSTRING(" + Field + " FROM 1 FOR " + Prefix.Length + ") = '" + Prefix.Replace("'", "''") + "'";
                    // Takes the last Surfix.Length characters: starting at length - (Surfix.Length
                    // - 1) with no FOR reads through to the end.
                    if (Surfix.Length > 0) sql += " AND SUBSTRING(" + Field + " FROM CHARACTER_LENGTH(" + Field + ") - " + (Surfix.Length - 1) + ") = '" + Surfix.Replace("'", "''") + "'";
                    if (exp3 || exp2 || exp1) sql += " AND EXTRACT(YEAR FROM " + DateField + ") = " + d.Year;
                    if (exp2 || exp3) sql += " AND EXTRACT(MONTH FROM " + DateField + ") = " + d.Month;
                    if (exp3) sql += " AND EXTRACT(DAY FROM " + DateField + ") = " + d.Day;
             }
            
                        // The caller's extra condition is appended verbatim, joined with AND.
                        if (where != null && where.Length > 0) sql += " AND " + where;
                        object res = Db.GetFirstField(sql);
                        // No matching row for this period means this is its first number, for
                        // example "HD0001".
                        if (res == null || res == DBNull.Value) return Min;
                        
                        

                        long l = 0;
                        try
                        {
                            // Cuts out the digits between prefix and suffix: from "HD0041" it
                            // takes Substring(2, 4), which is "0041" and parses to 41. If parsing
                            // fails, l stays 0 and the result becomes ...0001.
                            l = long.Parse(res.ToString().Substring(Prefix.Length, res.ToString().Length - Prefix.Length - Surfix.Length));
                        }
                        catch
                        {
                        }
                        l++;
                        string s = l.ToString();
                        // The incremented value is left-padded with zeros to the star count, so 41
                        // becomes 42, which gives "0042" and then "HD0042".
                        for (int i = s.Length; i < Pattern.Length; i++) s = "0" + s;
                        return Prefix + s + Surfix;

                    }
                    else
                        return "";
                }
                else
                    return "";
            }
            catch
            {
                return "";
            }
        }

        // lay thong tin ket noi
        internal static void ExtractConnection(out string server, out string user, out string pass)
        {
            // All three outputs start empty, so a missing config.dat or an empty file leaves them
            // empty.
            server = string.Empty;
            user = string.Empty;
            pass = string.Empty;
            string filePath = System.Windows.Forms.Application.StartupPath + "\\Data\\config.dat";
            if (System.IO.File.Exists(filePath))
            {
                // Line layout of config.dat as read here: the first line is the server, the
                // second-to-last line is the password, and the last line is the user.
                string[] tmps = System.IO.File.ReadAllLines(filePath);
                if (tmps.Length > 0)
                {
                    server = tmps[0];
                    pass = tmps[tmps.Length - 2];
                    user = tmps[tmps.Length - 1];
                }

            }
        }

        /// <summary>
        /// Returns true when ngay is strictly after the lock boundary it computes, and hands that
        /// boundary back in ngayDuocPhep. When kho is true, a later record of the same store can
        /// block the edit before the lock rules are checked at all.
        /// </summary>
        internal static bool DuocPhepChinhSua(DateTime ngay, bool kho, out DateTime ngayDuocPhep, ElleTix.Db.Database Db, string TDONHANGID, string DCUAHANGID)
        {
            if (kho)
            {
                // Looks for the newest LOAI = 4 record of the same store that was created after
                // this order, excluding the order itself; FIRST 1 with ORDER BY NGAY DESC returns
                // its date only.
                string sqlCheckPhieuTra = "SELECT FIRST 1 NGAY FROM TDONHANG WHERE LOAI = 4 AND ID <> @TDONHANGID AND DCUAHANGID = @DCUAHANGID AND TIMECREATED > @TIMECREATED ORDER BY NGAY DESC";
                var cmd = Db.GetCommand(sqlCheckPhieuTra);
                cmd.Parameters.Add("@TDONHANGID", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = TDONHANGID;
                cmd.Parameters.Add("@DCUAHANGID", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = DCUAHANGID;
                // The order's own TIMECREATED is read first and used as the cutoff, so only
                // records created later count.
                cmd.Parameters.Add("@TIMECREATED", FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp).Value = Db.GetFirstField("SELECT TIMECREATED FROM TDONHANG WHERE ID = '" + (TDONHANGID ?? "").Replace("'", "''") + "'");
                object val = Db.GetFirstField(cmd);
                if (val != null)
                {
                    DateTime ngayTra = ConvertTo.Date(val);
                    // A blocking record dated on or after ngay forbids the edit, and its date
                    // becomes the reported boundary.
                    if (ngayTra >= ngay)
                    {
                        ngayDuocPhep = ngayTra;
                        return false;
                    }
                }
            }
            // The boundary depends on the configured lock mode. Manual locking uses the latest
            // TKHOASO date, or DateTime.MinValue if none, which allows every date.
            switch ((KhoaChotSo)SystemConfig.KhoaChotSo)
            {
                case KhoaChotSo.KhoaSoThuCong:

                    object val = Db.GetFirstField("SELECT MAX(NGAY) FROM TKHOASO");
                    if (val == null)
                        ngayDuocPhep = DateTime.MinValue;
                    else
                        ngayDuocPhep = ConvertTo.Date(val);
                    break;

                case KhoaChotSo.KhoaSoTheoThang:
                    // Subtracting the day-of-month lands on the last day of the previous month; on
                    // the 15th it subtracts 15. Only dates in the current month or later then pass
                    // the check.
                    ngayDuocPhep = DateTime.Today.AddDays(-DateTime.Today.Day);
                    break;
                default:
                    // The default mode is a rolling window of SoNgayChoPhepSuaXoaGiaoDich days
                    // back from today.
                    ngayDuocPhep = DateTime.Today.AddDays(-SystemConfig.SoNgayChoPhepSuaXoaGiaoDich);
                    break;
            }

            return ngayDuocPhep < ngay;

        }

        /// <summary>
        /// Lấy thông tin người dùng theo username và token
        /// </summary>
        public static UserInfo GetUserInfo(ElleTix.Db.Database Db, string UserName, string Token)
        {

            // Returns null when the username is unknown or when the token's Md5 differs from the
            // stored PASSWORD, so callers see both failures the same way.
            DataRow row = Db.GetFirstRow("SELECT * FROM SUSER WHERE USERNAME='" + (UserName ?? "").Replace("'", "''") + "'");
            if (row == null) return null;
            SUSERRow user = new SUSERRow(row);
            user.Db = Db;
            bool ok = Md5(Token) == user.PASSWORD;
            if (!ok) return null;
            UserInfo info = new UserInfo
            {
                UserId = user.ID,
                UserName = user.USERNAME,
                IsAdmin = user.ISADMIN == 1,
                DNHANVIENID = user.DNHANVIENID,
            };
            return info;
        }

        /// <summary>
        /// Builds columns lazily from the dictionary keys, all typed object. A key first seen in a
        /// later row adds a column that earlier rows hold as DBNull. A null list returns null, and
        /// an empty list returns a table with no columns.
        /// </summary>
        public static DataTable ExtractTable(List<Dictionary<string, object>> tbl)
        {
            if (tbl == null) return null;
            DataTable d = new DataTable();

            foreach (var rw in tbl)
            {
                DataRow r = d.NewRow();
                foreach (var key in rw.Keys)
                {
                    if (d.Columns[key] == null)
                        d.Columns.Add(key, typeof(object));

                    r[key] = rw[key];
                }
                d.Rows.Add(r);
            }
            return d;

        }

        /// <summary>
        /// Copies every column value of one row into a dictionary keyed by column name; DBNull
        /// values are kept as DBNull.
        /// </summary>
        public static Dictionary<string, object> DataRowToDictionary(DataRow r)
        {
            Dictionary<string, object> rt = new Dictionary<string, object>();

            foreach (DataColumn col in r.Table.Columns)
            {
                rt.Add(col.ColumnName, r[col.ColumnName]);
            }
            return rt;
        }

        /// <summary>
        /// Same per-row copy as DataRowToDictionary, applied to every row; a null table yields an
        /// empty list, not null.
        /// </summary>
        public static List<Dictionary<string, object>> DataTableToDictionary(DataTable dt)
        {
            List<Dictionary<string, object>> rt = new List<Dictionary<string, object>>();
            if (dt != null)
            {
                foreach (DataRow r in dt.Rows)
                {
                    Dictionary<string, object> rw = new Dictionary<string, object>();
                    foreach (DataColumn col in dt.Columns)
                    {
                        rw.Add(col.ColumnName, r[col.ColumnName]);
                    }
                    rt.Add(rw);
                }
            }
            return rt;
        }

        public static string FormatUrl(string url)
        {
            if (!url.StartsWith("http://"))
                url = "http://" + url;

            if (!url.EndsWith(":6688/"))
                url = url + ":6688/";

            if (!url.EndsWith("/"))
                url = url + "/";

            return url;

        }

        /// <summary>
        /// A fixed suffix is appended before hashing, and Encoding.Default is the machine's ANSI
        /// code page on .NET Framework. Stored hashes therefore only match when both are the same.
        /// The result is BitConverter's uppercase hex pairs joined by hyphens, such as "9E-10-…",
        /// in 47 characters.
        /// </summary>
        public static string Md5(string value)
        {
            value = ElleTix.Utils.ConvertTo.String(value) + "2017";
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] data = Encoding.Default.GetBytes(value);
            byte[] result = md5.ComputeHash(data);
            return BitConverter.ToString(result);
        }

        /// <summary>
        /// Kiểm tra có được phép đăng nhập theo quyền
        /// </summary>
        public static bool CanLogin(ElleTix.Db.Database Db, UserInfo LogUser, string FunctionId)
        {
            // An empty function id means the function is not permission-controlled, so access is
            // granted without a database lookup.
            if (FunctionId.Length == 0) return true;
            // Lấy quyền
            int UserMode = (int)GetRole(Db, LogUser, FunctionId);

            return canDo(UserMode, ElleTix.Sys.RoleMode.CANLOGIN);
        }
        /// <summary>
        /// Kiểm tra có được phép đăng nhập theo quyền
        /// </summary>
        public static bool CanView(ElleTix.Db.Database Db, UserInfo LogUser, string FunctionId)
        {
            if (FunctionId.Length == 0) return true;
            // Lấy quyền
            int UserMode = (int)GetRole(Db, LogUser, FunctionId);

            return canDo(UserMode, ElleTix.Sys.RoleMode.CANLOGIN);
        }

        /// <summary>
        ///  Kiểm tra có được phép xóa không
        /// </summary>
        public static bool CanDelete(ElleTix.Db.Database Db, UserInfo LogUser, string FunctionId)
        {
            if (FunctionId.Length == 0) return true;
            // Lấy quyền 
            int UserMode = (int)GetRole(Db, LogUser, FunctionId);
            // Delete is allowed only when the CANDELETE bit is set in the user's group mode;
            // CanAdd below follows the same pattern with CANADD.
            if (!canDo(UserMode, ElleTix.Sys.RoleMode.CANDELETE))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Kiểm tra có được thêm của bảng không
        /// </summary>
        public static bool CanAdd(ElleTix.Db.Database Db, UserInfo LogUser, string FunctionId)
        {
            if (FunctionId.Length == 0) return true;
            // Lấy quyền
            int UserMode = (int)GetRole(Db, LogUser, FunctionId);
            if (!canDo(UserMode, ElleTix.Sys.RoleMode.CANADD))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  Kiểm tra user được phép làm chức năng này không
        /// </summary>
        /// <param name="mode">quyền</param>
        /// <param name="newRole">role kiểm tra</param>
        internal static bool canDo(int mode, ElleTix.Sys.RoleMode newRole)
        {
            // A zero mode denies everything. Otherwise every bit of newRole must be present: mode
            // 5 with a role of value 4 gives 5 & 4 = 4 and is allowed, while a role of value 2
            // gives 0 and is denied.
            if (mode == 0) return false;
            return (mode & (int)newRole) == (int)newRole;
        }
        /// <summary>
        /// Lấy mode của user
        /// </summary>
        public static ElleTix.Sys.RoleMode GetRole(ElleTix.Db.Database Db, UserInfo LogUser, string FunctionId)
        {
            try
            {
                // Nếu là admin 
                if (LogUser.IsAdmin || FunctionId.Length == 0) return ElleTix.Sys.RoleMode.CANADD | ElleTix.Sys.RoleMode.CANALLOW | ElleTix.Sys.RoleMode.CANDELETE | ElleTix.Sys.RoleMode.CANLOGIN;
                string sql = "SELECT MODE FROM SUSER INNER JOIN SGROUPROLE ON SUSER.SGROUPUSERID = SGROUPROLE.SGROUPUSERID WHERE SUSER.ID='{0}' AND SFUNCTIONID='{1}'";
                sql = string.Format(sql, LogUser.UserId, FunctionId.Replace("'", "''"));
                // Reads the MODE bit mask that the user's group has for this function. Any
                // exception, including a null LogUser, is caught and yields NONE, which canDo
                // treats as denied.
                int mode = Db.GetFirstFieldInt(sql);
                return (ElleTix.Sys.RoleMode)mode;
            }
            catch
            {
                return ElleTix.Sys.RoleMode.NONE;
            }
        }

        /// <summary>
        /// Checks ngay against two comma-separated "day/month" lists from SystemConfig, a solar one
        /// first and then a lunar one.
        /// </summary>
        internal static bool KiemTraLaNgayLe(DateTime ngay)
        {
            string str = SystemConfig.NgayLeDuongLich;

            if (str.Length > 0)
            {
                // kiem tra ngay le duong lich
                str = "," + str.Replace(" ", "").Replace("/", "-") + ",";

                string str2 = "," + ngay.Day.ToString() + "-" + ngay.Month.ToString() + ",";
                string str3 = "," + ngay.Day.ToString("00") + "-" + ngay.Month.ToString("00") + ",";

                if (str.Contains(str2) || str.Contains(str3))
                {
                    return true;
                }
            }

            try
            {
                str = SystemConfig.NgayLeAmLich;
                if (str.Length > 0)
                {
                    // kiem tra ngay le am lich
                    System.Globalization.ChineseLunisolarCalendar c = new System.Globalization.ChineseLunisolarCalendar();
                    int namAmLich = c.GetYear(ngay);
                    int thangAmLich = c.GetMonth(ngay);
                    int thangNhuan = c.GetLeapMonth(namAmLich);
                    // In a leap lunar year GetMonth counts the leap month, giving 13 months.
                    // Months at or after the leap index are shifted down by one, so with a leap
                    // index of 5, month 5 (the leap month) and month 6 both read as 4 and 5, and
                    // configured lunar dates use the ordinary month numbers.
                    if (thangNhuan > 0 && thangAmLich >= thangNhuan) thangAmLich--;
                    int ngayAmLich = c.GetDayOfMonth(ngay);

                    str = "," + str.Replace(" ", "").Replace("/", "-") + ",";
                    string str2 = "," + ngayAmLich.ToString() + "-" + thangAmLich.ToString() + ",";
                    string str3 = "," + ngayAmLich.ToString("00") + "-" + thangAmLich.ToString("00") + ",";

                    if (str.Contains(str2) || str.Contains(str3))
                    {
                        return true;
                    }
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Maps the store's weekend setting to a set of weekdays; TatCa makes every day a weekend,
        /// and unrecognised values are never weekends.
        /// </summary>
        internal static bool KiemTraLaNgayCuoiTuan(DateTime ngay, int NGAYCUOITUAN)
        {
            switch ((NgayCuoiTuan)NGAYCUOITUAN)
            {
                case NgayCuoiTuan.ChuNhat:
                    if (ngay.DayOfWeek == DayOfWeek.Sunday)
                    {
                        return true;
                    }
                    break;
                case NgayCuoiTuan.Thu7CN:
                    if (ngay.DayOfWeek == DayOfWeek.Sunday || ngay.DayOfWeek == DayOfWeek.Saturday)
                    {
                        return true;
                    }
                    break;
                case NgayCuoiTuan.Thu6Thu7CN:
                    if (ngay.DayOfWeek == DayOfWeek.Sunday || ngay.DayOfWeek == DayOfWeek.Saturday || ngay.DayOfWeek == DayOfWeek.Friday)
                    {
                        return true;
                    }
                    break;
                case NgayCuoiTuan.TatCa:
                    return true;

            }

            return false;
        }

        public static void LayThuMucAnh(ElleTix.Db.Database Db, string DCUAHANGID, out string ImageDir, out string NoImage)
        {
            // Lấy thư mục ảnh
            DCUAHANGRow row = new DCUAHANGRow(DCUAHANGID);
            row.Db = Db;

            ImageDir = "/Images";
            // The placeholder image is chosen by the store's DMOHINHID as an integer, for example
            // "/Images/noimages/3.png", and is then made absolute on the same host.
            NoImage = "/Images/noimages/" + ConvertTo.Int(row.DMOHINHID).ToString() + ".png";

            string url = ConvertTo.String(Shared.CustomerDomain);
            string cdnPath = ConvertTo.String(Shared.CdnPath);
            url = url.Replace("http://", "");
            string[] arr = url.Split('/', '\\');
            int idx = arr[0].IndexOf(".");
            string sub = arr[0].Substring(0, idx + 1);

            if (cdnPath.Length == 0)
            {
                cdnPath = "http://" + arr[0];
                ImageDir = ImageDir + "/Upload";
            }

            ImageDir = cdnPath + ImageDir + "/" + arr[0].Replace(sub, "") + "/" + arr[1];
            NoImage = "http://" + arr[0] + NoImage;
        }

        /// <summary>
        /// Tính điểm tích lũy
        /// </summary>
        internal static decimal TinhDiemTichLuy(ElleTix.Db.Database Db, string DKHACHHANGID, TDONHANGRow row)
        {
            // No customer or a zero sales-per-point ratio yields 0 points; the second check also
            // prevents a division by zero.
            if (DKHACHHANGID.Length == 0) return 0;
            decimal DoanhSoTuongUng1Diem = SystemConfig.DoanhSoTuongUng1Diem;
            if (DoanhSoTuongUng1Diem == 0) return 0;
            if (SystemConfig.CachTichDiem == 0)
            {
                // The first mode truncates toward zero: a TONGCONG of 250000 with a ratio of
                // 100000 gives 2.5, which becomes 2 points.
                return (decimal)((int)(row.TONGCONG / DoanhSoTuongUng1Diem));
            }
            else
            {
                // The other mode sums each item's DIEMTICHLUY times its shipped quantity for this
                // order, with NULLs counted as 0. It keys on row.ID, so DKHACHHANGID only gates
                // the call.
                string sql = "SELECT SUM(COALESCE(DMATHANG.DIEMTICHLUY, 0) * COALESCE(TDONHANGCHITIET.SLXUAT, 0)) FROM TDONHANGCHITIET INNER JOIN DMATHANG ON TDONHANGCHITIET.DMATHANGID = DMATHANG.ID AND TDONHANGID = @TDONHANGID";
                using (var cmd = Db.GetCommand(sql))
                {
                    cmd.Parameters.Add("@TDONHANGID", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = row.ID;
                    decimal n_pCount = Db.GetFirstFieldDec(cmd);
                    return n_pCount;
                }
            }
        }

        /// <summary>
        /// Uses the database clock, not the local one. With TuDongTheoGio and a GIOBATDAUNGAY of 6,
        /// a transaction at 03:00 belongs to the previous day and one at 07:00 to the current day.
        /// </summary>
        internal static DateTime LayNgayGiaoDich(ElleTix.Db.Database Db, string DCUAHANGID)
        {
            DCUAHANGRow dCUAHANGRow = new DCUAHANGRow(DCUAHANGID);
            dCUAHANGRow.Db = Db;
            CachChonNgayHoaDon cachChon = (CachChonNgayHoaDon)dCUAHANGRow.CACHCHONNGAYGIAODICH;
            DateTime ngay = Db.DbDate;
            DateTime gio = Db.DbDateTime;
            if (cachChon == CachChonNgayHoaDon.TuDongTheoGio)
            {
                if (gio.Hour >= dCUAHANGRow.GIOBATDAUNGAY) return ngay;
                return ngay.AddDays(-1);
            }
            else return ngay;
        }

        internal static decimal TinhGia(ElleTix.Db.Database Db, CachTinhGiaGio cachTinh, string DBANGGIAID, decimal donGia,
            DateTime batDau, DateTime ketThuc, DateTime batDauBill,
            decimal soPhutKhuyenMai, decimal tiLeKhuyenMai, List<ChiTietTinhGiaGio> lst,
            decimal tienMoBan,
            int nguoiLonThem, int treEmThem, int giuongThem, string DLOAIPHONGID, decimal giaThoaThuan, bool giaThoaThuanTheoNgay, bool tinhLai = false, string DCUAHANGID = null)
        {
            // Drops whole seconds but keeps milliseconds; the comparison near the end uses GetGio,
            // which removes both.
            batDauBill = batDauBill.AddSeconds(-batDauBill.Second);
            // A negotiated price bypasses all other pricing and the final rounding to thousands.
            // In per-day mode, 26 hours is 1.08 days, which rounds up to 2, so the price is
            // charged twice.
            if (giaThoaThuan != 0)
            {
                TimeSpan tnhNgay = ketThuc - batDau;
                decimal soNgay = Math.Ceiling((decimal)tnhNgay.TotalDays);
                if (giaThoaThuanTheoNgay) return giaThoaThuan * soNgay;
                return giaThoaThuan;
            }

            DCUAHANGRow dCUAHANGRow = new DCUAHANGRow(DCUAHANGID);
            dCUAHANGRow.Db = Db;
            NgayCuoiTuan ngayCuoiTuan = (NgayCuoiTuan)dCUAHANGRow.NGAYCUOITUAN;

            // Làm tròn giờ
            batDau = GetGio(batDau);
            ketThuc = GetGio(ketThuc);

            // Table pricing with no table id falls back to hourly pricing.
            if (cachTinh == CachTinhGiaGio.THEOBANGGIA && string.IsNullOrEmpty(DBANGGIAID))
            {
                cachTinh = CachTinhGiaGio.THEOGIO;
                DBANGGIAID = "";
            }

            // Tính giá có giảm giá
            DateTime kmBatDau = batDauBill;
            // The promotion window starts at the bill start and lasts soPhutKhuyenMai minutes. On
            // recalculation it has zero length, which for hourly pricing gives no discount because
            // the discounted sub-span is empty.
            DateTime kmKetThuc = batDauBill.AddMinutes(tinhLai ? 0 : (int)soPhutKhuyenMai);

            // Chuyển về block
            if (!tinhLai)
            {
                int block = dCUAHANGRow.BLOCKTINHGIO;
                if (block > 0 && block < 60)
                {
                    TimeSpan tmp1 = ketThuc - batDau;
                    int phut = (int)tmp1.TotalMinutes;
                    // The duration is rounded up to a whole number of blocks: with a block of 15,
                    // 47 minutes gives Ceiling(47/15) = 4, which is 60 minutes, and ketThuc moves
                    // accordingly. Blocks outside 1–59 are ignored.
                    phut = block * (int)Math.Ceiling((decimal)phut / block);
                    ketThuc = batDau.AddMinutes(phut);
                }
            }

            decimal n_pCount = 0;
            if (cachTinh == CachTinhGiaGio.THEOGIO)
            {
                n_pCount = TinhGiaCoKhuyenMai(batDau, ketThuc, kmBatDau, kmKetThuc, tiLeKhuyenMai, (tuGio, denGio) =>
                {
                    TimeSpan tmp1 = denGio - tuGio;
                    // Hourly price is proportional to exact elapsed hours: 90 minutes at 40000 per
                    // hour gives 60000.
                    decimal tien = (decimal)tmp1.TotalHours * donGia;

                    if (lst != null)
                    {
                        AddCachTinhGiaChiTiet(tuGio, denGio, donGia, tien, lst);
                    }
                    return tien;
                });
            }
            else
            {
                // Lấy bảng giá chi tiết
                string sqlBangGiaChiTiet = "SELECT TUGIO, DENGIO, COALESCE(NGAYLE, 0) AS NGAYLE, SOTIEN FROM DBANGGIACHITIET WHERE DBANGGIAID = '"
                       + (DBANGGIAID ?? "").Replace("'", "''") + "' ORDER BY TUGIO";
                DataTable dtBangGia = Db.GetTable(sqlBangGiaChiTiet);

                int n = 0;
                DateTime d = batDau;

                // lay thong tin bang gia
                sqlBangGiaChiTiet = "SELECT COCUOITUAN, LOAIBANGGIA, CONGAYLE FROM DBANGGIA WHERE ID = '" + (DBANGGIAID ?? "").Replace("'", "''") + "'";
                DataRow rw = Db.GetFirstRow(sqlBangGiaChiTiet);
                // If the table header row is missing, n_pCount stays 0 and only the minimum charge
                // below can apply.
                if (rw != null)
                {
                    DBANGGIARow bangGiaRow = new DBANGGIARow(rw);
                    bangGiaRow.Db = Db;
                    int truocGioTinhVaoNgayHomTruoc = (dCUAHANGRow.CACHCHONNGAYGIAODICH == (int)CachChonNgayHoaDon.TuDongTheoGio ? dCUAHANGRow.GIOBATDAUNGAY : 0);

                    if (bangGiaRow.LOAIBANGGIA == (int)LoaiBangGia.THEOGIO)
                    {
                        while (n < 1000 && d < ketThuc)
                        {
                            // Splits the stay into pieces at midnight and, when the store uses a
                            // day-start hour, also at that hour. With an hour of 6, 03:00 runs to
                            // 06:00 of the same day and 06:00 runs to the next midnight. This lets
                            // each piece be classed as holiday, weekend or normal on its own. The
                            // loop stops after 1000 pieces.
                            DateTime d_next = (truocGioTinhVaoNgayHomTruoc == 0 || d.Hour >= truocGioTinhVaoNgayHomTruoc ?
                                    d.AddDays(1).Date : d.Date.AddHours(truocGioTinhVaoNgayHomTruoc)
                                    );
                            if (d_next > ketThuc) d_next = ketThuc;

                            n_pCount += TinhGiaCoKhuyenMai(d, d_next, kmBatDau, kmKetThuc, tiLeKhuyenMai, (tuGio, denGio) =>
                            {
                                decimal tien = TinhGiaTheoBangGia(Db, DCUAHANGID, dtBangGia, bangGiaRow, tuGio, denGio, lst, truocGioTinhVaoNgayHomTruoc);
                                return tien;
                            });
                            d = d_next;
                            n++;
                        }
                    }
                    else
                    {
                        // Other table types go to hotel room pricing, which takes the whole span
                        // at once and also weighs extra guests and beds.
                        n_pCount = TinhGiaKhachSan(Db, DBANGGIAID, DLOAIPHONGID, batDau, ketThuc, lst, nguoiLonThem, treEmThem, giuongThem, ngayCuoiTuan);
                    }
                }
            }
            // The opening charge is a floor that applies only when pricing starts at the bill
            // start, so later recalculated segments are not raised to it.
            if (n_pCount < tienMoBan && batDau == GetGio(batDauBill)) n_pCount = tienMoBan;
              // Rounds to the nearest thousand with decimal Math.Round's default banker's
              // rounding: 123456 becomes 123000, 123500 becomes 124000 and 122500 becomes 122000.
              return Math.Round(n_pCount / 1000) * 1000;
        }

        private static decimal TinhGiaKhachSan(ElleTix.Db.Database Db, string DBANGGIAID, string DLOAIPHONGID, DateTime batDau, DateTime ketThuc, List<ChiTietTinhGiaGio> lst, int nguoiLonThem, int treEmThem, int giuongThem, NgayCuoiTuan ngayCuoiTuan)
        {
            // Tính tiền phòng
            TinhGiaHotelClass taskTinhGia = new TinhGiaHotelClass();
            taskTinhGia.NgayCuoiTuan = ngayCuoiTuan;
            // Configuration is loaded for batDau before pricing, and the detail list is attached
            // so that TinhGiaPhong can fill it.
            taskTinhGia.LoadCauHinhTuDatabase(Db, batDau, DBANGGIAID, DLOAIPHONGID);
            taskTinhGia.lstChiTiet = lst;
            decimal tien = taskTinhGia.TinhGiaPhong(batDau, ketThuc, nguoiLonThem, treEmThem, giuongThem);
            return tien;
        }

        private static decimal TinhGiaCoKhuyenMai(DateTime gio, DateTime gioTiep, DateTime kmBatDau, DateTime kmKetThuc, decimal tiLeKhuyenMai, TinhGiaCallback callback)
        {
            // Rates that are not positive or exceed 100 mean no discount, and the whole span is
            // priced once.
            if (tiLeKhuyenMai <= 0 || tiLeKhuyenMai > 100) return callback(gio, gioTiep);
            decimal tempTotalPrice;
            tempTotalPrice = 0;
            // The window has begun by gio: the piece is discounted completely, or discounted up to
            // kmKetThuc with the remainder at full price.
            if (kmBatDau <= gio && kmKetThuc >= gio)
            {
                if (kmKetThuc >= gioTiep)
                {
                    tempTotalPrice += (100 - tiLeKhuyenMai) * callback(gio, gioTiep) / 100;
                }
                else
                {
                    tempTotalPrice += (100 - tiLeKhuyenMai) * callback(gio, kmKetThuc) / 100;
                    tempTotalPrice += callback(kmKetThuc, gioTiep);
                }
            }
            else if (gioTiep > kmBatDau && gioTiep < kmKetThuc)
            {
                tempTotalPrice += callback(gio, kmBatDau);
                tempTotalPrice += (100 - tiLeKhuyenMai) * callback(kmBatDau, gioTiep) / 100;
            }
            else if (gio < kmBatDau && gioTiep > kmKetThuc && kmKetThuc > kmBatDau)
            {
                tempTotalPrice += callback(gio, kmBatDau);
                tempTotalPrice += (100 - tiLeKhuyenMai) * callback(kmBatDau, kmKetThuc) / 100;
                tempTotalPrice += callback(kmKetThuc, gioTiep);
            }
            else
            {
                tempTotalPrice += callback(gio, gioTiep);
            }

            return tempTotalPrice;
        }

        /// <summary>
        /// Prices one piece from the table rows of a single day type, 0, 30 or 60. Holidays take
        /// precedence over weekends, and each check runs only when the table header enables it with
        /// the value 30.
        /// </summary>
        private static decimal TinhGiaTheoBangGia(ElleTix.Db.Database Db, string DCUAHANGID,
            DataTable dtBangGia, DBANGGIARow bangGiaRow,
            DateTime tuGio, DateTime denGio,
            List<ChiTietTinhGiaGio> lst, int truocGioTinhVaoNgayHomTruoc
            )
        {
            // Before the day-start hour a time is classed by the previous calendar day, matching
            // the splitting done in TinhGia.
            DateTime d_test = truocGioTinhVaoNgayHomTruoc > tuGio.Hour ? tuGio.AddDays(-1) : tuGio;
            int ngayLe = 0; // 0 = ngày thường, 30 = ngày cuối tuần, 60 = ngày lễ
            if (bangGiaRow.CONGAYLE == 30)
            {
                if (KiemTraLaNgayLe(d_test)) ngayLe = 60;
            }

            if (ngayLe == 0 && bangGiaRow.COCUOITUAN == 30)
            {
                DCUAHANGRow dcuahang1 = new DCUAHANGRow(DCUAHANGID);
                dcuahang1.Db = Db;
                if (KiemTraLaNgayCuoiTuan(d_test, dcuahang1.NGAYCUOITUAN))
                {
                    ngayLe = 30;
                }
            }
            // Only rows of the chosen day type take part, sorted by TUGIO, and they become
            // TinhGiaLine entries for TinhGio.
            DataRow[] rows = dtBangGia.Select("NGAYLE=" + ngayLe + "", "TUGIO");
            TinhGiaClass task = new TinhGiaClass();
            int locMax = 0;

            foreach (DataRow row in rows)
            {
                TinhGiaLine line = new TinhGiaLine(ConvertTo.Int(row["TUGIO"]), ConvertTo.Int(row["DENGIO"]), ConvertTo.Decimal(row["SOTIEN"]));
                task.lines.Add(line);
                locMax++;
            }
            decimal tien = task.TinhGio(tuGio, denGio, lst);
            return tien;
        }

        /// <summary>
        /// Records one priced span. SoGio and SoPhut are the hour and minute components, while
        /// SoNgay counts whole days, so 26h30m gives SoNgay 1, SoGio 2 and SoPhut 30.
        /// </summary>
        internal static void AddCachTinhGiaChiTiet(DateTime tuGio, DateTime denGio, decimal donGia, decimal thanhTien, List<ChiTietTinhGiaGio> lst)
        {
            ChiTietTinhGiaGio ctTinhGia = new ChiTietTinhGiaGio();
            TimeSpan d = denGio - tuGio;
            ctTinhGia.SoGio = d.Hours;
            ctTinhGia.SoPhut = d.Minutes;
            ctTinhGia.SoNgay = (int)(d.TotalDays);
            ctTinhGia.TuGio = tuGio;
            ctTinhGia.DenGio = denGio;
            ctTinhGia.DonGia = donGia;
            ctTinhGia.ThanhTien = thanhTien;
            lst.Add(ctTinhGia);
        }


        /// <summary>
        /// Prices the sub-span [tuGio, denGio); TinhGiaCoKhuyenMai may call it up to three times
        /// per piece.
        /// </summary>
        private delegate decimal TinhGiaCallback(DateTime tuGio, DateTime denGio);

        /// <summary>
        /// Truncates to the whole minute, dropping seconds and milliseconds; the result has
        /// DateTimeKind.Unspecified.
        /// </summary>
        private static DateTime GetGio(DateTime date)
        {
            return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, 0);
        }

    }
}
