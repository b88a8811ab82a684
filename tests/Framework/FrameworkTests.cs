/*
 * Drives the shared Sys and Db helpers against the test database the way the screens call them. An
 * edit form from Config's registry loads a SCONFIGGROUP row into its named controls and writes
 * changes back. DbUtils' rights checks read the current user's group role, a ViewLoader turns a
 * saved view table into SQL, a No1DataGrid switches its add and delete buttons, and DbUtils gives
 * the next AUTOID and strips Vietnamese accents. Each test first points the static Config.Db at
 * TestDatabase.Db, since the helpers take their connection from there. The db collection keeps
 * these tests from running in parallel with the others that share the database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;
using Xunit;

namespace ElleTix.Tests.Framework
{
    /// <summary>The shared types of ElleTix.Sys as the screens use them.</summary>
    [Collection("db")]
    public class FrameworkTests
    {
        /// <summary>
        /// Searches the whole control tree and takes the first match. A missing name fails with an
        /// index error on the empty array, and a control of another type fails the cast, so a
        /// renamed control breaks the test at the lookup.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void AnEditFormFillsItsControlsFromTheRowAndWritesTheChangedValuesBack()
        {
            Database db = TestDatabase.Db;
            // Config.Db is a static that the forms and DbUtils read, so each test sets it before
            // anything opens.
            Config.Db = db;
            // The row starts with MAUHOADON 60, NOTE and AUTOID 7; the later asserts check that
            // NOTE and AUTOID survive an edit of other fields.
            db.ExecSql("INSERT INTO SCONFIGGROUP (ID, NAME, NOTE, STATUS, MAUHOADON, AUTOID, ITEMTYPE) VALUES ('fw-nhom', 'Nhóm khung', 'ghi chú', 30, 60, 7, 0)");
            // As the login registers it (SFORM.UseCase), then opens a row of the table.
            Config.RegisterAddEditType(new TableAddEditConfig("SCONFIGGROUP", typeof(global::ConfigGroupEditForm)));
            // A row ID opens the existing record; the same call with a null ID further down opens
            // an empty form for a new one.
            using (Form form = (Form)Config.CreateAeForm("SCONFIGGROUP", null, "fw-nhom"))
            {
                // Show raises the form's Load event, so the asserts read the controls after
                // whatever the form does on load.
                form.Show();
                Assert.Equal("Nhóm khung", Find<TextBox>(form, "txtNAME").Text);
                Assert.True(Find<RadioButton>(form, "rdTrangIn").Checked);

                Find<TextBox>(form, "txtNAME").Text = "Nhóm khung mới";
                Find<RadioButton>(form, "rdSoHoaDon").Checked = true;
                // PerformClick runs the OK handler at once; DialogResult OK means the save went
                // through, and the select after the block checks it in the database.
                Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            DataRow r = db.GetFirstRow("SELECT NAME, NOTE, MAUHOADON, AUTOID, USERMODIFIEDID, TIMEMODIFIED FROM SCONFIGGROUP WHERE ID = 'fw-nhom'");
            Assert.Equal("Nhóm khung mới", r["NAME"]);
            // The expected value ties the rdSoHoaDon choice to MAUHOADON 90, where rdTrangIn went
            // with the starting 60.
            Assert.Equal(90, Convert.ToInt32(r["MAUHOADON"]));
            // The fields that were not changed keep their values.
            Assert.Equal("ghi chú", r["NOTE"]);
            Assert.Equal(7L, Convert.ToInt64(r["AUTOID"]));
            Assert.NotEqual(DBNull.Value, r["TIMEMODIFIED"]);

            // A new record: a name already used is refused (the name's map disallows duplicates), another is inserted with the next AUTOID.
            long next = DbUtils.GetMaxAutoID("SCONFIGGROUP");
            // The AUTOID read just above is the one the insert must take, so it has to be read
            // before this form saves anything.
            using (Form form = (Form)Config.CreateAeForm("SCONFIGGROUP", null, null))
            {
                form.Show();
                Find<TextBox>(form, "txtNAME").Text = "Nhóm khung mới";
                // Messages the form shows inside this block are answered with OK and collected in
                // d.Seen, where the duplicate-name message is looked for.
                using (var d = Dialogs.Answer(DialogResult.OK))
                {
                    Find<Button>(form, "btnOK").PerformClick();
                    Assert.Contains(d.Seen, s => s.Contains("đã tồn tại"));
                }
                // The refused save leaves DialogResult short of OK, so the same form is given a
                // second name and saved again.
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Find<TextBox>(form, "txtNAME").Text = "Nhóm khung thứ hai";
                Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            r = db.GetFirstRow("SELECT AUTOID, STATUS, ITEMTYPE FROM SCONFIGGROUP WHERE NAME = 'Nhóm khung thứ hai'");
            // The new record gets exactly the AUTOID read before the form opened, and STATUS comes
            // out as 30 although the form never set it.
            Assert.Equal(next, Convert.ToInt64(r["AUTOID"]));
            Assert.Equal(30, Convert.ToInt32(r["STATUS"]));
        }

        [Fact]
        public void TheRightsChecksFollowTheUsersGroupRole()
        {
            Database db = TestDatabase.Db;
            Config.Db = db;
            db.ExecSql("INSERT INTO SGROUPUSER (ID, NAME, ITEMTYPE, STATUS) VALUES ('fw-nhom', 'Phục vụ', 0, 30)");
            db.ExecSql("INSERT INTO SUSER (ID, NAME, USERNAME, PASSWORD, ISADMIN, SGROUPUSERID, STATUS) VALUES ('fw-pv', 'Phục vụ 1', 'fwpv', '1', 0, 'fw-nhom', 30)");
            // fw-pv is in group fw-nhom; fw-moi has no SGROUPUSERID, so no SGROUPROLE row can
            // reach it.
            db.ExecSql("INSERT INTO SUSER (ID, NAME, USERNAME, PASSWORD, ISADMIN, STATUS) VALUES ('fw-moi', 'Chưa có nhóm', 'fwmoi', '1', 0, 30)");
            // The group may open and add on function fw-1 (MODE 16 | 64), nothing more.
            db.ExecSql("INSERT INTO SGROUPROLE (ID, SGROUPUSERID, SFUNCTIONID, MODE, STATUS) VALUES ('fw-q1', 'fw-nhom', 'fw-1', 80, 30)");
            // UserID and IsAdmin are statics the rights checks read; they are saved here and
            // restored in finally, so a failing assert does not leave later tests running as
            // fw-pv, fw-moi or an administrator.
            string user = DbConfig.UserID;
            bool admin = DbConfig.IsAdmin;
            try
            {
                DbConfig.IsAdmin = false;
                DbConfig.UserID = "fw-pv";
                // With MODE 80 the group can log in to, view and add on fw-1, but not edit or
                // delete.
                Assert.True(DbUtils.CanLogin("fw-1"));
                Assert.True(DbUtils.CanView("fw-1"));
                Assert.True(DbUtils.CanAdd("fw-1"));
                Assert.False(DbUtils.CanEdit("fw-1"));
                Assert.False(DbUtils.CanDelete("fw-1"));
                // The role read as a number through GetRole and tested against a RoleMode mask
                // gives the same answers as the named checks.
                Assert.True(DbUtils.CanDo((int)DbUtils.GetRole("fw-1"), RoleMode.VISIBLE | RoleMode.ADD));
                Assert.False(DbUtils.CanDo((int)DbUtils.GetRole("fw-1"), RoleMode.DELETE));
                // fw-2 has no SGROUPROLE row for the group, so the same user is refused there.
                Assert.False(DbUtils.CanLogin("fw-2"));

                // A user without a group role: refused; a function with no ID is open to all.
                DbConfig.UserID = "fw-moi";
                Assert.False(DbUtils.CanLogin("fw-1"));
                Assert.False(DbUtils.CanAdd("fw-1"));
                // For a user without a role, even a check against RoleMode.NONE is refused.
                Assert.False(DbUtils.CanDo((int)DbUtils.GetRole("fw-1"), RoleMode.NONE));
                // An empty function ID passes even for this user, who has no group.
                Assert.True(DbUtils.CanLogin(""));

                // An administrator may do everything.
                DbConfig.IsAdmin = true;
                // With IsAdmin set, fw-moi still has no role, yet passes edit and delete on fw-1.
                Assert.True(DbUtils.CanEdit("fw-1") && DbUtils.CanDelete("fw-1"));
            }
            finally
            {
                DbConfig.UserID = user;
                DbConfig.IsAdmin = admin;
            }
        }

        [Fact]
        public void AViewsSqlKeepsItsFilterAndItsOrder()
        {
            Database db = TestDatabase.Db;
            Config.Db = db;
            db.ExecSql("INSERT INTO DBAN (ID, NAME, ROOMADDRESS, NUMCHAIRS, STATUS) VALUES ('fw-b1', 'Bàn 1', 'fw-san', 2, 30)");
            db.ExecSql("INSERT INTO DBAN (ID, NAME, ROOMADDRESS, NUMCHAIRS, STATUS) VALUES ('fw-b2', 'Bàn 2', 'fw-san', 6, 30)");
            db.ExecSql("INSERT INTO DBAN (ID, NAME, ROOMADDRESS, NUMCHAIRS, STATUS) VALUES ('fw-b3', 'Bàn 3', 'fw-lau', 4, 30)");
            // fw-b4 is on fw-san like fw-b1 and fw-b2, but its STATUS is -30, so only the STATUS =
            // 30 filter can drop it.
            db.ExecSql("INSERT INTO DBAN (ID, NAME, ROOMADDRESS, NUMCHAIRS, STATUS) VALUES ('fw-b4', 'Bàn 4', 'fw-san', 9, -30)");
            // The view as the view editor saves it: DBAN's ROOMADDRESS with a condition, NUMCHAIRS sorted down.
            DataTable view = ViewLoader.CreateViewTable();
            // In the first row the condition is the fifth value and the caption Khu the eighth; in
            // the second row the DESC sort is the fourth value and Số ghế the caption.
            view.Rows.Add(new object[] { "46070d50-d098-5a91-8e92-655fc8bc8cad", "70c914e1-fb8c-436c-aae5-5689e7b2d5db", null, null, "= 'fw-san'", null, null, "Khu", null, null, null, null, "1", "", true });
            view.Rows.Add(new object[] { "060229cf-790a-500f-bb1c-1f65a3f4ed2f", "70c914e1-fb8c-436c-aae5-5689e7b2d5db", null, "DESC", null, null, null, "Số ghế", null, null, null, null, "2", "", true });
            // The view rows go to ViewLoader as an array, and RootTable is worked out from them as
            // DBAN, the table the SELECT is built on.
            ViewLoader loader = new ViewLoader(ElleTix.Utils.ConvertTo.DataTableToArray(view), null, false, false);

            Assert.Equal("DBAN", loader.RootTable);
            // An empty command is passed in so that LoadView fills its CommandText, which is read
            // back to check the SQL it built.
            FirebirdSql.Data.FirebirdClient.FbCommand cmd = db.GetCommand("");
            // The extra condition keeps only this test's fw- rows, so rows that other tests leave
            // in DBAN do not change the count.
            DataTable rows = loader.LoadView(cmd, "", "\"DBAN\".ID STARTING WITH 'fw-'", "");
            string sql = cmd.CommandText;
            // The SELECT lists ID first and then each view column aliased to its own name, all
            // from DBAN.
            Assert.StartsWith("SELECT \"DBAN\".ID, \"DBAN\".\"ROOMADDRESS\" AS \"ROOMADDRESS\", \"DBAN\".\"NUMCHAIRS\" AS \"NUMCHAIRS\" FROM \"DBAN\" WHERE ", sql);
            Assert.Contains("\"DBAN\".STATUS = 30", sql);
            Assert.Contains("\"DBAN\".\"ROOMADDRESS\" = 'fw-san'", sql);
            Assert.EndsWith(" ORDER BY \"DBAN\".\"NUMCHAIRS\" DESC", sql);
            // fw-b4 is dropped by its STATUS and fw-b3 by the address, leaving fw-b2 with 6 chairs
            // before fw-b1 with 2 under the DESC order.
            Assert.Equal(new[] { "fw-b2", "fw-b1" }, new[] { rows.Rows[0]["ID"], rows.Rows[1]["ID"] });
            Assert.Equal(2, rows.Rows.Count);
        }

        [Fact]
        public void AReadOnlyGridLetsAddWithoutASelectionAndDeleteOnlyWithOne()
        {
            Config.Db = TestDatabase.Db;
            using (var form = new Form())
            {
                var add = new ToolStripButton();
                var remove = new ToolStripButton();
                // The grid is bound to SCONFIG and handed the two toolbar buttons whose Enabled
                // state the asserts check.
                var grid = new No1DataGrid { Table = DbMapping.Tables.SCONFIG, Dock = DockStyle.Fill, AddButton = add, DeleteButton = remove };
                form.Controls.Add(grid);
                form.Show();
                grid.GridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "NAME" });
                // With ReadOnly set, rows cannot be edited in place, and adding must still go
                // through the add button.
                grid.GridView.ReadOnly = true;

                grid.LoadData("");
                // Setting the current cell gives the grid a selected cell, and with it the delete
                // button turns on.
                grid.GridView.CurrentCell = grid.GridView.Rows[0].Cells[0];
                Assert.True(add.Enabled);
                Assert.True(remove.Enabled);
                // A filter that finds nothing: there is no row to delete, and one can still be added.
                grid.LoadData("ID = 'khong-co'");
                Assert.Equal(0, grid.GridView.SelectedCells.Count);
                Assert.True(add.Enabled);
                Assert.False(remove.Enabled);
            }
        }

        [Fact]
        public void TheNextAutoIdAndTextWithoutAccents()
        {
            Database db = TestDatabase.Db;
            Config.Db = db;
            long next = DbUtils.GetMaxAutoID("SREPORTTEMPLATE");
            // The new AUTOID sits 40 above the current next value, so the following result can
            // only come from this row.
            db.ExecSql("INSERT INTO SREPORTTEMPLATE (ID, NAME, STATUS, AUTOID) VALUES ('fw-m1', 'Mẫu', 30, " + (next + 40) + ")");
            // GetMaxAutoID returns one above the highest AUTOID: if next was 5, the row holds 45
            // and the call now gives 46.
            Assert.Equal(next + 41, DbUtils.GetMaxAutoID("SREPORTTEMPLATE"));

            // Đ and đ become D and d, each accented vowel becomes its plain letter, and spaces and
            // commas stay as they are.
            Assert.Equal("Soc Trang Da Nang, duong Ngo Quyen", DbUtils.LoaiBoDauTiengViet("Sóc Trăng Đà Nẵng, đường Ngô Quyền"));
            // Capitals lose their accents too and stay capitals.
            Assert.Equal("HOA DON BAN LE", DbUtils.LoaiBoDauTiengViet("HÓA ĐƠN BÁN LẺ"));
        }
    }
}
