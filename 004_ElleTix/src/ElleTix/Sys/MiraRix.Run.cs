using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// The start after the file check (RunActionCore: images, system plug-ins and add-ins, the
    /// database choice, the login, the main window and back to the login after "Đăng xuất"), the
    /// members RunSystem and the MiraRix.Accessors helpers name, and the main window under each name its
    /// callers use.
    /// </summary>
    public partial class MiraRix
    {
        #region Main window
        internal static App.Shell.MainForm MainForm { get { return mainWindow as App.Shell.MainForm; } }
        internal static App.Shell.MainForm MainWindow { get { return MainForm; } }
        internal static App.Shell.MainForm DesignHost { get { return MainForm; } }
        #endregion

        #region Views
        /// <summary>The windows of the start; a program may hand in its own.</summary>
        public static OnCreateLoginDialogHandler OnCreateLoginDialog = delegate { return new App.Login.LoginView(); };
        public static OnCreateChonDuLieuDialogHandler OnCreateChonDuLieuDialog = delegate { return new App.Setup.DatabaseChooserView(); };
        public static OnCreateAboutDialogHandler OnCreateAboutDialog = delegate { return new AboutDialog.AboutForm(); };
        public static OnCreateBackupDatabaseHandler OnCreateBackupDatabase = delegate { return new DatabaseBackup.BackupDatabaseView(); };
        public static OnCreateRestoreDatabaseHandler OnCreateRestoreDatabase = delegate { return new RestoreTool.RestoreDatabaseView(); };
        public static OnCreateChangePasswordDialogHandler OnCreateChangePasswordDialog = delegate { return new PasswordChange.ChangePasswordView(); };
        public static event OnGetSystemDateHandler OnGetSystemDate;

        static partial void ReadSystemDate(ref DateTime date)
        {
            if (OnGetSystemDate != null) date = OnGetSystemDate();
        }
        #endregion

        #region Start
        /// <summary>System plug-ins waiting to be loaded (ElleTix.Core.Dll when there is one).</summary>
        internal static List<string> PendingFiles;
        /// <summary>The loaded system plug-ins, in load order.</summary>
        public static List<IPlugin> Plugins = new List<IPlugin>();
        private static NoArgHandler ELOJOW3h0Rc;
        private static FunctionHandle functionHandle;

        internal static object NormalizePath(object path) { return ((string)path).TrimEnd('\\', '/'); }
        internal static object GetExecutablePath() { return Application.ExecutablePath; }
        internal static void ShowMessage(string message) { Msg.ShowWarning(message); }
        internal static int ToInt32(object value) { return ConvertTo.Int(value); }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e) { HandleException(e.Exception); }
        private static void LoiPhatSinhKhongXacDinh(object sender, UnhandledExceptionEventArgs e) { HandleException(e.ExceptionObject as Exception); }

        /// <summary>The licence core's hook (registered at FFFE/0001); the stand-in core never calls it.</summary>
        private static void SystemCheckHandler(object sender, EventArgs e) { }

        /// <summary>Items handed to the main window at 9999/1: those the program registered before the start.</summary>
        private static void CollectItems(List<object> items)
        {
            List<object> registered = GetObject("9999", "1") as List<object>;
            if (registered != null) items.AddRange(registered);
        }

        /// <summary>
        /// The licence core's callbacks: it asks the program to end, or reports its state and the
        /// licensed edition. The stand-in core holds no licence: edition 0, state 0.
        /// </summary>
        private static void SetObject(NoArgHandler callback) { ELOJOW3h0Rc = callback; }
        private static void SetFunction(FunctionHandle callback) { functionHandle = callback; callback(0, 0); }
        private static void NoArgCallback() { ExitApplication(); }
        private static void FunctionCallback(int state, int edition)
        {
            hRwJOFI0LLA = state;
            RegisterHandler("9999", "MODE", edition);
        }

        /// <summary>
        /// The start behind the file check: images, system plug-ins and add-ins, the database
        /// chooser (unless "don't show again"), then the login and the main window, and the login
        /// again after each "Đăng xuất"; ends when the login is cancelled or the window closes.
        /// </summary>
        internal static void RunActionCore(object loadingForm)
        {
            if (GetObject("9999", "MODE") == null)
                SetFunction(new FunctionHandle(FunctionCallback));
            LoadImages();
            LoadSystemPlugins();
            ProcessPendingPlugins();
            Database database = null;
            if (!GetRegBool("KhongHienThiLanSau"))
            {
                object setup = GetSessionValue();
                CloseLoading(ref loadingForm);
                if (ShowFormDialog(GetDialogForm(setup)) == DialogResult.OK)
                    database = (Database)((App.Setup.DatabaseConnectionSetup)setup).selectedDatabase;
            }
            while (true)
            {
                App.Login.FormHelpers login = new App.Login.FormHelpers((ILogin)InvokeLoginDialog(OnCreateLoginDialog));
                SetDatabase(login, database);
                // The login builds the menus of the main window, so the window is made first.
                App.Shell.MainForm main = new App.Shell.MainForm();
                mainWindow = main;
                CloseLoading(ref loadingForm);
                if (ShowFormDialog(GetHostForm(login)) != DialogResult.OK)
                {
                    mainWindow = null;
                    main.Dispose();
                    return;
                }
                ConnectFixedItems(main);
                RunPendingTask(main);
                RunDatabaseAction(main);
                ResizeFormByFactor(main);
                // The windows it owns (the quick notes) close with it: WinForms does so itself, Mono leaves them open.
                main.FormClosed += delegate { foreach (Form owned in main.OwnedForms) owned.Close(); };
                RunMainForm(main);
                mainWindow = null;
                if (!main.isBusy)
                    return;
                database = Config.Db;
            }
        }

        private static void CloseLoading(ref object loadingForm)
        {
            if (loadingForm == null) return;
            CloseForm(loadingForm);
            loadingForm = null;
        }

        /// <summary>Data\logo.png (login banner), Data\icon64.png and Data\app.ico, when they are there.</summary>
        private static void LoadImages()
        {
            string data = Path.Combine(Application.StartupPath, "Data");
            try
            {
                if (LogoImage == null && FileExists(Path.Combine(data, "logo.png")))
                    LogoImage = (System.Drawing.Image)LoadImageFromFile(Path.Combine(data, "logo.png"));
                if (Icon64 == null && FileExists(Path.Combine(data, "icon64.png")))
                {
                    Icon64 = (System.Drawing.Image)LoadImageFromFile(Path.Combine(data, "icon64.png"));
                    if (GetImageSize(Icon64).Width > 64) Icon64 = new System.Drawing.Bitmap(Icon64, 64, 64);
                }
                if (ApplicationIcon == null && FileExists(Path.Combine(data, "app.ico")))
                    SetApplicationIcon(new System.Drawing.Icon(Path.Combine(data, "app.ico")));
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>The pending system plug-ins (ElleTix.Core.Dll): each assembly's Plugin class, initialised in load order.</summary>
        private static void LoadSystemPlugins()
        {
            if (PendingFiles == null) return;
            foreach (string file in PendingFiles)
            {
                try
                {
                    Assembly assembly = Assembly.LoadFrom(file);
                    Type type = assembly.GetType(assembly.GetName().Name + ".Plugin");
                    if (type == null) continue;
                    IPlugin plugin = (IPlugin)Activator.CreateInstance(type);
                    if (FindPlugin(GetPluginGuid(plugin)) == null) Plugins.Add(plugin);
                }
                catch (Exception ex)
                {
                    HandleException(ex);
                }
            }
            PendingFiles = null;
            Plugins.Sort(delegate (IPlugin a, IPlugin b) { return GetPluginLoadOrder(a).CompareTo(GetPluginLoadOrder(b)); });
            foreach (IPlugin plugin in Plugins)
                InitPlugin(plugin);
        }

        private static IPlugin GetPluginByGuid(string guid)
        {
            return Plugins.Find(delegate (IPlugin p) { return (string)GetPluginGuid(p) == guid; });
        }

        /// <summary>The database chooser over the program's view.</summary>
        private static object GetSessionValueCore()
        {
            return new App.Setup.DatabaseConnectionSetup((IChonDuLieu)InvokeCreateDataSelectDialog(OnCreateChonDuLieuDialog));
        }

        private static object GetWrappedValueCore(object path) { return ResolveValueCore(path); }

        /// <summary>Opens the tree editor of a tree table; true when its data changed.</summary>
        public static bool ShowTreeMg(string table, string title)
        {
            object tree = GetTreeMgByName(table);
            return tree != null && IsTreeDataChanged(tree);
        }
        #endregion

        #region The main window's fixed menu items
        /// <summary>Wires the fixed items of HỆ THỐNG, QUẢN TRỊ and TRỢ GIÚP to their screens.</summary>
        private static void ConnectFixedItems(App.Shell.MainForm main)
        {
            OnClick(main.FileMenuItem, "tạoMớiCơSởDữLiệuToolStripMenuItem", delegate { InvokeCreateDatabase(); });
            OnClick(main.FileMenuItem, "mởCơSởDữLiệuToolStripMenuItem", delegate { RunBackupDatabase(); });
            OnClick(main.FileMenuItem, "đổicơSởDữLiệuToolStripMenuItem", delegate { RunRestoreDatabase(); });
            OnClick(main.FileMenuItem, "đổiMậtkhẩuĐăngNhậpToolStripMenuItem", delegate { ShowFormDialog(new PasswordChange.PasswordChangeController((IChangePassword)InvokeChangePasswordDialog(OnCreateChangePasswordDialog)).Form); });
            OnClick(main.FileMenuItem, "đăngXuấtKhỏiHệThốngToolStripMenuItem", delegate { main.InitializeState(); });
            OnClick(main.FileMenuItem, "thoátKhỏiHệThốngToolStripMenuItem", delegate { CloseForm(main); });
            OnClick(main.ManagementItem, "thưViệnẢnhToolStripMenuItem", delegate { ShowFormDialog(new ImageLibrary.ImageLibraryForm()); });
            OnClick(main.ManagementItem, "côngCụNhàPhátTriểnToolStripMenuItem", delegate { OpenDeveloperTools(); });
            OnClick(main.HelpItem, "đăngKýBảnQuyềnToolStripMenuItem", delegate { ShowFormDialog(GetRegisterForm()); });
            OnClick(main.HelpItem, "thôngTinPhầnMềmToolStripMenuItem", delegate { ShowFormDialog(GetAboutForm(new WarrantyCheck.StartupPresenter((IAbout)InvokeAboutDialog(OnCreateAboutDialog)))); });
            ConnectScreens(main);
        }

        /// <summary>The screens of the other fixed items (MiraRix.Screens.cs, built with them).</summary>
        static partial void ConnectScreens(App.Shell.MainForm main);

        /// <summary>The developer tools at the level the developer password opens.</summary>
        private static void OpenDeveloperTools()
        {
            DeveloperAccess.DeveloperPasswordForm password = new DeveloperAccess.DeveloperPasswordForm();
            if (ShowFormDialog(password) != DialogResult.OK) return;
            ShowControl(new App.Ui.Helpers.MainForm(GetItemCount(password)));
        }

        /// <summary>Wires the item of that name in the menu or its sub-menus (Mono's Find does not look into sub-menus).</summary>
        private static void OnClick(ToolStripMenuItem menu, string name, EventHandler handler)
        {
            foreach (ToolStripItem item in menu.DropDownItems)
            {
                if (item.Name == name) item.Click += handler;
                else if (item is ToolStripMenuItem) OnClick((ToolStripMenuItem)item, name, handler);
            }
        }
        #endregion
    }
}
