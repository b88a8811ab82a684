using DbMapping;
using ElleTix.Utils;
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ElleTix.Db;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys
{
    /// <summary>
    /// The running system's shared state: the open database (under every name the callers use),
    /// caches of the table, column and form descriptions (STABLEDESC, SCOLUMN, SFORM), the image
    /// list (SIMAGE), the add/edit form registry and the compiled screen code.
    /// </summary>
    public partial class Config
    {
        private static Database database;
        private static Dictionary<string, STABLEDESCRow> tablesById;
        private static Dictionary<string, STABLEDESCRow> tablesByName;
        private static Dictionary<string, Dictionary<string, SCOLUMNRow>> columnsByTable;
        private static Dictionary<string, SCOLUMNRow> columnsById;
        private static Dictionary<string, SFORMRow> forms;
        private static Dictionary<string, int> imageIndex;
        private static ImageList imgList;
        private static readonly Dictionary<string, TableAddEditConfig> addEditTypes = new Dictionary<string, TableAddEditConfig>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, int> lastUpdate = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private static Assembly codeAssembly;

        /// <summary>Asked first for a screen class by GetCodeRunner (a host that builds the code itself).</summary>
        public static event CustomCodeRunnerHandler CustomCodeRunner;

        #region Database
        /// <summary>The open database; setting it also makes it the data layer's database and empties the caches.</summary>
        public static Database Db
        {
            get { return database; }
            set
            {
                database = value;
                DbConfig.Database = value;
                Reset();
            }
        }
        public static Database DbAccess { get { return Db; } set { Db = value; } }
        public static Database Database { get { return Db; } set { Db = value; } }
        public static Database CurrentDatabase { get { return Db; } set { Db = value; } }
        public static Database MainDatabase { get { return Db; } set { Db = value; } }
        public static Database mainDatabase { get { return Db; } set { Db = value; } }
        public static Database ActiveDatabase { get { return Db; } set { Db = value; } }
        public static Database dbOnline { get { return Db; } set { Db = value; } }
        public static Database Connection { get { return Db; } set { Db = value; } }
        public static Database DefaultConnection { get { return Db; } set { Db = value; } }
        public static Database cnn { get { return Db; } set { Db = value; } }
        public static Database con { get { return Db; } set { Db = value; } }
        public static Database conBll { get { return Db; } set { Db = value; } }
        public static Database db { get { return Db; } set { Db = value; } }
        public static Database DB { get { return Db; } set { Db = value; } }
        public static Database SK { get { return Db; } set { Db = value; } }
        public static Database Me { get { return Db; } set { Db = value; } }
        public static Database appConfig { get { return Db; } set { Db = value; } }
        public static Database ConfigClient { get { return Db; } set { Db = value; } }
        #endregion

        #region Caches
        /// <summary>Empties the caches; they are read again from the database when next used.</summary>
        public static void Reset()
        {
            tablesById = null;
            tablesByName = null;
            columnsByTable = null;
            columnsById = null;
            forms = null;
            imageIndex = null;
            imgList = null;
            codeAssembly = null;
        }

        /// <summary>Reads the table, column and form descriptions into the caches.</summary>
        public static void Initialize()
        {
            Reset();
            LoadTables();
            LoadColumns();
            LoadForms();
        }

        private static void LoadTables()
        {
            tablesById = new Dictionary<string, STABLEDESCRow>(StringComparer.OrdinalIgnoreCase);
            tablesByName = new Dictionary<string, STABLEDESCRow>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow r in Db.GetTable("SELECT * FROM STABLEDESC WHERE STATUS = 30").Rows)
            {
                STABLEDESCRow t = new STABLEDESCRow(r);
                tablesById[t.ID] = t;
                tablesByName[t.NAME.Trim()] = t;
            }
        }

        private static void LoadColumns()
        {
            columnsByTable = new Dictionary<string, Dictionary<string, SCOLUMNRow>>(StringComparer.OrdinalIgnoreCase);
            columnsById = new Dictionary<string, SCOLUMNRow>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow r in Db.GetTable("SELECT * FROM SCOLUMN WHERE STATUS = 30 ORDER BY SORTORDER").Rows)
            {
                SCOLUMNRow c = new SCOLUMNRow(r);
                columnsById[c.ID] = c;
                Dictionary<string, SCOLUMNRow> cols;
                if (!columnsByTable.TryGetValue(c.STABLEDESCID, out cols))
                    columnsByTable[c.STABLEDESCID] = cols = new Dictionary<string, SCOLUMNRow>(StringComparer.OrdinalIgnoreCase);
                cols[c.NAME.Trim()] = c;
            }
        }

        private static void LoadForms()
        {
            forms = new Dictionary<string, SFORMRow>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow r in Db.GetTable("SELECT * FROM SFORM WHERE STATUS = 30").Rows)
            {
                SFORMRow f = new SFORMRow(r);
                forms[f.ID] = f;
            }
        }

        /// <summary>Table descriptions by ID.</summary>
        public static Dictionary<string, STABLEDESCRow> TableDescs
        {
            get { if (tablesById == null) LoadTables(); return tablesById; }
        }
        public static Dictionary<string, STABLEDESCRow> TableDescriptions { get { return TableDescs; } }

        /// <summary>Form descriptions (SFORM) by ID.</summary>
        public static Dictionary<string, SFORMRow> Forms
        {
            get { if (forms == null) LoadForms(); return forms; }
        }
        public static Dictionary<string, SFORMRow> FormRows { get { return Forms; } }

        /// <summary>The description of a table by its name, or null.</summary>
        public static STABLEDESCRow GetTableDesc(string tableName)
        {
            if (tablesByName == null) LoadTables();
            STABLEDESCRow r;
            return tableName != null && tablesByName.TryGetValue(tableName.Trim().Trim('"'), out r) ? r : null;
        }

        /// <summary>The description of a table by its ID, or null.</summary>
        public static STABLEDESCRow GetTableByID(string id)
        {
            STABLEDESCRow r;
            return id != null && TableDescs.TryGetValue(id, out r) ? r : null;
        }
        public static STABLEDESCRow GetTableById(string id) { return GetTableByID(id); }

        /// <summary>The columns of a table (by table name), keyed by column name; empty for an unknown table.</summary>
        public static Dictionary<string, SCOLUMNRow> GetColumns(string tableName)
        {
            if (columnsByTable == null) LoadColumns();
            STABLEDESCRow t = GetTableDesc(tableName) ?? GetTableByID(tableName);
            Dictionary<string, SCOLUMNRow> cols;
            if (t != null && columnsByTable.TryGetValue(t.ID, out cols)) return cols;
            return new Dictionary<string, SCOLUMNRow>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>A column description by its ID, or null.</summary>
        public static SCOLUMNRow GetColumnByID(string id)
        {
            if (columnsById == null) LoadColumns();
            SCOLUMNRow c;
            return id != null && columnsById.TryGetValue(id, out c) ? c : null;
        }

        /// <summary>The Firebird type of a column (SCOLUMN.DATATYPE); VarChar when it is not described.</summary>
        public static FbDbType GetColumnType(string tableName, string columnName)
        {
            SCOLUMNRow c;
            if (GetColumns(tableName).TryGetValue(columnName, out c) && c.Row != null && c.Row.Table.Columns.Contains("DATATYPE"))
                return (FbDbType)ConvertTo.Int(c.Row["DATATYPE"]);
            return FbDbType.VarChar;
        }

        /// <summary>A form description by its ID, or null.</summary>
        public static SFORMRow GetForm(string id)
        {
            SFORMRow f;
            return id != null && Forms.TryGetValue(id, out f) ? f : null;
        }

        /// <summary>Notes that a table's data changed now (see NeedRefresh).</summary>
        public static void SetLastUpdate(string table)
        {
            lastUpdate[table ?? ""] = Environment.TickCount;
        }

        /// <summary>Whether a table's data changed after the given tick count.</summary>
        public static bool NeedRefresh(string table, int lastRefresh)
        {
            int t;
            return lastUpdate.TryGetValue(table ?? "", out t) && t - lastRefresh > 0;
        }
        #endregion

        #region Images
        private static void LoadImages()
        {
            imgList = new ImageList();
            imgList.ColorDepth = ColorDepth.Depth32Bit;
            imgList.ImageSize = new Size(16, 16);
            imageIndex = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            // The first image stands for "all" in trees and lists.
            imgList.Images.Add(new Bitmap(16, 16));
            if (Db == null) return;
            foreach (DataRow r in Db.GetTable("SELECT ID, IMAGE FROM SIMAGE WHERE STATUS = 30").Rows)
            {
                Image img = ConvertTo.Image(r["IMAGE"]);
                if (img == null) continue;
                imageIndex[r["ID"].ToString()] = imgList.Images.Count;
                imgList.Images.Add(img);
            }
        }

        /// <summary>The images of SIMAGE, 16x16, for trees and lists.</summary>
        public static ImageList ImgList
        {
            get { if (imgList == null) LoadImages(); return imgList; }
        }

        /// <summary>Index in ImgList of the "all" image.</summary>
        public static int AllImageIndex { get { return 0; } }

        /// <summary>Index in ImgList of an SIMAGE row, or -1.</summary>
        public static int ImageIDToIndex(string id)
        {
            if (imageIndex == null) LoadImages();
            int i;
            return id != null && imageIndex.TryGetValue(id, out i) ? i : -1;
        }

        /// <summary>The picture of an SIMAGE row, or null.</summary>
        public static Image GetImageByID(object id)
        {
            if (id == null || id == DBNull.Value || Db == null) return null;
            FbCommand cmd = Db.GetCommand("SELECT IMAGE FROM SIMAGE WHERE ID = @ID");
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = id.ToString();
            return ConvertTo.Image(Db.GetFirstField(cmd));
        }
        #endregion

        #region Forms and code
        /// <summary>Registers the add/edit form class of a table.</summary>
        public static void RegisterAddEditType(TableAddEditConfig config)
        {
            addEditTypes[config.Table] = config;
        }

        /// <summary>The registered add/edit form of a table, or null.</summary>
        public static TableAddEditConfig GetTableConfig(string table)
        {
            TableAddEditConfig c;
            return table != null && addEditTypes.TryGetValue(table, out c) ? c : null;
        }

        /// <summary>
        /// Creates the add/edit form of a table (null when the user may not open it or none is
        /// known); the handler may choose another form class. With an ID the form loads that row.
        /// </summary>
        public static object CreateAeForm(string table, CustomAeFormHandler handler, string id)
        {
            STABLEDESCRow desc = GetTableDesc(table);
            if (desc != null && !DbUtils.CanLogin(desc.SFUNCTIONID))
            {
                UiUtils.ShowNoRightsToAccess();
                return null;
            }
            TableAddEditConfig config = GetTableConfig(table);
            Type type = config == null ? null : config.AddEditType;
            int loai = -1;
            string where = "";
            if (handler != null) handler(ref type, id, ref loai, ref where);
            // A table without a form of its own gets the dialog made from its columns (its touch one in touch mode).
            if (type == null && desc != null) return MiraRix.TouchMode ? (object)new ElleTix.Sys.Ts.DynamicAeFormTs(desc, id, loai) : new DynamicAeForm(desc, id, loai);
            return CreateAeForm(type, id);
        }

        public static object CreateAeForm(string table, int loai, string id)
        {
            TableAddEditConfig config = GetTableConfig(table);
            return CreateAeForm(config == null ? null : config.AddEditType, id);
        }

        private static object CreateAeForm(Type type, string id)
        {
            if (type == null) return null;
            object form = Activator.CreateInstance(type);
            if (!string.IsNullOrEmpty(id) && form is IAddEditForm) ((IAddEditForm)form).ReLoad(id);
            return form;
        }

        /// <summary>
        /// An object of a screen class of the compiled screen code (namespace No1Run), asking
        /// CustomCodeRunner first; null when there is no such class.
        /// </summary>
        public static object GetCodeRunner(string className)
        {
            if (string.IsNullOrEmpty(className)) return null;
            if (CustomCodeRunner != null)
            {
                object o = CustomCodeRunner(className);
                if (o != null) return o;
            }
            if (codeAssembly == null && Db != null)
            {
                byte[] code = ConvertTo.Array(Db.GetFirstField("SELECT BLOBVALUE FROM SCONFIG WHERE NAME = 'CompliedCode'"));
                if (code != null && code.Length > 0) codeAssembly = Assembly.Load(code);
            }
            return codeAssembly == null ? null : codeAssembly.CreateInstance("No1Run." + className);
        }

        /// <summary>Whether the logged-in user may open a function.</summary>
        public static bool Check(string functionId)
        {
            return DbUtils.CanLogin(functionId);
        }

        /// <summary>Input colours: required fields and fields that must be unique stand out.</summary>
        public static Color GetBackColor(bool allowEmpty, bool allowDuplicate)
        {
            if (!allowEmpty) return Color.FromArgb(255, 255, 192);
            if (!allowDuplicate) return Color.FromArgb(255, 224, 192);
            return Color.White;
        }
        #endregion
    }
}
