using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElleTix.Sys;
using Xunit;

namespace ElleTix.Tests.DevTools
{
    /// <summary>
    /// Công cụ nhà phát triển › Quyền (SFunctionManagement.FunctionManagerControl): a function added in its grid
    /// is saved as an SFUNCTION row (its group, "Một quyền" as NOTE View), the page closes, and the function is
    /// then among the rights that Người dùng và phân quyền hands out to a group.
    /// </summary>
    [Collection("db")]
    public class RightsEditorTests
    {
        [Fact]
        public void FunctionAddedOnTheRightsPageIsSavedAndCanBeGranted()
        {
            Config.Db = TestDatabase.Db;
            using (var tools = new App.Ui.Helpers.MainForm(3))
            {
                tools.Show();
                TreeView items = (TreeView)tools.Controls.Find("tvMain", true).Single();
                // OnNodeMouseDoubleClick is not public. Invoking it opens the Role page the way a
                // double-click on that node does, with no real mouse.
                typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(items, new object[] { new TreeNodeMouseClickEventArgs(items.Nodes["Role"], MouseButtons.Left, 2, 0, 0) });
                var page = (SFunctionManagement.FunctionManagerControl)tools.Controls.Find("SFunctionMg", true).Single();
                var grid = (DataGridView)page.Controls.Find("grMain", true).Single();
                var strip = (ToolStrip)page.Controls.Find("toolStrip1", true).Single();
                strip.Items["tsbThem"].PerformClick();
                // Commits the row the add button started, so the last grid row is bound to a
                // DataRowView.
                grid.EndEdit();
                // The new row is the last one. Its values are set on the bound row rather than
                // typed into cells.
                DataRowView added = (DataRowView)grid.Rows[grid.Rows.Count - 1].DataBoundItem;
                added["NAME"] = "Xuất kho nội bộ";
                added["GROUPNAME"] = "Kho";
                added.EndEdit();
                // The "Một quyền" cell handler is private, so it is invoked directly on the new
                // row. The saved NOTE is then "View".
                typeof(SFunctionManagement.FunctionManagerControl).GetMethod("dtgvInfo_CellMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(page, new object[] { grid, new DataGridViewCellMouseEventArgs(grid.Columns["colMotQuyen"].Index, grid.Rows.Count - 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                strip.Items["tsbSave"].PerformClick();
                // A successful save closes the page, so it is no longer found in the tools window.
                Assert.Empty(tools.Controls.Find("SFunctionMg", true));
            }

            DataRow saved = Config.Db.GetTable("SELECT ID, GROUPNAME, NOTE, STATUS FROM SFUNCTION WHERE NAME = 'Xuất kho nội bộ'").Rows.Cast<DataRow>().Single();
            Assert.Equal("Kho", saved["GROUPNAME"]);
            Assert.Equal("View", saved["NOTE"]);
            // A new group with no role rows; its rights grid must still offer the new function.
            Config.Db.ExecSql("INSERT INTO SGROUPUSER (ID, NAME, ITEMTYPE, STATUS) VALUES ('devtools-nhom', 'Thủ kho', 0, 30)");
            using (var users = new ElleTix.Sys.GUI.UserMg())
            {
                users.Show();
                users.tvGroup.TreeView.SelectedNode = users.tvGroup.GetNode("devtools-nhom");
                Assert.Contains(saved["ID"].ToString(), users.grQuyen.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem).Row["ID"].ToString()));
            }
        }
    }
}
