/*
 * Performs the login on a background connect thread and supplies static helpers that cast loosely
 * typed arguments to the login view, images, timers, database and setup objects. ConnectToDatabase
 * connects the object that CopyDatabase returns for Config.CurrentDatabase. It then looks up a
 * SUSER row matching the view's user name and password. Only on a match does it publish that
 * database to Config.Db and fill DbConfig's user fields. Every message goes through ShowOnForm,
 * which marshals to the form's thread, and the attempt always ends with StartSession receiving the
 * outcome, while CompleteLogin later unlocks the view and sets the status line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Setup;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;

namespace App.Login
{
    /// <summary>
    /// The login itself (connect, check the user against SUSER, set the session, upgrade an old
    /// database, then StartSession) and the helpers the presenter's code calls whose declarations
    /// were missing.
    /// </summary>
    internal partial class FormHelpers
    {
        /// <summary>Runs on the connect thread: the login with the view's user and password.</summary>
        private void ConnectToDatabase()
        {
            // ok stays false on every path except a matched user, including a thrown exception, so
            // StartSession(false) follows a refused connection, a wrong user or password, and any
            // error alike.
            bool ok = false;
            try
            {
                // Connection and query run on the object returned by CopyDatabase, and Config.Db
                // is left untouched until a user row has been found.
                Database db = (Database)CopyDatabase(Config.CurrentDatabase);
                string error;
                // On failure the out parameter carries the reason, shown on the line below the
                // fixed connection message.
                if (!db.TryConnect(out error))
                {
                    ShowOnForm("Không thể kết nối tới cơ sở dữ liệu" + Environment.NewLine + error);
                }
                else
                {
                    ILogin view = (ILogin)loginView;
                    // PASSWORD is written as a quoted identifier, which in Firebird matches the
                    // column name exactly as written, in upper case.
                    FbCommand cmd = db.GetCommand("SELECT ID, USERNAME, ISADMIN FROM SUSER WHERE USERNAME = @USERNAME AND \"PASSWORD\" = @PASSWORD");
                    // Both values go in as VarChar parameters rather than being spliced into the
                    // SQL text; the user name arrives trimmed from the view, the password exactly
                    // as typed.
                    cmd.Parameters.Add("@USERNAME", FbDbType.VarChar).Value = view.GetUserName();
                    cmd.Parameters.Add("@PASSWORD", FbDbType.VarChar).Value = view.GetPassword();
                    // Null when no row matches; if several rows match, only the first is used.
                    DataRow user = db.GetFirstRow(cmd);
                    if (user == null)
                    {
                        ShowOnForm("Tài khoản không đúng hoặc sai mật khẩu");
                    }
                    else
                    {
                        // Config.Db is assigned first, then SystemConfig is refreshed, and the
                        // version compared below is read only after that refresh.
                        Config.Db = db;
                        DbMapping.SystemConfig.Refresh();
                        DbConfig.UserID = ConvertTo.String(user["ID"]);
                        DbConfig.UserName = ConvertTo.String(user["USERNAME"]);
                        // Only an ISADMIN value of 1 makes the user an admin; 0 or any other value
                        // does not.
                        DbConfig.IsAdmin = ConvertTo.Int(user["ISADMIN"]) == 1;
                        // A database older than the program is upgraded (by the program's handler)
                        // before the session starts.
                        if (DbMapping.SystemConfig.DatabaseVersion < MiraRix.DbVersion)
                            InvokeControl(Form, new MethodInvoker(MiraRix.RaiseOnDatabaseUpdate));
                        ok = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is shown as a warning instead of being rethrown, so execution
                // still reaches StartSession below.
                ShowOnForm(ex.Message);
            }
            // Runs exactly once per attempt, on the connect thread, whatever the outcome.
            StartSession(ok);
        }

        /// <summary>
        /// ConnectToDatabase runs off the UI thread, so the warning is invoked on Form; the
        /// anonymous method captures message for that later call.
        /// </summary>
        private void ShowOnForm(string message)
        {
            InvokeControl(Form, new MethodInvoker(delegate { ShowWarning(message); }));
        }

        /// <summary>Locks the view while connecting; unlocks it after a failed login.</summary>
        private void SetConnecting(bool connecting)
        {
            ((ILogin)loginView).DisableElement(connecting);
            // This touches the form and view directly, so it has to run on the UI thread.
            Form.Cursor = connecting ? Cursors.WaitCursor : Cursors.Default;
        }

        /// <summary>
        /// An empty status on success clears any earlier failure text left from a previous attempt.
        /// </summary>
        private void CompleteLogin(bool ok)
        {
            SetConnecting(false);
            SetStatusText(ok ? "" : "Đăng nhập không thành công");
        }

        /// <summary>
        /// Each static helper casts its object arguments to one concrete type and makes one call,
        /// so passing anything of another type throws InvalidCastException.
        /// </summary>
        internal static void SetLoginIcon(object view, object icon) { ((ILogin)view).SetIcon((Icon)icon); }
        internal static object CloneImage(object image) { return ((Image)image).Clone(); }
        internal static void SetLoginImage(object view, object image) { ((ILogin)view).SetLogo((Image)image); }
        internal static void SetLoginBanner(object view, object image) { ((ILogin)view).SetBanner((Image)image); }
        internal static void LoadLogin(object view) { ((ILogin)view).Load(); }
        internal static bool GetAutoLogin2(object view) { return ((ILogin)view).GetAutoLogin(); }
        internal static void SetupAutoLogin2(object view, bool autoLogin, bool remember, object user, object password) { ((ILogin)view).SetupAutoLogin(autoLogin, remember, (string)user, (string)password); }
        internal static void SetDbName2(object view, object name) { ((ILogin)view).SetDbName((string)name); }
        internal static void BindStatusClickHandler(object view, object handler) { ((ILogin)view).OnLoadDatabaseNameRequest += (EventHandler)handler; }
        internal static void SetTimerEnabled(object timer, bool enabled) { ((Timer)timer).Enabled = enabled; }
        internal static object ResolveObject(object path) { return MiraRix.p7lJEQNp2vM(path); }
        internal static object ReadAllTextFile(object path) { return File.ReadAllText((string)path); }
        internal static object DecryptText(object text, object passPhrase) { return CryptService.Decrypt((string)text, (string)passPhrase); }
        internal static object GetUserName2(object db) { return ((Database)db).UserName; }
        internal static object GetDbPassword(object db) { return ((Database)db).Password; }
        /// <summary>
        /// Returns the first language that GetLangs lists, or an empty string when the list is
        /// empty.
        /// </summary>
        internal static object GetDefaultLanguage()
        {
            List<string> langs = ElleTix.Sys.Language.GetLangs();
            return langs.Count > 0 ? langs[0] : "";
        }
        internal static object GetSystemObject() { return MiraRix.GetSessionValue(); }
        internal static object GetFormFromHost(object setup) { return ((DatabaseConnectionSetup)setup).Form; }
        internal static bool IsHostValid(object setup) { return ((DatabaseConnectionSetup)setup).CheckDatabaseExists(); }
        internal static object GetSystemObjectByName(object key1, object key2) { return MiraRix.GetObject((string)key1, (string)key2); }
        /// <summary>
        /// Despite its name, this does not advance anything; it only forwards to
        /// CheckMenuPermission.
        /// </summary>
        internal static bool HasNextItem(object menu) { return CheckMenuPermission(menu); }
        internal static bool CanViewItem(object functionId) { return DbUtils.CanView((string)functionId); }
        internal static object GetMenu(object main) { return ((App.Shell.MainForm)main).Menu; }
        internal static bool IsItemAvailable(object item) { return ((ToolStripItem)item).Available; }
        /// <summary>
        /// The role from DbUtils.GetRole is returned as its underlying int value.
        /// </summary>
        internal static int GetRoleMode(object functionId) { return (int)DbUtils.GetRole((string)functionId); }
        internal static object GetArrangedEnumerator(object items) { return ((ToolStripItemCollection)items).GetEnumerator(); }
        internal static bool MoveNext9(object enumerator) { return ((IEnumerator)enumerator).MoveNext(); }
        internal static bool GetCancelFlag(object args) { return ((CancelEventArgs)args).Cancel; }
    }
}
