/*
 * Builds the editor's whole visual structure. It creates one TreeViewAdv that fills the control,
 * fourteen TreeColumn headers and sixteen node controls. Each node control binds by property name
 * to the node objects and draws inside one parent column. It also builds a context menu of twelve
 * commands and three separators, whose clicks route to handler methods on this class. Every field
 * is created first, then configured, then attached, with layout suspended on the menu and on the
 * control until the end so the many property changes cost one layout pass. The tree starts with no
 * model, the menu's Opening event runs UpdateButtonStates before each display, and the check box
 * in the first column raises OnNodeFilter when toggled.
 */
using System;

namespace ColumnDesigner
{
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

    internal partial class ColumnTreeEditor : UserControl, ElleTix.Sys.INo1Control
    {
        /// <summary>
        /// NoInlining keeps this as its own method frame under the JIT. Every field it assigns is
        /// null until it has run, so nothing that touches the tree, its columns or the menu may run
        /// before it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuildTreeLayout()
        {
            // Passing this container to the ContextMenuStrip and ImageList constructors registers
            // those two with it, so disposing components disposes them as well.
            this.components = new System.ComponentModel.Container();
            // Reads the resources stored for the ColumnTreeEditor type; in this method it supplies
            // only the image list stream further down.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnTreeEditor));
            // The field named SelectedNode holds the TreeViewAdv itself, not a node; every column
            // and node control created next is attached to it.
            this.SelectedNode = new Aga.Controls.Tree.TreeViewAdv();
            this.textWidthLimit = new Aga.Controls.Tree.TreeColumn();
            this.toolbarButton = new Aga.Controls.Tree.TreeColumn();
            this.editableFlag = new Aga.Controls.Tree.TreeColumn();
            this.titleColumn = new Aga.Controls.Tree.TreeColumn();
            this.dirtyFlag = new Aga.Controls.Tree.TreeColumn();
            this.timerInterval = new Aga.Controls.Tree.TreeColumn();
            this.visibleFlag = new Aga.Controls.Tree.TreeColumn();
            this.refreshFlag = new Aga.Controls.Tree.TreeColumn();
            this.selectableFlag = new Aga.Controls.Tree.TreeColumn();
            this.contextMenu = new Aga.Controls.Tree.TreeColumn();
            this.hoverFlag = new Aga.Controls.Tree.TreeColumn();
            this.indentLevel = new Aga.Controls.Tree.TreeColumn();
            this.saveFlag = new Aga.Controls.Tree.TreeColumn();
            this.themeName = new Aga.Controls.Tree.TreeColumn();
            this.labelControl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.iconControl = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseButton = new System.Windows.Forms.ToolStripMenuItem();
            this.dataBinder = new System.Windows.Forms.ToolStripSeparator();
            this.cellPadding = new System.Windows.Forms.ToolStripMenuItem();
            this.columnWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.removeButton = new System.Windows.Forms.ToolStripMenuItem();
            this.expandButton = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeCache = new System.Windows.Forms.ToolStripSeparator();
            this.rowCache = new System.Windows.Forms.ToolStripMenuItem();
            this.exportBuffer = new System.Windows.Forms.ToolStripMenuItem();
            this.tooltipText = new System.Windows.Forms.ToolStripSeparator();
            this.sourceTable = new System.Windows.Forms.ToolStripMenuItem();
            this.columnMap = new System.Windows.Forms.ToolStripMenuItem();
            this.busyFlag = new System.Windows.Forms.ToolStripMenuItem();
            // Each node control draws, and where enabled edits, one property of every node row;
            // they are created here in the same order they are added to the tree below.
            this.searchBox = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.sortOrder = new Aga.Controls.Tree.NodeControls.NodeIcon();
            this.nameTextControl = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.stateTracker = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.rowBuffer = new Aga.Controls.Tree.NodeControls.NodeComboBox();
            this.headerLabel = new Aga.Controls.Tree.NodeControls.NodeComboBox();
            this.footerLabel = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.dropTarget = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.groupHeader = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.filterText = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.readOnlyCheckBox = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.keyBuffer = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.titleTextControl = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.loadCount = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.zoomLevel = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.focusOwner = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.copyAsSqlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // Paired with the two ResumeLayout(false) calls at the end, which lift the suspension
            // without forcing an immediate layout pass.
            this.labelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // SelectedNode
            // 
            this.SelectedNode.BackColor = System.Drawing.SystemColors.Window;
            this.SelectedNode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Columns are shown left to right in the order added, so moving an Add call reorders
            // the headers; ParentColumn assignments below point at these objects, not at
            // positions, and follow a moved column.
            this.SelectedNode.Columns.Add(this.textWidthLimit);
            this.SelectedNode.Columns.Add(this.toolbarButton);
            this.SelectedNode.Columns.Add(this.editableFlag);
            this.SelectedNode.Columns.Add(this.titleColumn);
            this.SelectedNode.Columns.Add(this.dirtyFlag);
            this.SelectedNode.Columns.Add(this.timerInterval);
            this.SelectedNode.Columns.Add(this.visibleFlag);
            this.SelectedNode.Columns.Add(this.refreshFlag);
            this.SelectedNode.Columns.Add(this.selectableFlag);
            this.SelectedNode.Columns.Add(this.contextMenu);
            this.SelectedNode.Columns.Add(this.hoverFlag);
            this.SelectedNode.Columns.Add(this.indentLevel);
            this.SelectedNode.Columns.Add(this.saveFlag);
            this.SelectedNode.Columns.Add(this.themeName);
            // Right-clicking the tree opens labelControl, the context menu configured further
            // down.
            this.SelectedNode.ContextMenuStrip = this.labelControl;
            this.SelectedNode.Cursor = System.Windows.Forms.Cursors.Default;
            this.SelectedNode.DefaultToolTipProvider = null;
            // Dock Fill makes the tree track the control's size, so the Size assigned below is
            // only its starting value.
            this.SelectedNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectedNode.DragDropMarkColor = System.Drawing.Color.Black;
            this.SelectedNode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectedNode.GridLineStyle = Aga.Controls.Tree.GridLineStyle.Vertical;
            this.SelectedNode.LineColor = System.Drawing.SystemColors.ControlDark;
            // With LoadOnDemand the tree asks the model for a node's children when that node is
            // expanded rather than loading every level up front.
            this.SelectedNode.LoadOnDemand = true;
            this.SelectedNode.Location = new System.Drawing.Point(0, 0);
            // While Model is null the tree shows no rows; once a model is assigned, each
            // DataPropertyName below must match a property on that model's node objects for its
            // cell to show a value.
            this.SelectedNode.Model = null;
            this.SelectedNode.Name = "tvMain";
            // Controls that share a column are drawn in the order added, so in the first column
            // the check box comes first, then the icon, then the Text box.
            this.SelectedNode.NodeControls.Add(this.searchBox);
            this.SelectedNode.NodeControls.Add(this.sortOrder);
            this.SelectedNode.NodeControls.Add(this.nameTextControl);
            this.SelectedNode.NodeControls.Add(this.stateTracker);
            this.SelectedNode.NodeControls.Add(this.rowBuffer);
            this.SelectedNode.NodeControls.Add(this.headerLabel);
            this.SelectedNode.NodeControls.Add(this.footerLabel);
            this.SelectedNode.NodeControls.Add(this.dropTarget);
            this.SelectedNode.NodeControls.Add(this.groupHeader);
            this.SelectedNode.NodeControls.Add(this.filterText);
            this.SelectedNode.NodeControls.Add(this.readOnlyCheckBox);
            this.SelectedNode.NodeControls.Add(this.keyBuffer);
            this.SelectedNode.NodeControls.Add(this.titleTextControl);
            this.SelectedNode.NodeControls.Add(this.loadCount);
            this.SelectedNode.NodeControls.Add(this.zoomLevel);
            this.SelectedNode.NodeControls.Add(this.focusOwner);
            this.SelectedNode.SelectedNode = null;
            this.SelectedNode.Size = new System.Drawing.Size(1009, 439);
            this.SelectedNode.TabIndex = 1;
            this.SelectedNode.Text = "treeViewAdv1";
            // UseColumns turns on the header row and makes each node control draw inside the
            // column given as its ParentColumn.
            this.SelectedNode.UseColumns = true;
            // 
            // textWidthLimit
            // 
            this.textWidthLimit.Header = "Dữ liệu";
            this.textWidthLimit.SortOrder = System.Windows.Forms.SortOrder.None;
            this.textWidthLimit.TooltipText = null;
            // The visible columns' widths add up to 1060 pixels
            // (200+120+100+100+100+150+80+80+60+70), more than the 1009-pixel starting width, so
            // not every column fits at once.
            this.textWidthLimit.Width = 200;
            // 
            // toolbarButton
            // 
            this.toolbarButton.Header = "Tiêu đề";
            this.toolbarButton.SortOrder = System.Windows.Forms.SortOrder.None;
            this.toolbarButton.TooltipText = null;
            this.toolbarButton.Width = 120;
            // 
            // editableFlag
            // 
            this.editableFlag.Header = "Tổng cộng";
            this.editableFlag.SortOrder = System.Windows.Forms.SortOrder.None;
            this.editableFlag.TooltipText = null;
            this.editableFlag.Width = 100;
            // 
            // titleColumn
            // 
            this.titleColumn.Header = "Sắp xếp";
            this.titleColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.titleColumn.TooltipText = null;
            this.titleColumn.Width = 100;
            // 
            // dirtyFlag
            // 
            this.dirtyFlag.Header = "Tham số";
            this.dirtyFlag.SortOrder = System.Windows.Forms.SortOrder.None;
            this.dirtyFlag.TooltipText = null;
            this.dirtyFlag.Width = 100;
            // 
            // timerInterval
            // 
            this.timerInterval.Header = "Điều kiện";
            this.timerInterval.SortOrder = System.Windows.Forms.SortOrder.None;
            this.timerInterval.TooltipText = null;
            this.timerInterval.Width = 150;
            // 
            // visibleFlag
            // 
            this.visibleFlag.Header = "Công thức";
            // A hidden column keeps its node control: the Formula text box stays bound to this
            // column but is not drawn while IsVisible is false.
            this.visibleFlag.IsVisible = false;
            this.visibleFlag.SortOrder = System.Windows.Forms.SortOrder.None;
            this.visibleFlag.TooltipText = null;
            this.visibleFlag.Width = 100;
            // 
            // refreshFlag
            // 
            this.refreshFlag.Header = "Ẩn";
            // No Width is assigned here, so this hidden column keeps the TreeColumn default;
            // hoverFlag below is the same.
            this.refreshFlag.IsVisible = false;
            this.refreshFlag.SortOrder = System.Windows.Forms.SortOrder.None;
            this.refreshFlag.TooltipText = null;
            // 
            // selectableFlag
            // 
            this.selectableFlag.Header = "Ko sửa";
            this.selectableFlag.IsVisible = false;
            this.selectableFlag.SortOrder = System.Windows.Forms.SortOrder.None;
            this.selectableFlag.TooltipText = null;
            this.selectableFlag.Width = 70;
            // 
            // contextMenu
            // 
            this.contextMenu.Header = "Thay thế";
            this.contextMenu.SortOrder = System.Windows.Forms.SortOrder.None;
            this.contextMenu.TooltipText = null;
            this.contextMenu.Width = 80;
            // 
            // hoverFlag
            // 
            this.hoverFlag.Header = "Thứ tự";
            this.hoverFlag.IsVisible = false;
            this.hoverFlag.SortOrder = System.Windows.Forms.SortOrder.None;
            this.hoverFlag.TooltipText = null;
            // 
            // indentLevel
            // 
            this.indentLevel.Header = "Alias";
            this.indentLevel.SortOrder = System.Windows.Forms.SortOrder.None;
            this.indentLevel.TooltipText = null;
            this.indentLevel.Width = 80;
            // 
            // saveFlag
            // 
            this.saveFlag.Header = "Bắt buộc";
            this.saveFlag.SortOrder = System.Windows.Forms.SortOrder.None;
            this.saveFlag.TooltipText = null;
            this.saveFlag.Width = 60;
            // 
            // themeName
            // 
            this.themeName.Header = "Không trùng";
            this.themeName.SortOrder = System.Windows.Forms.SortOrder.None;
            this.themeName.TooltipText = null;
            this.themeName.Width = 70;
            // 
            // labelControl
            // 
            this.labelControl.Font = new System.Drawing.Font("Segoe UI", 9F);
            // The items are referenced through their fields, so their own configuration blocks,
            // including copyAsSqlMenuItem's near the end, may come after this AddRange; the array
            // order is the menu order.
            this.labelControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iconControl,
            this.collapseButton,
            this.dataBinder,
            this.cellPadding,
            this.columnWidth,
            this.removeButton,
            this.expandButton,
            this.nodeCache,
            this.rowCache,
            this.exportBuffer,
            this.tooltipText,
            this.sourceTable,
            this.columnMap,
            this.busyFlag,
            this.copyAsSqlMenuItem});
            this.labelControl.Name = "mnu";
            this.labelControl.Size = new System.Drawing.Size(181, 308);
            // Opening is cancelable and is raised before every display, so UpdateButtonStates can
            // adjust the items or cancel the menu for the current state of the tree.
            this.labelControl.Opening += new System.ComponentModel.CancelEventHandler(this.UpdateButtonStates);
            // 
            // iconControl
            // 
            this.iconControl.Name = "tsbThemBangGoc";
            this.iconControl.Size = new System.Drawing.Size(180, 22);
            this.iconControl.Text = "Thêm bảng gốc";
            // Items and commands are paired only by these += lines, and the field names do not
            // indicate the command, so follow the Click wiring when changing an entry.
            this.iconControl.Click += new System.EventHandler(this.HandleEditRequest);
            // 
            // collapseButton
            // 
            this.collapseButton.Image = GetResourceObject();
            this.collapseButton.Name = "xóaBảngGốcToolStripMenuItem";
            this.collapseButton.Size = new System.Drawing.Size(180, 22);
            this.collapseButton.Text = "Xóa bảng gốc";
            this.collapseButton.Click += new System.EventHandler(this.ConfirmClearNodes);
            // 
            // dataBinder
            // 
            this.dataBinder.Name = "toolStripSeparator1";
            this.dataBinder.Size = new System.Drawing.Size(177, 6);
            // 
            // cellPadding
            // 
            this.cellPadding.Image = GetCopyImage();
            this.cellPadding.Name = "copyThamSốToolStripMenuItem";
            this.cellPadding.Size = new System.Drawing.Size(180, 22);
            this.cellPadding.Text = "Copy tham số";
            this.cellPadding.Click += new System.EventHandler(this.RefreshSelectedValue);
            // 
            // columnWidth
            // 
            this.columnWidth.Name = "copyTrườngDữLiệuToolStripMenuItem";
            this.columnWidth.Size = new System.Drawing.Size(180, 22);
            this.columnWidth.Text = "Copy trường dữ liệu";
            this.columnWidth.Click += new System.EventHandler(this.BuildKeyCommand);
            // 
            // removeButton
            // 
            this.removeButton.Image = GetResourceObject();
            this.removeButton.Name = "xóaThamSốToolStripMenuItem";
            this.removeButton.Size = new System.Drawing.Size(180, 22);
            this.removeButton.Text = "Xóa tham số";
            this.removeButton.Click += new System.EventHandler(this.ResetSelection);
            // 
            // expandButton
            // 
            this.expandButton.Image = GetIconResource();
            this.expandButton.Name = "dánThamSốToolStripMenuItem";
            this.expandButton.Size = new System.Drawing.Size(180, 22);
            this.expandButton.Text = "Dán tham số";
            this.expandButton.Click += new System.EventHandler(this.PasteParameters);
            // 
            // nodeCache
            // 
            this.nodeCache.Name = "toolStripSeparator2";
            this.nodeCache.Size = new System.Drawing.Size(177, 6);
            // 
            // rowCache
            // 
            this.rowCache.Name = "thêmTrườngToolStripMenuItem";
            this.rowCache.Size = new System.Drawing.Size(180, 22);
            this.rowCache.Text = "Thêm trường";
            this.rowCache.Click += new System.EventHandler(this.AddCustomFieldNode);
            // 
            // exportBuffer
            // 
            this.exportBuffer.Name = "xóaTrườngToolStripMenuItem";
            this.exportBuffer.Size = new System.Drawing.Size(180, 22);
            this.exportBuffer.Text = "Xóa trường";
            this.exportBuffer.Click += new System.EventHandler(this.RemoveSelectedNode);
            // 
            // tooltipText
            // 
            this.tooltipText.Name = "toolStripSeparator3";
            this.tooltipText.Size = new System.Drawing.Size(177, 6);
            // 
            // sourceTable
            // 
            this.sourceTable.Name = "copyViewToolStripMenuItem";
            this.sourceTable.Size = new System.Drawing.Size(180, 22);
            this.sourceTable.Text = "Copy View";
            this.sourceTable.Click += new System.EventHandler(this.CopyView);
            // 
            // columnMap
            // 
            this.columnMap.Name = "dansVToolStripMenuItem";
            this.columnMap.Size = new System.Drawing.Size(180, 22);
            this.columnMap.Text = "Dán View";
            this.columnMap.Click += new System.EventHandler(this.LoadEditValueFromResource);
            // 
            // busyFlag
            // 
            this.busyFlag.Image = GetImageResource();
            this.busyFlag.Name = "đặtĐiềuKiệnToolStripMenuItem";
            this.busyFlag.Size = new System.Drawing.Size(180, 22);
            this.busyFlag.Text = "Đặt điều kiện";
            this.busyFlag.Click += new System.EventHandler(this.ShowAddDialog);
            // 
            // searchBox
            // 
            this.searchBox.DataPropertyName = "Checked";
            this.searchBox.EditEnabled = true;
            // LeftMargin sets the pixels before each control inside the shared first column: 0 for
            // the check box, 1 for the icon and 3 for the Text box.
            this.searchBox.LeftMargin = 0;
            this.searchBox.ParentColumn = this.textWidthLimit;
            this.searchBox.CheckStateChanged += new System.EventHandler<Aga.Controls.Tree.TreePathEventArgs>(this.OnNodeFilter);
            // 
            // sortOrder
            // 
            this.sortOrder.DataPropertyName = "Image";
            this.sortOrder.LeftMargin = 1;
            this.sortOrder.ParentColumn = this.textWidthLimit;
            // Clip draws each node's Image at its own size, cut to the cell, rather than scaling
            // it.
            this.sortOrder.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nameTextControl
            // 
            this.nameTextControl.DataPropertyName = "Text";
            // No EditEnabled is set for the Text box, unlike the Caption box next to it, so its
            // editing stays at the control default; incremental search lets typing jump to a
            // matching node.
            this.nameTextControl.IncrementalSearchEnabled = true;
            this.nameTextControl.LeftMargin = 3;
            this.nameTextControl.ParentColumn = this.textWidthLimit;
            // 
            // stateTracker
            // 
            this.stateTracker.DataPropertyName = "Caption";
            this.stateTracker.EditEnabled = true;
            this.stateTracker.IncrementalSearchEnabled = true;
            this.stateTracker.LeftMargin = 3;
            this.stateTracker.ParentColumn = this.toolbarButton;
            // 
            // rowBuffer
            // 
            this.rowBuffer.DataPropertyName = "Total";
            // The empty first entry lets a user clear the Total value; the other five are the
            // aggregate names offered, and the chosen string is what the combo writes back to the
            // node.
            this.rowBuffer.DropDownItems.Add("");
            this.rowBuffer.DropDownItems.Add("SUM");
            this.rowBuffer.DropDownItems.Add("AVG");
            this.rowBuffer.DropDownItems.Add("MAX");
            this.rowBuffer.DropDownItems.Add("MIN");
            this.rowBuffer.DropDownItems.Add("COUNT");
            this.rowBuffer.EditEnabled = true;
            this.rowBuffer.IncrementalSearchEnabled = true;
            this.rowBuffer.LeftMargin = 3;
            this.rowBuffer.ParentColumn = this.editableFlag;
            // 
            // headerLabel
            // 
            this.headerLabel.DataPropertyName = "Sort";
            // Same pattern for the Sort property: blank clears it, otherwise ASC or DESC.
            this.headerLabel.DropDownItems.Add("");
            this.headerLabel.DropDownItems.Add("ASC");
            this.headerLabel.DropDownItems.Add("DESC");
            this.headerLabel.EditEnabled = true;
            this.headerLabel.IncrementalSearchEnabled = true;
            this.headerLabel.LeftMargin = 3;
            this.headerLabel.ParentColumn = this.titleColumn;
            // 
            // footerLabel
            // 
            this.footerLabel.DataPropertyName = "Condition";
            this.footerLabel.EditEnabled = true;
            // EditOnClick opens the editor on a single click; the Condition and Formula boxes are
            // the only controls here with it set.
            this.footerLabel.EditOnClick = true;
            this.footerLabel.IncrementalSearchEnabled = true;
            this.footerLabel.LeftMargin = 3;
            this.footerLabel.ParentColumn = this.timerInterval;
            // 
            // dropTarget
            // 
            this.dropTarget.DataPropertyName = "ParamCaption";
            // ParamCaption, like Text, has no EditEnabled assignment, so it stays at its default
            // while the text boxes around it are made editable.
            this.dropTarget.IncrementalSearchEnabled = true;
            this.dropTarget.LeftMargin = 3;
            this.dropTarget.ParentColumn = this.dirtyFlag;
            // 
            // groupHeader
            // 
            this.groupHeader.DataPropertyName = "Formula";
            this.groupHeader.EditEnabled = true;
            this.groupHeader.EditOnClick = true;
            this.groupHeader.IncrementalSearchEnabled = true;
            this.groupHeader.LeftMargin = 3;
            this.groupHeader.ParentColumn = this.visibleFlag;
            // 
            // filterText
            // 
            this.filterText.DataPropertyName = "DontCreateColumn";
            this.filterText.EditEnabled = true;
            this.filterText.LeftMargin = 0;
            this.filterText.ParentColumn = this.refreshFlag;
            // 
            // readOnlyCheckBox
            // 
            this.readOnlyCheckBox.DataPropertyName = "ReadOnly";
            this.readOnlyCheckBox.EditEnabled = true;
            this.readOnlyCheckBox.LeftMargin = 0;
            this.readOnlyCheckBox.ParentColumn = this.selectableFlag;
            // 
            // keyBuffer
            // 
            this.keyBuffer.DataPropertyName = "Replace";
            this.keyBuffer.EditEnabled = true;
            this.keyBuffer.IncrementalSearchEnabled = true;
            this.keyBuffer.LeftMargin = 3;
            this.keyBuffer.ParentColumn = this.contextMenu;
            // 
            // titleTextControl
            // 
            this.titleTextControl.DataPropertyName = "SelectOrder";
            this.titleTextControl.EditEnabled = true;
            this.titleTextControl.IncrementalSearchEnabled = true;
            this.titleTextControl.LeftMargin = 3;
            this.titleTextControl.ParentColumn = this.hoverFlag;
            // 
            // loadCount
            // 
            this.loadCount.DataPropertyName = "Alias";
            this.loadCount.EditEnabled = true;
            this.loadCount.IncrementalSearchEnabled = true;
            this.loadCount.LeftMargin = 3;
            this.loadCount.ParentColumn = this.indentLevel;
            // 
            // zoomLevel
            // 
            this.zoomLevel.DataPropertyName = "NotEmpty";
            // NotEmpty and NotDuplicate are check boxes with no event handler attached, so a
            // change goes straight to the node property with nothing else notified from here.
            this.zoomLevel.EditEnabled = true;
            this.zoomLevel.LeftMargin = 0;
            this.zoomLevel.ParentColumn = this.saveFlag;
            // 
            // focusOwner
            // 
            this.focusOwner.DataPropertyName = "NotDuplicate";
            this.focusOwner.EditEnabled = true;
            this.focusOwner.LeftMargin = 0;
            this.focusOwner.ParentColumn = this.themeName;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "table.png");
            this.imageList.Images.SetKeyName(1, "column.png");
            // 
            // copyAsSqlMenuItem
            // 
            this.copyAsSqlMenuItem.Name = "copyAsSqlToolStripMenuItem";
            this.copyAsSqlMenuItem.Size = new System.Drawing.Size(180, 22);
            this.copyAsSqlMenuItem.Text = "Copy as Sql";
            this.copyAsSqlMenuItem.Click += new System.EventHandler(this.LoadViewFromEditValue);
            // 
            // ColumnTreeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // With AutoScaleMode Font the 6x13 base is compared with the font size measured at run
            // time, and the control rescales by that ratio; for a font measuring 7x15, widths grow
            // by 7/6 and heights by 15/13.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SelectedNode);
            // These Name strings, like tvMain and mnu above, differ from the field names; anything
            // that looks controls up by Name has to use the strings, not the fields.
            this.Name = "ViewCreator";
            this.Size = new System.Drawing.Size(1009, 439);
            // Layout resumes on the menu before the control, the reverse of the order it was
            // suspended in; false leaves the pending layout to the next normal pass.
            this.labelControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
