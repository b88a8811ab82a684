using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;
using ElleTix.PluginHelper;
using ElleTix.Sys;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace App.Shell
{
    internal partial class MainForm : No1Form, ElleTix.PluginHelper.IMain
    {
        public T CreatePage<T>(string title, object[] args) where T : Control
        {
            // An existing page is reused only when both its title and the type of its first
            // control match. This means two different screens can share a title without colliding.
            foreach (KryptonPage kryptonPage in ((KryptonNavigator)this.activeView).Pages)
            {
                if (kryptonPage.Text == title && kryptonPage.Controls[0] is T)
                {
                    if (((KryptonNavigator)this.activeView).SelectedPage == kryptonPage)
                    {
                        Msg.ShowInfo(@"Bạn đang ở trong cửa sổ '" + title + @"'");
                    }
                    else
                    {
                        ((KryptonNavigator)this.activeView).SelectedPage = kryptonPage;
                    }
                    // A matching page is returned as the existing instance, and args are ignored.
                    // Callers cannot pass new arguments to a screen that is already open.
                    return kryptonPage.Controls[0] as T;
                }
            }
            this.Cursor = Cursors.WaitCursor;
            KryptonPage kryptonPage2 = new KryptonPage(title);
            T t = UiUtils.CreateObjectFromClass<T>(typeof(T), args);
            // Font scaling is applied only when the factor differs from 1, before docking and
            // adding, so the control is laid out at its final size.
            if (MiraRix.FontSizeFactor != 1M)
            {
                No1Form.ScaleControl(t, true, MiraRix.FontSizeFactor);
            }
            t.Dock = DockStyle.Fill;
            // A Form can only be hosted inside a page once TopLevel is false, so this must happen
            // before Controls.Add. It is shown after being added because a non-top-level form
            // stays hidden until Show is called.
            if (t is Form)
            {
                (t as Form).TopLevel = false;
                (t as Form).FormBorderStyle = FormBorderStyle.None;
            }
            kryptonPage2.Controls.Add(t);
            if (t is Form)
            {
                (t as Form).Show();
            }
            // While this flag is set, page-change handlers can tell a programmatic add and select
            // apart from a user switching tabs.
            this.isAddingPage = true;
            ((KryptonNavigator)this.activeView).Pages.Add(kryptonPage2);
            ((KryptonNavigator)this.activeView).SelectedPage = kryptonPage2;
            this.isAddingPage = false;
            // The cursor is reset only on success. If creation throws, the wait cursor stays.
            this.Cursor = Cursors.Default;
            return t;
        }

        public T CreatePage<T>(string title) where T : Control
        {
            // A null argument array is passed on to CreateObjectFromClass, so the type must have a
            // constructor that accepts it.
            return this.CreatePage<T>(title, (object[])null);
        }

        public MenuStrip Menu
        {
            get
            {
                return (MenuStrip)this.menuControl;
            }
        }

        public ToolStrip Toolbar
        {
            get
            {
                return (ToolStrip)this.dataSource;
            }
        }

        public object TabMain
        {
            get
            {
                return this.activeView;
            }
        }

        public StatusStrip StatusBar
        {
            get
            {
                return (StatusStrip)this.languageHost;
            }
        }

        private void ConfigureMenus(object sender, EventArgs e)
        {
            if (!MiraRix.ShowAddInMenu)
            {
                SetToolStripItemVisible(this.iconHost, false);
                SetToolStripItemVisible(this.historyMenuItem, false);
                SetToolStripItemVisible(this.dashboardMenuItem, false);
                SetToolStripItemVisible(this.backupMenuItem, false);
                SetToolStripItemVisible(this.clipHost, false);
                SetToolStripItemVisible(this.agreementSeparator, false);
                SetToolStripItemVisible(this.dockHost, false);
            }
            else if (!ElleTix.Db.DbConfig.IsAdmin)
            {
                SetToolStripItemVisible(this.iconHost, false);
            }
            EnsureDefaultMenuFunction();
            // The interaction history menu appears only for admins and only when the audit setting
            // equals 30.
            if (ElleTix.Db.DbConfig.IsAdmin && GetAuditLogEnabled() == 30)
            {
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem("Lịch sử tương tác hệ thống");
                AddToolStripItemClickHandler(toolStripMenuItem, new EventHandler(this.OpenInteractionHistory));
                // The new item is inserted three places before the end of the management menu, so
                // that menu must already hold at least three items.
                InsertToolStripItem(GetDropDownItems(this.logHost), GetArrangedElementCount(GetDropDownItems(this.logHost)) - 3, toolStripMenuItem);
            }
            // The next timer is started only after the menus have been configured.
            // InitializeSession stops it again, so it fires once.
            SetTimerEnabled(this.cursorHost, true);
        }

        private void InitializeSession(object sender, EventArgs e)
        {
            SetTimerEnabled(this.cursorHost, false);
            // When this system flag is 1, the backup item is hidden and the application exits
            // before session cleanup runs.
            if (MiraRix.hRwJOFI0LLA == 1)
            {
                SetToolStripItemVisible(this.backupItem, false);
                ExitApplication();
                return;
            }
            RunSessionCleanup();
            if (GetWarningDisplayEnabled() == 30)
            {
                ApplyControlStyle(this);
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            CloseReason closeReason = GetCloseReason(e);
            // Confirmation is asked only for user or unspecified closes. Closing by Windows
            // shutdown or task manager skips the prompt, the log pruning and the logout record,
            // but still runs the teardown below.
            if (closeReason == CloseReason.None || closeReason == CloseReason.UserClosing)
            {
                if (ReadBoolDefaultTrue("AskBeforeExit"))
                {
                    // When shutdown is already in progress, the prompt is skipped and the close is
                    // treated as confirmed.
                    bool flag = this.isShuttingDown || AskYesNo("Bạn có muốn thoát khỏi hệ thống không?") == DialogResult.Yes;
                    if (flag)
                    {
                        if (GetAuditLogEnabled() == 30)
                        {
                            try
                            {
                                // Tracking rows older than the retention period are deleted. For
                                // example, a retention of 30 keeps only the last 30 days. Failures
                                // are ignored so that exiting is never blocked.
                                string text = (string)ConcatThree(@"DELETE FROM STRACKING WHERE NGAY < DATEADD(DAY, -", GetTraceRetentionDays(), ", CURRENT_DATE)");
                                ExecuteSql(ElleTix.Sys.Config.Db, text);
                            }
                            catch
                            {
                            }
                        }
                        LogTrackingEvent("Đăng xuất", TrackingMode.Logout, "", 0, "", "");
                        if (this.autoBackupForm != null)
                        {
                            ShowFormDialog(this.autoBackupForm);
                        }
                    }
                    else
                    {
                        SetCancel(e, true);
                    }
                }
            }
            // The close may have been cancelled here or by another handler, so teardown runs only
            // when the form is really closing.
            if (GetCancel(e))
            {
                return;
            }
            // The font factor is reset to 1 so that forms created after logout are not scaled
            // again.
            MiraRix.FontSizeFactor = 1M;
            RunPrimaryHandler();
            Logout();
        }

        internal void ApplyTheme()
        {
            ResetPalette(this.cacheHost, true);
            SetPaletteMode(this.cacheHost, PaletteMode.Office2010Blue);
        }

        public ToolStripMenuItem FileMenuItem
        {
            get
            {
                return (ToolStripMenuItem)this.fileMenuItem;
            }
        }

        public ToolStripMenuItem ManagementItem
        {
            get
            {
                return (ToolStripMenuItem)this.logHost;
            }
        }

        public ToolStripMenuItem OptionItem
        {
            get
            {
                return (ToolStripMenuItem)this.optionMenuItem;
            }
        }

        public ToolStripMenuItem HelpItem
        {
            get
            {
                return (ToolStripMenuItem)this.helpMenuItem;
            }
        }

        private void CheckLicense(object sender, EventArgs e)
        {
            // Each timer disables itself first, so its handler runs only once.
            SetTimerEnabled(this.radioHost, false);
            try
            {
                string text = (string)ConcatStrings(GetAppStartupPath(), "\\data\\test.dat");
                try
                {
                    // The native library is written to disk on every check, and a failed write is
                    // ignored. If no usable file exists, LoadLibrary below returns zero and the
                    // generic error path runs.
                    WriteFileBytes(text, GetPayloadData());
                }
                catch
                {
                }
                string text2 = ($"{9999}");
                string text3 = (string)ResolveSystemValue(text2, "U");
                string text4 = (string)ResolveSystemValue(text2, "O");
                string text5 = (string)ResolveSystemValue(text2, "M");
                string text6 = (string)ResolveSystemValue(text2, "C");
                int num = ToInt(ResolveSystemValue(text2, "F"));
                string text7 = (string)ResolveSystemValue(text2, "I");
                string text8 = (string)ResolveSystemValue(text2, "MI");
                string text9 = (string)ResolveSystemValue(text2, "P");
                string text10 = (string)ResolveSystemValue("Shared", "Info");
                if (GetStringLength(text3) > 0 && GetStringLength(text4) > 0 && GetStringLength(text7) > 0)
                {
                    IntPtr intPtr = MainForm.NativeLibraryLoader.LoadLibrary(text);
                    bool flag = IsSameHandle(intPtr, IntPtr.Zero);
                    if (flag)
                    {
                        ShowErrorMessage("Chúng tôi rất tiếc, Có lỗi xảy ra với hệ thống! Mời bạn liên hệ nhà cung cấp để xử lý.");
                        ExitApplication();
                    }
                    else
                    {
                        IntPtr intPtr2 = MainForm.NativeLibraryLoader.GetProcAddress(intPtr, "DllRegisterServer");
                        bool flag2 = IsSameHandle(intPtr2, IntPtr.Zero);
                        if (flag2)
                        {
                            ShowErrorMessage("Chúng tôi rất tiếc, Có lỗi xảy ra với hệ thống! Mời bạn liên hệ nhà cung cấp để xử lý.");
                            ExitApplication();
                        }
                        else
                        {
                            // The exported function pointer is wrapped as a HardwareInfoCallback,
                            // so the delegate's signature must match the native export exactly.
                            MainForm.HardwareInfoCallback hardwareInfoCallback = (MainForm.HardwareInfoCallback)CreateDelegateFromPointer(intPtr2, ResolveType(typeof(MainForm.HardwareInfoCallback).TypeHandle));
                            // The native entry point is called twice with the same values and a
                            // mode of 1 and then 2. The first call must return 7 and the second
                            // must return 4, otherwise a registration error is shown and the
                            // application exits.
                            bool flag3 = InvokeWithOptions(hardwareInfoCallback, text7, text3, text4, text9, text10, num, 1, text8) != 7;
                            if (flag3)
                            {
                                ShowErrorMessage("Mã đăng ký của bạn không đúng. Mời bạn liên hệ nhà sản xuất để xử lý.");
                                ClickToolItem(this.anchorHost);
                                ExitApplication();
                            }
                            bool flag4 = InvokeWithOptions(hardwareInfoCallback, text7, text3, text4, text9, text10, num, 2, text8) != 4;
                            if (flag4)
                            {
                                ShowErrorMessage("Mã đăng ký của bạn không đúng. Mời bạn liên hệ nhà sản xuất để xử lý.");
                                ClickToolItem(this.anchorHost);
                                ExitApplication();
                            }
                            // The library is freed and the file it was loaded from is deleted only
                            // after both checks have run. An exception anywhere above skips this
                            // step, because the outer catch swallows it silently.
                            MainForm.NativeLibraryLoader.FreeLibrary(intPtr);
                            DeleteFile(text);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void StartBackgroundWork(object sender, EventArgs e)
        {
            SetTimerEnabled(this.checkHost, false);
            this.cachedView = new BackgroundWorker();
            AddWorkerDoWorkHandler(this.cachedView, new DoWorkEventHandler(this.DoBackgroundWork));
            StartBackgroundWorker(this.cachedView);
        }

        private void RegisterFileHandler(string value)
        {
            try
            {
                RegistryKey classesRoot = Registry.ClassesRoot;
                RegistryKey registryKey = (RegistryKey)OpenRegistrySubKey(classesRoot, ".txt", true);
                if (registryKey == null)
                {
                    registryKey = (RegistryKey)CreateRegistrySubKey(classesRoot, ".txt", RegistryKeyPermissionCheck.Default);
                }
                // The value is stored encrypted, using the window id as input, under the Handler
                // name of the .txt class key. The key is created when it is missing, and any
                // registry error is ignored.
                SetRegistryValue(registryKey, "Handler", EncryptText(value, GetWindowId()));
                FlushRegistryKey(registryKey);
                CloseRegistryKey(registryKey);
            }
            catch
            {
            }
        }

        /// <summary>
        /// This runs on a BackgroundWorker thread, not the UI thread, so the message and exit calls
        /// below are made from that worker thread.
        /// </summary>
        private void DoBackgroundWork(object sender, DoWorkEventArgs e)
        {
            string text = (string)ResolveSystemValue("9999", "K");
            if (GetStringLength(text) == 0)
            {
                return;
            }
            // The count query result decides the shutdown path: 4 and 2 each show their own
            // warning, write the marker and exit. Any other value, including for an empty key,
            // which returns early, leaves the session running.
            int num = QuerySystemCount(text, true, false);
            if (num == 4)
            {
                ShowWarningMessage("Hệ thống hết hạn sử dụng, vui lòng liên hệ nhà cung cấp để đăng ký");
                this.RegisterFileHandler("ABBA");
                ExitApplication();
            }
            else if (num == 2)
            {
                ShowWarningMessage("Bản quyền của bạn bị khóa, vui lòng liên hệ nhà cung cấp để xử lý");
                this.RegisterFileHandler("ABBA");
                ExitApplication();
            }
        }

        private void OnDashboardClick(object sender, EventArgs e)
        {
            ClickToolItem(this.dashboardMenuItem);
        }

        private void OnReportClick(object sender, EventArgs e)
        {
            App.Ui.Helpers.MainForm reportForm = new App.Ui.Helpers.MainForm(3);
            ShowControl(reportForm);
        }

        private void OnConfigClick(object sender, EventArgs e)
        {
            // The configuration dialog opens only if the user has the system-wide configuration
            // right. Settings are reapplied only when the dialog returns OK.
            bool flag = !CanLoginDatabase(DbMapping.Functions.Cấuhìnhtoànhệthống);
            if (flag)
            {
                return;
            }
            SystemConfiguration systemConfiguration = new ElleTix.Sys.SystemConfiguration();
            bool flag2 = !(ShowFormDialog(systemConfiguration) == DialogResult.OK);
            if (flag2)
            {
                return;
            }
            ElleTix.Sys.MiraRix.UsingEnterForTab = GetGridEntryKey() == 1;
            this.ApplyPalette();
        }
    }
}
