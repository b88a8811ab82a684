/*
 * Declares a password-change dialog: set the account, read three password values, then raise
 * OnSubmit.
 */
using System;

namespace ElleTix.Sys
{
    public interface IChangePassword
    {
        void SetAccount(string UserName);
        string GetOldPassword();
        string GetNewPassword();
        string GetRetypePassword();
        event EventHandler OnSubmit;
    }
}
