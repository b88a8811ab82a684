using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Utils;
using Xunit;

namespace ElleTix.Tests.DevTools
{
    /// <summary>
    /// Công cụ nhà phát triển › Bảng › Bảng dạng từ điển: the table editor creates the table in the database,
    /// describes it in STABLEDESC/SCOLUMN and adds its menu row under the folder chosen in "Menu cha"; Bảng chi tiết
    /// makes a detail table of it, chosen as its master; the table's node › Chỉnh sửa opens its designer
    /// page, which adds a column (ALTER TABLE and its SCOLUMN row); the menu row then opens the table's
    /// management grid with its rows and columns.
    /// </summary>
    [Collection("db")]
    public class TableDesignerTests
    {
        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks the row named name in the lookup's open list; nothing when no list is open or the row is not in it
        /// (a throw in a dialog's callback would repeat on every tick), so the checks after the dialog tell.
        /// </summary>
        private static void Choose(No1LookupEdit lookup, string name)
        {
            var list = (ContextMenuStrip)typeof(No1LookupEdit).GetField("dropMenu",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(lookup);
            if (list != null) ProgramRun.Items(list.Items).FirstOrDefault(i => i.Text == name)?.PerformClick();
        }

        [Fact]
        public void ATableWhoseNameIsTakenLeavesNoGroupOrDetailTableBehind()
        {
            Config.Db = TestDatabase.Db;
            Config.Db.ExecSql("CREATE TABLE DKHOTRUNG (ID VARCHAR(36) NOT NULL PRIMARY KEY)");
            int Tables(string name) => ConvertTo.Int(Config.Db.GetFirstField("SELECT COUNT(*) FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = '" + name + "'"))
                + ConvertTo.Int(Config.Db.GetFirstField("SELECT COUNT(*) FROM STABLEDESC WHERE NAME = '" + name + "'"));
            using (var form = new MenuTableEditor.TableEditForm(TABLE_TYPE.GRID))
            {
                form.Show();
                // Bảng dạng lưới "Kho trùng" (DKHOTRUNG, which exists) with its group and detail tables.
                Find<TextBox>(form, "txtTenDoiTuong").Text = "Kho trùng";
                Find<CheckBox>(form, "chkCoNhom").Checked = true;
                Find<CheckBox>(form, "chkCoChiTiet").Checked = true;
                using (var d = Dialogs.Answer(DialogResult.OK))
                {
                    Find<Button>(form, "btnOK").PerformClick();
                    Assert.Single(d.Seen);
                }
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.Equal(0, Tables("DNHOMKHOTRUNG"));
                Assert.Equal(0, Tables("TKHOTRUNGCHITIET"));

                // Under a free name the three tables are made and described.
                Find<TextBox>(form, "txtTenDoiTuong").Text = "Kho mới";
                Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(new[] { 2, 2, 2 }, new[] { Tables("DKHOMOI"), Tables("DNHOMKHOMOI"), Tables("TKHOMOICHITIET") });
            Assert.Equal(0, ConvertTo.Int(Config.Db.GetFirstField("SELECT COUNT(DNHOMKHOMOIID) FROM DKHOMOI")));
        }

        [Fact]
        public void TableDefinedInTheEditorExistsIsDescribedAndOpensInItsGrid()
        {
            string tableId = null;
            var seen = new List<string>();
            TreeGridMg page = null;
            var rows = new List<string>();
            var headers = new List<string>();
            bool folderShown = false;
            ProgramRun.Sessions(main =>
            {
              new SMENURow { NAME = "Giao hàng" }.Update();
              using (var tools = ProgramRun.OpenTools(main, seen))
              {
                TreeView tree = Find<TreeView>(tools, "tvMain");
                // The tree's context menu (shown on a right click).
                var menuStrip = (ContextMenuStrip)typeof(App.Ui.Helpers.MainForm).GetField("deleteMenuItem",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(tools);
                ToolStripItem Item(string name) => ProgramRun.Items(menuStrip.Items).Single(i => i.Name == name);

                // Bảng › Bảng dạng từ điển: the table editor, filled in as a user would.
                using (var d = Dialogs.Answer(DialogResult.Cancel, f =>
                {
                    if (!(f is MenuTableEditor.TableEditForm)) return;
                    Find<TextBox>(f, "txtTenDoiTuong").Text = "Tuyến giao hàng";
                    Find<CheckBox>(f, "chkTaoMenu").Checked = true;
                    Find<No1LookupEdit>(f, "lueMenu").showDropDown();
                    Choose(Find<No1LookupEdit>(f, "lueMenu"), "Giao hàng");
                    Find<Button>(f, "btnOK").PerformClick();
                }))
                {
                    tree.SelectedNode = tree.Nodes["Table"];
                    Item("đốiTượngDạngTừĐiểnToolStripMenuItem").PerformClick();
                    Assert.Equal(1, d.Seen.Count);
                }
                // Bảng chi tiết: OK opens the master list; the new table is chosen and OK makes the detail table.
                using (var d = Dialogs.Answer(DialogResult.Cancel, f =>
                {
                    if (!(f is MenuTableEditor.TableEditForm)) return;
                    Find<TextBox>(f, "txtTenDoiTuong").Text = "Chuyến";
                    Find<Button>(f, "btnOK").PerformClick();
                    Choose(Find<No1LookupEdit>(f, "lueBangMaster"), "DTUYENGIAOHANG");
                    Find<Button>(f, "btnOK").PerformClick();
                }))
                    Item("bảngChiTiếtToolStripMenuItem").PerformClick();
                Assert.Equal(0, ConvertTo.Int(Config.Db.GetFirstField("SELECT COUNT(*) FROM DTUYENGIAOHANG")));
                tableId = Config.Db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'DTUYENGIAOHANG'").ToString();
                Assert.Equal("Tuyến giao hàng", new STABLEDESCRow(tableId).DESCRIPTION);
                string[] columns = Config.Db.GetTable("SELECT NAME FROM SCOLUMN WHERE STABLEDESCID = '" + tableId + "'")
                    .Rows.Cast<DataRow>().Select(r => r[0].ToString()).OrderBy(n => n).ToArray();
                Assert.Equal(new[] { "NAME", "NOTE" }, columns);
                Assert.Equal(0, ConvertTo.Int(Config.Db.GetFirstField("SELECT COUNT(DTUYENGIAOHANGID) FROM TCHUYEN")));
                Assert.Equal(tableId, Config.Db.GetFirstField("SELECT REFTABLEID FROM SCOLUMN WHERE NAME = 'DTUYENGIAOHANGID'"));

                // Its node › Chỉnh sửa: the table designer page, where a phone column is added and saved.
                tree.SelectedNode = tree.Nodes["Table"].Nodes[tableId];
                Item("chỉnhSửaToolStripMenuItem").PerformClick();
                var designer = ProgramRun.All(tools).OfType<App.TableDesigner.BindingAccessors>().Single();
                using (var d = Dialogs.Answer(DialogResult.No))
                {
                    ToolStrip tools2 = Find<ToolStrip>(designer, "toolStrip1");
                    tools2.Items["tsbThem"].PerformClick();
                    DataGridView grid = Find<DataGridView>(designer, "grMain");
                    grid.EndEdit();
                    DataRowView added = (DataRowView)grid.Rows[grid.Rows.Count - 1].DataBoundItem;
                    added["CAPTION"] = "Điện thoại";
                    added["TENCOT"] = "DIENTHOAI";
                    added["DULIEU"] = "VARCHAR(50)";
                    added["CONTROLTYPE"] = "Text";
                    added.EndEdit();
                    tools2.Items["tsbSave"].PerformClick();
                    Assert.Equal(new[] { ": Dữ liệu ghi thành công, bạn có muốn thoát không?" }, d.Seen.Select(x => x.Split('|')[0].Trim()));
                }
              }
                // A row of the new table, for its grid.
                Config.Db.ExecSql("INSERT INTO DTUYENGIAOHANG (ID, NAME, STATUS, USERCREATEDID) VALUES ('" + Guid.NewGuid() + "', 'Hà Nội - Hải Phòng', 30, 'x')");
            }, next =>
            {
                // After the next login: the table's menu row, under its folder, opens its management grid as a page of the main window.
                var folder = (ToolStripMenuItem)ProgramRun.Items(next.MainMenuStrip.Items).Single(i => i.Text == "Giao hàng");
                folderShown = folder.Available;
                folder.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Danh mục tuyến giao hàng").PerformClick();
                page = ProgramRun.All(next).OfType<TreeGridMg>().Single();
                for (DateTime end = DateTime.Now.AddMilliseconds(300); DateTime.Now < end;) { Application.DoEvents(); Thread.Sleep(20); }
                rows.AddRange(page.DataGrid.GridView.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(((DataRowView)r.DataBoundItem)["NAME"])));
                headers.AddRange(page.DataGrid.GridView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
            });
            Assert.Equal(0, ConvertTo.Int(Config.Db.GetFirstField("SELECT COUNT(DIENTHOAI) FROM DTUYENGIAOHANG")));
            Assert.Equal("Điện thoại", Config.Db.GetFirstField("SELECT CAPTION FROM SCOLUMN WHERE NAME = 'DIENTHOAI' AND STABLEDESCID = '" + tableId + "'"));
            Assert.True(folderShown);
            Assert.Contains("Hà Nội - Hải Phòng", rows);
            Assert.Contains("Điện thoại", headers);
            Assert.Contains("Tên tuyến giao hàng", headers);
        }
    }
}
