/*
 * A dialog that defines a new database table from a display name the user types. As the name is
 * typed, the dialog fills in the table name, the menu title, the permission name and the group and
 * detail names. On OK, btnOK_Click has CreateTable run CREATE TABLE for the main table and, if
 * chosen, for a tree-shaped group table and a detail table. It then writes STABLEDESCRow and
 * SCOLUMNRow rows describing them, plus an optional SFUNCTION permission row and an SMENU row. The
 * fields newTableId and childTable hold the rows that were just written, and GetNewTableRow and
 * GetChildTableRow read them back after the dialog closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys;

namespace TableModels
{
    /// <summary>
    /// Enter triggers btnOK and Escape triggers btnCancel, because they are the AcceptButton and
    /// CancelButton set in InitializeComponent. Only btnCancel carries a fixed DialogResult, so the
    /// dialog closes on OK only where btnOK_Click sets DialogResult itself.
    /// </summary>
    internal class IRecordWrapper : No1Form
    {
        /// <summary>
        /// Decides which columns CreateTable emits, which prefix GetTablePrefix returns, which menu
        /// title prefix is used, and whether btnOK_Click requires a master table.
        /// </summary>
        private TABLE_TYPE tableType;
        /// <summary>
        /// The ID of an existing description row. Its two images are rewritten when btnOK_Click
        /// runs with txtTenDoiTuong disabled.
        /// </summary>
        private String editTableId;
        /// <summary>
        /// Set in btnOK_Click only after the main description row and all its column rows have been
        /// written. GetNewTableRow reloads the row through it.
        /// </summary>
        private String newTableId;
        /// <summary>
        /// Reused first for the group description row and then for the detail one. When both
        /// options are checked it ends up holding the detail row, which is the row the master
        /// lookup column is attached to and the row GetChildTableRow returns.
        /// </summary>
        private DbMapping.STABLEDESCRow childTable;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtTenDoiTuong;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkCoPhanQuyen;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTenQuyen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMenuTitle;
        private System.Windows.Forms.CheckBox chkTaoMenu;
        private System.Windows.Forms.Label label5;
        private ElleTix.Sys.No1LookupEdit lueMenu;
        private System.Windows.Forms.TextBox txtTenNhom;
        private System.Windows.Forms.TextBox txtTenBangNhom;
        private System.Windows.Forms.Label lblTenBangNhom;
        private System.Windows.Forms.Label lblTenNhom;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ElleTix.Sys.No1Picture picImage;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblCaption;
        private ElleTix.Sys.No1Picture picImage32;
        internal System.Windows.Forms.CheckBox chkCoNhom;
        private System.Windows.Forms.Label lblTenBangChiTiet;
        private System.Windows.Forms.Label lblTenChiTiet;
        private System.Windows.Forms.TextBox txtTenChiTiet;
        private System.Windows.Forms.TextBox txtTenBangChiTiet;
        internal System.Windows.Forms.CheckBox chkCoChiTiet;
        private System.Windows.Forms.Label lblMaster;
        private ElleTix.Sys.No1LookupEdit lueBangMaster;

        // <summary>
        // Tên bảng
        // </summary>
        public String TableName
        {
            // The text is already upper-case because txtName uses CharacterCasing.Upper, but it is
            // not trimmed. CreateTable trims the name before using it in SQL.
            get { return txtName.Text; }
        }

        private void txtName_TextChanged(Object sender, EventArgs e)
        {
            // btnOK starts disabled in InitializeComponent and is enabled by any non-empty text,
            // including text that is only spaces.
            btnOK.Enabled = txtName.Text.Length > 0;
        }

        /// <summary>
        /// Tạo bảng trong cơ sở dữ liệu
        /// </summary>
        /// <param name="tableType">kiểu bảng</param>
        /// <param name="tableName">Tên bảng</param>
        /// <param name="groupTableName">Tên bảng nhóm</param>
        /// <param name="masterTableName">Tên bảng master</param>
        private static void CreateTable(TABLE_TYPE tableType, String tableName, String groupTableName, String masterTableName)
        {
            // Builds one CREATE TABLE statement by concatenating fixed pieces. Optional columns
            // become empty strings, so they simply drop out. If tableType is none of GRID, MASTER,
            // DETAIL or TREE, sql stays empty and that empty string is what reaches ExecSql.
            String sql = "";

            // Each slot index is written by hand, so adding or removing a column means resizing
            // the array and renumbering every later slot in the same branch.
            String[] parts;

            // The two dialect branches list the same columns. SQL Server gets NVARCHAR text and
            // DATETIME; the other branch gets VARCHAR with COLLATE UNICODE_CI_AI and TIMESTAMP.
            if (ElleTix.Sys.Config.DbAccess.IsSqlServer)
            {
                if (tableType == TABLE_TYPE.GRID || tableType == TABLE_TYPE.MASTER || tableType == TABLE_TYPE.DETAIL)
                {
                    parts = new String[23];

                    parts[0] = "CREATE TABLE \"TestTable\"(";
                    parts[1] = Environment.NewLine;
                    parts[2] = "ID VARCHAR(36) NOT NULL,";
                    parts[3] = Environment.NewLine;
                    // DETAIL tables get no NAME column, so the NAME piece carries its own line
                    // break and can vanish as one unit.
                    parts[4] = tableType != TABLE_TYPE.DETAIL ? "NAME NVARCHAR(255) NOT NULL," + Environment.NewLine : "";
                    parts[5] = "NOTE NVARCHAR(255),";
                    parts[6] = Environment.NewLine;
                    // The group key column is named after the group table plus "ID"; for example,
                    // group table DNHOMX yields column DNHOMXID. groupTableName must not be null
                    // because .Length is read from it, which is why callers pass "" when there is
                    // no group.
                    parts[7] = groupTableName.Length > 0 ? groupTableName + "ID VARCHAR(36)," + Environment.NewLine : "";
                    parts[8] = "STATUS INTEGER NOT NULL,";
                    parts[9] = Environment.NewLine;
                    parts[10] = "USERMODIFIEDID VARCHAR(36),";
                    parts[11] = Environment.NewLine;
                    parts[12] = "TIMEMODIFIED DATETIME,";
                    parts[13] = Environment.NewLine;
                    parts[14] = "TIMECREATED DATETIME,";
                    parts[15] = Environment.NewLine;
                    // Only MASTER tables get the NGAY date column. btnOK_Click later describes
                    // that column with a default of "Today".
                    parts[16] = tableType == TABLE_TYPE.MASTER ? "NGAY DATETIME," + Environment.NewLine : "";
                    // The master key column for a DETAIL table adds no line break; whitespace has
                    // no effect on the statement. Its name prefix is inserted exactly as passed.
                    parts[17] = tableType == TABLE_TYPE.DETAIL ? masterTableName + "ID VARCHAR(36)," : "";
                    parts[18] = "USERCREATEDID VARCHAR(36) NOT NULL,";
                    parts[19] = Environment.NewLine;
                    // Every column piece ends in a comma, so the primary key clause must come last
                    // and carries no comma.
                    parts[20] = "PRIMARY KEY (ID)";
                    parts[21] = Environment.NewLine;
                    parts[22] = ")";

                    sql = String.Concat(parts);
                }
                else if (tableType == TABLE_TYPE.TREE)
                {
                    // TREE tables always have NAME and add the ordering and hierarchy columns
                    // SORTORDER, PARENTID, PARENTDIR, ITEMTYPE, AUTOID and SIMAGEID, which makes
                    // the array 34 slots long.
                    parts = new String[34];

                    parts[0] = "CREATE TABLE \"TestTable\"(";
                    parts[1] = Environment.NewLine;
                    parts[2] = "ID VARCHAR(36) NOT NULL,";
                    parts[3] = Environment.NewLine;
                    parts[4] = "NAME NVARCHAR(255) NOT NULL,";
                    parts[5] = Environment.NewLine;
                    parts[6] = "NOTE NVARCHAR(255),";
                    parts[7] = Environment.NewLine;
                    parts[8] = groupTableName.Length > 0 ? groupTableName + "ID VARCHAR(36)," + Environment.NewLine : "";
                    parts[9] = "STATUS INTEGER NOT NULL,";
                    parts[10] = Environment.NewLine;
                    parts[11] = "USERMODIFIEDID VARCHAR(36),";
                    parts[12] = Environment.NewLine;
                    parts[13] = "TIMEMODIFIED DATETIME,";
                    parts[14] = Environment.NewLine;
                    parts[15] = "TIMECREATED DATETIME,";
                    parts[16] = Environment.NewLine;
                    parts[17] = "SORTORDER VARCHAR(255),";
                    parts[18] = Environment.NewLine;
                    parts[19] = "USERCREATEDID VARCHAR(36) NOT NULL,";
                    parts[20] = Environment.NewLine;
                    parts[21] = "PARENTID VARCHAR(36),";
                    parts[22] = Environment.NewLine;
                    parts[23] = "PARENTDIR VARCHAR(255),";
                    parts[24] = Environment.NewLine;
                    parts[25] = "ITEMTYPE INTEGER,";
                    parts[26] = Environment.NewLine;
                    parts[27] = "AUTOID BIGINT,";
                    parts[28] = Environment.NewLine;
                    parts[29] = "SIMAGEID VARCHAR(36),";
                    parts[30] = Environment.NewLine;
                    parts[31] = "PRIMARY KEY (ID)";
                    parts[32] = Environment.NewLine;
                    parts[33] = ")";

                    sql = String.Concat(parts);
                }
            }
            else
            {
                if (tableType == TABLE_TYPE.GRID || tableType == TABLE_TYPE.MASTER || tableType == TABLE_TYPE.DETAIL)
                {
                    parts = new String[23];

                    parts[0] = "CREATE TABLE \"TestTable\"(";
                    parts[1] = Environment.NewLine;
                    parts[2] = "ID VARCHAR(36) NOT NULL,";
                    parts[3] = Environment.NewLine;
                    parts[4] = tableType != TABLE_TYPE.DETAIL ? "NAME VARCHAR(255) NOT NULL COLLATE UNICODE_CI_AI," + Environment.NewLine : "";
                    parts[5] = "NOTE VARCHAR(255) COLLATE UNICODE_CI_AI,";
                    parts[6] = Environment.NewLine;
                    parts[7] = groupTableName.Length > 0 ? groupTableName + "ID VARCHAR(36)," + Environment.NewLine : "";
                    parts[8] = "STATUS INTEGER NOT NULL,";
                    parts[9] = Environment.NewLine;
                    parts[10] = "USERMODIFIEDID VARCHAR(36),";
                    parts[11] = Environment.NewLine;
                    parts[12] = "TIMEMODIFIED TIMESTAMP,";
                    parts[13] = Environment.NewLine;
                    parts[14] = "TIMECREATED TIMESTAMP,";
                    parts[15] = Environment.NewLine;
                    parts[16] = tableType == TABLE_TYPE.MASTER ? "NGAY TIMESTAMP," + Environment.NewLine : "";
                    parts[17] = tableType == TABLE_TYPE.DETAIL ? masterTableName + "ID VARCHAR(36)," : "";
                    parts[18] = "USERCREATEDID VARCHAR(36) NOT NULL,";
                    parts[19] = Environment.NewLine;
                    parts[20] = "PRIMARY KEY (ID)";
                    parts[21] = Environment.NewLine;
                    parts[22] = ")";

                    sql = String.Concat(parts);
                }
                else if (tableType == TABLE_TYPE.TREE)
                {
                    parts = new String[34];

                    parts[0] = "CREATE TABLE \"TestTable\"(";
                    parts[1] = Environment.NewLine;
                    parts[2] = "ID VARCHAR(36) NOT NULL,";
                    parts[3] = Environment.NewLine;
                    parts[4] = "NAME VARCHAR(255) NOT NULL COLLATE UNICODE_CI_AI,";
                    parts[5] = Environment.NewLine;
                    parts[6] = "NOTE VARCHAR(255) COLLATE UNICODE_CI_AI,";
                    parts[7] = Environment.NewLine;
                    parts[8] = groupTableName.Length > 0 ? groupTableName + "ID VARCHAR(36)," + Environment.NewLine : "";
                    parts[9] = "STATUS INTEGER NOT NULL,";
                    parts[10] = Environment.NewLine;
                    parts[11] = "USERMODIFIEDID VARCHAR(36),";
                    parts[12] = Environment.NewLine;
                    parts[13] = "TIMEMODIFIED TIMESTAMP,";
                    parts[14] = Environment.NewLine;
                    parts[15] = "TIMECREATED TIMESTAMP,";
                    parts[16] = Environment.NewLine;
                    parts[17] = "SORTORDER VARCHAR(255),";
                    parts[18] = Environment.NewLine;
                    parts[19] = "USERCREATEDID VARCHAR(36) NOT NULL,";
                    parts[20] = Environment.NewLine;
                    parts[21] = "PARENTID VARCHAR(36),";
                    parts[22] = Environment.NewLine;
                    parts[23] = "PARENTDIR VARCHAR(255),";
                    parts[24] = Environment.NewLine;
                    parts[25] = "ITEMTYPE INTEGER,";
                    parts[26] = Environment.NewLine;
                    parts[27] = "AUTOID BIGINT,";
                    parts[28] = Environment.NewLine;
                    parts[29] = "SIMAGEID VARCHAR(36),";
                    parts[30] = Environment.NewLine;
                    parts[31] = "PRIMARY KEY (ID)";
                    parts[32] = Environment.NewLine;
                    parts[33] = ")";

                    sql = String.Concat(parts);
                }
            }

            // String.Replace swaps every TestTable occurrence for the trimmed, upper-cased name,
            // so " kho " becomes KHO. Any double quote is doubled so the name stays inside the
            // quoted identifier. Group and master column prefixes do not pass through this step.
            ElleTix.Sys.Config.DbAccess.ExecSql(sql.Replace("TestTable", tableName.Trim().ToUpper().Replace("\"", "\"\"")));

            // Runs only after ExecSql returns, and receives the untrimmed name as typed.
            ElleTix.Sys.MiraRix.RaiseOnTableAdded(tableName);
        }

        private void btnOK_Click(Object sender, EventArgs e)
        {
            // A DETAIL table cannot be created without a master. The lookup's drop-down is opened
            // instead, and the dialog stays open.
            if (tableType == TABLE_TYPE.DETAIL && lueBangMaster.StringValue.Length == 0)
            {
                lueBangMaster.showDropDown();
                return;
            }

            // A disabled txtTenDoiTuong marks edit mode. No SQL runs, and only the two images of
            // the row loaded by editTableId are written. A cleared picture casts to a null array
            // and is stored as such.
            if (!txtTenDoiTuong.Enabled)
            {
                DbMapping.STABLEDESCRow existingTable = new DbMapping.STABLEDESCRow(editTableId);

                existingTable.IMAGE = (Byte[])picImage.EditValue;
                existingTable.IMAGE32 = (Byte[])picImage32.EditValue;
                existingTable.Update();

                // Setting DialogResult on a modal form closes it, and the return skips the create
                // path below.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }

            // Any exception below is shown as a warning and the dialog stays open. Steps already
            // finished are not undone; for example, a group CREATE that fails after the main
            // CREATE leaves the main table without a description row.
            try
            {
                // Stays "" when grouping is unchecked, and the group lookup column is only written
                // in that checked case.
                String groupTableId = "";

                // The main table is created before the group and detail tables, so a main table that
                // cannot be created (e.g. its name is taken) leaves none of them behind. The group
                // table name is passed only when grouping is checked; otherwise no group key column
                // is created. For DETAIL the master's display text becomes the key column prefix,
                // matching keyColumn.NAME below.
                CreateTable(tableType, txtName.Text, chkCoNhom.Checked ? txtTenBangNhom.Text : "", lueBangMaster.DisplayText);

                // Order matters here: the group table's description row is written before the main
                // table's because the main table's group lookup column, written further down, takes
                // its REFTABLEID from groupTableId.
                if (chkCoNhom.Checked)
                {
                    // The group table is always a TREE table with no group or master key column of
                    // its own.
                    CreateTable(TABLE_TYPE.TREE, txtTenBangNhom.Text, "", "");

                    childTable = new DbMapping.STABLEDESCRow();
                    childTable.TABLETYPE = 0;
                    childTable.DESCRIPTION = txtTenNhom.Text;
                    childTable.USEDEFAULTAEFORM = 30;
                    childTable.NAME = txtTenBangNhom.Text;
                    childTable.Update();
                    // Read after Update so the group lookup column written later can point at this
                    // row through REFTABLEID.
                    groupTableId = childTable.ID;

                    DbMapping.SCOLUMNRow groupNoteColumn = new DbMapping.SCOLUMNRow();
                    groupNoteColumn.STABLEDESCID = childTable.ID;
                    groupNoteColumn.CAPTION = "Ghi chú";
                    groupNoteColumn.CONTROLTYPE = (string)FieldTypes.FieldTypeNames.TextType;
                    groupNoteColumn.NAME = "NOTE";
                    groupNoteColumn.Update();

                    DbMapping.SCOLUMNRow groupNameColumn = new DbMapping.SCOLUMNRow();
                    groupNameColumn.STABLEDESCID = childTable.ID;
                    // For example, group name "Nhóm x" gives the caption "Tên nhóm x".
                    groupNameColumn.CAPTION = "Tên " + txtTenNhom.Text.ToLower();
                    // The group's NAME column is described as required and unique, like the main
                    // table's NAME column.
                    groupNameColumn.ALLOWEMPTY = "NO";
                    groupNameColumn.ALLOWDUPLICATE = "NO";
                    groupNameColumn.CONTROLTYPE = (string)FieldTypes.FieldTypeNames.TextType;
                    groupNameColumn.NAME = "NAME";
                    groupNameColumn.Update();
                }

                // tạo bảng detail
                if (chkCoChiTiet.Checked)
                {
                    // The detail table is created before the main table's description row, so it can
                    // only be linked to it later. Its master lookup column and MASTERTABLEID are
                    // filled in once table.ID exists.
                    CreateTable(TABLE_TYPE.DETAIL, txtTenBangChiTiet.Text, "", txtName.Text);

                    // This overwrites the group row held in childTable. From here on, childTable
                    // refers only to the detail table.
                    childTable = new DbMapping.STABLEDESCRow();
                    childTable.TABLETYPE = 4;
                    childTable.DESCRIPTION = txtTenChiTiet.Text;
                    childTable.USEDEFAULTAEFORM = 0;
                    childTable.NAME = txtTenBangChiTiet.Text;
                    childTable.Update();

                    DbMapping.SCOLUMNRow detailNoteColumn = new DbMapping.SCOLUMNRow();
                    detailNoteColumn.STABLEDESCID = childTable.ID;
                    detailNoteColumn.CAPTION = "Ghi chú";
                    detailNoteColumn.CONTROLTYPE = (string)FieldTypes.FieldTypeNames.TextType;
                    detailNoteColumn.NAME = "NOTE";
                    detailNoteColumn.Update();
                }

                DbMapping.STABLEDESCRow table = new DbMapping.STABLEDESCRow();

                // Stores the numeric value of tableType. The same value decides the permission
                // group and the NAME caption further down.
                table.TABLETYPE = (Int32)tableType;
                table.AUTOREPORT = 30;
                table.DESCRIPTION = txtTenDoiTuong.Text;
                table.NAME = txtName.Text;

                // MASTERTABLEID takes the lookup's value, while CreateTable and keyColumn.NAME
                // take its display text.
                if (tableType == TABLE_TYPE.DETAIL)
                    table.MASTERTABLEID = lueBangMaster.StringValue;

                // Unlike the edit path, an empty picture leaves the image field unset instead of
                // writing null.
                if (picImage.EditValue != null)
                    table.IMAGE = (Byte[])picImage.EditValue;

                if (picImage32.EditValue != null)
                    table.IMAGE32 = (Byte[])picImage32.EditValue;

                if (chkCoPhanQuyen.Checked)
                {
                    // Looks the permission up by exact name, doubling single quotes for the SQL
                    // literal. An empty result counts as no match, and a new SFUNCTION row is
                    // created in that case. A match is reused, so several tables can share one
                    // permission.
                    String functionId = ElleTix.Sys.Config.DbAccess.GetFirstFieldString("SELECT ID FROM SFUNCTION WHERE NAME = '" + txtTenQuyen.Text.Replace("'", "''") + "'");

                    if (functionId.Length == 0)
                    {
                        DbMapping.SFUNCTIONRow function = new DbMapping.SFUNCTIONRow();

                        function.NAME = txtTenQuyen.Text;
                        // The value 0 or GRID files the permission under "Danh mục"; every other
                        // type goes under "Chức năng".
                        function.GROUPNAME = ((Int32)tableType == 0 || tableType == TABLE_TYPE.GRID) ? "Danh mục" : "Chức năng";
                        function.Update();

                        table.SFUNCTIONID = function.ID;
                    }
                    else
                    {
                        table.SFUNCTIONID = functionId;
                    }
                }

                // Written after SFUNCTIONID is known and before any column rows, because every
                // column row needs table.ID.
                table.Update();

                DbMapping.SCOLUMNRow noteColumn = new DbMapping.SCOLUMNRow();
                noteColumn.STABLEDESCID = table.ID;
                noteColumn.CAPTION = "Ghi chú";
                noteColumn.CONTROLTYPE = (string)FieldTypes.FieldTypeNames.TextType;
                noteColumn.NAME = "NOTE";
                noteColumn.Update();

                DbMapping.SCOLUMNRow keyColumn;

                // A DETAIL table has no NAME column in SQL. Its key column is instead a lookup to
                // the master, named from the master's display text plus "ID", matching the column
                // CreateTable built. The caption comes from the master's own description row,
                // loaded by ID.
                if (tableType == TABLE_TYPE.DETAIL)
                {
                    keyColumn = new DbMapping.SCOLUMNRow();
                    keyColumn.STABLEDESCID = table.ID;
                    keyColumn.CAPTION = new DbMapping.STABLEDESCRow(lueBangMaster.StringValue).DESCRIPTION;
                    keyColumn.ALLOWEMPTY = "";
                    keyColumn.ALLOWDUPLICATE = "";
                    keyColumn.SHOWONLOOKUP = 0;
                    keyColumn.CONTROLTYPE = (string)FieldTypes.FieldTypeNames.LookupType;
                    keyColumn.REFTABLEID = lueBangMaster.StringValue;
                    keyColumn.NAME = lueBangMaster.DisplayText + "ID";
                    keyColumn.Update();
                }
                else
                {
                    keyColumn = new DbMapping.SCOLUMNRow();
                    keyColumn.STABLEDESCID = table.ID;
                    // The value 0 or GRID gets "Tên " plus the lowercased display name; other
                    // types get "Số phiếu".
                    keyColumn.CAPTION = ((Int32)tableType == 0 || tableType == TABLE_TYPE.GRID) ? "Tên " + txtTenDoiTuong.Text.ToLower() : "Số phiếu";
                    keyColumn.ALLOWEMPTY = "NO";
                    keyColumn.ALLOWDUPLICATE = "NO";
                    keyColumn.SHOWONLOOKUP = 30;
                    keyColumn.CONTROLTYPE = (string)FieldTypes.FieldTypeNames.TextType;
                    keyColumn.NAME = "NAME";
                    keyColumn.Update();
                }

                if (tableType == TABLE_TYPE.MASTER)
                {
                    // Thêm ngày
                    DbMapping.SCOLUMNRow dateColumn = new DbMapping.SCOLUMNRow();
                    dateColumn.STABLEDESCID = table.ID;
                    dateColumn.CAPTION = "Ngày";
                    dateColumn.CONTROLTYPE = (string)FieldTypes.FieldTypeNames.DateType;
                    dateColumn.NAME = "NGAY";
                    dateColumn.DEFAULTCONFIGID = "Today";
                    dateColumn.Update();
                }

                // The column name must equal the SQL column CreateTable made from the same group
                // table text plus "ID". REFTABLEID links it to the group description row.
                if (chkCoNhom.Checked)
                {
                    DbMapping.SCOLUMNRow groupColumn = new DbMapping.SCOLUMNRow();
                    groupColumn.STABLEDESCID = table.ID;
                    groupColumn.CAPTION = txtTenNhom.Text;
                    groupColumn.CONTROLTYPE = (string)FieldTypes.FieldTypeNames.LookupType;
                    groupColumn.REFTABLEID = groupTableId;
                    groupColumn.NAME = txtTenBangNhom.Text + "ID";
                    groupColumn.Update();
                }

                // Phan detail
                if (chkCoChiTiet.Checked)
                {
                    // This column sits on the detail table and points back at the new main row.
                    // Its name, txtName text plus "ID", matches the masterTableName that
                    // CreateTable received for the detail table.
                    DbMapping.SCOLUMNRow masterColumn = new DbMapping.SCOLUMNRow();
                    masterColumn.STABLEDESCID = childTable.ID;
                    masterColumn.CAPTION = txtTenDoiTuong.Text;
                    masterColumn.CONTROLTYPE = (string)FieldTypes.FieldTypeNames.LookupType;
                    masterColumn.REFTABLEID = table.ID;
                    masterColumn.NAME = txtName.Text + "ID";
                    masterColumn.Update();

                    // Reloads the detail row by ID and links it to the master now that table.ID
                    // exists.
                    DbMapping.STABLEDESCRow detailTable = new DbMapping.STABLEDESCRow(childTable.ID);
                    detailTable.MASTERTABLEID = table.ID;
                    detailTable.Update();
                }

                // Set before the menu step, so a failure while creating the menu still leaves
                // GetNewTableRow usable.
                newTableId = table.ID;

                if (chkTaoMenu.Checked)
                {
                    DbMapping.SMENURow menu = new DbMapping.SMENURow();

                    menu.NAME = txtMenuTitle.Text;

                    // Menu codes are kept under 36 characters: a 40-character code keeps its first
                    // 35, and a 35-character code is kept whole.
                    String menuCode = (String)ElleTix.Sys.DbUtils.GetMenuCode(txtMenuTitle.Text);

                    menu.MENUCODE = menuCode.Length < 36 ? menuCode : menuCode.Substring(0, 35);
                    menu.OPERATION = 0;
                    menu.STABLEDESCID = table.ID;

                    if (picImage.EditValue != null)
                        menu.IMAGE = (Byte[])picImage.EditValue;

                    // The table name passed in is the name of the DbMapping.Tables member with
                    // value 8.
                    menu.AUTOID = ElleTix.Sys.DbUtils.GetMaxAutoID(((DbMapping.Tables)8).ToString());
                    // The sort order is computed for the chosen parent. An empty parent value is
                    // passed as-is when no parent is selected.
                    menu.SORTORDER = ElleTix.Sys.No1TreeTable.GetSortOrder(lueMenu.StringValue, ((DbMapping.Tables)8).ToString());

                    // Without a parent, PARENTID and PARENTDIR are left unset. With one, PARENTDIR
                    // is the parent's path plus its ID and a colon; for example, path "A:" and ID
                    // "B" give "A:B:".
                    if (lueMenu.StringValue.Length > 0)
                    {
                        DbMapping.SMENURow parentMenu = new DbMapping.SMENURow(lueMenu.StringValue);

                        menu.PARENTID = lueMenu.StringValue;
                        menu.PARENTDIR = parentMenu.PARENTDIR + parentMenu.ID + ":";
                    }

                    menu.Update();
                }

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                // DialogResult is not set here, so the dialog stays open for the user to correct
                // the input.
                Msg.ShowWarning(ex.Message);
            }
        }

        private void chkCoPhanQuyen_CheckedChanged(Object sender, EventArgs e)
        {
            // Unchecking only disables the text box and does not clear it; btnOK_Click looks at
            // the checkbox, not the text.
            txtTenQuyen.Enabled = chkCoPhanQuyen.Checked;
        }

        private void chkTaoMenu_CheckedChanged(Object sender, EventArgs e)
        {
            // The title and the parent menu are only read in btnOK_Click when chkTaoMenu is
            // checked.
            txtMenuTitle.Enabled = chkTaoMenu.Checked;

            lueMenu.Enabled = chkTaoMenu.Checked;
        }

        /// <summary>
        /// Lấy row của bảng vừa tạo
        /// </summary>
        internal System.Data.DataRow GetNewTableRow()
        {
            DbMapping.STABLEDESCRow row;

            // Meaningful only after a successful create, because newTableId is only set there.
            row = new DbMapping.STABLEDESCRow(newTableId);

            return row.Row;
        }

        private void txtTenDoiTuong_TextChanged(Object sender, EventArgs e)
        {
            // Every edit regenerates the dependent names and overwrites anything typed into them
            // by hand. MASTER uses the prefix "Quản lý "; every other type uses "Danh mục ".
            txtMenuTitle.Text = (tableType == TABLE_TYPE.MASTER ? "Quản lý " : "Danh mục ") + txtTenDoiTuong.Text.ToLower().Trim();

            txtTenQuyen.Text = txtMenuTitle.Text;

            String prefix;

            prefix = GetTablePrefix();

            // Setting txtName fires txtName_TextChanged, which enables or disables btnOK.
            txtName.Text = prefix + MakeTableName(txtTenDoiTuong.Text);

            // Setting this text fires txtTenNhom_TextChanged, which rebuilds the group table name.
            txtTenNhom.Text = "Nhóm " + txtTenDoiTuong.Text.ToLower().Trim();

            // Unlike the other derived names this one is not lowercased. Setting it fires
            // txtTenChiTiet_TextChanged, which rebuilds the detail table name.
            txtTenChiTiet.Text = txtTenDoiTuong.Text + " chi tiết";
        }

        private String GetTablePrefix()
        {
            String prefix;

            prefix = "";

            // MASTER returns "T" and any other non-DETAIL type returns "D". DETAIL returns the
            // first character of the master's display text, or "T" when no master is chosen; for
            // example, master TDON gives "T".
            if (tableType != TABLE_TYPE.DETAIL)
            {
                if (tableType != TABLE_TYPE.MASTER)
                {
                    prefix = "D";
                }
                else
                {
                    prefix = "T";
                }
            }
            else
            {
                if (lueBangMaster.DisplayText.Length <= 0)
                {
                    prefix = "T";
                }
                else
                {
                    Char first;

                    first = lueBangMaster.DisplayText[0];

                    prefix = first.ToString();
                }
            }

            return prefix;
        }

        internal static String MakeTableName(String text)
        {
            String result;

            // Only spaces and commas are removed here. Other punctuation is passed on to
            // LoaiBoDauTiengViet and then upper-cased.
            text = text.Replace(" ", "").Replace(",", "");

            text = ElleTix.Sys.DbUtils.LoaiBoDauTiengViet(text);

            result = text.ToUpper();

            return result;
        }

        private void chkCoNhom_CheckedChanged(Object sender, EventArgs e)
        {
            txtTenNhom.Enabled = chkCoNhom.Checked;

            txtTenBangNhom.Enabled = chkCoNhom.Checked;
        }

        private void txtTenNhom_TextChanged(Object sender, EventArgs e)
        {
            // Built from the object's display name, not from the group name, so editing the group
            // name yields the same value and resets any manual edit of the group table name.
            txtTenBangNhom.Text = "DNHOM" + MakeTableName(txtTenDoiTuong.Text);
        }

        private void picImage32_EditValueChanged(Object sender, Object e)
        {
            // Clearing the 32px picture leaves the 16px one as it is.
            if (picImage32.EditValue == null)
                return;

            if (picImage.EditValue == null)
            {
                // With no 16px image yet, one is scaled from the 32px image. If a 16px image
                // already exists, the user is asked before it is replaced.
                picImage.Image = picImage32.Image.GetThumbnailImage(16, 16, null, IntPtr.Zero);
            }
            else
            {
                if (Msg.ShowYesNo("Bạn có muốn cập nhật ảnh 16px theo ảnh 32px?") == DialogResult.Yes)
                {
                    picImage.Image = picImage32.Image.GetThumbnailImage(16, 16, null, IntPtr.Zero);
                }
            }
        }

        internal System.Data.DataRow GetChildTableRow()
        {
            DbMapping.STABLEDESCRow row;

            // Returns the detail row if a detail table was made, otherwise the group row. It needs
            // btnOK_Click to have assigned childTable.
            row = new DbMapping.STABLEDESCRow(childTable.ID);

            return row.Row;
        }

        private void chkCoChiTiet_CheckedChanged(Object sender, EventArgs e)
        {
            txtTenBangChiTiet.Enabled = chkCoChiTiet.Checked;

            txtTenChiTiet.Enabled = chkCoChiTiet.Checked;
        }

        private void txtTenChiTiet_TextChanged(Object sender, EventArgs e)
        {
            // Detail table names always start with "T", whatever type the main table has.
            txtTenBangChiTiet.Text = "T" + MakeTableName(txtTenChiTiet.Text);
        }

        protected override void Dispose(System.Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The detail and master controls start hidden, the option fields start
        /// disabled until their checkboxes are ticked, and btnOK starts disabled until a table name
        /// exists.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IRecordWrapper));
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtTenDoiTuong = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkCoPhanQuyen = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTenQuyen = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMenuTitle = new System.Windows.Forms.TextBox();
            this.chkTaoMenu = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkCoNhom = new System.Windows.Forms.CheckBox();
            this.txtTenNhom = new System.Windows.Forms.TextBox();
            this.txtTenBangNhom = new System.Windows.Forms.TextBox();
            this.lblTenBangNhom = new System.Windows.Forms.Label();
            this.lblTenNhom = new System.Windows.Forms.Label();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblMaster = new System.Windows.Forms.Label();
            this.lblTenChiTiet = new System.Windows.Forms.Label();
            this.txtTenChiTiet = new System.Windows.Forms.TextBox();
            this.txtTenBangChiTiet = new System.Windows.Forms.TextBox();
            this.chkCoChiTiet = new System.Windows.Forms.CheckBox();
            this.picImage32 = new ElleTix.Sys.No1Picture();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.picImage = new ElleTix.Sys.No1Picture();
            this.lueMenu = new ElleTix.Sys.No1LookupEdit();
            this.lblTenBangChiTiet = new System.Windows.Forms.Label();
            this.lueBangMaster = new ElleTix.Sys.No1LookupEdit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBangMaster)).BeginInit();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(8, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Tên đối tượng:";
            //
            // txtName
            //
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtName.Location = new System.Drawing.Point(98, 71);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(269, 20);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(424, 312);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Hủy";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // btnOK
            //
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(343, 312);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "Chấp nhận";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // txtTenDoiTuong
            //
            this.txtTenDoiTuong.Location = new System.Drawing.Point(98, 45);
            this.txtTenDoiTuong.Name = "txtTenDoiTuong";
            this.txtTenDoiTuong.Size = new System.Drawing.Size(269, 20);
            this.txtTenDoiTuong.TabIndex = 0;
            this.txtTenDoiTuong.TextChanged += new System.EventHandler(this.txtTenDoiTuong_TextChanged);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(8, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Tên bảng:";
            //
            // chkCoPhanQuyen
            //
            this.chkCoPhanQuyen.AutoSize = true;
            this.chkCoPhanQuyen.BackColor = System.Drawing.Color.Transparent;
            this.chkCoPhanQuyen.Location = new System.Drawing.Point(98, 97);
            this.chkCoPhanQuyen.Name = "chkCoPhanQuyen";
            this.chkCoPhanQuyen.Size = new System.Drawing.Size(98, 17);
            this.chkCoPhanQuyen.TabIndex = 2;
            this.chkCoPhanQuyen.Text = "Có phân quyền";
            this.chkCoPhanQuyen.UseVisualStyleBackColor = false;
            this.chkCoPhanQuyen.CheckedChanged += new System.EventHandler(this.chkCoPhanQuyen_CheckedChanged);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(113, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Tên quyền:";
            //
            // txtTenQuyen
            //
            this.txtTenQuyen.Enabled = false;
            this.txtTenQuyen.Location = new System.Drawing.Point(180, 120);
            this.txtTenQuyen.Name = "txtTenQuyen";
            this.txtTenQuyen.Size = new System.Drawing.Size(187, 20);
            this.txtTenQuyen.TabIndex = 3;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(116, 172);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Tiêu đề:";
            //
            // txtMenuTitle
            //
            this.txtMenuTitle.Enabled = false;
            this.txtMenuTitle.Location = new System.Drawing.Point(179, 169);
            this.txtMenuTitle.Name = "txtMenuTitle";
            this.txtMenuTitle.Size = new System.Drawing.Size(188, 20);
            this.txtMenuTitle.TabIndex = 5;
            //
            // chkTaoMenu
            //
            this.chkTaoMenu.AutoSize = true;
            this.chkTaoMenu.BackColor = System.Drawing.Color.Transparent;
            this.chkTaoMenu.Location = new System.Drawing.Point(98, 146);
            this.chkTaoMenu.Name = "chkTaoMenu";
            this.chkTaoMenu.Size = new System.Drawing.Size(74, 17);
            this.chkTaoMenu.TabIndex = 4;
            this.chkTaoMenu.Text = "Tạo menu";
            this.chkTaoMenu.UseVisualStyleBackColor = false;
            this.chkTaoMenu.CheckedChanged += new System.EventHandler(this.chkTaoMenu_CheckedChanged);
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(116, 198);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Menu cha:";
            //
            // chkCoNhom
            //
            this.chkCoNhom.AutoSize = true;
            this.chkCoNhom.BackColor = System.Drawing.Color.Transparent;
            this.chkCoNhom.Location = new System.Drawing.Point(98, 222);
            this.chkCoNhom.Name = "chkCoNhom";
            this.chkCoNhom.Size = new System.Drawing.Size(68, 17);
            this.chkCoNhom.TabIndex = 7;
            this.chkCoNhom.Text = "Có nhóm";
            this.chkCoNhom.UseVisualStyleBackColor = false;
            this.chkCoNhom.CheckedChanged += new System.EventHandler(this.chkCoNhom_CheckedChanged);
            //
            // txtTenNhom
            //
            this.txtTenNhom.Enabled = false;
            this.txtTenNhom.Location = new System.Drawing.Point(179, 241);
            this.txtTenNhom.Name = "txtTenNhom";
            this.txtTenNhom.Size = new System.Drawing.Size(188, 20);
            this.txtTenNhom.TabIndex = 8;
            this.txtTenNhom.TextChanged += new System.EventHandler(this.txtTenNhom_TextChanged);
            //
            // txtTenBangNhom
            //
            this.txtTenBangNhom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTenBangNhom.Enabled = false;
            this.txtTenBangNhom.Location = new System.Drawing.Point(179, 267);
            this.txtTenBangNhom.Name = "txtTenBangNhom";
            this.txtTenBangNhom.Size = new System.Drawing.Size(188, 20);
            this.txtTenBangNhom.TabIndex = 9;
            //
            // lblTenBangNhom
            //
            this.lblTenBangNhom.AutoSize = true;
            this.lblTenBangNhom.BackColor = System.Drawing.Color.Transparent;
            this.lblTenBangNhom.Location = new System.Drawing.Point(116, 270);
            this.lblTenBangNhom.Name = "lblTenBangNhom";
            this.lblTenBangNhom.Size = new System.Drawing.Size(56, 13);
            this.lblTenBangNhom.TabIndex = 16;
            this.lblTenBangNhom.Text = "Tên bảng:";
            //
            // lblTenNhom
            //
            this.lblTenNhom.AutoSize = true;
            this.lblTenNhom.BackColor = System.Drawing.Color.Transparent;
            this.lblTenNhom.Location = new System.Drawing.Point(116, 244);
            this.lblTenNhom.Name = "lblTenNhom";
            this.lblTenNhom.Size = new System.Drawing.Size(58, 13);
            this.lblTenNhom.TabIndex = 15;
            this.lblTenNhom.Text = "Tên nhóm:";
            //
            // kryptonPanel1
            //
            this.kryptonPanel1.Controls.Add(this.lblMaster);
            this.kryptonPanel1.Controls.Add(this.lblTenChiTiet);
            this.kryptonPanel1.Controls.Add(this.txtTenChiTiet);
            this.kryptonPanel1.Controls.Add(this.txtTenBangChiTiet);
            this.kryptonPanel1.Controls.Add(this.chkCoChiTiet);
            this.kryptonPanel1.Controls.Add(this.picImage32);
            this.kryptonPanel1.Controls.Add(this.panel1);
            this.kryptonPanel1.Controls.Add(this.picImage);
            this.kryptonPanel1.Controls.Add(this.lblTenBangNhom);
            this.kryptonPanel1.Controls.Add(this.txtTenDoiTuong);
            this.kryptonPanel1.Controls.Add(this.lblTenNhom);
            this.kryptonPanel1.Controls.Add(this.label1);
            this.kryptonPanel1.Controls.Add(this.txtTenNhom);
            this.kryptonPanel1.Controls.Add(this.txtName);
            this.kryptonPanel1.Controls.Add(this.txtTenBangNhom);
            this.kryptonPanel1.Controls.Add(this.btnCancel);
            this.kryptonPanel1.Controls.Add(this.chkCoNhom);
            this.kryptonPanel1.Controls.Add(this.btnOK);
            this.kryptonPanel1.Controls.Add(this.lueMenu);
            this.kryptonPanel1.Controls.Add(this.label2);
            this.kryptonPanel1.Controls.Add(this.label5);
            this.kryptonPanel1.Controls.Add(this.chkCoPhanQuyen);
            this.kryptonPanel1.Controls.Add(this.chkTaoMenu);
            this.kryptonPanel1.Controls.Add(this.txtTenQuyen);
            this.kryptonPanel1.Controls.Add(this.label4);
            this.kryptonPanel1.Controls.Add(this.label3);
            this.kryptonPanel1.Controls.Add(this.txtMenuTitle);
            this.kryptonPanel1.Controls.Add(this.lblTenBangChiTiet);
            this.kryptonPanel1.Controls.Add(this.lueBangMaster);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(510, 352);
            this.kryptonPanel1.TabIndex = 0;
            //
            // lblMaster
            //
            this.lblMaster.AutoSize = true;
            this.lblMaster.BackColor = System.Drawing.Color.Transparent;
            this.lblMaster.Location = new System.Drawing.Point(8, 98);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(69, 13);
            this.lblMaster.TabIndex = 25;
            this.lblMaster.Text = "Bảng master:";
            this.lblMaster.Visible = false;
            //
            // lblTenChiTiet
            //
            this.lblTenChiTiet.AutoSize = true;
            this.lblTenChiTiet.BackColor = System.Drawing.Color.Transparent;
            this.lblTenChiTiet.Location = new System.Drawing.Point(116, 244);
            this.lblTenChiTiet.Name = "lblTenChiTiet";
            this.lblTenChiTiet.Size = new System.Drawing.Size(29, 13);
            this.lblTenChiTiet.TabIndex = 22;
            this.lblTenChiTiet.Text = "Tên:";
            this.lblTenChiTiet.Visible = false;
            //
            // txtTenChiTiet
            //
            this.txtTenChiTiet.Enabled = false;
            this.txtTenChiTiet.Location = new System.Drawing.Point(179, 241);
            this.txtTenChiTiet.Name = "txtTenChiTiet";
            this.txtTenChiTiet.Size = new System.Drawing.Size(188, 20);
            this.txtTenChiTiet.TabIndex = 20;
            this.txtTenChiTiet.Visible = false;
            this.txtTenChiTiet.TextChanged += new System.EventHandler(this.txtTenChiTiet_TextChanged);
            //
            // txtTenBangChiTiet
            //
            this.txtTenBangChiTiet.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTenBangChiTiet.Enabled = false;
            this.txtTenBangChiTiet.Location = new System.Drawing.Point(179, 267);
            this.txtTenBangChiTiet.Name = "txtTenBangChiTiet";
            this.txtTenBangChiTiet.Size = new System.Drawing.Size(188, 20);
            this.txtTenBangChiTiet.TabIndex = 21;
            this.txtTenBangChiTiet.Visible = false;
            //
            // chkCoChiTiet
            //
            this.chkCoChiTiet.AutoSize = true;
            this.chkCoChiTiet.BackColor = System.Drawing.Color.Transparent;
            this.chkCoChiTiet.Location = new System.Drawing.Point(98, 222);
            this.chkCoChiTiet.Name = "chkCoChiTiet";
            this.chkCoChiTiet.Size = new System.Drawing.Size(73, 17);
            this.chkCoChiTiet.TabIndex = 19;
            this.chkCoChiTiet.Text = "Có chi tiết";
            this.chkCoChiTiet.UseVisualStyleBackColor = false;
            this.chkCoChiTiet.Visible = false;
            this.chkCoChiTiet.CheckedChanged += new System.EventHandler(this.chkCoChiTiet_CheckedChanged);
            //
            // picImage32
            //
            this.picImage32.BackColor = System.Drawing.Color.Transparent;
            this.picImage32.EditValue = null;
            this.picImage32.Location = new System.Drawing.Point(373, 45);
            this.picImage32.Name = "IMAGE32";
            this.picImage32.ResizeH = 32;
            this.picImage32.ResizeW = 32;
            this.picImage32.Size = new System.Drawing.Size(131, 100);
            this.picImage32.TabIndex = 18;
            this.picImage32.OnEditValueChanged += new ElleTix.Sys.No1ControlChangedHandler(this.picImage32_EditValueChanged);
            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.lblCaption);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(510, 39);
            this.panel1.TabIndex = 17;
            //
            // pictureBox1
            //
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            //
            // lblCaption
            //
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCaption.Location = new System.Drawing.Point(46, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(84, 13);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "Tạo mới bảng";
            //
            // picImage
            //
            this.picImage.BackColor = System.Drawing.Color.Transparent;
            this.picImage.EditValue = null;
            this.picImage.Location = new System.Drawing.Point(373, 161);
            this.picImage.Name = "IMAGE";
            this.picImage.ResizeH = 16;
            this.picImage.ResizeW = 16;
            this.picImage.Size = new System.Drawing.Size(131, 100);
            this.picImage.TabIndex = 12;
            //
            // lueMenu
            //
            this.lueMenu.BackColor = System.Drawing.Color.White;
            this.lueMenu.Enabled = false;
            this.lueMenu.Location = new System.Drawing.Point(179, 195);
            this.lueMenu.Name = "lueMenu";
            this.lueMenu.Size = new System.Drawing.Size(188, 21);
            this.lueMenu.TabIndex = 6;
            //
            // lblTenBangChiTiet
            //
            this.lblTenBangChiTiet.AutoSize = true;
            this.lblTenBangChiTiet.BackColor = System.Drawing.Color.Transparent;
            this.lblTenBangChiTiet.Location = new System.Drawing.Point(116, 270);
            this.lblTenBangChiTiet.Name = "lblTenBangChiTiet";
            this.lblTenBangChiTiet.Size = new System.Drawing.Size(56, 13);
            this.lblTenBangChiTiet.TabIndex = 23;
            this.lblTenBangChiTiet.Text = "Tên bảng:";
            this.lblTenBangChiTiet.Visible = false;
            //
            // lueBangMaster
            //
            this.lueBangMaster.BackColor = System.Drawing.Color.White;
            this.lueBangMaster.Enabled = false;
            this.lueBangMaster.Location = new System.Drawing.Point(98, 97);
            this.lueBangMaster.Name = "lueBangMaster";
            this.lueBangMaster.Size = new System.Drawing.Size(269, 21);
            this.lueBangMaster.TabIndex = 24;
            this.lueBangMaster.Visible = false;
            //
            // IRecordWrapper
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(510, 352);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddTable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thêm bảng";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBangMaster)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
