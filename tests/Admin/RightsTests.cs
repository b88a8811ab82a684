using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;
using Xunit;

namespace ElleTix.Tests.Admin
{
    [Collection("db")]
    public class RightsTests
    {
        /// <summary>A click on a box of the rights grid, as the grid raises it.</summary>
        private static void ClickRight(ElleTix.Sys.GUI.UserMg form, string functionId, string column)
        {
            MiscDataGridView grid = form.grQuyen;
            // Rows are matched on the bound DataRow's ID, so the grid must be bound through
            // DataRowView. First throws when the function is not listed.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem).Row["ID"].ToString() == functionId);
            typeof(ElleTix.Sys.GUI.UserMg).GetMethod("grQuyen_CellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { grid, new DataGridViewCellMouseEventArgs(grid.Columns[column].Index, row.Index, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
        }

        [Fact]
        public void AUserWithoutTheRightToAFunctionIsRefusedIt()
        {
            Database db = TestDatabase.Db;
            Config.Db = db;
            db.ExecSql("INSERT INTO SGROUPUSER (ID, NAME, ITEMTYPE, STATUS) VALUES ('admin-nhom', 'Thu ngân', 0, 30)");
            db.ExecSql("INSERT INTO SUSER (ID, NAME, USERNAME, PASSWORD, ISADMIN, SGROUPUSERID, STATUS) VALUES ('admin-tn', 'Thu ngân 1', 'tn1', '1', 0, 'admin-nhom', 30)");
            DbConfig.UserID = "4f1466a0-0756-4ba9-afa8-053b96ca7569";
            DbConfig.IsAdmin = true;

            // Người dùng và phân quyền: the group gets every right on Báo cáo (8), none on Cấu hình toàn hệ thống (7).
            var form = new ElleTix.Sys.GUI.UserMg();
            form.Show();
            form.tvGroup.TreeView.SelectedNode = form.tvGroup.GetNode("admin-nhom");
            Assert.True(form.tabQuyen.Visible);
            // Function 8 gets colTatCa only. Function 7 gets colTatCa and then colKhoa.
            ClickRight(form, "8", "colTatCa");
            ClickRight(form, "7", "colTatCa");
            ClickRight(form, "7", "colKhoa");
            form.Close();
            // Read after Close: the clicks must be stored in SGROUPROLE by then, leaving MODE 0 on
            // function 7.
            Assert.Equal(0, db.GetFirstFieldInt("SELECT MODE FROM SGROUPROLE WHERE SGROUPUSERID = 'admin-nhom' AND SFUNCTIONID = '7'"));

            // The user of that group: DbUtils' checks apply the rights, and the grid of function 7 refuses him with its message.
            DbConfig.UserID = "admin-tn";
            DbConfig.IsAdmin = false;
            try
            {
                Assert.True(DbUtils.CanAdd("8"));
                Assert.False(DbUtils.CanLogin("7"));
                // A grid with no form, given only its table and function ID, is enough for DoAdd's
                // rights check.
                var grid = new No1DataGrid { Table = DbMapping.Tables.SCONFIG, sFunctionID = "7" };
                using (var d = Dialogs.Answer(DialogResult.OK))
                {
                    // DoAdd returns false and shows the refusal instead of adding.
                    Assert.False(grid.DoAdd(false));
                    Assert.Contains(d.Seen, s => s.Contains("Bạn không có quyền"));
                }
            }
            finally
            {
                DbConfig.UserID = "4f1466a0-0756-4ba9-afa8-053b96ca7569";
                DbConfig.IsAdmin = true;
            }
        }

        [Fact]
        public void ThemTaiKhoanInAGroupAddsAnAccountThatSuaTaiKhoanChangesAndThatLogsInWithTheGroupsRights()
        {
            Database db = TestDatabase.Db;
            Config.Db = db;
            db.ExecSql("INSERT INTO SGROUPUSER (ID, NAME, ITEMTYPE, STATUS) VALUES ('admin-nhom-pv', 'Phục vụ', 0, 30)");
            // The group starts with one SGROUPROLE row, on function 8, and none on 7.
            db.ExecSql("INSERT INTO SGROUPROLE (ID, SGROUPUSERID, SFUNCTIONID, MODE, STATUS) VALUES ('admin-quyen-pv', 'admin-nhom-pv', '8', 16, 30)");
            DbConfig.UserID = "4f1466a0-0756-4ba9-afa8-053b96ca7569";
            DbConfig.IsAdmin = true;
            // The account form as RunSystem registers it.
            Config.RegisterAddEditType(new TableAddEditConfig(DbMapping.Tables.dmnguoidung.ToString(), typeof(UserManagement.UserEditForm), false));

            var form = new ElleTix.Sys.GUI.UserMg();
            form.Show();
            form.tvGroup.TreeView.SelectedNode = form.tvGroup.GetNode("admin-nhom-pv");
            // Filled in by the callback. It stays null if UserEditForm never opens, and the inputs
            // assert then fails.
            string[] inputs = null;
            var refused = new System.Collections.Generic.List<string>();
            // Any other dialog is answered Cancel; the callback fills UserEditForm and presses its
            // accept button itself.
            using (Dialogs.Answer(DialogResult.Cancel, f =>
            {
                if (!(f is UserManagement.UserEditForm)) return;
                // Only mapped fields with an edit control count as inputs; they are expected in
                // the order NAME, USERNAME, PASSWORD.
                inputs = ((UserManagement.UserEditForm)f).FieldMapper.Maps.Where(m => m.EditControl != null).Select(m => m.FieldName).ToArray();
                f.Controls.Find("NAME", true)[0].Text = "Phục vụ 1";
                f.Controls.Find("PASSWORD", true)[0].Text = "pv1";
                // The warning opens inside the Ghi lại click: a second watcher answers it.
                using (var w = Dialogs.Answer(DialogResult.OK))
                {
                    // USERNAME is still empty here, so this first Ghi lại is refused and the form
                    // stays open for the second.
                    f.AcceptButton.PerformClick();
                    refused.AddRange(w.Seen);
                }
                f.Controls.Find("USERNAME", true)[0].Text = "phucvu1";
                f.AcceptButton.PerformClick();
            }))
                form.tsbThemTaiKhoan.PerformClick();
            Assert.Equal(new[] { "NAME", "USERNAME", "PASSWORD" }, inputs);
            Assert.Contains(refused, s => s.Contains("Tài khoản không được để trống"));

            // Sửa tài khoản on the saved account (the grid's current row) changes it; it stays in its group.
            using (Dialogs.Answer(DialogResult.Cancel, f =>
            {
                if (!(f is UserManagement.UserEditForm)) return;
                f.Controls.Find("NAME", true)[0].Text = "Phục vụ 2";
                f.AcceptButton.PerformClick();
            }))
                form.tsbSuaTaiKhoan.PerformClick();
            form.Close();
            // The account is looked up by its new name, which shows both that the edit was saved
            // and that SGROUPUSERID was kept.
            Assert.Equal("admin-nhom-pv", db.GetFirstFieldString("SELECT SGROUPUSERID FROM SUSER WHERE NAME = 'Phục vụ 2'"));

            DbConfig.IsAdmin = false;
            try
            {
                // Logs in with the password given at creation; the name change must have left it.
                Assert.True(PasswordTests.LogIn("phucvu1", "pv1"));
                Assert.True(DbUtils.CanLogin("8"));
                Assert.False(DbUtils.CanLogin("7"));
            }
            finally
            {
                DbConfig.UserID = "4f1466a0-0756-4ba9-afa8-053b96ca7569";
                DbConfig.IsAdmin = true;
            }
        }
    }
}
