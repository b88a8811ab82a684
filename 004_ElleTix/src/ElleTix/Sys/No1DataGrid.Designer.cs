namespace ElleTix.Sys
{
    using System.ComponentModel;

    public partial class No1DataGrid
    {
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(No1DataGrid));
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.rowContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.thêmNhanhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cậpNhậtNhanhexcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.đặtGiáTrịToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inDanhSáchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.saoChépÔToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tựĐộngDãnCộtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cộtHiểnThịToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.mnuReadOnly = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.saoChépToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.cộtHiểnThịToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.refreshToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.tìmKiếmToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.inDanhSáchToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.tựĐộngDãnCộtToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.thuộcTínhToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.khôiPhụcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.sắpXếpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbSaoChep = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.xóaVĩnhViễnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.thuộcTínhToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.rowContextMenu.SuspendLayout();
			this.mnuReadOnly.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			//
			// dataGridView
			//
			this.dataGridView.AllowUserToOrderColumns = true;
			this.dataGridView.AllowUserToResizeRows = false;
			this.dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView.Location = new System.Drawing.Point(0, 0);
			this.dataGridView.Name = "grMain";
			this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridView.Size = new System.Drawing.Size(313, 278);
			this.dataGridView.TabIndex = 0;
			this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
			this.dataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView_Scroll);
			this.dataGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseUp);
			this.dataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.HandleUserDeletingRow);
			this.dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_CellBeginEdit);
			this.dataGridView.DataSourceChanged += new System.EventHandler(this.dataGridView_DataSourceChanged);
			this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
			this.dataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
			this.dataGridView.ColumnRemoved += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_ColumnRemoved);
			this.dataGridView.Sorted += new System.EventHandler(this.dataGridView_Sorted);
			this.dataGridView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView_UserDeletedRow);
			this.dataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseDown);
			this.dataGridView.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dataGridView_CellToolTipTextNeeded);
			this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
			this.dataGridView.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_ColumnAdded);
			this.dataGridView.SelectionChanged += new System.EventHandler(this.updateButtonStates);
			//
			// rowContextMenu
			//
			this.rowContextMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.rowContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.addMenuItem,
			this.thêmNhanhToolStripMenuItem,
			this.cậpNhậtNhanhexcelToolStripMenuItem,
			this.deleteMenuItem,
			this.toolStripSeparator1,
			this.đặtGiáTrịToolStripMenuItem,
			this.filterMenuItem,
			this.toolStripSeparator5,
			this.refreshMenuItem,
			this.refreshToolStripMenuItem,
			this.inDanhSáchToolStripMenuItem,
			this.toolStripSeparator2,
			this.saoChépÔToolStripMenuItem,
			this.copyMenuItem,
			this.editMenuItem,
			this.toolStripSeparator3,
			this.tựĐộngDãnCộtToolStripMenuItem,
			this.cộtHiểnThịToolStripMenuItem,
			this.clearMenuItem});
			this.rowContextMenu.Name = "mnuPopup";
			this.rowContextMenu.Size = new System.Drawing.Size(197, 358);
			this.rowContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuOpening);
			//
			// addMenuItem
			//
			this.addMenuItem.Image = GetAddImage();
			this.addMenuItem.Name = "thêmMớiToolStripMenuItem";
			this.addMenuItem.Size = new System.Drawing.Size(196, 22);
			this.addMenuItem.Text = "&Thêm mới";
			this.addMenuItem.Click += new System.EventHandler(this.addMenuItem_Click);
			//
			// thêmNhanhToolStripMenuItem
			//
			this.thêmNhanhToolStripMenuItem.Name = "thêmNhanhToolStripMenuItem";
			this.thêmNhanhToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.thêmNhanhToolStripMenuItem.Text = "Thêm nhanh (excel)";
			this.thêmNhanhToolStripMenuItem.Click += new System.EventHandler(this.thêmNhanhToolStripMenuItem_Click);
			//
			// cậpNhậtNhanhexcelToolStripMenuItem
			//
			this.cậpNhậtNhanhexcelToolStripMenuItem.Name = "cậpNhậtNhanhexcelToolStripMenuItem";
			this.cậpNhậtNhanhexcelToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.cậpNhậtNhanhexcelToolStripMenuItem.Text = "Cập nhật nhanh (excel)";
			this.cậpNhậtNhanhexcelToolStripMenuItem.Click += new System.EventHandler(this.cậpNhậtNhanhexcelToolStripMenuItem_Click);
			//
			// deleteMenuItem
			//
			this.deleteMenuItem.Image = GetEditImage();
			this.deleteMenuItem.Name = "sửaChữaToolStripMenuItem";
			this.deleteMenuItem.Size = new System.Drawing.Size(196, 22);
			this.deleteMenuItem.Text = "&Chỉnh sửa";
			this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
			//
			// toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(193, 6);
			//
			// đặtGiáTrịToolStripMenuItem
			//
			this.đặtGiáTrịToolStripMenuItem.Name = "đặtGiáTrịToolStripMenuItem";
			this.đặtGiáTrịToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.đặtGiáTrịToolStripMenuItem.Text = "Đặt giá trị";
			this.đặtGiáTrịToolStripMenuItem.DropDownOpening += new System.EventHandler(this.PauseSelectionTracking);
			this.đặtGiáTrịToolStripMenuItem.Click += new System.EventHandler(this.đặtGiáTrịToolStripMenuItem_Click);
			//
			// filterMenuItem
			//
			this.filterMenuItem.Name = "lọcTheoGiáTrịToolStripMenuItem";
			this.filterMenuItem.Size = new System.Drawing.Size(196, 22);
			this.filterMenuItem.Text = "Lọc theo giá trị";
			this.filterMenuItem.Visible = false;
			this.filterMenuItem.DropDownOpening += new System.EventHandler(this.ResumeSelectionTracking);
			this.filterMenuItem.Click += new System.EventHandler(this.filterMenuItem_Click);
			//
			// toolStripSeparator5
			//
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(193, 6);
			//
			// refreshMenuItem
			//
			this.refreshMenuItem.Name = "sắpXếpTheoToolStripMenuItem";
			this.refreshMenuItem.Size = new System.Drawing.Size(196, 22);
			this.refreshMenuItem.Text = "Sắp xế&p theo";
			//
			// refreshToolStripMenuItem
			//
			this.refreshToolStripMenuItem.Image = GetRefreshImage();
			this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
			this.refreshToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.refreshToolStripMenuItem.Text = "&Refresh";
			this.refreshToolStripMenuItem.Click += new System.EventHandler(this.RebuildComboMenuColumns);
			//
			// inDanhSáchToolStripMenuItem
			//
			this.inDanhSáchToolStripMenuItem.Name = "inDanhSáchToolStripMenuItem";
			this.inDanhSáchToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.inDanhSáchToolStripMenuItem.Text = "In danh sách";
			this.inDanhSáchToolStripMenuItem.Click += new System.EventHandler(this.inDanhSáchToolStripMenuItem_Click);
			//
			// toolStripSeparator2
			//
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(193, 6);
			//
			// saoChépÔToolStripMenuItem
			//
			this.saoChépÔToolStripMenuItem.Image = GetCopyImage();
			this.saoChépÔToolStripMenuItem.Name = "saoChépÔToolStripMenuItem";
			this.saoChépÔToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.saoChépÔToolStripMenuItem.Text = "Sao chép ô";
			this.saoChépÔToolStripMenuItem.Click += new System.EventHandler(this.saoChépÔToolStripMenuItem_Click);
			//
			// copyMenuItem
			//
			this.copyMenuItem.Image = GetCopyImage();
			this.copyMenuItem.Name = "saoChépToolStripMenuItem";
			this.copyMenuItem.Size = new System.Drawing.Size(196, 22);
			this.copyMenuItem.Text = "&Sao chép vùng chọn";
			this.copyMenuItem.Click += new System.EventHandler(this.copyMenuItem_Click);
			//
			// editMenuItem
			//
			this.editMenuItem.Image = GetDeleteImage();
			this.editMenuItem.Name = "xóaToolStripMenuItem";
			this.editMenuItem.Size = new System.Drawing.Size(196, 22);
			this.editMenuItem.Text = "&Xóa";
			this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
			//
			// toolStripSeparator3
			//
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(193, 6);
			//
			// tựĐộngDãnCộtToolStripMenuItem
			//
			this.tựĐộngDãnCộtToolStripMenuItem.Name = "tựĐộngDãnCộtToolStripMenuItem";
			this.tựĐộngDãnCộtToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.tựĐộngDãnCộtToolStripMenuItem.Text = "Tự động dãn cột";
			this.tựĐộngDãnCộtToolStripMenuItem.Click += new System.EventHandler(this.tựĐộngDãnCộtToolStripMenuItem_Click);
			//
			// cộtHiểnThịToolStripMenuItem
			//
			this.cộtHiểnThịToolStripMenuItem.Name = "cộtHiểnThịToolStripMenuItem";
			this.cộtHiểnThịToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.cộtHiểnThịToolStripMenuItem.Text = "Cột hiển thị";
			this.cộtHiểnThịToolStripMenuItem.Click += new System.EventHandler(this.cộtHiểnThịToolStripMenuItem_Click);
			//
			// clearMenuItem
			//
			this.clearMenuItem.Name = "thuộcTínhToolStripMenuItem";
			this.clearMenuItem.Size = new System.Drawing.Size(196, 22);
			this.clearMenuItem.Text = "Thuộc tính";
			this.clearMenuItem.Click += new System.EventHandler(this.thuộcTínhToolStripMenuItem_Click);
			//
			// imageList1
			//
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Recycle32.ico");
			this.imageList1.Images.SetKeyName(1, "Delete.ico");
			//
			// mnuReadOnly
			//
			this.mnuReadOnly.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.mnuReadOnly.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.saoChépToolStripMenuItem1,
			this.cộtHiểnThịToolStripMenuItem1,
			this.toolStripSeparator6,
			this.refreshToolStripMenuItem1,
			this.tìmKiếmToolStripMenuItem1,
			this.inDanhSáchToolStripMenuItem1,
			this.toolStripSeparator8,
			this.tựĐộngDãnCộtToolStripMenuItem1,
			this.thuộcTínhToolStripMenuItem1});
			this.mnuReadOnly.Name = "mnuReadOnly";
			this.mnuReadOnly.Size = new System.Drawing.Size(163, 170);
			this.mnuReadOnly.Opening += new System.ComponentModel.CancelEventHandler(this.mnuReadOnly_Opening);
			//
			// saoChépToolStripMenuItem1
			//
			this.saoChépToolStripMenuItem1.Image = GetCopyImage();
			this.saoChépToolStripMenuItem1.Name = "saoChépToolStripMenuItem1";
			this.saoChépToolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
			this.saoChépToolStripMenuItem1.Text = "Sao chép";
			this.saoChépToolStripMenuItem1.Click += new System.EventHandler(this.saoChépToolStripMenuItem1_Click);
			//
			// cộtHiểnThịToolStripMenuItem1
			//
			this.cộtHiểnThịToolStripMenuItem1.Name = "cộtHiểnThịToolStripMenuItem1";
			this.cộtHiểnThịToolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
			this.cộtHiểnThịToolStripMenuItem1.Text = "Cột hiển thị";
			this.cộtHiểnThịToolStripMenuItem1.Click += new System.EventHandler(this.cộtHiểnThịToolStripMenuItem_Click);
			//
			// toolStripSeparator6
			//
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(159, 6);
			//
			// refreshToolStripMenuItem1
			//
			this.refreshToolStripMenuItem1.Image = GetRefreshImage();
			this.refreshToolStripMenuItem1.Name = "refreshToolStripMenuItem1";
			this.refreshToolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
			this.refreshToolStripMenuItem1.Text = "&Refresh";
			this.refreshToolStripMenuItem1.Click += new System.EventHandler(this.refreshToolStripMenuItem1_Click);
			//
			// tìmKiếmToolStripMenuItem1
			//
			this.tìmKiếmToolStripMenuItem1.Image = GetSearchImage();
			this.tìmKiếmToolStripMenuItem1.Name = "tìmKiếmToolStripMenuItem1";
			this.tìmKiếmToolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
			this.tìmKiếmToolStripMenuItem1.Text = "Tìm kiếm...";
			//
			// inDanhSáchToolStripMenuItem1
			//
			this.inDanhSáchToolStripMenuItem1.Name = "inDanhSáchToolStripMenuItem1";
			this.inDanhSáchToolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
			this.inDanhSáchToolStripMenuItem1.Text = "In danh sách";
			this.inDanhSáchToolStripMenuItem1.Click += new System.EventHandler(this.inDanhSáchToolStripMenuItem1_Click);
			//
			// toolStripSeparator8
			//
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(159, 6);
			//
			// tựĐộngDãnCộtToolStripMenuItem1
			//
			this.tựĐộngDãnCộtToolStripMenuItem1.Name = "tựĐộngDãnCộtToolStripMenuItem1";
			this.tựĐộngDãnCộtToolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
			this.tựĐộngDãnCộtToolStripMenuItem1.Text = "Tự động dãn cột";
			this.tựĐộngDãnCộtToolStripMenuItem1.Click += new System.EventHandler(this.tựĐộngDãnCộtToolStripMenuItem_Click);
			//
			// thuộcTínhToolStripMenuItem1
			//
			this.thuộcTínhToolStripMenuItem1.Name = "thuộcTínhToolStripMenuItem1";
			this.thuộcTínhToolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
			this.thuộcTínhToolStripMenuItem1.Text = "Thuộc tính";
			this.thuộcTínhToolStripMenuItem1.Click += new System.EventHandler(this.thuộcTínhToolStripMenuItem1_Click);
			//
			// contextMenuStrip1
			//
			this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.khôiPhụcToolStripMenuItem,
			this.toolStripSeparator9,
			this.sắpXếpToolStripMenuItem1,
			this.toolStripMenuItem1,
			this.tsbSaoChep,
			this.toolStripSeparator7,
			this.xóaVĩnhViễnToolStripMenuItem,
			this.thuộcTínhToolStripMenuItem2});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(146, 148);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			//
			// khôiPhụcToolStripMenuItem
			//
			this.khôiPhụcToolStripMenuItem.Image = GetUndoImage();
			this.khôiPhụcToolStripMenuItem.Name = "khôiPhụcToolStripMenuItem";
			this.khôiPhụcToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
			this.khôiPhụcToolStripMenuItem.Text = "Khôi phục";
			this.khôiPhụcToolStripMenuItem.Click += new System.EventHandler(this.khôiPhụcToolStripMenuItem_Click);
			//
			// toolStripSeparator9
			//
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(142, 6);
			//
			// sắpXếpToolStripMenuItem1
			//
			this.sắpXếpToolStripMenuItem1.Name = "sắpXếpToolStripMenuItem1";
			this.sắpXếpToolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
			this.sắpXếpToolStripMenuItem1.Text = "Sắp xếp";
			//
			// toolStripMenuItem1
			//
			this.toolStripMenuItem1.Image = GetRefreshImage();
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
			this.toolStripMenuItem1.Text = "Refresh";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			//
			// tsbSaoChep
			//
			this.tsbSaoChep.Image = GetCopyImage();
			this.tsbSaoChep.Name = "tsbSaoChep";
			this.tsbSaoChep.Size = new System.Drawing.Size(145, 22);
			this.tsbSaoChep.Text = "Sao chép";
			this.tsbSaoChep.Click += new System.EventHandler(this.tsbSaoChep_Click);
			//
			// toolStripSeparator7
			//
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(142, 6);
			//
			// xóaVĩnhViễnToolStripMenuItem
			//
			this.xóaVĩnhViễnToolStripMenuItem.Image = GetDeleteImage();
			this.xóaVĩnhViễnToolStripMenuItem.Name = "xóaVĩnhViễnToolStripMenuItem";
			this.xóaVĩnhViễnToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
			this.xóaVĩnhViễnToolStripMenuItem.Text = "Xóa vĩnh viễn";
			this.xóaVĩnhViễnToolStripMenuItem.Click += new System.EventHandler(this.xóaVĩnhViễnToolStripMenuItem_Click);
			//
			// thuộcTínhToolStripMenuItem2
			//
			this.thuộcTínhToolStripMenuItem2.Name = "thuộcTínhToolStripMenuItem2";
			this.thuộcTínhToolStripMenuItem2.Size = new System.Drawing.Size(145, 22);
			this.thuộcTínhToolStripMenuItem2.Text = "Thuộc tính";
			this.thuộcTínhToolStripMenuItem2.Click += new System.EventHandler(this.thuộcTínhToolStripMenuItem_Click);
			//
			// No1DataGrid
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataGridView);
			this.Name = "No1DataGrid";
			this.Size = new System.Drawing.Size(313, 278);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.rowContextMenu.ResumeLayout(false);
			this.mnuReadOnly.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
