using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys
{
    /// <summary>
    /// Database helpers of the framework: the logged-in user's rights (SUSER joined to SGROUPROLE by
    /// the user's group, one MODE per function, RoleMode bits), automatic numbers, duplicate and
    /// reference checks, and text helpers. Queries run on Config.Db.
    /// </summary>
    public static partial class DbUtils
    {
        /// <summary>Cache slots that the database chooser clears when the database changes.</summary>
        public static object CachedData;
        public static object CachedDatabase;

        #region Rights
        /// <summary>
        /// The user's rights on a function: every right for an administrator or when the function
        /// is empty, otherwise the MODE of the user's group for it (NONE when there is none).
        /// </summary>
        public static RoleMode GetRole(string functionId)
        {
            if (DbConfig.IsAdmin || string.IsNullOrEmpty(functionId))
                return RoleMode.CANLOGIN | RoleMode.CANALLOW | RoleMode.CANADD | RoleMode.CANDELETE;
            try
            {
                FbCommand cmd = Config.Db.GetCommand("SELECT MODE FROM SUSER INNER JOIN SGROUPROLE ON SUSER.SGROUPUSERID = SGROUPROLE.SGROUPUSERID WHERE SUSER.ID = @USERID AND SGROUPROLE.SFUNCTIONID = @FUNCTIONID");
                cmd.Parameters.Add("@USERID", FbDbType.VarChar).Value = DbConfig.UserID;
                cmd.Parameters.Add("@FUNCTIONID", FbDbType.VarChar).Value = functionId;
                return (RoleMode)Config.Db.GetFirstFieldInt(cmd);
            }
            catch
            {
                return RoleMode.NONE;
            }
        }

        /// <summary>True when every bit of role is set in mode; a mode of 0 allows nothing.</summary>
        public static bool CanDo(int mode, RoleMode role)
        {
            if (mode == 0) return false;
            return (mode & (int)role) == (int)role;
        }
        public static bool HasRole(int mode, RoleMode role) { return CanDo(mode, role); }
        public static bool CheckRole(int mode, RoleMode role) { return CanDo(mode, role); }
        public static bool HasRoleMode(int mode, RoleMode role) { return CanDo(mode, role); }
        public static bool HasRolePermission(int mode, RoleMode role) { return CanDo(mode, role); }
        public static bool CheckPermission(int mode, RoleMode role) { return CanDo(mode, role); }
        public static bool CanActivate(int mode, RoleMode role) { return CanDo(mode, role); }

        private static bool Can(string functionId, RoleMode role)
        {
            if (string.IsNullOrEmpty(functionId)) return true;
            return CanDo((int)GetRole(functionId), role);
        }
        /// <summary>May the user open (log in to) the function.</summary>
        public static bool CanLogin(string functionId) { return Can(functionId, RoleMode.CANLOGIN); }
        public static bool CanView(string functionId) { return Can(functionId, RoleMode.CANLOGIN); }
        public static bool CanEdit(string functionId) { return Can(functionId, RoleMode.CANALLOW); }
        public static bool CanAdd(string functionId) { return Can(functionId, RoleMode.CANADD); }
        public static bool CanDelete(string functionId) { return Can(functionId, RoleMode.CANDELETE); }
        #endregion

        #region Data
        /// <summary>The next AUTOID of a table: its largest AUTOID plus one (1 for an empty table).</summary>
        public static long GetMaxAutoID(string table)
        {
            object o = Config.Db.GetFirstField("SELECT MAX(AUTOID) FROM \"" + table.Replace("\"", "\"\"") + "\"");
            return (o == null || o == DBNull.Value ? 0 : Convert.ToInt64(o)) + 1;
        }

        /// <summary>
        /// Whether another live row (STATUS not -30) of table already has value in field; the row
        /// with ID exceptId (the one being edited) does not count.
        /// </summary>
        public static bool IsDataExists(string table, string field, string value, string exceptId)
        {
            FbCommand cmd = Config.Db.GetCommand("SELECT COUNT(*) FROM \"" + table.Replace("\"", "\"\"") + "\" WHERE \"" + field.Replace("\"", "\"\"") + "\" = @VALUE AND STATUS <> -30" + (string.IsNullOrEmpty(exceptId) ? "" : " AND ID <> @ID"));
            cmd.Parameters.Add("@VALUE", FbDbType.VarChar).Value = value;
            if (!string.IsNullOrEmpty(exceptId)) cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = exceptId;
            return Config.Db.GetFirstFieldInt(cmd) > 0;
        }

        /// <summary>
        /// How many live rows of other tables refer to the row ID of table, through the columns whose
        /// REFTABLEID is that table. The handler may cancel counting one referring table.
        /// </summary>
        public static int CountRef(string table, string ID, CustomCountRefHandler handler)
        {
            FbCommand cmd = Config.Db.GetCommand("SELECT T.NAME AS TABLENAME, C.NAME AS COLUMNNAME FROM SCOLUMN C INNER JOIN STABLEDESC T ON C.STABLEDESCID = T.ID INNER JOIN STABLEDESC R ON C.REFTABLEID = R.ID WHERE R.NAME = @TABLE");
            cmd.Parameters.Add("@TABLE", FbDbType.VarChar).Value = table;
            int count = 0;
            foreach (DataRow r in Config.Db.GetTable(cmd).Rows)
            {
                string refTable = r["TABLENAME"].ToString().Trim();
                bool cancel = false;
                if (handler != null) handler(table, refTable, ref cancel);
                if (cancel) continue;
                FbCommand c2 = Config.Db.GetCommand("SELECT COUNT(*) FROM \"" + refTable + "\" WHERE \"" + r["COLUMNNAME"].ToString().Trim() + "\" = @ID AND STATUS <> -30");
                c2.Parameters.Add("@ID", FbDbType.VarChar).Value = ID;
                count += Config.Db.GetFirstFieldInt(c2);
            }
            return count;
        }

        /// <summary>The live rows of a table, with an optional extra condition.</summary>
        public static DataTable Select(string table, string where)
        {
            return Config.Db.GetTable("SELECT * FROM \"" + table.Replace("\"", "\"\"") + "\" WHERE STATUS = 30" + (string.IsNullOrEmpty(where) ? "" : " AND (" + where + ")"));
        }

        /// <summary>A COUNT(*) result as an int.</summary>
        public static int CountRows(object value) { return ConvertTo.Int(value); }

        /// <summary>The on/off value of a configuration item (its INTVALUE); true when there is none.</summary>
        public static bool GetTrueFalseByConfigID(string configId)
        {
            if (string.IsNullOrEmpty(configId)) return true;
            FbCommand cmd = Config.Db.GetCommand("SELECT INTVALUE FROM SCONFIG WHERE ID = @ID");
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = configId;
            object o = Config.Db.GetFirstField(cmd);
            return o == null || o == DBNull.Value || ConvertTo.Int(o) != 0;
        }

        /// <summary>The text value of a configuration item ("" when there is none).</summary>
        public static string GetTextValByConfgID(string configId)
        {
            if (string.IsNullOrEmpty(configId)) return "";
            FbCommand cmd = Config.Db.GetCommand("SELECT TEXTVALUE FROM SCONFIG WHERE ID = @ID");
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = configId;
            return ConvertTo.String(Config.Db.GetFirstField(cmd));
        }

        /// <summary>
        /// The next number for a numbering template such as "HD(yy)(MM)-(*****)": the date parts are
        /// filled in from date, and the starred part is the largest number of that shape already in
        /// field (rows of the same year/month/day when the template has them) plus one.
        /// </summary>
        public static string GenSoHoaDon(DateTime date, string template, object tableName, object field, object dateField, string where = "")
        {
            try
            {
                bool year = template.Contains("(yy)") || template.Contains("(yyyy)");
                bool month = template.Contains("(MM)");
                bool day = template.Contains("(dd)");
                template = template.Replace("(yyyy)", date.Year.ToString()).Replace("(yy)", (date.Year % 100).ToString("00"))
                    .Replace("(MM)", date.Month.ToString("00")).Replace("(dd)", date.Day.ToString("00"));
                int i0 = template.IndexOf("(*"), i1 = template.IndexOf("*)");
                if (i0 < 0 || i1 < i0) return "";
                string prefix = template.Substring(0, i0), suffix = template.Substring(i1 + 2);
                string pattern = template.Substring(i0 + 1, i1 - i0);
                if (pattern.Replace("*", "").Length > 0) return "";
                FbCommand cmd = Config.Db.GetCommand("");
                string sql = "SELECT MAX(\"" + field + "\") FROM \"" + tableName + "\" WHERE CHARACTER_LENGTH(\"" + field + "\") = " + (template.Length - 2);
                if (prefix.Length > 0) { sql += " AND SUBSTRING(\"" + field + "\" FROM 1 FOR " + prefix.Length + ") = @PREFIX"; cmd.Parameters.Add("@PREFIX", FbDbType.VarChar).Value = prefix; }
                if (suffix.Length > 0) { sql += " AND SUBSTRING(\"" + field + "\" FROM CHARACTER_LENGTH(\"" + field + "\") - " + (suffix.Length - 1) + ") = @SUFFIX"; cmd.Parameters.Add("@SUFFIX", FbDbType.VarChar).Value = suffix; }
                if (year || month || day) sql += " AND EXTRACT(YEAR FROM \"" + dateField + "\") = " + date.Year;
                if (month || day) sql += " AND EXTRACT(MONTH FROM \"" + dateField + "\") = " + date.Month;
                if (day) sql += " AND EXTRACT(DAY FROM \"" + dateField + "\") = " + date.Day;
                if (!string.IsNullOrEmpty(where)) sql += " AND " + where;
                cmd.CommandText = sql;
                object res = Config.Db.GetFirstField(cmd);
                long n = 0;
                if (res != null && res != DBNull.Value)
                {
                    string s = res.ToString();
                    long.TryParse(s.Substring(prefix.Length, s.Length - prefix.Length - suffix.Length), out n);
                }
                return prefix + (n + 1).ToString().PadLeft(pattern.Length, '0') + suffix;
            }
            catch
            {
                return "";
            }
        }
        #endregion

        #region Text
        /// <summary>
        /// Removes Vietnamese accents, keeping the letters' case: "Sóc Trăng" gives "Soc Trang",
        /// Đ/đ become D/d.
        /// </summary>
        public static string LoaiBoDauTiengViet(string text)
        {
            if (string.IsNullOrEmpty(text)) return text ?? "";
            string s = Regex.Replace(text.Normalize(NormalizationForm.FormD), "\\p{IsCombiningDiacriticalMarks}+", "");
            return s.Replace('đ', 'd').Replace('Đ', 'D').Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// A code made from a title: accents removed, upper case, letters and digits only, e.g.
        /// "Hóa đơn bán" gives "HOADONBAN".
        /// </summary>
        public static string ConvertToCode(string title)
        {
            return Regex.Replace(LoaiBoDauTiengViet(title ?? "").ToUpper(), "[^A-Z0-9]", "");
        }
        public static string GetMenuCode(string title) { return ConvertToCode(title); }

        /// <summary>Decrypts text with the given pass phrase through CryptService; "" when it cannot.</summary>
        public static string DecryptString(string text, string passPhrase)
        {
            try
            {
                return new CryptService().Decrypt(text, passPhrase, null);
            }
            catch
            {
                return "";
            }
        }
        #endregion
    }
}
