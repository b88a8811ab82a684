using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix.Designer;
using ElleTix.Db;
using ElleTix.Sys;
using DbMapping;
using ComponentFactory.Krypton.Toolkit;

namespace App.Activation
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastError = new System.Windows.Forms.ToolStripMenuItem();
            this.userRoleCombo = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDialog = new System.Windows.Forms.ToolStripSeparator();
            this.pageTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshTimer = new System.Windows.Forms.ToolStripMenuItem();
            this.fontScale = new System.Windows.Forms.ToolStripSeparator();
            this.changePasswordMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreview = new System.Windows.Forms.ToolStripSeparator();
            this.menuItems = new System.Windows.Forms.ToolStripMenuItem();
            this.pageCount = new System.Windows.Forms.ToolStripMenuItem();
            this.managementMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider = new System.Windows.Forms.ToolStripMenuItem();
            this.footerPanel = new System.Windows.Forms.ToolStripSeparator();
            this.colorScheme = new System.Windows.Forms.ToolStripMenuItem();
            this.adminMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activeUser = new System.Windows.Forms.ToolStripMenuItem();
            this.headerPanel = new System.Windows.Forms.ToolStripSeparator();
            this.dataGridHost = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configPath = new System.Windows.Forms.ToolStripMenuItem();
            this.autoSaveTimer = new System.Windows.Forms.ToolStripMenuItem();
            this.logFolder = new System.Windows.Forms.ToolStripSeparator();
            this.searchBox = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tipsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.recentItems = new System.Windows.Forms.ToolStripMenuItem();
            this.tabHost = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.printerSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.exitButton = new System.Windows.Forms.ToolStripMenuItem();
            this.BaseFont = new System.Windows.Forms.ToolStrip();
            this.gridBinder = new System.Windows.Forms.ToolStripButton();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripButton();
            this.backupPath = new System.Windows.Forms.ToolStripSeparator();
            this.dbConnection = new System.Windows.Forms.ToolStripButton();
            this.themeName = new System.Windows.Forms.ToolStripSeparator();
            this.undoStack = new System.Windows.Forms.ToolStripButton();
            this.validator = new System.Windows.Forms.ToolStripButton();
            this.progressBar = new System.Windows.Forms.ToolStripButton();
            this.mruList = new System.Windows.Forms.ToolStripButton();
            this.statusIcon = new System.Windows.Forms.StatusStrip();
            this.imageCache = new System.Windows.Forms.ToolStripStatusLabel();
            this.reportViewer = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainNavigator = new ComponentFactory.Krypton.Docking.KryptonDockableNavigator();
            this.statusLabel = new System.ComponentModel.Container();
            this.filterText = new System.Windows.Forms.Timer(this.statusLabel);
            this.dialogResult = new System.Windows.Forms.Timer(this.statusLabel);
            this.printCopies = new System.Windows.Forms.Timer(this.statusLabel);
            this.backupMenuItem = new System.Windows.Forms.Timer(this.statusLabel);
            this.backupButton = new System.Windows.Forms.Timer(this.statusLabel);
            this.loadedRows = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.statusLabel);
            this.languageSelector = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.statusLabel);
            this.menuStrip.SuspendLayout();
            this.BaseFont.SuspendLayout();
            this.statusIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainNavigator)).BeginInit();
            this.mainNavigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.managementMenuItem,
            this.helpMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "mnuMain";
            this.menuStrip.Size = new System.Drawing.Size(761, 24);
            this.menuStrip.TabIndex = 6;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lastError,
            this.fontScale,
            this.changePasswordMenuItem,
            this.printPreview,
            this.menuItems,
            this.pageCount});
            this.fileMenuItem.Name = "tsbHeThong";
            this.fileMenuItem.Size = new System.Drawing.Size(79, 20);
            this.fileMenuItem.Text = "&HỆ THỐNG";
            // 
            // lastError
            // 
            this.lastError.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userRoleCombo,
            this.exportDialog,
            this.pageTitle,
            this.refreshTimer});
            this.lastError.Image = ((System.Drawing.Image)(GetDefaultResource()));
            this.lastError.Name = "cơSởDữLiệuToolStripMenuItem";
            this.lastError.Size = new System.Drawing.Size(276, 22);
            this.lastError.Text = "&Cơ sở dữ liệu...";
            // 
            // userRoleCombo
            // 
            this.userRoleCombo.Name = "tạoMớiCơSởDữLiệuToolStripMenuItem";
            this.userRoleCombo.Size = new System.Drawing.Size(191, 22);
            this.userRoleCombo.Text = "&Tạo mới cơ sở dữ liệu";
            // 
            // exportDialog
            // 
            this.exportDialog.Name = "tss5";
            this.exportDialog.Size = new System.Drawing.Size(188, 6);
            // 
            // pageTitle
            // 
            this.pageTitle.Name = "mởCơSởDữLiệuToolStripMenuItem";
            this.pageTitle.Size = new System.Drawing.Size(191, 22);
            this.pageTitle.Text = "&Sao lưu cơ sở dữ liệu";
            // 
            // refreshTimer
            // 
            this.refreshTimer.Name = "đổicơSởDữLiệuToolStripMenuItem";
            this.refreshTimer.Size = new System.Drawing.Size(191, 22);
            this.refreshTimer.Text = "&Phục hồi cơ sở dữ liệu";
            // 
            // fontScale
            // 
            this.fontScale.Name = "tss10";
            this.fontScale.Size = new System.Drawing.Size(273, 6);
            // 
            // changePasswordMenuItem
            // 
            this.changePasswordMenuItem.Name = "đổiMậtkhẩuĐăngNhậpToolStripMenuItem";
            this.changePasswordMenuItem.Size = new System.Drawing.Size(276, 22);
            this.changePasswordMenuItem.Text = "Đổi mật &khẩu đăng nhập";
            // 
            // printPreview
            // 
            this.printPreview.Name = "tss3";
            this.printPreview.Size = new System.Drawing.Size(273, 6);
            // 
            // menuItems
            // 
            this.menuItems.Image = ((System.Drawing.Image)(GetLicenseResource()));
            this.menuItems.Name = "đăngXuấtKhỏiHệThốngToolStripMenuItem";
            this.menuItems.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.L)));
            this.menuItems.Size = new System.Drawing.Size(276, 22);
            this.menuItems.Text = "Đă&ng xuất khỏi hệ thống";
            // 
            // pageCount
            // 
            this.pageCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pageCount.Image = ((System.Drawing.Image)(GetResourceIcon()));
            this.pageCount.Name = "thoátKhỏiHệThốngToolStripMenuItem";
            this.pageCount.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.pageCount.Size = new System.Drawing.Size(276, 22);
            this.pageCount.Text = "&Thoát khỏi hệ thống";
            // 
            // managementMenuItem
            // 
            this.managementMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpProvider,
            this.footerPanel,
            this.colorScheme,
            this.adminMenuItem,
            this.activeUser,
            this.headerPanel,
            this.dataGridHost});
            this.managementMenuItem.Name = "quảnTrịToolStripMenuItem";
            this.managementMenuItem.Size = new System.Drawing.Size(73, 20);
            this.managementMenuItem.Text = "&QUẢN TRỊ";
            // 
            // helpProvider
            // 
            this.helpProvider.Name = "thưViệnẢnhToolStripMenuItem";
            this.helpProvider.Size = new System.Drawing.Size(219, 22);
            this.helpProvider.Text = "&Thư viện ảnh...";
            // 
            // footerPanel
            // 
            this.footerPanel.Name = "tss6";
            this.footerPanel.Size = new System.Drawing.Size(216, 6);
            // 
            // colorScheme
            // 
            this.colorScheme.Image = ((System.Drawing.Image)(GetSecondaryResource()));
            this.colorScheme.Name = "côngCụNhàPhátTriểnToolStripMenuItem";
            this.colorScheme.Size = new System.Drawing.Size(219, 22);
            this.colorScheme.Text = "Công cụ nhà phát triển";
            // 
            // adminMenuItem
            // 
            this.adminMenuItem.Image = ((System.Drawing.Image)(GetPluginResource()));
            this.adminMenuItem.Name = "quảnLýChứcNăngCàiThêmToolStripMenuItem";
            this.adminMenuItem.Size = new System.Drawing.Size(219, 22);
            this.adminMenuItem.Text = "Cài thêm...";
            // 
            // activeUser
            // 
            this.activeUser.Image = ((System.Drawing.Image)(GetTertiaryResource()));
            this.activeUser.Name = "ngườiDùngVàPhânQuyềnToolStripMenuItem";
            this.activeUser.Size = new System.Drawing.Size(219, 22);
            this.activeUser.Text = "&Người dùng và phân quyền";
            // 
            // headerPanel
            // 
            this.headerPanel.Name = "tss7";
            this.headerPanel.Size = new System.Drawing.Size(216, 6);
            // 
            // dataGridHost
            // 
            this.dataGridHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridHost.Image = ((System.Drawing.Image)(GetQuaternaryResource()));
            this.dataGridHost.Name = "tùyChọnHệThốngToolStripMenuItem";
            this.dataGridHost.Size = new System.Drawing.Size(219, 22);
            this.dataGridHost.Text = "Cấu hình toàn hệ thống";
            this.dataGridHost.Click += new System.EventHandler(this.LoadSystemConfig);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configPath,
            this.autoSaveTimer,
            this.logFolder,
            this.searchBox,
            this.licenseMenuItem,
            this.tipsSeparator,
            this.recentItems,
            this.tabHost,
            this.exitMenuItem,
            this.printerSetup,
            this.exitButton});
            this.helpMenuItem.Name = "trợGiúpToolStripMenuItem";
            this.helpMenuItem.Size = new System.Drawing.Size(71, 20);
            this.helpMenuItem.Text = "&TRỢ GIÚP";
            // 
            // configPath
            // 
            this.configPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configPath.Image = ((System.Drawing.Image)(GetQuinaryResource()));
            this.configPath.Name = "hướngDẫnSửDụngToolStripMenuItem";
            this.configPath.Size = new System.Drawing.Size(243, 22);
            this.configPath.Text = "&Hướng dẫn sử dụng";
            // 
            // autoSaveTimer
            // 
            this.autoSaveTimer.Image = ((System.Drawing.Image)(resources.GetObject("hỗTrợTừXaTeamviewerToolStripMenuItem.Image")));
            this.autoSaveTimer.Name = "hỗTrợTừXaTeamviewerToolStripMenuItem";
            this.autoSaveTimer.Size = new System.Drawing.Size(243, 22);
            this.autoSaveTimer.Text = "Hỗ trợ từ xa teamviewer";
            // 
            // logFolder
            // 
            this.logFolder.Name = "tss1";
            this.logFolder.Size = new System.Drawing.Size(240, 6);
            // 
            // searchBox
            // 
            this.searchBox.Name = "bắtĐầuSửDụngPhầnMềmToolStripMenuItem";
            this.searchBox.Size = new System.Drawing.Size(243, 22);
            this.searchBox.Text = "&Bắt đầu sử dụng phần mềm";
            // 
            // licenseMenuItem
            // 
            this.licenseMenuItem.Image = ((System.Drawing.Image)(GetSenaryResource()));
            this.licenseMenuItem.Name = "mẹoVặtKhiSửDụngPhầnMềmToolStripMenuItem";
            this.licenseMenuItem.Size = new System.Drawing.Size(243, 22);
            this.licenseMenuItem.Text = "&Mẹo vặt khi sử dụng phần mềm";
            // 
            // tipsSeparator
            // 
            this.tipsSeparator.Name = "tss2";
            this.tipsSeparator.Size = new System.Drawing.Size(240, 6);
            // 
            // recentItems
            // 
            this.recentItems.Name = "thỏaThuậnSửDụngPhầnMềmToolStripMenuItem";
            this.recentItems.Size = new System.Drawing.Size(243, 22);
            this.recentItems.Text = "Thỏ&a thuận sử dụng phần mềm";
            // 
            // tabHost
            // 
            this.tabHost.Name = "cậpNhậtPhiênBảnMớiToolStripMenuItem";
            this.tabHost.Size = new System.Drawing.Size(243, 22);
            this.tabHost.Text = "&Cập nhật phiên bản mới";
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "tss4";
            this.exitMenuItem.Size = new System.Drawing.Size(240, 6);
            // 
            // printerSetup
            // 
            this.printerSetup.Name = "đăngKýBảnQuyềnToolStripMenuItem";
            this.printerSetup.Size = new System.Drawing.Size(243, 22);
            this.printerSetup.Text = "Đăng ký bản quyền...";
            // 
            // exitButton
            // 
            this.exitButton.Image = ((System.Drawing.Image)(GetSeptenaryResource()));
            this.exitButton.Name = "thôngTinPhầnMềmToolStripMenuItem";
            this.exitButton.Size = new System.Drawing.Size(243, 22);
            this.exitButton.Text = "&Thông tin phần mềm";
            // 
            // BaseFont
            // 
            this.BaseFont.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.BaseFont.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridBinder,
            this.aboutMenuItem,
            this.backupPath,
            this.dbConnection,
            this.themeName,
            this.undoStack,
            this.validator,
            this.progressBar,
            this.mruList});
            this.BaseFont.Location = new System.Drawing.Point(0, 24);
            this.BaseFont.Name = "toolbarMain";
            this.BaseFont.Size = new System.Drawing.Size(761, 25);
            this.BaseFont.TabIndex = 7;
            this.BaseFont.Text = "toolStrip1";
            // 
            // gridBinder
            // 
            this.gridBinder.Image = ((System.Drawing.Image)(GetImageResource()));
            this.gridBinder.ImageTransparentColor = GetTransparentKeyColor();
            this.gridBinder.Name = "tsbNote";
            this.gridBinder.Size = new System.Drawing.Size(68, 22);
            this.gridBinder.Text = "Ghi chú";
            this.gridBinder.Click += new System.EventHandler(this.RefreshSessionCache);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Image = ((System.Drawing.Image)(GetReportImage()));
            this.aboutMenuItem.ImageTransparentColor = GetTransparentKeyColor();
            this.aboutMenuItem.Name = "tsbReport";
            this.aboutMenuItem.Size = new System.Drawing.Size(69, 22);
            this.aboutMenuItem.Text = "Báo cáo";
            this.aboutMenuItem.Click += new System.EventHandler(this.OpenReportPage);
            // 
            // backupPath
            // 
            this.backupPath.Name = "tss9";
            this.backupPath.Size = new System.Drawing.Size(6, 25);
            // 
            // dbConnection
            // 
            this.dbConnection.Image = ((System.Drawing.Image)(GetResourceIcon()));
            this.dbConnection.ImageTransparentColor = GetTransparentKeyColor();
            this.dbConnection.Name = "tsbExit";
            this.dbConnection.Size = new System.Drawing.Size(58, 22);
            this.dbConnection.Text = "Thoát";
            this.dbConnection.ToolTipText = "Thoát khỏi hệ thống";
            this.dbConnection.Click += new System.EventHandler(this.InitializeMainForm);
            // 
            // themeName
            // 
            this.themeName.Name = "tss8";
            this.themeName.Size = new System.Drawing.Size(6, 25);
            // 
            // undoStack
            // 
            this.undoStack.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.undoStack.Image = ((System.Drawing.Image)(GetToolImage()));
            this.undoStack.ImageTransparentColor = GetTransparentKeyColor();
            this.undoStack.Name = "tsbThietKe";
            this.undoStack.Size = new System.Drawing.Size(69, 22);
            this.undoStack.Text = "Thiết kế";
            this.undoStack.Click += new System.EventHandler(this.ShowAboutDialog);
            // 
            // validator
            // 
            this.validator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.validator.Image = ((System.Drawing.Image)(GetResourceData()));
            this.validator.ImageTransparentColor = GetTransparentKeyColor();
            this.validator.Name = "tsbSave";
            this.validator.Size = new System.Drawing.Size(51, 22);
            this.validator.Text = "Save";
            this.validator.Click += new System.EventHandler(this.ShowNotification);
            // 
            // progressBar
            // 
            this.progressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.progressBar.Image = ((System.Drawing.Image)(resources.GetObject("tsbQuickOpen.Image")));
            this.progressBar.ImageTransparentColor = GetTransparentKeyColor();
            this.progressBar.Name = "tsbQuickOpen";
            this.progressBar.Size = new System.Drawing.Size(82, 22);
            this.progressBar.Text = "Mở nhanh";
            this.progressBar.Click += new System.EventHandler(this.InitializeQuickAccess);
            // 
            // mruList
            // 
            this.mruList.Image = ((System.Drawing.Image)(resources.GetObject("tsbThietKeJs.Image")));
            this.mruList.ImageTransparentColor = GetTransparentKeyColor();
            this.mruList.Name = "tsbThietKeJs";
            this.mruList.Size = new System.Drawing.Size(69, 22);
            this.mruList.Text = "Thiết kế";
            this.mruList.Click += new System.EventHandler(this.RegisterTools);
            // 
            // statusIcon
            // 
            this.statusIcon.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.statusIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imageCache,
            this.reportViewer});
            this.statusIcon.Location = new System.Drawing.Point(0, 404);
            this.statusIcon.Name = "status";
            this.statusIcon.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusIcon.Size = new System.Drawing.Size(761, 22);
            this.statusIcon.TabIndex = 5;
            // 
            // imageCache
            // 
            this.imageCache.Image = ((System.Drawing.Image)(resources.GetObject("tsbDatabase.Image")));
            this.imageCache.Name = "tsbDatabase";
            this.imageCache.Size = new System.Drawing.Size(55, 17);
            this.imageCache.Text = "Demo";
            this.imageCache.Click += new System.EventHandler(this.SetSupportEmail);
            // 
            // reportViewer
            // 
            this.reportViewer.Image = ((System.Drawing.Image)(resources.GetObject("tsbLogedUser.Image")));
            this.reportViewer.Name = "tsbLogedUser";
            this.reportViewer.Size = new System.Drawing.Size(96, 17);
            this.reportViewer.Text = "Administrator";
            // 
            // mainNavigator
            // 
            this.mainNavigator.AllowPageReorder = false;
            this.mainNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainNavigator.Location = new System.Drawing.Point(0, 49);
            this.mainNavigator.Name = "tabMain";
            this.mainNavigator.Size = new System.Drawing.Size(761, 355);
            this.mainNavigator.TabIndex = 9;
            this.mainNavigator.Text = "kryptonDockableNavigator1";
            this.mainNavigator.Visible = false;
            this.mainNavigator.CloseAction += new System.EventHandler<ComponentFactory.Krypton.Navigator.CloseActionEventArgs>(this.OnPageClosing);
            this.mainNavigator.SelectedPageChanged += new System.EventHandler(this.RefreshIfNeeded);
            // 
            // filterText
            // 
            this.filterText.Enabled = true;
            this.filterText.Interval = 120000;
            this.filterText.Tick += new System.EventHandler(this.StartWorker);
            // 
            // dialogResult
            // 
            this.dialogResult.Tick += new System.EventHandler(this.HandleFormLoad);
            // 
            // printCopies
            // 
            this.printCopies.Enabled = true;
            this.printCopies.Interval = 180000;
            this.printCopies.Tick += new System.EventHandler(this.StartBackgroundCheck);
            // 
            // backupMenuItem
            // 
            this.backupMenuItem.Enabled = true;
            this.backupMenuItem.Interval = 1000000;
            this.backupMenuItem.Tick += new System.EventHandler(this.CheckRegistration);
            // 
            // backupButton
            // 
            this.backupButton.Enabled = true;
            this.backupButton.Interval = 60000;
            this.backupButton.Tick += new System.EventHandler(this.RunScheduledBackup);
            // 
            // languageSelector
            // 
            this.languageSelector.GlobalPalette = this.loadedRows;
            this.languageSelector.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Custom;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(761, 426);
            this.Controls.Add(this.mainNavigator);
            this.Controls.Add(this.BaseFont);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.statusIcon);
            this.Name = "MainForm";
            this.Palette = this.loadedRows;
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Custom;
            this.Text = "<TÊN SẢN PHẨM>";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ApplyMenuPermissions);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.BaseFont.ResumeLayout(false);
            this.BaseFont.PerformLayout();
            this.statusIcon.ResumeLayout(false);
            this.statusIcon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainNavigator)).EndInit();
            this.mainNavigator.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
