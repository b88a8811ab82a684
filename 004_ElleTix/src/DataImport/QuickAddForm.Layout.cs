/*
 * Builds the quick-add dialog's layout: a row grid, a toolbar, a side panel, a status label and a
 * hidden progress bar, with their event handlers attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using ElleTix.Sys;


namespace DataImport
{
    internal partial class QuickAddForm : No1Form
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this layout method into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickAddForm));
            this.loadedState = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.footerPanel = new System.Windows.Forms.Label();
            this.toolbarHost = new System.Windows.Forms.Label();
            this.dataSource = new System.Windows.Forms.DataGridView();
            this.bindingSource = new System.Windows.Forms.Panel();
            this.exportButton = new System.Windows.Forms.ToolStrip();
            this.errorMessage = new System.Windows.Forms.ToolStripLabel();
            this.rowCountBox = new System.Windows.Forms.ToolStripTextBox();
            this.addMenuItem = new System.Windows.Forms.ToolStripButton();
            this.hasRowsControl = new System.Windows.Forms.ToolStripButton();
            this.removeMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.editMenuItem = new System.Windows.Forms.ToolStripButton();
            this.columnWidths = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenu = new System.Windows.Forms.ToolStripButton();
            this.closeConfirmation = new System.Windows.Forms.ProgressBar();
            this.dirtyMarker = new System.Windows.Forms.Label();
            this.activeFilter = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.searchBox = new System.Windows.Forms.PictureBox();
            this.browseButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource)).BeginInit();
            this.exportButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activeFilter)).BeginInit();
            this.activeFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchBox)).BeginInit();
            this.SuspendLayout();
            // 
            // loadedState
            // 
            this.loadedState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.loadedState.Location = new System.Drawing.Point(645, 535);
            this.loadedState.Name = "btnOK";
            this.loadedState.Size = new System.Drawing.Size(75, 28);
            this.loadedState.TabIndex = 12;
            this.loadedState.Text = "Chấp nhận";
            this.loadedState.UseVisualStyleBackColor = true;
            this.loadedState.Click += new System.EventHandler(this.OnImportClick);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(727, 535);
            this.cancelButton.Name = "btnExit";
            this.cancelButton.Size = new System.Drawing.Size(75, 28);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "Hủy bỏ";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // footerPanel
            // 
            this.footerPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.footerPanel.BackColor = System.Drawing.Color.Transparent;
            this.footerPanel.Location = new System.Drawing.Point(50, 5);
            this.footerPanel.Name = "lblName";
            this.footerPanel.Size = new System.Drawing.Size(458, 27);
            this.footerPanel.TabIndex = 15;
            this.footerPanel.Text = "Mời bạn điền danh sách <đối tượng> vào lưới phía dưới.";
            // 
            // toolbarHost
            // 
            this.toolbarHost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toolbarHost.AutoSize = true;
            this.toolbarHost.BackColor = System.Drawing.Color.Transparent;
            this.toolbarHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolbarHost.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.toolbarHost.Location = new System.Drawing.Point(559, 16);
            this.toolbarHost.Name = "lblStart";
            this.toolbarHost.Size = new System.Drawing.Size(131, 13);
            this.toolbarHost.TabIndex = 16;
            this.toolbarHost.Text = "Các thuộc tính chung";
            // 
            // dataSource
            // 
            this.dataSource.AllowUserToAddRows = false;
            this.dataSource.AllowUserToOrderColumns = true;
            this.dataSource.AllowUserToResizeRows = false;
            this.dataSource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataSource.BackgroundColor = System.Drawing.Color.White;
            this.dataSource.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataSource.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataSource.Location = new System.Drawing.Point(5, 65);
            this.dataSource.Name = "grMain";
            this.dataSource.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataSource.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataSource.Size = new System.Drawing.Size(503, 464);
            this.dataSource.TabIndex = 18;
            this.dataSource.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.FormatCellValue);
            this.dataSource.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleGridKeyDown);
            this.dataSource.SelectionChanged += new System.EventHandler(this.UpdateControlStates);
            // 
            // bindingSource
            // 
            this.bindingSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bindingSource.AutoScroll = true;
            this.bindingSource.BackColor = System.Drawing.Color.Transparent;
            this.bindingSource.Location = new System.Drawing.Point(514, 35);
            this.bindingSource.Name = "pnlSame";
            this.bindingSource.Size = new System.Drawing.Size(289, 494);
            this.bindingSource.TabIndex = 19;
            // 
            // exportButton
            // 
            this.exportButton.AutoSize = false;
            this.exportButton.Dock = System.Windows.Forms.DockStyle.None;
            this.exportButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.exportButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.errorMessage,
            this.rowCountBox,
            this.addMenuItem,
            this.hasRowsControl,
            this.removeMenuItem,
            this.editMenuItem,
            this.columnWidths,
            this.contextMenu});
            this.exportButton.Location = new System.Drawing.Point(5, 37);
            this.exportButton.Name = "toolStrip1";
            this.exportButton.Size = new System.Drawing.Size(503, 25);
            this.exportButton.TabIndex = 22;
            this.exportButton.Text = "toolStrip1";
            // 
            // errorMessage
            // 
            this.errorMessage.Name = "toolStripLabel1";
            this.errorMessage.Size = new System.Drawing.Size(51, 22);
            this.errorMessage.Text = "Số dòng";
            // 
            // rowCountBox
            // 
            this.rowCountBox.AutoSize = false;
            this.rowCountBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rowCountBox.Name = "tstxt";
            this.rowCountBox.Size = new System.Drawing.Size(30, 25);
            this.rowCountBox.Text = "1";
            this.rowCountBox.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // addMenuItem
            // 
            this.addMenuItem.Image = GetFirstResource();
            this.addMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addMenuItem.Name = "tsbAdd";
            this.addMenuItem.Size = new System.Drawing.Size(97, 22);
            this.addMenuItem.Text = "Thêm dữ liệu";
            this.addMenuItem.Click += new System.EventHandler(this.HandleRowCountEntered);
            // 
            // hasRowsControl
            // 
            this.hasRowsControl.Enabled = false;
            this.hasRowsControl.Image = GetSecondResource();
            this.hasRowsControl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.hasRowsControl.Name = "tsbRemove";
            this.hasRowsControl.Size = new System.Drawing.Size(86, 22);
            this.hasRowsControl.Text = "Xóa dữ liệu";
            this.hasRowsControl.Click += new System.EventHandler(this.HandleRemoveClick);
            // 
            // removeMenuItem
            // 
            this.removeMenuItem.Name = "toolStripSeparator1";
            this.removeMenuItem.Size = new System.Drawing.Size(6, 25);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Enabled = false;
            this.editMenuItem.Image = GetThirdResource();
            this.editMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editMenuItem.Name = "tsbPaste";
            this.editMenuItem.Size = new System.Drawing.Size(87, 22);
            this.editMenuItem.Text = "Dán dữ liệu";
            this.editMenuItem.ToolTipText = "Bạn chọn một dòng rồi click \"Dán dữ liệu\"";
            this.editMenuItem.Click += new System.EventHandler(this.HandlePasteClick);
            // 
            // columnWidths
            // 
            this.columnWidths.Name = "toolStripSeparator2";
            this.columnWidths.Size = new System.Drawing.Size(6, 25);
            // 
            // contextMenu
            // 
            this.contextMenu.Image = GetFourthResource();
            this.contextMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.contextMenu.Name = "tsbExcel";
            this.contextMenu.Size = new System.Drawing.Size(104, 22);
            this.contextMenu.Text = "Chọn file Excel";
            this.contextMenu.Click += new System.EventHandler(this.ExportToExcel);
            // 
            // closeConfirmation
            // 
            this.closeConfirmation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.closeConfirmation.Location = new System.Drawing.Point(3, 548);
            this.closeConfirmation.Name = "prMain";
            this.closeConfirmation.Size = new System.Drawing.Size(636, 17);
            this.closeConfirmation.TabIndex = 23;
            this.closeConfirmation.Visible = false;
            // 
            // dirtyMarker
            // 
            this.dirtyMarker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dirtyMarker.BackColor = System.Drawing.Color.Transparent;
            this.dirtyMarker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dirtyMarker.ForeColor = System.Drawing.Color.Maroon;
            this.dirtyMarker.Location = new System.Drawing.Point(6, 532);
            this.dirtyMarker.Name = "lblStatus";
            this.dirtyMarker.Size = new System.Drawing.Size(633, 13);
            this.dirtyMarker.TabIndex = 24;
            // 
            // activeFilter
            // 
            this.activeFilter.Controls.Add(this.browseButton);
            this.activeFilter.Controls.Add(this.dirtyMarker);
            this.activeFilter.Controls.Add(this.closeConfirmation);
            this.activeFilter.Controls.Add(this.footerPanel);
            this.activeFilter.Controls.Add(this.searchBox);
            this.activeFilter.Controls.Add(this.toolbarHost);
            this.activeFilter.Controls.Add(this.loadedState);
            this.activeFilter.Controls.Add(this.bindingSource);
            this.activeFilter.Controls.Add(this.cancelButton);
            this.activeFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activeFilter.Location = new System.Drawing.Point(0, 0);
            this.activeFilter.Name = "kryptonPanel1";
            this.activeFilter.Size = new System.Drawing.Size(807, 566);
            this.activeFilter.TabIndex = 25;
            // 
            // searchBox
            // 
            this.searchBox.BackColor = System.Drawing.Color.Transparent;
            this.searchBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.searchBox.Location = new System.Drawing.Point(5, 5);
            this.searchBox.Name = "pictureBox1";
            this.searchBox.Size = new System.Drawing.Size(24, 24);
            this.searchBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.searchBox.TabIndex = 17;
            this.searchBox.TabStop = false;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(5, 538);
            this.browseButton.Name = "btnXoaMatHangLoi";
            this.browseButton.Size = new System.Drawing.Size(112, 23);
            this.browseButton.TabIndex = 0;
            this.browseButton.Text = "Xóa dữ liệu lỗi";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.RemoveRowsWithErrors);
            // 
            // QuickAddForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 566);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.dataSource);
            this.Controls.Add(this.activeFilter);
            this.Name = "No1DataGridQuickAdAdvanced";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thêm nhanh";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
            this.Activated += new System.EventHandler(this.UpdateLineCount);
            ((System.ComponentModel.ISupportInitialize)(this.dataSource)).EndInit();
            this.exportButton.ResumeLayout(false);
            this.exportButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activeFilter)).EndInit();
            this.activeFilter.ResumeLayout(false);
            this.activeFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
