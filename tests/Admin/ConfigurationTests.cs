using System.Linq;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;
using Xunit;

namespace ElleTix.Tests.Admin
{
    [Collection("db")]
    public class ConfigurationTests
    {
        [Fact]
        public void ASavedValueIsWhatSystemConfigReadsAndTheSaveIsInTheHistory()
        {
            Database db = TestDatabase.Db;
            Config.Db = db;
            string old = SystemConfig.LoiCamOn;
            // History saving is switched on first so the save made through the form is recorded;
            // the finally block turns it back to 0.
            SystemConfig.SetValue("LuuVetLichSuThaoTac", 30, ConfigItemType.Int);
            string user = DbConfig.UserID;
            // The save is made under this user ID, which the history page must show as "Admin".
            DbConfig.UserID = "4f1466a0-0756-4ba9-afa8-053b96ca7569";

            // Cấu hình toàn hệ thống: the window the main window's item opens, its group "Hệ thống" chosen in the tree.
            var form = new SystemConfiguration();
            form.Show();
            try
            {
                form.tvMain.TreeView.SelectedNode = form.tvMain.GetNode("ee5337fd-3d1c-4506-9779-d0ca8f7de570");
                // The editor is found by its current text, so the stored LoiCamOn value must not
                // also be the text of an earlier box on the page.
                Control editor = form.PageNavigator.SelectedPage.Controls.OfType<No1TextBox>().First(c => c.Text == old);
                editor.Text = "Hẹn gặp lại!";
                // The edit must enable Save; a disabled button ignores PerformClick.
                Assert.True(form.SaveButton.Enabled);
                form.SaveButton.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("Hẹn gặp lại!", SystemConfig.LoiCamOn);

                // Lịch sử tương tác (LuuVetLichSuThaoTac on): the save is in the history page, with its user.
                var history = new ElleTix.Sys.GUI.Tracking();
                Assert.Contains(history.grTracking.Rows.Cast<DataGridViewRow>(), r => r.Cells["Thao tác"].Value.ToString() == "Cập nhật cấu hình toàn hệ thống" && r.Cells["Người dùng"].Value.ToString() == "Admin");
            }
            finally
            {
                form.Close();
                // Puts the global settings back so later tests in the "db" collection read what
                // they started with.
                SystemConfig.SetValue("LoiCamOn", old, ConfigItemType.Text);
                SystemConfig.SetValue("LuuVetLichSuThaoTac", 0, ConfigItemType.Int);
                DbConfig.UserID = user;
            }
        }
    }
}
