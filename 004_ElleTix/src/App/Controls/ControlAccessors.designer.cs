namespace App.Controls
{
    partial class ControlAccessors
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cachedValue = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlAccessors));
            this.extraSlot01 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.sqlEditor = new FastColoredTextBoxNS.FastColoredTextBox();
            this.extraSlot05 = new System.Windows.Forms.ToolStrip();
            this.enableCheckBox = new System.Windows.Forms.ToolStripButton();
            this.extraSlot10 = new System.Windows.Forms.ToolStripSeparator();
            this.extraSlot11 = new System.Windows.Forms.ToolStripButton();
            this.extraSlot13 = new System.Windows.Forms.ToolStripButton();
            this.extraSlot14 = new System.Windows.Forms.ToolStripSeparator();
            this.extraSlot15 = new System.Windows.Forms.ToolStripButton();
            this.extraSlot16 = new System.Windows.Forms.ToolStripSeparator();
            this.extraSlot17 = new System.Windows.Forms.ToolStripButton();
            this.extraSlot18 = new System.Windows.Forms.ToolStripButton();
            this.extraSlot19 = new System.Windows.Forms.ToolStripSeparator();
            this.extraSlot22 = new System.Windows.Forms.ToolStripButton();
            this.extraSlot23 = new System.Windows.Forms.ToolStripButton();
            this.separator6 = new System.Windows.Forms.ToolStripSeparator();
            this.allowEditing = new System.Windows.Forms.ToolStripButton();
            this.extraSlot34 = new System.Windows.Forms.ToolStripButton();
            this.extraSlot35 = new System.Windows.Forms.ToolStripButton();
            this.resultTabs = new System.Windows.Forms.TabControl();
            this.extraSlot03 = new System.Windows.Forms.TabPage();
            this.extraSlot04 = new System.Windows.Forms.TextBox();
            this.extraSlot07 = new System.Windows.Forms.StatusStrip();
            this.extraSlot08 = new System.Windows.Forms.ToolStripStatusLabel();
            this.extraSlot09 = new System.Windows.Forms.ToolStripStatusLabel();
            this.extraSlot12 = new System.Windows.Forms.ToolStripProgressBar();
            this.extraSlot21 = new System.Windows.Forms.ImageList(this.cachedValue);
            this.extraSlot24 = new System.Windows.Forms.ContextMenuStrip(this.cachedValue);
            this.clearButton = new System.Windows.Forms.ToolStripMenuItem();
            this.copyRowsButton = new System.Windows.Forms.ToolStripMenuItem();
            this.exportButton = new System.Windows.Forms.ToolStripMenuItem();
            this.extraSlot28 = new System.Windows.Forms.ToolStripMenuItem();
            this.extraSlot29 = new System.Windows.Forms.ToolStripSeparator();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extraSlot31 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.extraSlot01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraSlot01.Panel1)).BeginInit();
            this.extraSlot01.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extraSlot01.Panel2)).BeginInit();
            this.extraSlot01.Panel2.SuspendLayout();
            this.extraSlot01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sqlEditor)).BeginInit();
            this.extraSlot05.SuspendLayout();
            this.resultTabs.SuspendLayout();
            this.extraSlot03.SuspendLayout();
            this.extraSlot07.SuspendLayout();
            this.extraSlot24.SuspendLayout();
            this.SuspendLayout();
            // 
            // extraSlot01
            // 
            this.extraSlot01.Cursor = System.Windows.Forms.Cursors.Default;
            this.extraSlot01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extraSlot01.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.extraSlot01.Location = new System.Drawing.Point(0, 0);
            this.extraSlot01.Name = "kryptonSplitContainer1";
            this.extraSlot01.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // extraSlot01.Panel1
            // 
            this.extraSlot01.Panel1.Controls.Add(this.sqlEditor);
            this.extraSlot01.Panel1.Controls.Add(this.extraSlot05);
            // 
            // extraSlot01.Panel2
            // 
            this.extraSlot01.Panel2.Controls.Add(this.resultTabs);
            this.extraSlot01.Size = new System.Drawing.Size(943, 456);
            this.extraSlot01.SplitterDistance = 195;
            this.extraSlot01.TabIndex = 0;
            // 
            // sqlEditor
            // 
            this.sqlEditor.AllowMacroRecording = false;
            this.sqlEditor.AutoScrollMinSize = new System.Drawing.Size(27, 16);
            this.sqlEditor.BackBrush = null;
            this.sqlEditor.CharHeight = 16;
            this.sqlEditor.CharWidth = 8;
            this.sqlEditor.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.sqlEditor.DescriptionFile = "D:\\Mellefen\\FastColored\\FastColoredTextBox-master\\Binary\\sqlDesc.xml";
            this.sqlEditor.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.sqlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sqlEditor.IsReplaceMode = false;
            this.sqlEditor.LeftBracket = '(';
            this.sqlEditor.LineInterval = 2;
            this.sqlEditor.Location = new System.Drawing.Point(0, 25);
            this.sqlEditor.Name = "txtSql";
            this.sqlEditor.Paddings = new System.Windows.Forms.Padding(0);
            this.sqlEditor.RightBracket = ')';
            this.sqlEditor.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.sqlEditor.Size = new System.Drawing.Size(943, 170);
            this.sqlEditor.TabIndex = 7;
            this.sqlEditor.Zoom = 100;
            this.sqlEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RefreshOnF5KeyDown);
            // 
            // extraSlot05
            // 
            this.extraSlot05.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.extraSlot05.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableCheckBox,
            this.extraSlot10,
            this.extraSlot11,
            this.extraSlot13,
            this.extraSlot14,
            this.extraSlot15,
            this.extraSlot16,
            this.extraSlot17,
            this.extraSlot18,
            this.extraSlot19,
            this.extraSlot22,
            this.extraSlot23,
            this.separator6,
            this.allowEditing,
            this.extraSlot34,
            this.extraSlot35});
            this.extraSlot05.Location = new System.Drawing.Point(0, 0);
            this.extraSlot05.Name = "toolStrip1";
            this.extraSlot05.Size = new System.Drawing.Size(943, 25);
            this.extraSlot05.TabIndex = 2;
            this.extraSlot05.Text = "toolStrip1";
            // 
            // enableCheckBox
            // 
            this.enableCheckBox.Image = GetResourceEntryOne();
            this.enableCheckBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.enableCheckBox.Name = "tsbExec";
            this.enableCheckBox.Size = new System.Drawing.Size(121, 22);
            this.enableCheckBox.Text = "Chạy câu lệnh Sql";
            this.enableCheckBox.Click += new System.EventHandler(this.RunQueryClick);
            // 
            // extraSlot10
            // 
            this.extraSlot10.Name = "toolStripSeparator1";
            this.extraSlot10.Size = new System.Drawing.Size(6, 25);
            // 
            // extraSlot11
            // 
            this.extraSlot11.Image = GetResourceEntryTwo();
            this.extraSlot11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.extraSlot11.Name = "tsbBackupData";
            this.extraSlot11.Size = new System.Drawing.Size(66, 22);
            this.extraSlot11.Text = "Sao lưu";
            this.extraSlot11.Click += new System.EventHandler(this.StartBackupClick);
            // 
            // extraSlot13
            // 
            this.extraSlot13.Image = ((System.Drawing.Image)(resources.GetObject("tsbKiemTra.Image")));
            this.extraSlot13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.extraSlot13.Name = "tsbKiemTra";
            this.extraSlot13.Size = new System.Drawing.Size(71, 22);
            this.extraSlot13.Text = "Kiểm tra";
            this.extraSlot13.Click += new System.EventHandler(this.ApplyFunctionUpdates);
            // 
            // extraSlot14
            // 
            this.extraSlot14.Name = "toolStripSeparator2";
            this.extraSlot14.Size = new System.Drawing.Size(6, 25);
            // 
            // extraSlot15
            // 
            this.extraSlot15.Image = ((System.Drawing.Image)(resources.GetObject("tsbUpdate.Image")));
            this.extraSlot15.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.extraSlot15.Name = "tsbUpdate";
            this.extraSlot15.Size = new System.Drawing.Size(75, 22);
            this.extraSlot15.Text = "Cập nhật";
            this.extraSlot15.Click += new System.EventHandler(this.ConfirmAndRunUpdate);
            // 
            // extraSlot16
            // 
            this.extraSlot16.Name = "toolStripSeparator3";
            this.extraSlot16.Size = new System.Drawing.Size(6, 25);
            // 
            // extraSlot17
            // 
            this.extraSlot17.Image = ((System.Drawing.Image)(resources.GetObject("tsbToiUu.Image")));
            this.extraSlot17.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.extraSlot17.Name = "tsbToiUu";
            this.extraSlot17.Size = new System.Drawing.Size(61, 22);
            this.extraSlot17.Text = "Tối ưu";
            this.extraSlot17.Click += new System.EventHandler(this.CreateMissingIndexes);
            // 
            // extraSlot18
            // 
            this.extraSlot18.CheckOnClick = true;
            this.extraSlot18.Image = ((System.Drawing.Image)(resources.GetObject("tsbLog.Image")));
            this.extraSlot18.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.extraSlot18.Name = "tsbLog";
            this.extraSlot18.Size = new System.Drawing.Size(47, 22);
            this.extraSlot18.Text = "Log";
            this.extraSlot18.Click += new System.EventHandler(this.ApplyWriteLogFile);
            // 
            // extraSlot19
            // 
            this.extraSlot19.Name = "toolStripSeparator4";
            this.extraSlot19.Size = new System.Drawing.Size(6, 25);
            // 
            // extraSlot22
            // 
            this.extraSlot22.Image = GetResourceEntryThree();
            this.extraSlot22.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.extraSlot22.Name = "tsbExportCode";
            this.extraSlot22.Size = new System.Drawing.Size(91, 22);
            this.extraSlot22.Text = "Export Code";
            this.extraSlot22.Click += new System.EventHandler(this.ExportDatabaseToZip);
            // 
            // extraSlot23
            // 
            this.extraSlot23.Image = GetResourceEntryFour();
            this.extraSlot23.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.extraSlot23.Name = "tsbImportCode";
            this.extraSlot23.Size = new System.Drawing.Size(92, 22);
            this.extraSlot23.Text = "Import code";
            this.extraSlot23.Click += new System.EventHandler(this.ImportDatabaseFromZip);
            // 
            // separator6
            // 
            this.separator6.Name = "toolStripSeparator6";
            this.separator6.Size = new System.Drawing.Size(6, 25);
            // 
            // allowEditing
            // 
            this.allowEditing.Image = GetResourceEntryFive();
            this.allowEditing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.allowEditing.Name = "tsbVisualStudio";
            this.allowEditing.Size = new System.Drawing.Size(95, 22);
            this.allowEditing.Text = "Visual Studio";
            this.allowEditing.Click += new System.EventHandler(this.ApplyShowHeadersState);
            // 
            // extraSlot34
            // 
            this.extraSlot34.Image = GetResourceEntrySix();
            this.extraSlot34.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.extraSlot34.Name = "tsbSaveVisual";
            this.extraSlot34.Size = new System.Drawing.Size(51, 22);
            this.extraSlot34.Text = "Save";
            this.extraSlot34.Click += new System.EventHandler(this.ShowFlagDialog);
            // 
            // extraSlot35
            // 
            this.extraSlot35.Image = ((System.Drawing.Image)(resources.GetObject("tsbDoiType.Image")));
            this.extraSlot35.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.extraSlot35.Name = "tsbDoiType";
            this.extraSlot35.Size = new System.Drawing.Size(71, 22);
            this.extraSlot35.Text = "Đổi type";
            this.extraSlot35.Click += new System.EventHandler(this.OpenDialogHost);
            // 
            // resultTabs
            // 
            this.resultTabs.Controls.Add(this.extraSlot03);
            this.resultTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultTabs.Location = new System.Drawing.Point(0, 0);
            this.resultTabs.Name = "tabResult";
            this.resultTabs.SelectedIndex = 0;
            this.resultTabs.Size = new System.Drawing.Size(943, 256);
            this.resultTabs.TabIndex = 0;
            // 
            // extraSlot03
            // 
            this.extraSlot03.Controls.Add(this.extraSlot04);
            this.extraSlot03.Controls.Add(this.extraSlot07);
            this.extraSlot03.Location = new System.Drawing.Point(4, 22);
            this.extraSlot03.Name = "tabPage1";
            this.extraSlot03.Padding = new System.Windows.Forms.Padding(3);
            this.extraSlot03.Size = new System.Drawing.Size(935, 230);
            this.extraSlot03.TabIndex = 0;
            this.extraSlot03.Text = "Thông báo";
            this.extraSlot03.UseVisualStyleBackColor = true;
            // 
            // extraSlot04
            // 
            this.extraSlot04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extraSlot04.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extraSlot04.Location = new System.Drawing.Point(3, 3);
            this.extraSlot04.Multiline = true;
            this.extraSlot04.Name = "txtMsg";
            this.extraSlot04.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.extraSlot04.Size = new System.Drawing.Size(929, 202);
            this.extraSlot04.TabIndex = 2;
            this.extraSlot04.WordWrap = false;
            // 
            // extraSlot07
            // 
            this.extraSlot07.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.extraSlot07.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extraSlot08,
            this.extraSlot09,
            this.extraSlot12});
            this.extraSlot07.Location = new System.Drawing.Point(3, 205);
            this.extraSlot07.Name = "statusStrip1";
            this.extraSlot07.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.extraSlot07.Size = new System.Drawing.Size(929, 22);
            this.extraSlot07.TabIndex = 5;
            this.extraSlot07.Text = "statusStrip1";
            // 
            // extraSlot08
            // 
            this.extraSlot08.Name = "tsbMayChu";
            this.extraSlot08.Size = new System.Drawing.Size(59, 17);
            this.extraSlot08.Text = "Máy chủ: ";
            // 
            // extraSlot09
            // 
            this.extraSlot09.Name = "tsbCSDL";
            this.extraSlot09.Size = new System.Drawing.Size(855, 17);
            this.extraSlot09.Spring = true;
            this.extraSlot09.Text = "Cơ sở dữ liệu: ";
            this.extraSlot09.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // extraSlot12
            // 
            this.extraSlot12.Name = "progress";
            this.extraSlot12.Size = new System.Drawing.Size(100, 16);
            this.extraSlot12.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.extraSlot12.Visible = false;
            // 
            // extraSlot21
            // 
            this.extraSlot21.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.extraSlot21.TransparentColor = System.Drawing.Color.Transparent;
            this.extraSlot21.Images.SetKeyName(0, "function.png");
            this.extraSlot21.Images.SetKeyName(1, "table.png");
            this.extraSlot21.Images.SetKeyName(2, "Querry.ico");
            this.extraSlot21.Images.SetKeyName(3, "Store2.ico");
            this.extraSlot21.Images.SetKeyName(4, "Column3.ico");
            this.extraSlot21.Images.SetKeyName(5, "var.png");
            this.extraSlot21.Images.SetKeyName(6, "column.png");
            this.extraSlot21.Images.SetKeyName(7, "interface.png");
            this.extraSlot21.Images.SetKeyName(8, "application_search.gif");
            this.extraSlot21.Images.SetKeyName(9, "messages_16.png");
            // 
            // extraSlot24
            // 
            this.extraSlot24.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.extraSlot24.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearButton,
            this.copyRowsButton,
            this.exportButton,
            this.extraSlot28,
            this.extraSlot29,
            this.copyMenuItem,
            this.extraSlot31});
            this.extraSlot24.Name = "mnuCopy";
            this.extraSlot24.Size = new System.Drawing.Size(248, 142);
            this.extraSlot24.Opening += new System.ComponentModel.CancelEventHandler(this.CopyMenuOpening);
            // 
            // clearButton
            // 
            this.clearButton.Name = "saoChépGiáTrịÔToolStripMenuItem";
            this.clearButton.Size = new System.Drawing.Size(247, 22);
            this.clearButton.Text = "Sao chép giá trị ô";
            this.clearButton.Click += new System.EventHandler(this.CopySelectedCellValue);
            // 
            // copyRowsButton
            // 
            this.copyRowsButton.Name = "saoChépVùngChọnToolStripMenuItem";
            this.copyRowsButton.Size = new System.Drawing.Size(247, 22);
            this.copyRowsButton.Text = "Sao chép vùng chọn";
            this.copyRowsButton.Click += new System.EventHandler(this.CopyGridWithoutHeaders);
            // 
            // exportButton
            // 
            this.exportButton.Name = "saoChépVùngChọnKèmTiêuĐềToolStripMenuItem";
            this.exportButton.Size = new System.Drawing.Size(247, 22);
            this.exportButton.Text = "Sao chép vùng chọn kèm tiêu đề";
            this.exportButton.Click += new System.EventHandler(this.CopyGridWithHeaders);
            // 
            // extraSlot28
            // 
            this.extraSlot28.Name = "sinhCâuLệnhInsertDữLiệuToolStripMenuItem";
            this.extraSlot28.Size = new System.Drawing.Size(247, 22);
            this.extraSlot28.Text = "Sinh câu lệnh insert dữ liệu";
            // 
            // extraSlot29
            // 
            this.extraSlot29.Name = "toolStripSeparator5";
            this.extraSlot29.Size = new System.Drawing.Size(244, 6);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Name = "saoChépToolStripMenuItem";
            this.copyMenuItem.Size = new System.Drawing.Size(247, 22);
            this.copyMenuItem.Text = "Sao chép tiêu đề cột";
            this.copyMenuItem.Click += new System.EventHandler(this.CopySelectedText);
            // 
            // extraSlot31
            // 
            this.extraSlot31.Name = "saoChépTiêuĐềTấtCảCácCộtToolStripMenuItem";
            this.extraSlot31.Size = new System.Drawing.Size(247, 22);
            this.extraSlot31.Text = "Sao chép tiêu đề tất cả các cột";
            this.extraSlot31.Click += new System.EventHandler(this.CopyColumnHeaders);
            // 
            // ControlAccessors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extraSlot01);
            this.Name = "SqlQuerry";
            this.Size = new System.Drawing.Size(943, 456);
            ((System.ComponentModel.ISupportInitialize)(this.extraSlot01.Panel1)).EndInit();
            this.extraSlot01.Panel1.ResumeLayout(false);
            this.extraSlot01.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extraSlot01.Panel2)).EndInit();
            this.extraSlot01.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.extraSlot01)).EndInit();
            this.extraSlot01.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sqlEditor)).EndInit();
            this.extraSlot05.ResumeLayout(false);
            this.extraSlot05.PerformLayout();
            this.resultTabs.ResumeLayout(false);
            this.extraSlot03.ResumeLayout(false);
            this.extraSlot03.PerformLayout();
            this.extraSlot07.ResumeLayout(false);
            this.extraSlot07.PerformLayout();
            this.extraSlot24.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
