/*
 * Builds the print-template editor: a field mapper binds SREPORTTEMPLATE fields to the name, note,
 * image, base-template and auto-generate controls, and the manager saves them through the OK
 * button. A grid edits each column's caption, alignment and format.
 */
namespace ReportTemplates
{
    #region  IMPORTS
    using System;
    using ElleTix.Sys;
    using DbMapping;
    using ElleTix.Db;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using ElleTix.Utils;
    #endregion
    
    internal partial class ColumnMappingForm : ElleTix.Sys.No1Form, ElleTix.Sys.IAddEditForm, ElleTix.Sys.ITreeQuickAdd
    {
        
        /// <summary>
        /// Maps with a null edit control bind a column that has no editor on screen; only the name
        /// map rejects empty values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ElleTix.Sys.No1FieldMap idMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap createdDateMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap reportFileMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap nameMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap noteMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap group2Map = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap group1Map = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap imageMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap columnsMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap reportMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap baseTemplateMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap createdByMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap autoGenMap = new ElleTix.Sys.No1FieldMap();
            System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            ElleTix.Sys.No1UpdateList updateList = new ElleTix.Sys.No1UpdateList();
            this.sortOrderBox = new ElleTix.Sys.No1TextBox();
            this.filterBox = new ElleTix.Sys.No1Label();
            this.statusLabel = new ElleTix.Sys.No1TextBox();
            this.noteLabel = new ElleTix.Sys.No1Label();
            this.exportButton = new ElleTix.Sys.No1LookupEdit();
            this.printButton = new ElleTix.Sys.No1Label();
            this.addButton = new ElleTix.Sys.No1LookupEdit();
            this.headerGrid = new ElleTix.Sys.No1Label();
            this.dataContext = new ElleTix.Sys.No1CheckBox();
            this.dataRecord = new ElleTix.Sys.No1FieldMapper();
            this.pageSizeBox = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.colorPicker = new System.Windows.Forms.TabControl();
            this.fontDialog = new System.Windows.Forms.TabPage();
            this.columnGrid = new System.Windows.Forms.DataGridView();
            this.menuStrip = new System.Windows.Forms.TabPage();
            this.columnsSource = new System.Windows.Forms.DataGridView();
            this.groupGrid = new System.Windows.Forms.TabPage();
            this.mainGrid = new System.Windows.Forms.DataGridView();
            this.designLink = new System.Windows.Forms.LinkLabel();
            this.footerLabel = new ElleTix.Sys.No1Label();
            this.reportGrid = new ElleTix.Sys.MiscDataGridView();
            this.logWriter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.captionColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.showColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.secondToggleColumnIndex = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.checkColumnIndex = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.searchBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.actionColumnIndex = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenu = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.undoStack = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.helpLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editPanel = new System.Windows.Forms.Button();
            this.titleLabel = new System.Windows.Forms.Button();
            this.nameTextBox = new System.Windows.Forms.Panel();
            this.commandBar = new System.Windows.Forms.Label();
            this.toolbarPanel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateRangePicker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.changeTracker = new ElleTix.Sys.No1Manager();
            this.closeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.exportButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageSizeBox)).BeginInit();
            this.pageSizeBox.SuspendLayout();
            this.colorPicker.SuspendLayout();
            this.fontDialog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.columnGrid)).BeginInit();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.columnsSource)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportGrid)).BeginInit();
            this.nameTextBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.changeTracker)).BeginInit();
            this.SuspendLayout();
            // 
            // sortOrderBox
            // 
            this.sortOrderBox.Location = new System.Drawing.Point(82, 10);
            this.sortOrderBox.Name = "txtNAME";
            this.sortOrderBox.Size = new System.Drawing.Size(277, 20);
            this.sortOrderBox.TabIndex = 0;
            // 
            // filterBox
            // 
            this.filterBox.AutoSize = true;
            this.filterBox.BackColor = System.Drawing.Color.Transparent;
            this.filterBox.Location = new System.Drawing.Point(10, 13);
            this.filterBox.Name = "lblNAME";
            this.filterBox.Size = new System.Drawing.Size(52, 13);
            this.filterBox.TabIndex = 6;
            this.filterBox.Text = "Tên mẫu:";
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(580, 13);
            this.statusLabel.Name = "txtNOTE";
            this.statusLabel.Size = new System.Drawing.Size(320, 20);
            this.statusLabel.TabIndex = 2;
            // 
            // noteLabel
            // 
            this.noteLabel.AutoSize = true;
            this.noteLabel.BackColor = System.Drawing.Color.Transparent;
            this.noteLabel.Location = new System.Drawing.Point(521, 13);
            this.noteLabel.Name = "lblNOTE";
            this.noteLabel.Size = new System.Drawing.Size(47, 13);
            this.noteLabel.TabIndex = 12;
            this.noteLabel.Text = "Ghi chú:";
            // 
            // exportButton
            // 
            this.exportButton.BackColor = System.Drawing.Color.White;
            this.exportButton.Location = new System.Drawing.Point(451, 10);
            this.exportButton.LookupStyle = ElleTix.Sys.LookupStyle.Image;
            this.exportButton.Name = "lueSIMAGEID";
            this.exportButton.Size = new System.Drawing.Size(54, 21);
            this.exportButton.TabIndex = 1;
            this.exportButton.TabStop = false;
            // 
            // printButton
            // 
            this.printButton.AutoSize = true;
            this.printButton.BackColor = System.Drawing.Color.Transparent;
            this.printButton.Location = new System.Drawing.Point(384, 13);
            this.printButton.Name = "lblSIMAGEID";
            this.printButton.Size = new System.Drawing.Size(61, 13);
            this.printButton.TabIndex = 8;
            this.printButton.Text = "Biểu tượng:";
            // 
            // addButton
            // 
            this.addButton.BackColor = System.Drawing.Color.White;
            this.addButton.Location = new System.Drawing.Point(580, 39);
            this.addButton.Name = "lueSTEMPLATEID";
            this.addButton.Size = new System.Drawing.Size(320, 21);
            this.addButton.TabIndex = 5;
            this.AttachLookupCustomLoad(this.addButton, new ElleTix.Sys.CustomLoadDataHandler(this.ApplyReportBaseFilter));
            // 
            // headerGrid
            // 
            this.headerGrid.AutoSize = true;
            this.headerGrid.BackColor = System.Drawing.Color.Transparent;
            this.headerGrid.Location = new System.Drawing.Point(501, 44);
            this.headerGrid.Name = "lblSTEMPLATEID";
            this.headerGrid.Size = new System.Drawing.Size(67, 13);
            this.headerGrid.TabIndex = 10;
            this.headerGrid.Text = "Mẫu cơ bản:";
            // 
            // dataContext
            // 
            this.dataContext.AutoSize = true;
            this.dataContext.BackColor = System.Drawing.Color.Transparent;
            this.dataContext.Location = new System.Drawing.Point(82, 36);
            this.dataContext.Name = "chkAUTOGENREPORT";
            this.dataContext.Size = new System.Drawing.Size(175, 17);
            this.dataContext.TabIndex = 3;
            this.dataContext.Text = "Báo cáo tự động sinh theo mẫu";
            this.dataContext.UseVisualStyleBackColor = false;
            this.dataContext.CheckedChanged += new System.EventHandler(this.UpdateButtonStates);
            // 
            // dataRecord
            // 
            this.SetFieldMapperId(this.dataRecord, "");
            this.SetFieldMapDataField(idMap, DbMapping.SREPORTTEMPLATEInfo.SREPORTTEMPLATEID);
            this.SetFieldMapEditControl(idMap, null);
            this.SetFieldMapLabelControl(idMap, null);
            this.SetFieldMapDataField(createdDateMap, DbMapping.SREPORTTEMPLATEInfo.ITEMTYPE);
            this.SetFieldMapEditControl(createdDateMap, null);
            this.SetFieldMapLabelControl(createdDateMap, null);
            this.SetFieldMapDataField(reportFileMap, DbMapping.SREPORTTEMPLATEInfo.REPORTFILE);
            this.SetFieldMapEditControl(reportFileMap, null);
            this.SetFieldMapLabelControl(reportFileMap, null);
            this.SetFieldMapAllowEmpty(nameMap, false);
            this.SetFieldMapDataField(nameMap, DbMapping.SREPORTTEMPLATEInfo.NAME);
            this.SetFieldMapEditControl(nameMap, this.sortOrderBox);
            this.SetFieldMapLabelControl(nameMap, this.filterBox);
            this.SetFieldMapDataField(noteMap, DbMapping.SREPORTTEMPLATEInfo.NOTE);
            this.SetFieldMapEditControl(noteMap, this.statusLabel);
            this.SetFieldMapLabelControl(noteMap, this.noteLabel);
            this.SetFieldMapDataField(group2Map, DbMapping.SREPORTTEMPLATEInfo.GROUP2);
            this.SetFieldMapEditControl(group2Map, null);
            this.SetFieldMapLabelControl(group2Map, null);
            this.SetFieldMapDataField(group1Map, DbMapping.SREPORTTEMPLATEInfo.GROUP1);
            this.SetFieldMapEditControl(group1Map, null);
            this.SetFieldMapLabelControl(group1Map, null);
            this.SetFieldMapDataField(imageMap, DbMapping.SREPORTTEMPLATEInfo.SIMAGEID);
            this.SetFieldMapEditControl(imageMap, this.exportButton);
            this.SetFieldMapLabelControl(imageMap, this.printButton);
            this.SetFieldMapDataField(columnsMap, DbMapping.SREPORTTEMPLATEInfo.COLUMNS);
            this.SetFieldMapEditControl(columnsMap, null);
            this.SetFieldMapLabelControl(columnsMap, null);
            this.SetFieldMapDataField(reportMap, DbMapping.SREPORTTEMPLATEInfo.SREPORTID);
            this.SetFieldMapEditControl(reportMap, null);
            this.SetFieldMapLabelControl(reportMap, null);
            this.SetFieldMapRefTable(reportMap, DbMapping.Tables.SREPORT);
            this.SetFieldMapDataField(baseTemplateMap, DbMapping.SREPORTTEMPLATEInfo.STEMPLATEID);
            this.SetFieldMapEditControl(baseTemplateMap, this.addButton);
            this.SetFieldMapLabelControl(baseTemplateMap, this.headerGrid);
            this.SetFieldMapRefTable(baseTemplateMap, DbMapping.Tables.STEMPLATE);
            this.SetFieldMapDataField(createdByMap, DbMapping.SREPORTTEMPLATEInfo.CREATEDBY);
            this.SetFieldMapEditControl(createdByMap, null);
            this.SetFieldMapLabelControl(createdByMap, null);
            this.SetFieldMapDataField(autoGenMap, DbMapping.SREPORTTEMPLATEInfo.AUTOGENREPORT);
            this.SetFieldMapEditControl(autoGenMap, this.dataContext);
            this.SetFieldMapLabelControl(autoGenMap, null);
            this.dataRecord.Maps.Add(idMap);
            this.dataRecord.Maps.Add(createdDateMap);
            this.dataRecord.Maps.Add(reportFileMap);
            this.dataRecord.Maps.Add(nameMap);
            this.dataRecord.Maps.Add(noteMap);
            this.dataRecord.Maps.Add(group2Map);
            this.dataRecord.Maps.Add(group1Map);
            this.dataRecord.Maps.Add(imageMap);
            this.dataRecord.Maps.Add(columnsMap);
            this.dataRecord.Maps.Add(reportMap);
            this.dataRecord.Maps.Add(baseTemplateMap);
            this.dataRecord.Maps.Add(createdByMap);
            this.dataRecord.Maps.Add(autoGenMap);
            this.SetFieldMapperTable(this.dataRecord, DbMapping.Tables.SREPORTTEMPLATE);
            // 
            // pageSizeBox
            // 
            this.pageSizeBox.Controls.Add(this.closeButton);
            this.pageSizeBox.Controls.Add(this.colorPicker);
            this.pageSizeBox.Controls.Add(this.designLink);
            this.pageSizeBox.Controls.Add(this.dataContext);
            this.pageSizeBox.Controls.Add(this.footerLabel);
            this.pageSizeBox.Controls.Add(this.reportGrid);
            this.pageSizeBox.Controls.Add(this.statusLabel);
            this.pageSizeBox.Controls.Add(this.noteLabel);
            this.pageSizeBox.Controls.Add(this.addButton);
            this.pageSizeBox.Controls.Add(this.headerGrid);
            this.pageSizeBox.Controls.Add(this.exportButton);
            this.pageSizeBox.Controls.Add(this.printButton);
            this.pageSizeBox.Controls.Add(this.sortOrderBox);
            this.pageSizeBox.Controls.Add(this.filterBox);
            this.pageSizeBox.Controls.Add(this.editPanel);
            this.pageSizeBox.Controls.Add(this.titleLabel);
            this.pageSizeBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageSizeBox.Location = new System.Drawing.Point(0, 26);
            this.pageSizeBox.Name = "kryptonPanel1";
            this.pageSizeBox.Size = new System.Drawing.Size(919, 434);
            this.pageSizeBox.TabIndex = 0;
            // 
            // colorPicker
            // 
            this.colorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorPicker.Controls.Add(this.fontDialog);
            this.colorPicker.Controls.Add(this.menuStrip);
            this.colorPicker.Controls.Add(this.groupGrid);
            this.colorPicker.Location = new System.Drawing.Point(14, 288);
            this.colorPicker.Name = "tabControl1";
            this.colorPicker.SelectedIndex = 0;
            this.colorPicker.Size = new System.Drawing.Size(893, 96);
            this.colorPicker.TabIndex = 7;
            // 
            // fontDialog
            // 
            this.fontDialog.Controls.Add(this.columnGrid);
            this.fontDialog.Location = new System.Drawing.Point(4, 22);
            this.fontDialog.Name = "tabPage1";
            this.fontDialog.Padding = new System.Windows.Forms.Padding(3);
            this.fontDialog.Size = new System.Drawing.Size(885, 70);
            this.fontDialog.TabIndex = 0;
            this.fontDialog.Text = "Chi tiết";
            this.fontDialog.UseVisualStyleBackColor = true;
            // 
            // columnGrid
            // 
            this.columnGrid.AllowUserToAddRows = false;
            this.columnGrid.AllowUserToDeleteRows = false;
            this.columnGrid.AllowUserToOrderColumns = true;
            this.columnGrid.BackgroundColor = System.Drawing.Color.White;
            this.columnGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.columnGrid.ColumnHeadersHeight = 21;
            this.columnGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnGrid.Location = new System.Drawing.Point(3, 3);
            this.columnGrid.Name = "grPreview";
            this.columnGrid.ReadOnly = true;
            this.columnGrid.RowHeadersVisible = false;
            this.columnGrid.Size = new System.Drawing.Size(879, 64);
            this.columnGrid.TabIndex = 7;
            // 
            // menuStrip
            // 
            this.menuStrip.Controls.Add(this.columnsSource);
            this.menuStrip.Location = new System.Drawing.Point(4, 22);
            this.menuStrip.Name = "tabPage2";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(3);
            this.menuStrip.Size = new System.Drawing.Size(885, 70);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "Nhóm 1";
            this.menuStrip.UseVisualStyleBackColor = true;
            // 
            // columnsSource
            // 
            this.columnsSource.AllowUserToAddRows = false;
            this.columnsSource.AllowUserToDeleteRows = false;
            this.columnsSource.AllowUserToOrderColumns = true;
            this.columnsSource.BackgroundColor = System.Drawing.Color.White;
            this.columnsSource.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.columnsSource.ColumnHeadersHeight = 21;
            this.columnsSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnsSource.Location = new System.Drawing.Point(3, 3);
            this.columnsSource.Name = "grNhom1";
            this.columnsSource.ReadOnly = true;
            this.columnsSource.RowHeadersVisible = false;
            this.columnsSource.Size = new System.Drawing.Size(879, 64);
            this.columnsSource.TabIndex = 8;
            // 
            // groupGrid
            // 
            this.groupGrid.Controls.Add(this.mainGrid);
            this.groupGrid.Location = new System.Drawing.Point(4, 22);
            this.groupGrid.Name = "tabPage3";
            this.groupGrid.Padding = new System.Windows.Forms.Padding(3);
            this.groupGrid.Size = new System.Drawing.Size(885, 70);
            this.groupGrid.TabIndex = 2;
            this.groupGrid.Text = "Nhóm 2";
            this.groupGrid.UseVisualStyleBackColor = true;
            // 
            // mainGrid
            // 
            this.mainGrid.AllowUserToAddRows = false;
            this.mainGrid.AllowUserToDeleteRows = false;
            this.mainGrid.AllowUserToOrderColumns = true;
            this.mainGrid.BackgroundColor = System.Drawing.Color.White;
            this.mainGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mainGrid.ColumnHeadersHeight = 21;
            this.mainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainGrid.Location = new System.Drawing.Point(3, 3);
            this.mainGrid.Name = "grNhom2";
            this.mainGrid.ReadOnly = true;
            this.mainGrid.RowHeadersVisible = false;
            this.mainGrid.Size = new System.Drawing.Size(879, 64);
            this.mainGrid.TabIndex = 8;
            // 
            // designLink
            // 
            this.designLink.AutoSize = true;
            this.designLink.BackColor = System.Drawing.Color.Transparent;
            this.designLink.Location = new System.Drawing.Point(290, 37);
            this.designLink.Name = "lblThietKe";
            this.designLink.Size = new System.Drawing.Size(69, 13);
            this.designLink.TabIndex = 4;
            this.designLink.TabStop = true;
            this.designLink.Text = "Thiết kế mẫu";
            // 
            // footerLabel
            // 
            this.footerLabel.AutoSize = true;
            this.footerLabel.BackColor = System.Drawing.Color.Transparent;
            this.footerLabel.Location = new System.Drawing.Point(10, 56);
            this.footerLabel.Name = "no1Label1";
            this.footerLabel.Size = new System.Drawing.Size(144, 13);
            this.footerLabel.TabIndex = 14;
            this.footerLabel.Text = "Các cột hiển thị trên báo cáo";
            // 
            // reportGrid
            // 
            this.reportGrid.AllowUserToAddRows = false;
            this.reportGrid.AllowUserToDeleteRows = false;
            this.reportGrid.AllowUserToOrderColumns = true;
            this.reportGrid.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = System.Drawing.Color.FromArgb(229, 247, 252);
            this.reportGrid.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.reportGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportGrid.BackgroundColor = System.Drawing.Color.White;
            this.reportGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.reportGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.reportGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.reportGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.logWriter,
            this.captionColumnIndex,
            this.showColumn,
            this.secondToggleColumnIndex,
            this.checkColumnIndex,
            this.searchBox,
            this.actionColumnIndex,
            this.contextMenu,
            this.undoStack,
            this.helpLink});
            this.SetMiscGridDeleteButton(this.reportGrid, null);
            this.SetMiscGridEditButton(this.reportGrid, null);
            this.SetBaseGridGuid(this.reportGrid, "b3d7f0ca-f604-4d75-889a-06ba3b459f8e");
            this.reportGrid.Location = new System.Drawing.Point(14, 72);
            this.reportGrid.Name = "grMain";
            this.reportGrid.RowHeadersVisible = false;
            this.reportGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.SetMiscGridSearchTextBox(this.reportGrid, null);
            this.reportGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.reportGrid.ShowCellToolTips = false;
            this.reportGrid.Size = new System.Drawing.Size(893, 210);
            this.reportGrid.TabIndex = 6;
            this.reportGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.SetColumnCaptions);
            this.reportGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnGridCellMouseClick);
            this.reportGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.FormatReportCellStyle);
            // 
            // logWriter
            // 
            this.logWriter.DataPropertyName = "COT";
            this.logWriter.HeaderText = "Cột";
            this.logWriter.Name = "colCot";
            this.logWriter.ReadOnly = true;
            // 
            // captionColumnIndex
            // 
            this.captionColumnIndex.DataPropertyName = "CAPTION";
            this.captionColumnIndex.HeaderText = "Tiêu đề";
            this.captionColumnIndex.Name = "colTieuDe";
            // 
            // showColumn
            // 
            this.showColumn.DataPropertyName = "HIENTHI";
            this.showColumn.HeaderText = "Hiển thị";
            this.showColumn.Name = "colHienThi";
            this.showColumn.ReadOnly = true;
            this.showColumn.Width = 80;
            // 
            // secondToggleColumnIndex
            // 
            this.secondToggleColumnIndex.DataPropertyName = "NHOM1";
            this.secondToggleColumnIndex.HeaderText = "Nhóm 1";
            this.secondToggleColumnIndex.Name = "colGopNhom";
            this.secondToggleColumnIndex.ReadOnly = true;
            this.secondToggleColumnIndex.Width = 60;
            // 
            // checkColumnIndex
            // 
            this.checkColumnIndex.DataPropertyName = "TONGNHOM1";
            this.checkColumnIndex.HeaderText = "Tổng nhóm 1";
            this.checkColumnIndex.Name = "colTongNhom1";
            this.checkColumnIndex.ReadOnly = true;
            // 
            // searchBox
            // 
            this.searchBox.DataPropertyName = "NHOM2";
            this.searchBox.HeaderText = "Nhóm 2";
            this.searchBox.Name = "colGopNhom2";
            this.searchBox.ReadOnly = true;
            this.searchBox.Width = 60;
            // 
            // actionColumnIndex
            // 
            this.actionColumnIndex.DataPropertyName = "TONGNHOM2";
            this.actionColumnIndex.HeaderText = "Tổng nhóm 2";
            this.actionColumnIndex.Name = "colTongNhom2";
            this.actionColumnIndex.ReadOnly = true;
            // 
            // contextMenu
            // 
            this.contextMenu.DataPropertyName = "TONGCONG";
            this.contextMenu.HeaderText = "Tổng cộng";
            this.contextMenu.Name = "colTong";
            this.contextMenu.ReadOnly = true;
            this.contextMenu.Width = 80;
            // 
            // undoStack
            // 
            this.undoStack.DataPropertyName = "ALIGN";
            this.undoStack.HeaderText = "Căn lề";
            this.undoStack.Items.AddRange(new object[] {
            "",
            "TRÁI",
            "PHẢI",
            "GIỮA"});
            this.undoStack.Name = "colItem";
            // 
            // helpLink
            // 
            this.helpLink.DataPropertyName = "FORMAT";
            this.helpLink.HeaderText = "Định dạng";
            this.helpLink.Name = "colFormat";
            // 
            // editPanel
            // 
            this.editPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.editPanel.Enabled = false;
            this.editPanel.Location = new System.Drawing.Point(751, 392);
            this.editPanel.Name = "btnOK";
            this.editPanel.Size = new System.Drawing.Size(75, 30);
            this.editPanel.TabIndex = 8;
            this.editPanel.Text = "Ghi dữ liệu";
            this.editPanel.UseVisualStyleBackColor = true;
            this.editPanel.Click += new System.EventHandler(this.SaveColumnSettings);
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.titleLabel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.titleLabel.Location = new System.Drawing.Point(832, 392);
            this.titleLabel.Name = "btnCancel";
            this.titleLabel.Size = new System.Drawing.Size(75, 30);
            this.titleLabel.TabIndex = 9;
            this.titleLabel.Text = "Thoát";
            this.titleLabel.UseVisualStyleBackColor = true;
            // 
            // nameTextBox
            // 
            this.nameTextBox.BackColor = System.Drawing.Color.White;
            this.nameTextBox.Controls.Add(this.commandBar);
            this.nameTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.nameTextBox.Location = new System.Drawing.Point(0, 0);
            this.nameTextBox.Name = "panel1";
            this.nameTextBox.Size = new System.Drawing.Size(919, 26);
            this.nameTextBox.TabIndex = 3;
            // 
            // commandBar
            // 
            this.commandBar.AutoSize = true;
            this.commandBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.commandBar.Location = new System.Drawing.Point(10, 7);
            this.commandBar.Name = "label1";
            this.commandBar.Size = new System.Drawing.Size(88, 13);
            this.commandBar.TabIndex = 1;
            this.commandBar.Text = "Chi tiết mẫu in";
            // 
            // toolbarPanel
            // 
            this.toolbarPanel.DataPropertyName = "COT";
            this.toolbarPanel.HeaderText = "Cột";
            this.toolbarPanel.Name = "dataGridViewTextBoxColumn1";
            this.toolbarPanel.ReadOnly = true;
            // 
            // dateRangePicker
            // 
            this.dateRangePicker.DataPropertyName = "CAPTION";
            this.dateRangePicker.HeaderText = "Tiêu đề";
            this.dateRangePicker.Name = "dataGridViewTextBoxColumn2";
            // 
            // changeTracker
            // 
            this.SetManagerCancelButton(this.changeTracker, null);
            this.SetManagerCancelStripButton(this.changeTracker, null);
            this.SetManagerSaveButton(this.changeTracker, this.editPanel);
            this.SetManagerSaveStripButton(this.changeTracker, null);
            this.SetUpdateListFieldMapper(updateList, this.dataRecord);
            this.changeTracker.UpdateList.Add(updateList);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(13, 390);
            this.closeButton.Name = "btnCotDangCay";
            this.closeButton.Size = new System.Drawing.Size(141, 32);
            this.closeButton.TabIndex = 15;
            this.closeButton.Text = "Tiêu đề cột dạng cây";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.OnEmptyEvent);
            // 
            // ColumnMappingForm
            // 
            this.AcceptButton = this.editPanel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.titleLabel;
            this.ClientSize = new System.Drawing.Size(919, 460);
            this.Controls.Add(this.pageSizeBox);
            this.Controls.Add(this.nameTextBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SREPORTTEMPLATEAe";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MẪU IN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.exportButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageSizeBox)).EndInit();
            this.pageSizeBox.ResumeLayout(false);
            this.pageSizeBox.PerformLayout();
            this.colorPicker.ResumeLayout(false);
            this.fontDialog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.columnGrid)).EndInit();
            this.menuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.columnsSource)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportGrid)).EndInit();
            this.nameTextBox.ResumeLayout(false);
            this.nameTextBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.changeTracker)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Serves as the label control of the NOTE field map.
        /// </summary>
        private ElleTix.Sys.No1Label noteLabel;
        private System.Windows.Forms.LinkLabel designLink;
        /// <summary>
        /// Columns bind by DataPropertyName, so those names must match the bound data's field
        /// names.
        /// </summary>
        private ElleTix.Sys.MiscDataGridView reportGrid;
        /// <summary>
        /// Bound to HIENTHI and marked read-only, so users cannot edit the cell directly.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn showColumn;
    }
}
