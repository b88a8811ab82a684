namespace BarcodePrinting
{
    partial class BarcodePrintControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodePrintControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this._toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnThem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExportExcel = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnInBangBartender = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnImportExcel = new System.Windows.Forms.ToolStripButton();
            this._kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._label1 = new System.Windows.Forms.Label();
            this._lblTong = new System.Windows.Forms.Label();
            this._timer = new System.Windows.Forms.Timer(this.components);
            this._grBarCode = new ElleTix.Sys.MiscDataGridView();
            this._colMa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colTen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colSoLuong = new ElleTix.Sys.NumericDataGridViewColumn();
            this._toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._kryptonPanel1)).BeginInit();
            this._kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grBarCode)).BeginInit();
            this.SuspendLayout();
            // 
            // _grBarCode
            // 
            this._grBarCode.AllowUserToAddRows = false;
            this._grBarCode.AllowUserToOrderColumns = true;
            this._grBarCode.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this._grBarCode.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this._grBarCode.BackgroundColor = System.Drawing.Color.White;
            this._grBarCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._grBarCode.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this._grBarCode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._grBarCode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colMa,
            this._colTen,
            this._colSoLuong});
            this._grBarCode.DeleteButton = this.btnDelete;
            this._grBarCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grBarCode.EditButton = null;
            this._grBarCode.GUID = "30d9a9fe-77d7-4128-833f-e3049c70f2c9";
            this._grBarCode.Location = new System.Drawing.Point(0, 51);
            this._grBarCode.Name = "grBarCode";
            this._grBarCode.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._grBarCode.SearchTextBox = null;
            this._grBarCode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._grBarCode.ShowBuildinMenu = false;
            this._grBarCode.Size = new System.Drawing.Size(350, 392);
            this._grBarCode.TabIndex = 11;
            this._grBarCode.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._grBarCode_CellValueChanged);
            this._grBarCode.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this._grBarCode_RowsRemoved);
            // 
            // _colMa
            // 
            this._colMa.DataPropertyName = "CODE";
            this._colMa.HeaderText = "Mã";
            this._colMa.Name = "colMa";
            this._colMa.ReadOnly = true;
            this._colMa.Width = 80;
            // 
            // _colTen
            // 
            this._colTen.DataPropertyName = "NAME";
            this._colTen.HeaderText = "Tên";
            this._colTen.Name = "colTen";
            this._colTen.ReadOnly = true;
            this._colTen.Width = 140;
            // 
            // _colSoLuong
            // 
            this._colSoLuong.DataPropertyName = "SL";
            this._colSoLuong.DecimalLength = 2;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            this._colSoLuong.DefaultCellStyle = dataGridViewCellStyle3;
            this._colSoLuong.HeaderText = "Số lượng";
            this._colSoLuong.Name = "colSoLuong";
            this._colSoLuong.Width = 75;
            // 
            // _toolStrip1
            // 
            this._toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnThem,
            this.btnDelete,
            this.toolStripSeparator1,
            this.btnExportExcel,
            this.btnPrint,
            this.btnInBangBartender,
            this.toolStripSeparator2,
            this.btnImportExcel});
            this._toolStrip1.Location = new System.Drawing.Point(0, 26);
            this._toolStrip1.Name = "toolStrip1";
            this._toolStrip1.Size = new System.Drawing.Size(350, 25);
            this._toolStrip1.TabIndex = 12;
            this._toolStrip1.Text = "toolStrip1";
            // 
            // btnThem
            // 
            this.btnThem.Enabled = false;
            this.btnThem.Image = global::ElleTix.Sys.Properties.Resources.xPP9g37FnD();
            this.btnThem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnThem.Name = "tsbThem";
            this.btnThem.Size = new System.Drawing.Size(58, 22);
            this.btnThem.Text = "Thêm";
            this.btnThem.Click += new System.EventHandler(this.btnThem_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = global::ElleTix.Sys.Properties.Resources.Delete;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "tsbXoa";
            this.btnDelete.Size = new System.Drawing.Size(47, 22);
            this.btnDelete.Text = "Xóa";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Image = global::ElleTix.Sys.Properties.Resources.savefile;
            this.btnExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExportExcel.Name = "tsbExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(80, 22);
            this.btnExportExcel.Text = "Xuất excel";
            this.btnExportExcel.Click += new System.EventHandler(this._btnExcel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = global::ElleTix.Sys.Properties.Resources.Print;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "tsbPrint";
            this.btnPrint.Size = new System.Drawing.Size(37, 22);
            this.btnPrint.Text = "In";
            this.btnPrint.Click += new System.EventHandler(this._btnIn_Click);
            // 
            // btnInBangBartender
            // 
            this.btnInBangBartender.Image = ((System.Drawing.Image)(resources.GetObject("tsbInBangBartender.Image")));
            this.btnInBangBartender.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInBangBartender.Name = "tsbInBangBartender";
            this.btnInBangBartender.Size = new System.Drawing.Size(78, 22);
            this.btnInBangBartender.Text = "Bartender";
            this.btnInBangBartender.Click += new System.EventHandler(this._btnBarCode_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnImportExcel
            // 
            this.btnImportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnImportExcel.Image = global::ElleTix.Sys.Properties.Resources.folder_solid;
            this.btnImportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImportExcel.Name = "tsbImportExcel";
            this.btnImportExcel.Size = new System.Drawing.Size(23, 22);
            this.btnImportExcel.Text = "Nhập dữ liệu từ file excel";
            this.btnImportExcel.Visible = false;
            this.btnImportExcel.Click += new System.EventHandler(this._btnImport_Click);
            // 
            // _kryptonPanel1
            // 
            this._kryptonPanel1.Controls.Add(this._label1);
            this._kryptonPanel1.Controls.Add(this._lblTong);
            this._kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this._kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this._kryptonPanel1.Name = "kryptonPanel1";
            this._kryptonPanel1.Size = new System.Drawing.Size(350, 26);
            this._kryptonPanel1.TabIndex = 13;
            // 
            // _label1
            // 
            this._label1.BackColor = System.Drawing.Color.Transparent;
            this._label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._label1.Location = new System.Drawing.Point(3, 7);
            this._label1.Name = "label1";
            this._label1.Size = new System.Drawing.Size(86, 13);
            this._label1.TabIndex = 6;
            this._label1.Text = "IN MÃ VẠCH";
            this._label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblTong
            // 
            this._lblTong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lblTong.BackColor = System.Drawing.Color.Transparent;
            this._lblTong.Location = new System.Drawing.Point(261, 7);
            this._lblTong.Name = "lblTong";
            this._lblTong.Size = new System.Drawing.Size(86, 13);
            this._lblTong.TabIndex = 5;
            this._lblTong.Text = "Tổng sl: 2000";
            this._lblTong.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _timer
            // 
            this._timer.Tick += new System.EventHandler(this._timer_Tick);
            // 
            // BarcodePrintControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grBarCode);
            this.Controls.Add(this._toolStrip1);
            this.Controls.Add(this._kryptonPanel1);
            this.Name = "BarcodePrinter";
            this.Size = new System.Drawing.Size(350, 443);
            this._toolStrip1.ResumeLayout(false);
            this._toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._kryptonPanel1)).EndInit();
            this._kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grBarCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ElleTix.Sys.MiscDataGridView _grBarCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colMa;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colTen;
        private ElleTix.Sys.NumericDataGridViewColumn _colSoLuong;
        private System.Windows.Forms.ToolStrip _toolStrip1;
        private System.Windows.Forms.ToolStripButton btnImportExcel;
        private System.Windows.Forms.ToolStripButton btnThem;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnExportExcel;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnInBangBartender;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel _kryptonPanel1;
        private System.Windows.Forms.Label _lblTong;
        private System.Windows.Forms.Label _label1;
        private System.Windows.Forms.Timer _timer;

    }
}
