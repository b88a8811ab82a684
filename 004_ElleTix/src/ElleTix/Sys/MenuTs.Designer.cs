namespace ElleTix.Sys {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    public partial class MenuTs : System.Windows.Forms.UserControl {
        
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuTs));
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.tsbHeThong = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.tss5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBackupDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRestoreDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.tss10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.tss3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.RootMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImageLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.tss6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDeveloperTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPlugins = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.tss7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSystemConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUserGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemoteSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGettingStarted = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTips = new System.Windows.Forms.ToolStripMenuItem();
            this.tss2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLicenseAgreement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tss4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.status = new System.Windows.Forms.StatusStrip();
            this.tsbDatabase = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbLogedUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolbarMain = new System.Windows.Forms.ToolStrip();
            this.tsbNote = new System.Windows.Forms.ToolStripButton();
            this.tsbReport = new System.Windows.Forms.ToolStripButton();
            this.tss9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tss8 = new System.Windows.Forms.ToolStripSeparator();
            this.grSubMenu = new ElleTix.Sys.Ts.TSGrid();
            this.grMenu = new ElleTix.Sys.Ts.TSGrid();
            this.tsGrid = new ElleTix.Sys.Ts.TSGrid();
            this.mnuMain.SuspendLayout();
            this.status.SuspendLayout();
            this.toolbarMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grSubMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Dock = System.Windows.Forms.DockStyle.None;
            this.mnuMain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHeThong,
            this.RootMenuItem,
            this.mnuHelp});
            this.mnuMain.Location = new System.Drawing.Point(688, 6);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(323, 24);
            this.mnuMain.TabIndex = 7;
            this.mnuMain.Text = "menuStrip1";
            // 
            // tsbHeThong
            // 
            this.tsbHeThong.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDatabase,
            this.tss10,
            this.mnuChangePassword,
            this.tss3,
            this.mnuLogout,
            this.mnuExit});
            this.tsbHeThong.Name = "tsbHeThong";
            this.tsbHeThong.Size = new System.Drawing.Size(79, 20);
            this.tsbHeThong.Text = "&HỆ THỐNG";
            // 
            // mnuDatabase
            // 
            this.mnuDatabase.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewDatabase,
            this.tss5,
            this.mnuBackupDatabase,
            this.mnuRestoreDatabase});
            this.mnuDatabase.Image = GetResourceImage1();
            this.mnuDatabase.Name = "cơSởDữLiệuToolStripMenuItem";
            this.mnuDatabase.Size = new System.Drawing.Size(276, 22);
            this.mnuDatabase.Text = "&Cơ sở dữ liệu...";
            // 
            // mnuNewDatabase
            // 
            this.mnuNewDatabase.Name = "tạoMớiCơSởDữLiệuToolStripMenuItem";
            this.mnuNewDatabase.Size = new System.Drawing.Size(191, 22);
            this.mnuNewDatabase.Text = "&Tạo mới cơ sở dữ liệu";
            // 
            // tss5
            // 
            this.tss5.Name = "tss5";
            this.tss5.Size = new System.Drawing.Size(188, 6);
            // 
            // mnuBackupDatabase
            // 
            this.mnuBackupDatabase.Name = "mởCơSởDữLiệuToolStripMenuItem";
            this.mnuBackupDatabase.Size = new System.Drawing.Size(191, 22);
            this.mnuBackupDatabase.Text = "&Sao lưu cơ sở dữ liệu";
            // 
            // mnuRestoreDatabase
            // 
            this.mnuRestoreDatabase.Name = "đổicơSởDữLiệuToolStripMenuItem";
            this.mnuRestoreDatabase.Size = new System.Drawing.Size(191, 22);
            this.mnuRestoreDatabase.Text = "&Phục hồi cơ sở dữ liệu";
            // 
            // tss10
            // 
            this.tss10.Name = "tss10";
            this.tss10.Size = new System.Drawing.Size(273, 6);
            // 
            // mnuChangePassword
            // 
            this.mnuChangePassword.Name = "đổiMậtkhẩuĐăngNhậpToolStripMenuItem";
            this.mnuChangePassword.Size = new System.Drawing.Size(276, 22);
            this.mnuChangePassword.Text = "Đổi mật &khẩu đăng nhập";
            // 
            // tss3
            // 
            this.tss3.Name = "tss3";
            this.tss3.Size = new System.Drawing.Size(273, 6);
            // 
            // mnuLogout
            // 
            this.mnuLogout.Image = GetResourceImage2();
            this.mnuLogout.Name = "đăngXuấtKhỏiHệThốngToolStripMenuItem";
            this.mnuLogout.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.L)));
            this.mnuLogout.Size = new System.Drawing.Size(276, 22);
            this.mnuLogout.Text = "Đă&ng xuất khỏi hệ thống";
            // 
            // mnuExit
            // 
            this.mnuExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuExit.Image = GetResourceImage3();
            this.mnuExit.Name = "thoátKhỏiHệThốngToolStripMenuItem";
            this.mnuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.mnuExit.Size = new System.Drawing.Size(276, 22);
            this.mnuExit.Text = "&Thoát khỏi hệ thống";
            // 
            // RootMenuItem
            // 
            this.RootMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuImageLibrary,
            this.tss6,
            this.mnuDeveloperTools,
            this.mnuPlugins,
            this.mnuUsers,
            this.tss7,
            this.mnuSystemConfig});
            this.RootMenuItem.Name = "quảnTrịToolStripMenuItem";
            this.RootMenuItem.Size = new System.Drawing.Size(73, 20);
            this.RootMenuItem.Text = "&QUẢN TRỊ";
            // 
            // mnuImageLibrary
            // 
            this.mnuImageLibrary.Name = "thưViệnẢnhToolStripMenuItem";
            this.mnuImageLibrary.Size = new System.Drawing.Size(219, 22);
            this.mnuImageLibrary.Text = "&Thư viện ảnh...";
            this.mnuImageLibrary.Visible = false;
            // 
            // tss6
            // 
            this.tss6.Name = "tss6";
            this.tss6.Size = new System.Drawing.Size(216, 6);
            this.tss6.Visible = false;
            // 
            // mnuDeveloperTools
            // 
            this.mnuDeveloperTools.Image = GetResourceImage4();
            this.mnuDeveloperTools.Name = "côngCụNhàPhátTriểnToolStripMenuItem";
            this.mnuDeveloperTools.Size = new System.Drawing.Size(219, 22);
            this.mnuDeveloperTools.Text = "Công cụ nhà phát triển";
            // 
            // mnuPlugins
            // 
            this.mnuPlugins.Image = GetPluginImage();
            this.mnuPlugins.Name = "quảnLýChứcNăngCàiThêmToolStripMenuItem";
            this.mnuPlugins.Size = new System.Drawing.Size(219, 22);
            this.mnuPlugins.Text = "Cài thêm...";
            this.mnuPlugins.Visible = false;
            // 
            // mnuUsers
            // 
            this.mnuUsers.Image = GetResourceImage5();
            this.mnuUsers.Name = "ngườiDùngVàPhânQuyềnToolStripMenuItem";
            this.mnuUsers.Size = new System.Drawing.Size(219, 22);
            this.mnuUsers.Text = "&Người dùng và phân quyền";
            // 
            // tss7
            // 
            this.tss7.Name = "tss7";
            this.tss7.Size = new System.Drawing.Size(216, 6);
            // 
            // mnuSystemConfig
            // 
            this.mnuSystemConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuSystemConfig.Image = GetResourceImage6();
            this.mnuSystemConfig.Name = "tùyChọnHệThốngToolStripMenuItem";
            this.mnuSystemConfig.Size = new System.Drawing.Size(219, 22);
            this.mnuSystemConfig.Text = "Cấu hình toàn hệ thống";
            this.mnuSystemConfig.Click += new System.EventHandler(this.OpenSystemConfig);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUserGuide,
            this.mnuRemoteSupport,
            this.toolStripSeparator1,
            this.mnuGettingStarted,
            this.mnuTips,
            this.tss2,
            this.mnuLicenseAgreement,
            this.mnuUpdate,
            this.tss4,
            this.mnuRegister,
            this.mnuAbout});
            this.mnuHelp.Name = "trợGiúpToolStripMenuItem";
            this.mnuHelp.Size = new System.Drawing.Size(71, 20);
            this.mnuHelp.Text = "&TRỢ GIÚP";
            // 
            // mnuUserGuide
            // 
            this.mnuUserGuide.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuUserGuide.Image = GetResourceImage7();
            this.mnuUserGuide.Name = "hướngDẫnSửDụngToolStripMenuItem";
            this.mnuUserGuide.Size = new System.Drawing.Size(243, 22);
            this.mnuUserGuide.Text = "&Hướng dẫn sử dụng";
            // 
            // mnuRemoteSupport
            // 
            this.mnuRemoteSupport.Image = ((System.Drawing.Image)(resources.GetObject("hỗTrợTừXaTeamviewerToolStripMenuItem.Image")));
            this.mnuRemoteSupport.Name = "hỗTrợTừXaTeamviewerToolStripMenuItem";
            this.mnuRemoteSupport.Size = new System.Drawing.Size(243, 22);
            this.mnuRemoteSupport.Text = "Hỗ trợ từ xa teamviewer";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(240, 6);
            // 
            // mnuGettingStarted
            // 
            this.mnuGettingStarted.Name = "bắtĐầuSửDụngPhầnMềmToolStripMenuItem";
            this.mnuGettingStarted.Size = new System.Drawing.Size(243, 22);
            this.mnuGettingStarted.Text = "&Bắt đầu sử dụng phần mềm";
            this.mnuGettingStarted.Visible = false;
            // 
            // mnuTips
            // 
            this.mnuTips.Image = GetResourceImage8();
            this.mnuTips.Name = "mẹoVặtKhiSửDụngPhầnMềmToolStripMenuItem";
            this.mnuTips.Size = new System.Drawing.Size(243, 22);
            this.mnuTips.Text = "&Mẹo vặt khi sử dụng phần mềm";
            this.mnuTips.Visible = false;
            // 
            // tss2
            // 
            this.tss2.Name = "tss2";
            this.tss2.Size = new System.Drawing.Size(240, 6);
            this.tss2.Visible = false;
            // 
            // mnuLicenseAgreement
            // 
            this.mnuLicenseAgreement.Name = "thỏaThuậnSửDụngPhầnMềmToolStripMenuItem";
            this.mnuLicenseAgreement.Size = new System.Drawing.Size(243, 22);
            this.mnuLicenseAgreement.Text = "Thỏ&a thuận sử dụng phần mềm";
            this.mnuLicenseAgreement.Visible = false;
            // 
            // mnuUpdate
            // 
            this.mnuUpdate.Name = "cậpNhậtPhiênBảnMớiToolStripMenuItem";
            this.mnuUpdate.Size = new System.Drawing.Size(243, 22);
            this.mnuUpdate.Text = "&Cập nhật phiên bản mới";
            this.mnuUpdate.Visible = false;
            // 
            // tss4
            // 
            this.tss4.Name = "tss4";
            this.tss4.Size = new System.Drawing.Size(240, 6);
            this.tss4.Visible = false;
            // 
            // mnuRegister
            // 
            this.mnuRegister.Name = "đăngKýBảnQuyềnToolStripMenuItem";
            this.mnuRegister.Size = new System.Drawing.Size(243, 22);
            this.mnuRegister.Text = "Đăng ký bản quyền...";
            // 
            // mnuAbout
            // 
            this.mnuAbout.Image = GetResourceImage9();
            this.mnuAbout.Name = "thôngTinPhầnMềmToolStripMenuItem";
            this.mnuAbout.Size = new System.Drawing.Size(243, 22);
            this.mnuAbout.Text = "&Thông tin phần mềm";
            // 
            // status
            // 
            this.status.Dock = System.Windows.Forms.DockStyle.None;
            this.status.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDatabase,
            this.tsbLogedUser});
            this.status.Location = new System.Drawing.Point(688, 55);
            this.status.Name = "status";
            this.status.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.status.Size = new System.Drawing.Size(168, 22);
            this.status.TabIndex = 8;
            // 
            // tsbDatabase
            // 
            this.tsbDatabase.Image = ((System.Drawing.Image)(resources.GetObject("tsbDatabase.Image")));
            this.tsbDatabase.Name = "tsbDatabase";
            this.tsbDatabase.Size = new System.Drawing.Size(55, 17);
            this.tsbDatabase.Text = "Demo";
            // 
            // tsbLogedUser
            // 
            this.tsbLogedUser.Image = ((System.Drawing.Image)(resources.GetObject("tsbLogedUser.Image")));
            this.tsbLogedUser.Name = "tsbLogedUser";
            this.tsbLogedUser.Size = new System.Drawing.Size(96, 17);
            this.tsbLogedUser.Text = "Administrator";
            // 
            // toolbarMain
            // 
            this.toolbarMain.Dock = System.Windows.Forms.DockStyle.None;
            this.toolbarMain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolbarMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNote,
            this.tsbReport,
            this.tss9,
            this.tsbExit,
            this.tss8});
            this.toolbarMain.Location = new System.Drawing.Point(688, 30);
            this.toolbarMain.Name = "toolbarMain";
            this.toolbarMain.Size = new System.Drawing.Size(172, 25);
            this.toolbarMain.TabIndex = 105;
            this.toolbarMain.Text = "toolStrip1";
            // 
            // tsbNote
            // 
            this.tsbNote.Image = GetResourceImage10();
            this.tsbNote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNote.Name = "tsbNote";
            this.tsbNote.Size = new System.Drawing.Size(68, 22);
            this.tsbNote.Text = "Ghi chú";
            this.tsbNote.Click += new System.EventHandler(this.OpenQuickNote);
            // 
            // tsbReport
            // 
            this.tsbReport.Image = GetReportImage();
            this.tsbReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReport.Name = "tsbReport";
            this.tsbReport.Size = new System.Drawing.Size(69, 22);
            this.tsbReport.Text = "Báo cáo";
            this.tsbReport.Visible = false;
            // 
            // tss9
            // 
            this.tss9.Name = "tss9";
            this.tss9.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbExit
            // 
            this.tsbExit.Image = GetResourceImage3();
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(80, 22);
            this.tsbExit.Text = "Đăng xuất";
            this.tsbExit.ToolTipText = "Thoát khỏi hệ thống";
            this.tsbExit.Click += new System.EventHandler(this.RaiseConfigSaved);
            // 
            // tss8
            // 
            this.tss8.Name = "tss8";
            this.tss8.Size = new System.Drawing.Size(6, 25);
            // 
            // grSubMenu
            // 
            this.grSubMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(155)))), ((int)(((byte)(182)))));
            this.grSubMenu.BorderColor = System.Drawing.Color.White;
            this.grSubMenu.CellFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.grSubMenu.CellTextColor = System.Drawing.Color.White;
            this.grSubMenu.ColumnMode = false;
            this.grSubMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.grSubMenu.Guid = "f66dceb7-06b6-42c1-8dc4-e876758fe14f";
            this.grSubMenu.HotMode = true;
            this.grSubMenu.Location = new System.Drawing.Point(334, 3);
            this.grSubMenu.Margin = new System.Windows.Forms.Padding(5);
            this.grSubMenu.Name = "grSubMenu";
            this.grSubMenu.ParentColor = System.Drawing.Color.Transparent;
            this.grSubMenu.ReadOnly = true;
            this.grSubMenu.RowCount = 8;
            this.grSubMenu.ScrollColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.grSubMenu.ShowCaption = false;
            this.grSubMenu.ShowConfig = false;
            this.grSubMenu.Size = new System.Drawing.Size(356, 291);
            this.grSubMenu.TabIndex = 108;
            this.grSubMenu.Visible = false;
            this.grSubMenu.ItemClicked += new ElleTix.Sys.Ts.OnTsGridItemClickedHandler(this.grSubMenu_ItemClicked);
            // 
            // grMenu
            // 
            this.grMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(155)))), ((int)(((byte)(182)))));
            this.grMenu.BorderColor = System.Drawing.Color.White;
            this.grMenu.CellFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.grMenu.CellTextColor = System.Drawing.Color.White;
            this.grMenu.ColumnMode = false;
            this.grMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.grMenu.Guid = "769d0b13-56d6-4de3-ab30-8ca309436cc7";
            this.grMenu.HotMode = true;
            this.grMenu.Location = new System.Drawing.Point(3, 3);
            this.grMenu.Margin = new System.Windows.Forms.Padding(5);
            this.grMenu.Name = "grMenu";
            this.grMenu.ParentColor = System.Drawing.Color.Transparent;
            this.grMenu.ReadOnly = true;
            this.grMenu.RowCount = 8;
            this.grMenu.ScrollColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.grMenu.ShowCaption = false;
            this.grMenu.ShowConfig = false;
            this.grMenu.Size = new System.Drawing.Size(326, 465);
            this.grMenu.TabIndex = 107;
            this.grMenu.ItemClicked += new ElleTix.Sys.Ts.OnTsGridItemClickedHandler(this.grMenu_ItemClicked);
            // 
            // tsGrid
            // 
            this.tsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tsGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(155)))), ((int)(((byte)(182)))));
            this.tsGrid.BorderColor = System.Drawing.Color.White;
            this.tsGrid.CellFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tsGrid.CellTextColor = System.Drawing.Color.White;
            this.tsGrid.ColumnMode = false;
            this.tsGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.tsGrid.Guid = "f2e125b5-c97c-4c74-ae72-9e458109fca5";
            this.tsGrid.HotMode = true;
            this.tsGrid.Location = new System.Drawing.Point(695, 3);
            this.tsGrid.Margin = new System.Windows.Forms.Padding(5);
            this.tsGrid.Name = "grToolbar";
            this.tsGrid.ParentColor = System.Drawing.Color.Transparent;
            this.tsGrid.ReadOnly = true;
            this.tsGrid.RowCount = 8;
            this.tsGrid.ScrollColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.tsGrid.ShowCaption = false;
            this.tsGrid.ShowConfig = false;
            this.tsGrid.Size = new System.Drawing.Size(326, 465);
            this.tsGrid.TabIndex = 109;
            this.tsGrid.Visible = false;
            this.tsGrid.ItemClicked += new ElleTix.Sys.Ts.OnTsGridItemClickedHandler(this.RemoveNonButtonItems);
            // 
            // MenuTs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(65)))), ((int)(((byte)(85)))));
            this.Controls.Add(this.grSubMenu);
            this.Controls.Add(this.grMenu);
            this.Controls.Add(this.toolbarMain);
            this.Controls.Add(this.status);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.tsGrid);
            this.Name = "MenuTs";
            this.Size = new System.Drawing.Size(1024, 471);
            this.Click += new System.EventHandler(this.MenuTs_Click);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.toolbarMain.ResumeLayout(false);
            this.toolbarMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grSubMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
