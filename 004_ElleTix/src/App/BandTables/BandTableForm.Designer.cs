using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.BandTables
{
    internal partial class BandTableForm : ElleTix.Sys.No1Form, ElleTix.Sys.IAddEditForm, ElleTix.Sys.ITreeQuickAdd
    {
        /// <summary>
        /// Designer layout: Begin/EndInit and Suspend/ResumeLayout pairs must stay matched around
        /// all property setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.headerValue = new System.ComponentModel.Container();
            ElleTix.Sys.No1FieldMap fieldMap100 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap fieldMap201 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap imageMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap fieldMap1001 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap nameMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap noteMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap fieldMap1607 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap fieldMap1606 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap fieldMap1003 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap imageIdMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap fieldMap1604 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap verticalLayoutMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap detailViewMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap masterViewMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap fieldMap204 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap filterOnTopMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap hasDetailMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap hasDetail2Map = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap fieldMap206 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap fieldMap205 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap sqlModeMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap viewInReportMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap reminderMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap classNameMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap fieldMap208 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap rawModeMap = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap fieldMap211 = new ElleTix.Sys.No1FieldMap();
            ElleTix.Sys.No1FieldMap fieldMap210 = new ElleTix.Sys.No1FieldMap();
            System.Windows.Forms.DataGridViewCellStyle previewAlternateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnsAlternateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle detailPreviewAlternateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            ElleTix.Sys.No1UpdateList updateList = new ElleTix.Sys.No1UpdateList();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BandTableForm));
            this.sortOrderValue = new ElleTix.Sys.No1Picture();
            this.reportTitle = new ElleTix.Sys.No1TextBox();
            this.titleValue = new ElleTix.Sys.No1Label();
            this.totalValue = new ElleTix.Sys.No1TextBox();
            this.reportTypeValue = new ElleTix.Sys.No1Label();
            this.tableNameValue = new ElleTix.Sys.No1LookupEdit();
            this.dateValue = new ElleTix.Sys.No1Label();
            this.amountValue = new ElleTix.Sys.No1CheckBox();
            this.nameValue = new ColumnTreeEditor.ColumnTreeView();
            this.layoutBytes = new ColumnTreeEditor.ColumnTreeView();
            this.searchValue = new ElleTix.Sys.No1CheckBox();
            this.columnValue = new ElleTix.Sys.No1CheckBox();
            this.detailValue = new ElleTix.Sys.No1CheckBox();
            this.sqlModeCheckBox = new ElleTix.Sys.No1CheckBox();
            this.exportValue = new ElleTix.Sys.No1CheckBox();
            this.colorValue = new ElleTix.Sys.No1CheckBox();
            this.limitValue = new ElleTix.Sys.No1TextBox();
            this.offsetValue = new ElleTix.Sys.No1Label();
            this.sizeValue = new ElleTix.Sys.No1CheckBox();
            this.currentRow = new ElleTix.Sys.No1FieldMapper();
            this.groupNameValue = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.indexValue = new System.Windows.Forms.Label();
            this.codeValue = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.deleteControl = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.saveControl = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.addControl = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.levelValue = new ColumnTreeEditor.ColumnTreeView();
            this.quickSetupPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.filterValue = new System.Windows.Forms.CheckBox();
            this.groupValue = new System.Windows.Forms.CheckBox();
            this.footerRow = new System.Windows.Forms.TextBox();
            this.dataSource = new ElleTix.Sys.MiscDataGridView();
            this.bindingSource2 = new ElleTix.Sys.MiscDataGridView();
            this.valueCache = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceValue = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.quantityValue = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.taxValue = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.discountValue = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.exportEnabledControl = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.paramGrid = new System.Windows.Forms.DataGridView();
            this.versionValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paramNoteColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pathValue = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.widthValue = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnKey = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contentValue = new FastColoredTextBoxNS.FastColoredTextBox();
            this.alternateMode = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.remarkValue = new System.Windows.Forms.SplitContainer();
            this.paramPanel = new System.Windows.Forms.Panel();
            this.createdValue = new System.Windows.Forms.Panel();
            this.updatedValue = new System.Windows.Forms.LinkLabel();
            this.ownerValue = new System.Windows.Forms.Label();
            this.branchValue = new ElleTix.Sys.MiscDataGridView();
            this.alignValue = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.filterValue2 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.finalMode = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.bindingSource = new System.Windows.Forms.Button();
            this.footerValue = new System.Windows.Forms.Button();
            this.marginValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orientationValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fontValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.closingState = new ElleTix.Sys.No1Manager();
            this.keyValue = new System.Windows.Forms.ImageList(this.headerValue);
            ((System.ComponentModel.ISupportInitialize)(this.tableNameValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupNameValue)).BeginInit();
            this.groupNameValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.codeValue)).BeginInit();
            this.codeValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deleteControl)).BeginInit();
            this.deleteControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.saveControl)).BeginInit();
            this.saveControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addControl)).BeginInit();
            this.addControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.quickSetupPage)).BeginInit();
            this.quickSetupPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountValue)).BeginInit();
            this.discountValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportEnabledControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportEnabledControl.Panel1)).BeginInit();
            this.exportEnabledControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportEnabledControl.Panel2)).BeginInit();
            this.exportEnabledControl.Panel2.SuspendLayout();
            this.exportEnabledControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paramGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alternateMode)).BeginInit();
            this.alternateMode.SuspendLayout();
            this.remarkValue.Panel1.SuspendLayout();
            this.remarkValue.Panel2.SuspendLayout();
            this.remarkValue.SuspendLayout();
            this.createdValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.branchValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alignValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterValue2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.finalMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closingState)).BeginInit();
            this.SuspendLayout();
            // 
            // IMAGE32
            // 
            this.sortOrderValue.BackColor = System.Drawing.Color.Transparent;
            this.sortOrderValue.EditValue = null;
            this.sortOrderValue.Location = new System.Drawing.Point(885, 10);
            this.sortOrderValue.Name = "IMAGE32";
            this.sortOrderValue.ResizeH = 32;
            this.sortOrderValue.ResizeW = 32;
            this.sortOrderValue.Size = new System.Drawing.Size(118, 99);
            this.sortOrderValue.TabIndex = 12;
            // 
            // txtNAME
            // 
            this.reportTitle.Location = new System.Drawing.Point(86, 10);
            this.reportTitle.Name = "txtNAME";
            this.reportTitle.Size = new System.Drawing.Size(265, 20);
            this.reportTitle.TabIndex = 0;
            // 
            // lblNAME
            // 
            this.titleValue.AutoSize = true;
            this.titleValue.BackColor = System.Drawing.Color.Transparent;
            this.titleValue.Location = new System.Drawing.Point(10, 13);
            this.titleValue.Name = "lblNAME";
            this.titleValue.Size = new System.Drawing.Size(71, 13);
            this.titleValue.TabIndex = 0;
            this.titleValue.Text = "Tên báo cáo:";
            // 
            // txtNOTE
            // 
            this.totalValue.Location = new System.Drawing.Point(86, 37);
            this.totalValue.Name = "txtNOTE";
            this.totalValue.Size = new System.Drawing.Size(265, 20);
            this.totalValue.TabIndex = 2;
            // 
            // lblNOTE
            // 
            this.reportTypeValue.AutoSize = true;
            this.reportTypeValue.BackColor = System.Drawing.Color.Transparent;
            this.reportTypeValue.Location = new System.Drawing.Point(10, 40);
            this.reportTypeValue.Name = "lblNOTE";
            this.reportTypeValue.Size = new System.Drawing.Size(51, 13);
            this.reportTypeValue.TabIndex = 13;
            this.reportTypeValue.Text = "Diễn giải:";
            // 
            // lueSIMAGEID
            // 
            this.tableNameValue.BackColor = System.Drawing.Color.White;
            this.tableNameValue.Location = new System.Drawing.Point(825, 8);
            this.tableNameValue.Style = ElleTix.Sys.LookupStyle.Image;
            this.tableNameValue.Name = "lueSIMAGEID";
            this.tableNameValue.Size = new System.Drawing.Size(54, 21);
            this.tableNameValue.TabIndex = 11;
            this.tableNameValue.TabStop = false;
            // 
            // lblSIMAGEID
            // 
            this.dateValue.AutoSize = true;
            this.dateValue.BackColor = System.Drawing.Color.Transparent;
            this.dateValue.Location = new System.Drawing.Point(758, 11);
            this.dateValue.Name = "lblSIMAGEID";
            this.dateValue.Size = new System.Drawing.Size(61, 13);
            this.dateValue.TabIndex = 10;
            this.dateValue.Text = "Biểu tượng:";
            // 
            // chkVERTICALLAYOUT
            // 
            this.amountValue.AutoSize = true;
            this.amountValue.BackColor = System.Drawing.Color.Transparent;
            this.amountValue.Location = new System.Drawing.Point(543, 9);
            this.amountValue.Name = "chkVERTICALLAYOUT";
            this.amountValue.Size = new System.Drawing.Size(171, 17);
            this.amountValue.TabIndex = 10;
            this.amountValue.Text = "Sắp xếp tổng hợp - chi tiết dọc";
            this.amountValue.UseVisualStyleBackColor = false;
            // 
            // viewDetail
            // 
            this.nameValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameValue.Location = new System.Drawing.Point(0, 0);
            this.nameValue.Name = "viewDetail";
            this.nameValue.Size = new System.Drawing.Size(1000, 326);
            this.nameValue.TabIndex = 0;
            // 
            // viewMaster
            // 
            this.layoutBytes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutBytes.AllowSelect = false;
            this.layoutBytes.Location = new System.Drawing.Point(0, 0);
            this.layoutBytes.Name = "viewMaster";
            this.layoutBytes.Size = new System.Drawing.Size(1000, 326);
            this.layoutBytes.TabIndex = 0;
            // 
            // chkFILTERONTOP
            // 
            this.searchValue.AutoSize = true;
            this.searchValue.BackColor = System.Drawing.Color.Transparent;
            this.searchValue.Location = new System.Drawing.Point(357, 12);
            this.searchValue.Name = "chkFILTERONTOP";
            this.searchValue.Size = new System.Drawing.Size(171, 17);
            this.searchValue.TabIndex = 1;
            this.searchValue.Text = "Vùng lọc dữ liệu nằm phía trên";
            this.searchValue.UseVisualStyleBackColor = false;
            // 
            // chkHASDETAIL
            // 
            this.columnValue.AutoSize = true;
            this.columnValue.BackColor = System.Drawing.Color.Transparent;
            this.columnValue.Location = new System.Drawing.Point(86, 63);
            this.columnValue.Name = "chkHASDETAIL";
            this.columnValue.Size = new System.Drawing.Size(107, 17);
            this.columnValue.TabIndex = 5;
            this.columnValue.Text = "Có dữ liệu chi tiết";
            this.columnValue.UseVisualStyleBackColor = false;
            // 
            // chkHASDETAIL2
            // 
            this.detailValue.AutoSize = true;
            this.detailValue.BackColor = System.Drawing.Color.Transparent;
            this.detailValue.Location = new System.Drawing.Point(214, 63);
            this.detailValue.Name = "chkHASDETAIL2";
            this.detailValue.Size = new System.Drawing.Size(128, 17);
            this.detailValue.TabIndex = 6;
            this.detailValue.Text = "Có chi tiết của chi tiết";
            this.detailValue.UseVisualStyleBackColor = false;
            // 
            // chkSQLMODE
            // 
            this.sqlModeCheckBox.AutoSize = true;
            this.sqlModeCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.sqlModeCheckBox.Location = new System.Drawing.Point(357, 63);
            this.sqlModeCheckBox.Name = "chkSQLMODE";
            this.sqlModeCheckBox.Size = new System.Drawing.Size(68, 17);
            this.sqlModeCheckBox.TabIndex = 7;
            this.sqlModeCheckBox.Text = "Dùng sql";
            this.sqlModeCheckBox.UseVisualStyleBackColor = false;
            this.sqlModeCheckBox.CheckedChanged += new System.EventHandler(this.UpdateControlStates);
            // 
            // chkVIEWINREPORTMG
            // 
            this.exportValue.AutoSize = true;
            this.exportValue.BackColor = System.Drawing.Color.Transparent;
            this.exportValue.Checked = true;
            this.exportValue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportValue.Location = new System.Drawing.Point(452, 63);
            this.exportValue.Name = "chkVIEWINREPORTMG";
            this.exportValue.Size = new System.Drawing.Size(184, 17);
            this.exportValue.TabIndex = 8;
            this.exportValue.Text = "Hiển thị trong danh sách báo cáo";
            this.exportValue.UseVisualStyleBackColor = false;
            // 
            // chkREMINDER
            // 
            this.colorValue.AutoSize = true;
            this.colorValue.BackColor = System.Drawing.Color.Transparent;
            this.colorValue.Location = new System.Drawing.Point(642, 63);
            this.colorValue.Name = "chkREMINDER";
            this.colorValue.Size = new System.Drawing.Size(99, 17);
            this.colorValue.TabIndex = 9;
            this.colorValue.Text = "Hiện thông báo";
            this.colorValue.UseVisualStyleBackColor = false;
            // 
            // txtCLASSNAME
            // 
            this.limitValue.Location = new System.Drawing.Point(452, 37);
            this.limitValue.Name = "txtCLASSNAME";
            this.limitValue.Size = new System.Drawing.Size(149, 20);
            this.limitValue.TabIndex = 3;
            // 
            // lblCLASSNAME
            // 
            this.offsetValue.AutoSize = true;
            this.offsetValue.BackColor = System.Drawing.Color.Transparent;
            this.offsetValue.Location = new System.Drawing.Point(357, 40);
            this.offsetValue.Name = "lblCLASSNAME";
            this.offsetValue.Size = new System.Drawing.Size(56, 13);
            this.offsetValue.TabIndex = 14;
            this.offsetValue.Text = "Tên class:";
            // 
            // chkRAWMODE
            // 
            this.sizeValue.AutoSize = true;
            this.sizeValue.BackColor = System.Drawing.Color.Transparent;
            this.sizeValue.Location = new System.Drawing.Point(642, 39);
            this.sizeValue.Name = "chkRAWMODE";
            this.sizeValue.Size = new System.Drawing.Size(125, 17);
            this.sizeValue.TabIndex = 4;
            this.sizeValue.Text = "Hiển thị báo cáo gốc";
            this.sizeValue.UseVisualStyleBackColor = false;
            // 
            // currentRow
            // 
            this.currentRow.ID = "";
            fieldMap100.DataField = (DbMapping.SREPORTInfo)100;
            fieldMap100.EditControl = null;
            fieldMap100.LabelControl = null;
            fieldMap201.DataField = (DbMapping.SREPORTInfo)201;
            fieldMap201.EditControl = null;
            fieldMap201.LabelControl = null;
            imageMap.DataField = (DbMapping.SREPORTInfo)200;
            imageMap.EditControl = this.sortOrderValue;
            imageMap.LabelControl = null;
            fieldMap1001.DataField = (DbMapping.SREPORTInfo)1001;
            fieldMap1001.EditControl = null;
            fieldMap1001.LabelControl = null;
            nameMap.AllowDuplicate = false;
            nameMap.AllowEmpty = false;
            nameMap.DataField = (DbMapping.SREPORTInfo)1601;
            nameMap.EditControl = this.reportTitle;
            nameMap.LabelControl = this.titleValue;
            noteMap.DataField = (DbMapping.SREPORTInfo)1602;
            noteMap.EditControl = this.totalValue;
            noteMap.LabelControl = this.reportTypeValue;
            fieldMap1607.DataField = (DbMapping.SREPORTInfo)1607;
            fieldMap1607.EditControl = null;
            fieldMap1607.LabelControl = null;
            fieldMap1606.DataField = (DbMapping.SREPORTInfo)1606;
            fieldMap1606.EditControl = null;
            fieldMap1606.LabelControl = null;
            fieldMap1003.DataField = (DbMapping.SREPORTInfo)1003;
            fieldMap1003.EditControl = null;
            fieldMap1003.LabelControl = null;
            imageIdMap.DataField = (DbMapping.SREPORTInfo)1608;
            imageIdMap.EditControl = this.tableNameValue;
            imageIdMap.LabelControl = this.dateValue;
            fieldMap1604.DataField = (DbMapping.SREPORTInfo)1604;
            fieldMap1604.EditControl = null;
            fieldMap1604.LabelControl = null;
            verticalLayoutMap.DataField = (DbMapping.SREPORTInfo)1002;
            verticalLayoutMap.EditControl = this.amountValue;
            verticalLayoutMap.LabelControl = null;
            detailViewMap.DataField = (DbMapping.SREPORTInfo)203;
            detailViewMap.EditControl = this.nameValue;
            detailViewMap.LabelControl = null;
            masterViewMap.DataField = (DbMapping.SREPORTInfo)202;
            masterViewMap.EditControl = this.layoutBytes;
            masterViewMap.LabelControl = null;
            fieldMap204.DataField = (DbMapping.SREPORTInfo)204;
            fieldMap204.EditControl = null;
            fieldMap204.LabelControl = null;
            filterOnTopMap.DataField = (DbMapping.SREPORTInfo)1005;
            filterOnTopMap.EditControl = this.searchValue;
            filterOnTopMap.LabelControl = null;
            hasDetailMap.DataField = (DbMapping.SREPORTInfo)1004;
            hasDetailMap.EditControl = this.columnValue;
            hasDetailMap.LabelControl = null;
            hasDetail2Map.DataField = (DbMapping.SREPORTInfo)1006;
            hasDetail2Map.EditControl = this.detailValue;
            hasDetail2Map.LabelControl = null;
            fieldMap206.DataField = (DbMapping.SREPORTInfo)206;
            fieldMap206.EditControl = null;
            fieldMap206.LabelControl = null;
            fieldMap205.DataField = (DbMapping.SREPORTInfo)205;
            fieldMap205.EditControl = null;
            fieldMap205.LabelControl = null;
            sqlModeMap.DataField = (DbMapping.SREPORTInfo)1008;
            sqlModeMap.EditControl = this.sqlModeCheckBox;
            sqlModeMap.LabelControl = null;
            viewInReportMap.DataField = (DbMapping.SREPORTInfo)1007;
            viewInReportMap.EditControl = this.exportValue;
            viewInReportMap.LabelControl = null;
            reminderMap.DataField = (DbMapping.SREPORTInfo)1009;
            reminderMap.EditControl = this.colorValue;
            reminderMap.LabelControl = null;
            classNameMap.DataField = (DbMapping.SREPORTInfo)1610;
            classNameMap.EditControl = this.limitValue;
            classNameMap.LabelControl = this.offsetValue;
            fieldMap208.DataField = (DbMapping.SREPORTInfo)208;
            fieldMap208.EditControl = null;
            fieldMap208.LabelControl = null;
            rawModeMap.DataField = (DbMapping.SREPORTInfo)1011;
            rawModeMap.EditControl = this.sizeValue;
            rawModeMap.LabelControl = null;
            fieldMap211.DataField = (DbMapping.SREPORTInfo)211;
            fieldMap211.EditControl = null;
            fieldMap211.LabelControl = null;
            fieldMap210.DataField = (DbMapping.SREPORTInfo)210;
            fieldMap210.EditControl = null;
            fieldMap210.LabelControl = null;
            this.currentRow.Maps.Add(fieldMap100);
            this.currentRow.Maps.Add(fieldMap201);
            this.currentRow.Maps.Add(imageMap);
            this.currentRow.Maps.Add(fieldMap1001);
            this.currentRow.Maps.Add(nameMap);
            this.currentRow.Maps.Add(noteMap);
            this.currentRow.Maps.Add(fieldMap1607);
            this.currentRow.Maps.Add(fieldMap1606);
            this.currentRow.Maps.Add(fieldMap1003);
            this.currentRow.Maps.Add(imageIdMap);
            this.currentRow.Maps.Add(fieldMap1604);
            this.currentRow.Maps.Add(verticalLayoutMap);
            this.currentRow.Maps.Add(detailViewMap);
            this.currentRow.Maps.Add(masterViewMap);
            this.currentRow.Maps.Add(fieldMap204);
            this.currentRow.Maps.Add(filterOnTopMap);
            this.currentRow.Maps.Add(hasDetailMap);
            this.currentRow.Maps.Add(hasDetail2Map);
            this.currentRow.Maps.Add(fieldMap206);
            this.currentRow.Maps.Add(fieldMap205);
            this.currentRow.Maps.Add(sqlModeMap);
            this.currentRow.Maps.Add(viewInReportMap);
            this.currentRow.Maps.Add(reminderMap);
            this.currentRow.Maps.Add(classNameMap);
            this.currentRow.Maps.Add(fieldMap208);
            this.currentRow.Maps.Add(rawModeMap);
            this.currentRow.Maps.Add(fieldMap211);
            this.currentRow.Maps.Add(fieldMap210);
            this.currentRow.Table = (DbMapping.Tables)11;
            // 
            // kryptonPanel1
            // 
            this.groupNameValue.Controls.Add(this.indexValue);
            this.groupNameValue.Controls.Add(this.sizeValue);
            this.groupNameValue.Controls.Add(this.limitValue);
            this.groupNameValue.Controls.Add(this.offsetValue);
            this.groupNameValue.Controls.Add(this.colorValue);
            this.groupNameValue.Controls.Add(this.exportValue);
            this.groupNameValue.Controls.Add(this.sqlModeCheckBox);
            this.groupNameValue.Controls.Add(this.detailValue);
            this.groupNameValue.Controls.Add(this.columnValue);
            this.groupNameValue.Controls.Add(this.searchValue);
            this.groupNameValue.Controls.Add(this.sortOrderValue);
            this.groupNameValue.Controls.Add(this.codeValue);
            this.groupNameValue.Controls.Add(this.totalValue);
            this.groupNameValue.Controls.Add(this.reportTypeValue);
            this.groupNameValue.Controls.Add(this.amountValue);
            this.groupNameValue.Controls.Add(this.tableNameValue);
            this.groupNameValue.Controls.Add(this.dateValue);
            this.groupNameValue.Controls.Add(this.reportTitle);
            this.groupNameValue.Controls.Add(this.titleValue);
            this.groupNameValue.Controls.Add(this.bindingSource);
            this.groupNameValue.Controls.Add(this.footerValue);
            this.groupNameValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupNameValue.Location = new System.Drawing.Point(0, 0);
            this.groupNameValue.Name = "kryptonPanel1";
            this.groupNameValue.Size = new System.Drawing.Size(1008, 487);
            this.groupNameValue.TabIndex = 0;
            // 
            // lblSqlNote
            // 
            this.indexValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.indexValue.AutoSize = true;
            this.indexValue.BackColor = System.Drawing.Color.Transparent;
            this.indexValue.Location = new System.Drawing.Point(9, 450);
            this.indexValue.Name = "lblSqlNote";
            this.indexValue.Size = new System.Drawing.Size(393, 26);
            this.indexValue.TabIndex = 16;
            this.indexValue.Text = "Sử dụng GO; để lấy nhiều dữ liệu\r\nHệ thống tự tạo Relation nếu bảng đầu có cột ID và bảng sau có cột PARENTID";
            this.indexValue.Visible = false;
            // 
            // tabMain
            // 
            this.codeValue.AllowPageReorder = false;
            this.codeValue.AllowTabFocus = false;
            this.codeValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.codeValue.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.codeValue.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.codeValue.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.codeValue.Location = new System.Drawing.Point(3, 86);
            this.codeValue.Name = "tabMain";
            this.codeValue.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.deleteControl,
            this.saveControl,
            this.addControl,
            this.quickSetupPage,
            this.discountValue,
            this.alternateMode,
            this.alignValue,
            this.filterValue2,
            this.finalMode});
            this.codeValue.SelectedIndex = 4;
            this.codeValue.Size = new System.Drawing.Size(1002, 353);
            this.codeValue.TabIndex = 13;
            this.codeValue.Text = "kryptonNavigator1";
            this.codeValue.SelectedPageChanged += new System.EventHandler(this.HandleFormLoad);
            // 
            // pageTongHop
            // 
            this.deleteControl.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.deleteControl.Controls.Add(this.layoutBytes);
            this.deleteControl.Flags = 65534;
            this.deleteControl.LastVisibleSet = true;
            this.deleteControl.MinimumSize = new System.Drawing.Size(50, 50);
            this.deleteControl.Name = "pageTongHop";
            this.deleteControl.Size = new System.Drawing.Size(1000, 326);
            this.deleteControl.Text = "Dữ liệu tổng hợp";
            this.deleteControl.ToolTipTitle = "Page ToolTip";
            this.deleteControl.UniqueName = "2EC64F91313147A715954E8BB7F9FF16";
            // 
            // pageChiTiet
            // 
            this.saveControl.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.saveControl.Controls.Add(this.nameValue);
            this.saveControl.Flags = 65534;
            this.saveControl.LastVisibleSet = true;
            this.saveControl.MinimumSize = new System.Drawing.Size(50, 50);
            this.saveControl.Name = "pageChiTiet";
            this.saveControl.Size = new System.Drawing.Size(1000, 326);
            this.saveControl.Text = "Dữ liệu chi tiết";
            this.saveControl.ToolTipTitle = "Page ToolTip";
            this.saveControl.UniqueName = "0333364950EB4A6F0294BC6727B48B1B";
            // 
            // pageDetail2
            // 
            this.addControl.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.addControl.Controls.Add(this.levelValue);
            this.addControl.Flags = 65534;
            this.addControl.LastVisibleSet = true;
            this.addControl.MinimumSize = new System.Drawing.Size(50, 50);
            this.addControl.Name = "pageDetail2";
            this.addControl.Size = new System.Drawing.Size(1000, 326);
            this.addControl.Text = "Dữ liệu chi tiết 2";
            this.addControl.ToolTipTitle = "Page ToolTip";
            this.addControl.UniqueName = "25A4287A5A5946CBC394F1F4DC136499";
            // 
            // viewDetail2
            // 
            this.levelValue.ShowIcons = false;
            this.levelValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.levelValue.Location = new System.Drawing.Point(0, 0);
            this.levelValue.Name = "viewDetail2";
            this.levelValue.Size = new System.Drawing.Size(1000, 326);
            this.levelValue.TabIndex = 0;
            // 
            // pageThietLapNhanh
            // 
            this.quickSetupPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.quickSetupPage.Controls.Add(this.filterValue);
            this.quickSetupPage.Controls.Add(this.groupValue);
            this.quickSetupPage.Controls.Add(this.footerRow);
            this.quickSetupPage.Controls.Add(this.dataSource);
            this.quickSetupPage.Controls.Add(this.bindingSource2);
            this.quickSetupPage.Flags = 65534;
            this.quickSetupPage.LastVisibleSet = true;
            this.quickSetupPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.quickSetupPage.Name = "pageThietLapNhanh";
            this.quickSetupPage.Size = new System.Drawing.Size(1000, 326);
            this.quickSetupPage.Text = "Thiết lập nhanh";
            this.quickSetupPage.ToolTipTitle = "Page ToolTip";
            this.quickSetupPage.UniqueName = "09BE3C1C2B09489E8B90236A4B4A3BFF";
            // 
            // chkLandscape
            // 
            this.filterValue.AutoSize = true;
            this.filterValue.BackColor = System.Drawing.Color.Transparent;
            this.filterValue.Location = new System.Drawing.Point(869, 11);
            this.filterValue.Name = "chkLandscape";
            this.filterValue.Size = new System.Drawing.Size(79, 17);
            this.filterValue.TabIndex = 9;
            this.filterValue.Text = "Landscape";
            this.filterValue.UseVisualStyleBackColor = false;
            this.filterValue.CheckedChanged += new System.EventHandler(this.OnSecondaryToggled);
            // 
            // chkPortrait
            // 
            this.groupValue.AutoSize = true;
            this.groupValue.BackColor = System.Drawing.Color.Transparent;
            this.groupValue.Checked = true;
            this.groupValue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.groupValue.Location = new System.Drawing.Point(770, 11);
            this.groupValue.Name = "chkPortrait";
            this.groupValue.Size = new System.Drawing.Size(59, 17);
            this.groupValue.TabIndex = 8;
            this.groupValue.Text = "Portrait";
            this.groupValue.UseVisualStyleBackColor = false;
            this.groupValue.CheckedChanged += new System.EventHandler(this.OnPrimaryToggled);
            // 
            // txtSign
            // 
            this.footerRow.Location = new System.Drawing.Point(770, 34);
            this.footerRow.Multiline = true;
            this.footerRow.Name = "txtSign";
            this.footerRow.Size = new System.Drawing.Size(222, 237);
            this.footerRow.TabIndex = 7;
            this.footerRow.Text = "Người lập";
            // 
            // grPreview2
            // 
            this.dataSource.AllowUserToAddRows = false;
            this.dataSource.AllowUserToDeleteRows = false;
            this.dataSource.AllowUserToOrderColumns = true;
            this.dataSource.AllowUserToResizeRows = false;
            previewAlternateStyle.BackColor = System.Drawing.Color.FromArgb(229, 247, 252);
            this.dataSource.AlternatingRowsDefaultCellStyle = previewAlternateStyle;
            this.dataSource.BackgroundColor = System.Drawing.Color.White;
            this.dataSource.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataSource.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.dataSource.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataSource.DeleteButton = null;
            this.dataSource.EditButton = null;
            this.dataSource.Guid = "40fc7e10-76b7-4eb7-a00c-a9c34e570c35";
            this.dataSource.Location = new System.Drawing.Point(9, 274);
            this.dataSource.Name = "grPreview2";
            this.dataSource.ReadOnly = true;
            this.dataSource.RowHeadersVisible = false;
            this.dataSource.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataSource.SearchTextBox = null;
            this.dataSource.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataSource.ShowCellToolTips = false;
            this.dataSource.Size = new System.Drawing.Size(983, 45);
            this.dataSource.TabIndex = 6;
            // 
            // grCols
            // 
            this.bindingSource2.AllowUserToAddRows = false;
            this.bindingSource2.AllowUserToDeleteRows = false;
            this.bindingSource2.AllowUserToOrderColumns = true;
            this.bindingSource2.AllowUserToResizeRows = false;
            columnsAlternateStyle.BackColor = System.Drawing.Color.FromArgb(229, 247, 252);
            this.bindingSource2.AlternatingRowsDefaultCellStyle = columnsAlternateStyle;
            this.bindingSource2.BackgroundColor = System.Drawing.Color.White;
            this.bindingSource2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bindingSource2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.bindingSource2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.bindingSource2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.valueCache,
            this.priceValue,
            this.quantityValue,
            this.taxValue});
            this.bindingSource2.DeleteButton = null;
            this.bindingSource2.EditButton = null;
            this.bindingSource2.Guid = "dd720e18-aa56-4064-9c96-1ae48dfc25e3";
            this.bindingSource2.Location = new System.Drawing.Point(9, 8);
            this.bindingSource2.Name = "grCols";
            this.bindingSource2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.bindingSource2.SearchTextBox = null;
            this.bindingSource2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.bindingSource2.ShowCellToolTips = false;
            this.bindingSource2.Size = new System.Drawing.Size(754, 260);
            this.bindingSource2.TabIndex = 5;
            this.bindingSource2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.HandleCellClick);
            this.bindingSource2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.HandleDataError);
            // 
            // colTieuDe
            // 
            this.valueCache.DataPropertyName = "TIEUDE";
            this.valueCache.HeaderText = "Tiêu đề";
            this.valueCache.Name = "colTieuDe";
            this.valueCache.Width = 200;
            // 
            // colGroup
            // 
            this.priceValue.DataPropertyName = "NHOM";
            this.priceValue.HeaderText = "Nhóm";
            this.priceValue.Name = "colGroup";
            this.priceValue.Width = 50;
            // 
            // colSummary
            // 
            this.quantityValue.DataPropertyName = "TONGNHOM";
            this.quantityValue.HeaderText = "Tổng nhóm";
            this.quantityValue.Name = "colSummary";
            this.quantityValue.Width = 70;
            // 
            // colTongCong
            // 
            this.taxValue.DataPropertyName = "TONGCONG";
            this.taxValue.HeaderText = "Tổng cộng";
            this.taxValue.Name = "colTongCong";
            this.taxValue.Width = 70;
            // 
            // pageSQL
            // 
            this.discountValue.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.discountValue.Controls.Add(this.exportEnabledControl);
            this.discountValue.Flags = 65534;
            this.discountValue.LastVisibleSet = true;
            this.discountValue.MinimumSize = new System.Drawing.Size(50, 50);
            this.discountValue.Name = "pageSQL";
            this.discountValue.Size = new System.Drawing.Size(1000, 326);
            this.discountValue.Text = "Cấu hình dữ liệu";
            this.discountValue.ToolTipTitle = "Page ToolTip";
            this.discountValue.UniqueName = "EFFF8EB464864B26F396E10320B40F1B";
            // 
            // splitSql
            // 
            this.exportEnabledControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.exportEnabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exportEnabledControl.Location = new System.Drawing.Point(0, 0);
            this.exportEnabledControl.Name = "splitSql";
            this.exportEnabledControl.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitSql.Panel1
            // 
            this.exportEnabledControl.Panel1.Controls.Add(this.paramGrid);
            // 
            // splitSql.Panel2
            // 
            this.exportEnabledControl.Panel2.Controls.Add(this.contentValue);
            this.exportEnabledControl.Size = new System.Drawing.Size(1000, 326);
            this.exportEnabledControl.SplitterDistance = 128;
            this.exportEnabledControl.TabIndex = 9;
            // 
            // grParam
            // 
            this.paramGrid.AllowUserToResizeRows = false;
            this.paramGrid.BackgroundColor = System.Drawing.Color.White;
            this.paramGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.paramGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.paramGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.versionValue,
            this.paramNoteColumn,
            this.pathValue,
            this.widthValue,
            this.columnKey});
            this.paramGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paramGrid.Location = new System.Drawing.Point(0, 0);
            this.paramGrid.Name = "grParam";
            this.paramGrid.Size = new System.Drawing.Size(1000, 128);
            this.paramGrid.TabIndex = 4;
            this.paramGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.HandleDataError);
            this.paramGrid.NewRowNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.HandleRowValidated);
            // 
            // colName
            // 
            this.versionValue.DataPropertyName = "NAME";
            this.versionValue.HeaderText = "Tham số";
            this.versionValue.Name = "colName";
            this.versionValue.Width = 150;
            // 
            // colMaThamSo
            // 
            this.paramNoteColumn.DataPropertyName = "NOTE";
            this.paramNoteColumn.HeaderText = "Chú thích";
            this.paramNoteColumn.Name = "colMaThamSo";
            this.paramNoteColumn.Width = 200;
            // 
            // colType
            // 
            this.pathValue.DataPropertyName = "CONTROL";
            this.pathValue.HeaderText = "Loại control";
            this.pathValue.Items.AddRange(new object[] {
            "INT",
            "DECIMAL",
            "DATE",
            "TEXT",
            "CHECKBOX",
            "LOOKUP",
            "ADVLOOKUP",
            "CUSTOMLOOKUP",
            "DATETIME"});
            this.pathValue.Name = "colType";
            this.pathValue.Width = 150;
            // 
            // colTable
            // 
            this.widthValue.DataPropertyName = "TABLE";
            this.widthValue.HeaderText = "Bảng liên kết";
            this.widthValue.Name = "colTable";
            this.widthValue.Width = 150;
            // 
            // colBatBuocNhap
            // 
            this.columnKey.DataPropertyName = "MUSTINPUT";
            this.columnKey.HeaderText = "Bắt buộc nhập";
            this.columnKey.Name = "colBatBuocNhap";
            // 
            // txtSql
            // 
            this.contentValue.AllowMacroRecording = false;
            this.contentValue.AutoScrollMinSize = new System.Drawing.Size(27, 16);
            this.contentValue.BackBrush = null;
            this.contentValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.contentValue.CharHeight = 16;
            this.contentValue.CharWidth = 8;
            this.contentValue.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.contentValue.DescriptionFile = "D:\\Workspace\\FastColored\\FastColoredTextBox-master\\Binary\\sqlDesc.xml";
            this.contentValue.DisabledColor = System.Drawing.Color.FromArgb(100, 180, 180, 180);
            this.contentValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentValue.IsReplaceMode = false;
            this.contentValue.LeftBracket = '(';
            this.contentValue.LineInterval = 2;
            this.contentValue.Location = new System.Drawing.Point(0, 0);
            this.contentValue.Name = "txtSql";
            this.contentValue.Paddings = new System.Windows.Forms.Padding(0);
            this.contentValue.RightBracket = ')';
            this.contentValue.SelectionColor = System.Drawing.Color.FromArgb(60, 0, 0, 255);
            this.contentValue.Size = new System.Drawing.Size(1000, 193);
            this.contentValue.TabIndex = 8;
            this.contentValue.Zoom = 100;
            // 
            // pageKiemTra
            // 
            this.alternateMode.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.alternateMode.Controls.Add(this.remarkValue);
            this.alternateMode.Flags = 65534;
            this.alternateMode.LastVisibleSet = true;
            this.alternateMode.MinimumSize = new System.Drawing.Size(50, 50);
            this.alternateMode.Name = "pageKiemTra";
            this.alternateMode.Size = new System.Drawing.Size(1000, 326);
            this.alternateMode.Text = "Kiểm tra dữ liệu";
            this.alternateMode.ToolTipTitle = "Page ToolTip";
            this.alternateMode.UniqueName = "7141A61C3F4F44242B930D03205816D3";
            // 
            // splitContainer1
            // 
            this.remarkValue.BackColor = System.Drawing.Color.Transparent;
            this.remarkValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.remarkValue.Location = new System.Drawing.Point(0, 0);
            this.remarkValue.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.remarkValue.Panel1.Controls.Add(this.paramPanel);
            this.remarkValue.Panel1.Controls.Add(this.createdValue);
            // 
            // splitContainer1.Panel2
            // 
            this.remarkValue.Panel2.Controls.Add(this.branchValue);
            this.remarkValue.Size = new System.Drawing.Size(1000, 326);
            this.remarkValue.SplitterDistance = 331;
            this.remarkValue.TabIndex = 3;
            // 
            // pnParam
            // 
            this.paramPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paramPanel.Location = new System.Drawing.Point(0, 34);
            this.paramPanel.Name = "pnParam";
            this.paramPanel.Size = new System.Drawing.Size(331, 292);
            this.paramPanel.TabIndex = 0;
            // 
            // panel3
            // 
            this.createdValue.Controls.Add(this.updatedValue);
            this.createdValue.Controls.Add(this.ownerValue);
            this.createdValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.createdValue.Location = new System.Drawing.Point(0, 0);
            this.createdValue.Name = "panel3";
            this.createdValue.Size = new System.Drawing.Size(331, 34);
            this.createdValue.TabIndex = 1;
            // 
            // lblGetData
            // 
            this.updatedValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updatedValue.AutoSize = true;
            this.updatedValue.Location = new System.Drawing.Point(264, 11);
            this.updatedValue.Name = "lblGetData";
            this.updatedValue.Size = new System.Drawing.Size(58, 13);
            this.updatedValue.TabIndex = 1;
            this.updatedValue.TabStop = true;
            this.updatedValue.Text = "Lấy dữ liệu";
            this.updatedValue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkLabelClicked);
            // 
            // label4
            // 
            this.ownerValue.AutoSize = true;
            this.ownerValue.Location = new System.Drawing.Point(7, 11);
            this.ownerValue.Name = "label4";
            this.ownerValue.Size = new System.Drawing.Size(90, 13);
            this.ownerValue.TabIndex = 0;
            this.ownerValue.Text = "Tham số báo cáo";
            // 
            // grPreview
            // 
            this.branchValue.AllowUserToAddRows = false;
            this.branchValue.AllowUserToDeleteRows = false;
            this.branchValue.AllowUserToOrderColumns = true;
            this.branchValue.AllowUserToResizeRows = false;
            detailPreviewAlternateStyle.BackColor = System.Drawing.Color.FromArgb(229, 247, 252);
            this.branchValue.AlternatingRowsDefaultCellStyle = detailPreviewAlternateStyle;
            this.branchValue.BackgroundColor = System.Drawing.Color.White;
            this.branchValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.branchValue.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.branchValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.branchValue.DeleteButton = null;
            this.branchValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.branchValue.EditButton = null;
            this.branchValue.Guid = "56ce9431-2de9-4368-bcd1-31137b7327a9";
            this.branchValue.Location = new System.Drawing.Point(0, 0);
            this.branchValue.Name = "grPreview";
            this.branchValue.ReadOnly = true;
            this.branchValue.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.branchValue.SearchTextBox = null;
            this.branchValue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.branchValue.ShowCellToolTips = false;
            this.branchValue.Size = new System.Drawing.Size(665, 326);
            this.branchValue.TabIndex = 1;
            // 
            // pageCode
            // 
            this.alignValue.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.alignValue.Flags = 65534;
            this.alignValue.LastVisibleSet = true;
            this.alignValue.MinimumSize = new System.Drawing.Size(50, 50);
            this.alignValue.Name = "pageCode";
            this.alignValue.Size = new System.Drawing.Size(1000, 326);
            this.alignValue.Text = "Code";
            this.alignValue.ToolTipTitle = "Page ToolTip";
            this.alignValue.UniqueName = "41F49B3FEBF24246AFAF4EA401B8877B";
            // 
            // pageAspCode
            // 
            this.filterValue2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.filterValue2.Flags = 65534;
            this.filterValue2.LastVisibleSet = true;
            this.filterValue2.MinimumSize = new System.Drawing.Size(50, 50);
            this.filterValue2.Name = "pageAspCode";
            this.filterValue2.Size = new System.Drawing.Size(1000, 326);
            this.filterValue2.Text = "Aspx code";
            this.filterValue2.ToolTipTitle = "Page ToolTip";
            this.filterValue2.UniqueName = "A5B004A23E784070428EDB8C6B2D82DD";
            // 
            // pageJsCode
            // 
            this.finalMode.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.finalMode.Flags = 65534;
            this.finalMode.LastVisibleSet = true;
            this.finalMode.MinimumSize = new System.Drawing.Size(50, 50);
            this.finalMode.Name = "pageJsCode";
            this.finalMode.Size = new System.Drawing.Size(1000, 326);
            this.finalMode.Text = "Js code";
            this.finalMode.ToolTipTitle = "Page ToolTip";
            this.finalMode.UniqueName = "ECCA9658D1D3438F0F9508F83F316B4F";
            // 
            // btnOK
            // 
            this.bindingSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bindingSource.Location = new System.Drawing.Point(840, 445);
            this.bindingSource.Name = "btnOK";
            this.bindingSource.Size = new System.Drawing.Size(75, 30);
            this.bindingSource.TabIndex = 14;
            this.bindingSource.Text = "Ghi dữ liệu";
            this.bindingSource.UseVisualStyleBackColor = true;
            this.bindingSource.Click += new System.EventHandler(this.OnPrintReport);
            // 
            // btnCancel
            // 
            this.footerValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.footerValue.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.footerValue.Location = new System.Drawing.Point(921, 445);
            this.footerValue.Name = "btnCancel";
            this.footerValue.Size = new System.Drawing.Size(75, 30);
            this.footerValue.TabIndex = 15;
            this.footerValue.Text = "Thoát";
            this.footerValue.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.marginValue.DataPropertyName = "TIEUDE";
            this.marginValue.HeaderText = "Tiêu đề";
            this.marginValue.Name = "dataGridViewTextBoxColumn1";
            this.marginValue.Width = 200;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.orientationValue.DataPropertyName = "NAME";
            this.orientationValue.HeaderText = "Tham số";
            this.orientationValue.Name = "dataGridViewTextBoxColumn2";
            this.orientationValue.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.fontValue.DataPropertyName = "NOTE";
            this.fontValue.HeaderText = "Chú thích";
            this.fontValue.Name = "dataGridViewTextBoxColumn3";
            this.fontValue.Width = 200;
            // 
            // closingState
            // 
            this.closingState.CancelButton = null;
            this.closingState.CancelStripButton = null;
            this.closingState.SaveButton = this.bindingSource;
            this.closingState.SaveStripButton = null;
            updateList.FieldMapper = this.currentRow;
            this.closingState.UpdateList.Add(updateList);
            // 
            // imageList1
            // 
            this.keyValue.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.keyValue.TransparentColor = System.Drawing.Color.Transparent;
            this.keyValue.Images.SetKeyName(0, "function.png");
            this.keyValue.Images.SetKeyName(1, "table.png");
            this.keyValue.Images.SetKeyName(2, "Querry.ico");
            this.keyValue.Images.SetKeyName(3, "Store2.ico");
            this.keyValue.Images.SetKeyName(4, "Column3.ico");
            this.keyValue.Images.SetKeyName(5, "var.png");
            this.keyValue.Images.SetKeyName(6, "column.png");
            this.keyValue.Images.SetKeyName(7, "interface.png");
            this.keyValue.Images.SetKeyName(8, "application_search.gif");
            this.keyValue.Images.SetKeyName(9, "messages_16.png");
            // 
            // SREPORTAe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.footerValue;
            this.ClientSize = new System.Drawing.Size(1008, 487);
            this.Controls.Add(this.groupNameValue);
            this.MinimizeBox = false;
            this.Name = "SREPORTAe";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BÁO CÁO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.tableNameValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupNameValue)).EndInit();
            this.groupNameValue.ResumeLayout(false);
            this.groupNameValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.codeValue)).EndInit();
            this.codeValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deleteControl)).EndInit();
            this.deleteControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.saveControl)).EndInit();
            this.saveControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addControl)).EndInit();
            this.addControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.quickSetupPage)).EndInit();
            this.quickSetupPage.ResumeLayout(false);
            this.quickSetupPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountValue)).EndInit();
            this.discountValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exportEnabledControl.Panel1)).EndInit();
            this.exportEnabledControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exportEnabledControl.Panel2)).EndInit();
            this.exportEnabledControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exportEnabledControl)).EndInit();
            this.exportEnabledControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paramGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alternateMode)).EndInit();
            this.alternateMode.ResumeLayout(false);
            this.remarkValue.Panel1.ResumeLayout(false);
            this.remarkValue.Panel2.ResumeLayout(false);
            this.remarkValue.ResumeLayout(false);
            this.createdValue.ResumeLayout(false);
            this.createdValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.branchValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alignValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterValue2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.finalMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closingState)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
