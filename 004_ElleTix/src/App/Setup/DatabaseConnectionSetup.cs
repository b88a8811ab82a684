/*
 * Lets the user pick, create and store database connections for a selection view. The constructor
 * reads a connection list file, whose path comes from ReadProtectedText, loads its records into
 * the view and subscribes to the view's events. Saving rewrites that file from the view's current
 * list in a versioned format with five lines per record; reading also accepts an older unversioned
 * format with four lines per record. Choosing a database, or accepting a newly created one copied
 * from a template file, stores it in selectedDatabase and sets the form's dialog result to OK. A
 * registry flag holds the view's "don't show again" checkbox, and most of the small static helpers
 * wrap one cast and one library or project call.
 */
namespace App.Setup

{
    using ElleTix.Db;
    using ElleTix.Sys;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Chọn dữ liệu
    /// </summary>
    internal partial class DatabaseConnectionSetup
    {
        /// <summary>
        /// The view passed to the constructor, kept as object and cast to IChonDuLieu or Form at
        /// each use; every event handler and both file methods go through it.
        /// </summary>
        private object view;
        /// <summary>
        /// Path of the connection list file, set once in the constructor from ReadProtectedText;
        /// ReadFromFile and SaveToFile both use it, so it must be assigned before ReadFromFile
        /// runs.
        /// </summary>
        private object connectionFile;
        /// <summary>
        /// The database the user settled on; it stays null unless OnDatabaseChosen or an accepted
        /// CreateNewDatabase sets it, so callers should read it only after the form returns OK.
        /// </summary>
        internal object selectedDatabase;

        /// <summary>
        /// Nạp
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DatabaseConnectionSetup(IChonDuLieu c)
        {
            InvokeExternalStartup();
            selectedDatabase = null;
            view = c;
            // The text ReadProtectedText returns for Data\conn.dat under the startup folder is
            // used as the path of the connection list, not as the list itself.
            connectionFile = ReadProtectedText(Concat(GetStartupPath(), @"\Data\conn.dat"));
            // With administrator rights the Windows 7 permission control is hidden; otherwise it
            // keeps whatever visibility the view gave it.
            if (HasAdminRights())
                SetWin7PermissionVisible(c, false);
            // The list is loaded before any handler is attached, so a save can only happen after
            // the view already holds the stored records.
            ReadFromFile();
            AddSaveDataHandler(c, new EventHandler(OnSaveData));
            AddDontShowAgainClickHandler(c, new EventHandler(OnDontShowAgainClick));
            // The checkbox starts from the registry flag under "KhongHienThiLanSau", the same key
            // OnDontShowAgainClick writes.
            SetDontShowAgain(c, ReadDontShowAgainFlag("KhongHienThiLanSau"));
            AddDatabaseChosenHandler(c, new OnChonDuLieuHandler(OnDatabaseChosen));
            AddCreateDataPageHandler(c, new EventHandler(OnCreateDataPage));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCreateDataPage(object c, EventArgs e)
        {
            // Delegates to CreateNewDatabase, which does not use the sender or the event
            // arguments.
            CreateNewDatabase(c, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSaveData(object c, EventArgs e)
        {
            // The bool result of SaveToFile is discarded; failures are already reported to the
            // user inside it.
            SaveToFile();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDatabaseChosen(Database c)
        {
            selectedDatabase = c;
            // Setting DialogResult on a form shown modally closes it, so choosing a database ends
            // the dialog with OK.
            SetDialogResult(Form, DialogResult.OK);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDontShowAgainClick(object c, EventArgs e)
        {
            try
            {
                // Any exception from the registry write becomes an admin-rights warning; the
                // checkbox state in the view is not reverted.
                SaveRegistryValue("KhongHienThiLanSau", GetDontShowAgain(view));
            }
            catch
            {
                ShowWarningMessage("Không thể ghi dữ liệu, bạn chưa chạy dưới quyền Admin");
            }
        }

        /// <summary>
        /// Form hiển thị
        /// </summary>
        public Form Form
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns null when the view is not a Form; SetDialogResult casts this value, so
                // closing with OK depends on the view being a Form.
                return this.view as Form;
            }
        }

        /// <summary>
        /// Đọc từ file
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ReadFromFile()
        {
            // The list is created outside the try so that both the success path and the catch hand
            // the view the same list, including any records parsed before a failure.
            List<Database> databases = new List<Database>();
            try
            {
                // A missing file is not an error: the view gets an empty list and the method
                // reports success.
                if (!FileExists(connectionFile))
                {
                    ((IChonDuLieu)view).LoadDatabases(databases);
                    return true;
                }
                string text = (string)ReadFileText(connectionFile);
                // Splitting on both '\n' and '\r' with empty entries removed makes CRLF and LF
                // files parse the same way, but it also drops every blank line, including a field
                // that was written empty.
                string[] lines = (string[])SplitLines(text, new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                // A first line of exactly "version:2" (ordinal, case-sensitive) marks the newer
                // format, with one header line and five lines per record; otherwise records have
                // four lines and there is no header.
                bool isVersion2 = lines.Length > 0x0 && AreEqual(lines[0x0], "version:2");
                int linesPerDatabase = isVersion2 ? 0x5 : 0x4;
                int headerLines = isVersion2 ? 0x1 : 0x0;
                // Example: a version 2 file with 11 lines gives (11 - 1) % 5 == 0, so two records;
                // with 12 lines there is a remainder and no record is loaded, yet the view still
                // gets the empty list and the method returns true.
                if ((lines.Length - headerLines) % linesPerDatabase == 0x0)
                {
                    for (int m = 0x0; m < (lines.Length - headerLines) / linesPerDatabase; m++)
                    {
                        // Record layout from offset o: server, database name, encrypted password,
                        // type, and in version 2 the user name.
                        int o = headerLines + m * linesPerDatabase;
                        string type = lines[o + 0x3];
                        bool embedded = false;
                        bool sqlServer = false;
                        // The type line is "SQL" for SQL Server; otherwise it is a bool's text as
                        // written by bool.ToString ("True"/"False"). Any other text makes
                        // ParseBool throw and sends control to the catch.
                        if (AreEqual(type, "SQL"))
                            sqlServer = true;
                        else
                            embedded = ParseBool(type);
                        string databaseName = lines[o + 0x1];
                        // An embedded name without ":\" is treated as relative and resolved under
                        // the startup folder's Database subfolder, e.g. "shop.fdb" becomes
                        // StartupPath + "\Database\shop.fdb".
                        if (embedded && !ContainsText(databaseName, @":\"))
                            databaseName = (string)JoinPath(GetStartupPath(), @"\Database\", databaseName);
                        // A record that is not version 2 has no user line, so the user
                        // defaults to "SYSDBA". Embedded databases always use the fixed embedded
                        // password instead of the stored one.
                        Database database = new Database(lines[o], isVersion2 ? lines[o + 0x4] : "SYSDBA", (string)(embedded ? "<EMBEDDED_DB_PASSWORD>" : DecryptPassword(lines[o + 0x2], "<PASSWORD_ENCRYPTION_KEY>")), databaseName);
                        SetUsingEmbedded(database, embedded);
                        SetIsSqlServer(database, sqlServer);
                        databases.Add(database);
                    }
                }
                ((IChonDuLieu)view).LoadDatabases(databases);
                return true;
            }
            catch
            {
                ((IChonDuLieu)this.view).LoadDatabases(databases);
                // Returning false still leaves the view loaded with whatever records were parsed
                // before the exception.
                return false;
            }
        }

        /// <summary>
        /// Ghi dữ liệu
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SaveToFile()
        {
            try
            {
                // content accumulates the whole file and starts with the version header, so a
                // saved file is always read back as version 2.
                string content = (string)Concat("version:2", GetNewLine());
                string databaseFolder = (string)Concat(GetStartupPath(), @"\Database\");
                // Upper-casing the prefix, and the name it is compared with, makes the StartsWith
                // check case-insensitive under current-culture rules; the stored name keeps its
                // original case.
                databaseFolder = (string)ToUpperText(databaseFolder);
                List<Database> databases = ((IChonDuLieu)view).GetDatabases();
                for (int i = 0; i < GetCount(databases); i++)
                {
                    Database database = databases[i];
                    string databaseName = (string)GetDatabaseName(database);
                    // Reverses ReadFromFile's path resolution: "C:\App\Database\shop.fdb" with
                    // startup folder "C:\App" is stored as "shop.fdb"; embedded files elsewhere
                    // keep their full path.
                    if (IsUsingEmbedded(database) && StartsWithText(ToUpperText(databaseName), databaseFolder))
                        databaseName = (string)SubstringFrom(databaseName, GetLength(databaseFolder));
                    // The array holds the text so far plus one record's five fields, each followed
                    // by a newline, in the order ReadFromFile expects: server, name, encrypted
                    // password, type, user.
                    string[] lines = new string[11];
                    lines[0] = content;
                    lines[1] = (string)GetServerName(database);
                    lines[2] = (string)GetNewLine();
                    lines[3] = databaseName;
                    lines[4] = (string)GetNewLine();
                    lines[5] = (string)EncryptPassword(GetPassword(database), "<PASSWORD_ENCRYPTION_KEY>");
                    lines[6] = (string)GetNewLine();
                    // Writes "SQL" for SQL Server databases, otherwise "True" or "False" from the
                    // embedded flag, matching ReadFromFile's type check.
                    lines[7] = IsSqlServerDatabase(database) ? "SQL" : IsUsingEmbedded(database).ToString();
                    lines[8] = (string)GetNewLine();
                    lines[9] = (string)GetUserName(database);
                    lines[10] = (string)GetNewLine();
                    content = (string)ConcatLines(lines);
                }
                // The Data folder under the startup folder is created if needed before writing,
                // and File.WriteAllText replaces any existing file.
                if (!DirectoryExists(Concat(GetStartupPath(), @"\Data")))
                    CreateDirectory(Concat(GetStartupPath(), @"\Data"));
                WriteFileText(connectionFile, content);
                return true;
            }
            catch
            {
                // Any failure, from reading the view's list to writing the file, ends here with an
                // admin-rights hint and a false result.
                ShowInfoMessage("Không thể ghi dữ liệu! Có thể bạn chưa phân quyền admin khi chạy chương trình.");
            }
            return false;
        }

        /// <summary>
        /// Kiểm tra dữ liệu đang dùng có trong danh sách
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool CheckDatabaseExists()
        {
            // With no current database configured there is nothing to match, so the answer is
            // false.
            if (ElleTix.Sys.Config.Db == null)
                return false;
            List<Database> databases = ((IChonDuLieu)view).GetDatabases();
            foreach (Database database in databases)
            {
                // A match needs both server name and database name to be equal under ordinal
                // comparison; user, password and type are ignored.
                if (AreEqual(GetServerName(database), GetServerName(ElleTix.Sys.Config.Db))
                    && AreEqual(GetDatabaseName(database), GetDatabaseName(ElleTix.Sys.Config.Db)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Sự kiện tạo
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateNewDatabase(object c, EventArgs e)
        {
            try
            {
                // As in the constructor, ReadProtectedText turns the path of Data\template.fdb
                // into the path that is actually checked and copied.
                string template = (string)ReadProtectedText(Concat(GetStartupPath(), @"\Data\template.fdb"));
                if (FileExists(template) == false)
                {
                    ShowWarningMessage("Lỗi, file cơ sở dữ liệu mẫu không tồn tại!");
                }
                else
                {
                    SaveFileDialog dialog = new SaveFileDialog();
                    SetFilter(dialog, "Database file (*.fdb)|*.fdb");
                    if (ShowDialogResult(dialog) == DialogResult.OK)
                    {
                        try
                        {
                            // An existing target is refused before copying; the early return
                            // leaves the view and the connection file unchanged.
                            if (FileExists(GetFileName(dialog)))
                            {
                                ShowWarningMessage(JoinPath("File '", GetFileName(dialog), "' đã tồn tại, không thể thực hiện."));
                                return;
                            }
                            CopyFile(template, GetFileName(dialog));
                            // Built with the absolute path from the dialog; SaveToFile shortens it
                            // to a relative name only if it lies inside the startup Database
                            // folder.
                            Database database = new Database("Embbeded", "SYSDBA", "<EMBEDDED_DB_PASSWORD>", (string)GetFileName(dialog));
                            SetUsingEmbedded(database, true);
                            AddDatabaseToList(view, database);
                            // The list is saved at once, so the new entry is kept even if the user
                            // declines to use it.
                            SaveToFile();
                            if (ShowYesNoMessage("Bạn có muốn thực hiện chương trình với dữ liệu vừa tạo không?\nTài khoản mặc định 'Admin', mật khẩu mặc định rỗng (không có mật khẩu)") == DialogResult.Yes)
                            {
                                selectedDatabase = database;
                                SetDialogResult(Form, DialogResult.OK);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors from copying or adding the entry are shown as a message here;
                            // errors from reading the template path or showing the dialog reach
                            // the outer catch and go to UiUtils.ProcessException.
                            ShowErrorMessage(GetExceptionMessage(ex));
                        }
                    }
                }
            }
            catch (Exception f)
            {
                HandleException(f);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeExternalStartup()
        {
            Bootstrap.Bootstrapper.R7vDEuovImyqo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            // Folder of the running executable, the base for conn.dat, template.fdb and the
            // Database folder.
            return Application.StartupPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat(object c, object e)
        {
            // Plain string concatenation; no path separator is added, so callers include the
            // backslash.
            return ((string)c) + ((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadProtectedText(object c)
        {
            return MiraRix.p7lJEQNp2vM(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasAdminRights()
        {
            return MiraRix.IsRunningAsAdministrator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWin7PermissionVisible(object c, bool p) => ((IChonDuLieu)c).SetPhanQuyenWin7Visible(p);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSaveDataHandler(object c, object e) => ((IChonDuLieu)c).SaveData += (EventHandler)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDontShowAgainClickHandler(object c, object e) => ((IChonDuLieu)c).KhongHienThiLanSauClick += (EventHandler)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadDontShowAgainFlag(object c)
        {
            return ElleTix.Sys.EasyReg.GetBool((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDontShowAgain(object c, bool value) => ((IChonDuLieu)c).SetKhongHienThiLanSau(value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDatabaseChosenHandler(object c, object e) => ((IChonDuLieu)c).OnChonDuLieu += (OnChonDuLieuHandler)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCreateDataPageHandler(object c, object e) => ((IChonDuLieu)c).TaoDuLieuTrang += (EventHandler)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object c, DialogResult e) => ((Form)c).DialogResult = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDontShowAgain(object c) => ((IChonDuLieu)c).GetKhongHienThiLanSau();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveRegistryValue(object c, object e)
        {
            // Written under the same key the constructor reads through GetBool.
            ElleTix.Sys.EasyReg.SetValue((string)c, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowWarningMessage(object c)
        {
            ElleTix.Sys.Msg.ShowWarning((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            return File.Exists((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFileText(object c)
        {
            return File.ReadAllText((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitLines(object c, object e, StringSplitOptions g) => ((string)c).Split((char[])e, g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object c, object e)
        {
            // Ordinal, case-sensitive equality; two nulls compare equal.
            return ((string)c) == ((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ParseBool(object c)
        {
            // Accepts "True" or "False" case-insensitively, ignoring surrounding whitespace; any
            // other text throws FormatException.
            return bool.Parse((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsText(object c, object e) => ((string)c).Contains((string)e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinPath(object c, object e, object g)
        {
            // Also used to build message text, not only paths; nothing is inserted between the
            // parts.
            return ((string)c) + ((string)e) + ((string)g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DecryptPassword(object c, object e)
        {
            return ElleTix.Sys.CryptService.Decrypt((string)c, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUsingEmbedded(object c, bool e) => ((Database)c).UsingEmbedded = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsSqlServer(object c, bool e) => ((Database)c).IsSqlServer = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            // On Windows this is "\r\n"; ReadFromFile splits on both characters and drops the
            // empty entry between them.
            return Environment.NewLine;
        }

        /// <summary>
        /// Uses the current culture's upper-casing rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperText(object c) => ((string)c).ToUpper();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDatabaseName(object c) => ((Database)c).DatabaseName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsUsingEmbedded(object c) => ((Database)c).UsingEmbedded;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object c, object e) => ((string)c).StartsWith((string)e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object c) => ((string)c).Length;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object c, int e) => ((string)c).Substring(e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetServerName(object c) => ((Database)c).ServerName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPassword(object c) => ((Database)c).Password;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EncryptPassword(object c, object e)
        {
            return ElleTix.Sys.CryptService.Encrypt((string)c, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSqlServerDatabase(object c) => ((Database)c).IsSqlServer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserName(object c) => ((Database)c).UserName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatLines(object c)
        {
            // Joins the array with no separator; SaveToFile supplies its own newline entries.
            return string.Concat((string[])c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCount(object c) => ((List<Database>)c).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object c)
        {
            return Directory.Exists((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDirectory(object c)
        {
            return Directory.CreateDirectory((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteFileText(object c, object e)
        {
            File.WriteAllText((string)c, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowInfoMessage(object c)
        {
            ElleTix.Sys.Msg.ShowInfo((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFilter(object c, object e) => ((FileDialog)c).Filter = (string)e;

        /// <summary>
        /// Modal; returns OK only when the user confirms a file name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogResult(object c) => ((CommonDialog)c).ShowDialog();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName(object c) => ((FileDialog)c).FileName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyFile(object c, object e)
        {
            // Without the overwrite flag File.Copy throws if the target exists, which backs up the
            // explicit existence check in CreateNewDatabase.
            File.Copy((string)c, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDatabaseToList(object c, object e) => ((IChonDuLieu)c).AddNewDatabase((Database)e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowYesNoMessage(object c)
        {
            return ElleTix.Sys.Msg.ShowYesNo((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c) => ((Exception)c).Message;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowErrorMessage(object c)
        {
            ElleTix.Sys.Msg.ShowError((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HandleException(object c)
        {
            ElleTix.Sys.UiUtils.ProcessException((Exception)c);
        }
    }
}
