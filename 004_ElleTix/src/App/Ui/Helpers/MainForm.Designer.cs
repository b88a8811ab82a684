using System;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;

namespace App.Ui.Helpers
{
    internal partial class MainForm : ElleTix.Sys.No1Form
    {
        /// <summary>
        /// Builds the side tree, the tabbed workspace, the table context menu and the collapsible
        /// splitter, then wires their events. Kept out of inlining so the method stays a separate
        /// frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void InitializeComponents()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      // Each node's two numbers are the image and selected-image indexes into the image list
      // filled below. They must stay in step with the SetKeyName order, e.g. node "Quyền" uses 11,
      // which is keyed "internt_web_technology-13-16.png".
      System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Truy vấn", 0, 0);
      System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Table", 1, 1);
      System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Form", 2, 2);
      System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Menu & Toolbar", 3, 3);
      System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Quyền", 11, 11);
      System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Cấu hình", 12, 12);
      System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Báo cáo", 13, 13);
      System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Định dạng", 14, 14);
      System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Phân tích", 15, 15);
      System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Code", 16, 16);
      System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Sinh dữ liệu", 17, 17);
      System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Kiểm tra hệ thống", 18, 18);
      System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Kiểm tra dữ liệu", 19, 19);
      System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Đồng bộ", 20, 20);
      // Child components created with this.components are disposed together with the form's
      // container.
      this.sessionState = new System.Windows.Forms.ImageList(this.components);
      this.treeView = new System.Windows.Forms.TreeView();
      this.pageCollection = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
      this.deleteMenuItem = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.dialogOwner = new System.Windows.Forms.ToolStripMenuItem();
      this.windowTitle = new System.Windows.Forms.ToolStripMenuItem();
      this.sortOrder = new System.Windows.Forms.ToolStripMenuItem();
      this.filterValue = new System.Windows.Forms.ToolStripMenuItem();
      this.toolTipText = new System.Windows.Forms.ToolStripMenuItem();
      this.childLevelEnabled = new System.Windows.Forms.ToolStripMenuItem();
      this.addButtonEnabled = new System.Windows.Forms.ToolStripMenuItem();
      this.clipboardData = new System.Windows.Forms.ToolStripMenuItem();
      this.selectedRow = new System.Windows.Forms.ToolStripMenuItem();
      this.hasPagesEnabled = new System.Windows.Forms.ToolStripMenuItem();
      this.editButtonEnabled = new System.Windows.Forms.ToolStripMenuItem();
      this.treeNodes = new System.Windows.Forms.ToolStripSeparator();
      this.menuState = new System.Windows.Forms.ToolStripMenuItem();
      this.errorDetails = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
      this.userSettings = new ElleTix.Sys.Framework.CollapsibleSplitter();
      ((System.ComponentModel.ISupportInitialize)(this.pageCollection)).BeginInit();
      this.pageCollection.SuspendLayout();
      this.deleteMenuItem.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorDetails)).BeginInit();
      this.errorDetails.SuspendLayout();
      this.SuspendLayout();
      //
      // imageList16
      //
      this.sessionState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img16.ImageStream")));
      // The same colour source is used for the splitter background, so both follow one value.
      this.sessionState.TransparentColor = GetTransparentColor();
      // Key names only label images already held in the resource stream. Indexes 4 to 10 are keyed
      // here but no root node uses them.
      this.sessionState.Images.SetKeyName(0, "stock_data-new-sql-query.png");
      this.sessionState.Images.SetKeyName(1, "table.png");
      this.sessionState.Images.SetKeyName(2, "application_form_edit.png");
      this.sessionState.Images.SetKeyName(3, "menu_item.png");
      this.sessionState.Images.SetKeyName(4, "function.png");
      this.sessionState.Images.SetKeyName(5, "const.png");
      this.sessionState.Images.SetKeyName(6, "class.png");
      this.sessionState.Images.SetKeyName(7, "stock_view-fields-16.png");
      this.sessionState.Images.SetKeyName(8, "application_view_detail.png");
      this.sessionState.Images.SetKeyName(9, "view_bottom.png");
      this.sessionState.Images.SetKeyName(10, "stock_form-activation-order-16.png");
      this.sessionState.Images.SetKeyName(11, "internt_web_technology-13-16.png");
      this.sessionState.Images.SetKeyName(12, "config.png");
      this.sessionState.Images.SetKeyName(13, "report--pencil.png");
      this.sessionState.Images.SetKeyName(14, "stock_page-total-number-16.png");
      this.sessionState.Images.SetKeyName(15, "chart_icon.png");
      this.sessionState.Images.SetKeyName(16, "CSharp.png");
      this.sessionState.Images.SetKeyName(17, "database_green.png");
      this.sessionState.Images.SetKeyName(18, "Accept.png");
      this.sessionState.Images.SetKeyName(19, "document_valid.png");
      this.sessionState.Images.SetKeyName(20, "sync.png");
      //
      // tvMain
      //
      this.treeView.Dock = System.Windows.Forms.DockStyle.Left;
      // Tree-level default images apply to any node without its own indexes; every root node here
      // sets both explicitly.
      this.treeView.ImageIndex = 0;
      this.treeView.ImageList = this.sessionState;
      this.treeView.ItemHeight = 20;
      this.treeView.Location = new System.Drawing.Point(0, 0);
      this.treeView.Name = "tvMain";
      treeNode1.ImageIndex = 0;
      // Node Name, not Text, is the stable key; Text is the localized caption shown to the user,
      // so lookups by name survive caption changes.
      treeNode1.Name = "SQLQuery";
      treeNode1.SelectedImageIndex = 0;
      treeNode1.Text = "Truy vấn";
      treeNode2.ImageIndex = 1;
      treeNode2.Name = "Table";
      treeNode2.SelectedImageIndex = 1;
      treeNode2.Text = "Table";
      treeNode3.ImageIndex = 2;
      treeNode3.Name = "Form";
      treeNode3.SelectedImageIndex = 2;
      treeNode3.Text = "Form";
      treeNode4.ImageIndex = 3;
      treeNode4.Name = "Menu";
      treeNode4.SelectedImageIndex = 3;
      treeNode4.Text = "Menu & Toolbar";
      treeNode5.ImageIndex = 11;
      treeNode5.Name = "Role";
      treeNode5.SelectedImageIndex = 11;
      treeNode5.Text = "Quyền";
      treeNode6.ImageIndex = 12;
      treeNode6.Name = "Config";
      treeNode6.SelectedImageIndex = 12;
      treeNode6.Text = "Cấu hình";
      treeNode7.ImageIndex = 13;
      treeNode7.Name = "Report";
      treeNode7.SelectedImageIndex = 13;
      treeNode7.Text = "Báo cáo";
      treeNode8.ImageIndex = 14;
      treeNode8.Name = "Format";
      treeNode8.SelectedImageIndex = 14;
      treeNode8.Text = "Định dạng";
      treeNode9.ImageIndex = 15;
      treeNode9.Name = "Analysis";
      treeNode9.SelectedImageIndex = 15;
      treeNode9.Text = "Phân tích";
      treeNode10.ImageIndex = 16;
      treeNode10.Name = "SharedCode";
      treeNode10.SelectedImageIndex = 16;
      treeNode10.Text = "Code";
      treeNode11.ImageIndex = 17;
      treeNode11.Name = "GenData";
      treeNode11.SelectedImageIndex = 17;
      treeNode11.Text = "Sinh dữ liệu";
      treeNode12.ImageIndex = 18;
      treeNode12.Name = "SystemTest";
      treeNode12.SelectedImageIndex = 18;
      treeNode12.Text = "Kiểm tra hệ thống";
      treeNode13.ImageIndex = 19;
      treeNode13.Name = "Verify";
      treeNode13.SelectedImageIndex = 19;
      treeNode13.Text = "Kiểm tra dữ liệu";
      treeNode14.ImageIndex = 20;
      treeNode14.Name = "Sync";
      treeNode14.SelectedImageIndex = 20;
      treeNode14.Text = "Đồng bộ";
      // The order in this array is the display order of the design areas in the tree.
      this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
      treeNode1,
      treeNode2,
      treeNode3,
      treeNode4,
      treeNode5,
      treeNode6,
      treeNode7,
      treeNode8,
      treeNode9,
      treeNode10,
      treeNode11,
      treeNode12,
      treeNode13,
      treeNode14});
      this.treeView.SelectedImageIndex = 0;
      this.treeView.Size = new System.Drawing.Size(162, 416);
      this.treeView.TabIndex = 7;
      // Opening an area happens on double-click only, so a single click just selects the node.
      this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnTreeNodeMouseClick);
      // The MouseUp event is routed to a handler named for mouse-down. It fires after the button
      // is released, which is when the context menu is shown.
      this.treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TreeMouseDown);
      //
      // tabMain
      //
      this.pageCollection.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
      // Fill docking takes whatever width the left-docked tree and splitter leave, so the location
      // and size set here are only initial values.
      this.pageCollection.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pageCollection.Location = new System.Drawing.Point(170, 0);
      this.pageCollection.Name = "tabMain";
      this.pageCollection.Size = new System.Drawing.Size(450, 416);
      this.pageCollection.TabIndex = 8;
      this.pageCollection.Text = "kryptonNavigator1";
      // Closing a tab is routed through this handler so open items can react before their page
      // goes away.
      this.pageCollection.CloseAction += new System.EventHandler<ComponentFactory.Krypton.Navigator.CloseActionEventArgs>(this.OnPageClosing);
      //
      // mnuContext
      //
      this.deleteMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F);
      // The item order here is the menu order: the add submenu, add, edit, edit XML design, copy,
      // paste, delete, a separator, then refresh.
      this.deleteMenuItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.dialogOwner,
      this.childLevelEnabled,
      this.addButtonEnabled,
      this.clipboardData,
      this.selectedRow,
      this.hasPagesEnabled,
      this.editButtonEnabled,
      this.treeNodes,
      this.menuState});
      this.deleteMenuItem.Name = "mnuContext";
      this.deleteMenuItem.Size = new System.Drawing.Size(158, 208);
      // Opening runs before the menu appears, so items can be enabled or hidden for the node under
      // the cursor, and the event can cancel the menu.
      this.deleteMenuItem.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuOpening);
      //
      // thêmMớiToolStripMenuItem
      //
      this.dialogOwner.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.windowTitle,
      this.sortOrder,
      this.filterValue,
      this.toolTipText});
      this.dialogOwner.Name = "thêmMớiToolStripMenuItem";
      this.dialogOwner.Size = new System.Drawing.Size(157, 22);
      this.dialogOwner.Text = "Thêm mới";
      //
      // đốiTượngDạngCâyToolStripMenuItem
      //
      this.windowTitle.Name = "đốiTượngDạngCâyToolStripMenuItem";
      this.windowTitle.Size = new System.Drawing.Size(171, 22);
      this.windowTitle.Text = "Bảng dạng cây";
      this.windowTitle.Click += new System.EventHandler(this.AddTreeClick);
      //
      // đốiTượngDạngTừĐiểnToolStripMenuItem
      //
      this.sortOrder.Name = "đốiTượngDạngTừĐiểnToolStripMenuItem";
      this.sortOrder.Size = new System.Drawing.Size(171, 22);
      this.sortOrder.Text = "Bảng dạng từ điển";
      this.sortOrder.Click += new System.EventHandler(this.AddGridClick);
      //
      // giaoDịchToolStripMenuItem
      //
      this.filterValue.Name = "giaoDịchToolStripMenuItem";
      this.filterValue.Size = new System.Drawing.Size(171, 22);
      this.filterValue.Text = "Bảng giao dịch";
      this.filterValue.Click += new System.EventHandler(this.AddMasterClick);
      //
      // bảngChiTiếtToolStripMenuItem
      //
      this.toolTipText.Name = "bảngChiTiếtToolStripMenuItem";
      this.toolTipText.Size = new System.Drawing.Size(171, 22);
      this.toolTipText.Text = "Bảng chi tiết";
      this.toolTipText.Click += new System.EventHandler(this.ShowDetailTable);
      //
      // thêmMớiToolStripMenuItem1
      //
      this.childLevelEnabled.Image = GetLibraryResourceA();
      this.childLevelEnabled.Name = "thêmMớiToolStripMenuItem1";
      this.childLevelEnabled.Size = new System.Drawing.Size(157, 22);
      this.childLevelEnabled.Text = "Thêm mới";
      this.childLevelEnabled.Click += new System.EventHandler(this.ConfirmPasteDialog);
      //
      // chỉnhSửaToolStripMenuItem
      //
      this.addButtonEnabled.Image = GetLibraryResourceB();
      this.addButtonEnabled.Name = "chỉnhSửaToolStripMenuItem";
      this.addButtonEnabled.Size = new System.Drawing.Size(157, 22);
      this.addButtonEnabled.Text = "Chỉnh sửa";
      this.addButtonEnabled.Click += new System.EventHandler(this.EditSelectedClick);
      //
      // sửaThiếtKếXmlToolStripMenuItem
      //
      this.clipboardData.Name = "sửaThiếtKếXmlToolStripMenuItem";
      this.clipboardData.Size = new System.Drawing.Size(157, 22);
      this.clipboardData.Text = "Sửa thiết kế xml";
      this.clipboardData.Click += new System.EventHandler(this.OnTreeNodeAction);
      //
      // copyToolStripMenuItem
      //
      this.selectedRow.Enabled = false;
      this.selectedRow.Image = GetCopyImage();
      this.selectedRow.Name = "copyToolStripMenuItem";
      this.selectedRow.Size = new System.Drawing.Size(157, 22);
      this.selectedRow.Text = "Sao chép";
      this.selectedRow.Click += new System.EventHandler(this.StoreSelectedName);
      //
      // dánToolStripMenuItem
      //
      this.hasPagesEnabled.Enabled = false;
      this.hasPagesEnabled.Image = GetLibraryResourceC();
      this.hasPagesEnabled.Name = "dánToolStripMenuItem";
      this.hasPagesEnabled.Size = new System.Drawing.Size(157, 22);
      this.hasPagesEnabled.Text = "Dán";
      this.hasPagesEnabled.Click += new System.EventHandler(this.PasteTableData);
      //
      // xóaToolStripMenuItem
      //
      this.editButtonEnabled.Image = GetLibraryResourceD();
      this.editButtonEnabled.Name = "xóaToolStripMenuItem";
      this.editButtonEnabled.Size = new System.Drawing.Size(157, 22);
      this.editButtonEnabled.Text = "Xóa";
      this.editButtonEnabled.Click += new System.EventHandler(this.DeleteTableClick);
      //
      // toolStripSeparator1
      //
      this.treeNodes.Name = "toolStripSeparator1";
      this.treeNodes.Size = new System.Drawing.Size(154, 6);
      //
      // refreshToolStripMenuItem
      //
      this.menuState.Image = GetRefreshImage();
      this.menuState.Name = "refreshToolStripMenuItem";
      this.menuState.Size = new System.Drawing.Size(157, 22);
      this.menuState.Text = "Refresh";
      // Refresh reuses the idle handler, so a manual refresh runs the same work as idle-time
      // processing.
      this.menuState.Click += new System.EventHandler(this.OnIdleHandler);
            //
            // kryptonPanel1
            //
      this.errorDetails.Controls.Add(this.pageCollection);
      this.errorDetails.Controls.Add(this.userSettings);
      this.errorDetails.Controls.Add(this.treeView);
      this.errorDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.errorDetails.Location = new System.Drawing.Point(0, 0);
      this.errorDetails.Name = "kryptonPanel1";
      this.errorDetails.Size = new System.Drawing.Size(620, 416);
      this.errorDetails.TabIndex = 10;
            //
            // collapsibleSplitter1
            //
      this.userSettings.AnimationDelay = 20;
      this.userSettings.AnimationStep = 20;
      this.userSettings.BackColor = GetTransparentColor();
      this.userSettings.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
      // The splitter collapses and restores the tree view. ExpandParentForm false keeps the form
      // size fixed when the tree hides.
      this.userSettings.ControlToHide = this.treeView;
      this.userSettings.ExpandParentForm = false;
      this.userSettings.Location = new System.Drawing.Point(162, 0);
      this.userSettings.Name = "collapsibleSplitter1";
      this.userSettings.TabIndex = 9;
      this.userSettings.TabStop = false;
      // With animations off, the delay and step of 20 have no visible effect; they only matter if
      // UseAnimations is turned on.
      this.userSettings.UseAnimations = false;
      this.userSettings.VisualStyle = ElleTix.Sys.Framework.VisualStyles.DoubleDots;
            //
            // SystemDesigner
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(620, 416);
      this.Controls.Add(this.errorDetails);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "SystemDesigner";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "CÔNG CỤ NHÀ PHÁT TRIỂN";
      // Maximized overrides the 620 by 416 client size at show time; CenterScreen only applies
      // once the window is restored.
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      ((System.ComponentModel.ISupportInitialize)(this.pageCollection)).EndInit();
      this.pageCollection.ResumeLayout(false);
      this.deleteMenuItem.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.errorDetails)).EndInit();
      this.errorDetails.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    }
}
