namespace ElleTix.Report
{
    partial class SRTFREPORTAe
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ElleTix.Sys.No1FieldMap no1FieldMap1 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap no1FieldMap2 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap no1FieldMap3 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap no1FieldMap4 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap no1FieldMap5 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap no1FieldMap6 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap no1FieldMap7 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap no1FieldMap8 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap no1FieldMap9 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap no1FieldMap10 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap no1FieldMap11 = new ElleTix.Sys.No1FieldMap();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRTFREPORTAe));
            ElleTix.Sys.No1UpdateList no1UpdateList1 = new ElleTix.Sys.No1UpdateList();
            this.txtNAME = new ElleTix.Sys.No1TextBox();
            this.lblNAME = new System.Windows.Forms.Label();
            this.txtNOTE = new ElleTix.Sys.No1TextBox();
            this.lblNOTE = new System.Windows.Forms.Label();
            this.SIMAGEID = new ElleTix.Sys.No1LookupEdit();
            this.lblSIMAGEID = new System.Windows.Forms.Label();
            this.chkVISIBLE = new ElleTix.Sys.No1CheckBox();
            this.mapper = new ElleTix.Sys.No1FieldMapper();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.manager = new ElleTix.Sys.No1Manager();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.pageInfo = new System.Windows.Forms.TabPage();
            this.pageParam = new System.Windows.Forms.TabPage();
            this.grParam = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBatBuocNhap = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pageData = new System.Windows.Forms.TabPage();
            this.grData = new System.Windows.Forms.DataGridView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.txtSql = new System.Windows.Forms.TextBox();
            this.colTenGiaTri = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNote2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colFormat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSql = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.SIMAGEID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mapper)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manager)).BeginInit();
            this.tabMain.SuspendLayout();
            this.pageInfo.SuspendLayout();
            this.pageParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grParam)).BeginInit();
            this.pageData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grData)).BeginInit();
            this.SuspendLayout();
            // 
            // txtNAME
            // 
            this.txtNAME.Location = new System.Drawing.Point(96, 6);
            this.txtNAME.Name = "txtNAME";
            this.txtNAME.Size = new System.Drawing.Size(324, 20);
            this.txtNAME.TabIndex = 0;
            // 
            // lblNAME
            // 
            this.lblNAME.AutoSize = true;
            this.lblNAME.Location = new System.Drawing.Point(13, 9);
            this.lblNAME.Name = "lblNAME";
            this.lblNAME.Size = new System.Drawing.Size(71, 13);
            this.lblNAME.TabIndex = 6;
            this.lblNAME.Text = "Tên báo cáo:";
            // 
            // txtNOTE
            // 
            this.txtNOTE.Location = new System.Drawing.Point(96, 68);
            this.txtNOTE.Multiline = true;
            this.txtNOTE.Name = "txtNOTE";
            this.txtNOTE.Size = new System.Drawing.Size(324, 155);
            this.txtNOTE.TabIndex = 3;
            // 
            // lblNOTE
            // 
            this.lblNOTE.AutoSize = true;
            this.lblNOTE.Location = new System.Drawing.Point(13, 71);
            this.lblNOTE.Name = "lblNOTE";
            this.lblNOTE.Size = new System.Drawing.Size(47, 13);
            this.lblNOTE.TabIndex = 8;
            this.lblNOTE.Text = "Ghi chú:";
            // 
            // SIMAGEID
            // 
            this.SIMAGEID.Location = new System.Drawing.Point(96, 32);
            this.SIMAGEID.LookupStyle = ElleTix.Sys.LookupStyle.Image;
            this.SIMAGEID.Name = "SIMAGEID";
            this.SIMAGEID.Size = new System.Drawing.Size(58, 21);
            this.SIMAGEID.TabIndex = 1;
            // 
            // lblSIMAGEID
            // 
            this.lblSIMAGEID.AutoSize = true;
            this.lblSIMAGEID.Location = new System.Drawing.Point(13, 35);
            this.lblSIMAGEID.Name = "lblSIMAGEID";
            this.lblSIMAGEID.Size = new System.Drawing.Size(29, 13);
            this.lblSIMAGEID.TabIndex = 10;
            this.lblSIMAGEID.Text = "Ảnh:";
            // 
            // chkVISIBLE
            // 
            this.chkVISIBLE.Checked = true;
            this.chkVISIBLE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVISIBLE.Location = new System.Drawing.Point(174, 33);
            this.chkVISIBLE.Name = "chkVISIBLE";
            this.chkVISIBLE.Size = new System.Drawing.Size(120, 21);
            this.chkVISIBLE.TabIndex = 2;
            this.chkVISIBLE.Text = "Hiển thị";
            // 
            // mapper
            // 
            this.mapper.ID = "";
            no1FieldMap1.DataField = DbMapping.SRTFREPORTInfo.FRECODE;
            no1FieldMap1.EditControl = null;
            no1FieldMap1.LabelControl = null;
            no1FieldMap2.DataField = DbMapping.SRTFREPORTInfo.ITEMTYPE;
            no1FieldMap2.EditControl = null;
            no1FieldMap2.LabelControl = null;
            no1FieldMap3.AllowDuplicate = false;
            no1FieldMap3.AllowEmpty = false;
            no1FieldMap3.DataField = DbMapping.SRTFREPORTInfo.NAME;
            no1FieldMap3.EditControl = this.txtNAME;
            no1FieldMap3.LabelControl = this.lblNAME;
            no1FieldMap4.DataField = DbMapping.SRTFREPORTInfo.NOTE;
            no1FieldMap4.EditControl = this.txtNOTE;
            no1FieldMap4.LabelControl = this.lblNOTE;
            no1FieldMap5.DataField = DbMapping.SRTFREPORTInfo.FREPARAM;
            no1FieldMap5.EditControl = null;
            no1FieldMap5.LabelControl = null;
            no1FieldMap6.DataField = DbMapping.SRTFREPORTInfo.PARENTID_DIR;
            no1FieldMap6.EditControl = null;
            no1FieldMap6.LabelControl = null;
            no1FieldMap7.DataField = DbMapping.SRTFREPORTInfo.PARENTID;
            no1FieldMap7.EditControl = null;
            no1FieldMap7.LabelControl = null;
            no1FieldMap8.DataField = DbMapping.SRTFREPORTInfo.SIMAGEID;
            no1FieldMap8.EditControl = this.SIMAGEID;
            no1FieldMap8.LabelControl = this.lblSIMAGEID;
            no1FieldMap8.RefTable = DbMapping.Tables.SIMAGE;
            no1FieldMap9.DataField = DbMapping.SRTFREPORTInfo.SORTORDER;
            no1FieldMap9.EditControl = null;
            no1FieldMap9.LabelControl = null;
            no1FieldMap10.DataField = DbMapping.SRTFREPORTInfo.FRECONTENT;
            no1FieldMap10.EditControl = null;
            no1FieldMap10.LabelControl = null;
            no1FieldMap11.DataField = DbMapping.SRTFREPORTInfo.VISIBLE;
            no1FieldMap11.EditControl = this.chkVISIBLE;
            no1FieldMap11.LabelControl = null;
            this.mapper.Maps.Add(no1FieldMap1);
            this.mapper.Maps.Add(no1FieldMap2);
            this.mapper.Maps.Add(no1FieldMap3);
            this.mapper.Maps.Add(no1FieldMap4);
            this.mapper.Maps.Add(no1FieldMap5);
            this.mapper.Maps.Add(no1FieldMap6);
            this.mapper.Maps.Add(no1FieldMap7);
            this.mapper.Maps.Add(no1FieldMap8);
            this.mapper.Maps.Add(no1FieldMap9);
            this.mapper.Maps.Add(no1FieldMap10);
            this.mapper.Maps.Add(no1FieldMap11);
            this.mapper.Table = DbMapping.Tables.SRTFREPORT;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(676, 475);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Ghi dữ liệu";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(757, 475);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Thoát";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(834, 39);
            this.panel1.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(46, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Cấu hình báo cáo";
            // 
            // manager
            // 
            this.manager.CancelButton = null;
            this.manager.CancelStripButton = null;
            this.manager.SaveButton = this.btnOK;
            this.manager.SaveStripButton = null;
            no1UpdateList1.FieldMapper = this.mapper;
            this.manager.UpdateList.Add(no1UpdateList1);
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.pageInfo);
            this.tabMain.Controls.Add(this.pageParam);
            this.tabMain.Controls.Add(this.pageData);
            this.tabMain.Location = new System.Drawing.Point(5, 45);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(824, 424);
            this.tabMain.TabIndex = 0;
            // 
            // pageInfo
            // 
            this.pageInfo.Controls.Add(this.txtNAME);
            this.pageInfo.Controls.Add(this.chkVISIBLE);
            this.pageInfo.Controls.Add(this.SIMAGEID);
            this.pageInfo.Controls.Add(this.lblNAME);
            this.pageInfo.Controls.Add(this.lblSIMAGEID);
            this.pageInfo.Controls.Add(this.txtNOTE);
            this.pageInfo.Controls.Add(this.lblNOTE);
            this.pageInfo.Location = new System.Drawing.Point(4, 22);
            this.pageInfo.Name = "pageInfo";
            this.pageInfo.Padding = new System.Windows.Forms.Padding(3);
            this.pageInfo.Size = new System.Drawing.Size(816, 398);
            this.pageInfo.TabIndex = 0;
            this.pageInfo.Text = "Thông tin báo cáo";
            this.pageInfo.UseVisualStyleBackColor = true;
            // 
            // pageParam
            // 
            this.pageParam.Controls.Add(this.grParam);
            this.pageParam.Location = new System.Drawing.Point(4, 22);
            this.pageParam.Name = "pageParam";
            this.pageParam.Padding = new System.Windows.Forms.Padding(3);
            this.pageParam.Size = new System.Drawing.Size(816, 398);
            this.pageParam.TabIndex = 1;
            this.pageParam.Text = "Tham số";
            this.pageParam.UseVisualStyleBackColor = true;
            // 
            // grParam
            // 
            this.grParam.BackgroundColor = System.Drawing.Color.White;
            this.grParam.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grParam.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colNote,
            this.colType,
            this.colTable,
            this.colBatBuocNhap});
            this.grParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grParam.Location = new System.Drawing.Point(3, 3);
            this.grParam.Name = "grParam";
            this.grParam.Size = new System.Drawing.Size(810, 392);
            this.grParam.TabIndex = 0;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "NAME";
            this.colName.HeaderText = "Tên tham số";
            this.colName.Name = "colName";
            this.colName.Width = 150;
            // 
            // colNote
            // 
            this.colNote.DataPropertyName = "NOTE";
            this.colNote.HeaderText = "Chú thích";
            this.colNote.Name = "colNote";
            this.colNote.Width = 200;
            // 
            // colType
            // 
            this.colType.DataPropertyName = "TYPE";
            this.colType.HeaderText = "Loại control";
            this.colType.Items.AddRange(new object[] {
            "INT",
            "DECIMAL",
            "DATE",
            "TEXT",
            "LOOKUP",
            "ADVLOOKUP"});
            this.colType.Name = "colType";
            this.colType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colType.Width = 150;
            // 
            // colTable
            // 
            this.colTable.DataPropertyName = "REFTABLE";
            this.colTable.HeaderText = "Bảng tham chiếu";
            this.colTable.Name = "colTable";
            this.colTable.Width = 120;
            // 
            // colBatBuocNhap
            // 
            this.colBatBuocNhap.DataPropertyName = "MUSTINPUT";
            this.colBatBuocNhap.HeaderText = "Bắt buộc nhập";
            this.colBatBuocNhap.Name = "colBatBuocNhap";
            // 
            // pageData
            // 
            this.pageData.Controls.Add(this.grData);
            this.pageData.Controls.Add(this.splitter1);
            this.pageData.Controls.Add(this.txtSql);
            this.pageData.Location = new System.Drawing.Point(4, 22);
            this.pageData.Name = "pageData";
            this.pageData.Padding = new System.Windows.Forms.Padding(3);
            this.pageData.Size = new System.Drawing.Size(816, 398);
            this.pageData.TabIndex = 2;
            this.pageData.Text = "Dữ liệu";
            this.pageData.UseVisualStyleBackColor = true;
            // 
            // grData
            // 
            this.grData.BackgroundColor = System.Drawing.Color.White;
            this.grData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTenGiaTri,
            this.colNote2,
            this.colType2,
            this.colFormat,
            this.colSql});
            this.grData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grData.Location = new System.Drawing.Point(3, 3);
            this.grData.MultiSelect = false;
            this.grData.Name = "grData";
            this.grData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grData.Size = new System.Drawing.Size(810, 267);
            this.grData.TabIndex = 0;
            this.grData.SelectionChanged += new System.EventHandler(this.grData_SelectionChanged);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(3, 270);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(810, 3);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // txtSql
            // 
            this.txtSql.AcceptsReturn = true;
            this.txtSql.AcceptsTab = true;
            this.txtSql.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtSql.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSql.Location = new System.Drawing.Point(3, 273);
            this.txtSql.Multiline = true;
            this.txtSql.Name = "txtSql";
            this.txtSql.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSql.Size = new System.Drawing.Size(810, 122);
            this.txtSql.TabIndex = 1;
            this.txtSql.WordWrap = false;
            this.txtSql.TextChanged += new System.EventHandler(this.txtSql_TextChanged);
            // 
            // colTenGiaTri
            // 
            this.colTenGiaTri.DataPropertyName = "NAME";
            this.colTenGiaTri.HeaderText = "Tên giá trị";
            this.colTenGiaTri.Name = "colTenGiaTri";
            this.colTenGiaTri.Width = 150;
            // 
            // colNote2
            // 
            this.colNote2.DataPropertyName = "NOTE";
            this.colNote2.HeaderText = "Chú thích";
            this.colNote2.Name = "colNote2";
            this.colNote2.Width = 160;
            // 
            // colType2
            // 
            this.colType2.DataPropertyName = "RTFITEMMODE";
            this.colType2.HeaderText = "Loại dữ liệu";
            this.colType2.Items.AddRange(new object[] {
            "TABLE",
            "STOREDPROC",
            "DEC",
            "DATE",
            "TEXT"});
            this.colType2.Name = "colType2";
            this.colType2.Width = 120;
            // 
            // colFormat
            // 
            this.colFormat.DataPropertyName = "FORMAT";
            this.colFormat.HeaderText = "Định dạng";
            this.colFormat.Name = "colFormat";
            // 
            // colSql
            // 
            this.colSql.DataPropertyName = "SQL";
            this.colSql.HeaderText = "Sql";
            this.colSql.Name = "colSql";
            this.colSql.Width = 190;
            // 
            // SRTFREPORTAe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(834, 508);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRTFREPORTAe";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Báo cáo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SRTFREPORTAe_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.SIMAGEID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mapper)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manager)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.pageInfo.ResumeLayout(false);
            this.pageInfo.PerformLayout();
            this.pageParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grParam)).EndInit();
            this.pageData.ResumeLayout(false);
            this.pageData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private ElleTix.Sys.No1FieldMapper mapper;
        private ElleTix.Sys.No1Manager manager;
        private ElleTix.Sys.No1TextBox txtNAME;
        private System.Windows.Forms.Label lblNAME;
        private ElleTix.Sys.No1TextBox txtNOTE;
        private System.Windows.Forms.Label lblNOTE;
        private ElleTix.Sys.No1LookupEdit SIMAGEID;
        private System.Windows.Forms.Label lblSIMAGEID;
        private ElleTix.Sys.No1CheckBox chkVISIBLE;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage pageInfo;
        private System.Windows.Forms.TabPage pageParam;
        private System.Windows.Forms.TabPage pageData;
        private System.Windows.Forms.DataGridView grParam;
        private System.Windows.Forms.DataGridView grData;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.TextBox txtSql;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNote;
        private System.Windows.Forms.DataGridViewComboBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTable;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colBatBuocNhap;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTenGiaTri;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNote2;
        private System.Windows.Forms.DataGridViewComboBoxColumn colType2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFormat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSql;
    }
}
