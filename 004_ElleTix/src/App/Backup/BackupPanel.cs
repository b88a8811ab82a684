/*
 * Lays out a SQL editor, toolbar and message tab.
 */
using System;
using System.Windows.Forms;

namespace App.Backup
{
    partial class BackupPanel : UserControl
    {
        /// <summary>
        /// Suspends layout until every child control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupPanel));
            this.cachedState = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.queryEditor = new FastColoredTextBoxNS.FastColoredTextBox();
            this.headerBrush = new System.Windows.Forms.ToolStrip();
            this.exportButton2 = new System.Windows.Forms.ToolStripButton();
            this.dataContext = new System.Windows.Forms.ToolStripSeparator();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.commandTarget = new System.Windows.Forms.ToolStripButton();
            this.statusLabel = new System.Windows.Forms.ToolStripSeparator();
            this.searchFilter = new System.Windows.Forms.ToolStripButton();
            this.sortOrder = new System.Windows.Forms.ToolStripSeparator();
            this.pageIndex = new System.Windows.Forms.ToolStripButton();
            this.logDatabase = new System.Windows.Forms.ToolStripButton();
            this.errorMessage = new System.Windows.Forms.ToolStripSeparator();
            this.lastUpdated = new System.Windows.Forms.ToolStripButton();
            this.borderColor = new System.Windows.Forms.ToolStripButton();
            this.refreshTimer = new System.Windows.Forms.ToolStripSeparator();
            this.refreshButton = new System.Windows.Forms.ToolStripButton();
            this.keyBindings = new System.Windows.Forms.ToolStripButton();
            this.clipboardData = new System.Windows.Forms.ToolStripButton();
            this.gridSource = new System.Windows.Forms.TabControl();
            this.closingTab = new System.Windows.Forms.TabPage();
            this.logBox = new System.Windows.Forms.TextBox();
            this.cancelButton = new System.Windows.Forms.StatusStrip();
            this.itemList = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuSource = new System.Windows.Forms.ToolStripStatusLabel();
            this.clearButton = new System.Windows.Forms.ToolStripProgressBar();
            this.iconList = new System.Windows.Forms.ImageList(this.components);
            this.backColor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.foreColor = new System.Windows.Forms.ToolStripMenuItem();
            this.exportButton = new System.Windows.Forms.ToolStripMenuItem();
            this.clearButton2 = new System.Windows.Forms.ToolStripMenuItem();
            this.eventLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tagValue = new System.Windows.Forms.ToolStripSeparator();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnWidth = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.cachedState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cachedState.Panel1)).BeginInit();
            this.cachedState.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cachedState.Panel2)).BeginInit();
            this.cachedState.Panel2.SuspendLayout();
            this.cachedState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.queryEditor)).BeginInit();
            this.headerBrush.SuspendLayout();
            this.gridSource.SuspendLayout();
            this.closingTab.SuspendLayout();
            this.cancelButton.SuspendLayout();
            this.backColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // cachedState
            // 
            this.cachedState.Cursor = System.Windows.Forms.Cursors.Default;
            this.cachedState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cachedState.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.cachedState.Location = new System.Drawing.Point(0, 0);
            this.cachedState.Name = "kryptonSplitContainer1";
            this.cachedState.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // cachedState.Panel1
            // 
            this.cachedState.Panel1.Controls.Add(this.queryEditor);
            this.cachedState.Panel1.Controls.Add(this.headerBrush);
            // 
            // cachedState.Panel2
            // 
            this.cachedState.Panel2.Controls.Add(this.gridSource);
            this.cachedState.Size = new System.Drawing.Size(943, 456);
            this.cachedState.SplitterDistance = 195;
            this.cachedState.TabIndex = 0;
            // 
            // queryEditor
            // 
            this.queryEditor.AllowMacroRecording = false;
            this.queryEditor.AutoScrollMinSize = new System.Drawing.Size(27, 16);
            this.queryEditor.BackBrush = null;
            this.queryEditor.CharHeight = 16;
            this.queryEditor.CharWidth = 8;
            this.queryEditor.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.queryEditor.DescriptionFile = "D:\\Projects\\FastColored\\FastColoredTextBox-master\\Binary\\sqlDesc.xml";
            this.queryEditor.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.queryEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryEditor.IsReplaceMode = false;
            this.queryEditor.LeftBracket = '(';
            this.queryEditor.LineInterval = 2;
            this.queryEditor.Location = new System.Drawing.Point(0, 25);
            this.queryEditor.Name = "txtSql";
            this.queryEditor.Paddings = new System.Windows.Forms.Padding(0);
            this.queryEditor.RightBracket = ')';
            this.queryEditor.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.queryEditor.Size = new System.Drawing.Size(943, 170);
            this.queryEditor.TabIndex = 7;
            this.queryEditor.Zoom = 100;
            this.queryEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnRefreshKeyDown);
            // 
            // headerBrush
            // 
            this.headerBrush.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.headerBrush.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportButton2,
            this.dataContext,
            this.saveButton,
            this.commandTarget,
            this.statusLabel,
            this.searchFilter,
            this.sortOrder,
            this.pageIndex,
            this.logDatabase,
            this.errorMessage,
            this.lastUpdated,
            this.borderColor,
            this.refreshTimer,
            this.refreshButton,
            this.keyBindings,
            this.clipboardData});
            this.headerBrush.Location = new System.Drawing.Point(0, 0);
            this.headerBrush.Name = "toolStrip1";
            this.headerBrush.Size = new System.Drawing.Size(943, 25);
            this.headerBrush.TabIndex = 2;
            this.headerBrush.Text = "toolStrip1";
            // 
            // exportButton2
            // 
            this.exportButton2.Image = GetResourceOne();
            this.exportButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportButton2.Name = "tsbExec";
            this.exportButton2.Size = new System.Drawing.Size(121, 22);
            this.exportButton2.Text = "Chạy câu lệnh Sql";
            this.exportButton2.Click += new System.EventHandler(this.OnRunQueryClicked);
            // 
            // dataContext
            // 
            this.dataContext.Name = "toolStripSeparator1";
            this.dataContext.Size = new System.Drawing.Size(6, 25);
            // 
            // saveButton
            // 
            this.saveButton.Image = GetResourceTwo();
            this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveButton.Name = "tsbBackupData";
            this.saveButton.Size = new System.Drawing.Size(66, 22);
            this.saveButton.Text = "Sao lưu";
            this.saveButton.Click += new System.EventHandler(this.StartBackup);
            // 
            // commandTarget
            // 
            this.commandTarget.Image = ((System.Drawing.Image)(resources.GetObject("tsbKiemTra.Image")));
            this.commandTarget.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.commandTarget.Name = "tsbKiemTra";
            this.commandTarget.Size = new System.Drawing.Size(71, 22);
            this.commandTarget.Text = "Kiểm tra";
            this.commandTarget.Click += new System.EventHandler(this.RunUpdate);
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "toolStripSeparator2";
            this.statusLabel.Size = new System.Drawing.Size(6, 25);
            // 
            // searchFilter
            // 
            this.searchFilter.Image = ((System.Drawing.Image)(resources.GetObject("tsbUpdate.Image")));
            this.searchFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.searchFilter.Name = "tsbUpdate";
            this.searchFilter.Size = new System.Drawing.Size(75, 22);
            this.searchFilter.Text = "Cập nhật";
            this.searchFilter.Click += new System.EventHandler(this.PromptAutoUpdate);
            // 
            // sortOrder
            // 
            this.sortOrder.Name = "toolStripSeparator3";
            this.sortOrder.Size = new System.Drawing.Size(6, 25);
            // 
            // pageIndex
            // 
            this.pageIndex.Image = ((System.Drawing.Image)(resources.GetObject("tsbToiUu.Image")));
            this.pageIndex.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pageIndex.Name = "tsbToiUu";
            this.pageIndex.Size = new System.Drawing.Size(61, 22);
            this.pageIndex.Text = "Tối ưu";
            this.pageIndex.Click += new System.EventHandler(this.CreateMissingIndexes);
            // 
            // logDatabase
            // 
            this.logDatabase.CheckOnClick = true;
            this.logDatabase.Image = ((System.Drawing.Image)(resources.GetObject("tsbLog.Image")));
            this.logDatabase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.logDatabase.Name = "tsbLog";
            this.logDatabase.Size = new System.Drawing.Size(47, 22);
            this.logDatabase.Text = "Log";
            this.logDatabase.Click += new System.EventHandler(this.ApplyLogSettings);
            // 
            // errorMessage
            // 
            this.errorMessage.Name = "toolStripSeparator4";
            this.errorMessage.Size = new System.Drawing.Size(6, 25);
            // 
            // lastUpdated
            // 
            this.lastUpdated.Image = GetResourceThree();
            this.lastUpdated.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lastUpdated.Name = "tsbExportCode";
            this.lastUpdated.Size = new System.Drawing.Size(91, 22);
            this.lastUpdated.Text = "Export Code";
            this.lastUpdated.Click += new System.EventHandler(this.ExportBackupToZip);
            // 
            // borderColor
            // 
            this.borderColor.Image = GetResourceFour();
            this.borderColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.borderColor.Name = "tsbImportCode";
            this.borderColor.Size = new System.Drawing.Size(92, 22);
            this.borderColor.Text = "Import code";
            this.borderColor.Click += new System.EventHandler(this.ImportBackupFromZip);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Name = "toolStripSeparator6";
            this.refreshTimer.Size = new System.Drawing.Size(6, 25);
            // 
            // refreshButton
            // 
            this.refreshButton.Image = GetResourceFive();
            this.refreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshButton.Name = "tsbVisualStudio";
            this.refreshButton.Size = new System.Drawing.Size(95, 22);
            this.refreshButton.Text = "Visual Studio";
            this.refreshButton.Click += new System.EventHandler(this.ToggleEnabled);
            // 
            // keyBindings
            // 
            this.keyBindings.Image = GetResourceSix();
            this.keyBindings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.keyBindings.Name = "tsbSaveVisual";
            this.keyBindings.Size = new System.Drawing.Size(51, 22);
            this.keyBindings.Text = "Save";
            this.keyBindings.Click += new System.EventHandler(this.ConfirmAction);
            // 
            // clipboardData
            // 
            this.clipboardData.Image = ((System.Drawing.Image)(resources.GetObject("tsbDoiType.Image")));
            this.clipboardData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.clipboardData.Name = "tsbDoiType";
            this.clipboardData.Size = new System.Drawing.Size(71, 22);
            this.clipboardData.Text = "Đổi type";
            this.clipboardData.Click += new System.EventHandler(this.OpenSettingsDialog);
            // 
            // gridSource
            // 
            this.gridSource.Controls.Add(this.closingTab);
            this.gridSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSource.Location = new System.Drawing.Point(0, 0);
            this.gridSource.Name = "tabResult";
            this.gridSource.SelectedIndex = 0;
            this.gridSource.Size = new System.Drawing.Size(943, 256);
            this.gridSource.TabIndex = 0;
            // 
            // closingTab
            // 
            this.closingTab.Controls.Add(this.logBox);
            this.closingTab.Controls.Add(this.cancelButton);
            this.closingTab.Location = new System.Drawing.Point(4, 22);
            this.closingTab.Name = "tabPage1";
            this.closingTab.Padding = new System.Windows.Forms.Padding(3);
            this.closingTab.Size = new System.Drawing.Size(935, 230);
            this.closingTab.TabIndex = 0;
            this.closingTab.Text = "Thông báo";
            this.closingTab.UseVisualStyleBackColor = true;
            // 
            // logBox
            // 
            this.logBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.logBox.Location = new System.Drawing.Point(3, 3);
            this.logBox.Multiline = true;
            this.logBox.Name = "txtMsg";
            this.logBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.logBox.Size = new System.Drawing.Size(929, 202);
            this.logBox.TabIndex = 2;
            this.logBox.WordWrap = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cancelButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemList,
            this.menuSource,
            this.clearButton});
            this.cancelButton.Location = new System.Drawing.Point(3, 205);
            this.cancelButton.Name = "statusStrip1";
            this.cancelButton.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.cancelButton.Size = new System.Drawing.Size(929, 22);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "statusStrip1";
            // 
            // itemList
            // 
            this.itemList.Name = "tsbMayChu";
            this.itemList.Size = new System.Drawing.Size(59, 17);
            this.itemList.Text = "Máy chủ: ";
            // 
            // menuSource
            // 
            this.menuSource.Name = "tsbCSDL";
            this.menuSource.Size = new System.Drawing.Size(855, 17);
            this.menuSource.Spring = true;
            this.menuSource.Text = "Cơ sở dữ liệu: ";
            this.menuSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // clearButton
            // 
            this.clearButton.Name = "progress";
            this.clearButton.Size = new System.Drawing.Size(100, 16);
            this.clearButton.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.clearButton.Visible = false;
            // 
            // iconList
            // 
            this.iconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.iconList.TransparentColor = System.Drawing.Color.Transparent;
            this.iconList.Images.SetKeyName(0, "function.png");
            this.iconList.Images.SetKeyName(1, "table.png");
            this.iconList.Images.SetKeyName(2, "Querry.ico");
            this.iconList.Images.SetKeyName(3, "Store2.ico");
            this.iconList.Images.SetKeyName(4, "Column3.ico");
            this.iconList.Images.SetKeyName(5, "var.png");
            this.iconList.Images.SetKeyName(6, "column.png");
            this.iconList.Images.SetKeyName(7, "interface.png");
            this.iconList.Images.SetKeyName(8, "application_search.gif");
            this.iconList.Images.SetKeyName(9, "messages_16.png");
            // 
            // backColor
            // 
            this.backColor.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.backColor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.foreColor,
            this.exportButton,
            this.clearButton2,
            this.eventLog,
            this.tagValue,
            this.copyMenuItem,
            this.columnWidth});
            this.backColor.Name = "mnuCopy";
            this.backColor.Size = new System.Drawing.Size(248, 142);
            this.backColor.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuOpening);
            // 
            // foreColor
            // 
            this.foreColor.Name = "saoChépGiáTrịÔToolStripMenuItem";
            this.foreColor.Size = new System.Drawing.Size(247, 22);
            this.foreColor.Text = "Sao chép giá trị ô";
            this.foreColor.Click += new System.EventHandler(this.CopySelectedValue);
            // 
            // exportButton
            // 
            this.exportButton.Name = "saoChépVùngChọnToolStripMenuItem";
            this.exportButton.Size = new System.Drawing.Size(247, 22);
            this.exportButton.Text = "Sao chép vùng chọn";
            this.exportButton.Click += new System.EventHandler(this.CopyWithoutHeaders);
            // 
            // clearButton2
            // 
            this.clearButton2.Name = "saoChépVùngChọnKèmTiêuĐềToolStripMenuItem";
            this.clearButton2.Size = new System.Drawing.Size(247, 22);
            this.clearButton2.Text = "Sao chép vùng chọn kèm tiêu đề";
            this.clearButton2.Click += new System.EventHandler(this.CopyWithHeaders);
            // 
            // eventLog
            // 
            this.eventLog.Name = "sinhCâuLệnhInsertDữLiệuToolStripMenuItem";
            this.eventLog.Size = new System.Drawing.Size(247, 22);
            this.eventLog.Text = "Sinh câu lệnh insert dữ liệu";
            // 
            // tagValue
            // 
            this.tagValue.Name = "toolStripSeparator5";
            this.tagValue.Size = new System.Drawing.Size(244, 6);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Name = "saoChépToolStripMenuItem";
            this.copyMenuItem.Size = new System.Drawing.Size(247, 22);
            this.copyMenuItem.Text = "Sao chép tiêu đề cột";
            this.copyMenuItem.Click += new System.EventHandler(this.CopySelectedName);
            // 
            // columnWidth
            // 
            this.columnWidth.Name = "saoChépTiêuĐềTấtCảCácCộtToolStripMenuItem";
            this.columnWidth.Size = new System.Drawing.Size(247, 22);
            this.columnWidth.Text = "Sao chép tiêu đề tất cả các cột";
            this.columnWidth.Click += new System.EventHandler(this.CopyColumnHeaders);
            // 
            // SqlQuerry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cachedState);
            this.Name = "SqlQuerry";
            this.Size = new System.Drawing.Size(943, 456);
            ((System.ComponentModel.ISupportInitialize)(this.cachedState.Panel1)).EndInit();
            this.cachedState.Panel1.ResumeLayout(false);
            this.cachedState.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cachedState.Panel2)).EndInit();
            this.cachedState.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cachedState)).EndInit();
            this.cachedState.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.queryEditor)).EndInit();
            this.headerBrush.ResumeLayout(false);
            this.headerBrush.PerformLayout();
            this.gridSource.ResumeLayout(false);
            this.closingTab.ResumeLayout(false);
            this.closingTab.PerformLayout();
            this.cancelButton.ResumeLayout(false);
            this.cancelButton.PerformLayout();
            this.backColor.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
