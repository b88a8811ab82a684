using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;

namespace App.Shell
{
    /// <summary>
    /// The main window's constructor and layout (the layout of App/Activation/MainForm.designer.cs
    /// under this copy's field names), and the fields the login presenter reads under their other
    /// names.
    /// </summary>
    internal partial class MainForm
    {
        /// <summary>HỆ THỐNG's separator before "Thỏa thuận" (hidden with the add-in items).</summary>
        object agreementSeparator;
        /// <summary>The automatic backup window while it runs.</summary>
        object autoBackupForm;
        /// <summary>The page navigator (the developer tools clear its pages after a rebuild).</summary>
        public KryptonNavigator Navigator { get { return (KryptonNavigator)activeView; } }

        static void RunReport(object runner) { RunReportAutoTest(runner); }
        static object QueryScalar(object database, object sql) { return GetFirstFieldString(database, sql); }
        /// <summary>The obfuscator's start-up hook (see Bootstrap.Bootstrapper).</summary>
        static void HTGijGZUq9aaZH029mty(object instance) { Bootstrap.Bootstrapper.DoNothing(); }

        public MainForm()
        {
            InvokeSystemStart();
            InitializeComponent();
            SetControlText(this, MiraRix.MainFormTitle);
            if (GetApplicationIcon() != null)
                SetFormIcon(this, GetApplicationIcon());

            // The status bar's options that the layout lacks: automatic refresh of the open page,
            // Vietnamese typing and whether its typing engine runs (set from the user at Load).
            refreshSource = new CheckBox();
            SetControlText(refreshSource, "Tự động làm mới");
            SetControlBackColor(refreshSource, GetTransparentColor2());
            AddToolStripItem(GetToolStripItems(languageHost), new ToolStripControlHost((Control)refreshSource));
            vietInputCheck = new CheckBox();
            SetControlText(vietInputCheck, "Gõ tiếng Việt");
            SetControlBackColor(vietInputCheck, GetTransparentColor2());
            AddToolStripItem(GetToolStripItems(languageHost), new ToolStripControlHost((Control)vietInputCheck));
            toolsMenuItem = new ComboBox();
            SetComboBoxDropDownStyle(toolsMenuItem, ComboBoxStyle.DropDownList);
            AddComboBoxItem(GetComboBoxItems(toolsMenuItem), "Tắt bộ gõ");
            AddComboBoxItem(GetComboBoxItems(toolsMenuItem), "Bật bộ gõ");
            AddToolStripItem(GetToolStripItems(languageHost), new ToolStripControlHost((Control)toolsMenuItem));

            // The usage count of the licence key, a minute after the start.
            refreshTimer = new Timer((IContainer)components);
            SetTimerInterval(refreshTimer, 60000);
            AddTimerTickHandler(refreshTimer, new EventHandler(StartBackgroundWork2));
            SetTimerEnabled(refreshTimer, true);

            Load += new EventHandler(ShowSession);
            PrepareControl(this);
            InvokeSystemHandler(this);
            SetControlVisible(activeView, true);
        }

        /// <summary>The logged-in user and database on the status bar, and the user's options.</summary>
        private void ShowSession(object sender, EventArgs e)
        {
            SUSERRow user = new SUSERRow(DbConfig.UserID);
            SetToolStripItemText(eventHost, ConvertToText(GetUserDisplayName(user)));
            SetToolStripItemTooltip(eventHost, ConvertToText(GetUserNameField(user)));
            SetToolStripItemText(queueHost, GetFileNameOnly(GetDatabaseName(Config.Db)));
            SetToolStripItemTooltip(queueHost, GetDatabaseName(Config.Db));
            SetCheckBoxChecked(refreshSource, GetAutoRenewEnabled() == 30);
            AddCheckBoxCheckedChangedHandler(refreshSource, new EventHandler(CheckAdminOnLoad));
            SetSelectedIndex(toolsMenuItem, GetInputMode(user) > 0 ? 1 : 0);
            AddSelectedIndexChangedHandler(toolsMenuItem, new EventHandler(OnUserComboChanged));
            SetCheckBoxChecked(vietInputCheck, GetVietnameseInputFlag(user) == 30);
            AddCheckBoxCheckedChangedHandler(vietInputCheck, new EventHandler(OnVietInputToggled));
        }

        private void InitializeComponent()
        {
            components = new Container();
            MenuStrip menu = new MenuStrip(); menuControl = menu;
            ToolStripMenuItem system = NewItem("tsbHeThong", "&HỆ THỐNG"); fileMenuItem = system;
            ToolStripMenuItem database = NewItem("cơSởDữLiệuToolStripMenuItem", "&Cơ sở dữ liệu..."); menuHost = database;
            database.Image = (Image)GetDefaultResource();
            toolHost = NewItem("tạoMớiCơSởDữLiệuToolStripMenuItem", "&Tạo mới cơ sở dữ liệu");
            panelHost = NewSeparator("tss5");
            gridHost = NewItem("mởCơSởDữLiệuToolStripMenuItem", "&Sao lưu cơ sở dữ liệu");
            tabHost = NewItem("đổicơSởDữLiệuToolStripMenuItem", "&Phục hồi cơ sở dữ liệu");
            database.DropDownItems.AddRange(new ToolStripItem[] { (ToolStripItem)toolHost, (ToolStripItem)panelHost, (ToolStripItem)gridHost, (ToolStripItem)tabHost });
            footerHost = NewSeparator("tss10");
            headerHost = NewItem("đổiMậtkhẩuĐăngNhậpToolStripMenuItem", "Đổi mật &khẩu đăng nhập");
            logoHost = NewSeparator("tss3");
            ToolStripMenuItem logout = NewItem("đăngXuấtKhỏiHệThốngToolStripMenuItem", "Đă&ng xuất khỏi hệ thống"); timerHost = logout;
            logout.Image = (Image)GetFirstResource();
            logout.ShortcutKeys = Keys.Control | Keys.Shift | Keys.L;
            ToolStripMenuItem exit = NewItem("thoátKhỏiHệThốngToolStripMenuItem", "&Thoát khỏi hệ thống"); contextHost = exit;
            exit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            exit.Image = (Image)GetIconResource();
            exit.ShortcutKeys = Keys.Control | Keys.Q;
            system.DropDownItems.AddRange(new ToolStripItem[] { database, (ToolStripItem)footerHost, (ToolStripItem)headerHost, (ToolStripItem)logoHost, logout, exit });

            ToolStripMenuItem admin = NewItem("quảnTrịToolStripMenuItem", "&QUẢN TRỊ"); logHost = admin;
            menuStripHost = NewItem("thưViệnẢnhToolStripMenuItem", "&Thư viện ảnh...");
            buttonHost = NewSeparator("tss6");
            ToolStripMenuItem devTools = NewItem("côngCụNhàPhátTriểnToolStripMenuItem", "Công cụ nhà phát triển"); labelHost = devTools;
            devTools.Image = (Image)GetSecondaryResource();
            ToolStripMenuItem addIns = NewItem("quảnLýChứcNăngCàiThêmToolStripMenuItem", "Cài thêm..."); iconHost = addIns;
            addIns.Image = (Image)GetPluginResource();
            ToolStripMenuItem users = NewItem("ngườiDùngVàPhânQuyềnToolStripMenuItem", "&Người dùng và phân quyền"); windowMenuItem = users;
            users.Image = (Image)GetSecondResource();
            printHost = NewSeparator("tss7");
            ToolStripMenuItem options = NewItem("tùyChọnHệThốngToolStripMenuItem", "Cấu hình toàn hệ thống"); optionMenuItem = options;
            options.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            options.Image = (Image)GetThirdResource();
            options.Click += new EventHandler(OnConfigClick);
            admin.DropDownItems.AddRange(new ToolStripItem[] { (ToolStripItem)menuStripHost, (ToolStripItem)buttonHost, devTools, addIns, users, (ToolStripItem)printHost, options });

            ToolStripMenuItem help = NewItem("trợGiúpToolStripMenuItem", "&TRỢ GIÚP"); helpMenuItem = help;
            ToolStripMenuItem manual = NewItem("hướngDẫnSửDụngToolStripMenuItem", "&Hướng dẫn sử dụng"); navigatorHost = manual;
            manual.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            manual.Image = (Image)GetFourthResource();
            sizeHost = NewItem("hỗTrợTừXaTeamviewerToolStripMenuItem", "Hỗ trợ từ xa teamviewer");
            fontHost = NewSeparator("tss1");
            historyMenuItem = NewItem("bắtĐầuSửDụngPhầnMềmToolStripMenuItem", "&Bắt đầu sử dụng phần mềm");
            ToolStripMenuItem tips = NewItem("mẹoVặtKhiSửDụngPhầnMềmToolStripMenuItem", "&Mẹo vặt khi sử dụng phần mềm"); dashboardMenuItem = tips;
            tips.Image = (Image)GetFifthResource();
            agreementSeparator = NewSeparator("tss2");
            clipHost = NewItem("thỏaThuậnSửDụngPhầnMềmToolStripMenuItem", "Thỏ&a thuận sử dụng phần mềm");
            backupMenuItem = NewItem("cậpNhậtPhiênBảnMớiToolStripMenuItem", "&Cập nhật phiên bản mới");
            dockHost = NewSeparator("tss4");
            anchorHost = NewItem("đăngKýBảnQuyềnToolStripMenuItem", "Đăng ký bản quyền...");
            ToolStripMenuItem about = NewItem("thôngTinPhầnMềmToolStripMenuItem", "&Thông tin phần mềm"); colorHost = about;
            about.Image = (Image)GetSixthResource();
            help.DropDownItems.AddRange(new ToolStripItem[] { manual, (ToolStripItem)sizeHost, (ToolStripItem)fontHost, (ToolStripItem)historyMenuItem, tips,
                (ToolStripItem)agreementSeparator, (ToolStripItem)clipHost, (ToolStripItem)backupMenuItem, (ToolStripItem)dockHost, (ToolStripItem)anchorHost, about });
            menu.Font = new Font("Segoe UI", 9F);
            menu.Items.AddRange(new ToolStripItem[] { system, admin, help });
            menu.Name = "mnuMain";
            menu.TabIndex = 6;

            ToolStrip toolbar = new ToolStrip(); dataSource = toolbar;
            imageHost = NewButton("tsbNote", "Ghi chú", GetBundledResource(), new EventHandler(ReleaseSessionOnClose));
            backupItem = NewButton("tsbReport", "Báo cáo", GetReportResource(), new EventHandler(OpenReportPage));
            scrollHost = new ToolStripSeparator();
            ToolStripButton exitButton = NewButton("tsbExit", "Thoát", GetIconResource(), new EventHandler(RefreshOnShown)); splitHost = exitButton;
            exitButton.ToolTipText = "Thoát khỏi hệ thống";
            borderHost = new ToolStripSeparator();
            connectionHost = NewButton("tsbThietKe", "Thiết kế", GetSeventhResource(), new EventHandler(OnReportClick));
            transactionHost = NewButton("tsbSave", "Save", GetLocalizedResource(), new EventHandler(OnOpenPageClicked));
            commandHost = NewButton("tsbQuickOpen", "Mở nhanh", null, new EventHandler(InitializeQuickAccess));
            readerHost = NewButton("tsbThietKeJs", "Thiết kế", null, new EventHandler(OnShowViewerOptions));
            SetToolItemAlignment(connectionHost, ToolStripItemAlignment.Right);
            SetToolItemAlignment(transactionHost, ToolStripItemAlignment.Right);
            SetToolItemAlignment(commandHost, ToolStripItemAlignment.Right);
            toolbar.Font = new Font("Segoe UI", 9F);
            toolbar.Items.AddRange(new ToolStripItem[] { (ToolStripItem)imageHost, (ToolStripItem)backupItem, (ToolStripItem)scrollHost, exitButton,
                (ToolStripItem)borderHost, (ToolStripItem)connectionHost, (ToolStripItem)transactionHost, (ToolStripItem)commandHost, (ToolStripItem)readerHost });
            toolbar.Name = "toolbarMain";
            toolbar.TabIndex = 7;

            StatusStrip status = new StatusStrip(); languageHost = status;
            ToolStripStatusLabel dbLabel = new ToolStripStatusLabel("Demo") { Name = "tsbDatabase" }; queueHost = dbLabel;
            dbLabel.Click += new EventHandler(OnContactClicked);
            eventHost = new ToolStripStatusLabel("Administrator") { Name = "tsbLogedUser" };
            status.Font = new Font("Segoe UI", 9F);
            status.Items.AddRange(new ToolStripItem[] { dbLabel, (ToolStripItem)eventHost });
            status.Name = "status";
            status.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            status.TabIndex = 5;

            KryptonDockableNavigator navigator = new KryptonDockableNavigator(); activeView = navigator;
            navigator.AllowPageReorder = false;
            navigator.Dock = DockStyle.Fill;
            navigator.Name = "tabMain";
            navigator.TabIndex = 9;
            navigator.Visible = false;
            navigator.CloseAction += new EventHandler<CloseActionEventArgs>(OnPageClosing);
            navigator.SelectedPageChanged += new EventHandler(RefreshActiveView);

            checkHost = NewTimer(120000, true, new EventHandler(StartBackgroundWork));
            cursorHost = NewTimer(100, false, new EventHandler(InitializeSession));
            busyIndicator = NewTimer(180000, true, new EventHandler(StartBackgroundCheck));
            radioHost = NewTimer(1000000, true, new EventHandler(CheckLicense));
            statusControl = NewTimer(60000, true, new EventHandler(RunBackupWorkflow));
            KryptonPalette palette = new KryptonPalette((IContainer)components); cacheHost = palette;
            KryptonManager manager = new KryptonManager((IContainer)components); stateHost = manager;
            manager.GlobalPalette = palette;
            manager.GlobalPaletteMode = PaletteModeManager.Custom;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(761, 426);
            Controls.Add(navigator);
            Controls.Add(toolbar);
            Controls.Add(menu);
            Controls.Add(status);
            MainMenuStrip = menu;
            Name = "MainForm";
            Palette = palette;
            PaletteMode = PaletteMode.Custom;
            Text = "<TÊN SẢN PHẨM>";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(ConfigureMenus);
            FormClosing += new FormClosingEventHandler(OnFormClosing);
        }

        private static ToolStripMenuItem NewItem(string name, string text)
        {
            return new ToolStripMenuItem(text) { Name = name };
        }

        private static ToolStripSeparator NewSeparator(string name)
        {
            return new ToolStripSeparator { Name = name };
        }

        private static ToolStripButton NewButton(string name, string text, object image, EventHandler click)
        {
            ToolStripButton b = new ToolStripButton(text, (Image)image, click, name);
            b.ImageTransparentColor = GetTransparentColor();
            return b;
        }

        private Timer NewTimer(int interval, bool enabled, EventHandler tick)
        {
            Timer t = new Timer((IContainer)components);
            t.Interval = interval;
            t.Enabled = enabled;
            t.Tick += tick;
            return t;
        }
    }
}
