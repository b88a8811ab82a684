/*
 * Keeps the list of database connections shown by the chooser `c` in step with the text file
 * `Data\conn.dat`, and records which database the user picks. The constructor sets the file path
 * and loads the file into `c` through `LoadData`. It then wires `c`'s events: saving rewrites the
 * whole file from `c`'s current list in version-2 form, creating new data copies a template into a
 * new embedded entry, and choosing a database stores it in `SelectedDatabase` and sets the form's
 * `DialogResult` to OK. The static members below are one-call wrappers that cast `object`
 * arguments.
 */
using ElleTix.Db;
using ElleTix.Sys;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DatabaseSetup
{
    partial class DatabaseConnectionSetup
    {
        public DatabaseConnectionSetup(IChonDuLieu c)
        {
            Hp77o9RP8dCX5vRBaLr0(this);
            this.c = c;
            // Both `LoadData` and `c_SaveData` read `connFilePath`, so it has to be set before the
            // first load below.
            connFilePath = (string)ResolveFilePath(Application.StartupPath + "\\Data\\conn.dat");
            // When `IsElevated` returns true, the Win7 permission control on `c` is hidden.
            if (IsElevated())
            {
                c.SetPhanQuyenWin7Visible(false);
            }
            // The list is filled before any event handler is attached, so no handler here runs
            // during the first load.
            LoadData();
            c.SaveData += (object sender, EventArgs e) =>
            {
                c_SaveData();
            };
            c.KhongHienThiLanSauClick += (object sender, EventArgs e) =>
            {
                try
                {
                    // If the registry write throws, a warning is shown and the preference is not
                    // stored, but the checkbox on `c` keeps whatever the user set.
                    EasyReg.SetValue("KhongHienThiLanSau", c.GetKhongHienThiLanSau());
                }
                catch
                {
                    Msg.ShowWarning("Không thể ghi dữ liệu, bạn chưa chạy dưới quyền Admin");
                }
            };

            // The stored flag is copied back into the control each time this class is constructed,
            // so the control shows the last saved choice.
            c.SetKhongHienThiLanSau(EasyReg.GetBool("KhongHienThiLanSau"));
            c.OnChonDuLieu += (Database db) =>
            {
                this.SelectedDatabase = db;
                // `Form` is `c` cast with `as`, so this assignment needs `c` to also be a `Form`.
                // On a dialog shown with `ShowDialog`, setting `DialogResult` closes it.
                this.Form.DialogResult = DialogResult.OK;
            };
            c.TaoDuLieuTrang += new EventHandler(c_TaoDuLieuTrang);
        }
        public Form Form { get { return this.c as Form; } }
        /// <summary>
        /// Returns true when parsing finishes without an exception, even if the file is missing or
        /// its line count does not fit. Returns false after any exception, but in every case `c`
        /// still gets `ds`, which may be partly filled.
        /// </summary>
        private bool LoadData()
        {
            List<Database> ds = new List<Database>();
            try
            {
                if (File.Exists(connFilePath))
                {
                    // Splitting on both CR and LF with empty entries removed handles CRLF endings.
                    // A field that is an empty line is dropped as well, which shifts every record
                    // after it.
                    string[] s = File.ReadAllText(connFilePath).Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                    bool hasVersion = s.Length > 0 && s[0] == "version:2";
                    int f = hasVersion ? 5 : 4;
                    int start = hasVersion ? 1 : 0;
                    // Records are 4 lines in the old format and 5 after a `version:2` header. For
                    // example, 11 lines with a header give start 1, f 5 and (11-1)/5 = 2 records,
                    // the second starting at i = 6. If the count does not divide evenly, no
                    // records are read.
                    if ((s.Length - start) % f == 0)
                    {
                        for (int m = 0; m < (s.Length - start) / f; m++)
                        {
                            int i = start + m * f;
                            string g = s[i + 3];
                            bool isEmbedded = false;
                            bool isSqlServer = false;
                            // The fourth line is either `SQL` or a bool text. `bool.Parse` throws
                            // on any other text, and the catch then ends loading.
                            if (g != "SQL")
                            {
                                isEmbedded = bool.Parse(g);
                            }
                            else
                            {
                                isSqlServer = true;
                            }
                            string fileName = s[i + 1];
                            // A relative embedded file name is resolved against the startup
                            // `Database` folder. A name containing `:\` counts as an absolute
                            // drive path and is left unchanged.
                            if (isEmbedded && !fileName.Contains(":\\"))
                            {
                                fileName = Application.StartupPath + "\\Database\\" + fileName;
                            }
                            // Arguments are taken in record order: server, user, password, file.
                            // Old-format records have no user line and get `SYSDBA`. Embedded
                            // entries ignore the stored password and use the fixed string.
                            Database db = new Database(s[i],
                                (hasVersion ? s[i + 4] : "SYSDBA"),
                                isEmbedded ? "EMBEDDED_DB_PASSWORD" : CryptService.Decrypt(s[i + 2], "CONN_FILE_KEY"),
                                fileName);
                            db.UsingEmbedded = isEmbedded;
                            db.IsSqlServer = isSqlServer;
                            ds.Add(db);
                        }
                    }
                }
                ((IChonDuLieu)c).LoadDatabases(ds);
                return true;
            }
            catch
            {
                ((IChonDuLieu)c).LoadDatabases(ds);
            }
            return false;
        }
        /// <summary>
        /// Returns true after writing, or false after showing the message. The header is always
        /// written, so files saved in the old format are upgraded on the next save.
        /// </summary>
        private bool c_SaveData()
        {
            try
            {
                string fileData = "version:2" + Environment.NewLine;
                // Names are upper-cased on both sides so the folder prefix matches regardless of
                // case. For example, `<startup>\database\shop.fdb` is stored as `shop.fdb`, which
                // `LoadData` turns back into a full path.
                string databaseDirectory = (Application.StartupPath + "\\Database\\").ToUpper();
                foreach (Database db in ((IChonDuLieu)c).GetDatabases())
                {
                    string databaseName = db.DatabaseName;
                    if (db.UsingEmbedded && databaseName.ToUpper().StartsWith(databaseDirectory))
                    {
                        databaseName = databaseName.Substring(databaseDirectory.Length);
                    }
                    fileData += db.ServerName + Environment.NewLine;
                    fileData += databaseName + Environment.NewLine;
                    fileData += CryptService.Encrypt(db.Password, "CONN_FILE_KEY") + Environment.NewLine;
                    // `bool.ToString` writes `True` or `False`, which `bool.Parse` in `LoadData`
                    // reads back. `SQL` takes priority over the embedded flag.
                    fileData += (db.IsSqlServer ? "SQL" : db.UsingEmbedded.ToString()) + Environment.NewLine;
                    fileData += db.UserName + Environment.NewLine;
                }
                // `File.WriteAllText` throws if the folder is missing, so the folder is created
                // first.
                string directory = Application.StartupPath + "\\Data";
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                File.WriteAllText(connFilePath, fileData);
                return true;
            }
            catch
            {
                Msg.ShowInfo("Không thể ghi dữ liệu! Có thể bạn chưa phân quyền admin khi chạy chương trình.");
            }
            return false;
        }
        private string connFilePath;
        private object c;
        internal object SelectedDatabase;
        /// <summary>
        /// Returns true only when an entry's server and database name both equal
        /// `Config.DbAccess`'s values exactly, using case-sensitive comparison. Returns false when
        /// `DbAccess` is null or nothing matches.
        /// </summary>
        internal bool HasOtherDatabases()
        {
            if ((object)Config.DbAccess == null)
            {
                return false;
            }
            List<Database> dbs = ((IChonDuLieu)c).GetDatabases();
            foreach (Database db in dbs)
            {
                if (db.ServerName == Config.DbAccess.ServerName && db.DatabaseName == Config.DbAccess.DatabaseName)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Makes a new embedded database from `Data\template.fdb`. The template must exist and the
        /// chosen target must not, since the copy never overwrites. The new entry is added to `c`
        /// and the list is saved right away.
        /// </summary>
        void c_TaoDuLieuTrang(object sender, EventArgs e)
        {
            try
            {
                string template = (string)ResolveFilePath(Application.StartupPath + "\\Data\\template.fdb");
                if (!File.Exists(template))
                {
                    Msg.ShowWarning("Lỗi, file cơ sở dữ liệu mẫu không tồn tại!");
                    return;
                }
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = "Database file (*.fdb)|*.fdb";
                if (save.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        if (File.Exists(save.FileName))
                        {
                            Msg.ShowWarning("File '" + save.FileName + "' đã tồn tại, không thể thực hiện.");
                            return;
                        }

                        // `File.Copy` without overwrite throws if the target appeared after the
                        // check. The inner catch shows that error.
                        File.Copy(template, save.FileName);
                        // The entry keeps the full chosen path. `c_SaveData` shortens it only when
                        // it lies inside the startup `Database` folder.
                        Database db = new Database("Embbeded", "SYSDBA", "EMBEDDED_DB_PASSWORD", save.FileName);
                        db.UsingEmbedded = true;
                        ((IChonDuLieu)c).AddNewDatabase(db);
                        // The return value is not checked. A failed save has already shown its
                        // message, and the new entry stays in `c`'s list.
                        c_SaveData();

                        if (Msg.ShowYesNo("Bạn có muốn thực hiện chương trình với dữ liệu vừa tạo không?\nTài khoản mặc định 'Admin', mật khẩu mặc định rỗng (không có mật khẩu)")
                            == DialogResult.Yes)
                        {
                            // Answering Yes does the same as choosing a database in `c`: it stores
                            // the entry and closes the dialog with OK.
                            this.SelectedDatabase = db;
                            this.Form.DialogResult = DialogResult.OK;
                        }
                    }
                    catch (Exception ex)
                    {
                        Msg.ShowError(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                UiUtils.ProcessException(ex);
            }
        }

        /// <summary>
        /// Each static member below casts its `object` arguments to the expected type and forwards
        /// exactly one call. Passing the wrong type throws `InvalidCastException`.
        /// </summary>
        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }
        /// <summary>
        /// Plain concatenation: no path separator is added, so the second part must start with one.
        /// </summary>
        internal static object CombinePaths(object c, object e)
        {
            return ((string)c + (string)e);
        }
        /// <summary>
        /// The result comes straight from `MiraRix`. The constructor and `c_TaoDuLieuTrang` cast it
        /// to `string`.
        /// </summary>
        internal static object ResolveFilePath(object c)
        {
            return MiraRix.fcepc5sg3B8(c);
        }
        internal static bool IsElevated()
        {
            return MiraRix.ukMpc7u4WdC();
        }
        internal static void SetWin7PermissionVisible(object c, bool p) => ((IChonDuLieu)c).SetPhanQuyenWin7Visible(p);
        /// <summary>
        /// `e` must be an `EventHandler` instance, not just any delegate with a matching signature,
        /// or the cast throws.
        /// </summary>
        internal static void AddSaveDataHandler(object c, object e) => ((IChonDuLieu)c).SaveData += (EventHandler)e;
        internal static void AddDontShowAgainClickHandler(object c, object e) => ((IChonDuLieu)c).KhongHienThiLanSauClick += (EventHandler)e;
        internal static bool GetDontShowAgain(object c) => EasyReg.GetBool((string)c);
        internal static void SetDontShowAgain(object c, bool value) => ((IChonDuLieu)c).SetKhongHienThiLanSau(value);
        /// <summary>
        /// The event uses its own `OnChonDuLieuHandler` delegate type, so `e` must be of that type.
        /// </summary>
        internal static void AddDatabaseSelectedHandler(object c, object e) => ((IChonDuLieu)c).OnChonDuLieu += (OnChonDuLieuHandler)e;
        internal static void AddCreateDataPageHandler(object c, object e) => ((IChonDuLieu)c).TaoDuLieuTrang += (EventHandler)e;
        internal static void SetDialogResult(object c, DialogResult e) => ((Form)c).DialogResult = e;
        internal static object ReadDontShowAgain(object c) => ((IChonDuLieu)c).GetKhongHienThiLanSau();
        internal static void SaveRegistryValue(object c, object e) => EasyReg.SetValue((string)c, e);
        internal static void ShowWarning(object c) => Msg.ShowWarning((string)c);
        internal static bool FileExists(object c) => File.Exists((string)c);
        internal static object ReadFileText(object c) => File.ReadAllText((string)c);
        /// <summary>
        /// `e` must be a `char[]` of separators, as in the split call in `LoadData`.
        /// </summary>
        internal static object SplitLines(object c, object e, StringSplitOptions g) => ((string)c).Split((char[])e, g);
        internal static bool StringEquals(object p, object x) => (string)p == (string)x;
        internal static bool ParseBool(object c) => bool.Parse((string)c);
        internal static bool ContainsText(object c, object e) => ((string)c).Contains((string)e);
        internal static object ConcatStrings(object c, object e, object g)
        {
            return ((string)c + (string)e + (string)g);
        }
        internal static object DecryptText(object c, object e) => CryptService.Decrypt((string)c, (string)e);
        internal static void SetUsingEmbedded(object c, bool e) => ((Database)c).UsingEmbedded = e;
        internal static void SetIsSqlServer(object c, bool e) => ((Database)c).IsSqlServer = e;
        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }
        /// <summary>
        /// `ToUpper` uses the current culture, the same as the prefix comparison in `c_SaveData`.
        /// </summary>
        internal static object ToUpperText(object c) => ((string)c).ToUpper();
        internal static object GetDatabaseName(object c) => ((Database)c).DatabaseName;
        internal static bool GetUsingEmbedded(object c) => ((Database)c).UsingEmbedded;
        internal static bool StartsWithText(object c, object e) => ((string)c).StartsWith((string)e);
        internal static int GetLength(object c) => ((string)c).Length;
        internal static object SubstringFrom(object c, int e) => ((string)c).Substring(e);
        internal static object GetServerName(object c) => ((Database)c).ServerName;
        internal static object GetPassword(object c) => ((Database)c).Password;
        internal static object EncryptText(object c, object e)
        {
            return CryptService.Encrypt((string)c, (string)e);
        }
        internal static bool GetIsSqlServer(object c) => ((Database)c).IsSqlServer;
        internal static object GetUserName(object c) => ((Database)c).UserName;
        /// <summary>
        /// Joins the array with nothing between items, so line breaks must already be part of the
        /// items.
        /// </summary>
        internal static object ConcatLines(object c)
        {
            return string.Concat((string[])c);
        }
        /// <summary>
        /// Works only on `List&lt;Database&gt;`, the type `GetDatabases` returns.
        /// </summary>
        internal static int GetCount(object c) => ((List<Database>)c).Count;
        internal static bool DirectoryExists(object c) => Directory.Exists((string)c);
        internal static object CreateDirectory(object c) => Directory.CreateDirectory((string)c);
        internal static void WriteFileText(object c, object e) => File.WriteAllText((string)c, (string)e);
        internal static void ShowInfo(object c)
        {
            Msg.ShowInfo((string)c);
        }
        internal static void SetFileDialogFilter(object c, object e) => ((FileDialog)c).Filter = (string)e;
        /// <summary>
        /// The dialog is shown with no owner window.
        /// </summary>
        internal static DialogResult ShowFileDialog(object c) => ((CommonDialog)c).ShowDialog();
        internal static object GetFileName(object c) => ((FileDialog)c).FileName;
        /// <summary>
        /// Throws if the target file exists, since no overwrite flag is passed.
        /// </summary>
        internal static void CopyFile(object c, object e) => File.Copy((string)c, (string)e);
        internal static void AddNewDatabaseTo(object c, object e) => ((IChonDuLieu)c).AddNewDatabase((Database)e);
        internal static DialogResult ShowYesNo(object c)
        {
            return Msg.ShowYesNo((string)c);
        }
        internal static object GetExceptionMessage(object c) => ((Exception)c).Message;
        internal static void ShowError(object c)
        {
            Msg.ShowError((string)c);
        }
        internal static void ProcessException(object c)
        {
            // Forwards to the same `UiUtils` handler that `c_TaoDuLieuTrang` uses for its outer
            // catch.
            UiUtils.ProcessException((Exception)c);
        }
    }
}
