#pragma warning disable 1591

namespace ColumnTreeEditor {
	internal partial class ColumnTreeView : System.Windows.Forms.UserControl, ElleTix.Sys.INo1Control {
		#region Component Designer generated code
		/// <summary> 
		/// Обязательный метод для поддержки конструктора - не изменяйте 
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnTreeView));
			this.SourceItem = new Aga.Controls.Tree.TreeViewAdv();
			this.delayTimer = new Aga.Controls.Tree.TreeColumn();
			this.badgeControl = new Aga.Controls.Tree.TreeColumn();
			this.collapseButton = new Aga.Controls.Tree.TreeColumn();
			this.headerColumn = new Aga.Controls.Tree.TreeColumn();
			this.hasContent = new Aga.Controls.Tree.TreeColumn();
			this.animationTimer = new Aga.Controls.Tree.TreeColumn();
			this.visibleControl = new Aga.Controls.Tree.TreeColumn();
			this.refreshControl = new Aga.Controls.Tree.TreeColumn();
			this.toggleControl = new Aga.Controls.Tree.TreeColumn();
			this.contextControl = new Aga.Controls.Tree.TreeColumn();
			this.enabledControl = new Aga.Controls.Tree.TreeColumn();
			this.groupControl = new Aga.Controls.Tree.TreeColumn();
			this.valueControl = new Aga.Controls.Tree.TreeColumn();
			this.keyControl = new Aga.Controls.Tree.TreeColumn();
			this.tooltipControl = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.rowHeightControl = new System.Windows.Forms.ToolStripMenuItem();
			this.isFirstChildSelected = new System.Windows.Forms.ToolStripMenuItem();
			this.headerControl = new System.Windows.Forms.ToolStripSeparator();
			this.canCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.rowControl = new System.Windows.Forms.ToolStripMenuItem();
			this.canMoveUp = new System.Windows.Forms.ToolStripMenuItem();
			this.canRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.columnControl = new System.Windows.Forms.ToolStripSeparator();
			this.statusControl = new System.Windows.Forms.ToolStripMenuItem();
			this.summaryControl = new System.Windows.Forms.ToolStripMenuItem();
			this.nameControl = new System.Windows.Forms.ToolStripSeparator();
			this.copyViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rootControl = new System.Windows.Forms.ToolStripMenuItem();
			this.pathText = new System.Windows.Forms.ToolStripMenuItem();
			this.iconControl = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
			this.checkControl = new Aga.Controls.Tree.NodeControls.NodeIcon();
			this.subtitleText = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.ntxtCaption = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.indicatorControl = new Aga.Controls.Tree.NodeControls.NodeComboBox();
			this.nodeIdControl = new Aga.Controls.Tree.NodeControls.NodeComboBox();
			this.spacingControl = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.focusControl = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.scrollControl = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.labelControl = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
			this.menuControl = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
			this.sortControl = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.titleText = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.countControl = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.lineControl = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
			this.cellControl = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.footnoteControl = new System.Windows.Forms.ToolStripMenuItem();
			this.tooltipControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// SourceItem
			// 
			this.SourceItem.BackColor = System.Drawing.SystemColors.Window;
			this.SourceItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SourceItem.Columns.Add(this.delayTimer);
			this.SourceItem.Columns.Add(this.badgeControl);
			this.SourceItem.Columns.Add(this.collapseButton);
			this.SourceItem.Columns.Add(this.headerColumn);
			this.SourceItem.Columns.Add(this.hasContent);
			this.SourceItem.Columns.Add(this.animationTimer);
			this.SourceItem.Columns.Add(this.visibleControl);
			this.SourceItem.Columns.Add(this.refreshControl);
			this.SourceItem.Columns.Add(this.toggleControl);
			this.SourceItem.Columns.Add(this.contextControl);
			this.SourceItem.Columns.Add(this.enabledControl);
			this.SourceItem.Columns.Add(this.groupControl);
			this.SourceItem.Columns.Add(this.valueControl);
			this.SourceItem.Columns.Add(this.keyControl);
			this.SourceItem.ContextMenuStrip = this.tooltipControl;
			this.SourceItem.Cursor = System.Windows.Forms.Cursors.Default;
			this.SourceItem.DefaultToolTipProvider = null;
			this.SourceItem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SourceItem.DragDropMarkColor = System.Drawing.Color.Black;
			this.SourceItem.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SourceItem.GridLineStyle = Aga.Controls.Tree.GridLineStyle.Vertical;
			this.SourceItem.LineColor = System.Drawing.SystemColors.ControlDark;
			this.SourceItem.LoadOnDemand = true;
			this.SourceItem.Location = new System.Drawing.Point(0, 0);
			this.SourceItem.Model = null;
			this.SourceItem.Name = "tvMain";
			this.SourceItem.NodeControls.Add(this.iconControl);
			this.SourceItem.NodeControls.Add(this.checkControl);
			this.SourceItem.NodeControls.Add(this.subtitleText);
			this.SourceItem.NodeControls.Add(this.ntxtCaption);
			this.SourceItem.NodeControls.Add(this.indicatorControl);
			this.SourceItem.NodeControls.Add(this.nodeIdControl);
			this.SourceItem.NodeControls.Add(this.spacingControl);
			this.SourceItem.NodeControls.Add(this.focusControl);
			this.SourceItem.NodeControls.Add(this.scrollControl);
			this.SourceItem.NodeControls.Add(this.labelControl);
			this.SourceItem.NodeControls.Add(this.menuControl);
			this.SourceItem.NodeControls.Add(this.sortControl);
			this.SourceItem.NodeControls.Add(this.titleText);
			this.SourceItem.NodeControls.Add(this.countControl);
			this.SourceItem.NodeControls.Add(this.lineControl);
			this.SourceItem.NodeControls.Add(this.cellControl);
			this.SourceItem.SelectedNode = null;
			this.SourceItem.Size = new System.Drawing.Size(1009, 439);
			this.SourceItem.TabIndex = 1;
			this.SourceItem.Text = "treeViewAdv1";
			this.SourceItem.UseColumns = true;
			// 
			// delayTimer
			// 
			this.delayTimer.Header = "Dữ liệu";
			this.delayTimer.SortOrder = System.Windows.Forms.SortOrder.None;
			this.delayTimer.TooltipText = null;
			this.delayTimer.Width = 200;
			// 
			// badgeControl
			// 
			this.badgeControl.Header = "Tiêu đề";
			this.badgeControl.SortOrder = System.Windows.Forms.SortOrder.None;
			this.badgeControl.TooltipText = null;
			this.badgeControl.Width = 120;
			// 
			// collapseButton
			// 
			this.collapseButton.Header = "Tổng cộng";
			this.collapseButton.SortOrder = System.Windows.Forms.SortOrder.None;
			this.collapseButton.TooltipText = null;
			this.collapseButton.Width = 100;
			// 
			// headerColumn
			// 
			this.headerColumn.Header = "Sắp xếp";
			this.headerColumn.SortOrder = System.Windows.Forms.SortOrder.None;
			this.headerColumn.TooltipText = null;
			this.headerColumn.Width = 100;
			// 
			// hasContent
			// 
			this.hasContent.Header = "Tham số";
			this.hasContent.SortOrder = System.Windows.Forms.SortOrder.None;
			this.hasContent.TooltipText = null;
			this.hasContent.Width = 100;
			// 
			// animationTimer
			// 
			this.animationTimer.Header = "Điều kiện";
			this.animationTimer.SortOrder = System.Windows.Forms.SortOrder.None;
			this.animationTimer.TooltipText = null;
			this.animationTimer.Width = 150;
			// 
			// visibleControl
			// 
			this.visibleControl.Header = "Công thức";
			this.visibleControl.IsVisible = false;
			this.visibleControl.SortOrder = System.Windows.Forms.SortOrder.None;
			this.visibleControl.TooltipText = null;
			this.visibleControl.Width = 100;
			// 
			// refreshControl
			// 
			this.refreshControl.Header = "Ẩn";
			this.refreshControl.IsVisible = false;
			this.refreshControl.SortOrder = System.Windows.Forms.SortOrder.None;
			this.refreshControl.TooltipText = null;
			// 
			// toggleControl
			// 
			this.toggleControl.Header = "Ko sửa";
			this.toggleControl.IsVisible = false;
			this.toggleControl.SortOrder = System.Windows.Forms.SortOrder.None;
			this.toggleControl.TooltipText = null;
			this.toggleControl.Width = 70;
			// 
			// contextControl
			// 
			this.contextControl.Header = "Thay thế";
			this.contextControl.SortOrder = System.Windows.Forms.SortOrder.None;
			this.contextControl.TooltipText = null;
			this.contextControl.Width = 80;
			// 
			// enabledControl
			// 
			this.enabledControl.Header = "Thứ tự";
			this.enabledControl.IsVisible = false;
			this.enabledControl.SortOrder = System.Windows.Forms.SortOrder.None;
			this.enabledControl.TooltipText = null;
			// 
			// groupControl
			// 
			this.groupControl.Header = "Alias";
			this.groupControl.SortOrder = System.Windows.Forms.SortOrder.None;
			this.groupControl.TooltipText = null;
			this.groupControl.Width = 80;
			// 
			// valueControl
			// 
			this.valueControl.Header = "Bắt buộc";
			this.valueControl.SortOrder = System.Windows.Forms.SortOrder.None;
			this.valueControl.TooltipText = null;
			this.valueControl.Width = 60;
			// 
			// keyControl
			// 
			this.keyControl.Header = "Không trùng";
			this.keyControl.SortOrder = System.Windows.Forms.SortOrder.None;
			this.keyControl.TooltipText = null;
			this.keyControl.Width = 70;
			// 
			// tooltipControl
			// 
			this.tooltipControl.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.tooltipControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.rowHeightControl,
			this.isFirstChildSelected,
			this.headerControl,
			this.canCopy,
			this.rowControl,
			this.canMoveUp,
			this.canRemove,
			this.columnControl,
			this.statusControl,
			this.summaryControl,
			this.nameControl,
			this.copyViewToolStripMenuItem,
			this.rootControl,
			this.pathText,
			this.footnoteControl});
			this.tooltipControl.Name = "mnu";
			this.tooltipControl.Size = new System.Drawing.Size(181, 308);
			this.tooltipControl.Opening += new System.ComponentModel.CancelEventHandler(this.UpdateButtonStates);
			// 
			// rowHeightControl
			// 
			this.rowHeightControl.Name = "tsbThemBangGoc";
			this.rowHeightControl.Size = new System.Drawing.Size(180, 22);
			this.rowHeightControl.Text = "Thêm bảng gốc";
			this.rowHeightControl.Click += new System.EventHandler(this.RebuildTree);
			// 
			// isFirstChildSelected
			// 
			this.isFirstChildSelected.Image = GetResourceValue();
			this.isFirstChildSelected.Name = "xóaBảngGốcToolStripMenuItem";
			this.isFirstChildSelected.Size = new System.Drawing.Size(180, 22);
			this.isFirstChildSelected.Text = "Xóa bảng gốc";
			this.isFirstChildSelected.Click += new System.EventHandler(this.ConfirmAndClearNodes);
			// 
			// headerControl
			// 
			this.headerControl.Name = "toolStripSeparator1";
			this.headerControl.Size = new System.Drawing.Size(177, 6);
			// 
			// canCopy
			// 
			this.canCopy.Image = GetCopyImage();
			this.canCopy.Name = "copyThamSốToolStripMenuItem";
			this.canCopy.Size = new System.Drawing.Size(180, 22);
			this.canCopy.Text = "Copy tham số";
			this.canCopy.Click += new System.EventHandler(this.CaptureSelectedValue);
			// 
			// rowControl
			// 
			this.rowControl.Name = "copyTrườngDữLiệuToolStripMenuItem";
			this.rowControl.Size = new System.Drawing.Size(180, 22);
			this.rowControl.Text = "Copy trường dữ liệu";
			this.rowControl.Click += new System.EventHandler(this.ComposeKeyText);
			// 
			// canMoveUp
			// 
			this.canMoveUp.Image = GetResourceValue();
			this.canMoveUp.Name = "xóaThamSốToolStripMenuItem";
			this.canMoveUp.Size = new System.Drawing.Size(180, 22);
			this.canMoveUp.Text = "Xóa tham số";
			this.canMoveUp.Click += new System.EventHandler(this.ClearNodeText);
			// 
			// canRemove
			// 
			this.canRemove.Image = GetAlternateResource();
			this.canRemove.Name = "dánThamSốToolStripMenuItem";
			this.canRemove.Size = new System.Drawing.Size(180, 22);
			this.canRemove.Text = "Dán tham số";
			this.canRemove.Click += new System.EventHandler(this.ApplyCapturedValue);
			// 
			// columnControl
			// 
			this.columnControl.Name = "toolStripSeparator2";
			this.columnControl.Size = new System.Drawing.Size(177, 6);
			// 
			// statusControl
			// 
			this.statusControl.Name = "thêmTrườngToolStripMenuItem";
			this.statusControl.Size = new System.Drawing.Size(180, 22);
			this.statusControl.Text = "Thêm trường";
			this.statusControl.Click += new System.EventHandler(this.AddCustomField);
			// 
			// summaryControl
			// 
			this.summaryControl.Name = "xóaTrườngToolStripMenuItem";
			this.summaryControl.Size = new System.Drawing.Size(180, 22);
			this.summaryControl.Text = "Xóa trường";
			this.summaryControl.Click += new System.EventHandler(this.RemoveSelectedNode);
			// 
			// nameControl
			// 
			this.nameControl.Name = "toolStripSeparator3";
			this.nameControl.Size = new System.Drawing.Size(177, 6);
			// 
			// copyViewToolStripMenuItem
			// 
			this.copyViewToolStripMenuItem.Name = "copyViewToolStripMenuItem";
			this.copyViewToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.copyViewToolStripMenuItem.Text = "Copy View";
			this.copyViewToolStripMenuItem.Click += new System.EventHandler(this.copyViewToolStripMenuItem_Click);
			// 
			// rootControl
			// 
			this.rootControl.Name = "dansVToolStripMenuItem";
			this.rootControl.Size = new System.Drawing.Size(180, 22);
			this.rootControl.Text = "Dán View";
			this.rootControl.Click += new System.EventHandler(this.dánViewToolStripMenuItem_Click);
			// 
			// pathText
			// 
			this.pathText.Image = GetSecondaryResource();
			this.pathText.Name = "đặtĐiềuKiệnToolStripMenuItem";
			this.pathText.Size = new System.Drawing.Size(180, 22);
			this.pathText.Text = "Đặt điều kiện";
			this.pathText.Click += new System.EventHandler(this.AddNodeFromDialog);
			// 
			// iconControl
			// 
			this.iconControl.DataPropertyName = "Checked";
			this.iconControl.EditEnabled = true;
			this.iconControl.LeftMargin = 0;
			this.iconControl.ParentColumn = this.delayTimer;
			this.iconControl.CheckStateChanged += new System.EventHandler<Aga.Controls.Tree.TreePathEventArgs>(this.UpdateCheckStates);
			// 
			// checkControl
			// 
			this.checkControl.DataPropertyName = "Image";
			this.checkControl.LeftMargin = 1;
			this.checkControl.ParentColumn = this.delayTimer;
			this.checkControl.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
			// 
			// subtitleText
			// 
			this.subtitleText.DataPropertyName = "Text";
			this.subtitleText.IncrementalSearchEnabled = true;
			this.subtitleText.LeftMargin = 3;
			this.subtitleText.ParentColumn = this.delayTimer;
			// 
			// ntxtCaption
			// 
			this.ntxtCaption.DataPropertyName = "Caption";
			this.ntxtCaption.EditEnabled = true;
			this.ntxtCaption.IncrementalSearchEnabled = true;
			this.ntxtCaption.LeftMargin = 3;
			this.ntxtCaption.ParentColumn = this.badgeControl;
			// 
			// indicatorControl
			// 
			this.indicatorControl.DataPropertyName = "Total";
			this.indicatorControl.DropDownItems.Add("");
			this.indicatorControl.DropDownItems.Add("SUM");
			this.indicatorControl.DropDownItems.Add("AVG");
			this.indicatorControl.DropDownItems.Add("MAX");
			this.indicatorControl.DropDownItems.Add("MIN");
			this.indicatorControl.DropDownItems.Add("COUNT");
			this.indicatorControl.EditEnabled = true;
			this.indicatorControl.IncrementalSearchEnabled = true;
			this.indicatorControl.LeftMargin = 3;
			this.indicatorControl.ParentColumn = this.collapseButton;
			// 
			// nodeIdControl
			// 
			this.nodeIdControl.DataPropertyName = "Sort";
			this.nodeIdControl.DropDownItems.Add("");
			this.nodeIdControl.DropDownItems.Add("ASC");
			this.nodeIdControl.DropDownItems.Add("DESC");
			this.nodeIdControl.EditEnabled = true;
			this.nodeIdControl.IncrementalSearchEnabled = true;
			this.nodeIdControl.LeftMargin = 3;
			this.nodeIdControl.ParentColumn = this.headerColumn;
			// 
			// spacingControl
			// 
			this.spacingControl.DataPropertyName = "Condition";
			this.spacingControl.EditEnabled = true;
			this.spacingControl.EditOnClick = true;
			this.spacingControl.IncrementalSearchEnabled = true;
			this.spacingControl.LeftMargin = 3;
			this.spacingControl.ParentColumn = this.animationTimer;
			// 
			// focusControl
			// 
			this.focusControl.DataPropertyName = "ParamCaption";
			this.focusControl.IncrementalSearchEnabled = true;
			this.focusControl.LeftMargin = 3;
			this.focusControl.ParentColumn = this.hasContent;
			// 
			// scrollControl
			// 
			this.scrollControl.DataPropertyName = "Formula";
			this.scrollControl.EditEnabled = true;
			this.scrollControl.EditOnClick = true;
			this.scrollControl.IncrementalSearchEnabled = true;
			this.scrollControl.LeftMargin = 3;
			this.scrollControl.ParentColumn = this.visibleControl;
			// 
			// labelControl
			// 
			this.labelControl.DataPropertyName = "DontCreateColumn";
			this.labelControl.EditEnabled = true;
			this.labelControl.LeftMargin = 0;
			this.labelControl.ParentColumn = this.refreshControl;
			// 
			// menuControl
			// 
			this.menuControl.DataPropertyName = "ReadOnly";
			this.menuControl.EditEnabled = true;
			this.menuControl.LeftMargin = 0;
			this.menuControl.ParentColumn = this.toggleControl;
			// 
			// sortControl
			// 
			this.sortControl.DataPropertyName = "Replace";
			this.sortControl.EditEnabled = true;
			this.sortControl.IncrementalSearchEnabled = true;
			this.sortControl.LeftMargin = 3;
			this.sortControl.ParentColumn = this.contextControl;
			// 
			// titleText
			// 
			this.titleText.DataPropertyName = "SelectOrder";
			this.titleText.EditEnabled = true;
			this.titleText.IncrementalSearchEnabled = true;
			this.titleText.LeftMargin = 3;
			this.titleText.ParentColumn = this.enabledControl;
			// 
			// countControl
			// 
			this.countControl.DataPropertyName = "Alias";
			this.countControl.EditEnabled = true;
			this.countControl.IncrementalSearchEnabled = true;
			this.countControl.LeftMargin = 3;
			this.countControl.ParentColumn = this.groupControl;
			// 
			// lineControl
			// 
			this.lineControl.DataPropertyName = "NotEmpty";
			this.lineControl.EditEnabled = true;
			this.lineControl.LeftMargin = 0;
			this.lineControl.ParentColumn = this.valueControl;
			// 
			// cellControl
			// 
			this.cellControl.DataPropertyName = "NotDuplicate";
			this.cellControl.EditEnabled = true;
			this.cellControl.LeftMargin = 0;
			this.cellControl.ParentColumn = this.keyControl;
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "table.png");
			this.imageList.Images.SetKeyName(1, "column.png");
			// 
			// footnoteControl
			// 
			this.footnoteControl.Name = "copyAsSqlToolStripMenuItem";
			this.footnoteControl.Size = new System.Drawing.Size(180, 22);
			this.footnoteControl.Text = "Copy as Sql";
			this.footnoteControl.Click += new System.EventHandler(this.PreviewView);
			// 
			// ColumnTreeView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.SourceItem);
			this.Name = "ViewCreator";
			this.Size = new System.Drawing.Size(1009, 439);
			this.tooltipControl.ResumeLayout(false);
			this.ResumeLayout(false);
			
		}
		#endregion
	}
}

#pragma warning restore 1591
