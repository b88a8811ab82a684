using System;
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
    /// Công cụ nhà phát triển › Bảng › Thêm danh mục: the table editor (the dialog the tools window's
    /// "add grid table" item opens) creates the table in the database, describes it in STABLEDESC/SCOLUMN,
    /// adds its menu row; its table designer page adds a column (ALTER TABLE and its SCOLUMN row); and the menu
    /// row then opens the table's management grid with its rows and columns.
    /// </summary>
    [Collection("db")]
    public class TableDesignerTests
    {
        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void TableDefinedInTheEditorExistsIsDescribedAndOpensInItsGrid()
        {
            Config.Db = TestDatabase.Db;
            string tableName;
            using (var d = Dialogs.Answer(DialogResult.OK))
            using (var editor = new MenuTableEditor.TableEditForm(TABLE_TYPE.GRID))
            {
                editor.Show();
                Find<TextBox>(editor, "txtTenDoiTuong").Text = "Tuyến giao hàng";
                Find<CheckBox>(editor, "chkTaoMenu").Checked = true;
                Find<Button>(editor, "btnOK").PerformClick();
                Assert.True(d.Seen.Count == 0, string.Join("\n", d.Seen));
                Assert.Equal(DialogResult.OK, editor.DialogResult);
                tableName = editor.GetTableName();
            }

            Assert.Equal("DTUYENGIAOHANG", tableName);
            Assert.Equal(0, ConvertTo.Int(Config.Db.GetFirstField("SELECT COUNT(*) FROM DTUYENGIAOHANG")));
            string tableId = Config.Db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'DTUYENGIAOHANG'").ToString();
            Assert.Equal("Tuyến giao hàng", new STABLEDESCRow(tableId).DESCRIPTION);
            string[] columns = Config.Db.GetTable("SELECT NAME FROM SCOLUMN WHERE STABLEDESCID = '" + tableId + "'")
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "NAME", "NOTE" }, columns);
            SMENURow menu = new SMENURow(Config.Db.GetFirstField("SELECT ID FROM SMENU WHERE STABLEDESCID = '" + tableId + "'").ToString());
            Assert.Equal("Danh mục tuyến giao hàng", menu.NAME);
            Assert.False(string.IsNullOrEmpty(menu.SORTORDER));

            // Its table designer page (as the tools window opens it): a phone column added and saved.
            using (Form host = new Form())
            using (var d = Dialogs.Answer(DialogResult.No))
            {
                var designer = new App.TableDesigner.BindingAccessors(new STABLEDESCRow(tableId), 3);
                host.Controls.Add(designer);
                host.Show();
                ToolStrip tools = Find<ToolStrip>(designer, "toolStrip1");
                tools.Items["tsbThem"].PerformClick();
                DataGridView grid = Find<DataGridView>(designer, "grMain");
                grid.EndEdit();
                DataRowView added = (DataRowView)grid.Rows[grid.Rows.Count - 1].DataBoundItem;
                added["CAPTION"] = "Điện thoại";
                added["TENCOT"] = "DIENTHOAI";
                added["DULIEU"] = "VARCHAR(50)";
                added["CONTROLTYPE"] = "Text";
                added.EndEdit();
                tools.Items["tsbSave"].PerformClick();
                Assert.Equal(new[] { ": Dữ liệu ghi thành công, bạn có muốn thoát không?" }, d.Seen.Select(x => x.Split('|')[0].Trim()));
            }
            Assert.Equal(0, ConvertTo.Int(Config.Db.GetFirstField("SELECT COUNT(DIENTHOAI) FROM DTUYENGIAOHANG")));
            Assert.Equal("Điện thoại", Config.Db.GetFirstField("SELECT CAPTION FROM SCOLUMN WHERE NAME = 'DIENTHOAI' AND STABLEDESCID = '" + tableId + "'"));

            // A row of the new table, seen in the grid its menu row opens (as the menu dispatcher builds it).
            Config.Db.ExecSql("INSERT INTO DTUYENGIAOHANG (ID, NAME, STATUS, USERCREATEDID) VALUES ('" + Guid.NewGuid() + "', 'Hà Nội - Hải Phòng', 30, 'x')");
            Config.Reset();
            STABLEDESCRow table = Config.GetTableByID(menu.STABLEDESCID);
            TreeGridMg page = UiUtils.CreateObjectFromClass<TreeGridMg>(typeof(TreeGridMg),
                new object[] { table, "", -1, null, table.REFCONFIG, null, "", "", table.SFUNCTIONID, menu });
            using (Form host = new Form { Text = menu.NAME, Width = 900, Height = 600 })
            {
                page.Dock = DockStyle.Fill;
                host.Controls.Add(page);
                host.Show();
                for (DateTime end = DateTime.Now.AddMilliseconds(300); DateTime.Now < end;) { Application.DoEvents(); Thread.Sleep(20); }
                Assert.Contains("Hà Nội - Hải Phòng", page.DataGrid.GridView.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => Convert.ToString(((DataRowView)r.DataBoundItem)["NAME"])));
                Assert.Contains("Điện thoại", page.DataGrid.GridView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                Assert.Contains("Tên tuyến giao hàng", page.DataGrid.GridView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
            }
        }
    }
}
