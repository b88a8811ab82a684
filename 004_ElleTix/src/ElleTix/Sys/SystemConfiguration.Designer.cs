namespace ElleTix.Sys
{
    public partial class SystemConfiguration : No1Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeLayout()
        {
            System.ComponentModel.ComponentResourceManager resources = null;

            componentContainer = new System.ComponentModel.Container();
            // The header image and the form icon are looked up by key in this resource manager.
            // Renaming a control's resource key without renaming the resource makes those lookups
            // fail.
            resources = new System.ComponentModel.ComponentResourceManager(GetTypeFromHandle(typeof(SystemConfiguration).TypeHandle));
            mainPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            searchButton = new System.Windows.Forms.Button();
            splitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            tvMain = new No1TreeTable();
            PageNavigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            GeneralPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            objectTreeView = new System.Windows.Forms.TreeView();
            designTable = new No1TreeTable();
            editDesignLink = new System.Windows.Forms.LinkLabel();
            passwordPromptLabel = new System.Windows.Forms.Label();
            passwordTextBox = new No1TextBox();
            unlockButton = new System.Windows.Forms.Button();
            PrinterPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            ExtraPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            cancelButton = new System.Windows.Forms.Button();
            SaveButton = new System.Windows.Forms.Button();
            headerPanel = new System.Windows.Forms.Panel();
            headerPictureBox = new System.Windows.Forms.PictureBox();
            titleLabel = new System.Windows.Forms.Label();
            // The timer is created with the component container, so it is disposed along with the
            // form's components. It is only configured here and not started.
            blinkTimer = new System.Windows.Forms.Timer(componentContainer);
            // Every BeginInit and SuspendLayout from here on must be matched by the EndInit and
            // ResumeLayout calls at the end of this method. Children are added while layout is
            // suspended, so no control is laid out or initialised against half-set properties.
            BeginInitComponent(mainPanel);
            SuspendControlLayout(mainPanel);
            BeginInitComponent(splitContainer);
            BeginInitComponent(GetPanel1(splitContainer));
            SuspendControlLayout(GetPanel1(splitContainer));
            BeginInitComponent(GetPanel2(splitContainer));
            SuspendControlLayout(GetPanel2(splitContainer));
            SuspendControlLayout(splitContainer);
            BeginInitComponent(tvMain);
            BeginInitComponent(PageNavigator);
            SuspendControlLayout(PageNavigator);
            BeginInitComponent(GeneralPage);
            SuspendControlLayout(GeneralPage);
            BeginInitComponent(designTable);
            BeginInitComponent(PrinterPage);
            BeginInitComponent(ExtraPage);
            SuspendControlLayout(headerPanel);
            BeginInitComponent(headerPictureBox);
            SuspendFormLayout(this);

            // mainPanel
            AddControl(GetControlCollection(mainPanel), searchButton);
            AddControl(GetControlCollection(mainPanel), splitContainer);
            AddControl(GetControlCollection(mainPanel), cancelButton);
            AddControl(GetControlCollection(mainPanel), SaveButton);
            AddControl(GetControlCollection(mainPanel), headerPanel);
            SetDock(mainPanel, System.Windows.Forms.DockStyle.Fill);
            SetLocation(mainPanel, new System.Drawing.Point(0, 0));
            SetName(mainPanel, "kryptonPanel1");
            // This matches the client size set at the end of the method, 625 x 485, and the panel
            // is docked to fill the form.
            SetSize(mainPanel, new System.Drawing.Size(625, 485));
            SetTabIndex(mainPanel, 0);

            // searchButton
            SetAnchor(searchButton, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            SetButtonImage(searchButton, GetSearchImage());
            SetLocation(searchButton, new System.Drawing.Point(5, 443));
            SetName(searchButton, "btnTim");
            SetSize(searchButton, new System.Drawing.Size(123, 30));
            SetTabIndex(searchButton, 10);
            SetText(searchButton, "Tìm kiếm (Ctrl + F)");
            SetTextImageRelation(searchButton, System.Windows.Forms.TextImageRelation.ImageBeforeText);
            SetUseVisualStyleBackColor(searchButton, true);
            // The search button reloads the configuration items through LoadConfigItems rather
            // than opening a separate search dialog.
            AddClickHandler(searchButton, new System.EventHandler(LoadConfigItems));

            // splitContainer
            SetAnchor(splitContainer, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            SetCursor(splitContainer, GetDefaultCursor());
            SetLocation(splitContainer, new System.Drawing.Point(5, 43));
            SetSplitContainerName(splitContainer, "kryptonSplitContainer1");
            AddControl(GetControlCollection(GetPanel1(splitContainer)), tvMain);
            AddControl(GetControlCollection(GetPanel2(splitContainer)), PageNavigator);
            SetSize(splitContainer, new System.Drawing.Size(615, 395));
            // The splitter distance of 142 equals the width given to tvMain. Panel 2 then gets the
            // 468-pixel navigator: 615 minus 142 minus the 5-pixel splitter.
            SetSplitterDistance(splitContainer, 142);
            SetTabIndex(splitContainer, 9);

            // tvMain
            SetTreeTableOptionC(tvMain, false);
            SetDock(tvMain, System.Windows.Forms.DockStyle.Fill);
            SetTreeTableOptionB(tvMain, false);
            SetTreeTableOptionA(tvMain, true);
            SetLocation(tvMain, new System.Drawing.Point(0, 0));
            SetName(tvMain, "tvMain");
            SetTreeTableOptionD(tvMain, true);
            SetSize(tvMain, new System.Drawing.Size(142, 395));
            SetTabIndex(tvMain, 0);
            // The left tree is bound to the system configuration table. Its rows are filled by
            // LoadMainTreeData instead of a default load.
            SetTreeTableSource(tvMain, DbMapping.Tables.SysConfig);
            AddCustomLoadDataHandler(tvMain, new CustomLoadDataHandler(LoadMainTreeData));
            // Changing the focused node in the left tree drives which settings are shown, through
            // SelectTreeNode.
            AddFocusedNodeChangedHandler(tvMain, new No1TreeTable.OnFocusedNodeChangedHandler(SelectTreeNode));

            // PageNavigator
            SetButtonDisplayLogic(GetNavigatorButton(PageNavigator), ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None);
            SetCloseButtonDisplay(GetNavigatorButton(PageNavigator), ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide);
            SetDock(PageNavigator, System.Windows.Forms.DockStyle.Fill);
            SetLocation(PageNavigator, new System.Drawing.Point(0, 0));
            SetNavigatorName(PageNavigator, "tabMain");
            // Page order sets the tab order. General is index 0, so it is the page selected on the
            // next line. Reordering this array changes which page opens first.
            AddPages(GetPages(PageNavigator), new ComponentFactory.Krypton.Navigator.KryptonPage[] { GeneralPage, PrinterPage, ExtraPage });
            SetSelectedIndex(PageNavigator, 0);
            SetSize(PageNavigator, new System.Drawing.Size(468, 395));
            SetTabIndex(PageNavigator, 0);

            // GeneralPage
            SetAutoHiddenSlideSize(GeneralPage, new System.Drawing.Size(200, 200));
            AddControl(GetControlCollection(GeneralPage), objectTreeView);
            AddControl(GetControlCollection(GeneralPage), designTable);
            AddControl(GetControlCollection(GeneralPage), editDesignLink);
            AddControl(GetControlCollection(GeneralPage), passwordPromptLabel);
            AddControl(GetControlCollection(GeneralPage), passwordTextBox);
            AddControl(GetControlCollection(GeneralPage), unlockButton);
            // The same flag value is used for all three pages. Keep them in step when changing
            // one.
            SetPageFlags(GeneralPage, 65534);
            SetLastVisibleSet(GeneralPage, true);
            SetMinimumSize(GeneralPage, new System.Drawing.Size(50, 50));
            SetName(GeneralPage, "pageMauHoaDon");
            SetPageSize(GeneralPage, new System.Drawing.Size(466, 368));
            SetText(GeneralPage, "Mẫu hóa đơn");
            SetToolTipTitle(GeneralPage, "Page ToolTip");
            SetUniqueName(GeneralPage, "514F55E3D34641AF7A94768C23A58C65");

            // objectTreeView
            SetAnchor(objectTreeView, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            SetLocation(objectTreeView, new System.Drawing.Point(10, 53));
            SetName(objectTreeView, "tvObject");
            SetSize(objectTreeView, new System.Drawing.Size(200, 309));
            SetTabIndex(objectTreeView, 10);
            // The object tree, the design table and the edit link all start hidden. Only the
            // password prompt, the password box and the unlock button are visible on the General
            // page at first.
            SetVisible(objectTreeView, false);
            AddAfterSelectHandler(objectTreeView, new System.Windows.Forms.TreeViewEventHandler(OnObjectTreeAfterSelect));

            // designTable
            SetAnchor(designTable, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            SetTreeTableOptionC(designTable, true);
            SetLocation(designTable, new System.Drawing.Point(216, 53));
            SetTreeTableOptionE(designTable, true);
            SetName(designTable, "tvMauBaoCao");
            SetTreeTableOptionD(designTable, false);
            SetSize(designTable, new System.Drawing.Size(244, 309));
            SetTabIndex(designTable, 8);
            SetVisible(designTable, false);
            // The design table is filled by LoadDesignTableData rather than from a bound table.
            // Its edit form is adjusted in OnDesignEditFormCreated after it is created.
            AddCustomLoadDataHandler(designTable, new CustomLoadDataHandler(LoadDesignTableData));
            AddEditFormCreatedHandler(designTable, new No1TreeTable.OnEditFormCreatedHandler(OnDesignEditFormCreated));

            // editDesignLink
            SetAnchor(editDesignLink, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            SetAutoSize(editDesignLink, true);
            SetBackColor(editDesignLink, GetBackgroundColor());
            SetLocation(editDesignLink, new System.Drawing.Point(410, 28));
            SetName(editDesignLink, "lblSuaMau");
            SetSize(editDesignLink, new System.Drawing.Size(49, 13));
            SetTabIndex(editDesignLink, 9);
            SetTabStop(editDesignLink, true);
            SetText(editDesignLink, "Sửa mẫu");
            SetVisible(editDesignLink, false);
            AddLinkClickedHandler(editDesignLink, new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnDesignLinkClicked));

            // passwordPromptLabel
            SetAutoSize(passwordPromptLabel, true);
            SetBackColor(passwordPromptLabel, GetBackgroundColor());
            SetLocation(passwordPromptLabel, new System.Drawing.Point(7, 7));
            SetName(passwordPromptLabel, "label7");
            SetSize(passwordPromptLabel, new System.Drawing.Size(288, 13));
            SetTabIndex(passwordPromptLabel, 5);
            SetText(passwordPromptLabel, "Phần này dành cho nhà phát triển, mời bạn nhập mật khẩu:");

            // passwordTextBox
            SetLocation(passwordTextBox, new System.Drawing.Point(15, 25));
            SetName(passwordTextBox, "txtMatKhau");
            // The entry is masked with '*'. The text itself is still held in plain form in the
            // control.
            SetPasswordChar(passwordTextBox, '*');
            SetSize(passwordTextBox, new System.Drawing.Size(100, 20));
            SetTabIndex(passwordTextBox, 7);

            // unlockButton
            SetLocation(unlockButton, new System.Drawing.Point(121, 24));
            SetName(unlockButton, "btnMoKhoa");
            SetSize(unlockButton, new System.Drawing.Size(75, 23));
            SetTabIndex(unlockButton, 6);
            SetText(unlockButton, "Mở khóa");
            SetUseVisualStyleBackColor(unlockButton, true);
            // Unlocking is handled only in OnUnlockClick. Nothing here shows the hidden developer
            // controls.
            AddClickHandler(unlockButton, new System.EventHandler(OnUnlockClick));

            // PrinterPage
            SetAutoHiddenSlideSize(PrinterPage, new System.Drawing.Size(200, 200));
            SetPageFlags(PrinterPage, 65534);
            SetLastVisibleSet(PrinterPage, true);
            SetMinimumSize(PrinterPage, new System.Drawing.Size(50, 50));
            SetName(PrinterPage, "pageTrangIn");
            SetPageSize(PrinterPage, new System.Drawing.Size(466, 368));
            SetText(PrinterPage, "Trang in");
            SetToolTipTitle(PrinterPage, "Page ToolTip");
            SetUniqueName(PrinterPage, "EF35EBE018C34BABAAA5C24D610BA49D");

            // ExtraPage
            SetAutoHiddenSlideSize(ExtraPage, new System.Drawing.Size(200, 200));
            SetPageFlags(ExtraPage, 65534);
            SetLastVisibleSet(ExtraPage, true);
            SetMinimumSize(ExtraPage, new System.Drawing.Size(50, 50));
            SetName(ExtraPage, "pageDanhSoHoaDon");
            SetPageSize(ExtraPage, new System.Drawing.Size(466, 368));
            SetText(ExtraPage, "Số hóa đơn");
            SetToolTipTitle(ExtraPage, "Page ToolTip");
            SetUniqueName(ExtraPage, "EA0DCE2213994F090392C98A87857BE6");

            // cancelButton
            SetAnchor(cancelButton, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            // When the form is shown modally, this button closes it with a Cancel result and needs
            // no click handler. Escape does the same through the form's CancelButton.
            SetDialogResult(cancelButton, System.Windows.Forms.DialogResult.Cancel);
            SetLocation(cancelButton, new System.Drawing.Point(545, 443));
            SetName(cancelButton, "btnCancel");
            SetSize(cancelButton, new System.Drawing.Size(75, 30));
            SetTabIndex(cancelButton, 8);
            SetText(cancelButton, "Thoát");
            SetUseVisualStyleBackColor(cancelButton, true);

            // SaveButton
            SetAnchor(SaveButton, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            // Save starts disabled. Because it is also the AcceptButton, pressing Enter does
            // nothing until something enables it.
            SetEnabled(SaveButton, false);
            SetLocation(SaveButton, new System.Drawing.Point(464, 443));
            SetName(SaveButton, "btnOK");
            SetSize(SaveButton, new System.Drawing.Size(75, 30));
            SetTabIndex(SaveButton, 7);
            SetText(SaveButton, "Ghi dữ liệu");
            SetUseVisualStyleBackColor(SaveButton, true);
            // Saving runs only through this click handler.
            AddClickHandler(SaveButton, new System.EventHandler(SaveConfiguration));

            // headerPanel
            SetBackColor(headerPanel, GetBackgroundColor());
            AddControl(GetControlCollection(headerPanel), headerPictureBox);
            AddControl(GetControlCollection(headerPanel), titleLabel);
            SetDock(headerPanel, System.Windows.Forms.DockStyle.Top);
            SetLocation(headerPanel, new System.Drawing.Point(0, 0));
            SetName(headerPanel, "panel1");
            SetSize(headerPanel, new System.Drawing.Size(625, 39));
            SetTabIndex(headerPanel, 6);

            // headerPictureBox
            SetPictureImage(headerPictureBox, (System.Drawing.Image)GetResourceObject(resources, "pictureBox1.Image"));
            SetLocation(headerPictureBox, new System.Drawing.Point(8, 3));
            SetName(headerPictureBox, "pictureBox1");
            SetSize(headerPictureBox, new System.Drawing.Size(32, 32));
            SetSizeMode(headerPictureBox, System.Windows.Forms.PictureBoxSizeMode.StretchImage);
            SetPictureTabIndex(headerPictureBox, 2);
            SetPictureTabStop(headerPictureBox, false);

            // titleLabel
            SetAutoSize(titleLabel, true);
            SetFont(titleLabel, new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0));
            SetLocation(titleLabel, new System.Drawing.Point(46, 12));
            SetName(titleLabel, "label1");
            SetSize(titleLabel, new System.Drawing.Size(215, 13));
            SetTabIndex(titleLabel, 1);
            SetText(titleLabel, "Thông tin cấu hình toàn bộ hệ thống");

            // blinkTimer
            SetInterval(blinkTimer, 2000);
            AddTickHandler(blinkTimer, new System.EventHandler(OnBlinkTimerTick));

            // SystemConfiguration
            SetAcceptButton(this, SaveButton);
            // Auto scaling compares these 6 x 13 font dimensions with the running font. Every
            // location and size above is scaled from them, so they must stay with the coordinates
            // they were written for.
            SetAutoScaleDimensions(this, new System.Drawing.SizeF(6f, 13f));
            SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
            SetCancelButton(this, cancelButton);
            SetClientSize(this, new System.Drawing.Size(625, 485));
            AddControl(GetControls(this), mainPanel);
            // A fixed border with no minimize or maximize box keeps the dialog at 625 x 485. The
            // anchors above then mostly matter when auto scaling changes the size.
            SetFormBorderStyle(this, System.Windows.Forms.FormBorderStyle.FixedDialog);
            SetIcon(this, (System.Drawing.Icon)GetResourceObject(resources, "$this.Icon"));
            SetMaximizeBox(this, false);
            SetMinimizeBox(this, false);
            SetControlName(this, "SystemConfiguration");
            SetStartPosition(this, System.Windows.Forms.FormStartPosition.CenterScreen);
            SetText(this, "CẤU HÌNH TOÀN HỆ THỐNG");
            // Closing through any path, including the title bar, goes through HandleFormClosing.
            AddFormClosingHandler(this, new System.Windows.Forms.FormClosingEventHandler(HandleFormClosing));

            // Layout is resumed inner controls first and the form last. Each resume passes false,
            // so no layout runs until everything is initialised.
            EndInitComponent(mainPanel);
            ResumeControlLayout(mainPanel, false);
            EndInitComponent(GetPanel1(splitContainer));
            ResumeControlLayout(GetPanel1(splitContainer), false);
            EndInitComponent(GetPanel2(splitContainer));
            ResumeControlLayout(GetPanel2(splitContainer), false);
            EndInitComponent(splitContainer);
            ResumeControlLayout(splitContainer, false);
            EndInitComponent(tvMain);
            EndInitComponent(PageNavigator);
            ResumeControlLayout(PageNavigator, false);
            EndInitComponent(GeneralPage);
            ResumeControlLayout(GeneralPage, false);
            // The General page and the header panel are laid out explicitly, since their own
            // resumes did not trigger a layout.
            ApplyControlLayout(GeneralPage);
            EndInitComponent(designTable);
            EndInitComponent(PrinterPage);
            EndInitComponent(ExtraPage);
            ResumeControlLayout(headerPanel, false);
            ApplyControlLayout(headerPanel);
            EndInitComponent(headerPictureBox);
            // The form's layout is left deferred here and runs when it is next performed, for
            // example when the form is shown.
            ResumeControlLayoutDeferred(this, false);
        }
    }
}
