/*
 * Links a password-change view to the current user's SUSER row. The constructor shows the account
 * name and subscribes to the view's submit event. On submit, the old password is checked against
 * the stored one, the new one must match its retype, and an empty one needs confirmation before it
 * is saved and the form closes with OK.
 */
using System;
using System.Windows.Forms;
using ElleTix.Sys;
using DbMapping;
using ElleTix.Db;

namespace PasswordChange
{
    internal partial class PasswordChangeController
    {
        /// <summary>
        /// Kept as object and cast to IChangePassword on submit; Form is null unless the view is
        /// also a Form.
        /// </summary>
        private object passwordView;

        public System.Windows.Forms.Form Form
        {
            get { return this.passwordView as System.Windows.Forms.Form; }
        }

        public PasswordChangeController(ElleTix.Sys.IChangePassword changePassword)
        {
            this.passwordView = changePassword;

            DbMapping.SUSERRow user;
            user = new DbMapping.SUSERRow(ElleTix.Db.DbConfig.UserID);
            changePassword.SetAccount(user.USERNAME);

            changePassword.OnSubmit += new System.EventHandler(this.SubmitHandler);
        }

        private void SubmitHandler(object sender, System.EventArgs e)
        {
            ElleTix.Sys.IChangePassword view = (ElleTix.Sys.IChangePassword)this.passwordView;

            DbMapping.SUSERRow storedUser = new DbMapping.SUSERRow(ElleTix.Db.DbConfig.UserID);
            // Each failed check returns before any write, so the form stays open for another try.
            if (view.GetOldPassword() != storedUser.PASSWORD)
            {
                ElleTix.Sys.Msg.ShowWarning("Mật khẩu cũ không đúng, mời bạn nhập lại!");
                return;
            }

            if (view.GetNewPassword() != view.GetRetypePassword())
            {
                ElleTix.Sys.Msg.ShowWarning("Mời bạn nhập lại mật khẩu mới vì hai giá trị khác nhau.");
                return;
            }

            if (view.GetNewPassword().Length == 0)
            {
                // Any answer other than Yes cancels the save.
                if (ElleTix.Sys.Msg.ShowYesNo("Mật khẩu mới của bạn để trống, chúng tôi khuyên bạn không nên dùng mật khẩu này" + Environment.NewLine + "Bạn có muốn tiếp tục không?") != DialogResult.Yes)
                    return;
            }

            DbMapping.SUSERRow changedUser;
            changedUser = new DbMapping.SUSERRow(ElleTix.Db.DbConfig.UserID);
            changedUser.PASSWORD = view.GetNewPassword();
            changedUser.Update();

            // Setting DialogResult on a modal form closes it.
            this.Form.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
