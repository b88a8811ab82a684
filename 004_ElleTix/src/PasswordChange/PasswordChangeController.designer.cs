using System;
using System.Windows.Forms;

namespace PasswordChange
{
    internal partial class PasswordChangeController {

        private object view;

        private void View_OnSubmit(object c, System.EventArgs e)
        {
            var changePassword = (ElleTix.Sys.IChangePassword)view;
            var u0 = new DbMapping.SUSERRow(ElleTix.Db.DbConfig.UserID);
            if (changePassword.GetOldPassword() != u0.PASSWORD)
            {
                ElleTix.Sys.Msg.ShowWarning("Mật khẩu cũ không đúng, mời bạn nhập lại!");
                return;
            }

            if (changePassword.GetNewPassword() != changePassword.GetRetypePassword())
            {
                ElleTix.Sys.Msg.ShowWarning("Mời bạn nhập lại mật khẩu mới vì hai giá trị khác nhau.");
                return;
            }

            if (changePassword.GetNewPassword().Length == 0 &&
                ElleTix.Sys.Msg.ShowYesNo(string.Concat(
                        "Mật khẩu mới của bạn để trống, chúng tôi khuyên bạn không nên dùng mật khẩu này", Environment.NewLine,
                        "Bạn có muốn tiếp tục không?")) != DialogResult.Yes)
            {
                return;
            }

            var u1 = new DbMapping.SUSERRow(ElleTix.Db.DbConfig.UserID);
            u1.PASSWORD = changePassword.GetNewPassword();
            u1.Update();
            Form.DialogResult = DialogResult.OK;
        }
    }
}
