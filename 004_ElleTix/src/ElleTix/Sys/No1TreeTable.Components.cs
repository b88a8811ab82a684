using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    public partial class No1TreeTable: UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(No1TreeTable));
            tvMain = new TreeView();
            mnuPopup = new ContextMenuStrip(components);
            miAdd = new ToolStripMenuItem();
            miAddNew = new ToolStripMenuItem();
            miAddQuick = new ToolStripMenuItem();
            separator1 = new ToolStripSeparator();
            miAddSeparator = new ToolStripMenuItem();
            miAddFolder = new ToolStripMenuItem();
            miAddChild = new ToolStripMenuItem();
            miAddChildNew = new ToolStripMenuItem();
            miAddChildQuick = new ToolStripMenuItem();
            separator10 = new ToolStripSeparator();
            miAddChildFolder = new ToolStripMenuItem();
            miEdit = new ToolStripMenuItem();
            miOrderBy = new ToolStripMenuItem();
            miOrderByName = new ToolStripMenuItem();
            miOrderByCustom = new ToolStripMenuItem();
            miRefresh = new ToolStripMenuItem();
            separator2 = new ToolStripSeparator();
            miCopy = new ToolStripMenuItem();
            separator3 = new ToolStripSeparator();
            miExpand = new ToolStripMenuItem();
            miCollapse = new ToolStripMenuItem();
            separator5 = new ToolStripSeparator();
            miDelete = new ToolStripMenuItem();
            miRename = new ToolStripMenuItem();
            miRecycleBin = new ToolStripMenuItem();
            separator4 = new ToolStripSeparator();
            miIcons = new ToolStripMenuItem();
            miProps = new ToolStripMenuItem();
            nodeMenu = new ContextMenuStrip(components);
            deleteMenuItem = new ToolStripMenuItem();
            separator9 = new ToolStripSeparator();
            miSort = new ToolStripMenuItem();
            miSortByName = new ToolStripMenuItem();
            miSortCustom = new ToolStripMenuItem();
            miRefreshNode = new ToolStripMenuItem();
            copyMenuItem = new ToolStripMenuItem();
            separator7 = new ToolStripSeparator();
            openMenuItem = new ToolStripMenuItem();
            separator8 = new ToolStripSeparator();
            miExpandNode = new ToolStripMenuItem();
            miCollapseNode = new ToolStripMenuItem();
            imageList1 = new ImageList(components);
            dropMenu = new ContextMenuStrip(components);
            moveMenuItem = new ToolStripMenuItem();
            newFolderMenuItem = new ToolStripMenuItem();
            pasteMenuItem = new ToolStripMenuItem();
            mnuReadOnly = new ContextMenuStrip(components);
            miReadOnlyOrderBy = new ToolStripMenuItem();
            miReadOnlyOrderByName = new ToolStripMenuItem();
            miReadOnlyOrderByCustom = new ToolStripMenuItem();
            miReadOnlyRefresh = new ToolStripMenuItem();
            mnuPopup.SuspendLayout();
            nodeMenu.SuspendLayout();
            dropMenu.SuspendLayout();
            mnuReadOnly.SuspendLayout();
            SuspendLayout();
            // 
            // tvMain
            // 
            tvMain.AllowDrop = true;
            tvMain.ContextMenuStrip = mnuPopup;
            tvMain.Dock = DockStyle.Fill;
            tvMain.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tvMain.HideSelection = false;
            tvMain.ItemHeight = 18;
            tvMain.LabelEdit = true;
            tvMain.Location = new Point(0, 0);
            tvMain.Name = "tvMain";
            tvMain.Size = new Size(348, 305);
            tvMain.TabIndex = 16;
            tvMain.NodeMouseDoubleClick += TreeNodeMouseDoubleClick;
            tvMain.AfterLabelEdit += TreeAfterLabelEdit;
            tvMain.MouseUp += TreeMouseUp;
            tvMain.DragDrop += TreeDragDrop;
            tvMain.AfterSelect += TreeAfterSelect;
            tvMain.MouseMove += TreeMouseMove;
            tvMain.MouseDown += TreeMouseDown;
            tvMain.KeyPress += TreeKeyPress;
            tvMain.BeforeLabelEdit += TreeBeforeLabelEdit;
            tvMain.KeyDown += TreeKeyDown;
            tvMain.DragOver += TreeDragOver;
            // 
            // mnuPopup
            // 
            mnuPopup.Font = new Font("Segoe UI", 8.25F);
            mnuPopup.Items.AddRange(new ToolStripItem[] { miAdd, miAddChild, miEdit, miOrderBy, miRefresh, separator2, miCopy, separator3, miExpand, miCollapse, separator5, miDelete, miRename, miRecycleBin, separator4, miIcons, miProps });
            mnuPopup.Name = "mnuPopup";
            mnuPopup.Size = new Size(142, 314);
            mnuPopup.Opening += PopupMenuOpening;
            // 
            // miAdd
            // 
            miAdd.DropDownItems.AddRange(new ToolStripItem[] { miAddNew, miAddQuick, separator1, miAddSeparator, miAddFolder });
            miAdd.Name = "thêmMớiToolStripMenuItem";
            miAdd.Size = new Size(141, 22);
            miAdd.Text = "&Thêm mới";
            // 
            // miAddNew
            // 
            miAddNew.Image = GetPrimaryResource();
            miAddNew.Name = "thêmMớiToolStripMenuItem1";
            miAddNew.Size = new Size(157, 22);
            miAddNew.Text = "Thêm mới";
            miAddNew.Click += AddNewClick;
            // 
            // miAddQuick
            // 
            miAddQuick.Name = "thêmNhanhToolStripMenuItem";
            miAddQuick.Size = new Size(157, 22);
            miAddQuick.Text = "Thêm nhanh";
            miAddQuick.Click += AddQuickClick;
            // 
            // separator1
            // 
            separator1.Name = "toolStripSeparator1";
            separator1.Size = new Size(154, 6);
            // 
            // miAddSeparator
            // 
            miAddSeparator.Image = GetSecondaryResource();
            miAddSeparator.Name = "thêmPhânCáchToolStripMenuItem";
            miAddSeparator.Size = new Size(157, 22);
            miAddSeparator.Text = "Thêm phân cách";
            miAddSeparator.Click += AddSeparatorClick;
            // 
            // miAddFolder
            // 
            miAddFolder.Image = GetTertiaryResource();
            miAddFolder.Name = "thêmThưMụcToolStripMenuItem";
            miAddFolder.Size = new Size(157, 22);
            miAddFolder.Text = "Thêm thư mục";
            miAddFolder.Click += AddFolderClick;
            // 
            // miAddChild
            // 
            miAddChild.DropDownItems.AddRange(new ToolStripItem[] { miAddChildNew, miAddChildQuick, separator10, miAddChildFolder });
            miAddChild.Name = "thêmConToolStripMenuItem";
            miAddChild.Size = new Size(141, 22);
            miAddChild.Text = "Thêm con";
            // 
            // miAddChildNew
            // 
            miAddChildNew.Image = GetPrimaryResource();
            miAddChildNew.Name = "thêmMớiToolStripMenuItem2";
            miAddChildNew.Size = new Size(146, 22);
            miAddChildNew.Text = "Thêm mới";
            miAddChildNew.Click += AddChildNewClick;
            // 
            // miAddChildQuick
            // 
            miAddChildQuick.Name = "thêmNhanhToolStripMenuItem1";
            miAddChildQuick.Size = new Size(146, 22);
            miAddChildQuick.Text = "Thêm nhanh";
            miAddChildQuick.Click += AddChildQuickClick;
            // 
            // separator10
            // 
            separator10.Name = "toolStripSeparator10";
            separator10.Size = new Size(143, 6);
            // 
            // miAddChildFolder
            // 
            miAddChildFolder.Image = GetTertiaryResource();
            miAddChildFolder.Name = "thêmThưMụcToolStripMenuItem1";
            miAddChildFolder.Size = new Size(146, 22);
            miAddChildFolder.Text = "Thêm thư mục";
            miAddChildFolder.Click += AddChildFolderClick;
            // 
            // miEdit
            // 
            miEdit.Image = GetQuaternaryResource();
            miEdit.Name = "chỉnhSửaToolStripMenuItem";
            miEdit.Size = new Size(141, 22);
            miEdit.Text = "&Chỉnh sửa";
            miEdit.Click += EditClick;
            // 
            // miOrderBy
            // 
            miOrderBy.DropDownItems.AddRange(new ToolStripItem[] { miOrderByName, miOrderByCustom });
            miOrderBy.Name = "sắpXếpToolStripMenuItem";
            miOrderBy.Size = new Size(141, 22);
            miOrderBy.Text = "Sắp xếp theo";
            // 
            // miOrderByName
            // 
            miOrderByName.Checked = true;
            miOrderByName.CheckState = CheckState.Checked;
            miOrderByName.Name = "tênToolStripMenuItem";
            miOrderByName.Size = new Size(155, 22);
            miOrderByName.Text = "&Tên";
            miOrderByName.Click += OrderByNameClick;
            // 
            // miOrderByCustom
            // 
            miOrderByCustom.Name = "thứTựTùyChọnToolStripMenuItem";
            miOrderByCustom.Size = new Size(155, 22);
            miOrderByCustom.Text = "&Thứ tự tùy chọn";
            miOrderByCustom.Click += OrderByCustomClick;
            // 
            // miRefresh
            // 
            miRefresh.Image = GetQuinaryResource();
            miRefresh.Name = "refreshToolStripMenuItem";
            miRefresh.Size = new Size(141, 22);
            miRefresh.Text = "&Refresh";
            miRefresh.Click += RefreshClick;
            // 
            // separator2
            // 
            separator2.Name = "toolStripSeparator2";
            separator2.Size = new Size(138, 6);
            // 
            // miCopy
            // 
            miCopy.Image = GetCopyResource();
            miCopy.Name = "saoChépToolStripMenuItem";
            miCopy.Size = new Size(141, 22);
            miCopy.Text = "&Sao chép";
            miCopy.Click += CopyClick;
            // 
            // separator3
            // 
            separator3.Name = "toolStripSeparator3";
            separator3.Size = new Size(138, 6);
            // 
            // miExpand
            // 
            miExpand.Name = "mởRộngToolStripMenuItem";
            miExpand.Size = new Size(141, 22);
            miExpand.Text = "&Mở rộng";
            miExpand.Click += ExpandClick;
            // 
            // miCollapse
            // 
            miCollapse.Name = "thuGọnToolStripMenuItem";
            miCollapse.Size = new Size(141, 22);
            miCollapse.Text = "Th&u gọn";
            miCollapse.Click += CollapseClick;
            // 
            // separator5
            // 
            separator5.Name = "toolStripSeparator5";
            separator5.Size = new Size(138, 6);
            // 
            // miDelete
            // 
            miDelete.Image = GetSenaryResource();
            miDelete.Name = "xóaToolStripMenuItem";
            miDelete.Size = new Size(141, 22);
            miDelete.Text = "&Xóa";
            miDelete.Click += DeleteClick;
            // 
            // miRename
            // 
            miRename.Name = "đổiTênToolStripMenuItem";
            miRename.Size = new Size(141, 22);
            miRename.Text = "Đổ&i tên";
            miRename.Click += RenameClick;
            // 
            // miRecycleBin
            // 
            miRecycleBin.Name = "thùngRácToolStripMenuItem";
            miRecycleBin.Size = new Size(141, 22);
            miRecycleBin.Text = "Thùng rác";
            miRecycleBin.Click += RecycleBinClick;
            // 
            // separator4
            // 
            separator4.Name = "toolStripSeparator4";
            separator4.Size = new Size(138, 6);
            // 
            // miIcons
            // 
            miIcons.Name = "biểuTượngToolStripMenuItem";
            miIcons.Size = new Size(141, 22);
            miIcons.Text = "Biểu tượng";
            miIcons.Click += IconsClick;
            // 
            // miProps
            // 
            miProps.Name = "thuộcTínhToolStripMenuItem";
            miProps.Size = new Size(141, 22);
            miProps.Text = "Thuộc tính";
            miProps.Click += PropertiesClick;
            // 
            // nodeMenu
            // 
            nodeMenu.Font = new Font("Microsoft Sans Serif", 8.25F);
            nodeMenu.Items.AddRange(new ToolStripItem[] { deleteMenuItem, separator9, miSort, miRefreshNode, copyMenuItem, separator7, openMenuItem, separator8, miExpandNode, miCollapseNode });
            nodeMenu.Name = "contextMenuStrip1";
            nodeMenu.Size = new Size(143, 176);
            nodeMenu.Opening += TreeMenuOpening;
            // 
            // deleteMenuItem
            // 
            deleteMenuItem.Image = GetUndoResource();
            deleteMenuItem.Name = "khôiPhụcToolStripMenuItem";
            deleteMenuItem.Size = new Size(142, 22);
            deleteMenuItem.Text = "Khôi phục";
            deleteMenuItem.Click += RestoreClick;
            // 
            // separator9
            // 
            separator9.Name = "toolStripSeparator9";
            separator9.Size = new Size(139, 6);
            // 
            // miSort
            // 
            miSort.DropDownItems.AddRange(new ToolStripItem[] { miSortByName, miSortCustom });
            miSort.Name = "sắpXếpToolStripMenuItem1";
            miSort.Size = new Size(142, 22);
            miSort.Text = "Sắp xếp";
            // 
            // miSortByName
            // 
            miSortByName.Name = "tênToolStripMenuItem1";
            miSortByName.Size = new Size(149, 22);
            miSortByName.Text = "Tên";
            miSortByName.Click += OrderByNameClick;
            // 
            // miSortCustom
            // 
            miSortCustom.Name = "thứTựTùyChọnToolStripMenuItem1";
            miSortCustom.Size = new Size(149, 22);
            miSortCustom.Text = "Thứ tự tùy chọn";
            miSortCustom.Click += OrderByCustomClick;
            // 
            // miRefreshNode
            // 
            miRefreshNode.Image = GetQuinaryResource();
            miRefreshNode.Name = "refreshToolStripMenuItem1";
            miRefreshNode.Size = new Size(142, 22);
            miRefreshNode.Text = "Refresh";
            miRefreshNode.Click += RefreshClick;
            // 
            // copyMenuItem
            // 
            copyMenuItem.Image = GetCopyResource();
            copyMenuItem.Name = "saoChépToolStripMenuItem1";
            copyMenuItem.Size = new Size(142, 22);
            copyMenuItem.Text = "Sao chép";
            copyMenuItem.Click += CopyClick;
            // 
            // separator7
            // 
            separator7.Name = "toolStripSeparator7";
            separator7.Size = new Size(139, 6);
            // 
            // openMenuItem
            // 
            openMenuItem.Image = GetSenaryResource();
            openMenuItem.Name = "xóaVĩnhViễnToolStripMenuItem";
            openMenuItem.Size = new Size(142, 22);
            openMenuItem.Text = "Xóa vĩnh viễn";
            openMenuItem.Click += DeleteClick;
            // 
            // separator8
            // 
            separator8.Name = "toolStripSeparator8";
            separator8.Size = new Size(139, 6);
            // 
            // miExpandNode
            // 
            miExpandNode.Name = "mởRộngToolStripMenuItem1";
            miExpandNode.Size = new Size(142, 22);
            miExpandNode.Text = "Mở rộng";
            miExpandNode.Click += ExpandClick;
            // 
            // miCollapseNode
            // 
            miCollapseNode.Name = "thuGọnToolStripMenuItem1";
            miCollapseNode.Size = new Size(142, 22);
            miCollapseNode.Text = "Thu gọn";
            miCollapseNode.Click += CollapseClick;
            // 
            // imageList1
            // 
            imageList1.ImageStream = ((ImageListStreamer)resources.GetObject("imageList1.ImageStream"));
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "Recycle32.ico");
            imageList1.Images.SetKeyName(1, "Delete.ico");
            // 
            // dropMenu
            // 
            dropMenu.Font = new Font("Microsoft Sans Serif", 8.25F);
            dropMenu.Items.AddRange(new ToolStripItem[] { moveMenuItem, newFolderMenuItem, pasteMenuItem });
            dropMenu.Name = "mnuDragDrop";
            dropMenu.Size = new Size(178, 70);
            // 
            // moveMenuItem
            // 
            moveMenuItem.Image = GetSeptenaryResource();
            moveMenuItem.Name = "diChuyểnLênTrênToolStripMenuItem";
            moveMenuItem.Size = new Size(177, 22);
            moveMenuItem.Text = "Di chuyển lên trên";
            moveMenuItem.Click += MoveToParent;
            // 
            // newFolderMenuItem
            // 
            newFolderMenuItem.Image = GetOctonaryResource();
            newFolderMenuItem.Name = "diChuyểnLàmConToolStripMenuItem";
            newFolderMenuItem.Size = new Size(177, 22);
            newFolderMenuItem.Text = "Di chuyển làm con";
            newFolderMenuItem.Click += MoveToSibling;
            // 
            // pasteMenuItem
            // 
            pasteMenuItem.Image = GetNonaryResource();
            pasteMenuItem.Name = "diChuyểnXuốngPhíaDướiToolStripMenuItem";
            pasteMenuItem.Size = new Size(177, 22);
            pasteMenuItem.Text = "Di chuyển xuống dưới";
            pasteMenuItem.Click += MoveDownClick;
            // 
            // mnuReadOnly
            // 
            mnuReadOnly.Font = new Font("Microsoft Sans Serif", 8.25F);
            mnuReadOnly.Items.AddRange(new ToolStripItem[] { miReadOnlyOrderBy, miReadOnlyRefresh });
            mnuReadOnly.Name = "mnuReadOnly";
            mnuReadOnly.Size = new Size(138, 48);
            mnuReadOnly.Opening += ReadOnlyMenuOpening;
            // 
            // miReadOnlyOrderBy
            // 
            miReadOnlyOrderBy.DropDownItems.AddRange(new ToolStripItem[] { miReadOnlyOrderByName, miReadOnlyOrderByCustom });
            miReadOnlyOrderBy.Name = "sắpXếpTheoToolStripMenuItem";
            miReadOnlyOrderBy.Size = new Size(137, 22);
            miReadOnlyOrderBy.Text = "Sắp xếp theo";
            // 
            // miReadOnlyOrderByName
            // 
            miReadOnlyOrderByName.Name = "tênToolStripMenuItem2";
            miReadOnlyOrderByName.Size = new Size(149, 22);
            miReadOnlyOrderByName.Text = "Tên";
            miReadOnlyOrderByName.Click += OrderByNameClick;
            // 
            // miReadOnlyOrderByCustom
            // 
            miReadOnlyOrderByCustom.Name = "thứTựTùyChọnToolStripMenuItem2";
            miReadOnlyOrderByCustom.Size = new Size(149, 22);
            miReadOnlyOrderByCustom.Text = "Thứ tự tùy chọn";
            miReadOnlyOrderByCustom.Click += OrderByCustomClick;
            // 
            // miReadOnlyRefresh
            // 
            miReadOnlyRefresh.Image = GetQuinaryResource();
            miReadOnlyRefresh.Name = "refreshToolStripMenuItem2";
            miReadOnlyRefresh.Size = new Size(137, 22);
            miReadOnlyRefresh.Text = "Refresh";
            miReadOnlyRefresh.Click += RefreshClick;
            // 
            // No1TreeTable
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tvMain);
            Name = "No1TreeTable";
            Size = new Size(348, 305);
            mnuPopup.ResumeLayout(false);
            nodeMenu.ResumeLayout(false);
            dropMenu.ResumeLayout(false);
            mnuReadOnly.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
