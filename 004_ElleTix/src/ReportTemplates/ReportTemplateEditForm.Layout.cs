/*
 * Lays out the report template editor, binding template record fields to its edit controls and
 * grid events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;
namespace ReportTemplates
{
    internal partial class ReportTemplateEditForm : ElleTix.Sys.No1Form, ElleTix.Sys.IAddEditForm, ElleTix.Sys.ITreeQuickAdd
    {
        /// <summary>
        /// Layouts are suspended first and resumed last, so the controls settle only once after
        /// every property is set.
        /// </summary>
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
            ElleTix.Sys.No1FieldMap no1FieldMap12 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap no1FieldMap13 = new ElleTix.Sys.No1FieldMap();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            ElleTix.Sys.No1UpdateList no1UpdateList1 = new ElleTix.Sys.No1UpdateList();
            this.cancelButton = new ElleTix.Sys.No1TextBox();
            this.titleLabel = new ElleTix.Sys.No1Label();
            this.pageSizeField = new ElleTix.Sys.No1TextBox();
            this.orientationField = new ElleTix.Sys.No1Label();
            this.marginField = new ElleTix.Sys.No1LookupEdit();
            this.headerField = new ElleTix.Sys.No1Label();
            this.firstGroupControl = new ElleTix.Sys.No1LookupEdit();
            this.footerField = new ElleTix.Sys.No1Label();
            this.enabledCheckBox = new ElleTix.Sys.No1CheckBox();
            this.recordSource = new ElleTix.Sys.No1FieldMapper();
            this.saveButton = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.paperSizeField = new System.Windows.Forms.TabControl();
            this.fontNameField = new System.Windows.Forms.TabPage();
            this.columnsGrid = new System.Windows.Forms.DataGridView();
            this.fontSizeField = new System.Windows.Forms.TabPage();
            this.gridColumnTarget = new System.Windows.Forms.DataGridView();
            this.colorField = new System.Windows.Forms.TabPage();
            this.detailGrid = new System.Windows.Forms.DataGridView();
            this.previewButton = new System.Windows.Forms.LinkLabel();
            this.groupLevelField = new ElleTix.Sys.No1Label();
            this.bindingSource = new ElleTix.Sys.MiscDataGridView();
            this.sortOrderField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.titleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxTypeKey = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.totalColumnTypeKey = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.indexField = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.reportTypeKey = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.alignField = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dropDownTypeKey = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.captionField = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.idField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnsChanged = new System.Windows.Forms.Button();
            this.summaryGrid = new System.Windows.Forms.Button();
            this.templateNameField = new System.Windows.Forms.Panel();
            this.fieldListControl = new System.Windows.Forms.Label();
            this.printerNameField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.copiesField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.closeGuard = new ElleTix.Sys.No1Manager();
            this.nameField = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.marginField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstGroupControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recordSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveButton)).BeginInit();
            this.saveButton.SuspendLayout();
            this.paperSizeField.SuspendLayout();
            this.fontNameField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.columnsGrid)).BeginInit();
            this.fontSizeField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridColumnTarget)).BeginInit();
            this.colorField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.templateNameField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeGuard)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(82, 10);
            this.cancelButton.Name = "txtNAME";
            this.cancelButton.Size = new System.Drawing.Size(277, 20);
            this.cancelButton.TabIndex = 0;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Location = new System.Drawing.Point(10, 13);
            this.titleLabel.Name = "lblNAME";
            this.titleLabel.Size = new System.Drawing.Size(52, 13);
            this.titleLabel.TabIndex = 6;
            this.titleLabel.Text = "Tên mẫu:";
            // 
            // pageSizeField
            // 
            this.pageSizeField.Location = new System.Drawing.Point(580, 13);
            this.pageSizeField.Name = "txtNOTE";
            this.pageSizeField.Size = new System.Drawing.Size(320, 20);
            this.pageSizeField.TabIndex = 2;
            // 
            // orientationField
            // 
            this.orientationField.AutoSize = true;
            this.orientationField.BackColor = System.Drawing.Color.Transparent;
            this.orientationField.Location = new System.Drawing.Point(521, 13);
            this.orientationField.Name = "lblNOTE";
            this.orientationField.Size = new System.Drawing.Size(47, 13);
            this.orientationField.TabIndex = 12;
            this.orientationField.Text = "Ghi chú:";
            // 
            // marginField
            // 
            this.marginField.BackColor = System.Drawing.Color.White;
            this.marginField.Location = new System.Drawing.Point(451, 10);
            this.marginField.Style = ElleTix.Sys.LookupStyle.Image;
            this.marginField.Name = "lueSIMAGEID";
            this.marginField.Size = new System.Drawing.Size(54, 21);
            this.marginField.TabIndex = 1;
            this.marginField.TabStop = false;
            // 
            // headerField
            // 
            this.headerField.AutoSize = true;
            this.headerField.BackColor = System.Drawing.Color.Transparent;
            this.headerField.Location = new System.Drawing.Point(384, 13);
            this.headerField.Name = "lblSIMAGEID";
            this.headerField.Size = new System.Drawing.Size(61, 13);
            this.headerField.TabIndex = 8;
            this.headerField.Text = "Biểu tượng:";
            // 
            // firstGroupControl
            // 
            this.firstGroupControl.BackColor = System.Drawing.Color.White;
            this.firstGroupControl.Location = new System.Drawing.Point(580, 39);
            this.firstGroupControl.Name = "lueSTEMPLATEID";
            this.firstGroupControl.Size = new System.Drawing.Size(320, 21);
            this.firstGroupControl.TabIndex = 5;
            this.firstGroupControl.CustomLoad += new ElleTix.Sys.CustomLoadDataHandler(this.ApplyReportBaseFilter);
            // 
            // footerField
            // 
            this.footerField.AutoSize = true;
            this.footerField.BackColor = System.Drawing.Color.Transparent;
            this.footerField.Location = new System.Drawing.Point(501, 44);
            this.footerField.Name = "lblSTEMPLATEID";
            this.footerField.Size = new System.Drawing.Size(67, 13);
            this.footerField.TabIndex = 10;
            this.footerField.Text = "Mẫu cơ bản:";
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.AutoSize = true;
            this.enabledCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.enabledCheckBox.Location = new System.Drawing.Point(82, 36);
            this.enabledCheckBox.Name = "chkAUTOGENREPORT";
            this.enabledCheckBox.Size = new System.Drawing.Size(175, 17);
            this.enabledCheckBox.TabIndex = 3;
            this.enabledCheckBox.Text = "Báo cáo tự động sinh theo mẫu";
            this.enabledCheckBox.UseVisualStyleBackColor = false;
            this.enabledCheckBox.CheckedChanged += new System.EventHandler(this.UpdateControlStates);
            // 
            // recordSource
            // 
            this.recordSource.Id = "";
            no1FieldMap1.DataField = DbMapping.SREPORTTEMPLATEInfo.ID;
            no1FieldMap1.EditControl = null;
            no1FieldMap1.Label = null;
            no1FieldMap2.DataField = DbMapping.SREPORTTEMPLATEInfo.MODIFIEDDATE;
            no1FieldMap2.EditControl = null;
            no1FieldMap2.Label = null;
            no1FieldMap3.DataField = DbMapping.SREPORTTEMPLATEInfo.CODE;
            no1FieldMap3.EditControl = null;
            no1FieldMap3.Label = null;
            no1FieldMap4.AllowEmpty = false;
            no1FieldMap4.DataField = DbMapping.SREPORTTEMPLATEInfo.NAME;
            no1FieldMap4.EditControl = this.cancelButton;
            no1FieldMap4.Label = this.titleLabel;
            no1FieldMap5.DataField = DbMapping.SREPORTTEMPLATEInfo.NOTE;
            no1FieldMap5.EditControl = this.pageSizeField;
            no1FieldMap5.Label = this.orientationField;
            no1FieldMap6.DataField = DbMapping.SREPORTTEMPLATEInfo.GROUP2;
            no1FieldMap6.EditControl = null;
            no1FieldMap6.Label = null;
            no1FieldMap7.DataField = DbMapping.SREPORTTEMPLATEInfo.GROUP1;
            no1FieldMap7.EditControl = null;
            no1FieldMap7.Label = null;
            no1FieldMap8.DataField = DbMapping.SREPORTTEMPLATEInfo.SIMAGEID;
            no1FieldMap8.EditControl = this.marginField;
            no1FieldMap8.Label = this.headerField;
            no1FieldMap9.DataField = DbMapping.SREPORTTEMPLATEInfo.COLUMNS;
            no1FieldMap9.EditControl = null;
            no1FieldMap9.Label = null;
            no1FieldMap10.DataField = DbMapping.SREPORTTEMPLATEInfo.SREPORTID;
            no1FieldMap10.EditControl = null;
            no1FieldMap10.Label = null;
            no1FieldMap10.RefTable = DbMapping.Tables.SREPORT;
            no1FieldMap11.DataField = DbMapping.SREPORTTEMPLATEInfo.STEMPLATEID;
            no1FieldMap11.EditControl = this.firstGroupControl;
            no1FieldMap11.Label = this.footerField;
            no1FieldMap11.RefTable = DbMapping.Tables.STEMPLATE;
            no1FieldMap12.DataField = DbMapping.SREPORTTEMPLATEInfo.CREATEDDATE;
            no1FieldMap12.EditControl = null;
            no1FieldMap12.Label = null;
            no1FieldMap13.DataField = DbMapping.SREPORTTEMPLATEInfo.AUTOGENREPORT;
            no1FieldMap13.EditControl = this.enabledCheckBox;
            no1FieldMap13.Label = null;
            this.recordSource.Maps.Add(no1FieldMap1);
            this.recordSource.Maps.Add(no1FieldMap2);
            this.recordSource.Maps.Add(no1FieldMap3);
            this.recordSource.Maps.Add(no1FieldMap4);
            this.recordSource.Maps.Add(no1FieldMap5);
            this.recordSource.Maps.Add(no1FieldMap6);
            this.recordSource.Maps.Add(no1FieldMap7);
            this.recordSource.Maps.Add(no1FieldMap8);
            this.recordSource.Maps.Add(no1FieldMap9);
            this.recordSource.Maps.Add(no1FieldMap10);
            this.recordSource.Maps.Add(no1FieldMap11);
            this.recordSource.Maps.Add(no1FieldMap12);
            this.recordSource.Maps.Add(no1FieldMap13);
            this.recordSource.Table = DbMapping.Tables.SREPORTTEMPLATE;
            // 
            // saveButton
            // 
            this.saveButton.Controls.Add(this.nameField);
            this.saveButton.Controls.Add(this.paperSizeField);
            this.saveButton.Controls.Add(this.previewButton);
            this.saveButton.Controls.Add(this.enabledCheckBox);
            this.saveButton.Controls.Add(this.groupLevelField);
            this.saveButton.Controls.Add(this.bindingSource);
            this.saveButton.Controls.Add(this.pageSizeField);
            this.saveButton.Controls.Add(this.orientationField);
            this.saveButton.Controls.Add(this.firstGroupControl);
            this.saveButton.Controls.Add(this.footerField);
            this.saveButton.Controls.Add(this.marginField);
            this.saveButton.Controls.Add(this.headerField);
            this.saveButton.Controls.Add(this.cancelButton);
            this.saveButton.Controls.Add(this.titleLabel);
            this.saveButton.Controls.Add(this.columnsChanged);
            this.saveButton.Controls.Add(this.summaryGrid);
            this.saveButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saveButton.Location = new System.Drawing.Point(0, 26);
            this.saveButton.Name = "kryptonPanel1";
            this.saveButton.Size = new System.Drawing.Size(919, 434);
            this.saveButton.TabIndex = 0;
            // 
            // paperSizeField
            // 
            this.paperSizeField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paperSizeField.Controls.Add(this.fontNameField);
            this.paperSizeField.Controls.Add(this.fontSizeField);
            this.paperSizeField.Controls.Add(this.colorField);
            this.paperSizeField.Location = new System.Drawing.Point(14, 288);
            this.paperSizeField.Name = "tabControl1";
            this.paperSizeField.SelectedIndex = 0;
            this.paperSizeField.Size = new System.Drawing.Size(893, 96);
            this.paperSizeField.TabIndex = 7;
            // 
            // fontNameField
            // 
            this.fontNameField.Controls.Add(this.columnsGrid);
            this.fontNameField.Location = new System.Drawing.Point(4, 22);
            this.fontNameField.Name = "tabPage1";
            this.fontNameField.Padding = new System.Windows.Forms.Padding(3);
            this.fontNameField.Size = new System.Drawing.Size(885, 70);
            this.fontNameField.TabIndex = 0;
            this.fontNameField.Text = "Chi tiết";
            this.fontNameField.UseVisualStyleBackColor = true;
            // 
            // columnsGrid
            // 
            this.columnsGrid.AllowUserToAddRows = false;
            this.columnsGrid.AllowUserToDeleteRows = false;
            this.columnsGrid.AllowUserToOrderColumns = true;
            this.columnsGrid.BackgroundColor = System.Drawing.Color.White;
            this.columnsGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.columnsGrid.ColumnHeadersHeight = 21;
            this.columnsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnsGrid.Location = new System.Drawing.Point(3, 3);
            this.columnsGrid.Name = "grPreview";
            this.columnsGrid.ReadOnly = true;
            this.columnsGrid.RowHeadersVisible = false;
            this.columnsGrid.Size = new System.Drawing.Size(879, 64);
            this.columnsGrid.TabIndex = 7;
            // 
            // fontSizeField
            // 
            this.fontSizeField.Controls.Add(this.gridColumnTarget);
            this.fontSizeField.Location = new System.Drawing.Point(4, 22);
            this.fontSizeField.Name = "tabPage2";
            this.fontSizeField.Padding = new System.Windows.Forms.Padding(3);
            this.fontSizeField.Size = new System.Drawing.Size(885, 70);
            this.fontSizeField.TabIndex = 1;
            this.fontSizeField.Text = "Nhóm 1";
            this.fontSizeField.UseVisualStyleBackColor = true;
            // 
            // gridColumnTarget
            // 
            this.gridColumnTarget.AllowUserToAddRows = false;
            this.gridColumnTarget.AllowUserToDeleteRows = false;
            this.gridColumnTarget.AllowUserToOrderColumns = true;
            this.gridColumnTarget.BackgroundColor = System.Drawing.Color.White;
            this.gridColumnTarget.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridColumnTarget.ColumnHeadersHeight = 21;
            this.gridColumnTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridColumnTarget.Location = new System.Drawing.Point(3, 3);
            this.gridColumnTarget.Name = "grNhom1";
            this.gridColumnTarget.ReadOnly = true;
            this.gridColumnTarget.RowHeadersVisible = false;
            this.gridColumnTarget.Size = new System.Drawing.Size(879, 64);
            this.gridColumnTarget.TabIndex = 8;
            // 
            // colorField
            // 
            this.colorField.Controls.Add(this.detailGrid);
            this.colorField.Location = new System.Drawing.Point(4, 22);
            this.colorField.Name = "tabPage3";
            this.colorField.Padding = new System.Windows.Forms.Padding(3);
            this.colorField.Size = new System.Drawing.Size(885, 70);
            this.colorField.TabIndex = 2;
            this.colorField.Text = "Nhóm 2";
            this.colorField.UseVisualStyleBackColor = true;
            // 
            // detailGrid
            // 
            this.detailGrid.AllowUserToAddRows = false;
            this.detailGrid.AllowUserToDeleteRows = false;
            this.detailGrid.AllowUserToOrderColumns = true;
            this.detailGrid.BackgroundColor = System.Drawing.Color.White;
            this.detailGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.detailGrid.ColumnHeadersHeight = 21;
            this.detailGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailGrid.Location = new System.Drawing.Point(3, 3);
            this.detailGrid.Name = "grNhom2";
            this.detailGrid.ReadOnly = true;
            this.detailGrid.RowHeadersVisible = false;
            this.detailGrid.Size = new System.Drawing.Size(879, 64);
            this.detailGrid.TabIndex = 8;
            // 
            // previewButton
            // 
            this.previewButton.AutoSize = true;
            this.previewButton.BackColor = System.Drawing.Color.Transparent;
            this.previewButton.Location = new System.Drawing.Point(290, 37);
            this.previewButton.Name = "lblThietKe";
            this.previewButton.Size = new System.Drawing.Size(69, 13);
            this.previewButton.TabIndex = 4;
            this.previewButton.TabStop = true;
            this.previewButton.Text = "Thiết kế mẫu";
            // 
            // groupLevelField
            // 
            this.groupLevelField.AutoSize = true;
            this.groupLevelField.BackColor = System.Drawing.Color.Transparent;
            this.groupLevelField.Location = new System.Drawing.Point(10, 56);
            this.groupLevelField.Name = "no1Label1";
            this.groupLevelField.Size = new System.Drawing.Size(144, 13);
            this.groupLevelField.TabIndex = 14;
            this.groupLevelField.Text = "Các cột hiển thị trên báo cáo";
            // 
            // bindingSource
            // 
            this.bindingSource.AllowUserToAddRows = false;
            this.bindingSource.AllowUserToDeleteRows = false;
            this.bindingSource.AllowUserToOrderColumns = true;
            this.bindingSource.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.bindingSource.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.bindingSource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bindingSource.BackgroundColor = System.Drawing.Color.White;
            this.bindingSource.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bindingSource.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.bindingSource.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.bindingSource.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sortOrderField,
            this.titleColumn,
            this.checkBoxTypeKey,
            this.totalColumnTypeKey,
            this.indexField,
            this.reportTypeKey,
            this.alignField,
            this.dropDownTypeKey,
            this.captionField,
            this.idField});
            this.bindingSource.DeleteButton = null;
            this.bindingSource.EditButton = null;
            this.bindingSource.Guid = "b3d7f0ca-f604-4d75-889a-06ba3b459f8e";
            this.bindingSource.Location = new System.Drawing.Point(14, 72);
            this.bindingSource.Name = "grMain";
            this.bindingSource.RowHeadersVisible = false;
            this.bindingSource.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.bindingSource.SearchBox = null;
            this.bindingSource.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.bindingSource.ShowCellToolTips = false;
            this.bindingSource.Size = new System.Drawing.Size(893, 210);
            this.bindingSource.TabIndex = 6;
            this.bindingSource.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.HandleCellValueClick);
            this.bindingSource.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.HandleCellMouseClick);
            this.bindingSource.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.FormatReportCell);
            // 
            // sortOrderField
            // 
            this.sortOrderField.DataPropertyName = "COT";
            this.sortOrderField.HeaderText = "Cột";
            this.sortOrderField.Name = "colCot";
            this.sortOrderField.ReadOnly = true;
            // 
            // titleColumn
            // 
            this.titleColumn.DataPropertyName = "CAPTION";
            this.titleColumn.HeaderText = "Tiêu đề";
            this.titleColumn.Name = "colTieuDe";
            // 
            // checkBoxTypeKey
            // 
            this.checkBoxTypeKey.DataPropertyName = "HIENTHI";
            this.checkBoxTypeKey.HeaderText = "Hiển thị";
            this.checkBoxTypeKey.Name = "colHienThi";
            this.checkBoxTypeKey.ReadOnly = true;
            this.checkBoxTypeKey.Width = 80;
            // 
            // totalColumnTypeKey
            // 
            this.totalColumnTypeKey.DataPropertyName = "NHOM1";
            this.totalColumnTypeKey.HeaderText = "Nhóm 1";
            this.totalColumnTypeKey.Name = "colGopNhom";
            this.totalColumnTypeKey.ReadOnly = true;
            this.totalColumnTypeKey.Width = 60;
            // 
            // indexField
            // 
            this.indexField.DataPropertyName = "TONGNHOM1";
            this.indexField.HeaderText = "Tổng nhóm 1";
            this.indexField.Name = "colTongNhom1";
            this.indexField.ReadOnly = true;
            // 
            // reportTypeKey
            // 
            this.reportTypeKey.DataPropertyName = "NHOM2";
            this.reportTypeKey.HeaderText = "Nhóm 2";
            this.reportTypeKey.Name = "colGopNhom2";
            this.reportTypeKey.ReadOnly = true;
            this.reportTypeKey.Width = 60;
            // 
            // alignField
            // 
            this.alignField.DataPropertyName = "TONGNHOM2";
            this.alignField.HeaderText = "Tổng nhóm 2";
            this.alignField.Name = "colTongNhom2";
            this.alignField.ReadOnly = true;
            // 
            // dropDownTypeKey
            // 
            this.dropDownTypeKey.DataPropertyName = "TONGCONG";
            this.dropDownTypeKey.HeaderText = "Tổng cộng";
            this.dropDownTypeKey.Name = "colTong";
            this.dropDownTypeKey.ReadOnly = true;
            this.dropDownTypeKey.Width = 80;
            // 
            // captionField
            // 
            this.captionField.DataPropertyName = "ALIGN";
            this.captionField.HeaderText = "Căn lề";
            this.captionField.Items.AddRange(new object[] {
            "",
            "TRÁI",
            "PHẢI",
            "GIỮA"});
            this.captionField.Name = "colItem";
            // 
            // idField
            // 
            this.idField.DataPropertyName = "FORMAT";
            this.idField.HeaderText = "Định dạng";
            this.idField.Name = "colFormat";
            // 
            // columnsChanged
            // 
            this.columnsChanged.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.columnsChanged.Enabled = false;
            this.columnsChanged.Location = new System.Drawing.Point(751, 392);
            this.columnsChanged.Name = "btnOK";
            this.columnsChanged.Size = new System.Drawing.Size(75, 30);
            this.columnsChanged.TabIndex = 8;
            this.columnsChanged.Text = "Ghi dữ liệu";
            this.columnsChanged.UseVisualStyleBackColor = true;
            this.columnsChanged.Click += new System.EventHandler(this.SaveGridColumns);
            // 
            // summaryGrid
            // 
            this.summaryGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.summaryGrid.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.summaryGrid.Location = new System.Drawing.Point(832, 392);
            this.summaryGrid.Name = "btnCancel";
            this.summaryGrid.Size = new System.Drawing.Size(75, 30);
            this.summaryGrid.TabIndex = 9;
            this.summaryGrid.Text = "Thoát";
            this.summaryGrid.UseVisualStyleBackColor = true;
            // 
            // templateNameField
            // 
            this.templateNameField.BackColor = System.Drawing.Color.White;
            this.templateNameField.Controls.Add(this.fieldListControl);
            this.templateNameField.Dock = System.Windows.Forms.DockStyle.Top;
            this.templateNameField.Location = new System.Drawing.Point(0, 0);
            this.templateNameField.Name = "panel1";
            this.templateNameField.Size = new System.Drawing.Size(919, 26);
            this.templateNameField.TabIndex = 3;
            // 
            // fieldListControl
            // 
            this.fieldListControl.AutoSize = true;
            this.fieldListControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fieldListControl.Location = new System.Drawing.Point(10, 7);
            this.fieldListControl.Name = "label1";
            this.fieldListControl.Size = new System.Drawing.Size(88, 13);
            this.fieldListControl.TabIndex = 1;
            this.fieldListControl.Text = "Chi tiết mẫu in";
            // 
            // printerNameField
            // 
            this.printerNameField.DataPropertyName = "COT";
            this.printerNameField.HeaderText = "Cột";
            this.printerNameField.Name = "dataGridViewTextBoxColumn1";
            this.printerNameField.ReadOnly = true;
            // 
            // copiesField
            // 
            this.copiesField.DataPropertyName = "CAPTION";
            this.copiesField.HeaderText = "Tiêu đề";
            this.copiesField.Name = "dataGridViewTextBoxColumn2";
            // 
            // closeGuard
            // 
            this.closeGuard.CancelButton = null;
            this.closeGuard.CancelStripButton = null;
            this.closeGuard.SaveButton = this.columnsChanged;
            this.closeGuard.SaveStripButton = null;
            no1UpdateList1.FieldMapper = this.recordSource;
            this.closeGuard.UpdateList.Add(no1UpdateList1);
            // 
            // nameField
            // 
            this.nameField.Location = new System.Drawing.Point(13, 390);
            this.nameField.Name = "btnCotDangCay";
            this.nameField.Size = new System.Drawing.Size(141, 32);
            this.nameField.TabIndex = 15;
            this.nameField.Text = "Tiêu đề cột dạng cây";
            this.nameField.UseVisualStyleBackColor = true;
            this.nameField.Click += new System.EventHandler(this.EditTreeColumnHeaders);
            // 
            // ReportTemplateEditForm
            // 
            this.AcceptButton = this.columnsChanged;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.summaryGrid;
            this.ClientSize = new System.Drawing.Size(919, 460);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.templateNameField);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SREPORTTEMPLATEAe";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MẪU IN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.marginField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstGroupControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recordSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveButton)).EndInit();
            this.saveButton.ResumeLayout(false);
            this.saveButton.PerformLayout();
            this.paperSizeField.ResumeLayout(false);
            this.fontNameField.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.columnsGrid)).EndInit();
            this.fontSizeField.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridColumnTarget)).EndInit();
            this.colorField.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.templateNameField.ResumeLayout(false);
            this.templateNameField.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeGuard)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
