using ElleTix.Sys;

namespace ElleTix.Sys
{
    partial class No1TreeTable
    {
        #region Component Designer generated code
        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(No1TreeTable));
            this.tvMain = new System.Windows.Forms.TreeView();
            this.mnuPopup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.thêmMớiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thêmMớiToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.thêmNhanhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.thêmPhânCáchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thêmThưMụcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thêmConToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thêmMớiToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.thêmNhanhToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.thêmThưMụcToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.chỉnhSửaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sắpXếpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tênToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thứTựTùyChọnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.saoChépToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mởRộngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thuGọnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.xóaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.đổiTênToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thùngRácToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.biểuTượngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thuộcTínhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.sắpXếpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tênToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.thứTựTùyChọnToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.renameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mởRộngToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.thuGọnToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dropMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReadOnly = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sắpXếpTheoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tênToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.thứTựTùyChọnToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopup.SuspendLayout();
            this.nodeContextMenu.SuspendLayout();
            this.dropMenu.SuspendLayout();
            this.mnuReadOnly.SuspendLayout();
            this.SuspendLayout();
            //
            // tvMain
            //
            this.tvMain.AllowDrop = true;
            this.tvMain.ContextMenuStrip = this.mnuPopup;
            this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvMain.HideSelection = false;
            this.tvMain.ItemHeight = 18;
            this.tvMain.LabelEdit = true;
            this.tvMain.Location = new System.Drawing.Point(0, 0);
            this.tvMain.Name = "tvMain";
            this.tvMain.Size = new System.Drawing.Size(348, 305);
            this.tvMain.TabIndex = 16;
            this.tvMain.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnTreeNodeMouseDoubleClick);
            this.tvMain.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.OnTreeAfterLabelEdit);
            this.tvMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseUp);
            this.tvMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            this.tvMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeAfterSelect);
            this.tvMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.tvMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.tvMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTreeKeyPress);
            this.tvMain.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.OnTreeBeforeLabelEdit);
            this.tvMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTreeKeyDown);
            this.tvMain.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
            //
            // mnuPopup
            //
            this.mnuPopup.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.mnuPopup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.thêmMớiToolStripMenuItem,
                this.thêmConToolStripMenuItem,
                this.chỉnhSửaToolStripMenuItem,
                this.sắpXếpToolStripMenuItem,
                this.refreshToolStripMenuItem,
                this.toolStripSeparator2,
                this.saoChépToolStripMenuItem,
                this.toolStripSeparator3,
                this.mởRộngToolStripMenuItem,
                this.thuGọnToolStripMenuItem,
                this.toolStripSeparator5,
                this.xóaToolStripMenuItem,
                this.đổiTênToolStripMenuItem,
                this.thùngRácToolStripMenuItem,
                this.toolStripSeparator4,
                this.biểuTượngToolStripMenuItem,
                this.thuộcTínhToolStripMenuItem});
            this.mnuPopup.Name = "mnuPopup";
            this.mnuPopup.Size = new System.Drawing.Size(142, 314);
            this.mnuPopup.Opening += new System.ComponentModel.CancelEventHandler(this.OnPopupMenuOpening);
            //
            // thêmMớiToolStripMenuItem
            //
            this.thêmMớiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.thêmMớiToolStripMenuItem1,
                this.thêmNhanhToolStripMenuItem,
                this.toolStripSeparator1,
                this.thêmPhânCáchToolStripMenuItem,
                this.thêmThưMụcToolStripMenuItem});
            this.thêmMớiToolStripMenuItem.Name = "thêmMớiToolStripMenuItem";
            this.thêmMớiToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.thêmMớiToolStripMenuItem.Text = "&Thêm mới";
            //
            // thêmMớiToolStripMenuItem1
            //
            this.thêmMớiToolStripMenuItem1.Image = GetDefaultIconResource();
            this.thêmMớiToolStripMenuItem1.Name = "thêmMớiToolStripMenuItem1";
            this.thêmMớiToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.thêmMớiToolStripMenuItem1.Text = "Thêm mới";
            this.thêmMớiToolStripMenuItem1.Click += new System.EventHandler(this.OnAddNewClick);
            //
            // thêmNhanhToolStripMenuItem
            //
            this.thêmNhanhToolStripMenuItem.Name = "thêmNhanhToolStripMenuItem";
            this.thêmNhanhToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.thêmNhanhToolStripMenuItem.Text = "Thêm nhanh";
            this.thêmNhanhToolStripMenuItem.Click += new System.EventHandler(this.OnQuickAddClick);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(154, 6);
            //
            // thêmPhânCáchToolStripMenuItem
            //
            this.thêmPhânCáchToolStripMenuItem.Image = GetNodeIconResource();
            this.thêmPhânCáchToolStripMenuItem.Name = "thêmPhânCáchToolStripMenuItem";
            this.thêmPhânCáchToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.thêmPhânCáchToolStripMenuItem.Text = "Thêm phân cách";
            this.thêmPhânCáchToolStripMenuItem.Click += new System.EventHandler(this.OnAddSeparatorClick);
            //
            // thêmThưMụcToolStripMenuItem
            //
            this.thêmThưMụcToolStripMenuItem.Image = GetLeafIconResource();
            this.thêmThưMụcToolStripMenuItem.Name = "thêmThưMụcToolStripMenuItem";
            this.thêmThưMụcToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.thêmThưMụcToolStripMenuItem.Text = "Thêm thư mục";
            this.thêmThưMụcToolStripMenuItem.Click += new System.EventHandler(this.OnAddFolderClick);
            //
            // thêmConToolStripMenuItem
            //
            this.thêmConToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.thêmMớiToolStripMenuItem2,
                this.thêmNhanhToolStripMenuItem1,
                this.toolStripSeparator10,
                this.thêmThưMụcToolStripMenuItem1});
            this.thêmConToolStripMenuItem.Name = "thêmConToolStripMenuItem";
            this.thêmConToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.thêmConToolStripMenuItem.Text = "Thêm con";
            //
            // thêmMớiToolStripMenuItem2
            //
            this.thêmMớiToolStripMenuItem2.Image = GetDefaultIconResource();
            this.thêmMớiToolStripMenuItem2.Name = "thêmMớiToolStripMenuItem2";
            this.thêmMớiToolStripMenuItem2.Size = new System.Drawing.Size(146, 22);
            this.thêmMớiToolStripMenuItem2.Text = "Thêm mới";
            this.thêmMớiToolStripMenuItem2.Click += new System.EventHandler(this.OnAddChildClick);
            //
            // thêmNhanhToolStripMenuItem1
            //
            this.thêmNhanhToolStripMenuItem1.Name = "thêmNhanhToolStripMenuItem1";
            this.thêmNhanhToolStripMenuItem1.Size = new System.Drawing.Size(146, 22);
            this.thêmNhanhToolStripMenuItem1.Text = "Thêm nhanh";
            this.thêmNhanhToolStripMenuItem1.Click += new System.EventHandler(this.OnQuickAddChildClick);
            //
            // toolStripSeparator10
            //
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(143, 6);
            //
            // thêmThưMụcToolStripMenuItem1
            //
            this.thêmThưMụcToolStripMenuItem1.Image = GetLeafIconResource();
            this.thêmThưMụcToolStripMenuItem1.Name = "thêmThưMụcToolStripMenuItem1";
            this.thêmThưMụcToolStripMenuItem1.Size = new System.Drawing.Size(146, 22);
            this.thêmThưMụcToolStripMenuItem1.Text = "Thêm thư mục";
            this.thêmThưMụcToolStripMenuItem1.Click += new System.EventHandler(this.OnAddChildFolderClick);
            //
            // chỉnhSửaToolStripMenuItem
            //
            this.chỉnhSửaToolStripMenuItem.Image = GetExpandIconResource();
            this.chỉnhSửaToolStripMenuItem.Name = "chỉnhSửaToolStripMenuItem";
            this.chỉnhSửaToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.chỉnhSửaToolStripMenuItem.Text = "&Chỉnh sửa";
            this.chỉnhSửaToolStripMenuItem.Click += new System.EventHandler(this.OnEditClick);
            //
            // sắpXếpToolStripMenuItem
            //
            this.sắpXếpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tênToolStripMenuItem,
                this.thứTựTùyChọnToolStripMenuItem});
            this.sắpXếpToolStripMenuItem.Name = "sắpXếpToolStripMenuItem";
            this.sắpXếpToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.sắpXếpToolStripMenuItem.Text = "Sắp xếp theo";
            //
            // tênToolStripMenuItem
            //
            this.tênToolStripMenuItem.Checked = true;
            this.tênToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tênToolStripMenuItem.Name = "tênToolStripMenuItem";
            this.tênToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.tênToolStripMenuItem.Text = "&Tên";
            this.tênToolStripMenuItem.Click += new System.EventHandler(this.OnSortByNameClick);
            //
            // thứTựTùyChọnToolStripMenuItem
            //
            this.thứTựTùyChọnToolStripMenuItem.Name = "thứTựTùyChọnToolStripMenuItem";
            this.thứTựTùyChọnToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.thứTựTùyChọnToolStripMenuItem.Text = "&Thứ tự tùy chọn";
            this.thứTựTùyChọnToolStripMenuItem.Click += new System.EventHandler(this.OnCustomOrderClick);
            //
            // refreshToolStripMenuItem
            //
            this.refreshToolStripMenuItem.Image = GetSecondaryIcon();
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.refreshToolStripMenuItem.Text = "&Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.OnRefreshClick);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(138, 6);
            //
            // saoChépToolStripMenuItem
            //
            this.saoChépToolStripMenuItem.Image = GetCopyIcon();
            this.saoChépToolStripMenuItem.Name = "saoChépToolStripMenuItem";
            this.saoChépToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.saoChépToolStripMenuItem.Text = "&Sao chép";
            this.saoChépToolStripMenuItem.Click += new System.EventHandler(this.OnCopyClick);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(138, 6);
            //
            // mởRộngToolStripMenuItem
            //
            this.mởRộngToolStripMenuItem.Name = "mởRộngToolStripMenuItem";
            this.mởRộngToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.mởRộngToolStripMenuItem.Text = "&Mở rộng";
            this.mởRộngToolStripMenuItem.Click += new System.EventHandler(this.OnExpandAllClick);
            //
            // thuGọnToolStripMenuItem
            //
            this.thuGọnToolStripMenuItem.Name = "thuGọnToolStripMenuItem";
            this.thuGọnToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.thuGọnToolStripMenuItem.Text = "Th&u gọn";
            this.thuGọnToolStripMenuItem.Click += new System.EventHandler(this.OnCollapseAllClick);
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(138, 6);
            //
            // xóaToolStripMenuItem
            //
            this.xóaToolStripMenuItem.Image = GetAuxiliaryIcon();
            this.xóaToolStripMenuItem.Name = "xóaToolStripMenuItem";
            this.xóaToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.xóaToolStripMenuItem.Text = "&Xóa";
            this.xóaToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteClick);
            //
            // đổiTênToolStripMenuItem
            //
            this.đổiTênToolStripMenuItem.Name = "đổiTênToolStripMenuItem";
            this.đổiTênToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.đổiTênToolStripMenuItem.Text = "Đổ&i tên";
            this.đổiTênToolStripMenuItem.Click += new System.EventHandler(this.OnRenameClick);
            //
            // thùngRácToolStripMenuItem
            //
            this.thùngRácToolStripMenuItem.Name = "thùngRácToolStripMenuItem";
            this.thùngRácToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.thùngRácToolStripMenuItem.Text = "Thùng rác";
            this.thùngRácToolStripMenuItem.Click += new System.EventHandler(this.OnRecycleBinClick);
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(138, 6);
            //
            // biểuTượngToolStripMenuItem
            //
            this.biểuTượngToolStripMenuItem.Name = "biểuTượngToolStripMenuItem";
            this.biểuTượngToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.biểuTượngToolStripMenuItem.Text = "Biểu tượng";
            this.biểuTượngToolStripMenuItem.Click += new System.EventHandler(this.OnIconClick);
            //
            // thuộcTínhToolStripMenuItem
            //
            this.thuộcTínhToolStripMenuItem.Name = "thuộcTínhToolStripMenuItem";
            this.thuộcTínhToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.thuộcTínhToolStripMenuItem.Text = "Thuộc tính";
            this.thuộcTínhToolStripMenuItem.Click += new System.EventHandler(this.OnPropertiesClick);
            //
            // nodeContextMenu
            //
            this.nodeContextMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.nodeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.deleteMenuItem,
                this.toolStripSeparator9,
                this.sắpXếpToolStripMenuItem1,
                this.refreshToolStripMenuItem1,
                this.copyMenuItem,
                this.toolStripSeparator7,
                this.renameMenuItem,
                this.toolStripSeparator8,
                this.mởRộngToolStripMenuItem1,
                this.thuGọnToolStripMenuItem1});
            this.nodeContextMenu.Name = "contextMenuStrip1";
            this.nodeContextMenu.Size = new System.Drawing.Size(143, 176);
            this.nodeContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnNodeContextMenuOpening);
            //
            // deleteMenuItem
            //
            this.deleteMenuItem.Image = GetUndoIcon();
            this.deleteMenuItem.Name = "khôiPhụcToolStripMenuItem";
            this.deleteMenuItem.Size = new System.Drawing.Size(142, 22);
            this.deleteMenuItem.Text = "Khôi phục";
            this.deleteMenuItem.Click += new System.EventHandler(this.OnRestoreClick);
            //
            // toolStripSeparator9
            //
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(139, 6);
            //
            // sắpXếpToolStripMenuItem1
            //
            this.sắpXếpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tênToolStripMenuItem1,
                this.thứTựTùyChọnToolStripMenuItem1});
            this.sắpXếpToolStripMenuItem1.Name = "sắpXếpToolStripMenuItem1";
            this.sắpXếpToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.sắpXếpToolStripMenuItem1.Text = "Sắp xếp";
            //
            // tênToolStripMenuItem1
            //
            this.tênToolStripMenuItem1.Name = "tênToolStripMenuItem1";
            this.tênToolStripMenuItem1.Size = new System.Drawing.Size(149, 22);
            this.tênToolStripMenuItem1.Text = "Tên";
            this.tênToolStripMenuItem1.Click += new System.EventHandler(this.OnSortByNameClick);
            //
            // thứTựTùyChọnToolStripMenuItem1
            //
            this.thứTựTùyChọnToolStripMenuItem1.Name = "thứTựTùyChọnToolStripMenuItem1";
            this.thứTựTùyChọnToolStripMenuItem1.Size = new System.Drawing.Size(149, 22);
            this.thứTựTùyChọnToolStripMenuItem1.Text = "Thứ tự tùy chọn";
            this.thứTựTùyChọnToolStripMenuItem1.Click += new System.EventHandler(this.OnCustomOrderClick);
            //
            // refreshToolStripMenuItem1
            //
            this.refreshToolStripMenuItem1.Image = GetSecondaryIcon();
            this.refreshToolStripMenuItem1.Name = "refreshToolStripMenuItem1";
            this.refreshToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.refreshToolStripMenuItem1.Text = "Refresh";
            this.refreshToolStripMenuItem1.Click += new System.EventHandler(this.OnRefreshClick);
            //
            // copyMenuItem
            //
            this.copyMenuItem.Image = GetCopyIcon();
            this.copyMenuItem.Name = "saoChépToolStripMenuItem1";
            this.copyMenuItem.Size = new System.Drawing.Size(142, 22);
            this.copyMenuItem.Text = "Sao chép";
            this.copyMenuItem.Click += new System.EventHandler(this.OnCopyClick);
            //
            // toolStripSeparator7
            //
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(139, 6);
            //
            // renameMenuItem
            //
            this.renameMenuItem.Image = GetAuxiliaryIcon();
            this.renameMenuItem.Name = "xóaVĩnhViễnToolStripMenuItem";
            this.renameMenuItem.Size = new System.Drawing.Size(142, 22);
            this.renameMenuItem.Text = "Xóa vĩnh viễn";
            this.renameMenuItem.Click += new System.EventHandler(this.OnDeleteClick);
            //
            // toolStripSeparator8
            //
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(139, 6);
            //
            // mởRộngToolStripMenuItem1
            //
            this.mởRộngToolStripMenuItem1.Name = "mởRộngToolStripMenuItem1";
            this.mởRộngToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.mởRộngToolStripMenuItem1.Text = "Mở rộng";
            this.mởRộngToolStripMenuItem1.Click += new System.EventHandler(this.OnExpandAllClick);
            //
            // thuGọnToolStripMenuItem1
            //
            this.thuGọnToolStripMenuItem1.Name = "thuGọnToolStripMenuItem1";
            this.thuGọnToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.thuGọnToolStripMenuItem1.Text = "Thu gọn";
            this.thuGọnToolStripMenuItem1.Click += new System.EventHandler(this.OnCollapseAllClick);
            //
            // imageList1
            //
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Recycle32.ico");
            this.imageList1.Images.SetKeyName(1, "Delete.ico");
            //
            // dropMenu
            //
            this.dropMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.dropMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.pasteMenuItem,
                this.insertMenuItem,
                this.moveMenuItem});
            this.dropMenu.Name = "mnuDragDrop";
            this.dropMenu.Size = new System.Drawing.Size(178, 70);
            //
            // pasteMenuItem
            //
            this.pasteMenuItem.Image = GetPlaceholderIcon();
            this.pasteMenuItem.Name = "diChuyểnLênTrênToolStripMenuItem";
            this.pasteMenuItem.Size = new System.Drawing.Size(177, 22);
            this.pasteMenuItem.Text = "Di chuyển lên trên";
            this.pasteMenuItem.Click += new System.EventHandler(this.OnExpandClick);
            //
            // insertMenuItem
            //
            this.insertMenuItem.Image = GetFilterIcon();
            this.insertMenuItem.Name = "diChuyểnLàmConToolStripMenuItem";
            this.insertMenuItem.Size = new System.Drawing.Size(177, 22);
            this.insertMenuItem.Text = "Di chuyển làm con";
            this.insertMenuItem.Click += new System.EventHandler(this.OnCollapseClick);
            //
            // moveMenuItem
            //
            this.moveMenuItem.Image = GetRefreshIcon();
            this.moveMenuItem.Name = "diChuyểnXuốngPhíaDướiToolStripMenuItem";
            this.moveMenuItem.Size = new System.Drawing.Size(177, 22);
            this.moveMenuItem.Text = "Di chuyển xuống dưới";
            this.moveMenuItem.Click += new System.EventHandler(this.OnMoveDownClick);
            //
            // mnuReadOnly
            //
            this.mnuReadOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.mnuReadOnly.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.sắpXếpTheoToolStripMenuItem,
                this.refreshToolStripMenuItem2});
            this.mnuReadOnly.Name = "mnuReadOnly";
            this.mnuReadOnly.Size = new System.Drawing.Size(138, 48);
            this.mnuReadOnly.Opening += new System.ComponentModel.CancelEventHandler(this.OnReadOnlyMenuOpening);
            //
            // sắpXếpTheoToolStripMenuItem
            //
            this.sắpXếpTheoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tênToolStripMenuItem2,
                this.thứTựTùyChọnToolStripMenuItem2});
            this.sắpXếpTheoToolStripMenuItem.Name = "sắpXếpTheoToolStripMenuItem";
            this.sắpXếpTheoToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.sắpXếpTheoToolStripMenuItem.Text = "Sắp xếp theo";
            //
            // tênToolStripMenuItem2
            //
            this.tênToolStripMenuItem2.Name = "tênToolStripMenuItem2";
            this.tênToolStripMenuItem2.Size = new System.Drawing.Size(149, 22);
            this.tênToolStripMenuItem2.Text = "Tên";
            this.tênToolStripMenuItem2.Click += new System.EventHandler(this.OnSortByNameClick);
            //
            // thứTựTùyChọnToolStripMenuItem2
            //
            this.thứTựTùyChọnToolStripMenuItem2.Name = "thứTựTùyChọnToolStripMenuItem2";
            this.thứTựTùyChọnToolStripMenuItem2.Size = new System.Drawing.Size(149, 22);
            this.thứTựTùyChọnToolStripMenuItem2.Text = "Thứ tự tùy chọn";
            this.thứTựTùyChọnToolStripMenuItem2.Click += new System.EventHandler(this.OnCustomOrderClick);
            //
            // refreshToolStripMenuItem2
            //
            this.refreshToolStripMenuItem2.Image = GetSecondaryIcon();
            this.refreshToolStripMenuItem2.Name = "refreshToolStripMenuItem2";
            this.refreshToolStripMenuItem2.Size = new System.Drawing.Size(137, 22);
            this.refreshToolStripMenuItem2.Text = "Refresh";
            this.refreshToolStripMenuItem2.Click += new System.EventHandler(this.OnRefreshClick);
            //
            // No1TreeTable
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvMain);
            this.Name = "No1TreeTable";
            this.Size = new System.Drawing.Size(348, 305);
            this.mnuPopup.ResumeLayout(false);
            this.nodeContextMenu.ResumeLayout(false);
            this.dropMenu.ResumeLayout(false);
            this.mnuReadOnly.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TreeView tvMain;
        private System.Windows.Forms.ContextMenuStrip mnuPopup;
        private System.Windows.Forms.ToolStripMenuItem thêmMớiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thêmMớiToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem thêmNhanhToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem thêmPhânCáchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thêmThưMụcToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thêmConToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thêmMớiToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem thêmNhanhToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem thêmThưMụcToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem chỉnhSửaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sắpXếpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tênToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thứTựTùyChọnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem saoChépToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mởRộngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thuGọnToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem xóaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem đổiTênToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thùngRácToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem biểuTượngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thuộcTínhToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip nodeContextMenu;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem sắpXếpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tênToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem thứTựTùyChọnToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem renameMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mởRộngToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem thuGọnToolStripMenuItem1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip dropMenu;
        private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveMenuItem;
        private System.Windows.Forms.ContextMenuStrip mnuReadOnly;
        private System.Windows.Forms.ToolStripMenuItem sắpXếpTheoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tênToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem thứTựTùyChọnToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem2;
    }
}
