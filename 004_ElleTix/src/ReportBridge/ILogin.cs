/*
 * Declares a login dialog: the caller sets images, languages, the database name and the auto-login
 * and remember-password values, then reads back the user name, password and both flags. The dialog
 * raises events for its buttons and the database-name request, and can disable its inputs, show a
 * status and run DoLogin.
 */
using System;
using System.Collections.Generic;

namespace ElleTix.Sys
{
    public interface ILogin
    {
        void SetIcon(System.Drawing.Icon icon);
        void SetBanner(System.Drawing.Image banner);
        void SetLogo(System.Drawing.Image logo);
        void Load();
        void LoadLanguages(List<string> lst, string defLang);
        void SetupAutoLogin(bool autoLogin, bool rememberPass, string lastUser, string lastPassword);
        void SetDbName(string DatabaseName);
        bool GetAutoLogin();
        bool GetRememberPass();
        string GetUserName();
        string GetPassword();
        event EventHandler OnChonDuLieuClicked;
        event EventHandler OnDangNhapClicked;
        event EventHandler OnLoadDatabaseNameRequest;
        void DisableElement(bool disable);
        void SetStatus(string status);
        void DoLogin();
    }
}
