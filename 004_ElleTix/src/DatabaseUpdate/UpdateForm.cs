/*
 * Shows how the system tables of an update package differ from the same tables in the open online
 * database, as a checkable tree, and then writes the checked differences back to that database.
 * Init compares each package table with its online copy, row by row, on a key. The key is NAME for
 * SCONFIG and ID otherwise. Under one node per table it adds child nodes marked Added, Modified or
 * Deleted. A STABLEDESC row also counts as modified when its SCOLUMN rows differ. The check-box
 * handlers keep parent and child checks consistent. btnOK_Click can first make a backup, then
 * turns every checked node into INSERT, UPDATE, DELETE or table and column DDL through
 * UpdateTable, ExecSqlWithValue and InsertTableOfNameField, and finally reloads the configuration.
 */
#region

using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using App.Tree;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Sys;

#endregion

namespace DatabaseUpdate
{
    /// <summary>
    /// Class UpdateForm.
    /// </summary>
    internal class UpdateForm : ElleTix.Sys.No1Form
    {
        /// <summary>
        /// Gets the tree model.
        /// </summary>
        /// <value>The tree model.</value>
        private Aga.Controls.Tree.TreeModel treeModel;

        /// <summary>
        /// Gets the datasets.
        /// </summary>
        private DataSet datasets;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Gets the m_cancel button.
        /// </summary>
        private System.Windows.Forms.Button m_cancelButton;

        /// <summary>
        /// Gets the panel.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panel;

        /// <summary>
        /// Gets the tree column21.
        /// </summary>
        private Aga.Controls.Tree.TreeColumn treeColumn21;

        /// <summary>
        /// Gets the tree column22.
        /// </summary>
        private Aga.Controls.Tree.TreeColumn treeColumn22;

        /// <summary>
        /// Gets the tree column23.
        /// </summary>
        private Aga.Controls.Tree.TreeColumn treeColumn23;

        /// <summary>
        /// Gets the tv main.
        /// </summary>
        private Aga.Controls.Tree.TreeViewAdv tvMain;

        /// <summary>
        /// Gets the node icon6.
        /// </summary>
        private Aga.Controls.Tree.NodeControls.NodeIcon nodeIcon6;

        /// <summary>
        /// Gets the node text box6.
        /// </summary>
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox6;

        /// <summary>
        /// Gets the node check box21.
        /// </summary>
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox21;

        /// <summary>
        /// Gets the btn ok.
        /// </summary>
        private System.Windows.Forms.Button btnOK;

        /// <summary>
        /// Gets the btn chon_het.
        /// </summary>
        private System.Windows.Forms.Button btnChon_Het;

        /// <summary>
        /// Gets the btn khong_chon.
        /// </summary>
        private System.Windows.Forms.Button btnKhong_Chon;

        /// <summary>
        /// Gets the chk_update.
        /// </summary>
        private System.Windows.Forms.CheckBox chk_update;

        /// <summary>The system tables of an update package (DataSet), compared with the open database.</summary>
        public UpdateForm(DataSet data)
        {
            this.InitializeComponent();
            this.datasets = data;
            // Init must run after InitializeComponent, because it writes to tvMain and btnOK. It
            // must also run after datasets is assigned, because it reads every table from it.
            this.Init();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Init()
        {
            this.treeModel = new Aga.Controls.Tree.TreeModel();
            // Each package table becomes one top-level node. The node is kept only if at least one
            // row of that table differs.
            foreach (DataTable stDesc in this.datasets.Tables)
            {
                ImageCheckNode nd = new ImageCheckNode(stDesc.TableName, null);
                string sql = "SELECT * FROM " + stDesc.TableName;
                // Online SCONFIG rows whose NAME contains a hyphen are left out of dt. They are
                // never offered for deletion, and a package SCONFIG row with such a name finds no
                // online match, so it shows as Added.
                if (stDesc.TableName.ToUpper() == "SCONFIG")
                {
                    sql += " WHERE NAME NOT LIKE '%-%'";
                }

                DataTable dt = ElleTix.Sys.Config.dbOnline.GetTable(sql);
                // Set to true when the table node should start checked: any added or deleted row,
                // or a modified row that is checked by default.
                bool cheched = false;
                // SCOLUMN gets no node of its own. Its rows are compared and applied together with
                // the STABLEDESC row they belong to.
                if (stDesc.TableName == DbMapping.Tables.SCOLUMN.ToString())
                {
                    continue;
                }

                DataTable onlineColumns = null;
                DataTable offlineColumns = null;
                string sKey = stDesc.TableName == "SCONFIG" ? "NAME" : "ID";
                foreach (DataRow row in stDesc.Rows)
                {
                    // Rows are matched by building a DataTable.Select filter from the key value.
                    // Example: sKey "ID" and value "A1" give the filter ID='A1'.
                    DataRow[] rowsKey = dt.Select(sKey + "='" + row[sKey].ToString() + "'");
                    // A package row with no online match becomes an Added node with the star2
                    // icon. Its UserData holds the package row, which btnOK_Click inserts later.
                    if (rowsKey.Length == 0)
                    {
                        ImageCheckNode ndNew = new ImageCheckNode(
                            row["NAME"].ToString(),
                            ElleTix.Sys.Properties.Resources.star2);
                        ndNew.UserData = row;
                        ndNew.Data = UpdateStates.NodeState.Added;
                        nd.Nodes.Add(ndNew);
                        cheched = true;
                        continue;
                    }

                    // The package row is passed as NewData and the online row as OldData.
                    // FieldDiff therefore walks the online table's columns and skips any the
                    // package lacks.
                    bool changed = this.FieldDiff(row, rowsKey[0]);
                    // For STABLEDESC, a row whose own fields match can still be modified through
                    // its column definitions in SCOLUMN.
                    if (stDesc.TableName == DbMapping.Tables.STABLEDESC.ToString())
                    {
                        // Both SCOLUMN tables are loaded on the first STABLEDESC row that has an
                        // online match, then reused for the rest of this Init call.
                        if (onlineColumns == null)
                        {
                            onlineColumns = ElleTix.Sys.Config.dbOnline.GetTable("SELECT * FROM SCOLUMN");
                            offlineColumns = this.datasets.Tables["SCOLUMN"];
                        }

                        DataRow[] rowsOnline = onlineColumns.Select("STABLEDESCID = '" + row["ID"].ToString() + "'");
                        DataRow[] rowsOffline = offlineColumns.Select("STABLEDESCID = '" + row["ID"].ToString() + "'");
                        // A different number of columns marks the row as modified without
                        // comparing fields. Example: 5 package columns against 4 online columns.
                        if (rowsOnline.Length != rowsOffline.Length)
                        {
                            changed = true;
                        }
                        else if (!changed)
                        {
                            // With equal counts, each package column must exist online under the
                            // same STABLEDESCID and ID and must have equal fields.
                            foreach (DataRow rowOffline in rowsOffline)
                            {
                                DataRow[] rowsColumn = onlineColumns.Select("STABLEDESCID = '" + row["ID"].ToString() +
                                                                            "' AND ID = '" + rowOffline["ID"].ToString() + "'");
                                if (rowsColumn.Length == 0 || this.FieldDiff(rowOffline, rowsColumn[0]))
                                {
                                    changed = true;
                                    break;
                                }
                            }

                            if (!changed)
                            {
                                // The reverse check: every online column must also exist in the
                                // package. Any online ID that the package lacks marks the row as
                                // modified.
                                foreach (DataRow rowOnline in rowsOnline)
                                {
                                    DataRow[] rowsColumn = offlineColumns.Select("STABLEDESCID = '" + row["ID"].ToString() +
                                                                                 "' AND ID = '" + rowOnline["ID"].ToString() + "'");
                                    if (rowsColumn.Length == 0)
                                    {
                                        changed = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Rows with no difference get no node, so they are never written.
                    if (!changed)
                    {
                        continue;
                    }

                    ImageCheckNode ndStDesc = new ImageCheckNode(
                        row["NAME"].ToString(),
                        ElleTix.Sys.Properties.Resources.folder_solid);
                    ndStDesc.UserData = row;
                    ndStDesc.Data = UpdateStates.NodeState.Modified;
                    nd.Nodes.Add(ndStDesc);
                    // Only modified rows of SFORM, SFUNCTION, SMENU and STABLEDESC, and the
                    // SCONFIG entries SharedCode and CompliedCode, start checked. Other modified
                    // rows must be ticked by hand.
                    ndStDesc.IsChecked =
                        stDesc.TableName == "SFORM" || stDesc.TableName == "SFUNCTION"
                        || stDesc.TableName == "SMENU" || stDesc.TableName == "STABLEDESC"
                        || (stDesc.TableName == "SCONFIG"
                            && (ndStDesc.Text == "SharedCode" || ndStDesc.Text == "CompliedCode"));
                    if (ndStDesc.IsChecked)
                    {
                        cheched = true;
                    }
                }

                // Online rows with no package row of the same key become Deleted nodes with the
                // star icon. Their UserData holds the online row.
                foreach (DataRow row2 in dt.Rows)
                {
                    if (stDesc.Select(sKey + "='" + row2[sKey].ToString() + "'").Length != 0)
                    {
                        continue;
                    }

                    ImageCheckNode nds = new ImageCheckNode(
                        row2["NAME"].ToString(),
                        ElleTix.Sys.Properties.Resources.star);
                    nds.UserData = row2;
                    nds.Data = UpdateStates.NodeState.Deleted;
                    nd.Nodes.Add(nds);
                    cheched = true;
                }

                // Tables with no differing rows are dropped. A table node that is kept starts
                // checked as cheched decided. Example: SCONFIG with one modified row "Foo" starts
                // unchecked, while SMENU with one modified row starts checked.
                if (nd.Nodes.Count > 0)
                {
                    nd.IsChecked = cheched;
                    this.treeModel.Nodes.Add(nd);
                }
            }

            // OK is enabled only when at least one table has a difference.
            this.btnOK.Enabled = this.treeModel.Nodes.Count > 0;
            this.tvMain.Model = this.treeModel;
            foreach (Aga.Controls.Tree.TreeNodeAdv node in this.tvMain.Root.Children)
            {
                // Each view node's Tag is the ImageCheckNode built above, matched here by text.
                // Only the STABLEDESC node starts expanded.
                if ((node.Tag as ImageCheckNode).Text == DbMapping.Tables.STABLEDESC.ToString())
                {
                    node.Expand();
                }
            }
        }

        /// <summary>
        /// Checks the field diff.
        /// </summary>
        /// <param name="NewData">The new data.</param>
        /// <param name="OldData">The old data.</param>
        /// <returns><c>true</c> if the rows differ, <c>false</c> otherwise.</returns>
        private bool FieldDiff(DataRow NewData, DataRow OldData)
        {
            // Gives true as soon as any compared column differs. It only reads the two rows.
            bool returnFlag = false;
            byte[] OldImage = null;
            byte[] NewImage = null;
            foreach (DataColumn column in OldData.Table.Columns)
            {
                string column_name = column.ColumnName;
                // ID and the audit columns are never compared. Two rows that differ only in these
                // count as equal.
                if (column_name == "ID" || column_name == "USERMODIFIEDID" || column_name == "TIMEMODIFIED"
                    || column_name == "TIMECREATED" || column_name == "USERCREATEDID")
                {
                    continue;
                }

                // Non-binary values are compared as strings. DBNull gives an empty string, so NULL
                // and "" count as equal, and 5 and "5" also count as equal. A difference sets the
                // flag, but the loop goes on with the remaining columns.
                if (column.DataType != typeof(byte[]))
                {
                    if (NewData.Table.Columns[column_name] == null)
                    {
                        continue;
                    }

                    if (OldData[column_name].ToString() != NewData[column_name].ToString())
                    {
                        returnFlag = true;
                    }

                    continue;
                }

                if (NewData.Table.Columns[column_name] == null)
                {
                    continue;
                }

                // For binary columns, two NULLs are equal, and exactly one NULL is a difference
                // that ends the loop.
                if (OldData[column_name] == System.DBNull.Value && NewData[column_name] == System.DBNull.Value)
                {
                    continue;
                }

                if (OldData[column_name] == System.DBNull.Value || NewData[column_name] == System.DBNull.Value)
                {
                    returnFlag = true;
                    break;
                }

                OldImage = (byte[])OldData[column_name];
                NewImage = (byte[])NewData[column_name];
                // Two non-null blobs are compared byte by byte. The first blob that differs ends
                // the loop.
                if (!BytesEqual(OldImage, NewImage))
                {
                    returnFlag = true;
                    break;
                }
            }

            return returnFlag;
        }

        /// <summary>
        /// Determines whether two byte arrays are equal.
        /// </summary>
        /// <param name="a">The a.</param>
        /// <param name="b">The b.</param>
        /// <returns><c>true</c> if the arrays are equal, <c>false</c> otherwise.</returns>
        public static bool BytesEqual(object a, object b)
        {
            // This also covers two nulls, which count as equal. Exactly one null is unequal.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            if (a == null || b == null)
            {
                return false;
            }

            // The casts throw InvalidCastException if an argument is not a byte array.
            byte[] first = (byte[])a;
            byte[] second = (byte[])b;
            // Arrays of different lengths differ without any byte loop. Otherwise the first byte
            // that does not match ends the comparison.
            if (first.Length != second.Length)
            {
                return false;
            }

            for (int i = 0; i < first.Length; i++)
            {
                if (first[i] != second[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Handles the Click event of the BtnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The backup runs before any statement, so an exception thrown from it leaves the
            // click handler before anything is changed.
            if (this.chk_update.Checked)
            {
                this.BackupDatabase();
            }

            DataTable SCOLUMNdsOnline = null;
            DataTable SCOLUMNdsOffline = null;
            // Only checked table nodes are visited, and inside them only checked row nodes. Each
            // change runs as its own statement, in tree order.
            foreach (Aga.Controls.Tree.TreeNodeAdv node in this.tvMain.Root.Children)
            {
                ImageCheckNode nd = node.Tag as ImageCheckNode;
                if (!nd.IsChecked)
                {
                    continue;
                }

                foreach (ImageCheckNode nds in nd.Nodes)
                {
                    if (!nds.IsChecked)
                    {
                        continue;
                    }

                    DataRow rowData = (DataRow)nds.UserData;
                    string TableName = nd.Text;
                    string keyName = TableName == "SCONFIG" ? "NAME" : "ID";
                    // Deleted rows are removed by key. For STABLEDESC, the physical table named by
                    // the row's NAME is dropped too, and all of its SCOLUMN rows are deleted.
                    if (nds.Data == UpdateStates.NodeState.Deleted)
                    {
                        this.ExecSqlWithValue("DELETE FROM " + TableName + " WHERE " + keyName + " = @VALUE",
                                              rowData[keyName].ToString());
                        if (TableName == DbMapping.Tables.STABLEDESC.ToString())
                        {
                            Config.dbOnline.ExecSql("DROP TABLE " + rowData["NAME"].ToString());
                            this.ExecSqlWithValue("DELETE FROM SCOLUMN WHERE STABLEDESCID = @VALUE",
                                                  rowData["ID"].ToString());
                        }
                    }
                    else if (nds.Data == UpdateStates.NodeState.Modified)
                    {
                        // Modified rows are written with UPDATE, keyed as in Init. A STABLEDESC
                        // row also has its column definitions and physical columns brought in line
                        // with the package.
                        this.UpdateTable(rowData, nd.Text, false);
                        if (TableName == DbMapping.Tables.STABLEDESC.ToString())
                        {
                            // Online SCOLUMN is loaded on the first modified STABLEDESC row and
                            // reused for later ones. It holds the SCOLUMN rows as they were at
                            // that moment.
                            if (SCOLUMNdsOnline == null)
                            {
                                SCOLUMNdsOnline = Config.dbOnline.GetTable("SELECT * FROM SCOLUMN");
                                SCOLUMNdsOffline = this.datasets.Tables["SCOLUMN"];
                            }

                            DataRow[] rowsOfTableOnline = SCOLUMNdsOnline.Select("STABLEDESCID = '" + rowData["ID"].ToString() + "'");
                            DataRow[] rowsOfTableOffline = SCOLUMNdsOffline.Select("STABLEDESCID = '" + rowData["ID"].ToString() + "'");

                            foreach (DataRow rowOffline in rowsOfTableOffline)
                            {
                                DataRow[] rowsOnline = SCOLUMNdsOnline.Select("STABLEDESCID = '" + rowData["ID"].ToString() + "' AND ID = '" + rowOffline["ID"].ToString() + "'");
                                // A package column missing online is inserted into SCOLUMN. The
                                // physical column is added only if the table does not already have
                                // one of that name.
                                if (rowsOnline.Length == 0)
                                {
                                    // The physical table name is taken through Config.GetTableByID
                                    // for this STABLEDESC ID, not from the package row.
                                    string nameTable = Config.GetTableByID(rowData["ID"].ToString()).NAME;
                                    this.UpdateTable(rowOffline, "SCOLUMN", true);
                                    // WHERE 0 = 1 returns no rows, only the table's column schema,
                                    // which is enough to test whether the column exists.
                                    DataTable OnlineTable = Config.dbOnline.GetTable("SELECT * FROM " + nameTable + " WHERE 0 = 1");
                                    if (OnlineTable.Columns[rowOffline["NAME"].ToString()] == null)
                                    {
                                        //Thêm 1 cột vào bảng intsDesc
                                        string sql = "ALTER TABLE " + nameTable + " ADD " + rowOffline["NAME"].ToString() + " " +
                                                     this.GetColumnSqlType(rowOffline["NAME"].ToString(), rowOffline["DATATYPE"]);

                                        try
                                        {
                                            // GetColumnSqlType produces Firebird syntax. On SQL
                                            // Server it is rewritten to NVARCHAR(255) and
                                            // DATETIME, and the collation clause is removed.
                                            if (Config.dbOnline.IsSqlServer)
                                            {
                                                sql = sql.Replace("VARCHAR(255)", "NVARCHAR(255)");
                                                sql = sql.Replace("TIMESTAMP", "DATETIME");
                                                sql = sql.Replace("COLLATE UNICODE_CI_AI", "");
                                            }

                                            Config.dbOnline.ExecSql(sql);
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failed ALTER is shown to the user, and processing
                                            // continues with the next column.
                                            Msg.ShowError(sql + Environment.NewLine + ex.Message);
                                        }
                                    }
                                }
                                else
                                {
                                    // An existing column definition is rewritten only when its
                                    // fields differ.
                                    if (this.FieldDiff(rowOffline, rowsOnline[0]))
                                    {
                                        this.UpdateTable(rowOffline, "SCOLUMN", false);
                                    }
                                }
                            }

                            // Online columns that the package no longer has are removed.
                            foreach (DataRow rowOnline in rowsOfTableOnline)
                            {
                                DataRow[] checkOffline = SCOLUMNdsOffline.Select("STABLEDESCID = '" + rowData["ID"].ToString() + "' AND ID = '" + rowOnline["ID"].ToString() + "'");
                                if (checkOffline.Length == 0)
                                {
                                    string nameColumn = rowOnline["NAME"].ToString();
                                    //Kiểm tra xem còn sử dụng tên cột + id này ở bảng STABLEDESC ko
                                    DataRow[] rowsuserColumn = SCOLUMNdsOffline.Select("STABLEDESCID = '" + rowData["ID"].ToString() + "' AND NAME='" + nameColumn + "'");
                                    if (rowsuserColumn.Length == 0)
                                    {
                                        try
                                        {
                                            // SQL Server needs ALTER TABLE t DROP COLUMN c, while
                                            // the Firebird form is ALTER TABLE t DROP c.
                                            Config.dbOnline.ExecSql("ALTER TABLE " + rowData["NAME"].ToString() + " DROP " + (Config.dbOnline.IsSqlServer ? " COLUMN " : "") + rowOnline["NAME"].ToString());
                                            //Delete cột trong bảng intsDesc
                                        }
                                        catch (Exception Ex)
                                        { }
                                    }

                                    this.ExecSqlWithValue("DELETE FROM SCOLUMN WHERE ID = @VALUE", rowOnline["ID"].ToString());
                                }
                            }
                        }
                    }
                    else if (nds.Data == UpdateStates.NodeState.Added)
                    {
                        // Added rows are inserted. For a new STABLEDESC row, the physical table is
                        // created from its package SCOLUMN rows before those rows are inserted
                        // into SCOLUMN.
                        this.UpdateTable(rowData, nd.Text, true);
                        if (TableName == DbMapping.Tables.STABLEDESC.ToString())
                        {
                            DataRow[] rows = this.datasets.Tables["SCOLUMN"].Select("STABLEDESCID='" + rowData["ID"].ToString() + "'");
                            this.InsertTableOfNameField(rows, rowData["NAME"].ToString(),
                                                   (ElleTix.Sys.TABLE_TYPE) ElleTix.Utils.ConvertTo.Int(rowData["TABLETYPE"]));
                            foreach (DataRow dr in rows)
                            {
                                this.UpdateTable(dr, "SCOLUMN", true);
                            }
                        }
                    }
                }
            }

            // Runs only after every checked change has been applied. It refreshes the status and
            // the in-memory configuration, then closes the dialog with OK.
            App.Designer.ManagementControl.WriteStatus();
            Config.Initialize();
            Msg.ShowInfo("Hệ thống đã update thành công");
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Executes a statement with a single bound value.
        /// </summary>
        /// <param name="sql">The statement containing the @VALUE parameter.</param>
        /// <param name="value">The value.</param>
        private void ExecSqlWithValue(string sql, string value)
        {
            // The value is sent as the bound parameter @VALUE, not placed in the SQL text. The
            // statement must contain exactly that placeholder.
            FbCommand cmd = Config.dbOnline.GetCommand(sql);
            cmd.Parameters.Add("@VALUE", value);
            Config.dbOnline.ExecSql(cmd);
        }

        /// <summary>
        /// Maps a SCOLUMN DATATYPE, stored as an FbDbType number, to a Firebird column type. Date,
        /// Time and TimeStamp all become TIMESTAMP. Any other value falls to text: VARCHAR(36) when
        /// the name ends in ID, VARCHAR(255) otherwise. Example: CUSTOMERID of an unlisted type
        /// gives VARCHAR(36) COLLATE UNICODE_CI_AI.
        /// </summary>
        private string GetColumnSqlType(string ColName, object dataType)
        {
            string sql;
            switch (ElleTix.Utils.ConvertTo.Int(dataType))
            {
                case (int) FbDbType.Array:
                case (int) FbDbType.Binary:
                    sql = "BLOB";
                    break;
                case (int) FbDbType.Decimal:
                    sql = "DECIMAL(18, 2)";
                    break;
                case (int) FbDbType.BigInt:
                    sql = "BIGINT";
                    break;
                case (int) FbDbType.Integer:
                    sql = "INTEGER";
                    break;
                case (int) FbDbType.Date:
                case (int) FbDbType.Time:
                case (int) FbDbType.TimeStamp:
                    sql = "TIMESTAMP";
                    break;
                default:
                    sql = ColName.EndsWith("ID") ? "VARCHAR(36) COLLATE UNICODE_CI_AI" : "VARCHAR(255) COLLATE UNICODE_CI_AI";
                    break;

            }

            return sql;
        }

        /// <summary>
        /// Creates the table if it does not exist yet.
        /// </summary>
        /// <param name="rows">The rows.</param>
        /// <param name="TableName">Name of the table.</param>
        /// <param name="grType">Type of the gr.</param>
        private void InsertTableOfNameField(DataRow[] rows, string TableName, ElleTix.Sys.TABLE_TYPE grType)
        {
            // Existence is checked in the Firebird catalog, counting only user tables and leaving
            // out views. On SQL Server, sys.tables is used instead. If the table already exists,
            // nothing is created.
            string checkSql = "select COUNT(*) from rdb$relations where rdb$view_blr is null and (rdb$system_flag is null or rdb$system_flag = 0) and rdb$relation_name = '" + TableName.Replace("'", "''") + "'";
            if (Config.dbOnline.IsSqlServer)
            {
                checkSql = "SELECT COUNT(*) FROM sys.tables WHERE NAME = '" + TableName.Replace("'", "''") + "'";
            }

            if (Config.dbOnline.GetFirstFieldInt(checkSql) > 0)
            {
                return;
            }

            string ColName;
            string strType;
            string strSql = "";
            foreach (DataRow row in rows)
            {
                ColName = row["NAME"].ToString();
                strType = this.GetColumnSqlType(ColName, row["DATATYPE"]);
                // NAME is made NOT NULL by inserting the constraint before the collation clause.
                // The constraint is added only when the type contains that clause.
                if (ColName == "NAME")
                {
                    strType = strType.Replace("COLLATE UNICODE_CI_AI", " NOT NULL COLLATE UNICODE_CI_AI");
                }

                if (ColName.EndsWith("ID"))
                {
                    strType = strType.Replace("VARCHAR(255)", "VARCHAR(36)");
                }

                // Every definition ends with a comma, because the fixed columns and the primary
                // key always follow.
                strSql += ColName + " " + strType + ",";
            }

            // Every created table gets ID as its primary key, plus STATUS and the audit columns
            // that FieldDiff skips.
            strSql += "ID VARCHAR(36) NOT NULL, \r\n                   STATUS INTEGER NOT NULL," + Environment.NewLine
                      + "USERMODIFIEDID VARCHAR(36)," + Environment.NewLine
                      + "TIMEMODIFIED TIMESTAMP," + Environment.NewLine
                      + "TIMECREATED TIMESTAMP," + Environment.NewLine
                      + "USERCREATEDID VARCHAR(36) NOT NULL,";

            // TREE tables also get the hierarchy columns SORTORDER, PARENTID, PARENTDIR, ITEMTYPE,
            // AUTOID and SIMAGEID.
            if (grType == ElleTix.Sys.TABLE_TYPE.TREE)
            {
                strSql += "SORTORDER VARCHAR(255)," + Environment.NewLine
                          + "PARENTID VARCHAR(36)," + Environment.NewLine
                          + "PARENTDIR VARCHAR(255)," + Environment.NewLine
                          + "ITEMTYPE INTEGER," + Environment.NewLine
                          + "AUTOID BIGINT," + Environment.NewLine
                          + "SIMAGEID VARCHAR(36),";
            }

            strSql += "PRIMARY KEY (ID)";
            // Example: package columns NAME (default type) and PRICE (Decimal) give CREATE TABLE
            // T(NAME VARCHAR(255)  NOT NULL COLLATE UNICODE_CI_AI,PRICE DECIMAL(18, 2),ID
            // VARCHAR(36) NOT NULL, ... PRIMARY KEY (ID)).
            strSql = "CREATE TABLE " + TableName + "(" + strSql + ")";
            // The same SQL Server rewrite as for a single added column.
            if (Config.dbOnline.IsSqlServer)
            {
                strSql = strSql.Replace("COLLATE UNICODE_CI_AI", "");
                strSql = strSql.Replace("VARCHAR(255)", "NVARCHAR(255)");
                strSql = strSql.Replace("TIMESTAMP", "DATETIME");
            }

            Config.dbOnline.ExecSql(strSql);
        }

        /// <summary>
        /// Inserts or updates a row of the table.
        /// </summary>
        /// <param name="rowData">The row data.</param>
        /// <param name="TableName">Name of the table.</param>
        /// <param name="AddField">if set to <c>true</c> the row is inserted, otherwise it is updated.</param>
        private void UpdateTable(DataRow rowData, string TableName, bool AddField)
        {
            string strSql = "";
            string bindSql = "";
            string insertSql = "";
            string updateSql = "";
            // The command starts with empty text. Parameters are attached while the column lists
            // are built, and the text is set once the lists are complete.
            FbCommand cmd = Config.dbOnline.GetCommand(strSql);
            // Every column of the package row's table is written. The target table must have
            // columns with the same names.
            foreach (DataColumn col in rowData.Table.Columns)
            {
                string columnName = col.ColumnName;
                // SCOLUMN's DATATYPE is left out of both INSERT and UPDATE.
                if (TableName == "SCOLUMN" && columnName == "DATATYPE")
                {
                    continue;
                }

                if (bindSql.Length > 0)
                {
                    bindSql += ",";
                    insertSql += ",";
                }

                // ID is never put in the SET list, but it is still bound as @ID, so the WHERE
                // clause can use it.
                if (updateSql.Length > 0 && columnName != "ID")
                {
                    updateSql += ",";
                }

                if (columnName != "ID")
                {
                    updateSql += columnName + "=@" + columnName;
                }

                bindSql += columnName;
                insertSql += "@" + columnName;
                // Blob columns are bound as Binary explicitly. All other values are bound by their
                // runtime type.
                if (col.DataType == typeof(byte[]))
                {
                    cmd.Parameters.Add("@" + columnName, FbDbType.Binary).Value = rowData[columnName];
                }
                else
                {
                    cmd.Parameters.Add("@" + columnName, rowData[columnName]);
                }
            }

            // Example: columns ID, NAME, VALUE give INSERT INTO T (ID,NAME,VALUE) VALUES
            // (@ID,@NAME,@VALUE), or UPDATE T SET NAME=@NAME,VALUE=@VALUE WHERE ID = @ID. SCONFIG
            // is keyed by NAME, which is therefore both set and matched.
            string keyName = TableName == "SCONFIG" ? "NAME" : "ID";
            strSql = AddField
                         ? "INSERT INTO " + TableName + " (" + bindSql + ") VALUES (" + insertSql + ")"
                         : "UPDATE " + TableName + " SET " + updateSql + " WHERE " + keyName + " = @" + keyName;

            cmd.CommandText = strSql;
            Config.dbOnline.ExecSql(cmd);
        }

        /// <summary>
        /// Checks the children.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="value">if set to <c>true</c> [value].</param>
        private void CheckChildren(ImageCheckNode node, bool value)
        {
            // Sets every descendant to the given state, recursing for any depth.
            foreach (ImageCheckNode subNode in node.Nodes)
            {
                subNode.CheckState = value
                                         ? System.Windows.Forms.CheckState.Checked
                                         : System.Windows.Forms.CheckState.Unchecked;
                if (subNode.Nodes.Count > 0)
                {
                    CheckChildren(subNode, value);
                }
            }
        }

        /// <summary>
        /// Handles the CheckStateChanged event of the NodeCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Aga.Controls.Tree.TreePathEventArgs" /> instance containing the event data.</param>
        private void NodeCheckBox_CheckStateChanged(object sender, Aga.Controls.Tree.TreePathEventArgs e)
        {
            // The change cascades down first, then up through the ancestors.
            ImageCheckNode node = (ImageCheckNode)e.Path.LastNode;
            bool value = node.CheckState == System.Windows.Forms.CheckState.Checked;
            CheckChildren(node, value);

            while ((node = node.Parent as ImageCheckNode) != null)
            {
                // Checking a node checks every ancestor, so btnOK_Click reaches it.
                if (value)
                {
                    node.CheckState = System.Windows.Forms.CheckState.Checked;
                    continue;
                }

                // Unchecking clears a parent only when none of its children is still checked. The
                // walk stops at the first ancestor that still has a checked child.
                bool anyChecked = false;
                foreach (ImageCheckNode nds in node.Nodes)
                {
                    if (nds.CheckState == System.Windows.Forms.CheckState.Checked)
                    {
                        anyChecked = true;
                        break;
                    }
                }

                if (anyChecked)
                {
                    return;
                }

                node.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Checks all nodes.
        /// </summary>
        /// <param name="state">The state.</param>
        private void CheckAllNodes(System.Windows.Forms.CheckState state)
        {
            // Sets table nodes and their row nodes. Two levels match the tree that Init builds.
            foreach (ImageCheckNode node in (this.tvMain.Model as Aga.Controls.Tree.TreeModel).Root.Nodes)
            {
                node.CheckState = state;
                foreach (ImageCheckNode nds in node.Nodes)
                {
                    nds.CheckState = state;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the BtnCheckAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnChonHet_Click(object sender, System.EventArgs e)
        {
            CheckAllNodes(System.Windows.Forms.CheckState.Checked);
        }

        /// <summary>
        /// Handles the Click event of the BtnCheckNone control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnKhongChon_Click(object sender, System.EventArgs e)
        {
            CheckAllNodes(System.Windows.Forms.CheckState.Unchecked);
        }

        /// <summary>
        /// Verifica(ções) do Dispose
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and only when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Makes a backup with the Firebird services API before an update. Files go to a BackupData
        /// folder under the application folder, which is created when missing.
        /// </summary>
        private void BackupDatabase()
        {
            //Cau hinh backup
            string PathBackup = Application.StartupPath + @"\BackupData\";
            if (!Directory.Exists(PathBackup))
            {
                Directory.CreateDirectory(PathBackup);
            }

            // The timestamped name gives each run a separate file. Example: "BK 05-03-2021
            // 14-30-00".
            string fileName = "BK " + DateTime.Now.ToString("dd-MM-yyyy HH-mm-ss");


            var backupService = new FirebirdSql.Data.Services.FbBackup();
            // The backup uses the online database's connection string, so it covers the database
            // that the update will change.
            backupService.ConnectionString = Config.dbOnline.ConnectionString;
            //Cau hinh duong dan file backup
            backupService.BackupFiles.Add(new FirebirdSql.Data.Services.FbBackupFile(PathBackup + fileName, 2048));
            backupService.Verbose = true;
            backupService.Options = FirebirdSql.Data.Services.FbBackupFlags.IgnoreLimbo;
            // The service gets one backup file, with 2048 passed as its length, plus the verbose
            // and IgnoreLimbo options, and starts when Execute is called.
            backupService.Execute();
        }

        /// <summary>
        /// Builds the dialog and wires its handlers. The three node controls bind to the node's
        /// Text, Image and IsChecked properties. Changes of the check column go to
        /// NodeCheckBox_CheckStateChanged. The Cancel button closes the dialog with
        /// DialogResult.Cancel. The backup check box starts checked, so a backup runs unless the
        /// user clears it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnKhong_Chon = new System.Windows.Forms.Button();
            this.btnChon_Het = new System.Windows.Forms.Button();
            this.tvMain = new Aga.Controls.Tree.TreeViewAdv();
            this.treeColumn21 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn22 = new Aga.Controls.Tree.TreeColumn();
            this.treeColumn23 = new Aga.Controls.Tree.TreeColumn();
            this.nodeTextBox6 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeIcon6 = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nodeCheckBox21 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.chk_update = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.panel.Controls.Add(this.btnKhong_Chon);
            this.panel.Controls.Add(this.btnChon_Het);
            this.panel.Controls.Add(this.tvMain);
            this.panel.Controls.Add(this.btnOK);
            this.panel.Controls.Add(this.m_cancelButton);
            this.panel.Controls.Add(this.chk_update);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "kryptonPanel1";
            this.panel.Size = new System.Drawing.Size(534, 492);
            this.panel.TabIndex = 0;
            // 
            // btnKhongChon
            // 
            this.btnKhong_Chon.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnKhong_Chon.Location = new System.Drawing.Point(447, 6);
            this.btnKhong_Chon.Name = "btnKhongChon";
            this.btnKhong_Chon.Size = new System.Drawing.Size(75, 25);
            this.btnKhong_Chon.TabIndex = 14;
            this.btnKhong_Chon.Text = "Không chọn";
            this.btnKhong_Chon.UseVisualStyleBackColor = true;
            this.btnKhong_Chon.Click += new System.EventHandler(this.btnKhongChon_Click);
            // 
            // btnChonHet
            // 
            this.btnChon_Het.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnChon_Het.Location = new System.Drawing.Point(366, 6);
            this.btnChon_Het.Name = "btnChonHet";
            this.btnChon_Het.Size = new System.Drawing.Size(75, 25);
            this.btnChon_Het.TabIndex = 13;
            this.btnChon_Het.Text = "Chọn hết";
            this.btnChon_Het.UseVisualStyleBackColor = true;
            this.btnChon_Het.Click += new System.EventHandler(this.btnChonHet_Click);
            // 
            // tvMain
            // 
            this.tvMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                                 | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tvMain.BackColor = System.Drawing.SystemColors.Window;
            this.tvMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvMain.Columns.Add(this.treeColumn21);
            this.tvMain.Columns.Add(this.treeColumn22);
            this.tvMain.Columns.Add(this.treeColumn23);
            this.tvMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvMain.DefaultToolTipProvider = null;
            this.tvMain.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvMain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvMain.FullRowSelect = true;
            this.tvMain.GridLineStyle = Aga.Controls.Tree.GridLineStyle.Vertical;
            this.tvMain.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.LoadOnDemand = true;
            this.tvMain.Location = new System.Drawing.Point(3, 34);
            this.tvMain.Model = null;
            this.tvMain.Name = "tvMain";
            this.tvMain.NodeControls.Add(this.nodeTextBox6);
            this.tvMain.NodeControls.Add(this.nodeIcon6);
            this.tvMain.NodeControls.Add(this.nodeCheckBox21);
            this.tvMain.SelectedNode = null;
            this.tvMain.Size = new System.Drawing.Size(527, 415);
            this.tvMain.TabIndex = 12;
            this.tvMain.Text = "treeViewAdv1";
            this.tvMain.UseColumns = true;
            // 
            // treeColumn21
            // 
            this.treeColumn21.Header = "Nội dung";
            this.treeColumn21.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn21.TooltipText = null;
            this.treeColumn21.Width = 250;
            // 
            // treeColumn22
            // 
            this.treeColumn22.Header = "Trạng thái";
            this.treeColumn22.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn22.TooltipText = null;
            this.treeColumn22.Width = 100;
            // 
            // treeColumn23
            // 
            this.treeColumn23.Header = "Cập nhật";
            this.treeColumn23.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn23.TooltipText = null;
            this.treeColumn23.Width = 100;
            // 
            // nodeTextBox6
            // 
            this.nodeTextBox6.DataPropertyName = "Text";
            this.nodeTextBox6.IncrementalSearchEnabled = true;
            this.nodeTextBox6.LeftMargin = 3;
            this.nodeTextBox6.ParentColumn = this.treeColumn21;
            // 
            // nodeIcon6
            // 
            this.nodeIcon6.DataPropertyName = "Image";
            this.nodeIcon6.LeftMargin = 1;
            this.nodeIcon6.ParentColumn = this.treeColumn22;
            this.nodeIcon6.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nodeCheckBox21
            // 
            this.nodeCheckBox21.DataPropertyName = "IsChecked";
            this.nodeCheckBox21.EditEnabled = true;
            this.nodeCheckBox21.LeftMargin = 0;
            this.nodeCheckBox21.ParentColumn = this.treeColumn23;
            this.nodeCheckBox21.CheckStateChanged += new System.EventHandler<Aga.Controls.Tree.TreePathEventArgs>(this.NodeCheckBox_CheckStateChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(366, 455);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 30);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "Chấp nhận";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.m_cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancelButton.Location = new System.Drawing.Point(447, 455);
            this.m_cancelButton.Name = "btnCancel";
            this.m_cancelButton.Size = new System.Drawing.Size(75, 30);
            this.m_cancelButton.TabIndex = 10;
            this.m_cancelButton.Text = "Thoát";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            // 
            // chkBackup
            // 
            this.chk_update.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chk_update.AutoSize = true;
            this.chk_update.BackColor = System.Drawing.Color.Transparent;
            this.chk_update.Checked = true;
            this.chk_update.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_update.Location = new System.Drawing.Point(12, 463);
            this.chk_update.Name = "chkBackup";
            this.chk_update.Size = new System.Drawing.Size(142, 17);
            this.chk_update.TabIndex = 0;
            this.chk_update.Text = "Sao lưu trước khi update";
            this.chk_update.UseVisualStyleBackColor = false;
            // 
            // UpdateConfirm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancelButton;
            this.ClientSize = new System.Drawing.Size(534, 492);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateConfirm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Xác nhận update";
            ((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
