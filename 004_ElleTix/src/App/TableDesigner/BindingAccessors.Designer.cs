namespace App.TableDesigner
{
    partial class BindingAccessors : System.Windows.Forms.UserControl
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ManagedResource = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BindingAccessors));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ItemCache = new System.Windows.Forms.ToolStrip();
            this.ListenerRegistry = new System.Windows.Forms.ToolStripButton();
            this.TimerHandle = new System.Windows.Forms.ToolStripButton();
            this.StreamBuffer = new System.Windows.Forms.ToolStripSeparator();
            this.EventSubscriber = new System.Windows.Forms.ToolStripButton();
            this.ValidationRules = new System.Windows.Forms.ToolStripSeparator();
            this.ErrorProvider = new System.Windows.Forms.ToolStripButton();
            this.PrintSettings = new System.Windows.Forms.ToolStripSeparator();
            this.DisplayTheme = new System.Windows.Forms.ToolStripButton();
            this.ClipboardBuffer = new System.Windows.Forms.ToolStripButton();
            this.ChildControls = new System.Windows.Forms.ToolStripButton();
            this.FileWatcher = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMauSac = new System.Windows.Forms.ToolStripButton();
            this.ColorPalette = new System.Windows.Forms.Timer(this.ManagedResource);
            this.FontHandle = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.chkReadOnly = new System.Windows.Forms.CheckBox();
            this.CursorCache = new ElleTix.Sys.No1LookupEdit();
            this.IconSet = new System.Windows.Forms.Label();
            this.PrinterQueue = new System.Windows.Forms.CheckBox();
            this.NetworkClient = new System.Windows.Forms.CheckBox();
            this.ParentHost = new ElleTix.Sys.No1ComboBox();
            this.KeyBindings = new System.Windows.Forms.CheckBox();
            this.AnimationTimer = new System.Windows.Forms.CheckBox();
            this.CommandHandler = new ElleTix.Sys.No1LookupEdit();
            this.BindingContext = new System.Windows.Forms.Label();
            this.ScrollPosition = new ElleTix.Sys.No1TextBox();
            this.DragSource = new System.Windows.Forms.CheckBox();
            this.ToolTipProvider = new System.Windows.Forms.Label();
            this.MenuItemCollection = new ElleTix.Sys.No1TextBox();
            this.DataSourceRef = new System.Windows.Forms.CheckBox();
            this.ImageSource = new System.Windows.Forms.Label();
            this.LayoutState = new ElleTix.Sys.No1TextBox();
            this.SelectionModel = new System.Windows.Forms.ContextMenuStrip(this.ManagedResource);
            this.UndoStack = new System.Windows.Forms.ToolStripMenuItem();
            this.RedoStack = new System.Windows.Forms.ToolStripMenuItem();
            this.BackingBuffer = new RowNumberGrid.RowNumberDataGridView();
            this.ZoomLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ViewportOffset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TextMeasurer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProgressTracker = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LocaleInfo = new ElleTix.Sys.DataGridViewComboMenuColumn();
            this.HistoryList = new ElleTix.Sys.DataGridViewComboMenuColumn();
            this.ThumbnailCache = new ElleTix.Sys.DataGridViewComboMenuColumn();
            this.GestureHandler = new ElleTix.Sys.DataGridViewComboMenuColumn();
            this.TooltipText = new System.Windows.Forms.DataGridViewButtonColumn();
            this.WindowState = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ResizeGrip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCache.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FontHandle)).BeginInit();
            this.FontHandle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CursorCache)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommandHandler)).BeginInit();
            this.SelectionModel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackingBuffer)).BeginInit();
            this.SuspendLayout();
            // 
            // ItemCache
            // 
            this.ItemCache.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ItemCache.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ListenerRegistry,
            this.TimerHandle,
            this.StreamBuffer,
            this.EventSubscriber,
            this.ValidationRules,
            this.ErrorProvider,
            this.PrintSettings,
            this.DisplayTheme,
            this.ClipboardBuffer,
            this.ChildControls,
            this.FileWatcher,
            this.tsbMauSac});
            this.ItemCache.Location = new System.Drawing.Point(0, 0);
            this.ItemCache.Name = "toolStrip1";
            this.ItemCache.Size = new System.Drawing.Size(1024, 25);
            this.ItemCache.TabIndex = 1;
            this.ItemCache.Text = "toolStrip1";
            // 
            // ListenerRegistry
            // 
            this.ListenerRegistry.Image = GetResourceItem1();
            this.ListenerRegistry.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ListenerRegistry.Name = "tsbThem";
            this.ListenerRegistry.Size = new System.Drawing.Size(133, 22);
            this.ListenerRegistry.Text = "Thêm (Ctrl + Down)";
            this.ListenerRegistry.ToolTipText = "Thêm";
            this.ListenerRegistry.Click += new System.EventHandler(this.OnMoveRowClicked);
            // 
            // TimerHandle
            // 
            this.TimerHandle.Enabled = false;
            this.TimerHandle.Image = GetResourceItem2();
            this.TimerHandle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TimerHandle.Name = "tsbXoa";
            this.TimerHandle.Size = new System.Drawing.Size(91, 22);
            this.TimerHandle.Text = "Xóa (Delete)";
            this.TimerHandle.Click += new System.EventHandler(this.OnRefreshClicked);
            // 
            // StreamBuffer
            // 
            this.StreamBuffer.Name = "toolStripSeparator1";
            this.StreamBuffer.Size = new System.Drawing.Size(6, 25);
            // 
            // EventSubscriber
            // 
            this.EventSubscriber.Image = GetResourceItem3();
            this.EventSubscriber.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EventSubscriber.Name = "tsbSave";
            this.EventSubscriber.Size = new System.Drawing.Size(119, 22);
            this.EventSubscriber.Text = "Cập nhật (Ctrl+S)";
            this.EventSubscriber.Click += new System.EventHandler(this.SaveChanges_Click);
            // 
            // ValidationRules
            // 
            this.ValidationRules.Name = "toolStripSeparator2";
            this.ValidationRules.Size = new System.Drawing.Size(6, 25);
            // 
            // ErrorProvider
            // 
            this.ErrorProvider.Image = ((System.Drawing.Image)(resources.GetObject("tsbFormDesign.Image")));
            this.ErrorProvider.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ErrorProvider.Name = "tsbFormDesign";
            this.ErrorProvider.Size = new System.Drawing.Size(69, 22);
            this.ErrorProvider.Text = "Thiết kế";
            this.ErrorProvider.Click += new System.EventHandler(this.HandleAddPage);
            // 
            // PrintSettings
            // 
            this.PrintSettings.Name = "toolStripSeparator3";
            this.PrintSettings.Size = new System.Drawing.Size(6, 25);
            // 
            // DisplayTheme
            // 
            this.DisplayTheme.Image = ((System.Drawing.Image)(resources.GetObject("tsbImage.Image")));
            this.DisplayTheme.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DisplayTheme.Name = "tsbImage";
            this.DisplayTheme.Size = new System.Drawing.Size(85, 22);
            this.DisplayTheme.Text = "Biểu tượng";
            this.DisplayTheme.Click += new System.EventHandler(this.HandleOpenEditor);
            // 
            // ClipboardBuffer
            // 
            this.ClipboardBuffer.Image = GetResourceItem4();
            this.ClipboardBuffer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ClipboardBuffer.Name = "tsbHoaDon";
            this.ClipboardBuffer.Size = new System.Drawing.Size(120, 22);
            this.ClipboardBuffer.Text = "Tham số hóa đơn";
            this.ClipboardBuffer.Click += new System.EventHandler(this.HandleEditRow);
            // 
            // ChildControls
            // 
            this.ChildControls.Image = GetResourceItem5();
            this.ChildControls.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ChildControls.Name = "tsbChiTietHoaDon";
            this.ChildControls.Size = new System.Drawing.Size(112, 22);
            this.ChildControls.Text = "Chi tiết hóa đơn";
            this.ChildControls.Visible = false;
            this.ChildControls.Click += new System.EventHandler(this.HandleAddRow);
            // 
            // FileWatcher
            // 
            this.FileWatcher.Name = "toolStripSeparator4";
            this.FileWatcher.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbMauSac
            // 
            this.tsbMauSac.Image = GetResourceItem6();
            this.tsbMauSac.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMauSac.Name = "tsbMauSac";
            this.tsbMauSac.Size = new System.Drawing.Size(71, 22);
            this.tsbMauSac.Text = "Màu sắc";
            this.tsbMauSac.Visible = false;
            this.tsbMauSac.Click += new System.EventHandler(this.ImportTemplate);
            // 
            // ColorPalette
            // 
            this.ColorPalette.Enabled = true;
            this.ColorPalette.Tick += new System.EventHandler(this.HandleLoad);
            // 
            // FontHandle
            // 
            this.FontHandle.Controls.Add(this.chkReadOnly);
            this.FontHandle.Controls.Add(this.CursorCache);
            this.FontHandle.Controls.Add(this.IconSet);
            this.FontHandle.Controls.Add(this.PrinterQueue);
            this.FontHandle.Controls.Add(this.NetworkClient);
            this.FontHandle.Controls.Add(this.ParentHost);
            this.FontHandle.Controls.Add(this.KeyBindings);
            this.FontHandle.Controls.Add(this.AnimationTimer);
            this.FontHandle.Controls.Add(this.CommandHandler);
            this.FontHandle.Controls.Add(this.BindingContext);
            this.FontHandle.Controls.Add(this.ScrollPosition);
            this.FontHandle.Controls.Add(this.DragSource);
            this.FontHandle.Controls.Add(this.ToolTipProvider);
            this.FontHandle.Controls.Add(this.MenuItemCollection);
            this.FontHandle.Controls.Add(this.DataSourceRef);
            this.FontHandle.Controls.Add(this.ImageSource);
            this.FontHandle.Controls.Add(this.LayoutState);
            this.FontHandle.Dock = System.Windows.Forms.DockStyle.Top;
            this.FontHandle.Location = new System.Drawing.Point(0, 25);
            this.FontHandle.Name = "kryptonPanel1";
            this.FontHandle.Size = new System.Drawing.Size(1024, 61);
            this.FontHandle.TabIndex = 2;
            // 
            // chkReadOnly
            // 
            this.chkReadOnly.AutoSize = true;
            this.chkReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.chkReadOnly.Location = new System.Drawing.Point(886, 34);
            this.chkReadOnly.Name = "chkReadOnly";
            this.chkReadOnly.Size = new System.Drawing.Size(106, 17);
            this.chkReadOnly.TabIndex = 16;
            this.chkReadOnly.Text = "Không chỉnh sửa";
            this.chkReadOnly.UseVisualStyleBackColor = false;
            // 
            // CursorCache
            // 
            this.CursorCache.BackColor = System.Drawing.Color.White;
            this.CursorCache.Location = new System.Drawing.Point(277, 31);
            this.CursorCache.Name = "lueSapXep";
            this.CursorCache.Size = new System.Drawing.Size(115, 21);
            this.CursorCache.TabIndex = 15;
            this.CursorCache.CustomLoadData += new ElleTix.Sys.CustomLoadDataHandler(this.ApplyLookupFilter);
            // 
            // IconSet
            // 
            this.IconSet.AutoSize = true;
            this.IconSet.BackColor = System.Drawing.Color.Transparent;
            this.IconSet.Location = new System.Drawing.Point(222, 35);
            this.IconSet.Name = "label4";
            this.IconSet.Size = new System.Drawing.Size(49, 13);
            this.IconSet.TabIndex = 14;
            this.IconSet.Text = "Sắp xếp:";
            // 
            // PrinterQueue
            // 
            this.PrinterQueue.AutoSize = true;
            this.PrinterQueue.BackColor = System.Drawing.Color.Transparent;
            this.PrinterQueue.Location = new System.Drawing.Point(886, 8);
            this.PrinterQueue.Name = "chkAutoReport";
            this.PrinterQueue.Size = new System.Drawing.Size(81, 17);
            this.PrinterQueue.TabIndex = 13;
            this.PrinterQueue.Text = "Có báo cáo";
            this.PrinterQueue.UseVisualStyleBackColor = false;
            // 
            // NetworkClient
            // 
            this.NetworkClient.AutoSize = true;
            this.NetworkClient.BackColor = System.Drawing.Color.Transparent;
            this.NetworkClient.Location = new System.Drawing.Point(582, 8);
            this.NetworkClient.Name = "chkMustSelectCategory";
            this.NetworkClient.Size = new System.Drawing.Size(125, 17);
            this.NetworkClient.TabIndex = 12;
            this.NetworkClient.Text = "Bắt buộc chọn nhóm";
            this.NetworkClient.UseVisualStyleBackColor = false;
            this.NetworkClient.Visible = false;
            // 
            // ParentHost
            // 
            this.ParentHost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ParentHost.EditValue = -1;
            this.ParentHost.FormattingEnabled = true;
            this.ParentHost.Items.AddRange(new object[] {
            "TREE",
            "VIEW",
            "GRID",
            "MASTER",
            "DETAIL",
            "SYSTEM",
            "LINK"});
            this.ParentHost.Location = new System.Drawing.Point(739, 32);
            this.ParentHost.LockEvent = false;
            this.ParentHost.Name = "cboTableType";
            this.ParentHost.Size = new System.Drawing.Size(129, 21);
            this.ParentHost.TabIndex = 11;
            this.ParentHost.Visible = false;
            // 
            // KeyBindings
            // 
            this.KeyBindings.AutoSize = true;
            this.KeyBindings.BackColor = System.Drawing.Color.Transparent;
            this.KeyBindings.Location = new System.Drawing.Point(582, 34);
            this.KeyBindings.Name = "chkInHoaDon";
            this.KeyBindings.Size = new System.Drawing.Size(93, 17);
            this.KeyBindings.TabIndex = 10;
            this.KeyBindings.Text = "Có in hóa đơn";
            this.KeyBindings.UseVisualStyleBackColor = false;
            // 
            // AnimationTimer
            // 
            this.AnimationTimer.AutoSize = true;
            this.AnimationTimer.BackColor = System.Drawing.Color.Transparent;
            this.AnimationTimer.Location = new System.Drawing.Point(398, 34);
            this.AnimationTimer.Name = "chkInMaVach";
            this.AnimationTimer.Size = new System.Drawing.Size(94, 17);
            this.AnimationTimer.TabIndex = 9;
            this.AnimationTimer.Text = "Có in mã vạch";
            this.AnimationTimer.UseVisualStyleBackColor = false;
            // 
            // CommandHandler
            // 
            this.CommandHandler.BackColor = System.Drawing.Color.White;
            this.CommandHandler.Location = new System.Drawing.Point(62, 31);
            this.CommandHandler.Name = "lueSFUNCTIONID";
            this.CommandHandler.Size = new System.Drawing.Size(154, 21);
            this.CommandHandler.TabIndex = 8;
            // 
            // BindingContext
            // 
            this.BindingContext.AutoSize = true;
            this.BindingContext.BackColor = System.Drawing.Color.Transparent;
            this.BindingContext.Location = new System.Drawing.Point(9, 35);
            this.BindingContext.Name = "label3";
            this.BindingContext.Size = new System.Drawing.Size(41, 13);
            this.BindingContext.TabIndex = 7;
            this.BindingContext.Text = "Quyền:";
            // 
            // ScrollPosition
            // 
            this.ScrollPosition.Enabled = false;
            this.ScrollPosition.Location = new System.Drawing.Point(739, 6);
            this.ScrollPosition.Name = "txtNOTEMPLATE";
            this.ScrollPosition.Size = new System.Drawing.Size(129, 20);
            this.ScrollPosition.TabIndex = 6;
            this.ScrollPosition.Visible = false;
            // 
            // DragSource
            // 
            this.DragSource.AutoSize = true;
            this.DragSource.BackColor = System.Drawing.Color.Transparent;
            this.DragSource.Location = new System.Drawing.Point(582, 8);
            this.DragSource.Name = "chkGENNO";
            this.DragSource.Size = new System.Drawing.Size(151, 17);
            this.DragSource.TabIndex = 5;
            this.DragSource.Text = "Tự sinh số phiếu theo mẫu";
            this.DragSource.UseVisualStyleBackColor = false;
            this.DragSource.Visible = false;
            this.DragSource.CheckedChanged += new System.EventHandler(this.HandleSave);
            // 
            // ToolTipProvider
            // 
            this.ToolTipProvider.AutoSize = true;
            this.ToolTipProvider.BackColor = System.Drawing.Color.Transparent;
            this.ToolTipProvider.Location = new System.Drawing.Point(222, 8);
            this.ToolTipProvider.Name = "label2";
            this.ToolTipProvider.Size = new System.Drawing.Size(35, 13);
            this.ToolTipProvider.TabIndex = 4;
            this.ToolTipProvider.Text = "Bảng:";
            // 
            // MenuItemCollection
            // 
            this.MenuItemCollection.Location = new System.Drawing.Point(277, 6);
            this.MenuItemCollection.Name = "txtBangDuLieu";
            this.MenuItemCollection.ReadOnly = true;
            this.MenuItemCollection.Size = new System.Drawing.Size(115, 20);
            this.MenuItemCollection.TabIndex = 3;
            // 
            // DataSourceRef
            // 
            this.DataSourceRef.AutoSize = true;
            this.DataSourceRef.BackColor = System.Drawing.Color.Transparent;
            this.DataSourceRef.Location = new System.Drawing.Point(398, 7);
            this.DataSourceRef.Name = "chkSuDungFormMacDinh";
            this.DataSourceRef.Size = new System.Drawing.Size(178, 17);
            this.DataSourceRef.TabIndex = 2;
            this.DataSourceRef.Text = "Sử dụng form sửa/xóa mặc định";
            this.DataSourceRef.UseVisualStyleBackColor = false;
            // 
            // ImageSource
            // 
            this.ImageSource.AutoSize = true;
            this.ImageSource.BackColor = System.Drawing.Color.Transparent;
            this.ImageSource.Location = new System.Drawing.Point(9, 8);
            this.ImageSource.Name = "label1";
            this.ImageSource.Size = new System.Drawing.Size(29, 13);
            this.ImageSource.TabIndex = 1;
            this.ImageSource.Text = "Tên:";
            // 
            // LayoutState
            // 
            this.LayoutState.Location = new System.Drawing.Point(62, 5);
            this.LayoutState.Name = "txtTenDoiTuong";
            this.LayoutState.Size = new System.Drawing.Size(154, 20);
            this.LayoutState.TabIndex = 0;
            // 
            // SelectionModel
            // 
            this.SelectionModel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.SelectionModel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UndoStack,
            this.RedoStack});
            this.SelectionModel.Name = "contextMenuStrip1";
            this.SelectionModel.Size = new System.Drawing.Size(103, 48);
            // 
            // UndoStack
            // 
            this.UndoStack.Name = "copyToolStripMenuItem";
            this.UndoStack.Size = new System.Drawing.Size(102, 22);
            this.UndoStack.Text = "&Copy";
            this.UndoStack.Click += new System.EventHandler(this.CopyGridToClipboard);
            // 
            // RedoStack
            // 
            this.RedoStack.Name = "pasteToolStripMenuItem";
            this.RedoStack.Size = new System.Drawing.Size(102, 22);
            this.RedoStack.Text = "&Paste";
            this.RedoStack.Click += new System.EventHandler(this.PasteRowsFromClipboard);
            // 
            // BackingBuffer
            // 
            this.BackingBuffer.AllowUserToAddRows = false;
            this.BackingBuffer.AllowUserToDeleteRows = false;
            this.BackingBuffer.AllowUserToResizeRows = false;
            this.BackingBuffer.BackgroundColor = System.Drawing.Color.White;
            this.BackingBuffer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BackingBuffer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BackingBuffer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ZoomLevel,
            this.ViewportOffset,
            this.TextMeasurer,
            this.ProgressTracker,
            this.LocaleInfo,
            this.HistoryList,
            this.ThumbnailCache,
            this.GestureHandler,
            this.TooltipText,
            this.WindowState,
            this.ResizeGrip});
            this.BackingBuffer.ContextMenuStrip = this.SelectionModel;
            this.BackingBuffer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackingBuffer.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.BackingBuffer.Location = new System.Drawing.Point(0, 86);
            this.BackingBuffer.Name = "grMain";
            this.BackingBuffer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BackingBuffer.Size = new System.Drawing.Size(1024, 341);
            this.BackingBuffer.TabIndex = 0;
            this.BackingBuffer.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.HandleCellClick);
            this.BackingBuffer.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.HandleCellMouseDown);
            this.BackingBuffer.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.HandleCellFormatting);
            this.BackingBuffer.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.OnEditingControlShowing);
            this.BackingBuffer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
            this.BackingBuffer.SelectionChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // ZoomLevel
            // 
            this.ZoomLevel.DataPropertyName = "CAPTION";
            this.ZoomLevel.HeaderText = "Tiêu đề";
            this.ZoomLevel.Name = "colTieuDe";
            // 
            // ViewportOffset
            // 
            this.ViewportOffset.DataPropertyName = "TENCOT";
            this.ViewportOffset.HeaderText = "Tên cột";
            this.ViewportOffset.Name = "colTenCot";
            this.ViewportOffset.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ViewportOffset.Width = 120;
            // 
            // TextMeasurer
            // 
            this.TextMeasurer.DataPropertyName = "DULIEU";
            this.TextMeasurer.HeaderText = "Dữ liệu";
            this.TextMeasurer.Name = "colDuLieu";
            this.TextMeasurer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TextMeasurer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TextMeasurer.Width = 120;
            // 
            // ProgressTracker
            // 
            this.ProgressTracker.DataPropertyName = "CONTROLTYPE";
            this.ProgressTracker.HeaderText = "Grid Column";
            this.ProgressTracker.Items.AddRange(new object[] {
            "Date",
            "Number",
            "Text",
            "Image",
            "Lookup",
            "CheckBox",
            "RadioButton",
            "NotShow"});
            this.ProgressTracker.Name = "colLoaiControl";
            // 
            // LocaleInfo
            // 
            this.LocaleInfo.DataPropertyName = "FORMAT";
            this.LocaleInfo.HeaderText = "Định dạng";
            this.LocaleInfo.Name = "colFomat";
            this.LocaleInfo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LocaleInfo.ShowImage = false;
            this.LocaleInfo.TableName = null;
            this.LocaleInfo.Width = 80;
            // 
            // HistoryList
            // 
            this.HistoryList.DataPropertyName = "REFTABLEID";
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.HistoryList.DefaultCellStyle = dataGridViewCellStyle1;
            this.HistoryList.HeaderText = "Liên kết";
            this.HistoryList.Name = "colRef";
            this.HistoryList.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.HistoryList.ShowImage = false;
            this.HistoryList.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HistoryList.TableName = null;
            this.HistoryList.Width = 120;
            // 
            // ThumbnailCache
            // 
            this.ThumbnailCache.DataPropertyName = "ALLOWEMPTY";
            this.ThumbnailCache.HeaderText = "Trống";
            this.ThumbnailCache.Name = "colAllowEmpty";
            this.ThumbnailCache.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ThumbnailCache.ShowImage = false;
            this.ThumbnailCache.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ThumbnailCache.TableName = null;
            this.ThumbnailCache.Width = 80;
            // 
            // GestureHandler
            // 
            this.GestureHandler.DataPropertyName = "ALLOWDUPLICATE";
            this.GestureHandler.HeaderText = "Trùng";
            this.GestureHandler.Name = "colDuplicate";
            this.GestureHandler.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.GestureHandler.ShowImage = false;
            this.GestureHandler.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GestureHandler.TableName = null;
            this.GestureHandler.Width = 80;
            // 
            // TooltipText
            // 
            this.TooltipText.DataPropertyName = "KHAC";
            this.TooltipText.HeaderText = "Khác";
            this.TooltipText.Name = "colKhac";
            this.TooltipText.Width = 80;
            // 
            // WindowState
            // 
            this.WindowState.DataPropertyName = "AUTOREPORT";
            this.WindowState.HeaderText = "Báo cáo";
            this.WindowState.Items.AddRange(new object[] {
            "",
            "SHOW",
            "SHOW_SUM",
            "SHOW_ON_DETAIL"});
            this.WindowState.Name = "colBaoCao";
            this.WindowState.Width = 80;
            // 
            // ResizeGrip
            // 
            this.ResizeGrip.DataPropertyName = "TOOLTIP";
            this.ResizeGrip.HeaderText = "Ghi chú";
            this.ResizeGrip.Name = "colNote";
            // 
            // BindingAccessors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BackingBuffer);
            this.Controls.Add(this.FontHandle);
            this.Controls.Add(this.ItemCache);
            this.Name = "EditTable";
            this.Size = new System.Drawing.Size(1024, 427);
            this.ItemCache.ResumeLayout(false);
            this.ItemCache.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FontHandle)).EndInit();
            this.FontHandle.ResumeLayout(false);
            this.FontHandle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CursorCache)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommandHandler)).EndInit();
            this.SelectionModel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BackingBuffer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
