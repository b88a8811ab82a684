// Written from the project's callers: the settings kept in SCONFIG, in the shape of the SystemConfig
// class that BuildTool/BuildForm.cs generates (one static property per SCONFIG row).
using System;
using System.Data;
using ElleTix.Db;
using ElleTix.Utils;

namespace DbMapping
{
    /// <summary>
    /// SCONFIG.DATATYPE: which value column of a setting holds its value.
    /// </summary>
    public enum ConfigItemType
    {
        String = 0,
        Text = 1,
        DateTime = 2,
        Int = 3,
        Decimal = 4,
        Binary = 5
    }

    /// <summary>
    /// Reads and writes SCONFIG rows by NAME. All rows are read once and kept until Refresh.
    /// </summary>
    public class BaseSystemConfig
    {
        private static Database db;
        private static DataTable allConfigs;

        /// <summary>
        /// The database the settings are read from; DbConfig's until one is given.
        /// </summary>
        public static Database Db
        {
            // The fallback is not stored, so each read without an assigned database asks a new
            // SCONFIGRow for its Db.
            get { return db ?? new SCONFIGRow().Db; }
            // Clearing the cache makes the next read load from the newly assigned database instead
            // of the old one.
            set { db = value; allConfigs = null; }
        }

        public static DataTable AllConfigs
        {
            get
            {
                if (allConfigs == null) allConfigs = Db.GetTable("SELECT * FROM SCONFIG");
                return allConfigs;
            }
        }

        public static void Refresh()
        {
            allConfigs = null;
        }

        private static string ValueColumn(ConfigItemType type)
        {
            switch (type)
            {
                case ConfigItemType.Int: return "INTVALUE";
                case ConfigItemType.Decimal: return "DECIMALVALUE";
                case ConfigItemType.DateTime: return "DATETIMEVALUE";
                case ConfigItemType.Binary: return "BLOBVALUE";
                // String and Text both use TEXTVALUE, so a row added as String gets DATATYPE 0 but
                // its value sits in the same column as Text.
                default: return "TEXTVALUE";
            }
        }

        private static DataRow Find(string column, string value)
        {
            // Lookups scan the cached rows in order and return the first match, so with duplicate
            // names or ids the earlier row wins. Matching compares the column's text exactly, case
            // included.
            foreach (DataRow r in AllConfigs.Rows)
                if (ConvertTo.String(r[column]) == value) return r;
            return null;
        }

        /// <summary>
        /// The value of the setting NAME = name, or null when there is no such row.
        /// </summary>
        public static object GetValue(string name, ConfigItemType type)
        {
            DataRow r = Find("NAME", name);
            // A row whose value column is empty returns DBNull.Value rather than null, so callers
            // convert the result instead of testing it for null. Asking with another type reads
            // another column of the same row.
            return r == null ? null : r[ValueColumn(type)];
        }

        public static int GetIntValueByID(string id)
        {
            DataRow r = Find("ID", id);
            // A missing id and a stored 0 both give 0.
            return r == null ? 0 : ConvertTo.Int(r["INTVALUE"]);
        }

        /// <summary>
        /// Writes the value of the setting NAME = name, adding the row when there is none.
        /// </summary>
        public static void SetValue(string name, object value, ConfigItemType type)
        {
            string column = ValueColumn(type);
            DataRow r = Find("NAME", name);
            SCONFIGRow row = r == null ? new SCONFIGRow() : new SCONFIGRow(r);
            // Writing through the same Db the cache was read from keeps Refresh reloading the rows
            // just written.
            row.Db = Db;
            if (r == null)
            {
                row.NAME = name;
                // DATATYPE is set only when the row is added; an existing row keeps its stored
                // DATATYPE even when a different type is passed, and only the matching value
                // column changes.
                row.DATATYPE = (int)type;
            }
            // A null value clears the column to DBNull.
            row[column] = value ?? DBNull.Value;
            row.Update();
            // The whole table is reloaded on the next read, not just this row.
            Refresh();
        }
    }

    /// <summary>
    /// Properties without a setter can still be written through SetValue with their NAME.
    /// </summary>
    public class SystemConfig : BaseSystemConfig
    {
        public static int DatabaseVersion
        {
            get { return ConvertTo.Int(GetValue("DatabaseVersion", DbMapping.ConfigItemType.Int)); }
            set { SetValue("DatabaseVersion", value, DbMapping.ConfigItemType.Int); }
        }

        public static string AppAutoVersion
        {
            get { return ConvertTo.String(GetValue("AppAutoVersion", DbMapping.ConfigItemType.Text)); }
            set { SetValue("AppAutoVersion", value, DbMapping.ConfigItemType.Text); }
        }

        public static byte[] SharedCode
        {
            get { return ConvertTo.Array(GetValue("SharedCode", DbMapping.ConfigItemType.Binary)); }
            set { SetValue("SharedCode", value, DbMapping.ConfigItemType.Binary); }
        }

        public static byte[] SharedCodeWeb
        {
            get { return ConvertTo.Array(GetValue("SharedCodeWeb", DbMapping.ConfigItemType.Binary)); }
            set { SetValue("SharedCodeWeb", value, DbMapping.ConfigItemType.Binary); }
        }

        public static int SoLanIn
        {
            get { return ConvertTo.Int(GetValue("SoLanIn", DbMapping.ConfigItemType.Int)); }
        }

        public static string LoiCamOn
        {
            get { return ConvertTo.String(GetValue("LoiCamOn", DbMapping.ConfigItemType.Text)); }
        }

        public static int DoToChuHienThi
        {
            get { return ConvertTo.Int(GetValue("DoToChuHienThi", DbMapping.ConfigItemType.Int)); }
        }

        public static string ChucNangMacDinh
        {
            get { return ConvertTo.String(GetValue("ChucNangMacDinh", DbMapping.ConfigItemType.Text)); }
        }

        public static int GiaoDienChuongTrinh
        {
            get { return ConvertTo.Int(GetValue("GiaoDienChuongTrinh", DbMapping.ConfigItemType.Int)); }
        }

        public static int PhimNhapLieuTrenLuoi
        {
            get { return ConvertTo.Int(GetValue("PhimNhapLieuTrenLuoi", DbMapping.ConfigItemType.Int)); }
        }

        public static int PhieuGanNhatODuoi
        {
            get { return ConvertTo.Int(GetValue("PhieuGanNhatODuoi", DbMapping.ConfigItemType.Int)); }
        }

        public static int HienThiXuongDongNeuDoRongCotNho
        {
            get { return ConvertTo.Int(GetValue("HienThiXuongDongNeuDoRongCotNho", DbMapping.ConfigItemType.Int)); }
        }

        public static int LocDuLieuBoKhoangTrong
        {
            get { return ConvertTo.Int(GetValue("LocDuLieuBoKhoangTrong", DbMapping.ConfigItemType.Int)); }
        }

        public static int SoNgayLuuVet
        {
            get { return ConvertTo.Int(GetValue("SoNgayLuuVet", DbMapping.ConfigItemType.Int)); }
        }

        public static int TuDongSaoLuuDuLieu
        {
            get { return ConvertTo.Int(GetValue("TuDongSaoLuuDuLieu", DbMapping.ConfigItemType.Int)); }
        }

        public static int SoNgaySaoLuu
        {
            get { return ConvertTo.Int(GetValue("SoNgaySaoLuu", DbMapping.ConfigItemType.Int)); }
        }

        public static string DuongDanSaoLuu
        {
            get { return ConvertTo.String(GetValue("DuongDanSaoLuu", DbMapping.ConfigItemType.Text)); }
        }

        public static int TuDongTaiLai
        {
            get { return ConvertTo.Int(GetValue("TuDongTaiLai", DbMapping.ConfigItemType.Int)); }
            set { SetValue("TuDongTaiLai", value, DbMapping.ConfigItemType.Int); }
        }

        public static int LuuVetLichSuThaoTac
        {
            get { return ConvertTo.Int(GetValue("LuuVetLichSuThaoTac", DbMapping.ConfigItemType.Int)); }
        }

        public static int HienThiCanhBao
        {
            get { return ConvertTo.Int(GetValue("HienThiCanhBao", DbMapping.ConfigItemType.Int)); }
        }
    }

    /// <summary>
    /// Function (permission) ids, SFUNCTION.ID.
    /// </summary>
    public class Functions
    {
        public static string Cấuhìnhtoànhệthống = "7";
        public static string Báocáo = "8";
    }
}
