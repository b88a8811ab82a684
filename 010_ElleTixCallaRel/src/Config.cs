/*
 * Static settings shared across the library: the Database used for queries, a registry of
 * per-table add/edit settings, and a lazily filled cache of image rows. GetTableDesc reads a
 * table's STABLEDESC row and inserts a default one when it is missing. Db must therefore be set
 * before that, ImageFromID or LoadImages is called. Table names are quote-escaped before they go
 * into SQL text.
 */
using System;
using System.Collections.Generic;
using ElleTix.Db;
using System.Data;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using ElleTix.CallaRel.CLASSES;
using ElleTix.Sys;

namespace ElleTix.CallaRel
{
    public class Config
    {
        public delegate List<ForeignKey> CustomForeignKeyHandler(string Table);
        public static CustomForeignKeyHandler CustomForeignKey;
        /// <summary>
        /// Maps each table name to its TableAddEditConfig; filled by RegisterAddEditType.
        /// </summary>
        internal static Hashtable hstAeType = new Hashtable();
        private static Database db;
        public static Database Db
        {
            get { return db; }
            set { db = value; }
        }
        /// <summary>
        /// Image rows keyed by ID string; null until LoadImages first runs.
        /// </summary>
        private static Hashtable hstImages;

        /// <summary>
        /// Picks a field background from two flags. Example: allowEmpty false with allowDuplicate
        /// true gives (242, 255, 194), and both true give white.
        /// </summary>
        public static Color GetBackColor(bool allowEmpty, bool allowDuplicate)
        {
            if (!allowEmpty && !allowDuplicate)
            {
                return Color.FromArgb(230, 255, 255);
            }
            else if (!allowEmpty)
            {
                return Color.FromArgb(242, 255, 194);
            }
            else if (!allowDuplicate)
            {
                return Color.FromArgb(255, 255, 200);
            }
            else
                return Color.White;
        }
        public static DataRow GetTableDesc(string TableName)
        {
            string sSql = "SELECT * FROM STABLEDESC WHERE NAME = '" + EscapeSql(TableName) + "'";
            DataRow r = db.GetFirstRow(sSql);
            return GetTableDescRow(r,TableName);
        }

        /// <summary>
        /// If no row exists, inserts one with a fresh GUID, status 30, NAME as the main column and
        /// DbConfig.UserID as creator. It then reads the row back by that ID, so the caller gets
        /// the stored values.
        /// </summary>
        private static DataRow GetTableDescRow(DataRow r, string TableName)
        {
            if (r == null)
            {
                string id = System.Guid.NewGuid().ToString();
                string sSql = "INSERT INTO STABLEDESC(ID, STATUS, NAME, MAINCOLUMN, MAINCOLUMNDESCRIPTION, SORTBY, DESCRIPTION, USERCREATEDID, TIMECREATED) VALUES ('" + id + "', 30, '" + EscapeSql(TableName) + "','NAME', 'tên', 0, '" + EscapeSql(TableName) + "Description','" + EscapeSql(DbConfig.UserID) + "',CURRENT_TIMESTAMP)";
                Db.ExecSql(sSql);
                return db.GetFirstRow("SELECT * FROM STABLEDESC WHERE ID = '" + id + "'");
            }
            else
                return r;
        }

        /// <summary>
        /// Doubles single quotes so the value stays within its SQL string literal: a'b becomes
        /// a''b; null passes through.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }

        public static Image ImageFromID(string SIMAGEID)
        {
            // The first call loads every SIMAGE row into the cache.
            if (hstImages == null)
                LoadImages();
            DataRow r = hstImages[SIMAGEID] as DataRow;
            // Unknown IDs and DBNull data both return null.
            if (r == null || r["DATA"] == DBNull.Value)
                return null;
            else
            {
                try
                {
                    // The stream is left open because an Image made by FromStream needs its stream
                    // for as long as it lives; undecodable bytes return null through the catch.
                    MemoryStream s = new MemoryStream();
                    byte[] b = (byte[])r["DATA"];
                    s.Write(b, 0, b.Length);
                    s.Seek(0, SeekOrigin.Begin);
                    return Image.FromStream(s);
                }
                catch
                {
                    return null;
                }
            }
        }

        public static void LoadImages()
        {
            // Replaces the whole cache, so calling again reloads; a duplicate ID makes
            // Hashtable.Add throw.
            hstImages = new Hashtable();
            DataTable tbl = Db.GetTable("SELECT * FROM SIMAGE");
            foreach (DataRow r in tbl.Rows)
            {
                hstImages.Add(r["ID"].ToString(), r);
            }
        }

        public static TableAddEditConfig GetTableConfig(string TableName)
        {
            // Returns null for a table that was never registered.
            return hstAeType[TableName] as TableAddEditConfig;
        }
        public static void RegisterAddEditType(TableAddEditConfig tableConfig)
        {
            // Adds a new table's config or replaces the existing one, so the last registration
            // wins.
            if (hstAeType != null && !hstAeType.Contains(tableConfig.Table))
                hstAeType.Add(tableConfig.Table, tableConfig);
            else
                hstAeType[tableConfig.Table] = tableConfig;
        }
    }

    public class TableAddEditConfig
    {
        public string Table;
        public bool UsingDefaultAeType;
        public Type AddEditType;
        public bool AllowQuickAddEdit;
        public TableAddEditConfig(string table, bool usingDefaultAeType, Type aeType, bool allowQuickAddEidt)
        {
            Table = table;
            UsingDefaultAeType = usingDefaultAeType;
            AddEditType = aeType;
            AllowQuickAddEdit = allowQuickAddEidt;
        }
    }
}
