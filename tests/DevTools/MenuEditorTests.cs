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

        private static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        private static IEnumerable<string> Texts(ToolStripItemCollection items)
        {
            return items.Cast<ToolStripItem>().SelectMany(i => new[] { i.Text }.Concat(i is ToolStripMenuItem ? Texts(((ToolStripMenuItem)i).DropDownItems) : new string[0]));
        }

        private static void Click(Control form, string name)
        {
            ((Button)form.Controls.Find(name, true)[0]).PerformClick();
        }

        /// <summary>Công cụ nhà phát triển › Menu &amp; Toolbar › add: the new row "Danh sách xe" opens the table DXE.</summary>
        private static void AddMenuRow(App.Ui.Helpers.MainForm tools, string table, List<string> seen)
        {
            TreeView items = Find<TreeView>(tools, "tvMain");
            typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(items, new object[] { new TreeNodeMouseClickEventArgs(items.Nodes["Menu"], MouseButtons.Left, 2, 0, 0) });
            var editor = All(tools).OfType<MenuToolbar.ToolbarMenuEditor>().Single();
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
            int logins = 0, mains = 0;
            var done = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Visible || !done.Add(f)) continue;
                        if (f is IChonDuLieu)
                        {
                            ((IChonDuLieu)f).AddNewDatabase(TestDatabase.Db.Copy());
                            Click(f, "btnChon");
                        }
                        else if (f is ILogin && ++logins <= 2)
                        {
                            f.Controls.Find("txtUser", true)[0].Text = "Admin";
                            Click(f, "btnDangNhap");
                        }
                        else if (f is ILogin) f.DialogResult = DialogResult.Cancel;
                        else if (f is App.Shell.MainForm main && ++mains == 1)
                        {
                            // QUẢN TRỊ › Công cụ nhà phát triển, with the administrator's (empty) password.
                            using (var d = Dialogs.Answer(DialogResult.OK))
                            {
                                main.ManagementItem.DropDownItems["côngCụNhàPhátTriểnToolStripMenuItem"].PerformClick();
                                seen.AddRange(d.Seen);
                            }
                            using (var tools = Application.OpenForms.OfType<App.Ui.Helpers.MainForm>().Single())
                                AddMenuRow(tools, table, seen);
                            main.FileMenuItem.DropDownItems["đăngXuấtKhỏiHệThốngToolStripMenuItem"].PerformClick();
                        }
                        else if (f is App.Shell.MainForm next)
                        {
                            menus.AddRange(Texts(next.MainMenuStrip.Items));
                            toolbar.AddRange(All(next).OfType<ToolStrip>().Where(s => !(s is MenuStrip)).SelectMany(s => Texts(s.Items)));
                            next.FileMenuItem.DropDownItems["đăngXuấtKhỏiHệThốngToolStripMenuItem"].PerformClick();
                        }
                        else done.Remove(f);
                        return;
                    }
                };
                timer.Start();
                MiraRix.RunActionCore(null);
            }

            // The password window, then the menu item dialog.
            Assert.Equal(2, seen.Count);
            Assert.Equal("Công cụ nhà phát triển: Mật khẩu nhà phát triển | Đồng ý | Bỏ qua", seen[0]);
            Assert.Equal(2, mains);
            SMENURow menu = new SMENURow(TestDatabase.Db.GetFirstField("SELECT ID FROM SMENU WHERE NAME = 'Danh sách xe'").ToString());
            Assert.Equal(table, menu.STABLEDESCID);
            Assert.Equal("DANHSACHXE", menu.MENUCODE.ToUpper());
            Assert.Contains("Danh sách xe", menus);
            Assert.Contains("Xe", toolbar);
        }
    }
}
