using System;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Utils;
using ElleTix.Db;
using DbMapping;

namespace ElleTix.Sys.GUI
{
    public partial class UserMg : No1Form
    {
        /// <summary>
        /// Builds the layout; the rights tabs start hidden until a group is selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            No1GridColumn no1GridColumn1 = new No1GridColumn();
            TreeNode treeNode1 = new TreeNode("Tất cả");
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserMg));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.kryptonPanel1 = new KryptonPanel();
            this.kryptonSplitContainer1 = new KryptonSplitContainer();
            this.kryptonSplitContainer2 = new KryptonSplitContainer();
            this.tvGroup = new No1TreeTable();
            this.toolStrip1 = new ToolStrip();
            this.tsbThemNhom = new ToolStripButton();
            this.tsbSua = new ToolStripButton();
            this.tsbXoa = new ToolStripButton();
            this.grUser = new No1DataGrid();
            this.toolStrip2 = new ToolStrip();
            this.tsbThemTaiKhoan = new ToolStripButton();
            this.tsbSuaTaiKhoan = new ToolStripButton();
            this.tsbXoaTaiKhoan = new ToolStripButton();
            this.tabQuyen = new KryptonNavigator();
            this.kryptonPage1 = new KryptonPage();
            this.kryptonSplitContainer3 = new KryptonSplitContainer();
            this.tvQuyen = new TreeView();
            this.img = new ImageList(this.components);
            this.grQuyen = new MiscDataGridView();
            this.colQuyen = new DataGridViewTextBoxColumn();
            this.colKhoa = new DataGridViewCheckBoxColumn();
            this.colXem = new DataGridViewCheckBoxColumn();
            this.colThem = new DataGridViewCheckBoxColumn();
            this.colSua = new DataGridViewCheckBoxColumn();
            this.colXoa = new DataGridViewCheckBoxColumn();
            this.colTatCa = new DataGridViewCheckBoxColumn();
            this.toolStrip3 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.txtLoc = new ToolStripTextBox();
            this.tsbChoPhepTatCa = new ToolStripButton();
            this.tsbKhoaTatCa = new ToolStripButton();
            this.kryptonPage2 = new KryptonPage();
            this.kryptonSplitContainer4 = new KryptonSplitContainer();
            this.tvBaoCao = new No1TreeTable();
            this.grBaoCao = new MiscDataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.colKhoaBaoCao = new DataGridViewCheckBoxColumn();
            this.colXemBaoCao = new DataGridViewCheckBoxColumn();
            this.toolStrip4 = new ToolStrip();
            this.toolStripLabel2 = new ToolStripLabel();
            this.txtLocBaoCao = new ToolStripTextBox();
            this.tsbChoPhepTatCaBaoCao = new ToolStripButton();
            this.tsbXoaTatCaBaoCao = new ToolStripButton();
            this.lblStatus = new Label();
            this.label2 = new Label();
            this.btnCancel = new Button();
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            BeginInitialization(this.kryptonPanel1);
            SuspendControlLayout(this.kryptonPanel1);
            BeginInitialization(this.kryptonSplitContainer1);
            BeginInitialization(GetSplitPanel1(this.kryptonSplitContainer1));
            SuspendControlLayout(GetSplitPanel1(this.kryptonSplitContainer1));
            BeginInitialization(GetSplitPanel2(this.kryptonSplitContainer1));
            SuspendControlLayout(GetSplitPanel2(this.kryptonSplitContainer1));
            SuspendControlLayout(this.kryptonSplitContainer1);
            BeginInitialization(this.kryptonSplitContainer2);
            BeginInitialization(GetSplitPanel1(this.kryptonSplitContainer2));
            SuspendControlLayout(GetSplitPanel1(this.kryptonSplitContainer2));
            BeginInitialization(GetSplitPanel2(this.kryptonSplitContainer2));
            SuspendControlLayout(GetSplitPanel2(this.kryptonSplitContainer2));
            SuspendControlLayout(this.kryptonSplitContainer2);
            BeginInitialization(this.tvGroup);
            SuspendControlLayout(this.toolStrip1);
            BeginInitialization(this.grUser);
            SuspendControlLayout(this.toolStrip2);
            BeginInitialization(this.tabQuyen);
            SuspendControlLayout(this.tabQuyen);
            BeginInitialization(this.kryptonPage1);
            SuspendControlLayout(this.kryptonPage1);
            BeginInitialization(this.kryptonSplitContainer3);
            BeginInitialization(GetSplitPanel1(this.kryptonSplitContainer3));
            SuspendControlLayout(GetSplitPanel1(this.kryptonSplitContainer3));
            BeginInitialization(GetSplitPanel2(this.kryptonSplitContainer3));
            SuspendControlLayout(GetSplitPanel2(this.kryptonSplitContainer3));
            SuspendControlLayout(this.kryptonSplitContainer3);
            BeginInitialization(this.grQuyen);
            SuspendControlLayout(this.toolStrip3);
            BeginInitialization(this.kryptonPage2);
            SuspendControlLayout(this.kryptonPage2);
            BeginInitialization(this.kryptonSplitContainer4);
            BeginInitialization(GetSplitPanel1(this.kryptonSplitContainer4));
            SuspendControlLayout(GetSplitPanel1(this.kryptonSplitContainer4));
            BeginInitialization(GetSplitPanel2(this.kryptonSplitContainer4));
            SuspendControlLayout(GetSplitPanel2(this.kryptonSplitContainer4));
            SuspendControlLayout(this.kryptonSplitContainer4);
            BeginInitialization(this.tvBaoCao);
            BeginInitialization(this.grBaoCao);
            SuspendControlLayout(this.toolStrip4);
            SuspendControlLayout(this.panel1);
            BeginInitialization(this.pictureBox1);
            SuspendLayoutForControl(this);
            // 
            // kryptonPanel1
            // 
            AddChildControl(GetChildControls(this.kryptonPanel1), this.kryptonSplitContainer1);
            AddChildControl(GetChildControls(this.kryptonPanel1), this.label2);
            AddChildControl(GetChildControls(this.kryptonPanel1), this.btnCancel);
            AddChildControl(GetChildControls(this.kryptonPanel1), this.panel1);
            SetControlDock(this.kryptonPanel1, DockStyle.Fill);
            SetControlLocation(this.kryptonPanel1, new Point(0, 0));
            SetControlName2(this.kryptonPanel1, "kryptonPanel1");
            SetControlSize(this.kryptonPanel1, new Size(903, 448));
            SetControlTabIndex(this.kryptonPanel1, 0);
            // 
            // kryptonSplitContainer1
            // 
            SetControlCursor(this.kryptonSplitContainer1, GetDefaultCursor());
            SetControlLocation(this.kryptonSplitContainer1, new Point(5, 44));
            SetSplitContainerName(this.kryptonSplitContainer1, "kryptonSplitContainer1");
            AddChildControl(GetChildControls(GetSplitPanel1(this.kryptonSplitContainer1)), this.kryptonSplitContainer2);
            AddChildControl(GetChildControls(GetSplitPanel2(this.kryptonSplitContainer1)), this.tabQuyen);
            AddChildControl(GetChildControls(GetSplitPanel2(this.kryptonSplitContainer1)), this.lblStatus);
            SetControlSize(this.kryptonSplitContainer1, new Size(886, 366));
            SetSplitterDistance(this.kryptonSplitContainer1, 216);
            SetControlTabIndex(this.kryptonSplitContainer1, 13);
            // 
            // kryptonSplitContainer2
            // 
            SetControlCursor(this.kryptonSplitContainer2, GetDefaultCursor());
            SetControlDock(this.kryptonSplitContainer2, DockStyle.Fill);
            SetControlLocation(this.kryptonSplitContainer2, new Point(0, 0));
            SetSplitContainerName(this.kryptonSplitContainer2, "kryptonSplitContainer2");
            SetSplitOrientation(this.kryptonSplitContainer2, Orientation.Horizontal);
            AddChildControl(GetChildControls(GetSplitPanel1(this.kryptonSplitContainer2)), this.tvGroup);
            AddChildControl(GetChildControls(GetSplitPanel1(this.kryptonSplitContainer2)), this.toolStrip1);
            AddChildControl(GetChildControls(GetSplitPanel2(this.kryptonSplitContainer2)), this.grUser);
            AddChildControl(GetChildControls(GetSplitPanel2(this.kryptonSplitContainer2)), this.toolStrip2);
            SetControlSize(this.kryptonSplitContainer2, new Size(216, 366));
            SetSplitterDistance(this.kryptonSplitContainer2, 159);
            SetControlTabIndex(this.kryptonSplitContainer2, 0);
            // 
            // tvGroup
            // 
            SetTreeAutoLoad(this.tvGroup, true);
            SetControlDock(this.tvGroup, DockStyle.Fill);
            SetControlLocation(this.tvGroup, new Point(0, 25));
            SetControlName2(this.tvGroup, "tvGroup");
            SetTreeReadOnly(this.tvGroup, false);
            SetControlSize(this.tvGroup, new Size(216, 134));
            SetControlTabIndex(this.tvGroup, 1);
            SetTreeTable(this.tvGroup, DbMapping.Tables.SUSERGROUP);
            SubscribeTreeDeleted(this.tvGroup, new No1TreeTable.OnDeletedHandler(this.tvGroup_OnDeleted));
            SubscribeTreeFocusedNodeChanged(this.tvGroup, new No1TreeTable.OnFocusedNodeChangedHandler(this.tvGroup_FocusedNodeChanged));
            SubscribeTreeCustomNode(this.tvGroup, new No1TreeTable.OnCustomNodeHandler(this.tvGroup_OnCustomNode));
            // 
            // toolStrip1
            // 
            SetControlFont(this.toolStrip1, new Font("Segoe UI", 9f));
            AddToolStripItems(GetToolStripItems(this.toolStrip1), new ToolStripItem[] {
                this.tsbThemNhom,
                this.tsbSua,
                this.tsbXoa});
            SetControlLocation(this.toolStrip1, new Point(0, 0));
            SetControlName2(this.toolStrip1, "toolStrip1");
            SetControlSize(this.toolStrip1, new Size(216, 25));
            SetControlTabIndex(this.toolStrip1, 0);
            SetControlText(this.toolStrip1, "toolStrip1");
            // 
            // tsbThemNhom
            // 
            SetToolStripItemImage(this.tsbThemNhom, GetResourceImage());
            SetToolStripItemTransparentColor(this.tsbThemNhom, GetMagentaColor());
            SetToolStripItemName(this.tsbThemNhom, "tsbThemNhom");
            SetToolStripItemSize(this.tsbThemNhom, new Size(93, 22));
            SetToolStripItemText(this.tsbThemNhom, "Thêm nhóm");
            BindToolStripItemClick(this.tsbThemNhom, new EventHandler(this.tsbThemNhom_Click));
            // 
            // tsbSua
            // 
            SetToolStripItemEnabled(this.tsbSua, false);
            SetToolStripItemImage(this.tsbSua, GetDefaultResource());
            SetToolStripItemTransparentColor(this.tsbSua, GetMagentaColor());
            SetToolStripItemName(this.tsbSua, "tsbSua");
            SetToolStripItemSize(this.tsbSua, new Size(46, 22));
            SetToolStripItemText(this.tsbSua, "Sửa");
            BindToolStripItemClick(this.tsbSua, new EventHandler(this.tsbSua_Click));
            // 
            // tsbXoa
            // 
            SetToolStripItemEnabled(this.tsbXoa, false);
            SetToolStripItemImage(this.tsbXoa, GetAlternateResource());
            SetToolStripItemTransparentColor(this.tsbXoa, GetMagentaColor());
            SetToolStripItemName(this.tsbXoa, "tsbXoa");
            SetToolStripItemSize(this.tsbXoa, new Size(47, 22));
            SetToolStripItemText(this.tsbXoa, "Xóa");
            BindToolStripItemClick(this.tsbXoa, new EventHandler(this.tsbXoa_Click));
            // 
            // grUser
            // 
            SetAddButton(this.grUser, null);
            SetAllowAdding(this.grUser, true);
            SetAllowDeleting(this.grUser, true);
            SetColumnCaption(no1GridColumn1, "Tài khoản");
            SetColumnDataField(no1GridColumn1, DbMapping.SUSERInfo.USERNAME);
            SetColumnValue(no1GridColumn1, null);
            this.grUser.Columns.Add(no1GridColumn1);
            SetDeleteButton(this.grUser, null);
            SetControlDock(this.grUser, DockStyle.Fill);
            SetEditButton(this.grUser, null);
            SetGuid(this.grUser, "f4f4b58e-c437-4015-9957-b77390369fa0");
            SetControlLocation(this.grUser, new Point(0, 25));
            SetControlName2(this.grUser, "grUser");
            SetPrintButton(this.grUser, null);
            SetRealDelete(this.grUser, true);
            SetRefreshButton(this.grUser, null);
            SetDataGridFunctionId(this.grUser, "");
            SetControlSize(this.grUser, new Size(216, 177));
            SetControlTabIndex(this.grUser, 2);
            SetTable(this.grUser, DbMapping.Tables.SUSER);
            BindCustomLoadData(this.grUser, new CustomLoadDataHandler(this.grUser_CustomLoadData));
            BindFocusedRowChanged(this.grUser, new No1DataGrid.OnFocusedRowChangedHandler(this.grUser_OnFocusedRowChanged));
            BindAfterCreatedEditForm(this.grUser, new No1DataGrid.AfterCreatedFormHandler(this.grUser_AfterCreatedForm));
            // 
            // toolStrip2
            // 
            SetControlFont(this.toolStrip2, new Font("Segoe UI", 9f));
            AddToolStripItems(GetToolStripItems(this.toolStrip2), new ToolStripItem[] {
                this.tsbThemTaiKhoan,
                this.tsbSuaTaiKhoan,
                this.tsbXoaTaiKhoan});
            SetControlLocation(this.toolStrip2, new Point(0, 0));
            SetControlName2(this.toolStrip2, "toolStrip2");
            SetControlSize(this.toolStrip2, new Size(216, 25));
            SetControlTabIndex(this.toolStrip2, 1);
            SetControlText(this.toolStrip2, "toolStrip2");
            // 
            // tsbThemTaiKhoan
            // 
            SetToolStripItemImage(this.tsbThemTaiKhoan, GetResourceImage());
            SetToolStripItemTransparentColor(this.tsbThemTaiKhoan, GetMagentaColor());
            SetToolStripItemName(this.tsbThemTaiKhoan, "tsbThemTaiKhoan");
            SetToolStripItemSize(this.tsbThemTaiKhoan, new Size(110, 22));
            SetToolStripItemText(this.tsbThemTaiKhoan, "Thêm tài khoản");
            SetToolStripItemToolTipText(this.tsbThemTaiKhoan, "Thêm tài khoản");
            BindToolStripItemClick(this.tsbThemTaiKhoan, new EventHandler(this.tsbThemTaiKhoan_Click));
            // 
            // tsbSuaTaiKhoan
            // 
            SetToolStripItemEnabled(this.tsbSuaTaiKhoan, false);
            SetToolStripItemImage(this.tsbSuaTaiKhoan, GetDefaultResource());
            SetToolStripItemTransparentColor(this.tsbSuaTaiKhoan, GetMagentaColor());
            SetToolStripItemName(this.tsbSuaTaiKhoan, "tsbSuaTaiKhoan");
            SetToolStripItemSize(this.tsbSuaTaiKhoan, new Size(46, 22));
            SetToolStripItemText(this.tsbSuaTaiKhoan, "Sửa");
            BindToolStripItemClick(this.tsbSuaTaiKhoan, new EventHandler(this.tsbSuaTaiKhoan_Click));
            // 
            // tsbXoaTaiKhoan
            // 
            SetToolStripItemEnabled(this.tsbXoaTaiKhoan, false);
            SetToolStripItemImage(this.tsbXoaTaiKhoan, GetAlternateResource());
            SetToolStripItemTransparentColor(this.tsbXoaTaiKhoan, GetMagentaColor());
            SetToolStripItemName(this.tsbXoaTaiKhoan, "tsbXoaTaiKhoan");
            SetToolStripItemSize(this.tsbXoaTaiKhoan, new Size(47, 22));
            SetToolStripItemText(this.tsbXoaTaiKhoan, "Xóa");
            BindToolStripItemClick(this.tsbXoaTaiKhoan, new EventHandler(this.tsbXoaTaiKhoan_Click));
            // 
            // tabQuyen
            // 
            SetNavigatorButtonDisplayLogic(GetNavigatorButton(this.tabQuyen), ButtonDisplayLogic.None);
            SetNavigatorCloseButtonDisplay(GetNavigatorButton(this.tabQuyen), ButtonDisplay.Hide);
            SetControlDock(this.tabQuyen, DockStyle.Fill);
            SetControlLocation(this.tabQuyen, new Point(0, 0));
            SetNavigatorName(this.tabQuyen, "tabQuyen");
            AddNavigatorPages(GetNavigatorPages(this.tabQuyen), new KryptonPage[] {
                this.kryptonPage1,
                this.kryptonPage2});
            SetNavigatorSelectedIndex(this.tabQuyen, 0);
            SetControlSize(this.tabQuyen, new Size(665, 366));
            SetControlTabIndex(this.tabQuyen, 0);
            SetControlText(this.tabQuyen, "kryptonNavigator1");
            SetControlVisible(this.tabQuyen, false);
            // 
            // kryptonPage1
            // 
            SetPageAutoHiddenSlideSize(this.kryptonPage1, new Size(200, 200));
            AddChildControl(GetChildControls(this.kryptonPage1), this.kryptonSplitContainer3);
            SetPageFlags(this.kryptonPage1, 65534);
            SetPageLastVisibleSet(this.kryptonPage1, true);
            SetControlMinimumSize(this.kryptonPage1, new Size(50, 50));
            SetControlName2(this.kryptonPage1, "kryptonPage1");
            SetPageSize(this.kryptonPage1, new Size(663, 339));
            SetControlText(this.kryptonPage1, "Quyền sử dụng");
            SetPageToolTipTitle(this.kryptonPage1, "Page ToolTip");
            SetPageUniqueName(this.kryptonPage1, "22BC484CD22E47E30780D05D608EBB78");
            // 
            // kryptonSplitContainer3
            // 
            SetControlCursor(this.kryptonSplitContainer3, GetDefaultCursor());
            SetControlDock(this.kryptonSplitContainer3, DockStyle.Fill);
            SetControlLocation(this.kryptonSplitContainer3, new Point(0, 0));
            SetSplitContainerName(this.kryptonSplitContainer3, "kryptonSplitContainer3");
            AddChildControl(GetChildControls(GetSplitPanel1(this.kryptonSplitContainer3)), this.tvQuyen);
            AddChildControl(GetChildControls(GetSplitPanel2(this.kryptonSplitContainer3)), this.grQuyen);
            AddChildControl(GetChildControls(GetSplitPanel2(this.kryptonSplitContainer3)), this.toolStrip3);
            SetControlSize(this.kryptonSplitContainer3, new Size(663, 339));
            SetSplitterDistance(this.kryptonSplitContainer3, 175);
            SetControlTabIndex(this.kryptonSplitContainer3, 0);
            // 
            // tvQuyen
            // 
            SetControlDock(this.tvQuyen, DockStyle.Fill);
            SetTreeViewHideSelection(this.tvQuyen, false);
            SetTreeViewImageIndex(this.tvQuyen, 0);
            SetTreeViewImageList(this.tvQuyen, this.img);
            SetControlLocation(this.tvQuyen, new Point(0, 0));
            SetControlName2(this.tvQuyen, "tvQuyen");
            SetTreeNodeName(treeNode1, "Node0");
            SetTreeNodeText(treeNode1, "Tất cả");
            AddTreeNodes(GetTreeNodes(this.tvQuyen), new TreeNode[] {
                treeNode1});
            SetTreeViewSelectedImageIndex(this.tvQuyen, 0);
            SetControlSize(this.tvQuyen, new Size(175, 339));
            SetControlTabIndex(this.tvQuyen, 0);
            BindTreeViewAfterSelect(this.tvQuyen, new TreeViewEventHandler(this.tvQuyen_AfterSelect));
            // 
            // img
            // 
            SetImageListStreamer(this.img, (ImageListStreamer)GetResourceObject(resources, "img.ImageStream"));
            SetImageListTransparentColor(this.img, GetTransparentColor());
            SetImageKeyName(GetImageListImages(this.img), 0, "all.png");
            SetImageKeyName(GetImageListImages(this.img), 1, "treefolder.png");
            // 
            // grQuyen
            // 
            SetGridAllowUserToAddRows(this.grQuyen, false);
            SetGridAllowUserToDeleteRows(this.grQuyen, false);
            SetGridAllowUserToOrderColumns(this.grQuyen, true);
            SetGridAllowUserToResizeRows(this.grQuyen, false);
            SetCellStyleBackColor(dataGridViewCellStyle1, CreateColor(229, 247, 252));
            SetGridAlternatingRowsCellStyle(this.grQuyen, dataGridViewCellStyle1);
            SetGridBackgroundColor(this.grQuyen, GetWhiteColor());
            SetGridBorderStyle(this.grQuyen, BorderStyle.Fixed3D);
            SetGridCellBorderStyle(this.grQuyen, DataGridViewCellBorderStyle.None);
            SetGridColumnHeadersHeightSizeMode(this.grQuyen, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
            AddGridColumns(GetGridColumns(this.grQuyen), new DataGridViewColumn[] {
                this.colQuyen,
                this.colKhoa,
                this.colXem,
                this.colThem,
                this.colSua,
                this.colXoa,
                this.colTatCa});
            SetFilterGridDeleteButton(this.grQuyen, null);
            SetControlDock(this.grQuyen, DockStyle.Fill);
            SetFilterGridEditButton(this.grQuyen, null);
            SetBaseGridGuid(this.grQuyen, "a1c98a6f-a2e3-470f-9788-1deb92a8b11b");
            SetControlLocation(this.grQuyen, new Point(0, 25));
            SetControlName2(this.grQuyen, "grQuyen");
            SetGridReadOnly(this.grQuyen, true);
            SetGridRowHeadersVisible(this.grQuyen, false);
            SetGridRowHeadersWidthSizeMode(this.grQuyen, DataGridViewRowHeadersWidthSizeMode.DisableResizing);
            SetFilterGridSearchTextBox(this.grQuyen, null);
            SetGridSelectionMode(this.grQuyen, DataGridViewSelectionMode.FullRowSelect);
            SetControlSize(this.grQuyen, new Size(483, 314));
            SetControlTabIndex(this.grQuyen, 0);
            BindGridCellMouseClick(this.grQuyen, new DataGridViewCellMouseEventHandler(this.grQuyen_CellMouseClick));
            BindFilterGridCustomFilter(this.grQuyen, new MiscDataGridView.OnCustomFilterHandler(this.grQuyen_OnCustomFilter));
            BindGridDataError(this.grQuyen, new DataGridViewDataErrorEventHandler(this.grQuyen_DataError));
            // 
            // colQuyen
            // 
            SetColumnDataPropertyName(this.colQuyen, "NAME");
            SetColumnHeaderText(this.colQuyen, "Chức năng");
            SetColumnName(this.colQuyen, "colQuyen");
            SetBandReadOnly(this.colQuyen, true);
            SetColumnWidth(this.colQuyen, 180);
            // 
            // colKhoa
            // 
            SetColumnDataPropertyName(this.colKhoa, "KHOA");
            SetColumnHeaderText(this.colKhoa, "Khóa");
            SetColumnName(this.colKhoa, "colKhoa");
            SetBandReadOnly(this.colKhoa, true);
            SetBandResizable(this.colKhoa, DataGridViewTriState.True);
            SetColumnWidth(this.colKhoa, 40);
            // 
            // colXem
            // 
            SetColumnDataPropertyName(this.colXem, "XEM");
            SetColumnHeaderText(this.colXem, "Xem");
            SetColumnName(this.colXem, "colXem");
            SetBandReadOnly(this.colXem, true);
            SetBandResizable(this.colXem, DataGridViewTriState.True);
            SetColumnWidth(this.colXem, 40);
            // 
            // colThem
            // 
            SetColumnDataPropertyName(this.colThem, "THEM");
            SetColumnHeaderText(this.colThem, "Thêm");
            SetColumnName(this.colThem, "colThem");
            SetBandReadOnly(this.colThem, true);
            SetBandResizable(this.colThem, DataGridViewTriState.True);
            SetColumnSortMode(this.colThem, DataGridViewColumnSortMode.Automatic);
            SetColumnWidth(this.colThem, 40);
            // 
            // colSua
            // 
            SetColumnDataPropertyName(this.colSua, "SUA");
            SetColumnHeaderText(this.colSua, "Sửa");
            SetColumnName(this.colSua, "colSua");
            SetBandReadOnly(this.colSua, true);
            SetColumnWidth(this.colSua, 40);
            // 
            // colXoa
            // 
            SetColumnDataPropertyName(this.colXoa, "XOA");
            SetColumnHeaderText(this.colXoa, "Xóa");
            SetColumnName(this.colXoa, "colXoa");
            SetBandReadOnly(this.colXoa, true);
            SetColumnWidth(this.colXoa, 40);
            // 
            // colTatCa
            // 
            SetColumnDataPropertyName(this.colTatCa, "TATCA");
            SetColumnHeaderText(this.colTatCa, "Tất cả");
            SetColumnName(this.colTatCa, "colTatCa");
            SetBandReadOnly(this.colTatCa, true);
            SetColumnWidth(this.colTatCa, 80);
            // 
            // toolStrip3
            // 
            SetControlFont(this.toolStrip3, new Font("Segoe UI", 9f));
            AddToolStripItems(GetToolStripItems(this.toolStrip3), new ToolStripItem[] {
                this.toolStripLabel1,
                this.txtLoc,
                this.tsbChoPhepTatCa,
                this.tsbKhoaTatCa});
            SetControlLocation(this.toolStrip3, new Point(0, 0));
            SetControlName2(this.toolStrip3, "toolStrip3");
            SetControlSize(this.toolStrip3, new Size(483, 25));
            SetControlTabIndex(this.toolStrip3, 2);
            SetControlText(this.toolStrip3, "toolStrip3");
            // 
            // toolStripLabel1
            // 
            SetToolStripItemName(this.toolStripLabel1, "toolStripLabel1");
            SetToolStripItemSize(this.toolStripLabel1, new Size(29, 22));
            SetToolStripItemText(this.toolStripLabel1, "Lọc:");
            // 
            // txtLoc
            // 
            SetToolStripItemName(this.txtLoc, "txtLoc");
            SetToolStripItemSize(this.txtLoc, new Size(100, 25));
            BindToolStripItemTextChanged(this.txtLoc, new EventHandler(this.txtLoc_TextChanged));
            // 
            // tsbChoPhepTatCa
            // 
            SetToolStripItemAlignment(this.tsbChoPhepTatCa, ToolStripItemAlignment.Right);
            SetToolStripItemImage(this.tsbChoPhepTatCa, GetFifthResource());
            SetToolStripItemTransparentColor(this.tsbChoPhepTatCa, GetMagentaColor());
            SetToolStripItemName(this.tsbChoPhepTatCa, "tsbChoPhepTatCa");
            SetToolStripItemSize(this.tsbChoPhepTatCa, new Size(111, 22));
            SetToolStripItemText(this.tsbChoPhepTatCa, "Cho phép tất cả");
            BindToolStripItemClick(this.tsbChoPhepTatCa, new EventHandler(this.tsbChoPhepTatCa_Click));
            // 
            // tsbKhoaTatCa
            // 
            SetToolStripItemAlignment(this.tsbKhoaTatCa, ToolStripItemAlignment.Right);
            SetToolStripItemImage(this.tsbKhoaTatCa, GetFourthResource());
            SetToolStripItemTransparentColor(this.tsbKhoaTatCa, GetMagentaColor());
            SetToolStripItemName(this.tsbKhoaTatCa, "tsbKhoaTatCa");
            SetToolStripItemSize(this.tsbKhoaTatCa, new Size(86, 22));
            SetToolStripItemText(this.tsbKhoaTatCa, "Khóa tất cả");
            BindToolStripItemClick(this.tsbKhoaTatCa, new EventHandler(this.tsbKhoaTatCa_Click));
            // 
            // kryptonPage2
            // 
            SetPageAutoHiddenSlideSize(this.kryptonPage2, new Size(200, 200));
            AddChildControl(GetChildControls(this.kryptonPage2), this.kryptonSplitContainer4);
            SetPageFlags(this.kryptonPage2, 65534);
            SetPageLastVisibleSet(this.kryptonPage2, true);
            SetControlMinimumSize(this.kryptonPage2, new Size(50, 50));
            SetControlName2(this.kryptonPage2, "kryptonPage2");
            SetPageSize(this.kryptonPage2, new Size(663, 339));
            SetControlText(this.kryptonPage2, "Quyền xem báo cáo");
            SetPageToolTipTitle(this.kryptonPage2, "Page ToolTip");
            SetPageUniqueName(this.kryptonPage2, "524A8AB91E1142D2E2B4057BD52542E4");
            // 
            // kryptonSplitContainer4
            // 
            SetControlCursor(this.kryptonSplitContainer4, GetDefaultCursor());
            SetControlDock(this.kryptonSplitContainer4, DockStyle.Fill);
            SetControlLocation(this.kryptonSplitContainer4, new Point(0, 0));
            SetSplitContainerName(this.kryptonSplitContainer4, "kryptonSplitContainer4");
            AddChildControl(GetChildControls(GetSplitPanel1(this.kryptonSplitContainer4)), this.tvBaoCao);
            AddChildControl(GetChildControls(GetSplitPanel2(this.kryptonSplitContainer4)), this.grBaoCao);
            AddChildControl(GetChildControls(GetSplitPanel2(this.kryptonSplitContainer4)), this.toolStrip4);
            SetControlSize(this.kryptonSplitContainer4, new Size(663, 339));
            SetSplitterDistance(this.kryptonSplitContainer4, 171);
            SetControlTabIndex(this.kryptonSplitContainer4, 0);
            // 
            // tvBaoCao
            // 
            SetTreeAutoLoad(this.tvBaoCao, true);
            SetControlDock(this.tvBaoCao, DockStyle.Fill);
            SetTreeTableDoubleRaiseEditEvent(this.tvBaoCao, false);
            SetControlLocation(this.tvBaoCao, new Point(0, 0));
            SetControlName2(this.tvBaoCao, "tvBaoCao");
            SetTreeReadOnly(this.tvBaoCao, true);
            SetControlSize(this.tvBaoCao, new Size(171, 339));
            SetControlTabIndex(this.tvBaoCao, 0);
            SetTreeTable(this.tvBaoCao, DbMapping.Tables.SREPORT);
            BindTreeTableCustomLoadData(this.tvBaoCao, new CustomLoadDataHandler(this.tvBaoCao_CustomLoadData));
            SubscribeTreeFocusedNodeChanged(this.tvBaoCao, new No1TreeTable.OnFocusedNodeChangedHandler(this.tvBaoCao_FocusedNodeChanged));
            SubscribeTreeCustomNode(this.tvBaoCao, new No1TreeTable.OnCustomNodeHandler(this.tvBaoCao_OnCustomNode));
            // 
            // grBaoCao
            // 
            SetGridAllowUserToAddRows(this.grBaoCao, false);
            SetGridAllowUserToDeleteRows(this.grBaoCao, false);
            SetGridAllowUserToOrderColumns(this.grBaoCao, true);
            SetGridAllowUserToResizeRows(this.grBaoCao, false);
            SetCellStyleBackColor(dataGridViewCellStyle2, CreateColor(229, 247, 252));
            SetGridAlternatingRowsCellStyle(this.grBaoCao, dataGridViewCellStyle2);
            SetGridBackgroundColor(this.grBaoCao, GetWhiteColor());
            SetGridBorderStyle(this.grBaoCao, BorderStyle.Fixed3D);
            SetGridCellBorderStyle(this.grBaoCao, DataGridViewCellBorderStyle.SingleVertical);
            SetGridColumnHeadersHeightSizeMode(this.grBaoCao, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
            AddGridColumns(GetGridColumns(this.grBaoCao), new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn1,
                this.colKhoaBaoCao,
                this.colXemBaoCao});
            SetFilterGridDeleteButton(this.grBaoCao, null);
            SetControlDock(this.grBaoCao, DockStyle.Fill);
            SetFilterGridEditButton(this.grBaoCao, null);
            SetBaseGridGuid(this.grBaoCao, "a1c18a6f-a2e3-470f-9788-1deb92a8b11b");
            SetControlLocation(this.grBaoCao, new Point(0, 25));
            SetControlName2(this.grBaoCao, "grBaoCao");
            SetGridReadOnly(this.grBaoCao, true);
            SetGridRowHeadersVisible(this.grBaoCao, false);
            SetGridRowHeadersWidthSizeMode(this.grBaoCao, DataGridViewRowHeadersWidthSizeMode.DisableResizing);
            SetFilterGridSearchTextBox(this.grBaoCao, null);
            SetGridSelectionMode(this.grBaoCao, DataGridViewSelectionMode.FullRowSelect);
            SetControlSize(this.grBaoCao, new Size(487, 314));
            SetControlTabIndex(this.grBaoCao, 1);
            BindGridCellMouseClick(this.grBaoCao, new DataGridViewCellMouseEventHandler(this.grBaoCao_CellMouseClick));
            BindFilterGridCustomFilter(this.grBaoCao, new MiscDataGridView.OnCustomFilterHandler(this.grBaoCao_OnCustomFilter));
            // 
            // dataGridViewTextBoxColumn1
            // 
            SetColumnDataPropertyName(this.dataGridViewTextBoxColumn1, "NAME");
            SetColumnHeaderText(this.dataGridViewTextBoxColumn1, "Báo cáo");
            SetColumnName(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            SetBandReadOnly(this.dataGridViewTextBoxColumn1, true);
            SetColumnWidth(this.dataGridViewTextBoxColumn1, 250);
            // 
            // colKhoaBaoCao
            // 
            SetColumnDataPropertyName(this.colKhoaBaoCao, "KHOA");
            SetColumnHeaderText(this.colKhoaBaoCao, "Không được xem");
            SetColumnName(this.colKhoaBaoCao, "colKhoaBaoCao");
            SetBandReadOnly(this.colKhoaBaoCao, true);
            SetBandResizable(this.colKhoaBaoCao, DataGridViewTriState.True);
            SetColumnWidth(this.colKhoaBaoCao, 110);
            // 
            // colXemBaoCao
            // 
            SetColumnDataPropertyName(this.colXemBaoCao, "XEM");
            SetColumnHeaderText(this.colXemBaoCao, "Được phép xem");
            SetColumnName(this.colXemBaoCao, "colXemBaoCao");
            SetBandReadOnly(this.colXemBaoCao, true);
            SetBandResizable(this.colXemBaoCao, DataGridViewTriState.True);
            SetColumnWidth(this.colXemBaoCao, 110);
            // 
            // toolStrip4
            // 
            SetControlFont(this.toolStrip4, new Font("Segoe UI", 9f));
            AddToolStripItems(GetToolStripItems(this.toolStrip4), new ToolStripItem[] {
                this.toolStripLabel2,
                this.txtLocBaoCao,
                this.tsbChoPhepTatCaBaoCao,
                this.tsbXoaTatCaBaoCao});
            SetControlLocation(this.toolStrip4, new Point(0, 0));
            SetControlName2(this.toolStrip4, "toolStrip4");
            SetControlSize(this.toolStrip4, new Size(487, 25));
            SetControlTabIndex(this.toolStrip4, 3);
            SetControlText(this.toolStrip4, "toolStrip4");
            // 
            // toolStripLabel2
            // 
            SetToolStripItemName(this.toolStripLabel2, "toolStripLabel2");
            SetToolStripItemSize(this.toolStripLabel2, new Size(29, 22));
            SetToolStripItemText(this.toolStripLabel2, "Lọc:");
            // 
            // txtLocBaoCao
            // 
            SetToolStripItemName(this.txtLocBaoCao, "txtLocBaoCao");
            SetToolStripItemSize(this.txtLocBaoCao, new Size(100, 25));
            BindToolStripItemTextChanged(this.txtLocBaoCao, new EventHandler(this.txtLocBaoCao_TextChanged));
            // 
            // tsbChoPhepTatCaBaoCao
            // 
            SetToolStripItemAlignment(this.tsbChoPhepTatCaBaoCao, ToolStripItemAlignment.Right);
            SetToolStripItemImage(this.tsbChoPhepTatCaBaoCao, GetFifthResource());
            SetToolStripItemTransparentColor(this.tsbChoPhepTatCaBaoCao, GetMagentaColor());
            SetToolStripItemName(this.tsbChoPhepTatCaBaoCao, "tsbChoPhepTatCaBaoCao");
            SetToolStripItemSize(this.tsbChoPhepTatCaBaoCao, new Size(111, 22));
            SetToolStripItemText(this.tsbChoPhepTatCaBaoCao, "Cho phép tất cả");
            BindToolStripItemClick(this.tsbChoPhepTatCaBaoCao, new EventHandler(this.tsbChoPhepTatCaBaoCao_Click));
            // 
            // tsbXoaTatCaBaoCao
            // 
            SetToolStripItemAlignment(this.tsbXoaTatCaBaoCao, ToolStripItemAlignment.Right);
            SetToolStripItemImage(this.tsbXoaTatCaBaoCao, GetFourthResource());
            SetToolStripItemTransparentColor(this.tsbXoaTatCaBaoCao, GetMagentaColor());
            SetToolStripItemName(this.tsbXoaTatCaBaoCao, "tsbXoaTatCaBaoCao");
            SetToolStripItemSize(this.tsbXoaTatCaBaoCao, new Size(86, 22));
            SetToolStripItemText(this.tsbXoaTatCaBaoCao, "Khóa tất cả");
            BindToolStripItemClick(this.tsbXoaTatCaBaoCao, new EventHandler(this.tsbXoaTatCaBaoCao_Click));
            // 
            // lblStatus
            // 
            SetControlAutoSize(this.lblStatus, true);
            SetControlBackColor(this.lblStatus, GetTransparentColor());
            SetControlFont(this.lblStatus, new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0));
            SetControlForeColor(this.lblStatus, GetBlackColor());
            SetControlLocation(this.lblStatus, new Point(13, 10));
            SetControlName2(this.lblStatus, "lblStatus");
            SetControlSize(this.lblStatus, new Size(506, 16));
            SetControlTabIndex(this.lblStatus, 1);
            SetControlText(this.lblStatus, "MỜI BẠN CHỌN NHÓM NGƯỜI DÙNG BÊN PHÍA TRÁI ĐỂ PHÂN QUYỀN");
            // 
            // label2
            // 
            SetControlAnchor(this.label2, AnchorStyles.Bottom | AnchorStyles.Left);
            SetControlAutoSize(this.label2, true);
            SetControlBackColor(this.label2, GetTransparentColor());
            SetControlFont(this.label2, new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, (byte)0));
            SetControlLocation(this.label2, new Point(12, 421));
            SetControlName2(this.label2, "label2");
            SetControlSize(this.label2, new Size(343, 13));
            SetControlTabIndex(this.label2, 12);
            SetControlText(this.label2, "Chú ý: Tài khoản hệ thống Admin không được hiển thị trong danh sách");
            // 
            // btnCancel
            // 
            SetControlAnchor(this.btnCancel, AnchorStyles.Bottom | AnchorStyles.Right);
            SetButtonDialogResult(this.btnCancel, DialogResult.Cancel);
            SetControlLocation(this.btnCancel, new Point(816, 417));
            SetControlName2(this.btnCancel, "btnCancel");
            SetControlSize(this.btnCancel, new Size(75, 25));
            SetControlTabIndex(this.btnCancel, 11);
            SetControlText(this.btnCancel, "Thoát");
            SetButtonBaseUseVisualStyleBackColor(this.btnCancel, true);
            BindControlClick(this.btnCancel, new EventHandler(this.btnCancel_Click));
            // 
            // panel1
            // 
            SetControlBackColor(this.panel1, GetWhiteColor());
            AddChildControl(GetChildControls(this.panel1), this.pictureBox1);
            AddChildControl(GetChildControls(this.panel1), this.label1);
            SetControlDock(this.panel1, DockStyle.Top);
            SetControlLocation(this.panel1, new Point(0, 0));
            SetControlName2(this.panel1, "panel1");
            SetControlSize(this.panel1, new Size(903, 38));
            SetControlTabIndex(this.panel1, 10);
            // 
            // pictureBox1
            // 
            SetPictureBoxImage(this.pictureBox1, (Image)GetResourceObject(resources, "pictureBox1.Image"));
            SetControlLocation(this.pictureBox1, new Point(5, 3));
            SetControlName2(this.pictureBox1, "pictureBox1");
            SetControlSize(this.pictureBox1, new Size(32, 32));
            SetPictureBoxSizeMode(this.pictureBox1, PictureBoxSizeMode.AutoSize);
            SetPictureBoxTabIndex(this.pictureBox1, 2);
            SetPictureBoxTabStop(this.pictureBox1, false);
            // 
            // label1
            // 
            SetControlAutoSize(this.label1, true);
            SetControlFont(this.label1, new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0));
            SetControlLocation(this.label1, new Point(46, 11));
            SetControlName2(this.label1, "label1");
            SetControlSize(this.label1, new Size(279, 13));
            SetControlTabIndex(this.label1, 1);
            SetControlText(this.label1, "Quản lý tài khoản người sử dụng và phân quyền");
            // 
            // UserMg
            // 
            SetContainerAutoScaleDimensions(this, new SizeF(6f, 13f));
            SetContainerAutoScaleMode(this, AutoScaleMode.Font);
            SetFormCancelButton(this, this.btnCancel);
            SetFormClientSize(this, new Size(903, 448));
            AddChildControl(GetControlControls(this), this.kryptonPanel1);
            SetFormBorderStyle(this, FormBorderStyle.FixedDialog);
            SetFormMaximizeBox(this, false);
            SetFormMinimizeBox(this, false);
            SetControlName(this, "UserMg");
            SetShowIcon(this, false);
            SetShowInTaskbar(this, false);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            SetControlText(this, "Quản lý người sử dụng");
            FinishInitialization(this.kryptonPanel1);
            ResumeControlLayout(this.kryptonPanel1, false);
            PerformControlLayout(this.kryptonPanel1);
            FinishInitialization(GetSplitPanel1(this.kryptonSplitContainer1));
            ResumeControlLayout(GetSplitPanel1(this.kryptonSplitContainer1), false);
            FinishInitialization(GetSplitPanel2(this.kryptonSplitContainer1));
            ResumeControlLayout(GetSplitPanel2(this.kryptonSplitContainer1), false);
            PerformControlLayout(GetSplitPanel2(this.kryptonSplitContainer1));
            FinishInitialization(this.kryptonSplitContainer1);
            ResumeControlLayout(this.kryptonSplitContainer1, false);
            FinishInitialization(GetSplitPanel1(this.kryptonSplitContainer2));
            ResumeControlLayout(GetSplitPanel1(this.kryptonSplitContainer2), false);
            PerformControlLayout(GetSplitPanel1(this.kryptonSplitContainer2));
            FinishInitialization(GetSplitPanel2(this.kryptonSplitContainer2));
            ResumeControlLayout(GetSplitPanel2(this.kryptonSplitContainer2), false);
            PerformControlLayout(GetSplitPanel2(this.kryptonSplitContainer2));
            FinishInitialization(this.kryptonSplitContainer2);
            ResumeControlLayout(this.kryptonSplitContainer2, false);
            FinishInitialization(this.tvGroup);
            ResumeControlLayout(this.toolStrip1, false);
            PerformControlLayout(this.toolStrip1);
            FinishInitialization(this.grUser);
            ResumeControlLayout(this.toolStrip2, false);
            PerformControlLayout(this.toolStrip2);
            FinishInitialization(this.tabQuyen);
            ResumeControlLayout(this.tabQuyen, false);
            FinishInitialization(this.kryptonPage1);
            ResumeControlLayout(this.kryptonPage1, false);
            FinishInitialization(GetSplitPanel1(this.kryptonSplitContainer3));
            ResumeControlLayout(GetSplitPanel1(this.kryptonSplitContainer3), false);
            FinishInitialization(GetSplitPanel2(this.kryptonSplitContainer3));
            ResumeControlLayout(GetSplitPanel2(this.kryptonSplitContainer3), false);
            PerformControlLayout(GetSplitPanel2(this.kryptonSplitContainer3));
            FinishInitialization(this.kryptonSplitContainer3);
            ResumeControlLayout(this.kryptonSplitContainer3, false);
            FinishInitialization(this.grQuyen);
            ResumeControlLayout(this.toolStrip3, false);
            PerformControlLayout(this.toolStrip3);
            FinishInitialization(this.kryptonPage2);
            ResumeControlLayout(this.kryptonPage2, false);
            FinishInitialization(GetSplitPanel1(this.kryptonSplitContainer4));
            ResumeControlLayout(GetSplitPanel1(this.kryptonSplitContainer4), false);
            FinishInitialization(GetSplitPanel2(this.kryptonSplitContainer4));
            ResumeControlLayout(GetSplitPanel2(this.kryptonSplitContainer4), false);
            PerformControlLayout(GetSplitPanel2(this.kryptonSplitContainer4));
            FinishInitialization(this.kryptonSplitContainer4);
            ResumeControlLayout(this.kryptonSplitContainer4, false);
            FinishInitialization(this.tvBaoCao);
            FinishInitialization(this.grBaoCao);
            ResumeControlLayout(this.toolStrip4, false);
            PerformControlLayout(this.toolStrip4);
            ResumeControlLayout(this.panel1, false);
            PerformControlLayout(this.panel1);
            FinishInitialization(this.pictureBox1);
            ResumeControlLayoutDeferred(this, false);
        }
    }
}
