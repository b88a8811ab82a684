using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Utils;
using Xunit;

namespace ElleTix.Tests.DevTools
{
    /// <summary>
    /// The program's own path: after the login, QUẢN TRỊ › Công cụ nhà phát triển (with the administrator's password)
    /// opens the tools window; its Menu &amp; Toolbar (MenuToolbar.ToolbarMenuEditor) adds a SMENU row through the menu
    /// item dialog; after Đăng xuất and the next login the main window's menu and toolbar hold it.
    /// </summary>
    [Collection("db")]
    public class MenuEditorTests
    {
        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Công cụ nhà phát triển › Menu &amp; Toolbar › add: the new row "Danh sách xe" opens the table DXE.</summary>
        private static void AddMenuRow(App.Ui.Helpers.MainForm tools, string table, List<string> seen)
        {
            TreeView items = Find<TreeView>(tools, "tvMain");
            typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(items, new object[] { new TreeNodeMouseClickEventArgs(items.Nodes["Menu"], MouseButtons.Left, 2, 0, 0) });
            var editor = ProgramRun.All(tools).OfType<MenuToolbar.ToolbarMenuEditor>().Single();
            using (var d = Dialogs.Answer(DialogResult.Cancel, f =>
            {
                if (!(f is FormMenuEditor.MenuItemEditForm)) return;
                Find<TextBox>(f, "menuNameTextBox").Text = "Danh sách xe";
                Find<ComboBox>(f, "menuTypeComboBox").SelectedIndex = (int)MENU_OPERATION.QUAN_TRI;
                Find<No1LookupEdit>(f, "tableLookupEdit").EditValue = table;
                Find<CheckBox>(f, "parameterCheckBox").Checked = true;
                Find<TextBox>(f, "parameterTextBox").Text = "Xe";
                Find<Button>(f, "saveButton").PerformClick();
            }))
            {
                Find<No1TreeTable>(editor, "tvMenu").DoAddItem(false);
                seen.AddRange(d.Seen);
            }
        }

        [Fact]
        public void MenuRowAddedInTheEditorIsInTheMainMenuAfterTheNextLogin()
        {
            string table = TestDatabase.Db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'DXE'").ToString();
            var seen = new List<string>();
            var menus = new List<string>();
            var toolbar = new List<string>();
            ProgramRun.Sessions(main =>
            {
                using (var tools = ProgramRun.OpenTools(main, seen))
                    AddMenuRow(tools, table, seen);
            }, next =>
            {
                menus.AddRange(ProgramRun.Items(next.MainMenuStrip.Items).Select(i => i.Text));
                toolbar.AddRange(ProgramRun.All(next).OfType<ToolStrip>().Where(s => !(s is MenuStrip)).SelectMany(s => ProgramRun.Items(s.Items)).Select(i => i.Text));
            });

            // The password window, then the menu item dialog.
            Assert.Equal(2, seen.Count);
            Assert.Equal("Công cụ nhà phát triển: Mật khẩu nhà phát triển | Đồng ý | Bỏ qua", seen[0]);
            SMENURow menu = new SMENURow(TestDatabase.Db.GetFirstField("SELECT ID FROM SMENU WHERE NAME = 'Danh sách xe'").ToString());
            Assert.Equal(table, menu.STABLEDESCID);
            Assert.Equal("DANHSACHXE", menu.MENUCODE.ToUpper());
            Assert.Contains("Danh sách xe", menus);
            Assert.Contains("Xe", toolbar);
        }
    }
}
