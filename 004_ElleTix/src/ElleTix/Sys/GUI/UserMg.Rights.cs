using System;
using System.Data;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys.GUI
{
    /// <summary>
    /// Người dùng và phân quyền: the user groups (SGROUPUSER), the accounts of the chosen group
    /// (SUSER) and the group's rights, written as soon as a box is clicked: per function one
    /// SGROUPROLE row whose MODE holds the RoleMode bits that DbUtils' checks read (0 locked, 16
    /// view, 64 add, 32 edit, 128 delete), and per report one SREPORTROLE row (0 locked, 16 view).
    /// </summary>
    public partial class UserMg
    {
        /// <summary>
        /// The four rights together. By the bit values listed above, this is 16 + 64 + 32 + 128 =
        /// 240. Tất cả is ticked only when MODE equals this exactly.
        /// </summary>
        private const int AllRights = (int)(RoleMode.ViewNew | RoleMode.AddNew | RoleMode.EditNew | RoleMode.RemoveNew);
        /// <summary>
        /// An empty string means no group is chosen, and every handler tests Length, not null.
        /// </summary>
        private string groupId = "";
        private DataTable functionRoles;
        private DataTable reportRoles;

        public UserMg()
        {
            InitializeComponent();
            Config.RegisterAddEditType(new TableAddEditConfig(DbMapping.Tables.SGROUPUSER.ToString(), typeof(GroupUserEditor.GroupUserEditForm)));
            // The function tree: "Tất cả", then one node per function group.
            TreeNode all = GetTreeNodeAt(GetTreeNodes(this.tvQuyen), 0) as TreeNode;
            // Only live functions (STATUS 30) with a group name get a node. Each node's text is
            // the GROUPNAME that grQuyen_OnCustomFilter matches against.
            foreach (DataRow r in Config.Db.GetTable("SELECT DISTINCT GROUPNAME FROM SFUNCTION WHERE STATUS = 30 AND GROUPNAME IS NOT NULL ORDER BY GROUPNAME").Rows)
            {
                TreeNode node = all.Nodes.Add(r["GROUPNAME"].ToString());
                node.ImageIndex = node.SelectedImageIndex = 1;
            }
            all.Expand();
            ResizeByFactor();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Groups and accounts
        private void tvGroup_FocusedNodeChanged(TreeNode node, DataRow r, string ID, TreeItemType type)
        {
            // Set before grUser.LoadData, because grUser_CustomLoadData reads groupId when the
            // query is built.
            groupId = ID ?? "";
            SetToolStripItemEnabled(this.tsbSua, groupId.Length > 0);
            SetToolStripItemEnabled(this.tsbXoa, groupId.Length > 0);
            this.grUser.LoadData("");
            SetControlVisible(this.tabQuyen, groupId.Length > 0);
            this.lblStatus.Text = groupId.Length > 0 && node != null ? "Quyền của nhóm '" + node.Text + "'" : "";
            // With no group the tab is hidden, and the rights tables keep whatever they last held.
            if (groupId.Length == 0) return;
            LoadFunctionRoles();
            // The report list follows the folder chosen in the report tree. With none chosen it
            // lists every report.
            LoadReportRoles(GetSelectedId(this.tvBaoCao) as string);
        }

        /// <summary>No nodes besides the groups themselves.</summary>
        private void tvGroup_OnCustomNode()
        {
        }

        /// <summary>A deleted group takes its rights with it.</summary>
        private void tvGroup_OnDeleted(string ID)
        {
            // Only the two rights tables are cleared here, by group ID. Accounts in SUSER are not
            // touched.
            foreach (string table in new[] { "SGROUPROLE", "SREPORTROLE" })
            {
                FbCommand cmd = Config.Db.GetCommand("DELETE FROM " + table + " WHERE SGROUPUSERID = @ID");
                cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = ID;
                Config.Db.ExecSql(cmd);
            }
            // Falls back to "no group", so the buttons, account list and rights tab do not point
            // at the deleted ID.
            tvGroup_FocusedNodeChanged(null, null, "", TreeItemType.Data);
        }

        private void tsbThemNhom_Click(object sender, EventArgs e) { AddTreeItem(this.tvGroup, false); }
        private void tsbSua_Click(object sender, EventArgs e) { EditTreeItem(this.tvGroup); }
        private void tsbXoa_Click(object sender, EventArgs e) { DeleteTreeItem(this.tvGroup, true); }

        /// <summary>The accounts of the chosen group only.</summary>
        private void grUser_CustomLoadData(object sender, CustomLoadDataArgs e)
        {
            e.And("SGROUPUSERID = @SGROUPUSERID");
            e.Command.Parameters.Add("@SGROUPUSERID", FbDbType.VarChar).Value = groupId;
        }

        /// <summary>A new account belongs to the chosen group.</summary>
        private void grUser_AfterCreatedForm(IAddEditForm form, string ID)
        {
            // An empty ID means the form adds an account. Editing keeps the account's own group.
            if (string.IsNullOrEmpty(ID)) SetFormFieldValue(form, SUSERInfo.SGROUPUSERID.ToString(), groupId);
        }

        private void grUser_OnFocusedRowChanged(bool CanRemove, bool canAdd, bool CanEdit)
        {
            SetToolStripItemEnabled(this.tsbSuaTaiKhoan, CanEdit);
            SetToolStripItemEnabled(this.tsbXoaTaiKhoan, CanRemove);
        }

        private void tsbThemTaiKhoan_Click(object sender, EventArgs e)
        {
            if (groupId.Length == 0)
            {
                Msg.ShowWarning("Mời bạn chọn nhóm người dùng trước khi thêm tài khoản.");
                return;
            }
            AddGridItem(this.grUser, false);
        }

        private void tsbSuaTaiKhoan_Click(object sender, EventArgs e) { EditGridItem(this.grUser); }
        private void tsbXoaTaiKhoan_Click(object sender, EventArgs e) { DeleteGridItem(this.grUser, true); }

        private void btnCancel_Click(object sender, EventArgs e) { CloseForm(this); }
        #endregion

        #region Rights on functions
        /// <summary>Every function with the group's MODE for it (none: locked).</summary>
        private void LoadFunctionRoles()
        {
            // The LEFT JOIN keeps functions the group has no SGROUPROLE row for. Their MODE comes
            // back NULL, and ShowFunctionMode shows such a function as locked.
            FbCommand cmd = Config.Db.GetCommand("SELECT F.ID, F.NAME, F.GROUPNAME, R.MODE FROM SFUNCTION F LEFT JOIN SGROUPROLE R ON R.SFUNCTIONID = F.ID AND R.SGROUPUSERID = @SGROUPUSERID WHERE F.STATUS = 30 ORDER BY F.SORTORDER, F.NAME");
            cmd.Parameters.Add("@SGROUPUSERID", FbDbType.VarChar).Value = groupId;
            functionRoles = Config.Db.GetTable(cmd);
            // These box columns exist only in memory. Saving writes MODE alone.
            foreach (string column in new[] { "KHOA", "XEM", "THEM", "SUA", "XOA", "TATCA" })
                AddDataColumn(GetTableColumns(functionRoles), column, typeof(bool));
            // MODE is written back as an int, so the next click reads a number, not NULL.
            foreach (DataRow r in functionRoles.Rows) ShowFunctionMode(r, ConvertTo.Int(r["MODE"]));
            LoadSearchableData(this.grQuyen, functionRoles);
            // Reapplies the text filter and the function-group filter to the new table.
            SetGridFilter(this.grQuyen, this.txtLoc.Text);
        }

        private static void ShowFunctionMode(DataRow r, int mode)
        {
            // MODE in the row is the only state a click reads; the boxes are derived from it.
            r["MODE"] = mode;
            r["KHOA"] = mode == 0;
            r["XEM"] = HasRoleMode(mode, RoleMode.ViewNew);
            r["THEM"] = HasRoleMode(mode, RoleMode.AddNew);
            r["SUA"] = HasRoleMode(mode, RoleMode.EditNew);
            r["XOA"] = HasRoleMode(mode, RoleMode.RemoveNew);
            r["TATCA"] = mode == AllRights;
        }

        /// <summary>Writes the group's MODE for a function (its one SGROUPROLE row).</summary>
        private void SaveFunctionRole(DataRow r, int mode)
        {
            // One row per group and function: an existing row is found and updated, otherwise a
            // new one is made. If two rows existed, only the one the lookup returns first would
            // change.
            FbCommand cmd = Config.Db.GetCommand("SELECT ID FROM SGROUPROLE WHERE SGROUPUSERID = @SGROUPUSERID AND SFUNCTIONID = @SFUNCTIONID");
            cmd.Parameters.Add("@SGROUPUSERID", FbDbType.VarChar).Value = groupId;
            cmd.Parameters.Add("@SFUNCTIONID", FbDbType.VarChar).Value = r["ID"].ToString();
            string id = ConvertTo.String(Config.Db.GetFirstField(cmd));
            // With no existing row the ID is empty, so a new row object is used and the first
            // click on a function inserts it.
            SGROUPROLERow role = id.Length > 0 ? new SGROUPROLERow(id) : new SGROUPROLERow();
            SetGroupUserId(role, groupId);
            SetFunctionId(role, r["ID"].ToString());
            SetGroupRoleMode(role, mode);
            CommitGroupRole(role);
            // The boxes change only after the commit, so a commit that throws leaves the old state
            // shown.
            ShowFunctionMode(r, mode);
        }

        /// <summary>
        /// A click on a box changes that right: Khóa takes every right away, Tất cả gives or takes
        /// them all, the others switch their own (adding, editing or deleting also needs viewing).
        /// </summary>
        private void grQuyen_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on headers and on the first column change nothing.
            if (GetMouseEventRowIndex(e) < 0 || GetMouseEventColumnIndex(e) < 1) return;
            DataRow r = GetGridDataRow(this.grQuyen, GetMouseEventRowIndex(e)) as DataRow;
            if (r == null) return;
            int mode = ConvertTo.Int(r["MODE"]);
            DataGridViewColumn column = this.grQuyen.Columns[GetMouseEventColumnIndex(e)];
            // Khóa always sets 0. Tất cả toggles between 0 and AllRights; a partial MODE goes to
            // AllRights.
            if (column == this.colKhoa) mode = 0;
            else if (column == this.colTatCa) mode = mode == AllRights ? 0 : AllRights;
            else
            {
                // Any column other than Xem, Thêm or Sửa toggles the delete bit.
                RoleMode right = column == this.colXem ? RoleMode.ViewNew : column == this.colThem ? RoleMode.AddNew : column == this.colSua ? RoleMode.EditNew : RoleMode.RemoveNew;
                // Worked examples with the bit values above: MODE 0, click Sửa gives 0 ^ 32 = 32,
                // then view is added for 48. MODE 80, click Xem gives 64 with view gone, so 0.
                // MODE 48, click Sửa gives 16, view only.
                mode ^= (int)right;
                // Taking view away takes every right, since adding, editing and deleting need it.
                if (right == RoleMode.ViewNew && !HasRoleMode(mode, RoleMode.ViewNew)) mode = 0;
                else if (mode != 0) mode |= (int)RoleMode.ViewNew;
            }
            // Each click is written to the database at once; there is no separate save.
            SaveFunctionRole(r, mode);
            InvalidateGridRow(this.grQuyen, GetMouseEventRowIndex(e));
        }

        /// <summary>The chosen function group, on top of the text filter.</summary>
        private void grQuyen_OnCustomFilter(ref string filter)
        {
            TreeNode node = GetSelectedTreeNode(this.tvQuyen) as TreeNode;
            // The root "Tất cả" (no parent) or no selection adds no group condition.
            if (node == null || node.Parent == null) return;
            // The name becomes a DataView filter literal, so quotes are doubled.
            string group = "GROUPNAME = '" + node.Text.Replace("'", "''") + "'";
            // The text filter is bracketed so that an OR inside it cannot get round the group
            // condition.
            filter = filter.Length > 0 ? "(" + filter + ") AND " + group : group;
        }

        private void grQuyen_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A cell value the grid cannot bind does not raise an exception.
            e.ThrowException = false;
        }

        private void tvQuyen_AfterSelect(object sender, TreeViewEventArgs e) { SetGridFilter(this.grQuyen, this.txtLoc.Text); }
        private void txtLoc_TextChanged(object sender, EventArgs e) { SetGridFilter(this.grQuyen, this.txtLoc.Text); }
        private void tsbChoPhepTatCa_Click(object sender, EventArgs e) { SetAllFunctionRoles(AllRights); }
        private void tsbKhoaTatCa_Click(object sender, EventArgs e) { SetAllFunctionRoles(0); }

        /// <summary>Gives every function the grid shows (after its filters) the same MODE.</summary>
        private void SetAllFunctionRoles(int mode)
        {
            // Nothing is loaded until a group has been chosen.
            if (functionRoles == null) return;
            // Walks the grid's rows, not the table's, so only the rows the filters leave visible
            // change. There is one database round trip per row.
            for (int i = 0; i < GetGridRowCount(GetGridRows(this.grQuyen)); i++)
            {
                DataRow r = GetGridDataRow(this.grQuyen, i) as DataRow;
                if (r != null) SaveFunctionRole(r, mode);
            }
            RefreshControl(this.grQuyen);
        }
        #endregion

        #region Rights on reports
        /// <summary>The report tree shows the folders; their reports are listed on the right.</summary>
        private void tvBaoCao_CustomLoadData(object sender, CustomLoadDataArgs e)
        {
            // The tree holds folders only; LoadReportRoles leaves folders out of the list.
            e.And("ITEMTYPE = " + (int)TreeItemType.Folder);
        }

        private void tvBaoCao_OnCustomNode()
        {
        }

        private void tvBaoCao_FocusedNodeChanged(TreeNode node, DataRow r, string ID, TreeItemType type)
        {
            // Without a group there are no rights to show.
            if (groupId.Length > 0) LoadReportRoles(ID);
        }

        /// <summary>The reports in a folder (every report when none is chosen) with the group's MODE.</summary>
        private void LoadReportRoles(string folderId)
        {
            // A NULL ITEMTYPE counts as a report. A bare <> would drop it, since NULL <> x is not
            // true in SQL.
            FbCommand cmd = Config.Db.GetCommand("SELECT S.ID, S.NAME, R.MODE FROM SREPORT S LEFT JOIN SREPORTROLE R ON R.SREPORTID = S.ID AND R.SGROUPUSERID = @SGROUPUSERID WHERE S.STATUS = 30 AND (S.ITEMTYPE IS NULL OR S.ITEMTYPE <> @FOLDER)");
            cmd.Parameters.Add("@SGROUPUSERID", FbDbType.VarChar).Value = groupId;
            cmd.Parameters.Add("@FOLDER", FbDbType.Integer).Value = (int)TreeItemType.Folder;
            if (!string.IsNullOrEmpty(folderId))
            {
                // Appended before ORDER BY, so the order of these appends must stay.
                cmd.CommandText += " AND S.PARENTID = @PARENTID";
                cmd.Parameters.Add("@PARENTID", FbDbType.VarChar).Value = folderId;
            }
            cmd.CommandText += " ORDER BY S.SORTORDER, S.NAME";
            reportRoles = Config.Db.GetTable(cmd);
            // Reports have only locked or view.
            AddDataColumn(GetTableColumns(reportRoles), "KHOA", typeof(bool));
            AddDataColumn(GetTableColumns(reportRoles), "XEM", typeof(bool));
            foreach (DataRow r in reportRoles.Rows) ShowReportMode(r, ConvertTo.Int(r["MODE"]));
            LoadSearchableData(this.grBaoCao, reportRoles);
            SetGridFilter(this.grBaoCao, this.txtLocBaoCao.Text);
        }

        private static void ShowReportMode(DataRow r, int mode)
        {
            r["MODE"] = mode;
            r["KHOA"] = mode == 0;
            r["XEM"] = HasRoleMode(mode, RoleMode.ViewNew);
        }

        private void SaveReportRole(DataRow r, int mode)
        {
            FbCommand cmd = Config.Db.GetCommand("SELECT ID FROM SREPORTROLE WHERE SGROUPUSERID = @SGROUPUSERID AND SREPORTID = @SREPORTID");
            cmd.Parameters.Add("@SGROUPUSERID", FbDbType.VarChar).Value = groupId;
            cmd.Parameters.Add("@SREPORTID", FbDbType.VarChar).Value = r["ID"].ToString();
            string id = ConvertTo.String(Config.Db.GetFirstField(cmd));
            SREPORTROLERow role = id.Length > 0 ? new SREPORTROLERow(id) : new SREPORTROLERow();
            SetReportRoleGroupUserId(role, groupId);
            SetReportRoleReportId(role, r["ID"].ToString());
            SetReportRoleMode(role, mode);
            CommitReportRole(role);
            ShowReportMode(r, mode);
        }

        private void grBaoCao_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (GetMouseEventRowIndex(e) < 0 || GetMouseEventColumnIndex(e) < 1) return;
            DataRow r = GetGridDataRow(this.grBaoCao, GetMouseEventRowIndex(e)) as DataRow;
            if (r == null) return;
            // Any box but Xem locks. Clicking Xem again keeps view rather than toggling it.
            SaveReportRole(r, this.grBaoCao.Columns[GetMouseEventColumnIndex(e)] == this.colXemBaoCao ? (int)RoleMode.ViewNew : 0);
            InvalidateGridRow(this.grBaoCao, GetMouseEventRowIndex(e));
        }

        private void grBaoCao_OnCustomFilter(ref string filter)
        {
        }

        private void txtLocBaoCao_TextChanged(object sender, EventArgs e) { SetGridFilter(this.grBaoCao, this.txtLocBaoCao.Text); }
        private void tsbChoPhepTatCaBaoCao_Click(object sender, EventArgs e) { SetAllReportRoles((int)RoleMode.ViewNew); }
        private void tsbXoaTatCaBaoCao_Click(object sender, EventArgs e) { SetAllReportRoles(0); }

        private void SetAllReportRoles(int mode)
        {
            if (reportRoles == null) return;
            for (int i = 0; i < GetGridRowCount(GetGridRows(this.grBaoCao)); i++)
            {
                DataRow r = GetGridDataRow(this.grBaoCao, i) as DataRow;
                if (r != null) SaveReportRole(r, mode);
            }
            RefreshControl(this.grBaoCao);
        }
        #endregion
    }
}
