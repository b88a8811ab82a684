/*
 * Builds the control's fixed layout: a DataGridView filling the control, its event handlers, and
 * three context menus whose items and Opening events are bound to the class's handler methods.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ElleTix.Utils;
using ElleTix.Sys;
using ElleTix.Db;
using System.Data.SqlClient;
using System.ComponentModel;
using Ionic.Zip;
using Aspose.Cells;
using ElleTix.Designer;
using System.ComponentModel.Design;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing.Design;
using DbMapping;

namespace ElleTix.Sys
{
    /// <summary>
    /// Lớp define 1 dynamic db grid
    /// </summary>
    public partial class No1DataGrid : System.Windows.Forms.UserControl, ISupportInitialize, IManagement
    {
        /// <summary>
        /// Initialization is bracketed by BeginInit/SuspendLayout and EndInit/ResumeLayout so
        /// property settings apply together rather than re-laying out after each one.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(No1DataGrid));
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quickAddMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quickUpdateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.setValueMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator5 = new System.Windows.Forms.ToolStripSeparator();
            this.removeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.copyCellMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.autoSizeColumnsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visibleColumnsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.readOnlyMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.readOnlyCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readOnlyVisibleColumnsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator6 = new System.Windows.Forms.ToolStripSeparator();
            this.readOnlyRefreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readOnlySearchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readOnlyPrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator8 = new System.Windows.Forms.ToolStripSeparator();
            this.readOnlyAutoSizeColumnsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readOnlyPropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recycleMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator9 = new System.Windows.Forms.ToolStripSeparator();
            this.recycleSortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recycleRefreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recycleCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator7 = new System.Windows.Forms.ToolStripSeparator();
            this.permanentDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recyclePropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.readOnlyMenu.SuspendLayout();
            this.recycleMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = GetGridBackgroundColor();
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Name = "grMain";
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.Size = new System.Drawing.Size(313, 278);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellDoubleClick);
            this.dataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnGridScroll);
            this.dataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseDown);
            this.dataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.OnUserDeletingRow);
            this.dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnCellBeginEdit);
            this.dataGridView.CurrentCellChanged += new System.EventHandler(this.OnCurrentCellChanged);
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellEndEdit);
            this.dataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnRowPostPaint);
            this.dataGridView.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.OnColumnAdded);
            this.dataGridView.Sorted += new System.EventHandler(this.OnGridSorted);
            this.dataGridView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.OnUserDeletedRow);
            this.dataGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseUp);
            this.dataGridView.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.OnCellToolTipTextNeeded);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGridKeyDown);
            this.dataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.OnColumnWidthChanged);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.UpdateToolbarState);
            // 
            // contextMenu
            // 
            this.contextMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMenuItem,
            this.quickAddMenuItem,
            this.quickUpdateMenuItem,
            this.setMenuItem,
            this.separator1,
            this.setValueMenuItem,
            this.filterMenuItem,
            this.separator5,
            this.removeMenuItem,
            this.refreshMenuItem,
            this.printMenuItem,
            this.separator2,
            this.copyCellMenuItem,
            this.deleteMenuItem,
            this.clearMenuItem,
            this.separator3,
            this.autoSizeColumnsMenuItem,
            this.visibleColumnsMenuItem,
            this.editMenuItem});
            this.contextMenu.Name = "mnuPopup";
            this.contextMenu.Size = new System.Drawing.Size(197, 358);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuOpening);
            // 
            // addMenuItem
            // 
            this.addMenuItem.Image = GetAddIcon();
            this.addMenuItem.Name = "thêmMớiToolStripMenuItem";
            this.addMenuItem.Size = new System.Drawing.Size(196, 22);
            this.addMenuItem.Text = "&Thêm mới";
            this.addMenuItem.Click += new System.EventHandler(this.OnAddClick);
            // 
            // quickAddMenuItem
            // 
            this.quickAddMenuItem.Name = "thêmNhanhToolStripMenuItem";
            this.quickAddMenuItem.Size = new System.Drawing.Size(196, 22);
            this.quickAddMenuItem.Text = "Thêm nhanh (excel)";
            this.quickAddMenuItem.Click += new System.EventHandler(this.OnQuickAddClick);
            // 
            // quickUpdateMenuItem
            // 
            this.quickUpdateMenuItem.Name = "cậpNhậtNhanhexcelToolStripMenuItem";
            this.quickUpdateMenuItem.Size = new System.Drawing.Size(196, 22);
            this.quickUpdateMenuItem.Text = "Cập nhật nhanh (excel)";
            this.quickUpdateMenuItem.Click += new System.EventHandler(this.OnQuickUpdateClick);
            // 
            // setMenuItem
            // 
            this.setMenuItem.Image = GetEditIcon();
            this.setMenuItem.Name = "sửaChữaToolStripMenuItem";
            this.setMenuItem.Size = new System.Drawing.Size(196, 22);
            this.setMenuItem.Text = "&Chỉnh sửa";
            this.setMenuItem.Click += new System.EventHandler(this.OnEditClick);
            // 
            // separator1
            // 
            this.separator1.Name = "toolStripSeparator1";
            this.separator1.Size = new System.Drawing.Size(193, 6);
            // 
            // setValueMenuItem
            // 
            this.setValueMenuItem.Name = "đặtGiáTrịToolStripMenuItem";
            this.setValueMenuItem.Size = new System.Drawing.Size(196, 22);
            this.setValueMenuItem.Text = "Đặt giá trị";
            this.setValueMenuItem.DropDownOpening += new System.EventHandler(this.SuspendEvents);
            this.setValueMenuItem.Click += new System.EventHandler(this.OnSetValueClick);
            // 
            // filterMenuItem
            // 
            this.filterMenuItem.Name = "lọcTheoGiáTrịToolStripMenuItem";
            this.filterMenuItem.Size = new System.Drawing.Size(196, 22);
            this.filterMenuItem.Text = "Lọc theo giá trị";
            this.filterMenuItem.Visible = false;
            this.filterMenuItem.DropDownOpening += new System.EventHandler(this.ResumeEvents);
            this.filterMenuItem.Click += new System.EventHandler(this.OnFilterClick);
            // 
            // separator5
            // 
            this.separator5.Name = "toolStripSeparator5";
            this.separator5.Size = new System.Drawing.Size(193, 6);
            // 
            // removeMenuItem
            // 
            this.removeMenuItem.Name = "sắpXếpTheoToolStripMenuItem";
            this.removeMenuItem.Size = new System.Drawing.Size(196, 22);
            this.removeMenuItem.Text = "Sắp xế&p theo";
            // 
            // refreshMenuItem
            // 
            this.refreshMenuItem.Image = GetRefreshIcon();
            this.refreshMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshMenuItem.Size = new System.Drawing.Size(196, 22);
            this.refreshMenuItem.Text = "&Refresh";
            this.refreshMenuItem.Click += new System.EventHandler(this.RebuildColumnMenus);
            // 
            // printMenuItem
            // 
            this.printMenuItem.Name = "inDanhSáchToolStripMenuItem";
            this.printMenuItem.Size = new System.Drawing.Size(196, 22);
            this.printMenuItem.Text = "In danh sách";
            this.printMenuItem.Click += new System.EventHandler(this.OnPrintClick);
            // 
            // separator2
            // 
            this.separator2.Name = "toolStripSeparator2";
            this.separator2.Size = new System.Drawing.Size(193, 6);
            // 
            // copyCellMenuItem
            // 
            this.copyCellMenuItem.Image = GetCopyIcon();
            this.copyCellMenuItem.Name = "saoChépÔToolStripMenuItem";
            this.copyCellMenuItem.Size = new System.Drawing.Size(196, 22);
            this.copyCellMenuItem.Text = "Sao chép ô";
            this.copyCellMenuItem.Click += new System.EventHandler(this.OnCopyCellClick);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = GetCopyIcon();
            this.deleteMenuItem.Name = "saoChépToolStripMenuItem";
            this.deleteMenuItem.Size = new System.Drawing.Size(196, 22);
            this.deleteMenuItem.Text = "&Sao chép vùng chọn";
            this.deleteMenuItem.Click += new System.EventHandler(this.OnCopySelectionClick);
            // 
            // clearMenuItem
            // 
            this.clearMenuItem.Image = GetDeleteIcon();
            this.clearMenuItem.Name = "xóaToolStripMenuItem";
            this.clearMenuItem.Size = new System.Drawing.Size(196, 22);
            this.clearMenuItem.Text = "&Xóa";
            this.clearMenuItem.Click += new System.EventHandler(this.OnDeleteClick);
            // 
            // separator3
            // 
            this.separator3.Name = "toolStripSeparator3";
            this.separator3.Size = new System.Drawing.Size(193, 6);
            // 
            // autoSizeColumnsMenuItem
            // 
            this.autoSizeColumnsMenuItem.Name = "tựĐộngDãnCộtToolStripMenuItem";
            this.autoSizeColumnsMenuItem.Size = new System.Drawing.Size(196, 22);
            this.autoSizeColumnsMenuItem.Text = "Tự động dãn cột";
            this.autoSizeColumnsMenuItem.Click += new System.EventHandler(this.AutoSizeColumns);
            // 
            // visibleColumnsMenuItem
            // 
            this.visibleColumnsMenuItem.Name = "cộtHiểnThịToolStripMenuItem";
            this.visibleColumnsMenuItem.Size = new System.Drawing.Size(196, 22);
            this.visibleColumnsMenuItem.Text = "Cột hiển thị";
            this.visibleColumnsMenuItem.Click += new System.EventHandler(this.ShowVisibleColumns);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Name = "thuộcTínhToolStripMenuItem";
            this.editMenuItem.Size = new System.Drawing.Size(196, 22);
            this.editMenuItem.Text = "Thuộc tính";
            this.editMenuItem.Click += new System.EventHandler(this.OnPropertiesClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList.TransparentColor = GetTransparentColor();
            this.imageList.Images.SetKeyName(0, "Recycle32.ico");
            this.imageList.Images.SetKeyName(1, "Delete.ico");
            // 
            // readOnlyMenu
            // 
            this.readOnlyMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.readOnlyMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readOnlyCopyMenuItem,
            this.readOnlyVisibleColumnsMenuItem,
            this.separator6,
            this.readOnlyRefreshMenuItem,
            this.readOnlySearchMenuItem,
            this.readOnlyPrintMenuItem,
            this.separator8,
            this.readOnlyAutoSizeColumnsMenuItem,
            this.readOnlyPropertiesMenuItem});
            this.readOnlyMenu.Name = "mnuReadOnly";
            this.readOnlyMenu.Size = new System.Drawing.Size(163, 170);
            this.readOnlyMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnReadOnlyMenuOpening);
            // 
            // readOnlyCopyMenuItem
            // 
            this.readOnlyCopyMenuItem.Image = GetCopyIcon();
            this.readOnlyCopyMenuItem.Name = "saoChépToolStripMenuItem1";
            this.readOnlyCopyMenuItem.Size = new System.Drawing.Size(162, 22);
            this.readOnlyCopyMenuItem.Text = "Sao chép";
            this.readOnlyCopyMenuItem.Click += new System.EventHandler(this.OnReadOnlyCopyClick);
            // 
            // readOnlyVisibleColumnsMenuItem
            // 
            this.readOnlyVisibleColumnsMenuItem.Name = "cộtHiểnThịToolStripMenuItem1";
            this.readOnlyVisibleColumnsMenuItem.Size = new System.Drawing.Size(162, 22);
            this.readOnlyVisibleColumnsMenuItem.Text = "Cột hiển thị";
            this.readOnlyVisibleColumnsMenuItem.Click += new System.EventHandler(this.ShowVisibleColumns);
            // 
            // separator6
            // 
            this.separator6.Name = "toolStripSeparator6";
            this.separator6.Size = new System.Drawing.Size(159, 6);
            // 
            // readOnlyRefreshMenuItem
            // 
            this.readOnlyRefreshMenuItem.Image = GetRefreshIcon();
            this.readOnlyRefreshMenuItem.Name = "refreshToolStripMenuItem1";
            this.readOnlyRefreshMenuItem.Size = new System.Drawing.Size(162, 22);
            this.readOnlyRefreshMenuItem.Text = "&Refresh";
            this.readOnlyRefreshMenuItem.Click += new System.EventHandler(this.OnReadOnlyRefreshClick);
            // 
            // readOnlySearchMenuItem
            // 
            this.readOnlySearchMenuItem.Image = GetSearchIcon();
            this.readOnlySearchMenuItem.Name = "tìmKiếmToolStripMenuItem1";
            this.readOnlySearchMenuItem.Size = new System.Drawing.Size(162, 22);
            this.readOnlySearchMenuItem.Text = "Tìm kiếm...";
            // 
            // readOnlyPrintMenuItem
            // 
            this.readOnlyPrintMenuItem.Name = "inDanhSáchToolStripMenuItem1";
            this.readOnlyPrintMenuItem.Size = new System.Drawing.Size(162, 22);
            this.readOnlyPrintMenuItem.Text = "In danh sách";
            this.readOnlyPrintMenuItem.Click += new System.EventHandler(this.OnReadOnlyPrintClick);
            // 
            // separator8
            // 
            this.separator8.Name = "toolStripSeparator8";
            this.separator8.Size = new System.Drawing.Size(159, 6);
            // 
            // readOnlyAutoSizeColumnsMenuItem
            // 
            this.readOnlyAutoSizeColumnsMenuItem.Name = "tựĐộngDãnCộtToolStripMenuItem1";
            this.readOnlyAutoSizeColumnsMenuItem.Size = new System.Drawing.Size(162, 22);
            this.readOnlyAutoSizeColumnsMenuItem.Text = "Tự động dãn cột";
            this.readOnlyAutoSizeColumnsMenuItem.Click += new System.EventHandler(this.AutoSizeColumns);
            // 
            // readOnlyPropertiesMenuItem
            // 
            this.readOnlyPropertiesMenuItem.Name = "thuộcTínhToolStripMenuItem1";
            this.readOnlyPropertiesMenuItem.Size = new System.Drawing.Size(162, 22);
            this.readOnlyPropertiesMenuItem.Text = "Thuộc tính";
            this.readOnlyPropertiesMenuItem.Click += new System.EventHandler(this.OnReadOnlyPropertiesClick);
            // 
            // recycleMenu
            // 
            this.recycleMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.recycleMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restoreMenuItem,
            this.separator9,
            this.recycleSortMenuItem,
            this.recycleRefreshMenuItem,
            this.recycleCopyMenuItem,
            this.separator7,
            this.permanentDeleteMenuItem,
            this.recyclePropertiesMenuItem});
            this.recycleMenu.Name = "contextMenuStrip1";
            this.recycleMenu.Size = new System.Drawing.Size(146, 148);
            this.recycleMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnRecycleMenuOpening);
            // 
            // restoreMenuItem
            // 
            this.restoreMenuItem.Image = GetUndoIcon();
            this.restoreMenuItem.Name = "khôiPhụcToolStripMenuItem";
            this.restoreMenuItem.Size = new System.Drawing.Size(145, 22);
            this.restoreMenuItem.Text = "Khôi phục";
            this.restoreMenuItem.Click += new System.EventHandler(this.OnRestoreClick);
            // 
            // separator9
            // 
            this.separator9.Name = "toolStripSeparator9";
            this.separator9.Size = new System.Drawing.Size(142, 6);
            // 
            // recycleSortMenuItem
            // 
            this.recycleSortMenuItem.Name = "sắpXếpToolStripMenuItem1";
            this.recycleSortMenuItem.Size = new System.Drawing.Size(145, 22);
            this.recycleSortMenuItem.Text = "Sắp xếp";
            // 
            // recycleRefreshMenuItem
            // 
            this.recycleRefreshMenuItem.Image = GetRefreshIcon();
            this.recycleRefreshMenuItem.Name = "toolStripMenuItem1";
            this.recycleRefreshMenuItem.Size = new System.Drawing.Size(145, 22);
            this.recycleRefreshMenuItem.Text = "Refresh";
            this.recycleRefreshMenuItem.Click += new System.EventHandler(this.OnRecycleRefreshClick);
            // 
            // recycleCopyMenuItem
            // 
            this.recycleCopyMenuItem.Image = GetCopyIcon();
            this.recycleCopyMenuItem.Name = "tsbSaoChep";
            this.recycleCopyMenuItem.Size = new System.Drawing.Size(145, 22);
            this.recycleCopyMenuItem.Text = "Sao chép";
            this.recycleCopyMenuItem.Click += new System.EventHandler(this.OnRecycleCopyClick);
            // 
            // separator7
            // 
            this.separator7.Name = "toolStripSeparator7";
            this.separator7.Size = new System.Drawing.Size(142, 6);
            // 
            // permanentDeleteMenuItem
            // 
            this.permanentDeleteMenuItem.Image = GetDeleteIcon();
            this.permanentDeleteMenuItem.Name = "xóaVĩnhViễnToolStripMenuItem";
            this.permanentDeleteMenuItem.Size = new System.Drawing.Size(145, 22);
            this.permanentDeleteMenuItem.Text = "Xóa vĩnh viễn";
            this.permanentDeleteMenuItem.Click += new System.EventHandler(this.OnPermanentDeleteClick);
            // 
            // recyclePropertiesMenuItem
            // 
            this.recyclePropertiesMenuItem.Name = "thuộcTínhToolStripMenuItem2";
            this.recyclePropertiesMenuItem.Size = new System.Drawing.Size(145, 22);
            this.recyclePropertiesMenuItem.Text = "Thuộc tính";
            this.recyclePropertiesMenuItem.Click += new System.EventHandler(this.OnPropertiesClick);
            // 
            // No1DataGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "No1DataGrid";
            this.Size = new System.Drawing.Size(313, 278);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.readOnlyMenu.ResumeLayout(false);
            this.recycleMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
