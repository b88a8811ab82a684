/*
 * Drives a login form through the ILogin object it is given: the constructor wires that form's
 * choose-database, login and database-name events and a timer to handlers here. ShowLoginView must
 * run first on each display, because it resets login state, loads icons and languages, then reads
 * config.dat into a Database that is copied into Config.DbAccess. CheckConnection and
 * ChangeDatabase both read or replace Config.DbAccess, the shared connection state, and
 * UpdateStatus shows its database name on the form. Auto-login runs only when the timer is enabled
 * at the end of ShowLoginView.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

using ElleTix.Db;
using ElleTix.Sys;
using DatabaseSetup;

namespace App.Navigation
{
	/// <summary>
	/// Common login form.
	/// </summary>
	internal partial class CallAdapters
	{
		private object session;
		/// <summary>
		/// Its Tick goes to OnShortcutKeyDown; ShowLoginView enables it only for auto-login.
		/// </summary>
		private System.Windows.Forms.Timer timer;
		/// <summary>
		/// Set by LoadConfigFile and read by ConnectDatabase, so LoadConfigFile must run first.
		/// </summary>
		private object configText;
		/// <summary>
		/// Keeps its last value when config.dat is missing or too short and no database is passed
		/// in.
		/// </summary>
		private Database database;
		/// <summary>
		/// Held while ShowLoginView clones the shared MiraRix images.
		/// </summary>
		private readonly object syncLock;
		private EventHandler configChanged;
		private EventHandler dbUpgradeHandler;
		/// <summary>
		/// Static, so it is shared by every instance; while false, ShowLoginView never enables the
		/// auto-login timer.
		/// </summary>
		private static bool isLoaded;
		private Thread checkThread;
		private int failedLoginCount;
		private object pendingResult;
		private static int instanceCount;
		private int attempts;
		internal static Dictionary<string, Image> IconCache;
		private int stage;
		private static object currentRow;

		/// <summary>
		/// Constructor
		///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public CallAdapters(ILogin c)
		{
            // syncLock is created before RegisterInstance so the instance is complete before it is
            // registered.
            InitializeRuntime();
            this.syncLock = new object();
            failedLoginCount = 0;
            stage = 2;
            RegisterInstance(this);
            this.session = c;
            this.timer = new System.Windows.Forms.Timer();
            // Each form event gets its own handler: choose-data opens ChangeDatabase, login starts
            // CheckConnection, and a database-name request refreshes the status label.
            BindTimerTick(this.timer, new EventHandler(this.OnShortcutKeyDown));
            BindChooseDataClicked(c, new EventHandler(ChangeDatabase));
            BindLoginClicked(c, new EventHandler(CheckConnection));
            BindDatabaseNameRequest(c, new EventHandler(this.RefreshStatus));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshStatus(object c, EventArgs e)
        {
            UpdateStatus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckConnection(object c, EventArgs e)
        {
            // A login is attempted only after a connection has been configured, either from
            // config.dat or from the setup dialog.
            bool configured = !(ElleTix.Sys.Config.DbAccess == null);
            if (configured)
            {
                SetUserFlag(true);
                SetStatus2("Kết nối tới cơ sở dữ liệu...");
                // Create a thread
                checkThread = new Thread(new ThreadStart(RunConnectionCheck));
                StartThread(checkThread);
            }
            else
            {
                ShowWarning("Bạn chưa cấu hình cơ sở dữ liệu, mời bạn cấu hình cơ sở dữ liệu trước!");
            }
        }

		/// <summary>
		/// Event load data base form
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeDatabase(object c, EventArgs e)
        {
            try
            {
                string gridFile = (string)ConcatStrings(GetStartupPath(), "\\Data\\grid.dat");
                string changeDb = (string)ReadIniString(gridFile, "Config", "ChangeDb");
                // Changing the connection is refused only when ChangeDb in the Config section of
                // grid.dat is exactly "lock".
                bool allowed = !StringEquals(changeDb, "lock");
                if (!allowed)
                {
                    ShowWarning("Bạn không được phép thay đổi kết nối tới cơ sở dữ liệu. Mời bạn liên hệ nhà cung cấp để xử lý.");
                    return;
                }
                DatabaseConnectionSetup setup = (DatabaseConnectionSetup)GetSystemInfo();
                bool cancelled = !(ShowFormDialog(GetLoginViewForm(setup)) == DialogResult.OK);
                if (cancelled)
                {
                    // On cancel, the current connection is cleared only when CheckLoginView
                    // reports false for the setup.
                    if (!CheckLoginView(setup))
                    {
                        ElleTix.Sys.Config.DbAccess = null;
                    }
                }
                else
                {
                    // On OK a copy of the selected database is stored, not the dialog's own
                    // object.
                    ElleTix.Sys.Config.DbAccess = (ElleTix.Db.Database)CopyDatabase(setup.SelectedDatabase);
                }
                UpdateStatus();
            }
            catch
            {
                // Any exception from the steps above, including reading grid.dat, shows a
                // permission warning instead of propagating.
                ShowWarning("Bạn không có quyền thực hiện chức năng này");
            }
        }

		/// <summary>
		/// Get login control form
		/// </summary>
		public System.Windows.Forms.Form Form
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns null when the ILogin object is not a Form.
				return session as System.Windows.Forms.Form;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowLoginView(ElleTix.Db.Database c)
        {
            Image logo = null;
            object lockObject;

            // Must come before ConnectDatabase, which reads the path stored here.
            LoadConfigFile();
            ElleTix.Sys.MiraRix.LoginState = 0;
            SetWaitCursor(false);
            ElleTix.Sys.DbUtils.CachedData = null;
            SetLoginIcon(session, GetApplicationIcon());
            LockObject(lockObject = syncLock);
            try
            {
                Image image = ElleTix.Sys.MiraRix.Icon64;
                if (image != null)
                {
                    // The shared images are cloned, so the form owns its own copies; logo holds
                    // whichever clone was made last.
                    logo = (Image)CloneImage(image);
                    SetLoginLogo(session, logo);
                }
                image = ElleTix.Sys.MiraRix.LogoImage;
                if (image != null)
                {
                    logo = (Image)CloneImage(image);
                    SetLoginPicture(session, logo);
                }
            }
            finally
            {
                UnlockObject(lockObject);
            }
            LoadLanguages2();
            // A database passed in overrides the one read from config.dat.
            ConnectDatabase(c);
            LoadLogin(session);
            // For example, with isLoaded true and auto-login saved as on, the timer starts; if
            // either is false the method returns first.
            bool skipAutoLogin = !isLoaded || !ReadAutoLogin(session);
            if (skipAutoLogin)
            {
                return;
            }
            SetTimerEnabled(timer, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadConfigFile()
        {
            configText = ResolveSystemObject(ConcatStrings(GetStartupPath(), "\\Data\\config.dat"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadLanguages2()
        {
            List<string> languages = ElleTix.Sys.Language.GetLangs();
            string defaultLanguage = (string)GetDefaultLanguage();
            ((ILogin)session).LoadLanguages(languages, defaultLanguage);
        }

        public event EventHandler ConfigChanged
        {
            // Synchronized locks on this instance, so adding and removing handlers cannot race.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                configChanged = (EventHandler)CombineDelegates(configChanged, value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                configChanged = (EventHandler)RemoveDelegate(configChanged, value);
            }
        }

        public event EventHandler LoginRequested
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            { 
                // LoginRequested is stored in the dbUpgradeHandler field.
                dbUpgradeHandler = (EventHandler)CombineDelegates(dbUpgradeHandler, value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                dbUpgradeHandler = (EventHandler)RemoveDelegate(dbUpgradeHandler, value);
            }
        }

		/// <summary>
		/// Load connection information
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConnectDatabase(ElleTix.Db.Database c)
        {
            bool missing = !FileExists(configText);
            if (!missing)
            {
                string text = (string)ReadFileText(configText);
                // Blank lines are dropped, so an empty value shifts every later index down by one.
                string[] lines = (string[])SplitString(text, new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                // Needs at least 8 lines: server, database name, embedded flag, auto-login,
                // remember, user name, user password and database password. An optional ninth line
                // is the database user.
                if (!(lines.Length < 8))
                {
                    try
                    {
                        database = new ElleTix.Db.Database();
                        SetServerName(database, lines[0]);
                        // With exactly 8 lines the user is "SYSDBA"; with 9 it is lines[8].
                        SetUserName(database, lines.Length > 8 ? lines[8] : "SYSDBA");
                        // The database password is decrypted with the database user name, which
                        // must be set first.
                        SetDatabasePassword(database, DecryptText(lines[7], GetDatabaseUserName(database)));
                        SetUsingEmbedded(database, ParseBool(lines[2]));
                        string databaseName = lines[1];
                        // For an embedded database a bare name such as "shop.fdb" becomes
                        // "<startup>\Database\shop.fdb"; a name containing ":\" or a server
                        // database name is used as is.
                        bool isFullPath = !GetUsingEmbedded(database) || StringContains(databaseName, ":\\");
                        if (!isFullPath)
                        {
                            databaseName = (string)ConcatThreeStrings(GetStartupPath(), "\\Database\\", databaseName);
                        }
                        SetDatabaseName(database, databaseName);
                        bool autoLogin = ParseBool(lines[3]);
                        bool remember = ParseBool(lines[4]);
                        string userName = "";
                        string password = "";
                        if (remember)
                        {
                            userName = lines[5];
                            // The saved login password is decrypted with the database password, so
                            // that password must be set first.
                            password = (string)DecryptText(lines[6], GetDatabasePassword(database));
                        }
                        SetupLoginAutoLogin(session, autoLogin, remember, userName, password);
                    }
                    catch (Exception)
                    {
                        // Any parse or decryption failure discards the partial database.
                        database = null;
                    }
                }
            }
            if (!(c == null))
            {
                database = c;
            }
            if (!(database == null))
            {
                // When database is null, Config.DbAccess keeps its previous value.
                ElleTix.Sys.Config.DbAccess = (ElleTix.Db.Database)CopyDatabase(database);
            }
            UpdateStatus();
        }

		/// <summary>
		/// Display connection
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateStatus()
        {
            bool notConfigured = ElleTix.Sys.Config.DbAccess == null;
            if (notConfigured)
            {
                SetLoginDbName(session, "Chưa cấu hình");
            }
            else
            {
                // Shows the database name without folder or extension, e.g. "C:\Data\shop.fdb"
                // becomes "shop".
                SetLoginDbName(session, GetFileNameWithoutExt(GetDatabaseName(ElleTix.Sys.Config.DbAccess)));
            }
        }
	}
}
