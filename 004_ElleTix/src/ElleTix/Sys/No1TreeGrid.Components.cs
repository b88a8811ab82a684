/*
 * Builds a split layout with a folder tree on the left and a grid, toolbar and info tab on the
 * right.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    public partial class No1TreeGrid : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Layout and BeginInit stay suspended until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(No1TreeGrid));
            this.tsbItemToolbar = new System.Windows.Forms.ToolStrip();
            this.tsbLocNangCao = new System.Windows.Forms.ToolStripButton();
            this.searchBox = new System.Windows.Forms.ToolStripTextBox();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbImportExcel = new System.Windows.Forms.ToolStripButton();
            this.tsbXuatExcel = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbTong = new System.Windows.Forms.ToolStripButton();
            this.tsbPhanTich = new System.Windows.Forms.ToolStripButton();
            this.tvMain = new No1TreeTable();
            this.grMain = new No1DataGrid();
            this.no1Manager1 = new No1Manager();
            this.SplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.tabFolder = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.mnuCategories = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pageFolder = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tsbFolder = new System.Windows.Forms.ToolStrip();
            this.tsbAddFolder = new System.Windows.Forms.ToolStripButton();
            this.tsbEditFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCreateFolder = new System.Windows.Forms.ToolStripButton();
            this.tsbFilterAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.tabItem = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pageItem = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.splitterRight = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.band = new SummaryBand();
            this.tabRef = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.btnSettings = new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator();
            this.pageThongTin = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.lblKhoiTaoBoi = new System.Windows.Forms.Label();
            this.lblKhoiTao = new System.Windows.Forms.Label();
            this.lblSuaDoiGanNhat = new System.Windows.Forms.Label();
            this.lblSuaDoiBoi = new System.Windows.Forms.Label();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.tbsRefresh = new System.Windows.Forms.ToolStripButton();
            this.delayTimer = new System.Windows.Forms.Timer(this.components);
            this.checkTimer = new System.Windows.Forms.Timer(this.components);
            this.tsbItemToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.no1Manager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer.Panel1)).BeginInit();
            this.SplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer.Panel2)).BeginInit();
            this.SplitContainer.Panel2.SuspendLayout();
            this.SplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabFolder)).BeginInit();
            this.tabFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageFolder)).BeginInit();
            this.pageFolder.SuspendLayout();
            this.tsbFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabItem)).BeginInit();
            this.tabItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageItem)).BeginInit();
            this.pageItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterRight.Panel1)).BeginInit();
            this.splitterRight.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterRight.Panel2)).BeginInit();
            this.splitterRight.Panel2.SuspendLayout();
            this.splitterRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabRef)).BeginInit();
            this.tabRef.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageThongTin)).BeginInit();
            this.pageThongTin.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsbItemToolbar
            // 
            this.tsbItemToolbar.AutoSize = false;
            this.tsbItemToolbar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsbItemToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsbItemToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbLocNangCao,
            this.searchBox,
            this.tsbAdd,
            this.tsbEdit,
            this.tsbRemove,
            this.toolStripSeparator5,
            this.tsbImportExcel,
            this.tsbXuatExcel,
            this.tsbPrint,
            this.toolStripSeparator1,
            this.tsbTong,
            this.tsbPhanTich});
            this.tsbItemToolbar.Location = new System.Drawing.Point(0, 0);
            this.tsbItemToolbar.Name = "tsbItemToolbar";
            this.tsbItemToolbar.Size = new System.Drawing.Size(852, 25);
            this.tsbItemToolbar.TabIndex = 14;
            this.tsbItemToolbar.Text = "toolStrip1";
            // 
            // tsbLocNangCao
            // 
            this.tsbLocNangCao.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbLocNangCao.Image = ((System.Drawing.Image)(resources.GetObject("tsbLocNangCao.Image")));
            this.tsbLocNangCao.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLocNangCao.Name = "tsbLocNangCao";
            this.tsbLocNangCao.Size = new System.Drawing.Size(56, 22);
            this.tsbLocNangCao.Text = "Lọc (F3):";
            // 
            // searchBox
            // 
            this.searchBox.Name = "txtLoc";
            this.searchBox.Size = new System.Drawing.Size(80, 25);
            this.searchBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGridKeyDown);
            this.searchBox.TextChanged += new System.EventHandler(this.OnRefreshTimerReset);
            // 
            // tsbAdd
            // 
            this.tsbAdd.Image = GetAddImage();
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(122, 22);
            this.tsbAdd.Text = "Thêm mới (Insert)";
            this.tsbAdd.ToolTipText = "Thêm mới dữ liệu vào nhóm đang chọn";
            this.tsbAdd.Click += new System.EventHandler(this.OnAddClick);
            // 
            // tsbEdit
            // 
            this.tsbEdit.Enabled = false;
            this.tsbEdit.Image = GetEditImage();
            this.tsbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Size = new System.Drawing.Size(103, 22);
            this.tsbEdit.Text = "Chỉnh sửa (F4)";
            this.tsbEdit.ToolTipText = "Chỉnh sửa thông tin đang chọn";
            this.tsbEdit.Click += new System.EventHandler(this.OnEditClick);
            // 
            // tsbRemove
            // 
            this.tsbRemove.Enabled = false;
            this.tsbRemove.Image = GetRemoveImage();
            this.tsbRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Size = new System.Drawing.Size(75, 22);
            this.tsbRemove.Text = "Xóa (Del)";
            this.tsbRemove.ToolTipText = "Xóa dữ liệu đang chọn";
            this.tsbRemove.Click += new System.EventHandler(this.OnRemoveClick);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbImportExcel
            // 
            this.tsbImportExcel.Image = GetImportExcelImage();
            this.tsbImportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImportExcel.Name = "tsbImportExcel";
            this.tsbImportExcel.Size = new System.Drawing.Size(87, 22);
            this.tsbImportExcel.Text = "Thêm excel";
            this.tsbImportExcel.Click += new System.EventHandler(this.OnGridDataChanged);
            // 
            // tsbXuatExcel
            // 
            this.tsbXuatExcel.Image = GetExportExcelImage();
            this.tsbXuatExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbXuatExcel.Name = "tsbXuatExcel";
            this.tsbXuatExcel.Size = new System.Drawing.Size(80, 22);
            this.tsbXuatExcel.Text = "Xuất excel";
            this.tsbXuatExcel.Click += new System.EventHandler(this.OnExportExcelClick);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(37, 22);
            this.tsbPrint.Text = "In";
            this.tsbPrint.ToolTipText = "In dữ liệu";
            this.tsbPrint.Click += new System.EventHandler(this.OnGridRefreshClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbTong
            // 
            this.tsbTong.Image = ((System.Drawing.Image)(resources.GetObject("tsbTong.Image")));
            this.tsbTong.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTong.Name = "tsbTong";
            this.tsbTong.Size = new System.Drawing.Size(55, 22);
            this.tsbTong.Text = "Tổng";
            this.tsbTong.Click += new System.EventHandler(this.OnTotalClick);
            // 
            // tsbPhanTich
            // 
            this.tsbPhanTich.Image = GetAnalysisImage();
            this.tsbPhanTich.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPhanTich.Name = "tsbPhanTich";
            this.tsbPhanTich.Size = new System.Drawing.Size(57, 22);
            this.tsbPhanTich.Text = "P.tích";
            this.tsbPhanTich.Visible = false;
            // 
            // tvMain
            // 
            this.tvMain.AutoExpand = true;
            this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMain.Location = new System.Drawing.Point(0, 25);
            this.tvMain.Name = "tvMain";
            this.tvMain.ReadOnly = false;
            this.tvMain.RootText = "";
            this.tvMain.Size = new System.Drawing.Size(244, 498);
            this.tvMain.TabIndex = 0;
            this.tvMain.DataLoaded += new System.EventHandler(this.UpdateComboMenuColumns);
            this.tvMain.FocusedNodeChanged += new No1TreeTable.OnFocusedNodeChangedHandler(this.OnTreeFocusedNodeChanged);
            this.tvMain.CustomNodeCellDisplayText += new No1TreeTable.OnCustomNodeHandler(this.OnCustomNodeCellDisplayText);
            // 
            // grMain
            // 
            this.grMain.AdditionalColumns = null;
            this.grMain.AllowEdit = true;
            this.grMain.AutoLoad = true;
            this.grMain.DataSource = null;
            this.grMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grMain.FilterTable = null;
            this.grMain.GridId = "97032541-2c86-40ec-b71c-5d9870301d85";
            this.grMain.Location = new System.Drawing.Point(0, 25);
            this.grMain.Name = "grMain";
            this.grMain.ParentTable = null;
            this.grMain.RelatedGrid = null;
            this.grMain.SelectFunctionId = "";
            this.grMain.Size = new System.Drawing.Size(852, 327);
            this.grMain.TabIndex = 0;
            this.grMain.Adding += new No1DataGrid.OnAddingHandler(this.OnGridAdding);
            this.grMain.Load += new System.EventHandler(this.DoNothing);
            this.grMain.FocusedRowChanged += new No1DataGrid.OnFocusedRowChangedHandler(this.OnGridFocusedRowChanged);
            this.grMain.AfterCreatedForm += new No1DataGrid.AfterCreatedFormHandler(this.OnGridAfterCreatedForm);
            // 
            // no1Manager1
            // 
            this.no1Manager1.CancelButton = null;
            this.no1Manager1.CancelStripButton = null;
            this.no1Manager1.SaveButton = null;
            this.no1Manager1.SaveStripButton = null;
            // 
            // SplitContainer
            // 
            this.SplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitContainer.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer.Name = "SplitContainer";
            // 
            // SplitContainer.Panel1
            // 
            this.SplitContainer.Panel1.Controls.Add(this.tabFolder);
            // 
            // SplitContainer.Panel2
            // 
            this.SplitContainer.Panel2.Controls.Add(this.tabItem);
            this.SplitContainer.Size = new System.Drawing.Size(1105, 550);
            this.SplitContainer.SplitterDistance = 246;
            this.SplitContainer.TabIndex = 16;
            // 
            // tabFolder
            // 
            this.tabFolder.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.StandardProfile;
            this.tabFolder.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.tabFolder.Button.ContextButton.ContextMenuStrip = this.mnuCategories;
            this.tabFolder.Button.ContextButton.UniqueName = "F7BF914127D9476F969471604ECFEB09";
            this.tabFolder.Button.ContextButtonAction = ComponentFactory.Krypton.Navigator.ContextButtonAction.None;
            this.tabFolder.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.tabFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFolder.Location = new System.Drawing.Point(0, 0);
            this.tabFolder.Name = "tabFolder";
            this.tabFolder.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageFolder});
            this.tabFolder.SelectedIndex = 0;
            this.tabFolder.Size = new System.Drawing.Size(246, 550);
            this.tabFolder.TabIndex = 3;
            this.tabFolder.Text = "kryptonNavigator2";
            // 
            // mnuCategories
            // 
            this.mnuCategories.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mnuCategories.Name = "mnuCategories";
            this.mnuCategories.Size = new System.Drawing.Size(61, 4);
            // 
            // pageFolder
            // 
            this.pageFolder.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageFolder.Controls.Add(this.tvMain);
            this.pageFolder.Controls.Add(this.tsbFolder);
            this.pageFolder.Flags = 65534;
            this.pageFolder.LastVisibleSet = true;
            this.pageFolder.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageFolder.Name = "pageFolder";
            this.pageFolder.Size = new System.Drawing.Size(244, 523);
            this.pageFolder.Text = "Thư mục";
            this.pageFolder.ToolTipTitle = "Lọc dữ liệu trên lưới dựa trên các điều kiện";
            this.pageFolder.UniqueName = "5C8334C049B84E31AC9951C922669E06";
            // 
            // tsbFolder
            // 
            this.tsbFolder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsbFolder.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsbFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddFolder,
            this.tsbEditFolder,
            this.toolStripSeparator3,
            this.tsbCreateFolder,
            this.tsbFilterAll,
            this.toolStripSeparator4,
            this.tsbRefresh});
            this.tsbFolder.Location = new System.Drawing.Point(0, 0);
            this.tsbFolder.Name = "tsbFolder";
            this.tsbFolder.Size = new System.Drawing.Size(244, 25);
            this.tsbFolder.TabIndex = 0;
            this.tsbFolder.Text = "Thư mục";
            // 
            // tsbAddFolder
            // 
            this.tsbAddFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddFolder.Image = GetAddImage();
            this.tsbAddFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddFolder.Name = "tsbAddFolder";
            this.tsbAddFolder.Size = new System.Drawing.Size(23, 22);
            this.tsbAddFolder.ToolTipText = "Thêm <tên đối tượng>";
            this.tsbAddFolder.Click += new System.EventHandler(this.OnCollapseAllClick);
            // 
            // tsbEditFolder
            // 
            this.tsbEditFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEditFolder.Image = GetEditImage();
            this.tsbEditFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEditFolder.Name = "tsbEditFolder";
            this.tsbEditFolder.Size = new System.Drawing.Size(23, 22);
            this.tsbEditFolder.ToolTipText = "Chỉnh sửa <tên đối tượng> đang chọn";
            this.tsbEditFolder.Click += new System.EventHandler(this.OnRefreshTreeClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbCreateFolder
            // 
            this.tsbCreateFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCreateFolder.Image = GetFirstResource();
            this.tsbCreateFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCreateFolder.Name = "tsbCreateFolder";
            this.tsbCreateFolder.Size = new System.Drawing.Size(23, 22);
            this.tsbCreateFolder.ToolTipText = "Tạo mới thư mục";
            this.tsbCreateFolder.Click += new System.EventHandler(this.OnExpandAllClick);
            // 
            // tsbFilterAll
            // 
            this.tsbFilterAll.Checked = true;
            this.tsbFilterAll.CheckOnClick = true;
            this.tsbFilterAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbFilterAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFilterAll.Image = GetSecondResource();
            this.tsbFilterAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFilterAll.Name = "tsbFilterAll";
            this.tsbFilterAll.Size = new System.Drawing.Size(23, 22);
            this.tsbFilterAll.ToolTipText = "Hiển thị tất cả dữ liệu theo thư mục";
            this.tsbFilterAll.Click += new System.EventHandler(this.OnNewNodeClick);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsbRefresh.Image")));
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsbRefresh.Click += new System.EventHandler(this.OnSelectAllClick);
            // 
            // tabItem
            // 
            this.tabItem.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.StandardProfile;
            this.tabItem.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.tabItem.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.tabItem.Button.ContextButtonAction = ComponentFactory.Krypton.Navigator.ContextButtonAction.None;
            this.tabItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabItem.Location = new System.Drawing.Point(0, 0);
            this.tabItem.Name = "tabItem";
            this.tabItem.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageItem});
            this.tabItem.SelectedIndex = 0;
            this.tabItem.Size = new System.Drawing.Size(854, 550);
            this.tabItem.TabIndex = 15;
            this.tabItem.Text = "kryptonNavigator2";
            // 
            // pageItem
            // 
            this.pageItem.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageItem.Controls.Add(this.splitterRight);
            this.pageItem.Flags = 65534;
            this.pageItem.LastVisibleSet = true;
            this.pageItem.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageItem.Name = "pageItem";
            this.pageItem.Size = new System.Drawing.Size(852, 523);
            this.pageItem.Text = "Dữ liệu";
            this.pageItem.ToolTipTitle = "Page ToolTip";
            this.pageItem.UniqueName = "92711FCC202B4FC74CA6E31D7C020175";
            // 
            // splitterRight
            // 
            this.splitterRight.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitterRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitterRight.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitterRight.Location = new System.Drawing.Point(0, 0);
            this.splitterRight.Name = "splitterRight";
            this.splitterRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitterRight.Panel1
            // 
            this.splitterRight.Panel1.Controls.Add(this.grMain);
            this.splitterRight.Panel1.Controls.Add(this.tsbItemToolbar);
            this.splitterRight.Panel1.Controls.Add(this.band);
            // 
            // splitterRight.Panel2
            // 
            this.splitterRight.Panel2.Controls.Add(this.tabRef);
            this.splitterRight.Size = new System.Drawing.Size(852, 523);
            this.splitterRight.SplitterDistance = 372;
            this.splitterRight.TabIndex = 17;
            // 
            // band
            // 
            this.band.BackColor = System.Drawing.Color.Transparent;
            this.band.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.band.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.band.Location = new System.Drawing.Point(0, 352);
            this.band.Name = "band";
            this.band.Size = new System.Drawing.Size(852, 20);
            this.band.TabIndex = 15;
            this.band.Visible = false;
            // 
            // tabRef
            // 
            this.tabRef.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.StandardProfile;
            this.tabRef.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.Context;
            this.tabRef.Button.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator[] {
            this.btnSettings});
            this.tabRef.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.tabRef.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabRef.Location = new System.Drawing.Point(0, 0);
            this.tabRef.Name = "tabRef";
            this.tabRef.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageThongTin});
            this.tabRef.SelectedIndex = 0;
            this.tabRef.Size = new System.Drawing.Size(852, 146);
            this.tabRef.TabIndex = 0;
            this.tabRef.Text = "kryptonNavigator1";
            this.tabRef.SelectedPageChanged += new System.EventHandler(this.OnRefTabSelectedPageChanged);
            // 
            // btnSettings
            // 
            this.btnSettings.Image = GetThirdResource();
            this.btnSettings.UniqueName = "9C0ED26739824C46A28237170BBCF69A";
            // 
            // pageThongTin
            // 
            this.pageThongTin.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageThongTin.Controls.Add(this.lblKhoiTaoBoi);
            this.pageThongTin.Controls.Add(this.lblKhoiTao);
            this.pageThongTin.Controls.Add(this.lblSuaDoiGanNhat);
            this.pageThongTin.Controls.Add(this.lblSuaDoiBoi);
            this.pageThongTin.Flags = 65534;
            this.pageThongTin.LastVisibleSet = true;
            this.pageThongTin.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageThongTin.Name = "pageThongTin";
            this.pageThongTin.Size = new System.Drawing.Size(850, 118);
            this.pageThongTin.Text = "Thông tin";
            this.pageThongTin.ToolTipTitle = "Page ToolTip";
            this.pageThongTin.UniqueName = "442A2E3F25E643D9BB906F16E5E48105";
            // 
            // lblKhoiTaoBoi
            // 
            this.lblKhoiTaoBoi.AutoSize = true;
            this.lblKhoiTaoBoi.BackColor = System.Drawing.Color.Transparent;
            this.lblKhoiTaoBoi.Location = new System.Drawing.Point(244, 11);
            this.lblKhoiTaoBoi.Name = "lblKhoiTaoBoi";
            this.lblKhoiTaoBoi.Size = new System.Drawing.Size(66, 13);
            this.lblKhoiTaoBoi.TabIndex = 11;
            this.lblKhoiTaoBoi.Text = "Khởi tạo bởi:";
            // 
            // lblKhoiTao
            // 
            this.lblKhoiTao.AutoSize = true;
            this.lblKhoiTao.BackColor = System.Drawing.Color.Transparent;
            this.lblKhoiTao.Location = new System.Drawing.Point(12, 11);
            this.lblKhoiTao.Name = "lblKhoiTao";
            this.lblKhoiTao.Size = new System.Drawing.Size(49, 13);
            this.lblKhoiTao.TabIndex = 10;
            this.lblKhoiTao.Text = "Khởi tạo:";
            // 
            // lblSuaDoiGanNhat
            // 
            this.lblSuaDoiGanNhat.AutoSize = true;
            this.lblSuaDoiGanNhat.BackColor = System.Drawing.Color.Transparent;
            this.lblSuaDoiGanNhat.Location = new System.Drawing.Point(12, 33);
            this.lblSuaDoiGanNhat.Name = "lblSuaDoiGanNhat";
            this.lblSuaDoiGanNhat.Size = new System.Drawing.Size(92, 13);
            this.lblSuaDoiGanNhat.TabIndex = 12;
            this.lblSuaDoiGanNhat.Text = "Sửa đổi gần nhất:";
            // 
            // lblSuaDoiBoi
            // 
            this.lblSuaDoiBoi.AutoSize = true;
            this.lblSuaDoiBoi.BackColor = System.Drawing.Color.Transparent;
            this.lblSuaDoiBoi.Location = new System.Drawing.Point(244, 33);
            this.lblSuaDoiBoi.Name = "lblSuaDoiBoi";
            this.lblSuaDoiBoi.Size = new System.Drawing.Size(64, 13);
            this.lblSuaDoiBoi.TabIndex = 13;
            this.lblSuaDoiBoi.Text = "Sửa đổi bởi:";
            // 
            // refreshTimer
            // 
            this.refreshTimer.Tick += new System.EventHandler(this.OnSearchTextChanged);
            // 
            // tbsRefresh
            // 
            this.tbsRefresh.Image = GetFourthResource();
            this.tbsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbsRefresh.Name = "tbsRefresh";
            this.tbsRefresh.Size = new System.Drawing.Size(64, 22);
            this.tbsRefresh.Text = "Refresh";
            this.tbsRefresh.ToolTipText = "Tải lại dữ liệu";
            this.tbsRefresh.Click += new System.EventHandler(this.OnRefreshClick);
            // 
            // delayTimer
            // 
            this.delayTimer.Tick += new System.EventHandler(this.OnDelayTimerTick);
            // 
            // checkTimer
            // 
            this.checkTimer.Enabled = true;
            this.checkTimer.Tick += new System.EventHandler(this.OnCheckTimerTick);
            // 
            // No1TreeGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SplitContainer);
            this.Name = "No1TreeGrid";
            this.Size = new System.Drawing.Size(1105, 550);
            this.tsbItemToolbar.ResumeLayout(false);
            this.tsbItemToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.no1Manager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer.Panel1)).EndInit();
            this.SplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer.Panel2)).EndInit();
            this.SplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer)).EndInit();
            this.SplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabFolder)).EndInit();
            this.tabFolder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageFolder)).EndInit();
            this.pageFolder.ResumeLayout(false);
            this.pageFolder.PerformLayout();
            this.tsbFolder.ResumeLayout(false);
            this.tsbFolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabItem)).EndInit();
            this.tabItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageItem)).EndInit();
            this.pageItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitterRight.Panel1)).EndInit();
            this.splitterRight.Panel1.ResumeLayout(false);
            this.splitterRight.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitterRight.Panel2)).EndInit();
            this.splitterRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitterRight)).EndInit();
            this.splitterRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabRef)).EndInit();
            this.tabRef.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageThongTin)).EndInit();
            this.pageThongTin.ResumeLayout(false);
            this.pageThongTin.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
