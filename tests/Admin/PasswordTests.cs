using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;
using Xunit;

namespace ElleTix.Tests.Admin
{
    [Collection("db")]
    public class PasswordTests
    {
        private static void Submit(PasswordChange.ChangePasswordView view, string old, string password, string retype)
        {
            view.txtOld.Text = old;
            view.txtNew.Text = password;
            view.txtRetype.Text = retype;
            view.btnOK.PerformClick();
        }

        /// <summary>The login card's own check (App.Login.LoginForm) with a user name and password.</summary>
        internal static bool LogIn(string user, string password)
        {
            var card = new App.Login.LoginForm();
            card.SetMsgLabel(new Label());
            card.userTextBox.txt.Text = user;
            card.passwordTextBox.txt.Text = password;
            return card.IsLoginSuccessed();
        }

        [Fact]
        public void AChangedPasswordLetsTheNextLoginInAndRefusesTheOld()
        {
            Database db = TestDatabase.Db;
            Config.Db = db;
            // The user starts with password "cu"; the refused attempts below must leave it so.
            db.ExecSql("INSERT INTO SUSER (ID, NAME, USERNAME, PASSWORD, ISADMIN, STATUS) VALUES ('admin-pw', 'Thu ngân', 'ketoan', 'cu', 0, 30)");
            DbConfig.UserID = "admin-pw";

            // Đổi mật khẩu: the controller over its view, as the main window's item joins them.
            var view = new PasswordChange.ChangePasswordView();
            var controller = new PasswordChange.PasswordChangeController(view);
            view.Show();
            // Both refusals open a message inside this block. The valid submit comes after it,
            // outside the watcher.
            using (var d = Dialogs.Answer(DialogResult.OK))
            {
                Submit(view, "sai", "moi", "moi");
                Assert.Contains(d.Seen, s => s.Contains("Mật khẩu cũ không đúng"));
                Submit(view, "cu", "moi", "khac");
                Assert.Contains(d.Seen, s => s.Contains("hai giá trị khác nhau"));
            }
            // Neither refused attempt may have changed the stored password.
            Assert.Equal("cu", db.GetFirstFieldString("SELECT PASSWORD FROM SUSER WHERE ID = 'admin-pw'"));
            Submit(view, "cu", "moi", "moi");
            Assert.Equal(DialogResult.OK, controller.Form.DialogResult);
            view.Close();
            // The login check runs after the view is closed; the new password must pass and the
            // old one must fail.
            Assert.True(LogIn("ketoan", "moi"));
            Assert.False(LogIn("ketoan", "cu"));
            // Sets the user ID back for the tests that run after this one in the shared "db"
            // collection.
            DbConfig.UserID = "4f1466a0-0756-4ba9-afa8-053b96ca7569";
        }
    }
}
