/*
 * Runs the main window's tabbed workspace, its menu setup, its close sequence and its license and
 * registration checks. CreatePage opens a control or form as a page in the Krypton navigator
 * I1fsheiZb7, or reuses a page already open, and the public getters hand out the form's menus,
 * toolbar and status bar. Several handlers switch off their own timer as their first step, so each
 * runs only once. ApplyMenuPermissions turns on the dialogResult timer as its last step, and
 * HandleFormLoad turns that same timer off as its first. CheckLicense runs on a BackgroundWorker
 * thread that StartWorker creates, while CheckRegistration loads a native library that it writes
 * to disk at run time.
 */
using System;
using System.Windows.Forms;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.ComponentModel;
using ElleTix.Sys;
using ElleTix.PluginHelper;
using ElleTix.Db;
using System.Runtime.CompilerServices;
using ElleTix.Utils;
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using DbMapping;
using Microsoft.Win32;
using DesignTree;

namespace App.Activation
{
    internal partial class MainForm : No1Form, ElleTix.PluginHelper.IMain
    {
        /// <summary>
        /// Matches an open page by its Text and by the type of its first child control, so the same
        /// title with a different control type gets a new page. When a page matches, it is brought
        /// to front, or an info message is shown if it is already selected, and the existing
        /// instance is returned without building a new one. Calling CreatePage&lt;X&gt;("Orders")
        /// twice therefore returns the same X both times.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UserControlOrForm CreatePage<UserControlOrForm>(string pageName, object[] ps) where UserControlOrForm : Control
        {
            foreach (KryptonPage page in ((KryptonNavigator)I1fsheiZb7).Pages)
            {
                if (((Control)page).Text == pageName && ((Control)page).Controls[0] is UserControlOrForm)
                {
                    if (((KryptonNavigator)I1fsheiZb7).SelectedPage == page)
                    {
                        Msg.ShowInfo("Bạn đang ở trong cửa sổ '" + pageName + "'");
                    }
                    else
                        ((KryptonNavigator)I1fsheiZb7).SelectedPage = page;
                    return ((Control)page).Controls[0] as UserControlOrForm;
                }
            }

            // The cursor returns to Default only when the method reaches its end.
            this.Cursor = Cursors.WaitCursor;
            KryptonPage pageToAdd = new KryptonPage(pageName);
            // ps is passed through to UiUtils.CreateObjectFromClass as the constructor arguments,
            // and the overload below passes null for it.
            UserControlOrForm o = UiUtils.CreateObjectFromClass<UserControlOrForm>(typeof(UserControlOrForm), ps);
            // Scaling happens only when the factor differs from 1, so at the default size new
            // pages skip the extra pass.
            if (MiraRix.FontSizeFactor != 1)
            {
                No1Form.ScaleControl(o, true, MiraRix.FontSizeFactor);
            }
            o.Dock = DockStyle.Fill;
            // WinForms refuses to add a top-level Form as a child control, so TopLevel must be
            // false before Controls.Add. Removing the border makes the form sit flush inside the
            // page.
            if (o is Form)
            {
                (o as Form).TopLevel = false;
                (o as Form).FormBorderStyle = FormBorderStyle.None;
            }
            ((Control)pageToAdd).Controls.Add(o);
            // Show is called only after the form is parented, so it appears inside the page and
            // not as a separate window.
            if (o is Form)
            {
                (o as Form).Show();
            }

            // isAddingPage is true only while the new page is added and selected, so any code that
            // reads the flag during these two steps can tell this programmatic change apart from a
            // user switching tabs.
            isAddingPage = true;
            ((KryptonNavigator)I1fsheiZb7).Pages.Add(pageToAdd);
            ((KryptonNavigator)I1fsheiZb7).SelectedPage = pageToAdd;
            isAddingPage = false;
            this.Cursor = Cursors.Default;
            return o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UserControlOrForm CreatePage<UserControlOrForm>(string pageName) where UserControlOrForm : Control
        {
            return CreatePage<UserControlOrForm>(pageName, null);
        }

        /// <summary>
        /// Each of these getters casts a field to a WinForms type, and a cast throws
        /// InvalidCastException if the field holds any other type.
        /// </summary>
        public MenuStrip Menu
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (MenuStrip)menuStrip; }
        }

        public ToolStrip Toolbar
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (ToolStrip)BaseFont; }
        }

        public object TabMain
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return I1fsheiZb7; }
        }

        public StatusStrip StatusBar
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (StatusStrip)statusIcon; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyMenuPermissions(object sender, EventArgs e)
        {
            // If the add-in menu is off, seven menu items are hidden no matter what role the user
            // has. Otherwise only the admin item is hidden, and only for users who are not admins.
            if (!MiraRix.ShowAddInMenu)
            {
                SetToolStripItemVisible(adminMenuItem, false);
                SetToolStripItemVisible(searchBox, false);
                SetToolStripItemVisible(licenseMenuItem, false);
                SetToolStripItemVisible(tabHost, false);
                SetToolStripItemVisible(recentItems, false);
                SetToolStripItemVisible(lybsT5sYsG, false);
                SetToolStripItemVisible(exitMenuItem, false);
            }
            else if (!ElleTix.Db.DbConfig.IsAdmin)
            {
                SetToolStripItemVisible(adminMenuItem, false);
            }

            InitializeSession();

            // The history item is added only for admins when the save-history setting equals 30.
            // It is inserted at the item count minus 3, which places it ahead of the last three
            // entries: with 10 entries it goes in at index 7. The menu needs at least three
            // entries, or the index would be negative.
            if (ElleTix.Db.DbConfig.IsAdmin && GetSaveHistorySetting() == 30)
            {
                ToolStripMenuItem historyItem = new ToolStripMenuItem("Lịch sử tương tác hệ thống");
                AddClickHandler(historyItem, new EventHandler(OnHistoryClick));
                InsertToolStripItem(GetDropDownItems(managementMenuItem), GetArrangedCount(GetDropDownItems(managementMenuItem)) - 3, historyItem);
            }

            // This is the last step on purpose: HandleFormLoad switches the same timer off as its
            // first step.
            SetTimerEnabled(dialogResult, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleFormLoad(object sender, EventArgs e)
        {
            SetTimerEnabled(dialogResult, false);

            // When this flag is 1, the about item is hidden and the application exits before the
            // main view is built.
            if (MiraRix.eexpRvAabxu == 1)
            {
                SetToolStripItemVisible(aboutMenuItem, false);
                ExitApplication();
                return;
            }

            InitializeMainView();

            if (GetShowWarningSetting() == 30)
            {
                CloseResource(this);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            // The exit prompt, the tracking purge and the logout record happen only for user or
            // unspecified closes. Any other close reason skips them but still falls through to the
            // cleanup at the end.
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                if (GetBoolDefaultTrue("AskBeforeExit"))
                {
                    // When isBusy is set, the question is skipped and the close goes ahead as
                    // though the user answered Yes.
                    if (isBusy || ShowYesNoDialog("Bạn có muốn thoát khỏi hệ thống không?") == DialogResult.Yes)
                    {
                        if (GetSaveHistorySetting() == 30)
                        {
                            try
                            {
                                // Builds a purge of tracking rows older than the retention period.
                                // With 30 retention days, this gives "DELETE FROM STRACKING WHERE
                                // NGAY < DATEADD(DAY, -30, CURRENT_DATE)". Any failure is
                                // swallowed so that closing still goes on.
                                string sql = (string)ConcatThree("DELETE FROM STRACKING WHERE NGAY < DATEADD(DAY, -", GetLogRetentionDays(), ", CURRENT_DATE)");
                                ExecuteSql(Config.DbAccess, sql);
                            }
                            catch
                            {
                            }
                        }

                        LogTracking("Đăng xuất", TrackingMode.Logout, "", 0, "", "");

                        if (activeBackup != null)
                        {
                            ShowFormDialog(activeBackup);
                        }
                    }
                    else
                    {
                        // A No answer cancels the close, and the check below then returns before
                        // any cleanup runs.
                        e.Cancel = true;
                    }
                }
            }

            if (e.Cancel)
            {
                return;
            }

            // FontSizeFactor is reset to 1 before logout, so anything built after this point uses
            // unscaled sizes.
            MiraRix.FontSizeFactor = 1;
            RunStartupTask();
            Logout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ApplyTheme()
        {
            // The palette is reset before its base mode is set, so the Office2007Black mode starts
            // from default values.
            ResetPalette(loadedRows, true);
            SetBasePaletteMode(loadedRows, PaletteMode.Office2007Black);
        }

        public ToolStripMenuItem FileMenuItem
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (ToolStripMenuItem)fileMenuItem; }
        }

        public ToolStripMenuItem ManagementItem
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (ToolStripMenuItem)managementMenuItem; }
        }

        public ToolStripMenuItem OptionItem
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (ToolStripMenuItem)dataGridHost; }
        }

        public ToolStripMenuItem HelpItem
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (ToolStripMenuItem)helpMenuItem; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CheckRegistration(object sender, System.EventArgs e)
        {
            // Turns off its own timer so the registration check runs only once.
            SetTimerEnabled(backupMenuItem, false);

            try
            {
                string s = GetStartupPath() + "\\data\\test.dat";
                try
                {
                    // The stored bytes are written out as data\test.dat under the startup path. A
                    // failed write is ignored, and the load below then works on whatever file is
                    // already there.
                    WriteFileBytes(s, GetStoredData());
                }
                catch
                {
                }

                int k = 9999;
                string K = k.ToString();
                string U = (string)ResolveSystemValue(K, "U");
                string O = (string)ResolveSystemValue(K, "O");
                string M = (string)ResolveSystemValue(K, "M");
                string C = (string)ResolveSystemValue(K, "C");
                int F = ToInt(ResolveSystemValue(K, "F"));
                string I = (string)ResolveSystemValue(K, "I");
                string SI = (string)ResolveSystemValue(K, "MI");
                string P = (string)ResolveSystemValue(K, "P");
                string Info = (string)ResolveSystemValue("Shared", "Info");

                if (GetStringLength(U) > 0 && GetStringLength(O) > 0 && GetStringLength(I) > 0)
                {
                    // If the file cannot be loaded, or if it does not export DllRegisterServer, an
                    // error is shown and the application exits.
                    IntPtr dll_handle = NativeLibrary.LoadLibrary(s);
                    if (PointerEquals(dll_handle, IntPtr.Zero))
                    {
                        ShowErrorMessage("Chúng tôi rất tiếc, Có lỗi xảy ra với hệ thống! Mời bạn liên hệ nhà cung cấp để xử lý.");
                        ExitApplication();
                        return;
                    }
                    IntPtr function_pointer = NativeLibrary.GetProcAddress(dll_handle, "DllRegisterServer");
                    if (PointerEquals(function_pointer, IntPtr.Zero))
                    {
                        ShowErrorMessage("Chúng tôi rất tiếc, Có lỗi xảy ra với hệ thống! Mời bạn liên hệ nhà cung cấp để xử lý.");
                        ExitApplication();
                        return;
                    }
                    HardwareInfoCallback ds = (HardwareInfoCallback)GetDelegateFromPointer(function_pointer, TypeFromHandle(typeof(HardwareInfoCallback).TypeHandle));
                    // The export is called twice, with modes 1 and 2, and the two calls must
                    // return 7 and 4 respectively. A different result shows a registration error,
                    // clicks printerSetup and calls ExitApplication.
                    if (InvokeImport(ds, I, U, O, P, Info, F, 1, SI) != 7)
                    {
                        ShowErrorMessage("Mã đăng ký của bạn không đúng. Mời bạn liên hệ nhà sản xuất để xử lý.");
                        ClickItem(printerSetup);
                        ExitApplication();
                    }
                    if (InvokeImport(ds, I, U, O, P, Info, F, 2, SI) != 4)
                    {
                        ShowErrorMessage("Mã đăng ký của bạn không đúng. Mời bạn liên hệ nhà sản xuất để xử lý.");
                        ClickItem(printerSetup);
                        ExitApplication();
                    }
                    // The library is freed before the file is deleted, since Windows keeps a
                    // loaded module's file locked. Any exception in the whole check is swallowed
                    // by the outer catch.
                    NativeLibrary.FreeLibrary(dll_handle);
                    DeleteFile(s);
                }
            }
            catch (Exception)
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartWorker(object sender, System.EventArgs e)
        {
            // Turns off its own timer so that only one worker is ever started. CheckLicense then
            // runs as DoWork on a thread-pool thread, not on the UI thread.
            SetTimerEnabled(filterText, false);
            backgroundWorker = new BackgroundWorker();
            AddDoWorkHandler(backgroundWorker, new DoWorkEventHandler(CheckLicense));
            StartBackgroundWork(backgroundWorker);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RegisterFileHandler(string extension)
        {
            RegistryKey rk = null;
            try
            {
                Microsoft.Win32.RegistryKey classesRoot = Registry.ClassesRoot;

                // Opens or creates the .txt key under HKEY_CLASSES_ROOT and stores the given text,
                // encrypted with GetWindowId(), in its Handler value. Errors such as missing write
                // rights are swallowed.
                rk = (RegistryKey)OpenRegistrySubKey(classesRoot, ".txt", true);
                if (rk == null)
                {
                    rk = (RegistryKey)CreateRegistrySubKey(classesRoot, ".txt", RegistryKeyPermissionCheck.Default);
                }

                SetRegistryValue(rk, "Handler", EncryptText(extension, GetWindowId()));
                FlushRegistryKey(rk);
                CloseRegistryKey(rk);
            }
            catch
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CheckLicense(object sender, DoWorkEventArgs e)
        {
            string msg;
            int status;

            // An empty value for key K in section 9999 skips the check completely.
            msg = (string)ResolveSystemValue("9999", "K");
            if (GetStringLength(msg) == 0)
            {
                return;
            }

            // Only statuses 4 and 2 act. Status 4 shows the expiry warning and status 2 the lock
            // warning, and each writes the "ABBA" marker through RegisterFileHandler and exits.
            // Any other status lets the application keep running.
            status = QuerySystemCount(msg, true, false);
            if (status == 4)
            {
                ShowWarningMessage("Hệ thống hết hạn sử dụng, vui lòng liên hệ nhà cung cấp để đăng ký");
                RegisterFileHandler("ABBA");
                ExitApplication();
                return;
            }
            if (status == 2)
            {
                ShowWarningMessage("Bản quyền của bạn bị khóa, vui lòng liên hệ nhà cung cấp để xử lý");
                RegisterFileHandler("ABBA");
                ExitApplication();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleLicenseClick(object sender, System.EventArgs e)
        {
            // Raises the license menu item's own click, so both paths run the same handler.
            ClickItem(licenseMenuItem);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowAboutDialog(object sender, System.EventArgs e)
        {
            DesignTreeForm ab = new DesignTreeForm(3);
            ShowControl(ab);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadSystemConfig(object sender, System.EventArgs e)
        {
            ElleTix.Sys.SystemConfiguration t;
            // Returns before the dialog opens if CanLogin refuses the whole-system configuration
            // function.
            if (!CanLogin(Functions.Cấuhìnhtoànhệthống))
            {
                return;
            }

            t = new ElleTix.Sys.SystemConfiguration();
            // Only an OK result goes on to re-read the grid entry-key setting and apply the
            // palette, so Cancel leaves both as they were.
            if (ShowFormDialog(t) != DialogResult.OK)
            {
                return;
            }

            // Enter acts as Tab only when the setting equals 1, and any other value turns it off.
            MiraRix.UsingEnterForTab = GetGridEntryKey() == 1;
            ApplyPalette();
        }
    }
}
