/*
 * Collects a name and options for a new table, derives the table, permission, menu, group and
 * detail names from the typed object name, and on OK creates the physical tables with DDL and
 * records them as STABLEDESC, SCOLUMN, SFUNCTION and SMENU rows. Typing in the object-name box
 * sets off a chain of TextChanged handlers that fill the derived boxes, while the check boxes only
 * enable or disable their related inputs. btnOK_Click runs the DDL for the main table, then the
 * group and detail tables, then writes the group and detail descriptors, the main descriptor and
 * its columns, and finally the menu. When the object-name box is disabled, the same button only
 * saves the two images onto the row named by editTableId. GetTableName, GetTableRow and
 * GetGroupRow expose the result once btnOK_Click has succeeded.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DbMapping;
using FieldTypes;
using ElleTix.Sys;

namespace MenuTableEditor
{
    internal partial class TableEditForm : No1Form
    {
        #region FIELDS
        /// <summary>
        /// Chosen at construction and never changed here; it picks the table-name prefix, the menu
        /// title wording, the DDL layout and which columns the main table receives.
        /// </summary>
        private TABLE_TYPE tableType;
        /// <summary>
        /// Read only in the image-saving branch of btnOK_Click, which runs when the object-name box
        /// is disabled.
        /// </summary>
        private string editTableId;
        /// <summary>
        /// Assigned only after the main descriptor and all its columns have been saved, so
        /// GetTableRow can rely on it only after a successful OK.
        /// </summary>
        private string createdTableId;
        /// <summary>
        /// Reused for both child tables: it holds the group descriptor after the group block, and
        /// is replaced by the detail descriptor if the detail box is also checked.
        /// </summary>
        private STABLEDESCRow childTableRow;
        #endregion

        #region EVENTS
        public TableEditForm(TABLE_TYPE p_tableType)
        {
            // The designer controls must exist before the lookups below are configured.
            InitializeComponent();

            this.tableType = p_tableType;
            // The parent-menu lookup lists SMENU rows and the master lookup lists STABLEDESC rows;
            // their StringValue is the chosen row's ID and their DisplayText is used as a table
            // name.
            lueMenu.Table = Tables.SMENU.ToString();
            lueBangMaster.Table = Tables.STABLEDESC.ToString();
        }
        #endregion

        public string GetTableName()
        {
            // The text is upper-cased by the box's CharacterCasing and is usually filled from the
            // object name by txtFunctionName_TextChanged.
            return txtName.Text;
        }

        internal DataRow GetTableRow()
        {
            // Reloads the main descriptor by ID, so this fails unless btnOK_Click has set
            // createdTableId.
            return new STABLEDESCRow(createdTableId).Row;
        }

        internal DataRow GetGroupRow()
        {
            // Reloads whichever descriptor childTableRow last held, so after a run with both boxes
            // checked this is the detail table's row.
            return new STABLEDESCRow(childTableRow.ID).Row;
        }

        void txtName_TextChanged(object sender, EventArgs e)
        {
            // OK stays disabled while the table name is empty; the designer starts it disabled,
            // and the programmatic fill from the object name also fires this handler.
            btnOK.Enabled = txtName.Text.Length > 0;
        }

        void chkCoPhanQuyen_CheckedChanged(object sender, EventArgs e)
        {
            txtTenQuyen.Enabled = chkCoPhanQuyen.Checked;
        }

        void chkTaoMenu_CheckedChanged(object sender, EventArgs e)
        {
            txtMenuTitle.Enabled = chkTaoMenu.Checked;
            lueMenu.Enabled = chkTaoMenu.Checked;
        }

        void chkCoNhom_CheckedChanged(object sender, EventArgs e)
        {
            txtTenNhom.Enabled = GroupCheckBox.Checked;
            txtTenBangNhom.Enabled = GroupCheckBox.Checked;
        }

        void chkCoChiTiet_CheckedChanged(object sender, EventArgs e)
        {
            txtTenBangChiTiet.Enabled = DetailCheckBox.Checked;
            txtTenChiTiet.Enabled = DetailCheckBox.Checked;
        }

        void txtFunctionName_TextChanged(object sender, System.EventArgs e)
        {
            // Builds all derived names from the object name. For example, typing "kho" on a MASTER
            // form gives the menu title "Quản lý kho", and on any other type "Danh mục kho".
            txtMenuTitle.Text = (tableType == TABLE_TYPE.MASTER ? "Quản lý " : "Danh mục ") + txtTenDoiTuong.Text.ToLower().Trim();
            txtTenQuyen.Text = txtMenuTitle.Text;
            // The prefix comes from GetTablePrefix, so on a DETAIL form the table name depends on
            // the master picked at the moment of typing and is not recomputed if the master
            // changes later.
            txtName.Text = GetTablePrefix() + NormalizeName(txtTenDoiTuong.Text);
            // Setting this text raises txtTenNhom_TextChanged, which fills the group table name;
            // the next line likewise raises txtTenChiTiet_TextChanged for the detail table name.
            txtTenNhom.Text = "Nhóm " + txtTenDoiTuong.Text.ToLower().Trim();
            txtTenChiTiet.Text = txtTenDoiTuong.Text + " chi tiết";
        }

        void txtTenNhom_TextChanged(object sender, EventArgs e)
        {
            // The group table name is built from the object name, not from the group name in this
            // box, so editing the group name by hand yields the same value, e.g. "DNHOM" followed
            // by the normalized "kho".
            txtTenBangNhom.Text = "DNHOM" + NormalizeName(txtTenDoiTuong.Text);
        }

        void txtTenChiTiet_TextChanged(object sender, EventArgs e)
        {
            // Unlike the group table, the detail table name follows this box: "kho chi tiết" is
            // normalized and prefixed with "T".
            txtTenBangChiTiet.Text = "T" + NormalizeName(txtTenChiTiet.Text);
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            // A DETAIL table needs a master; with none picked the lookup is opened and nothing is
            // saved.
            if (tableType == TABLE_TYPE.DETAIL && lueBangMaster.StringValue.Length == 0)
            {
                lueBangMaster.showDropDown();
                return;
            }

            // A disabled object-name box marks edit mode, in which no DDL runs and only the two
            // images are written to the existing row.
            if (!txtTenDoiTuong.Enabled)
            {
                STABLEDESCRow editRow = new STABLEDESCRow(editTableId);
                // A null EditValue casts to a null array, so a cleared picture is saved as null.
                editRow.IMAGE = (byte[])IMAGE.EditValue;
                editRow.IMAGE32 = (byte[])IMAGE32.EditValue;
                editRow.Update();
                this.DialogResult = DialogResult.OK;
                return;
            }

            try
            {
                string groupTableId = null;

                // The main table is created before its group and detail tables, so a main table
                // that cannot be created (e.g. its name is taken) leaves none of them behind. The
                // group column prefix is passed only when the group box is checked, so an
                // unchecked box adds no group column to the DDL. The master display text becomes
                // the prefix of the detail's foreign key column.
                CreateTable(tableType, txtName.Text, GroupCheckBox.Checked ? txtTenBangNhom.Text : "", lueBangMaster.DisplayText);

                #region Group
                // The group table's row must exist first, because the main table's group lookup
                // column below references groupTableId.
                if (GroupCheckBox.Checked)
                {
                    // The group table takes the TREE layout and gets no group or master column of
                    // its own.
                    CreateTable(TABLE_TYPE.TREE, txtTenBangNhom.Text, "", "");

                    childTableRow = new STABLEDESCRow();
                    childTableRow.TABLETYPE = 0;
                    childTableRow.DESCRIPTION = txtTenNhom.Text;
                    childTableRow.USEDEFAULTAEFORM = 30;
                    childTableRow.NAME = txtTenBangNhom.Text;
                    childTableRow.Update();
                    // Kept because the main table's group lookup column is created later, after
                    // childTableRow may have been replaced by the detail row.
                    groupTableId = childTableRow.ID;

                    SCOLUMNRow colGroupNote = new SCOLUMNRow();
                    colGroupNote.STABLEDESCID = childTableRow.ID;
                    colGroupNote.CAPTION = "Ghi chú";
                    colGroupNote.CONTROLTYPE = (string)FieldTypeRegistry.TextTypeName;
                    colGroupNote.NAME = "NOTE";
                    colGroupNote.Update();

                    SCOLUMNRow colGroupName = new SCOLUMNRow();
                    colGroupName.STABLEDESCID = childTableRow.ID;
                    colGroupName.CAPTION = "Tên " + txtTenNhom.Text.ToLower();
                    // The group's NAME column rejects empty and duplicate values, matching the NOT
                    // NULL NAME column in the TREE DDL.
                    colGroupName.ALLOWEMPTY = "NO";
                    colGroupName.ALLOWDUPLICATE = "NO";
                    colGroupName.CONTROLTYPE = (string)FieldTypeRegistry.TextTypeName;
                    colGroupName.NAME = "NAME";
                    colGroupName.Update();
                }
                #endregion

                #region Detail
                if (DetailCheckBox.Checked)
                {
                    // The main table's name is passed as the master name, so the DDL adds a column
                    // named after it with the ID suffix, which colMaster below describes.
                    CreateTable(TABLE_TYPE.DETAIL, txtTenBangChiTiet.Text, "", txtName.Text);

                    childTableRow = new STABLEDESCRow();
                    // MASTERTABLEID is left unset here because the main descriptor does not exist
                    // yet; it is filled in after the main row is saved.
                    childTableRow.TABLETYPE = 4;
                    childTableRow.DESCRIPTION = txtTenChiTiet.Text;
                    childTableRow.USEDEFAULTAEFORM = 0;
                    childTableRow.NAME = txtTenBangChiTiet.Text;
                    childTableRow.Update();

                    SCOLUMNRow colDetailNote = new SCOLUMNRow();
                    colDetailNote.STABLEDESCID = childTableRow.ID;
                    colDetailNote.CAPTION = "Ghi chú";
                    colDetailNote.CONTROLTYPE = (string)FieldTypeRegistry.TextTypeName;
                    colDetailNote.NAME = "NOTE";
                    colDetailNote.Update();
                }
                #endregion

                #region CreateTable(Master)
                STABLEDESCRow tableRow = new STABLEDESCRow();
                tableRow.TABLETYPE = (int)tableType;
                tableRow.AUTOREPORT = 30;
                tableRow.DESCRIPTION = txtTenDoiTuong.Text;
                tableRow.NAME = txtName.Text;
                if (tableType == TABLE_TYPE.DETAIL)
                {
                    // Links the new DETAIL table to the picked master; the chosen lookup's
                    // StringValue is that master's descriptor ID.
                    tableRow.MASTERTABLEID = lueBangMaster.StringValue;
                }
                // Images are copied only when present, so an empty picture leaves the new row's
                // image fields unset.
                if (IMAGE.EditValue != null)
                {
                    tableRow.IMAGE = (byte[])IMAGE.EditValue;
                }
                if (IMAGE32.EditValue != null)
                {
                    tableRow.IMAGE32 = (byte[])IMAGE32.EditValue;
                }

                if (chkCoPhanQuyen.Checked)
                {
                    // Looks up an existing permission by name, with single quotes doubled inside
                    // the literal; an empty result means none exists and one is created.
                    string functionId = Config.Db.GetFirstFieldString("SELECT ID FROM SFUNCTION WHERE NAME = '" + txtTenQuyen.Text.Replace("'", "''") + "'");
                    if (functionId.Length == 0)
                    {
                        SFUNCTIONRow functionRow = new SFUNCTIONRow();
                        functionRow.GROUPNAME = "";
                        functionRow.NAME = txtTenQuyen.Text;
                        // TREE and GRID tables put their permission under "Danh mục", MASTER and
                        // DETAIL under "Chức năng".
                        functionRow.GROUPNAME = (tableType == TABLE_TYPE.TREE || tableType == TABLE_TYPE.GRID) ? "Danh mục" : "Chức năng";
                        functionRow.Update();
                        tableRow.SFUNCTIONID = functionRow.ID;
                    }
                    else
                    {
                        tableRow.SFUNCTIONID = functionId;
                    }
                }
                // The main descriptor is saved here so that tableRow.ID is available to the column
                // rows that follow.
                tableRow.Update();

                SCOLUMNRow colNote = new SCOLUMNRow();
                colNote.STABLEDESCID = tableRow.ID;
                colNote.CAPTION = "Ghi chú";
                colNote.CONTROLTYPE = (string)FieldTypeRegistry.TextTypeName;
                colNote.NAME = "NOTE";
                colNote.Update();

                SCOLUMNRow colName = new SCOLUMNRow();
                colName.STABLEDESCID = tableRow.ID;
                // A DETAIL table has no NAME column in its DDL; its second column is instead the
                // lookup to the master, named from the master's DisplayText plus ID to match the
                // column CreateTable added from the same text.
                if (tableType == TABLE_TYPE.DETAIL)
                {
                    colName.CAPTION = new STABLEDESCRow(lueBangMaster.StringValue).DESCRIPTION;
                    colName.ALLOWEMPTY = "";
                    colName.ALLOWDUPLICATE = "";
                    colName.SHOWONLOOKUP = 0;
                    colName.CONTROLTYPE = (string)FieldTypeRegistry.LookupTypeName;
                    colName.REFTABLEID = lueBangMaster.StringValue;
                    colName.NAME = lueBangMaster.DisplayText + "ID";
                }
                else
                {
                    // TREE and GRID tables caption NAME from the object name, e.g. "Tên kho";
                    // MASTER tables caption it "Số phiếu".
                    colName.CAPTION = (tableType == TABLE_TYPE.TREE || tableType == TABLE_TYPE.GRID) ? "Tên " + txtTenDoiTuong.Text.ToLower() : "Số phiếu";
                    colName.ALLOWEMPTY = "NO";
                    colName.ALLOWDUPLICATE = "NO";
                    colName.SHOWONLOOKUP = 30;
                    colName.CONTROLTYPE = (string)FieldTypeRegistry.TextTypeName;
                    colName.NAME = "NAME";
                }
                colName.Update();

                if (tableType == TABLE_TYPE.MASTER)
                {
                    // Describes the NGAY column that only the MASTER DDL creates, with its default
                    // configuration set to "Today".
                    SCOLUMNRow colDate = new SCOLUMNRow();
                    colDate.STABLEDESCID = tableRow.ID;
                    colDate.CAPTION = "Ngày";
                    colDate.CONTROLTYPE = (string)FieldTypeRegistry.DateTypeName;
                    colDate.NAME = "NGAY";
                    colDate.DEFAULTCONFIGID = "Today";
                    colDate.Update();
                }

                if (GroupCheckBox.Checked)
                {
                    SCOLUMNRow colGroup = new SCOLUMNRow();
                    colGroup.STABLEDESCID = tableRow.ID;
                    colGroup.CAPTION = txtTenNhom.Text;
                    colGroup.CONTROLTYPE = (string)FieldTypeRegistry.LookupTypeName;
                    colGroup.REFTABLEID = groupTableId;
                    // Matches the DDL column added from the group table name, e.g. DNHOMKHO plus
                    // ID, and points at the group descriptor saved earlier.
                    colGroup.NAME = txtTenBangNhom.Text + "ID";
                    colGroup.Update();
                }

                if (DetailCheckBox.Checked)
                {
                    SCOLUMNRow colMaster = new SCOLUMNRow();
                    // Here childTableRow is the detail descriptor, because the detail block ran
                    // after the group block.
                    colMaster.STABLEDESCID = childTableRow.ID;
                    colMaster.CAPTION = txtTenDoiTuong.Text;
                    colMaster.CONTROLTYPE = (string)FieldTypeRegistry.LookupTypeName;
                    colMaster.REFTABLEID = tableRow.ID;
                    colMaster.NAME = txtName.Text + "ID";
                    colMaster.Update();

                    // The detail row is reloaded before setting MASTERTABLEID, now that the main
                    // table's ID exists.
                    STABLEDESCRow detailRow = new STABLEDESCRow(childTableRow.ID);
                    detailRow.MASTERTABLEID = tableRow.ID;
                    detailRow.Update();
                }

                // Set only once every main-table row is written, so an exception above leaves
                // createdTableId unchanged.
                createdTableId = tableRow.ID;
                #endregion

                // Add menu
                if (chkTaoMenu.Checked)
                {
                    SMENURow menu = new SMENURow();
                    menu.NAME = txtMenuTitle.Text;

                    // Set menucode
                    string menuCode = DbUtils.ConvertToCode(txtMenuTitle.Text);
                    // Codes of 36 characters or more are cut to their first 35; a 40-character
                    // code keeps 35 and a 35-character code is kept whole.
                    menu.MENUCODE = (menuCode.Length < 36) ? (menuCode) : (menuCode.Substring(0, 35));

                    menu.OPERATION = 0; // Open Table
                    menu.STABLEDESCID = tableRow.ID;
                    if (IMAGE.EditValue != null)
                    {
                        menu.IMAGE = (byte[])IMAGE.EditValue;
                    }
                    // The menu is placed after existing items using the current maximum AUTOID and
                    // a sort order computed within the chosen parent, or the top level when none
                    // is chosen.
                    menu.AUTOID = DbUtils.GetMaxAutoID(Tables.SMENU.ToString());
                    menu.SORTORDER = No1TreeTable.GetSortOrder(lueMenu.StringValue, Tables.SMENU.ToString());
                    if (lueMenu.StringValue.Length > 0)
                    {
                        SMENURow parentMenu = new SMENURow(lueMenu.StringValue);
                        menu.PARENTID = lueMenu.StringValue;
                        // The path is the parent's own path plus its ID and a colon; a parent with
                        // PARENTDIR "A:" and ID "B" gives "A:B:". With no parent chosen, PARENTID
                        // and PARENTDIR are left unset.
                        menu.PARENTDIR = parentMenu.PARENTDIR + parentMenu.ID + ":";
                    }
                    menu.Update();
                }

                // Reached only if every step succeeded; the dialog then closes with OK.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any failure, including an invalid table name from CreateTable, is shown as a
                // warning and DialogResult stays unset, so the form remains open.
                Msg.ShowWarning(ex.Message);
            }
        }

        /// <summary>
        /// Wired only to the 32px picture: choosing one generates a 16x16 thumbnail for the 16px
        /// picture, and the user is asked first only when a 16px image is already present.
        /// </summary>
        void lueImage_EditValueChanged(object sender, object e)
        {
            // Clearing the 32px picture leaves the 16px picture untouched.
            if (this.IMAGE32.EditValue == null)
                return;
            if (this.IMAGE.EditValue != null)
            {
                if (Msg.ShowYesNo("Bạn có muốn cập nhật ảnh 16px theo ảnh 32px?") != DialogResult.Yes)
                {
                    return;
                }
            }
            this.IMAGE.Image = this.IMAGE32.Image.GetThumbnailImage(16, 16, null, IntPtr.Zero);
        }

        #region Method
        private string GetTablePrefix()
        {
            // DETAIL tables take the first letter of the master's display text, or "T" with no
            // master; MASTER tables use "T"; TREE, GRID and any other type use "D".
            string prefix;
            if (tableType == TABLE_TYPE.DETAIL)
            {
                if (lueBangMaster.DisplayText.Length <= 0)
                    prefix = "T";
                else
                    prefix = lueBangMaster.DisplayText[0].ToString();
            }
            else if (tableType == TABLE_TYPE.MASTER)
            {
                prefix = "T";
            }
            else
            {
                prefix = "D";
            }
            return prefix;
        }

        internal static string NormalizeName(string value)
        {
            // Spaces and commas are stripped before the DbUtils call, and the result is
            // upper-cased, so "kho, hang" becomes "khohang" and then upper case after that call.
            value = value.Replace(" ", "").Replace(",", "");
            value = DbUtils.LoaiBoDauTiengViet(value);
            return value.ToUpper();
        }

        private static bool IsSafeIdentifier(string value)
        {
            // A null value passes, and so does an empty string, since \w* matches nothing; any
            // space, quote or punctuation inside the trimmed text fails.
            return value == null || Regex.IsMatch(value.Trim(), @"^\w*$");
        }

        private static void CreateTable(TABLE_TYPE tableType, string tableName, string groupTableName, string masterTableName)
        {
            // Every name that goes into the DDL text is checked first, so an invalid name throws
            // before any SQL runs.
            if (!IsSafeIdentifier(tableName) || !IsSafeIdentifier(groupTableName) || !IsSafeIdentifier(masterTableName))
                throw new ArgumentException("Tên bảng không hợp lệ!");

            string sql = "";
            // The SQL Server branch uses NVARCHAR and DATETIME; the other branch uses VARCHAR with
            // the UNICODE_CI_AI collation on the text columns and TIMESTAMP.
            if (Config.Db.IsSqlServer)
            {
                // GRID, MASTER and DETAIL share one layout: DETAIL drops NAME and adds the
                // master's ID column, MASTER adds NGAY, and any type gets the group's ID column
                // when a group name is given.
                if (tableType == TABLE_TYPE.GRID || tableType == TABLE_TYPE.MASTER || tableType == TABLE_TYPE.DETAIL)
                {
                    sql = "CREATE TABLE \"TestTable\"(" + Environment.NewLine +
                          "ID VARCHAR(36) NOT NULL," + Environment.NewLine +
                          (tableType != TABLE_TYPE.DETAIL ? "NAME NVARCHAR(255) NOT NULL," + Environment.NewLine : "") +
                          "NOTE NVARCHAR(255)," + Environment.NewLine +
                          (groupTableName.Length > 0 ? groupTableName + "ID VARCHAR(36)," + Environment.NewLine : "") +
                          "STATUS INTEGER NOT NULL," + Environment.NewLine +
                          "USERMODIFIEDID VARCHAR(36)," + Environment.NewLine +
                          "TIMEMODIFIED DATETIME," + Environment.NewLine +
                          "TIMECREATED DATETIME," + Environment.NewLine +
                          (tableType == TABLE_TYPE.MASTER ? "NGAY DATETIME," + Environment.NewLine : "") +
                          (tableType == TABLE_TYPE.DETAIL ? masterTableName + "ID VARCHAR(36)," : "") +
                          "USERCREATEDID VARCHAR(36) NOT NULL," + Environment.NewLine +
                          "PRIMARY KEY (ID)" + Environment.NewLine +
                          ")";
                }
                else if (tableType == TABLE_TYPE.TREE)
                {
                    // TREE tables add the hierarchy columns SORTORDER, PARENTID, PARENTDIR,
                    // ITEMTYPE, AUTOID and SIMAGEID.
                    sql = "CREATE TABLE \"TestTable\"(" + Environment.NewLine +
                          "ID VARCHAR(36) NOT NULL," + Environment.NewLine +
                          "NAME NVARCHAR(255) NOT NULL," + Environment.NewLine +
                          "NOTE NVARCHAR(255)," + Environment.NewLine +
                          (groupTableName.Length > 0 ? groupTableName + "ID VARCHAR(36)," + Environment.NewLine : "") +
                          "STATUS INTEGER NOT NULL," + Environment.NewLine +
                          "USERMODIFIEDID VARCHAR(36)," + Environment.NewLine +
                          "TIMEMODIFIED DATETIME," + Environment.NewLine +
                          "TIMECREATED DATETIME," + Environment.NewLine +
                          "SORTORDER VARCHAR(255)," + Environment.NewLine +
                          "USERCREATEDID VARCHAR(36) NOT NULL," + Environment.NewLine +
                          "PARENTID VARCHAR(36)," + Environment.NewLine +
                          "PARENTDIR VARCHAR(255)," + Environment.NewLine +
                          "ITEMTYPE INTEGER," + Environment.NewLine +
                          "AUTOID BIGINT," + Environment.NewLine +
                          "SIMAGEID VARCHAR(36)," + Environment.NewLine +
                          "PRIMARY KEY (ID)" + Environment.NewLine +
                          ")";
                }
            }
            else
            {
                if (tableType == TABLE_TYPE.GRID || tableType == TABLE_TYPE.MASTER || tableType == TABLE_TYPE.DETAIL)
                {
                    sql = "CREATE TABLE \"TestTable\"(" + Environment.NewLine +
                          "ID VARCHAR(36) NOT NULL," + Environment.NewLine +
                          (tableType != TABLE_TYPE.DETAIL ? "NAME VARCHAR(255) NOT NULL COLLATE UNICODE_CI_AI," + Environment.NewLine : "") +
                          "NOTE VARCHAR(255) COLLATE UNICODE_CI_AI," + Environment.NewLine +
                          (groupTableName.Length > 0 ? groupTableName + "ID VARCHAR(36)," + Environment.NewLine : "") +
                          "STATUS INTEGER NOT NULL," + Environment.NewLine +
                          "USERMODIFIEDID VARCHAR(36)," + Environment.NewLine +
                          "TIMEMODIFIED TIMESTAMP," + Environment.NewLine +
                          "TIMECREATED TIMESTAMP," + Environment.NewLine +
                          (tableType == TABLE_TYPE.MASTER ? "NGAY TIMESTAMP," + Environment.NewLine : "") +
                          (tableType == TABLE_TYPE.DETAIL ? masterTableName + "ID VARCHAR(36)," : "") +
                          "USERCREATEDID VARCHAR(36) NOT NULL," + Environment.NewLine +
                          "PRIMARY KEY (ID)" + Environment.NewLine +
                          ")";
                }
                else if (tableType == TABLE_TYPE.TREE)
                {
                    sql = "CREATE TABLE \"TestTable\"(" + Environment.NewLine +
                          "ID VARCHAR(36) NOT NULL," + Environment.NewLine +
                          "NAME VARCHAR(255) NOT NULL COLLATE UNICODE_CI_AI," + Environment.NewLine +
                          "NOTE VARCHAR(255) COLLATE UNICODE_CI_AI," + Environment.NewLine +
                          (groupTableName.Length > 0 ? groupTableName + "ID VARCHAR(36)," + Environment.NewLine : "") +
                          "STATUS INTEGER NOT NULL," + Environment.NewLine +
                          "USERMODIFIEDID VARCHAR(36)," + Environment.NewLine +
                          "TIMEMODIFIED TIMESTAMP," + Environment.NewLine +
                          "TIMECREATED TIMESTAMP," + Environment.NewLine +
                          "SORTORDER VARCHAR(255)," + Environment.NewLine +
                          "USERCREATEDID VARCHAR(36) NOT NULL," + Environment.NewLine +
                          "PARENTID VARCHAR(36)," + Environment.NewLine +
                          "PARENTDIR VARCHAR(255)," + Environment.NewLine +
                          "ITEMTYPE INTEGER," + Environment.NewLine +
                          "AUTOID BIGINT," + Environment.NewLine +
                          "SIMAGEID VARCHAR(36)," + Environment.NewLine +
                          "PRIMARY KEY (ID)" + Environment.NewLine +
                          ")";
                }
            }

            // The template's placeholder name is replaced with the trimmed, upper-cased table name
            // before the DDL is executed.
            Config.Db.ExecSql(sql.Replace("TestTable", tableName.Trim().ToUpper()));
            // Runs only after the DDL succeeds and passes the name as given, not upper-cased.
            MiraRix.RaiseOnTableAdded(tableName);
        }
        #endregion
    }
}
