using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ElleTix.Sys;
using ElleTix.Sys.Framework;

namespace DesignTree;
internal partial class DesignTreeForm : ElleTix.Sys.No1Form
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(DesignTreeForm));
		TreeNode treeNode = new TreeNode("Truy vấn", 0, 0);
		TreeNode treeNode2 = new TreeNode("Table", 1, 1);
		TreeNode treeNode3 = new TreeNode("Form", 2, 2);
		TreeNode treeNode4 = new TreeNode("Menu & Toolbar", 3, 3);
		TreeNode treeNode5 = new TreeNode("Quyền", 11, 11);
		TreeNode treeNode6 = new TreeNode("Cấu hình", 12, 12);
		TreeNode treeNode7 = new TreeNode("Báo cáo", 13, 13);
		TreeNode treeNode8 = new TreeNode("Định dạng", 14, 14);
		TreeNode treeNode9 = new TreeNode("Phân tích", 15, 15);
		TreeNode treeNode10 = new TreeNode("Code", 16, 16);
		TreeNode treeNode11 = new TreeNode("Sinh dữ liệu", 17, 17);
		TreeNode treeNode12 = new TreeNode("Kiểm tra hệ thống", 18, 18);
		TreeNode treeNode13 = new TreeNode("Kiểm tra dữ liệu", 19, 19);
		TreeNode treeNode14 = new TreeNode("Đồng bộ", 20, 20);
		messageQueue = new ImageList(components);
		activeNode = new TreeView();
		cursorPosition = new KryptonNavigator();
		keyboardState = new ContextMenuStrip(components);
		expandItem = new ToolStripMenuItem();
		imageList = new ToolStripMenuItem();
		menuStrip = new ToolStripMenuItem();
		statusLabel = new ToolStripMenuItem();
		themeContext = new ToolStripMenuItem();
		collapseItem = new ToolStripMenuItem();
		clipboardData = new ToolStripMenuItem();
		editItem = new ToolStripMenuItem();
		designItem = new ToolStripMenuItem();
		exportItem = new ToolStripMenuItem();
		deleteItem = new ToolStripMenuItem();
		brushCache = new ToolStripSeparator();
		timerService = new ToolStripMenuItem();
		dataBinder = new KryptonPanel();
		eventRouter = new CollapsibleSplitter();
		BeginInitObject(cursorPosition);
		SuspendControlLayout(cursorPosition);
		SuspendControlLayout(keyboardState);
		BeginInitObject(dataBinder);
		SuspendControlLayout(dataBinder);
		SuspendControlLayoutSecond(this);
		SetImageStream(messageQueue, (ImageListStreamer)GetResourceObject(resources, "img16.ImageStream"));
		SetTransparentColor(messageQueue, GetTransparentColor());
		SetImageKeyName(GetImages(messageQueue), 0, "stock_data-new-sql-query.png");
		SetImageKeyName(GetImages(messageQueue), 1, "table.png");
		SetImageKeyName(GetImages(messageQueue), 2, "application_form_edit.png");
		SetImageKeyName(GetImages(messageQueue), 3, "menu_item.png");
		SetImageKeyName(GetImages(messageQueue), 4, "function.png");
		SetImageKeyName(GetImages(messageQueue), 5, "const.png");
		SetImageKeyName(GetImages(messageQueue), 6, "class.png");
		SetImageKeyName(GetImages(messageQueue), 7, "stock_view-fields-16.png");
		SetImageKeyName(GetImages(messageQueue), 8, "application_view_detail.png");
		SetImageKeyName(GetImages(messageQueue), 9, "view_bottom.png");
		SetImageKeyName(GetImages(messageQueue), 10, "stock_form-activation-order-16.png");
		SetImageKeyName(GetImages(messageQueue), 11, "internt_web_technology-13-16.png");
		SetImageKeyName(GetImages(messageQueue), 12, "config.png");
		SetImageKeyName(GetImages(messageQueue), 13, "report--pencil.png");
		SetImageKeyName(GetImages(messageQueue), 14, "stock_page-total-number-16.png");
		SetImageKeyName(GetImages(messageQueue), 15, "chart_icon.png");
		SetImageKeyName(GetImages(messageQueue), 16, "CSharp.png");
		SetImageKeyName(GetImages(messageQueue), 17, "database_green.png");
		SetImageKeyName(GetImages(messageQueue), 18, "Accept.png");
		SetImageKeyName(GetImages(messageQueue), 19, "document_valid.png");
		SetImageKeyName(GetImages(messageQueue), 20, "sync.png");
		SetDock(activeNode, DockStyle.Left);
		SetTreeViewImageIndex(activeNode, 0);
		SetTreeViewImageList(activeNode, messageQueue);
		SetTreeViewItemHeight(activeNode, 20);
		SetLocation(activeNode, new System.Drawing.Point(0, 0));
		SetControlName(activeNode, "tvMain");
		SetNodeImageIndex(treeNode, 0);
		SetNodeName(treeNode, "SQLQuery");
		SetNodeSelectedImageIndex(treeNode, 0);
		SetNodeText(treeNode, "Truy vấn");
		SetNodeImageIndex(treeNode2, 1);
		SetNodeName(treeNode2, "Table");
		SetNodeSelectedImageIndex(treeNode2, 1);
		SetNodeText(treeNode2, "Table");
		SetNodeImageIndex(treeNode3, 2);
		SetNodeName(treeNode3, "Form");
		SetNodeSelectedImageIndex(treeNode3, 2);
		SetNodeText(treeNode3, "Form");
		SetNodeImageIndex(treeNode4, 3);
		SetNodeName(treeNode4, "Menu");
		SetNodeSelectedImageIndex(treeNode4, 3);
		SetNodeText(treeNode4, "Menu & Toolbar");
		SetNodeImageIndex(treeNode5, 11);
		SetNodeName(treeNode5, "Role");
		SetNodeSelectedImageIndex(treeNode5, 11);
		SetNodeText(treeNode5, "Quyền");
		SetNodeImageIndex(treeNode6, 12);
		SetNodeName(treeNode6, "Config");
		SetNodeSelectedImageIndex(treeNode6, 12);
		SetNodeText(treeNode6, "Cấu hình");
		SetNodeImageIndex(treeNode7, 13);
		SetNodeName(treeNode7, "Report");
		SetNodeSelectedImageIndex(treeNode7, 13);
		SetNodeText(treeNode7, "Báo cáo");
		SetNodeImageIndex(treeNode8, 14);
		SetNodeName(treeNode8, "Format");
		SetNodeSelectedImageIndex(treeNode8, 14);
		SetNodeText(treeNode8, "Định dạng");
		SetNodeImageIndex(treeNode9, 15);
		SetNodeName(treeNode9, "Analysis");
		SetNodeSelectedImageIndex(treeNode9, 15);
		SetNodeText(treeNode9, "Phân tích");
		SetNodeImageIndex(treeNode10, 16);
		SetNodeName(treeNode10, "SharedCode");
		SetNodeSelectedImageIndex(treeNode10, 16);
		SetNodeText(treeNode10, "Code");
		SetNodeImageIndex(treeNode11, 17);
		SetNodeName(treeNode11, "GenData");
		SetNodeSelectedImageIndex(treeNode11, 17);
		SetNodeText(treeNode11, "Sinh dữ liệu");
		SetNodeImageIndex(treeNode12, 18);
		SetNodeName(treeNode12, "SystemTest");
		SetNodeSelectedImageIndex(treeNode12, 18);
		SetNodeText(treeNode12, "Kiểm tra hệ thống");
		SetNodeImageIndex(treeNode13, 19);
		SetNodeName(treeNode13, "Verify");
		SetNodeSelectedImageIndex(treeNode13, 19);
		SetNodeText(treeNode13, "Kiểm tra dữ liệu");
		SetNodeImageIndex(treeNode14, 20);
		SetNodeName(treeNode14, "Sync");
		SetNodeSelectedImageIndex(treeNode14, 20);
		SetNodeText(treeNode14, "Đồng bộ");
		AddTreeNodeRange(GetTreeNodes(activeNode), new TreeNode[14]
		{
			treeNode,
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
			treeNode14
		});
		SetTreeViewSelectedImageIndex(activeNode, 0);
		SetSize(activeNode, new System.Drawing.Size(162, 416));
		SetTabIndex(activeNode, 7);
		AddNodeDoubleClickHandler(activeNode, new TreeNodeMouseClickEventHandler(OnTreeNodeClick));
		AddMouseUpHandler(activeNode, new MouseEventHandler(OnTreeMouseDown));
		SetButtonDisplayLogic(GetNavigatorButton(cursorPosition), ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None);
		SetDock(cursorPosition, DockStyle.Fill);
		SetLocation(cursorPosition, new System.Drawing.Point(170, 0));
		SetNavigatorName(cursorPosition, "tabMain");
		SetSize(cursorPosition, new System.Drawing.Size(450, 416));
		SetTabIndex(cursorPosition, 8);
		SetControlText(cursorPosition, "kryptonNavigator1");
		((KryptonNavigator)cursorPosition).CloseAction += new EventHandler<CloseActionEventArgs>(OnPageClosing);
		SetFont(keyboardState, new System.Drawing.Font("Segoe UI", 9f));
		AddToolStripItemRange(GetToolStripItems(keyboardState), new ToolStripItem[9]
		{
			expandItem,
			collapseItem,
			clipboardData,
			editItem,
			designItem,
			exportItem,
			deleteItem,
			brushCache,
			timerService
		});
		SetControlName(keyboardState, "mnuContext");
		SetSize(keyboardState, new System.Drawing.Size(158, 208));
		AddOpeningHandler(keyboardState, new CancelEventHandler(OnContextMenuOpening));
		AddToolStripItemRange(GetDropDownItems(expandItem), new ToolStripItem[4]
		{
			imageList,
			menuStrip,
			statusLabel,
			themeContext
		});
		SetToolStripItemName(expandItem, "thêmMớiToolStripMenuItem");
		SetToolStripItemSize(expandItem, new System.Drawing.Size(157, 22));
		SetToolStripItemText(expandItem, "Thêm mới");
		SetToolStripItemName(imageList, "đốiTượngDạngCâyToolStripMenuItem");
		SetToolStripItemSize(imageList, new System.Drawing.Size(171, 22));
		SetToolStripItemText(imageList, "Bảng dạng cây");
		AddClickHandler(imageList, new EventHandler(OnTreeMenuClick));
		SetToolStripItemName(menuStrip, "đốiTượngDạngTừĐiểnToolStripMenuItem");
		SetToolStripItemSize(menuStrip, new System.Drawing.Size(171, 22));
		SetToolStripItemText(menuStrip, "Bảng dạng từ điển");
		AddClickHandler(menuStrip, new EventHandler(OnGridMenuClick));
		SetToolStripItemName(statusLabel, "giaoDịchToolStripMenuItem");
		SetToolStripItemSize(statusLabel, new System.Drawing.Size(171, 22));
		SetToolStripItemText(statusLabel, "Bảng giao dịch");
		AddClickHandler(statusLabel, new EventHandler(OnMasterMenuClick));
		SetToolStripItemName(themeContext, "bảngChiTiếtToolStripMenuItem");
		SetToolStripItemSize(themeContext, new System.Drawing.Size(171, 22));
		SetToolStripItemText(themeContext, "Bảng chi tiết");
		AddClickHandler(themeContext, new EventHandler(ShowDetailTable));
		SetToolStripItemImage(collapseItem, GetFirstResource());
		SetToolStripItemName(collapseItem, "thêmMớiToolStripMenuItem1");
		SetToolStripItemSize(collapseItem, new System.Drawing.Size(157, 22));
		SetToolStripItemText(collapseItem, "Thêm mới");
		AddClickHandler(collapseItem, new EventHandler(CreateNewItem));
		SetToolStripItemImage(clipboardData, GetSecondResource());
		SetToolStripItemName(clipboardData, "chỉnhSửaToolStripMenuItem");
		SetToolStripItemSize(clipboardData, new System.Drawing.Size(157, 22));
		SetToolStripItemText(clipboardData, "Chỉnh sửa");
		AddClickHandler(clipboardData, new EventHandler(UpdateMenuState));
		SetToolStripItemName(editItem, "sửaThiếtKếXmlToolStripMenuItem");
		SetToolStripItemSize(editItem, new System.Drawing.Size(157, 22));
		SetToolStripItemText(editItem, "Sửa thiết kế xml");
		AddClickHandler(editItem, new EventHandler(HandleNodeSelected));
		SetToolStripItemEnabled(designItem, false);
		SetToolStripItemImage(designItem, GetCopyImage());
		SetToolStripItemName(designItem, "copyToolStripMenuItem");
		SetToolStripItemSize(designItem, new System.Drawing.Size(157, 22));
		SetToolStripItemText(designItem, "Sao chép");
		AddClickHandler(designItem, new EventHandler(CopyNodeData));
		SetToolStripItemEnabled(exportItem, false);
		SetToolStripItemImage(exportItem, GetThirdResource());
		SetToolStripItemName(exportItem, "dánToolStripMenuItem");
		SetToolStripItemSize(exportItem, new System.Drawing.Size(157, 22));
		SetToolStripItemText(exportItem, "Dán");
		AddClickHandler(exportItem, new EventHandler(PasteDataFromClipboard));
		SetToolStripItemImage(deleteItem, GetFourthResource());
		SetToolStripItemName(deleteItem, "xóaToolStripMenuItem");
		SetToolStripItemSize(deleteItem, new System.Drawing.Size(157, 22));
		SetToolStripItemText(deleteItem, "Xóa");
		AddClickHandler(deleteItem, new EventHandler(OnDeleteClick));
		SetToolStripItemName(brushCache, "toolStripSeparator1");
		SetToolStripItemSize(brushCache, new System.Drawing.Size(154, 6));
		SetToolStripItemImage(timerService, GetRefreshImage());
		SetToolStripItemName(timerService, "refreshToolStripMenuItem");
		SetToolStripItemSize(timerService, new System.Drawing.Size(157, 22));
		SetToolStripItemText(timerService, "Refresh");
		AddClickHandler(timerService, new EventHandler(HandleNoOp));
		AddControl(GetControls(dataBinder), cursorPosition);
		AddControl(GetControls(dataBinder), eventRouter);
		AddControl(GetControls(dataBinder), activeNode);
		SetDock(dataBinder, DockStyle.Fill);
		SetLocation(dataBinder, new System.Drawing.Point(0, 0));
		SetControlName(dataBinder, "kryptonPanel1");
		SetSize(dataBinder, new System.Drawing.Size(620, 416));
		SetTabIndex(dataBinder, 10);
		SetAnimationDelay(eventRouter, 20);
		SetAnimationStep(eventRouter, 20);
		SetBackColor(eventRouter, GetTransparentColor());
		SetBorderStyle3D(eventRouter, Border3DStyle.Flat);
		SetControlToHide(eventRouter, activeNode);
		SetExpandParentForm(eventRouter, false);
		SetLocation(eventRouter, new System.Drawing.Point(162, 0));
		SetControlName(eventRouter, "collapsibleSplitter1");
		SetTabIndex(eventRouter, 9);
		SetTabStop(eventRouter, false);
		SetUseAnimations(eventRouter, false);
		SetVisualStyle(eventRouter, ElleTix.Sys.Framework.VisualStyles.DoubleDots);
		SetAutoScaleDimensions(this, new System.Drawing.SizeF(6f, 13f));
		SetAutoScaleMode(this, AutoScaleMode.Font);
		SetClientSize(this, new System.Drawing.Size(620, 416));
		AddControl(GetFormControls(this), dataBinder);
		SetIcon(this, (System.Drawing.Icon)GetResourceObject(resources, "$this.Icon"));
		SetControlIdentifier(this, "SystemDesigner");
		SetStartPosition(this, FormStartPosition.CenterScreen);
		SetControlText(this, "CÔNG CỤ NHÀ PHÁT TRIỂN");
		SetWindowState(this, FormWindowState.Maximized);
		EndInitObject(cursorPosition);
		ResumeControlLayout(cursorPosition, false);
		ResumeControlLayout(keyboardState, false);
		EndInitObject(dataBinder);
		ResumeControlLayout(dataBinder, false);
		ResumeControlLayoutSecond(this, false);
	}
}
