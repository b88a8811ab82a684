using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Utils;
using Xunit;

namespace ElleTix.Tests.DevTools
{
    /// <summary>
    /// Công cụ nhà phát triển › Menu &amp; Toolbar (MenuToolbar.ToolbarMenuEditor): its tree's add opens the menu item dialog, which
    /// saves a new SMENU row; the row is on the editor's toolbar strip, and the main menu holds it when it is
    /// built from SMENU the way the login builds it (UiUtils.LoadToControl).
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

        [Fact]
        public void MenuRowAddedInTheEditorIsInTheMainMenuAndToolbar()
        {
            Config.Db = TestDatabase.Db;
            string table = Config.Db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'DXE'").ToString();
            using (var tools = new App.Ui.Helpers.MainForm(3))
            {
                // Công cụ nhà phát triển › Menu & Toolbar (a double click on its item).
                tools.Show();
                TreeView items = Find<TreeView>(tools, "tvMain");
                typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(items, new object[] { new TreeNodeMouseClickEventArgs(items.Nodes["Menu"], MouseButtons.Left, 2, 0, 0) });
                var editor = All(tools).OfType<MenuToolbar.ToolbarMenuEditor>().Single();
                No1TreeTable tree = Find<No1TreeTable>(editor, "tvMenu");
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
                    Assert.True(tree.DoAddItem(false), string.Join("\n", d.Seen));
                }
                Assert.Contains("Xe", Find<ToolStrip>(editor, "toolMain").Items.Cast<ToolStripItem>().Select(i => i.Text));
            }

            SMENURow menu = new SMENURow(Config.Db.GetFirstField("SELECT ID FROM SMENU WHERE NAME = 'Danh sách xe'").ToString());
            Assert.Equal(table, menu.STABLEDESCID);
            Assert.Equal((int)MENU_OPERATION.QUAN_TRI, menu.OPERATION);
            Assert.Equal("DANHSACHXE", menu.MENUCODE.ToUpper());
            Assert.Equal(30, ConvertTo.Int(menu.Row["STATUS"]));
            Assert.False(string.IsNullOrEmpty(menu.SORTORDER));

            var names = new List<string>();
            using (MenuStrip mainMenu = new MenuStrip())
                UiUtils.LoadToControl(mainMenu, Tables.SMENU.ToString(), false, false,
                    (control, parent, level, row) => { names.Add(ConvertTo.String(((DataRow)row)["NAME"])); return null; }, null, true);
            Assert.Contains("Danh sách xe", names);
            Assert.Equal("Danh sách xe", Config.Db.GetFirstField("SELECT NAME FROM SMENU WHERE TOOLBAR = 30 AND TOOLBARTITLTE = 'Xe'"));
        }
    }
}
