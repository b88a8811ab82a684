/*
 * Builds the editor's toolbar, options panel and column-definition grid, wiring their events to
 * handlers elsewhere in the class.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Sys;
using RowNumbering;

namespace App.Controls
{
	internal partial class ColumnEditor : UserControl
	{
		/// <summary>
		/// Layout stays suspended while properties are set, so the controls are arranged once at
		/// the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnEditor));
			DataGridViewCellStyle cellStyle0 = new DataGridViewCellStyle();
			this.cachedValue02 = new System.Windows.Forms.ToolStrip();
			this.cachedValue03 = new System.Windows.Forms.ToolStripButton();
			this.addButton = new System.Windows.Forms.ToolStripButton();
			this.cachedValue05 = new System.Windows.Forms.ToolStripSeparator();
			this.cachedValue06 = new System.Windows.Forms.ToolStripButton();
			this.cachedValue18 = new System.Windows.Forms.ToolStripSeparator();
			this.cachedValue19 = new System.Windows.Forms.ToolStripButton();
			this.cachedValue20 = new System.Windows.Forms.ToolStripSeparator();
			this.cachedValue21 = new System.Windows.Forms.ToolStripButton();
			this.cachedValue24 = new System.Windows.Forms.ToolStripButton();
			this.cachedValue25 = new System.Windows.Forms.ToolStripButton();
			this.cachedValue31 = new System.Windows.Forms.ToolStripSeparator();
			this.cachedValue32 = new System.Windows.Forms.ToolStripButton();
			this.cachedValue07 = new System.Windows.Forms.Timer(this.components);
			this.cachedValue08 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.cachedValue36 = new System.Windows.Forms.CheckBox();
			this.cachedValue34 = new No1LookupEdit();
			this.cachedValue35 = new System.Windows.Forms.Label();
			this.cachedValue33 = new System.Windows.Forms.CheckBox();
			this.cachedValue30 = new System.Windows.Forms.CheckBox();
			this.cachedValue26 = new No1ComboBox();
			this.cachedValue23 = new System.Windows.Forms.CheckBox();
			this.cachedValue22 = new System.Windows.Forms.CheckBox();
			this.cachedValue17 = new No1LookupEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.cachedValue14 = new No1TextBox();
			this.cachedValue15 = new System.Windows.Forms.CheckBox();
			this.cachedValue12 = new System.Windows.Forms.Label();
			this.cachedValue13 = new No1TextBox();
			this.cachedValue11 = new System.Windows.Forms.CheckBox();
			this.cachedValue09 = new System.Windows.Forms.Label();
			this.cachedValue10 = new No1TextBox();
			this.cachedValue27 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cachedValue28 = new System.Windows.Forms.ToolStripMenuItem();
			this.cachedValue29 = new System.Windows.Forms.ToolStripMenuItem();
			this.bindingSource2 = new NumberedGridView();
			this.cachedValue37 = new DataGridViewTextBoxColumn();
			this.cachedValue38 = new DataGridViewTextBoxColumn();
			this.cachedValue39 = new DataGridViewTextBoxColumn();
			this.colLoaiControl = new DataGridViewComboBoxColumn();
			this.colFomat = new DataGridViewComboMenuColumn();
			this.bindingSource = new DataGridViewComboMenuColumn();
			this.cachedValue43 = new DataGridViewComboMenuColumn();
			this.cachedValue44 = new DataGridViewComboMenuColumn();
			this.cachedValue45 = new DataGridViewButtonColumn();
			this.cachedValue46 = new DataGridViewComboBoxColumn();
			this.cachedValue47 = new DataGridViewTextBoxColumn();
			this.cachedValue02.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cachedValue08)).BeginInit();
			this.cachedValue08.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cachedValue34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cachedValue17)).BeginInit();
			this.cachedValue27.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
			this.SuspendLayout();
			// toolStrip1
			this.cachedValue02.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.cachedValue02.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cachedValue03,
            this.addButton,
            this.cachedValue05,
            this.cachedValue06,
            this.cachedValue18,
            this.cachedValue19,
            this.cachedValue20,
            this.cachedValue21,
            this.cachedValue24,
            this.cachedValue25,
            this.cachedValue31,
            this.cachedValue32});
			this.cachedValue02.Location = new System.Drawing.Point(0, 0);
			this.cachedValue02.Name = "toolStrip1";
			this.cachedValue02.Size = new System.Drawing.Size(1024, 25);
			this.cachedValue02.TabIndex = 1;
			this.cachedValue02.Text = "toolStrip1";
			// tsbThem
			this.cachedValue03.Image = (System.Drawing.Image)GetLibraryResource1();
			this.cachedValue03.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cachedValue03.Name = "tsbThem";
			this.cachedValue03.Size = new System.Drawing.Size(133, 22);
			this.cachedValue03.Text = "Thêm (Ctrl + Down)";
			this.cachedValue03.ToolTipText = "Thêm";
			this.cachedValue03.Click += new System.EventHandler(this.LoadControlTypes);
			// tsbXoa
			this.addButton.Enabled = false;
			this.addButton.Image = (System.Drawing.Image)GetLibraryResource2();
			this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.addButton.Name = "tsbXoa";
			this.addButton.Size = new System.Drawing.Size(91, 22);
			this.addButton.Text = "Xóa (Delete)";
			this.addButton.Click += new System.EventHandler(this.OnRemoveClick);
			// toolStripSeparator1
			this.cachedValue05.Name = "toolStripSeparator1";
			this.cachedValue05.Size = new System.Drawing.Size(6, 25);
			// tsbSave
			this.cachedValue06.Image = (System.Drawing.Image)GetLibraryResource3();
			this.cachedValue06.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cachedValue06.Name = "tsbSave";
			this.cachedValue06.Size = new System.Drawing.Size(119, 22);
			this.cachedValue06.Text = "Cập nhật (Ctrl+S)";
			this.cachedValue06.Click += new System.EventHandler(this.SaveClick);
			// toolStripSeparator2
			this.cachedValue18.Name = "toolStripSeparator2";
			this.cachedValue18.Size = new System.Drawing.Size(6, 25);
			// tsbFormDesign
			this.cachedValue19.Image = ((System.Drawing.Image)(resources.GetObject("tsbFormDesign.Image")));
			this.cachedValue19.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cachedValue19.Name = "tsbFormDesign";
			this.cachedValue19.Size = new System.Drawing.Size(69, 22);
			this.cachedValue19.Text = "Thiết kế";
			this.cachedValue19.Click += new System.EventHandler(this.AddDesignPage);
			// toolStripSeparator3
			this.cachedValue20.Name = "toolStripSeparator3";
			this.cachedValue20.Size = new System.Drawing.Size(6, 25);
			// tsbImage
			this.cachedValue21.Image = ((System.Drawing.Image)(resources.GetObject("tsbImage.Image")));
			this.cachedValue21.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cachedValue21.Name = "tsbImage";
			this.cachedValue21.Size = new System.Drawing.Size(85, 22);
			this.cachedValue21.Text = "Biểu tượng";
			this.cachedValue21.Click += new System.EventHandler(this.OnImageClick);
			// tsbHoaDon
			this.cachedValue24.Image = (System.Drawing.Image)GetLibraryResource4();
			this.cachedValue24.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cachedValue24.Name = "tsbHoaDon";
			this.cachedValue24.Size = new System.Drawing.Size(120, 22);
			this.cachedValue24.Text = "Tham số hóa đơn";
			this.cachedValue24.Click += new System.EventHandler(this.ImportDescriptionBlob);
			// tsbChiTietHoaDon
			this.cachedValue25.Image = (System.Drawing.Image)GetLibraryResource5();
			this.cachedValue25.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cachedValue25.Name = "tsbChiTietHoaDon";
			this.cachedValue25.Size = new System.Drawing.Size(112, 22);
			this.cachedValue25.Text = "Chi tiết hóa đơn";
			this.cachedValue25.Visible = false;
			this.cachedValue25.Click += new System.EventHandler(this.OnInvoiceDetailClick);
			// toolStripSeparator4
			this.cachedValue31.Name = "toolStripSeparator4";
			this.cachedValue31.Size = new System.Drawing.Size(6, 25);
			// tsbMauSac
			this.cachedValue32.Image = (System.Drawing.Image)GetLibraryResource6();
			this.cachedValue32.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cachedValue32.Name = "tsbMauSac";
			this.cachedValue32.Size = new System.Drawing.Size(71, 22);
			this.cachedValue32.Text = "Màu sắc";
			this.cachedValue32.Visible = false;
			this.cachedValue32.Click += new System.EventHandler(this.ImportDescriptionFile);
			// timer1
			this.cachedValue07.Enabled = true;
			this.cachedValue07.Tick += new System.EventHandler(this.ResetBindingView);
			// kryptonPanel1
			this.cachedValue08.Controls.Add(this.cachedValue36);
			this.cachedValue08.Controls.Add(this.cachedValue34);
			this.cachedValue08.Controls.Add(this.cachedValue35);
			this.cachedValue08.Controls.Add(this.cachedValue33);
			this.cachedValue08.Controls.Add(this.cachedValue30);
			this.cachedValue08.Controls.Add(this.cachedValue26);
			this.cachedValue08.Controls.Add(this.cachedValue23);
			this.cachedValue08.Controls.Add(this.cachedValue22);
			this.cachedValue08.Controls.Add(this.cachedValue17);
			this.cachedValue08.Controls.Add(this.label3);
			this.cachedValue08.Controls.Add(this.cachedValue14);
			this.cachedValue08.Controls.Add(this.cachedValue15);
			this.cachedValue08.Controls.Add(this.cachedValue12);
			this.cachedValue08.Controls.Add(this.cachedValue13);
			this.cachedValue08.Controls.Add(this.cachedValue11);
			this.cachedValue08.Controls.Add(this.cachedValue09);
			this.cachedValue08.Controls.Add(this.cachedValue10);
			this.cachedValue08.Dock = System.Windows.Forms.DockStyle.Top;
			this.cachedValue08.Location = new System.Drawing.Point(0, 25);
			this.cachedValue08.Name = "kryptonPanel1";
			this.cachedValue08.Size = new System.Drawing.Size(1024, 61);
			this.cachedValue08.TabIndex = 2;
			// chkReadOnly
			this.cachedValue36.AutoSize = true;
			this.cachedValue36.BackColor = System.Drawing.Color.Transparent;
			this.cachedValue36.Location = new System.Drawing.Point(886, 34);
			this.cachedValue36.Name = "chkReadOnly";
			this.cachedValue36.Size = new System.Drawing.Size(106, 17);
			this.cachedValue36.TabIndex = 16;
			this.cachedValue36.Text = "Không chỉnh sửa";
			this.cachedValue36.UseVisualStyleBackColor = false;
			// lueSapXep
			this.cachedValue34.BackColor = System.Drawing.Color.White;
			this.cachedValue34.Location = new System.Drawing.Point(277, 31);
			this.cachedValue34.Name = "lueSapXep";
			this.cachedValue34.Size = new System.Drawing.Size(115, 21);
			this.cachedValue34.TabIndex = 15;
			this.cachedValue34.CustomLoadData += new CustomLoadDataHandler(this.ApplyLookupFilter);
			// label4
			this.cachedValue35.AutoSize = true;
			this.cachedValue35.BackColor = System.Drawing.Color.Transparent;
			this.cachedValue35.Location = new System.Drawing.Point(222, 35);
			this.cachedValue35.Name = "label4";
			this.cachedValue35.Size = new System.Drawing.Size(49, 13);
			this.cachedValue35.TabIndex = 14;
			this.cachedValue35.Text = "Sắp xếp:";
			// chkAutoReport
			this.cachedValue33.AutoSize = true;
			this.cachedValue33.BackColor = System.Drawing.Color.Transparent;
			this.cachedValue33.Location = new System.Drawing.Point(886, 8);
			this.cachedValue33.Name = "chkAutoReport";
			this.cachedValue33.Size = new System.Drawing.Size(81, 17);
			this.cachedValue33.TabIndex = 13;
			this.cachedValue33.Text = "Có báo cáo";
			this.cachedValue33.UseVisualStyleBackColor = false;
			// chkMustSelectCategory
			this.cachedValue30.AutoSize = true;
			this.cachedValue30.BackColor = System.Drawing.Color.Transparent;
			this.cachedValue30.Location = new System.Drawing.Point(582, 8);
			this.cachedValue30.Name = "chkMustSelectCategory";
			this.cachedValue30.Size = new System.Drawing.Size(125, 17);
			this.cachedValue30.TabIndex = 12;
			this.cachedValue30.Text = "Bắt buộc chọn nhóm";
			this.cachedValue30.UseVisualStyleBackColor = false;
			this.cachedValue30.Visible = false;
			// cboTableType
			this.cachedValue26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cachedValue26.EditValue = -1;
			this.cachedValue26.FormattingEnabled = true;
			this.cachedValue26.Items.AddRange(new object[] {
            "TREE",
            "VIEW",
            "GRID",
            "MASTER",
            "DETAIL",
            "SYSTEM",
            "LINK"});
			this.cachedValue26.Location = new System.Drawing.Point(739, 32);
			this.cachedValue26.LockEvent = false;
			this.cachedValue26.Name = "cboTableType";
			this.cachedValue26.Size = new System.Drawing.Size(129, 21);
			this.cachedValue26.TabIndex = 11;
			this.cachedValue26.Visible = false;
			// chkInHoaDon
			this.cachedValue23.AutoSize = true;
			this.cachedValue23.BackColor = System.Drawing.Color.Transparent;
			this.cachedValue23.Location = new System.Drawing.Point(582, 34);
			this.cachedValue23.Name = "chkInHoaDon";
			this.cachedValue23.Size = new System.Drawing.Size(93, 17);
			this.cachedValue23.TabIndex = 10;
			this.cachedValue23.Text = "Có in hóa đơn";
			this.cachedValue23.UseVisualStyleBackColor = false;
			// chkInMaVach
			this.cachedValue22.AutoSize = true;
			this.cachedValue22.BackColor = System.Drawing.Color.Transparent;
			this.cachedValue22.Location = new System.Drawing.Point(398, 34);
			this.cachedValue22.Name = "chkInMaVach";
			this.cachedValue22.Size = new System.Drawing.Size(94, 17);
			this.cachedValue22.TabIndex = 9;
			this.cachedValue22.Text = "Có in mã vạch";
			this.cachedValue22.UseVisualStyleBackColor = false;
			// lueSFUNCTIONID
			this.cachedValue17.BackColor = System.Drawing.Color.White;
			this.cachedValue17.Location = new System.Drawing.Point(62, 31);
			this.cachedValue17.Name = "lueSFUNCTIONID";
			this.cachedValue17.Size = new System.Drawing.Size(154, 21);
			this.cachedValue17.TabIndex = 8;
			// label3
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(9, 35);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Quyền:";
			// txtNOTEMPLATE
			this.cachedValue14.Enabled = false;
			this.cachedValue14.Location = new System.Drawing.Point(739, 6);
			this.cachedValue14.Name = "txtNOTEMPLATE";
			this.cachedValue14.Size = new System.Drawing.Size(129, 20);
			this.cachedValue14.TabIndex = 6;
			this.cachedValue14.Visible = false;
			// chkGENNO
			this.cachedValue15.AutoSize = true;
			this.cachedValue15.BackColor = System.Drawing.Color.Transparent;
			this.cachedValue15.Location = new System.Drawing.Point(582, 8);
			this.cachedValue15.Name = "chkGENNO";
			this.cachedValue15.Size = new System.Drawing.Size(151, 17);
			this.cachedValue15.TabIndex = 5;
			this.cachedValue15.Text = "Tự sinh số phiếu theo mẫu";
			this.cachedValue15.UseVisualStyleBackColor = false;
			this.cachedValue15.Visible = false;
			this.cachedValue15.CheckedChanged += new System.EventHandler(this.RefreshBindingSource);
			// label2
			this.cachedValue12.AutoSize = true;
			this.cachedValue12.BackColor = System.Drawing.Color.Transparent;
			this.cachedValue12.Location = new System.Drawing.Point(222, 8);
			this.cachedValue12.Name = "label2";
			this.cachedValue12.Size = new System.Drawing.Size(35, 13);
			this.cachedValue12.TabIndex = 4;
			this.cachedValue12.Text = "Bảng:";
			// txtBangDuLieu
			this.cachedValue13.Location = new System.Drawing.Point(277, 6);
			this.cachedValue13.Name = "txtBangDuLieu";
			this.cachedValue13.ReadOnly = true;
			this.cachedValue13.Size = new System.Drawing.Size(115, 20);
			this.cachedValue13.TabIndex = 3;
			// chkSuDungFormMacDinh
			this.cachedValue11.AutoSize = true;
			this.cachedValue11.BackColor = System.Drawing.Color.Transparent;
			this.cachedValue11.Location = new System.Drawing.Point(398, 7);
			this.cachedValue11.Name = "chkSuDungFormMacDinh";
			this.cachedValue11.Size = new System.Drawing.Size(178, 17);
			this.cachedValue11.TabIndex = 2;
			this.cachedValue11.Text = "Sử dụng form sửa/xóa mặc định";
			this.cachedValue11.UseVisualStyleBackColor = false;
			// label1
			this.cachedValue09.AutoSize = true;
			this.cachedValue09.BackColor = System.Drawing.Color.Transparent;
			this.cachedValue09.Location = new System.Drawing.Point(9, 8);
			this.cachedValue09.Name = "label1";
			this.cachedValue09.Size = new System.Drawing.Size(29, 13);
			this.cachedValue09.TabIndex = 1;
			this.cachedValue09.Text = "Tên:";
			// txtTenDoiTuong
			this.cachedValue10.Location = new System.Drawing.Point(62, 5);
			this.cachedValue10.Name = "txtTenDoiTuong";
			this.cachedValue10.Size = new System.Drawing.Size(154, 20);
			this.cachedValue10.TabIndex = 0;
			// contextMenuStrip1
			this.cachedValue27.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.cachedValue27.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cachedValue28,
            this.cachedValue29});
			this.cachedValue27.Name = "contextMenuStrip1";
			this.cachedValue27.Size = new System.Drawing.Size(103, 48);
			// copyToolStripMenuItem
			this.cachedValue28.Name = "copyToolStripMenuItem";
			this.cachedValue28.Size = new System.Drawing.Size(102, 22);
			this.cachedValue28.Text = "&Copy";
			this.cachedValue28.Click += new System.EventHandler(this.OnCopyClick);
			// pasteToolStripMenuItem
			this.cachedValue29.Name = "pasteToolStripMenuItem";
			this.cachedValue29.Size = new System.Drawing.Size(102, 22);
			this.cachedValue29.Text = "&Paste";
			this.cachedValue29.Click += new System.EventHandler(this.PasteRowsFromText);
			// grMain
			this.bindingSource2.AllowUserToAddRows = false;
			this.bindingSource2.AllowUserToDeleteRows = false;
			this.bindingSource2.AllowUserToResizeRows = false;
			this.bindingSource2.BackgroundColor = System.Drawing.Color.White;
			this.bindingSource2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.bindingSource2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.bindingSource2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cachedValue37,
            this.cachedValue38,
            this.cachedValue39,
            this.colLoaiControl,
            this.colFomat,
            this.bindingSource,
            this.cachedValue43,
            this.cachedValue44,
            this.cachedValue45,
            this.cachedValue46,
            this.cachedValue47});
			this.bindingSource2.ContextMenuStrip = this.cachedValue27;
			this.bindingSource2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bindingSource2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.bindingSource2.Location = new System.Drawing.Point(0, 86);
			this.bindingSource2.Name = "grMain";
			this.bindingSource2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.bindingSource2.Size = new System.Drawing.Size(1024, 341);
			this.bindingSource2.TabIndex = 0;
			this.bindingSource2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellEndEdit);
			this.bindingSource2.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnGridCellMouseClick);
			this.bindingSource2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.FormatCell);
			this.bindingSource2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.OnEditingControlShowing);
			this.bindingSource2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGridKeyDown);
			this.bindingSource2.SelectionChanged += new System.EventHandler(this.UpdateAddButtonState);
			// colTieuDe
			this.cachedValue37.DataPropertyName = "CAPTION";
			this.cachedValue37.HeaderText = "Tiêu đề";
			this.cachedValue37.Name = "colTieuDe";
			// colTenCot
			this.cachedValue38.DataPropertyName = "TENCOT";
			this.cachedValue38.HeaderText = "Tên cột";
			this.cachedValue38.Name = "colTenCot";
			this.cachedValue38.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.cachedValue38.Width = 120;
			// colDuLieu
			this.cachedValue39.DataPropertyName = "DULIEU";
			this.cachedValue39.HeaderText = "Dữ liệu";
			this.cachedValue39.Name = "colDuLieu";
			this.cachedValue39.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.cachedValue39.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.cachedValue39.Width = 120;
			// colLoaiControl
			this.colLoaiControl.DataPropertyName = "CONTROLTYPE";
			this.colLoaiControl.HeaderText = "Grid Column";
			this.colLoaiControl.Items.AddRange(new object[] {
            "Date",
            "Number",
            "Text",
            "Image",
            "Lookup",
            "CheckBox",
            "RadioButton",
            "NotShow"});
			this.colLoaiControl.Name = "colLoaiControl";
			// colFomat
			this.colFomat.DataPropertyName = "FORMAT";
			this.colFomat.HeaderText = "Định dạng";
			this.colFomat.Name = "colFomat";
			this.colFomat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colFomat.ShowImage = false;
			this.colFomat.TableName = null;
			this.colFomat.Width = 80;
			// colRef
			this.bindingSource.DataPropertyName = "REFTABLEID";
			cellStyle0.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.bindingSource.DefaultCellStyle = cellStyle0;
			this.bindingSource.HeaderText = "Liên kết";
			this.bindingSource.Name = "colRef";
			this.bindingSource.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.bindingSource.ShowImage = false;
			this.bindingSource.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.bindingSource.TableName = null;
			this.bindingSource.Width = 120;
			// colAllowEmpty
			this.cachedValue43.DataPropertyName = "ALLOWEMPTY";
			this.cachedValue43.HeaderText = "Trống";
			this.cachedValue43.Name = "colAllowEmpty";
			this.cachedValue43.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.cachedValue43.ShowImage = false;
			this.cachedValue43.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.cachedValue43.TableName = null;
			this.cachedValue43.Width = 80;
			// colDuplicate
			this.cachedValue44.DataPropertyName = "ALLOWDUPLICATE";
			this.cachedValue44.HeaderText = "Trùng";
			this.cachedValue44.Name = "colDuplicate";
			this.cachedValue44.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.cachedValue44.ShowImage = false;
			this.cachedValue44.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.cachedValue44.TableName = null;
			this.cachedValue44.Width = 80;
			// colKhac
			this.cachedValue45.DataPropertyName = "KHAC";
			this.cachedValue45.HeaderText = "Khác";
			this.cachedValue45.Name = "colKhac";
			this.cachedValue45.Width = 80;
			// colBaoCao
			this.cachedValue46.DataPropertyName = "AUTOREPORT";
			this.cachedValue46.HeaderText = "Báo cáo";
			this.cachedValue46.Items.AddRange(new object[] {
            "",
            "SHOW",
            "SHOW_SUM",
            "SHOW_ON_DETAIL"});
			this.cachedValue46.Name = "colBaoCao";
			this.cachedValue46.Width = 80;
			// colNote
			this.cachedValue47.DataPropertyName = "TOOLTIP";
			this.cachedValue47.HeaderText = "Ghi chú";
			this.cachedValue47.Name = "colNote";
			// EditTable
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bindingSource2);
			this.Controls.Add(this.cachedValue08);
			this.Controls.Add(this.cachedValue02);
			this.Name = "EditTable";
			this.Size = new System.Drawing.Size(1024, 427);
			this.cachedValue02.ResumeLayout(false);
			this.cachedValue02.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cachedValue08)).EndInit();
			this.cachedValue08.ResumeLayout(false);
			this.cachedValue08.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cachedValue34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cachedValue17)).EndInit();
			this.cachedValue27.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
