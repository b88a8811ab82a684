using System.Linq;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;
using Xunit;

namespace ElleTix.Tests.Admin
{
    [Collection("db")]
    public class QuickAccessTests
    {
        [Fact]
        public void MoNhanhFindsAMenuItemByPartOfItsNameAndOpensIt()
        {
            Config.Db = TestDatabase.Db;
            string user = DbConfig.UserID;
            bool admin = DbConfig.IsAdmin;
            DbConfig.UserID = "4f1466a0-0756-4ba9-afa8-053b96ca7569";
            DbConfig.IsAdmin = true;
            var main = new App.Shell.MainForm();
            main.Show();
            // Mở nhanh (the toolbar button, as Ctrl+G): "cau hinh" without accents finds the QUẢN TRỊ item.
            ElleTix.Sys.GUI.QuickAccess quick = null;
            using (Dialogs.Answer(DialogResult.Cancel, f =>
            {
                quick = f as ElleTix.Sys.GUI.QuickAccess ?? quick;
                if (quick != null) quick.txtFind.Text = "cau hinh toan";
            }))
                main.Toolbar.Items["tsbQuickOpen"].PerformClick();
            Assert.Equal(new[] { "QUẢN TRỊ › Cấu hình toàn hệ thống" }, quick.lstItems.Items.Cast<string>());
            // Enter on the found item: the window closes and the item opens its screen.
            using (var d = Dialogs.Answer(DialogResult.Cancel))
            {
                quick.OpenSelected();
                Assert.Contains(d.Seen, s => s.StartsWith("CẤU HÌNH TOÀN HỆ THỐNG"));
            }
            main.Dispose();
            DbConfig.UserID = user;
            DbConfig.IsAdmin = admin;
        }
    }
}
