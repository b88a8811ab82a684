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
    /// Menu &amp; Toolbar: the menu item dialog that the menu editor registers for SMENU (and its tree opens
    /// through Config) saves a new SMENU row, which the main menu then holds when it is built from SMENU the
    /// way the login builds it (UiUtils.LoadToControl), and which is on the toolbar (TOOLBAR = 30).
    /// </summary>
    [Collection("db")]
    public class MenuEditorTests
    {
        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void MenuRowAddedInTheEditorIsInTheMainMenuAndToolbar()
        {
            Config.Db = TestDatabase.Db;
            string table = Config.Db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'DXE'").ToString();
            Config.RegisterAddEditType(new TableAddEditConfig("SMENU", typeof(FormMenuEditor.MenuItemEditForm)));
            using (var d = Dialogs.Answer(DialogResult.OK))
            using (Form editor = (Form)Config.CreateAeForm("SMENU", null, ""))
            {
                ((IAddEditForm)editor).ReLoad("");
                editor.Show();
                Find<TextBox>(editor, "menuNameTextBox").Text = "Danh sách xe";
                Find<ComboBox>(editor, "menuTypeComboBox").SelectedIndex = (int)MENU_OPERATION.QUAN_TRI;
                Find<No1LookupEdit>(editor, "tableLookupEdit").EditValue = table;
                Find<CheckBox>(editor, "parameterCheckBox").Checked = true;
                Find<TextBox>(editor, "parameterTextBox").Text = "Xe";
                Find<Button>(editor, "saveButton").PerformClick();
                Assert.True(d.Seen.Count == 0, string.Join("\n", d.Seen));
                Assert.Equal(DialogResult.OK, editor.DialogResult);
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
