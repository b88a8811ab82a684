#pragma warning disable 1591

namespace App.Reporting
{
	internal partial class ReportEditForm : ElleTix.Sys.No1Form, ElleTix.Sys.IAddEditForm, ElleTix.Sys.ITreeQuickAdd
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupValue = new System.ComponentModel.Container();
			ElleTix.Sys.No1FieldMap fieldMap1 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap2 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap3 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap4 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap5 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap6 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap7 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap8 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap9 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap10 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap11 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap12 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap13 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap14 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap15 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap16 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap17 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap18 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap19 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap20 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap21 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap22 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap23 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap24 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap25 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap26 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap27 = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap fieldMap28 = new ElleTix.Sys.No1FieldMap();
			System.Windows.Forms.DataGridViewCellStyle columnSourceAlternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataSetTargetAlternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dateAlternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
			ElleTix.Sys.No1UpdateList updateList = new ElleTix.Sys.No1UpdateList();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportEditForm));
			this.categoryValue = new ElleTix.Sys.No1Picture();
			this.reportNameValue = new ElleTix.Sys.No1TextBox();
			this.columnValue = new ElleTix.Sys.No1Label();
			this.widthValue = new ElleTix.Sys.No1TextBox();
			this.headerValue = new ElleTix.Sys.No1Label();
			this.bodyValue = new ElleTix.Sys.No1LookupEdit();
			this.footerValue = new ElleTix.Sys.No1Label();
			this.stampValue = new ElleTix.Sys.No1CheckBox();
			this.moveUpButton = new ColumnDesigner.ColumnTreeEditor();
			this.editButton = new ColumnDesigner.ColumnTreeEditor();
			this.exportButton = new ElleTix.Sys.No1CheckBox();
			this.previewButton = new ElleTix.Sys.No1CheckBox();
			this.closeButton = new ElleTix.Sys.No1CheckBox();
			this.lastValue = new ElleTix.Sys.No1CheckBox();
			this.fontValue = new ElleTix.Sys.No1CheckBox();
			this.fontNameValue = new ElleTix.Sys.No1CheckBox();
			this.alignValue = new ElleTix.Sys.No1TextBox();
			this.boldValue = new ElleTix.Sys.No1Label();
			this.italicValue = new ElleTix.Sys.No1CheckBox();
			this.currentRow = new ElleTix.Sys.No1FieldMapper();
			this.sortOrder = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.marginTopValue = new System.Windows.Forms.Label();
			this.currentMode = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
			this.addButton = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.deleteButton = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.moveDownButton = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.printButton = new ColumnDesigner.ColumnTreeEditor();
			this.selectAllCheck = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.leftToggle = new System.Windows.Forms.CheckBox();
			this.fallbackValue = new System.Windows.Forms.CheckBox();
			this.signTextBox = new System.Windows.Forms.TextBox();
			this.columnSource = new ElleTix.Sys.MiscDataGridView();
			this.dataSetTarget = new ElleTix.Sys.MiscDataGridView();
			this.filterValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.rowsValue = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.checkValue = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.sheetValue = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.sqlPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.previewValue = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.dataSource2 = new System.Windows.Forms.DataGridView();
			this.sumValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.countValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupFilter = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.sortField = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.checkColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.reportParameters = new FastColoredTextBoxNS.FastColoredTextBox();
			this.exportPath = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.zoomValue = new System.Windows.Forms.SplitContainer();
			this.dataSource = new System.Windows.Forms.Panel();
			this.orientationValue = new System.Windows.Forms.Panel();
			this.getDataLink = new System.Windows.Forms.LinkLabel();
			this.copiesValue = new System.Windows.Forms.Label();
			this.dateValue = new ElleTix.Sys.MiscDataGridView();
			this.modeCopy = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.modeAdd = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.borderValue = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.titleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.styleValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.noteColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.closeAllowed = new ElleTix.Sys.No1Manager();
			this.shadingValue = new System.Windows.Forms.ImageList(this.groupValue);
			BeginInitialize(this.bodyValue);
			BeginInitialize(this.currentRow);
			BeginInitialize(this.sortOrder);
			SuspendControlLayout(this.sortOrder);
			BeginInitialize(this.currentMode);
			SuspendControlLayout(this.currentMode);
			BeginInitialize(this.addButton);
			SuspendControlLayout(this.addButton);
			BeginInitialize(this.deleteButton);
			SuspendControlLayout(this.deleteButton);
			BeginInitialize(this.moveDownButton);
			SuspendControlLayout(this.moveDownButton);
			BeginInitialize(this.selectAllCheck);
			SuspendControlLayout(this.selectAllCheck);
			BeginInitialize(this.columnSource);
			BeginInitialize(this.dataSetTarget);
			BeginInitialize(this.sqlPage);
			SuspendControlLayout(this.sqlPage);
			BeginInitialize(this.previewValue);
			BeginInitialize(GetKryptonSplitPanel1(this.previewValue));
			SuspendControlLayout(GetKryptonSplitPanel1(this.previewValue));
			BeginInitialize(GetKryptonSplitPanel2(this.previewValue));
			SuspendControlLayout(GetKryptonSplitPanel2(this.previewValue));
			SuspendControlLayout(this.previewValue);
			BeginInitialize(this.dataSource2);
			BeginInitialize(this.reportParameters);
			BeginInitialize(this.exportPath);
			SuspendControlLayout(this.exportPath);
			SuspendControlLayout(GetSplitContainerPanel1(this.zoomValue));
			SuspendControlLayout(GetSplitContainerPanel2(this.zoomValue));
			SuspendControlLayout(this.zoomValue);
			SuspendControlLayout(this.orientationValue);
			BeginInitialize(this.dateValue);
			BeginInitialize(this.modeCopy);
			BeginInitialize(this.modeAdd);
			BeginInitialize(this.borderValue);
			BeginInitialize(this.closeAllowed);
			SuspendFormLayout(this);
			//
			// categoryValue
			//
			SetControlBackColor(this.categoryValue, GetTransparentColor());
			SetPictureEditValue(this.categoryValue, null);
			SetControlLocation(this.categoryValue, new System.Drawing.Point(885, 10));
			SetControlName(this.categoryValue, "IMAGE32");
			SetPictureResizeH(this.categoryValue, 32);
			SetPictureResizeW(this.categoryValue, 32);
			SetControlSize(this.categoryValue, new System.Drawing.Size(118, 99));
			SetControlTabIndex(this.categoryValue, 12);
			//
			// reportNameValue
			//
			SetControlLocation(this.reportNameValue, new System.Drawing.Point(86, 10));
			SetControlName(this.reportNameValue, "txtNAME");
			SetControlSize(this.reportNameValue, new System.Drawing.Size(265, 20));
			SetControlTabIndex(this.reportNameValue, 0);
			//
			// columnValue
			//
			SetControlAutoSize(this.columnValue, true);
			SetControlBackColor(this.columnValue, GetTransparentColor());
			SetControlLocation(this.columnValue, new System.Drawing.Point(10, 13));
			SetControlName(this.columnValue, "lblNAME");
			SetControlSize(this.columnValue, new System.Drawing.Size(71, 13));
			SetControlTabIndex(this.columnValue, 0);
			SetControlText(this.columnValue, "Tên báo cáo:");
			//
			// widthValue
			//
			SetControlLocation(this.widthValue, new System.Drawing.Point(86, 37));
			SetControlName(this.widthValue, "txtNOTE");
			SetControlSize(this.widthValue, new System.Drawing.Size(265, 20));
			SetControlTabIndex(this.widthValue, 2);
			//
			// headerValue
			//
			SetControlAutoSize(this.headerValue, true);
			SetControlBackColor(this.headerValue, GetTransparentColor());
			SetControlLocation(this.headerValue, new System.Drawing.Point(10, 40));
			SetControlName(this.headerValue, "lblNOTE");
			SetControlSize(this.headerValue, new System.Drawing.Size(51, 13));
			SetControlTabIndex(this.headerValue, 13);
			SetControlText(this.headerValue, "Diễn giải:");
			//
			// bodyValue
			//
			SetControlBackColor(this.bodyValue, GetWhiteColor());
			SetControlLocation(this.bodyValue, new System.Drawing.Point(825, 8));
			SetLookupStyle(this.bodyValue, ElleTix.Sys.LookupStyle.Image);
			SetControlName(this.bodyValue, "lueSIMAGEID");
			SetControlSize(this.bodyValue, new System.Drawing.Size(54, 21));
			SetControlTabIndex(this.bodyValue, 11);
			SetControlTabStop(this.bodyValue, false);
			//
			// footerValue
			//
			SetControlAutoSize(this.footerValue, true);
			SetControlBackColor(this.footerValue, GetTransparentColor());
			SetControlLocation(this.footerValue, new System.Drawing.Point(758, 11));
			SetControlName(this.footerValue, "lblSIMAGEID");
			SetControlSize(this.footerValue, new System.Drawing.Size(61, 13));
			SetControlTabIndex(this.footerValue, 10);
			SetControlText(this.footerValue, "Biểu tượng:");
			//
			// stampValue
			//
			SetControlAutoSize(this.stampValue, true);
			SetControlBackColor(this.stampValue, GetTransparentColor());
			SetControlLocation(this.stampValue, new System.Drawing.Point(543, 9));
			SetControlName(this.stampValue, "chkVERTICALLAYOUT");
			SetControlSize(this.stampValue, new System.Drawing.Size(171, 17));
			SetControlTabIndex(this.stampValue, 10);
			SetControlText(this.stampValue, "Sắp xếp tổng hợp - chi tiết dọc");
			SetUseVisualStyleBackColor(this.stampValue, false);
			//
			// moveUpButton
			//
			SetControlDock(this.moveUpButton, System.Windows.Forms.DockStyle.Fill);
			SetControlLocation(this.moveUpButton, new System.Drawing.Point(0, 0));
			SetControlName(this.moveUpButton, "viewDetail");
			SetControlSize(this.moveUpButton, new System.Drawing.Size(1000, 326));
			SetControlTabIndex(this.moveUpButton, 0);
			//
			// editButton
			//
			SetControlDock(this.editButton, System.Windows.Forms.DockStyle.Fill);
			SetEditValueHolderFlag(this.editButton, false);
			SetControlLocation(this.editButton, new System.Drawing.Point(0, 0));
			SetControlName(this.editButton, "viewMaster");
			SetControlSize(this.editButton, new System.Drawing.Size(1000, 326));
			SetControlTabIndex(this.editButton, 0);
			//
			// exportButton
			//
			SetControlAutoSize(this.exportButton, true);
			SetControlBackColor(this.exportButton, GetTransparentColor());
			SetControlLocation(this.exportButton, new System.Drawing.Point(357, 12));
			SetControlName(this.exportButton, "chkFILTERONTOP");
			SetControlSize(this.exportButton, new System.Drawing.Size(171, 17));
			SetControlTabIndex(this.exportButton, 1);
			SetControlText(this.exportButton, "Vùng lọc dữ liệu nằm phía trên");
			SetUseVisualStyleBackColor(this.exportButton, false);
			//
			// previewButton
			//
			SetControlAutoSize(this.previewButton, true);
			SetControlBackColor(this.previewButton, GetTransparentColor());
			SetControlLocation(this.previewButton, new System.Drawing.Point(86, 63));
			SetControlName(this.previewButton, "chkHASDETAIL");
			SetControlSize(this.previewButton, new System.Drawing.Size(107, 17));
			SetControlTabIndex(this.previewButton, 5);
			SetControlText(this.previewButton, "Có dữ liệu chi tiết");
			SetUseVisualStyleBackColor(this.previewButton, false);
			//
			// closeButton
			//
			SetControlAutoSize(this.closeButton, true);
			SetControlBackColor(this.closeButton, GetTransparentColor());
			SetControlLocation(this.closeButton, new System.Drawing.Point(214, 63));
			SetControlName(this.closeButton, "chkHASDETAIL2");
			SetControlSize(this.closeButton, new System.Drawing.Size(128, 17));
			SetControlTabIndex(this.closeButton, 6);
			SetControlText(this.closeButton, "Có chi tiết của chi tiết");
			SetUseVisualStyleBackColor(this.closeButton, false);
			//
			// lastValue
			//
			SetControlAutoSize(this.lastValue, true);
			SetControlBackColor(this.lastValue, GetTransparentColor());
			SetControlLocation(this.lastValue, new System.Drawing.Point(357, 63));
			SetControlName(this.lastValue, "chkSQLMODE");
			SetControlSize(this.lastValue, new System.Drawing.Size(68, 17));
			SetControlTabIndex(this.lastValue, 7);
			SetControlText(this.lastValue, "Dùng sql");
			SetUseVisualStyleBackColor(this.lastValue, false);
			AddCheckedChanged(this.lastValue, new System.EventHandler(this.UpdateButtonStates));
			//
			// fontValue
			//
			SetControlAutoSize(this.fontValue, true);
			SetControlBackColor(this.fontValue, GetTransparentColor());
			SetCheckBoxChecked(this.fontValue, true);
			SetCheckState(this.fontValue, System.Windows.Forms.CheckState.Checked);
			SetControlLocation(this.fontValue, new System.Drawing.Point(452, 63));
			SetControlName(this.fontValue, "chkVIEWINREPORTMG");
			SetControlSize(this.fontValue, new System.Drawing.Size(184, 17));
			SetControlTabIndex(this.fontValue, 8);
			SetControlText(this.fontValue, "Hiển thị trong danh sách báo cáo");
			SetUseVisualStyleBackColor(this.fontValue, false);
			//
			// fontNameValue
			//
			SetControlAutoSize(this.fontNameValue, true);
			SetControlBackColor(this.fontNameValue, GetTransparentColor());
			SetControlLocation(this.fontNameValue, new System.Drawing.Point(642, 63));
			SetControlName(this.fontNameValue, "chkREMINDER");
			SetControlSize(this.fontNameValue, new System.Drawing.Size(99, 17));
			SetControlTabIndex(this.fontNameValue, 9);
			SetControlText(this.fontNameValue, "Hiện thông báo");
			SetUseVisualStyleBackColor(this.fontNameValue, false);
			//
			// alignValue
			//
			SetControlLocation(this.alignValue, new System.Drawing.Point(452, 37));
			SetControlName(this.alignValue, "txtCLASSNAME");
			SetControlSize(this.alignValue, new System.Drawing.Size(149, 20));
			SetControlTabIndex(this.alignValue, 3);
			//
			// boldValue
			//
			SetControlAutoSize(this.boldValue, true);
			SetControlBackColor(this.boldValue, GetTransparentColor());
			SetControlLocation(this.boldValue, new System.Drawing.Point(357, 40));
			SetControlName(this.boldValue, "lblCLASSNAME");
			SetControlSize(this.boldValue, new System.Drawing.Size(56, 13));
			SetControlTabIndex(this.boldValue, 14);
			SetControlText(this.boldValue, "Tên class:");
			//
			// italicValue
			//
			SetControlAutoSize(this.italicValue, true);
			SetControlBackColor(this.italicValue, GetTransparentColor());
			SetControlLocation(this.italicValue, new System.Drawing.Point(642, 39));
			SetControlName(this.italicValue, "chkRAWMODE");
			SetControlSize(this.italicValue, new System.Drawing.Size(125, 17));
			SetControlTabIndex(this.italicValue, 4);
			SetControlText(this.italicValue, "Hiển thị báo cáo gốc");
			SetUseVisualStyleBackColor(this.italicValue, false);
			//
			// currentRow
			//
			SetFieldMapperId(this.currentRow, "");
			SetFieldMapDataField(fieldMap1, (DbMapping.SREPORTInfo)100);
			SetFieldMapEditControl(fieldMap1, null);
			SetFieldMapLabelControl(fieldMap1, null);
			SetFieldMapDataField(fieldMap2, (DbMapping.SREPORTInfo)201);
			SetFieldMapEditControl(fieldMap2, null);
			SetFieldMapLabelControl(fieldMap2, null);
			SetFieldMapDataField(fieldMap3, (DbMapping.SREPORTInfo)200);
			SetFieldMapEditControl(fieldMap3, this.categoryValue);
			SetFieldMapLabelControl(fieldMap3, null);
			SetFieldMapDataField(fieldMap4, (DbMapping.SREPORTInfo)1001);
			SetFieldMapEditControl(fieldMap4, null);
			SetFieldMapLabelControl(fieldMap4, null);
			SetFieldMapAllowDuplicate(fieldMap5, false);
			SetFieldMapAllowEmpty(fieldMap5, false);
			SetFieldMapDataField(fieldMap5, (DbMapping.SREPORTInfo)1601);
			SetFieldMapEditControl(fieldMap5, this.reportNameValue);
			SetFieldMapLabelControl(fieldMap5, this.columnValue);
			SetFieldMapDataField(fieldMap6, (DbMapping.SREPORTInfo)1602);
			SetFieldMapEditControl(fieldMap6, this.widthValue);
			SetFieldMapLabelControl(fieldMap6, this.headerValue);
			SetFieldMapDataField(fieldMap7, (DbMapping.SREPORTInfo)1607);
			SetFieldMapEditControl(fieldMap7, null);
			SetFieldMapLabelControl(fieldMap7, null);
			SetFieldMapDataField(fieldMap8, (DbMapping.SREPORTInfo)1606);
			SetFieldMapEditControl(fieldMap8, null);
			SetFieldMapLabelControl(fieldMap8, null);
			SetFieldMapDataField(fieldMap9, (DbMapping.SREPORTInfo)1003);
			SetFieldMapEditControl(fieldMap9, null);
			SetFieldMapLabelControl(fieldMap9, null);
			SetFieldMapDataField(fieldMap10, (DbMapping.SREPORTInfo)1608);
			SetFieldMapEditControl(fieldMap10, this.bodyValue);
			SetFieldMapLabelControl(fieldMap10, this.footerValue);
			SetFieldMapDataField(fieldMap11, (DbMapping.SREPORTInfo)1604);
			SetFieldMapEditControl(fieldMap11, null);
			SetFieldMapLabelControl(fieldMap11, null);
			SetFieldMapDataField(fieldMap12, (DbMapping.SREPORTInfo)1002);
			SetFieldMapEditControl(fieldMap12, this.stampValue);
			SetFieldMapLabelControl(fieldMap12, null);
			SetFieldMapDataField(fieldMap13, (DbMapping.SREPORTInfo)203);
			SetFieldMapEditControl(fieldMap13, this.moveUpButton);
			SetFieldMapLabelControl(fieldMap13, null);
			SetFieldMapDataField(fieldMap14, (DbMapping.SREPORTInfo)202);
			SetFieldMapEditControl(fieldMap14, this.editButton);
			SetFieldMapLabelControl(fieldMap14, null);
			SetFieldMapDataField(fieldMap15, (DbMapping.SREPORTInfo)204);
			SetFieldMapEditControl(fieldMap15, null);
			SetFieldMapLabelControl(fieldMap15, null);
			SetFieldMapDataField(fieldMap16, (DbMapping.SREPORTInfo)1005);
			SetFieldMapEditControl(fieldMap16, this.exportButton);
			SetFieldMapLabelControl(fieldMap16, null);
			SetFieldMapDataField(fieldMap17, (DbMapping.SREPORTInfo)1004);
			SetFieldMapEditControl(fieldMap17, this.previewButton);
			SetFieldMapLabelControl(fieldMap17, null);
			SetFieldMapDataField(fieldMap18, (DbMapping.SREPORTInfo)1006);
			SetFieldMapEditControl(fieldMap18, this.closeButton);
			SetFieldMapLabelControl(fieldMap18, null);
			SetFieldMapDataField(fieldMap19, (DbMapping.SREPORTInfo)206);
			SetFieldMapEditControl(fieldMap19, null);
			SetFieldMapLabelControl(fieldMap19, null);
			SetFieldMapDataField(fieldMap20, (DbMapping.SREPORTInfo)205);
			SetFieldMapEditControl(fieldMap20, null);
			SetFieldMapLabelControl(fieldMap20, null);
			SetFieldMapDataField(fieldMap21, (DbMapping.SREPORTInfo)1008);
			SetFieldMapEditControl(fieldMap21, this.lastValue);
			SetFieldMapLabelControl(fieldMap21, null);
			SetFieldMapDataField(fieldMap22, (DbMapping.SREPORTInfo)1007);
			SetFieldMapEditControl(fieldMap22, this.fontValue);
			SetFieldMapLabelControl(fieldMap22, null);
			SetFieldMapDataField(fieldMap23, (DbMapping.SREPORTInfo)1009);
			SetFieldMapEditControl(fieldMap23, this.fontNameValue);
			SetFieldMapLabelControl(fieldMap23, null);
			SetFieldMapDataField(fieldMap24, (DbMapping.SREPORTInfo)1610);
			SetFieldMapEditControl(fieldMap24, this.alignValue);
			SetFieldMapLabelControl(fieldMap24, this.boldValue);
			SetFieldMapDataField(fieldMap25, (DbMapping.SREPORTInfo)208);
			SetFieldMapEditControl(fieldMap25, null);
			SetFieldMapLabelControl(fieldMap25, null);
			SetFieldMapDataField(fieldMap26, (DbMapping.SREPORTInfo)1011);
			SetFieldMapEditControl(fieldMap26, this.italicValue);
			SetFieldMapLabelControl(fieldMap26, null);
			SetFieldMapDataField(fieldMap27, (DbMapping.SREPORTInfo)211);
			SetFieldMapEditControl(fieldMap27, null);
			SetFieldMapLabelControl(fieldMap27, null);
			SetFieldMapDataField(fieldMap28, (DbMapping.SREPORTInfo)210);
			SetFieldMapEditControl(fieldMap28, null);
			SetFieldMapLabelControl(fieldMap28, null);
			this.currentRow.Maps.Add(fieldMap1);
			this.currentRow.Maps.Add(fieldMap2);
			this.currentRow.Maps.Add(fieldMap3);
			this.currentRow.Maps.Add(fieldMap4);
			this.currentRow.Maps.Add(fieldMap5);
			this.currentRow.Maps.Add(fieldMap6);
			this.currentRow.Maps.Add(fieldMap7);
			this.currentRow.Maps.Add(fieldMap8);
			this.currentRow.Maps.Add(fieldMap9);
			this.currentRow.Maps.Add(fieldMap10);
			this.currentRow.Maps.Add(fieldMap11);
			this.currentRow.Maps.Add(fieldMap12);
			this.currentRow.Maps.Add(fieldMap13);
			this.currentRow.Maps.Add(fieldMap14);
			this.currentRow.Maps.Add(fieldMap15);
			this.currentRow.Maps.Add(fieldMap16);
			this.currentRow.Maps.Add(fieldMap17);
			this.currentRow.Maps.Add(fieldMap18);
			this.currentRow.Maps.Add(fieldMap19);
			this.currentRow.Maps.Add(fieldMap20);
			this.currentRow.Maps.Add(fieldMap21);
			this.currentRow.Maps.Add(fieldMap22);
			this.currentRow.Maps.Add(fieldMap23);
			this.currentRow.Maps.Add(fieldMap24);
			this.currentRow.Maps.Add(fieldMap25);
			this.currentRow.Maps.Add(fieldMap26);
			this.currentRow.Maps.Add(fieldMap27);
			this.currentRow.Maps.Add(fieldMap28);
			SetFieldMapperTable(this.currentRow, (DbMapping.Tables)11);
			//
			// sortOrder
			//
			AddControl(GetControlControls2(this.sortOrder), this.marginTopValue);
			AddControl(GetControlControls2(this.sortOrder), this.italicValue);
			AddControl(GetControlControls2(this.sortOrder), this.alignValue);
			AddControl(GetControlControls2(this.sortOrder), this.boldValue);
			AddControl(GetControlControls2(this.sortOrder), this.fontNameValue);
			AddControl(GetControlControls2(this.sortOrder), this.fontValue);
			AddControl(GetControlControls2(this.sortOrder), this.lastValue);
			AddControl(GetControlControls2(this.sortOrder), this.closeButton);
			AddControl(GetControlControls2(this.sortOrder), this.previewButton);
			AddControl(GetControlControls2(this.sortOrder), this.exportButton);
			AddControl(GetControlControls2(this.sortOrder), this.categoryValue);
			AddControl(GetControlControls2(this.sortOrder), this.currentMode);
			AddControl(GetControlControls2(this.sortOrder), this.widthValue);
			AddControl(GetControlControls2(this.sortOrder), this.headerValue);
			AddControl(GetControlControls2(this.sortOrder), this.stampValue);
			AddControl(GetControlControls2(this.sortOrder), this.bodyValue);
			AddControl(GetControlControls2(this.sortOrder), this.footerValue);
			AddControl(GetControlControls2(this.sortOrder), this.reportNameValue);
			AddControl(GetControlControls2(this.sortOrder), this.columnValue);
			AddControl(GetControlControls2(this.sortOrder), this.okButton);
			AddControl(GetControlControls2(this.sortOrder), this.cancelButton);
			SetControlDock(this.sortOrder, System.Windows.Forms.DockStyle.Fill);
			SetControlLocation(this.sortOrder, new System.Drawing.Point(0, 0));
			SetControlName(this.sortOrder, "kryptonPanel1");
			SetControlSize(this.sortOrder, new System.Drawing.Size(1008, 487));
			SetControlTabIndex(this.sortOrder, 0);
			//
			// marginTopValue
			//
			SetControlAnchor(this.marginTopValue, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			SetControlAutoSize(this.marginTopValue, true);
			SetControlBackColor(this.marginTopValue, GetTransparentColor());
			SetControlLocation(this.marginTopValue, new System.Drawing.Point(9, 450));
			SetControlName(this.marginTopValue, "lblSqlNote");
			SetControlSize(this.marginTopValue, new System.Drawing.Size(393, 26));
			SetControlTabIndex(this.marginTopValue, 16);
			SetControlText(this.marginTopValue, "Sử dụng GO; để lấy nhiều dữ liệu\r\nHệ thống tự tạo Relation nếu bảng đầu có cột ID và bảng sau có cột PARENTID");
			SetControlVisible(this.marginTopValue, false);
			//
			// currentMode
			//
			SetNavigatorAllowPageReorder(this.currentMode, false);
			SetNavigatorAllowTabFocus(this.currentMode, false);
			SetControlAnchor(this.currentMode, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			SetButtonDisplayLogic(GetNavigatorButton(this.currentMode), ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None);
			SetCloseButtonAction(GetNavigatorButton(this.currentMode), ComponentFactory.Krypton.Navigator.CloseButtonAction.None);
			SetCloseButtonDisplay(GetNavigatorButton(this.currentMode), ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide);
			SetControlLocation(this.currentMode, new System.Drawing.Point(3, 86));
			SetNavigatorName(this.currentMode, "tabMain");
			AddNavigatorPages(GetNavigatorPages(this.currentMode), new ComponentFactory.Krypton.Navigator.KryptonPage[] {
			this.addButton,
			this.deleteButton,
			this.moveDownButton,
			this.selectAllCheck,
			this.sqlPage,
			this.exportPath,
			this.modeCopy,
			this.modeAdd,
			this.borderValue});
			SetNavigatorSelectedIndex(this.currentMode, 4);
			SetControlSize(this.currentMode, new System.Drawing.Size(1002, 353));
			SetControlTabIndex(this.currentMode, 13);
			SetControlText(this.currentMode, "kryptonNavigator1");
			AddSelectedPageChanged(this.currentMode, new System.EventHandler(this.LoadForm));
			//
			// addButton
			//
			SetPageAutoHiddenSlideSize(this.addButton, new System.Drawing.Size(200, 200));
			AddControl(GetControlControls2(this.addButton), this.editButton);
			SetPageFlags(this.addButton, 65534);
			SetPageLastVisible(this.addButton, true);
			SetControlMinimumSize(this.addButton, new System.Drawing.Size(50, 50));
			SetControlName(this.addButton, "pageTongHop");
			SetPageSize(this.addButton, new System.Drawing.Size(1000, 326));
			SetControlText(this.addButton, "Dữ liệu tổng hợp");
			SetPageToolTipTitle(this.addButton, "Page ToolTip");
			SetPageUniqueName(this.addButton, "2EC64F91313147A715954E8BB7F9FF16");
			//
			// deleteButton
			//
			SetPageAutoHiddenSlideSize(this.deleteButton, new System.Drawing.Size(200, 200));
			AddControl(GetControlControls2(this.deleteButton), this.moveUpButton);
			SetPageFlags(this.deleteButton, 65534);
			SetPageLastVisible(this.deleteButton, true);
			SetControlMinimumSize(this.deleteButton, new System.Drawing.Size(50, 50));
			SetControlName(this.deleteButton, "pageChiTiet");
			SetPageSize(this.deleteButton, new System.Drawing.Size(1000, 326));
			SetControlText(this.deleteButton, "Dữ liệu chi tiết");
			SetPageToolTipTitle(this.deleteButton, "Page ToolTip");
			SetPageUniqueName(this.deleteButton, "0333364950EB4A6F0294BC6727B48B1B");
			//
			// moveDownButton
			//
			SetPageAutoHiddenSlideSize(this.moveDownButton, new System.Drawing.Size(200, 200));
			AddControl(GetControlControls2(this.moveDownButton), this.printButton);
			SetPageFlags(this.moveDownButton, 65534);
			SetPageLastVisible(this.moveDownButton, true);
			SetControlMinimumSize(this.moveDownButton, new System.Drawing.Size(50, 50));
			SetControlName(this.moveDownButton, "pageDetail2");
			SetPageSize(this.moveDownButton, new System.Drawing.Size(1000, 326));
			SetControlText(this.moveDownButton, "Dữ liệu chi tiết 2");
			SetPageToolTipTitle(this.moveDownButton, "Page ToolTip");
			SetPageUniqueName(this.moveDownButton, "25A4287A5A5946CBC394F1F4DC136499");
			//
			// printButton
			//
			SetCheckableItemChecked(this.printButton, false);
			SetControlDock(this.printButton, System.Windows.Forms.DockStyle.Fill);
			SetControlLocation(this.printButton, new System.Drawing.Point(0, 0));
			SetControlName(this.printButton, "viewDetail2");
			SetControlSize(this.printButton, new System.Drawing.Size(1000, 326));
			SetControlTabIndex(this.printButton, 0);
			//
			// selectAllCheck
			//
			SetPageAutoHiddenSlideSize(this.selectAllCheck, new System.Drawing.Size(200, 200));
			AddControl(GetControlControls2(this.selectAllCheck), this.leftToggle);
			AddControl(GetControlControls2(this.selectAllCheck), this.fallbackValue);
			AddControl(GetControlControls2(this.selectAllCheck), this.signTextBox);
			AddControl(GetControlControls2(this.selectAllCheck), this.columnSource);
			AddControl(GetControlControls2(this.selectAllCheck), this.dataSetTarget);
			SetPageFlags(this.selectAllCheck, 65534);
			SetPageLastVisible(this.selectAllCheck, true);
			SetControlMinimumSize(this.selectAllCheck, new System.Drawing.Size(50, 50));
			SetControlName(this.selectAllCheck, "pageThietLapNhanh");
			SetPageSize(this.selectAllCheck, new System.Drawing.Size(1000, 326));
			SetControlText(this.selectAllCheck, "Thiết lập nhanh");
			SetPageToolTipTitle(this.selectAllCheck, "Page ToolTip");
			SetPageUniqueName(this.selectAllCheck, "09BE3C1C2B09489E8B90236A4B4A3BFF");
			//
			// leftToggle
			//
			SetControlAutoSize(this.leftToggle, true);
			SetControlBackColor(this.leftToggle, GetTransparentColor());
			SetControlLocation(this.leftToggle, new System.Drawing.Point(869, 11));
			SetControlName(this.leftToggle, "chkLandscape");
			SetControlSize(this.leftToggle, new System.Drawing.Size(79, 17));
			SetControlTabIndex(this.leftToggle, 9);
			SetControlText(this.leftToggle, "Landscape");
			SetUseVisualStyleBackColor(this.leftToggle, false);
			AddCheckedChanged(this.leftToggle, new System.EventHandler(this.OnLeftToggleChanged));
			//
			// fallbackValue
			//
			SetControlAutoSize(this.fallbackValue, true);
			SetControlBackColor(this.fallbackValue, GetTransparentColor());
			SetCheckBoxChecked(this.fallbackValue, true);
			SetCheckState(this.fallbackValue, System.Windows.Forms.CheckState.Checked);
			SetControlLocation(this.fallbackValue, new System.Drawing.Point(770, 11));
			SetControlName(this.fallbackValue, "chkPortrait");
			SetControlSize(this.fallbackValue, new System.Drawing.Size(59, 17));
			SetControlTabIndex(this.fallbackValue, 8);
			SetControlText(this.fallbackValue, "Portrait");
			SetUseVisualStyleBackColor(this.fallbackValue, false);
			AddCheckedChanged(this.fallbackValue, new System.EventHandler(this.OnRightToggleChanged));
			//
			// signTextBox
			//
			SetControlLocation(this.signTextBox, new System.Drawing.Point(770, 34));
			SetTextBoxMultiline(this.signTextBox, true);
			SetControlName(this.signTextBox, "txtSign");
			SetControlSize(this.signTextBox, new System.Drawing.Size(222, 237));
			SetControlTabIndex(this.signTextBox, 7);
			SetControlText(this.signTextBox, "Người lập");
			//
			// columnSource
			//
			SetGridAllowUserToAddRows(this.columnSource, false);
			SetGridAllowUserToDeleteRows(this.columnSource, false);
			SetGridAllowUserToOrderColumns(this.columnSource, true);
			SetGridAllowUserToResizeRows(this.columnSource, false);
			SetCellStyleBackColor(columnSourceAlternatingStyle, CreateColorFromRgb(229, 247, 252));
			SetGridAlternatingRowsCellStyle(this.columnSource, columnSourceAlternatingStyle);
			SetGridBackgroundColor(this.columnSource, GetWhiteColor());
			SetGridBorderStyle(this.columnSource, System.Windows.Forms.BorderStyle.Fixed3D);
			SetGridCellBorderStyle(this.columnSource, System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical);
			SetGridColumnHeadersHeightSizeMode(this.columnSource, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize);
			SetMiscGridDeleteButton(this.columnSource, null);
			SetMiscGridEditButton(this.columnSource, null);
			SetBaseGridGuid(this.columnSource, "40fc7e10-76b7-4eb7-a00c-a9c34e570c35");
			SetControlLocation(this.columnSource, new System.Drawing.Point(9, 274));
			SetControlName(this.columnSource, "grPreview2");
			SetGridReadOnly(this.columnSource, true);
			SetGridRowHeadersVisible(this.columnSource, false);
			SetGridRowHeadersWidthSizeMode(this.columnSource, System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing);
			SetMiscGridSearchTextBox(this.columnSource, null);
			SetGridSelectionMode(this.columnSource, System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect);
			SetGridShowCellToolTips(this.columnSource, false);
			SetControlSize(this.columnSource, new System.Drawing.Size(983, 45));
			SetControlTabIndex(this.columnSource, 6);
			//
			// dataSetTarget
			//
			SetGridAllowUserToAddRows(this.dataSetTarget, false);
			SetGridAllowUserToDeleteRows(this.dataSetTarget, false);
			SetGridAllowUserToOrderColumns(this.dataSetTarget, true);
			SetGridAllowUserToResizeRows(this.dataSetTarget, false);
			SetCellStyleBackColor(dataSetTargetAlternatingStyle, CreateColorFromRgb(229, 247, 252));
			SetGridAlternatingRowsCellStyle(this.dataSetTarget, dataSetTargetAlternatingStyle);
			SetGridBackgroundColor(this.dataSetTarget, GetWhiteColor());
			SetGridBorderStyle(this.dataSetTarget, System.Windows.Forms.BorderStyle.Fixed3D);
			SetGridCellBorderStyle(this.dataSetTarget, System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical);
			SetGridColumnHeadersHeightSizeMode(this.dataSetTarget, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize);
			AddGridColumnsRange(GetGridColumns(this.dataSetTarget), new System.Windows.Forms.DataGridViewColumn[] {
			this.filterValue,
			this.rowsValue,
			this.checkValue,
			this.sheetValue});
			SetMiscGridDeleteButton(this.dataSetTarget, null);
			SetMiscGridEditButton(this.dataSetTarget, null);
			SetBaseGridGuid(this.dataSetTarget, "dd720e18-aa56-4064-9c96-1ae48dfc25e3");
			SetControlLocation(this.dataSetTarget, new System.Drawing.Point(9, 8));
			SetControlName(this.dataSetTarget, "grCols");
			SetGridRowHeadersWidthSizeMode(this.dataSetTarget, System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing);
			SetMiscGridSearchTextBox(this.dataSetTarget, null);
			SetGridSelectionMode(this.dataSetTarget, System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect);
			SetGridShowCellToolTips(this.dataSetTarget, false);
			SetControlSize(this.dataSetTarget, new System.Drawing.Size(754, 260));
			SetControlTabIndex(this.dataSetTarget, 5);
			AddGridCellValueChangedHandler(this.dataSetTarget, new System.Windows.Forms.DataGridViewCellEventHandler(this.ApplyColumnSettings));
			AddGridDataErrorHandler(this.dataSetTarget, new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnGridDataError));
			//
			// filterValue
			//
			SetGridColumnDataPropertyName(this.filterValue, "TIEUDE");
			SetColumnHeaderText(this.filterValue, "Tiêu đề");
			SetGridColumnName(this.filterValue, "colTieuDe");
			SetColumnWidth(this.filterValue, 200);
			//
			// rowsValue
			//
			SetGridColumnDataPropertyName(this.rowsValue, "NHOM");
			SetColumnHeaderText(this.rowsValue, "Nhóm");
			SetGridColumnName(this.rowsValue, "colGroup");
			SetColumnWidth(this.rowsValue, 50);
			//
			// checkValue
			//
			SetGridColumnDataPropertyName(this.checkValue, "TONGNHOM");
			SetColumnHeaderText(this.checkValue, "Tổng nhóm");
			SetGridColumnName(this.checkValue, "colSummary");
			SetColumnWidth(this.checkValue, 70);
			//
			// sheetValue
			//
			SetGridColumnDataPropertyName(this.sheetValue, "TONGCONG");
			SetColumnHeaderText(this.sheetValue, "Tổng cộng");
			SetGridColumnName(this.sheetValue, "colTongCong");
			SetColumnWidth(this.sheetValue, 70);
			//
			// sqlPage
			//
			SetPageAutoHiddenSlideSize(this.sqlPage, new System.Drawing.Size(200, 200));
			AddControl(GetControlControls2(this.sqlPage), this.previewValue);
			SetPageFlags(this.sqlPage, 65534);
			SetPageLastVisible(this.sqlPage, true);
			SetControlMinimumSize(this.sqlPage, new System.Drawing.Size(50, 50));
			SetControlName(this.sqlPage, "pageSQL");
			SetPageSize(this.sqlPage, new System.Drawing.Size(1000, 326));
			SetControlText(this.sqlPage, "Cấu hình dữ liệu");
			SetPageToolTipTitle(this.sqlPage, "Page ToolTip");
			SetPageUniqueName(this.sqlPage, "EFFF8EB464864B26F396E10320B40F1B");
			//
			// previewValue
			//
			SetControlCursor(this.previewValue, GetDefaultCursor());
			SetControlDock(this.previewValue, System.Windows.Forms.DockStyle.Fill);
			SetControlLocation(this.previewValue, new System.Drawing.Point(0, 0));
			SetSplitContainerName(this.previewValue, "splitSql");
			SetSplitContainerOrientation(this.previewValue, System.Windows.Forms.Orientation.Horizontal);
			AddControl(GetControlControls2(GetKryptonSplitPanel1(this.previewValue)), this.dataSource2);
			AddControl(GetControlControls2(GetKryptonSplitPanel2(this.previewValue)), this.reportParameters);
			SetControlSize(this.previewValue, new System.Drawing.Size(1000, 326));
			SetKryptonSplitterDistance(this.previewValue, 128);
			SetControlTabIndex(this.previewValue, 9);
			//
			// dataSource2
			//
			SetGridAllowUserToResizeRows(this.dataSource2, false);
			SetGridBackgroundColor(this.dataSource2, GetWhiteColor());
			SetGridBorderStyle(this.dataSource2, System.Windows.Forms.BorderStyle.Fixed3D);
			SetGridColumnHeadersHeightSizeMode(this.dataSource2, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize);
			AddGridColumnsRange(GetGridColumns(this.dataSource2), new System.Windows.Forms.DataGridViewColumn[] {
			this.sumValue,
			this.countValue,
			this.groupFilter,
			this.sortField,
			this.checkColumn});
			SetControlDock(this.dataSource2, System.Windows.Forms.DockStyle.Fill);
			SetControlLocation(this.dataSource2, new System.Drawing.Point(0, 0));
			SetControlName(this.dataSource2, "grParam");
			SetControlSize(this.dataSource2, new System.Drawing.Size(1000, 128));
			SetControlTabIndex(this.dataSource2, 4);
			AddGridDataErrorHandler(this.dataSource2, new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnGridDataError));
			AddGridNewRowNeededHandler(this.dataSource2, new System.Windows.Forms.DataGridViewRowEventHandler(this.ResetRowCheck));
			//
			// sumValue
			//
			SetGridColumnDataPropertyName(this.sumValue, "NAME");
			SetColumnHeaderText(this.sumValue, "Tham số");
			SetGridColumnName(this.sumValue, "colName");
			SetColumnWidth(this.sumValue, 150);
			//
			// countValue
			//
			SetGridColumnDataPropertyName(this.countValue, "NOTE");
			SetColumnHeaderText(this.countValue, "Chú thích");
			SetGridColumnName(this.countValue, "colMaThamSo");
			SetColumnWidth(this.countValue, 200);
			//
			// groupFilter
			//
			SetGridColumnDataPropertyName(this.groupFilter, "CONTROL");
			SetColumnHeaderText(this.groupFilter, "Loại control");
			AddComboBoxCellItems(GetComboItems(this.groupFilter), new object[] {"INT", "DECIMAL", "DATE", "TEXT", "CHECKBOX", "LOOKUP", "ADVLOOKUP", "CUSTOMLOOKUP", "DATETIME"});
			SetGridColumnName(this.groupFilter, "colType");
			SetColumnWidth(this.groupFilter, 150);
			//
			// sortField
			//
			SetGridColumnDataPropertyName(this.sortField, "TABLE");
			SetColumnHeaderText(this.sortField, "Bảng liên kết");
			SetGridColumnName(this.sortField, "colTable");
			SetColumnWidth(this.sortField, 150);
			//
			// checkColumn
			//
			SetGridColumnDataPropertyName(this.checkColumn, "MUSTINPUT");
			SetColumnHeaderText(this.checkColumn, "Bắt buộc nhập");
			SetGridColumnName(this.checkColumn, "colBatBuocNhap");
			//
			// reportParameters
			//
			SetEditorAllowMacroRecording(this.reportParameters, false);
			SetEditorAutoScrollMinSize(this.reportParameters, new System.Drawing.Size(27, 16));
			SetEditorBackBrush(this.reportParameters, null);
			SetUserControlBorderStyle(this.reportParameters, System.Windows.Forms.BorderStyle.FixedSingle);
			SetEditorCharHeight(this.reportParameters, 16);
			SetEditorCharWidth(this.reportParameters, 8);
			SetControlCursor(this.reportParameters, GetIBeamCursor());
			SetEditorDescriptionFile(this.reportParameters, "D:\\Projects\\FastColored\\FastColoredTextBox-master\\Binary\\sqlDesc.xml");
			SetEditorDisabledColor(this.reportParameters, CreateColorFromArgb(100, 180, 180, 180));
			SetControlDock(this.reportParameters, System.Windows.Forms.DockStyle.Fill);
			SetEditorReplaceMode(this.reportParameters, false);
			SetEditorLeftBracket(this.reportParameters, '(');
			SetEditorLineInterval(this.reportParameters, 2);
			SetControlLocation(this.reportParameters, new System.Drawing.Point(0, 0));
			SetControlName(this.reportParameters, "txtSql");
			SetEditorPaddings(this.reportParameters, new System.Windows.Forms.Padding(0));
			SetEditorRightBracket(this.reportParameters, ')');
			SetEditorSelectionColor(this.reportParameters, CreateColorFromArgb(60, 0, 0, 255));
			SetControlSize(this.reportParameters, new System.Drawing.Size(1000, 193));
			SetControlTabIndex(this.reportParameters, 8);
			SetEditorZoom(this.reportParameters, 100);
			//
			// exportPath
			//
			SetPageAutoHiddenSlideSize(this.exportPath, new System.Drawing.Size(200, 200));
			AddControl(GetControlControls2(this.exportPath), this.zoomValue);
			SetPageFlags(this.exportPath, 65534);
			SetPageLastVisible(this.exportPath, true);
			SetControlMinimumSize(this.exportPath, new System.Drawing.Size(50, 50));
			SetControlName(this.exportPath, "pageKiemTra");
			SetPageSize(this.exportPath, new System.Drawing.Size(1000, 326));
			SetControlText(this.exportPath, "Kiểm tra dữ liệu");
			SetPageToolTipTitle(this.exportPath, "Page ToolTip");
			SetPageUniqueName(this.exportPath, "7141A61C3F4F44242B930D03205816D3");
			//
			// zoomValue
			//
			SetControlBackColor(this.zoomValue, GetTransparentColor());
			SetSplitContainerDock(this.zoomValue, System.Windows.Forms.DockStyle.Fill);
			SetControlLocation(this.zoomValue, new System.Drawing.Point(0, 0));
			SetControlName(this.zoomValue, "splitContainer1");
			AddControl(GetControlControls2(GetSplitContainerPanel1(this.zoomValue)), this.dataSource);
			AddControl(GetControlControls2(GetSplitContainerPanel1(this.zoomValue)), this.orientationValue);
			AddControl(GetControlControls2(GetSplitContainerPanel2(this.zoomValue)), this.dateValue);
			SetControlSize(this.zoomValue, new System.Drawing.Size(1000, 326));
			SetSplitContainerSplitterDistance(this.zoomValue, 331);
			SetControlTabIndex(this.zoomValue, 3);
			//
			// dataSource
			//
			SetControlDock(this.dataSource, System.Windows.Forms.DockStyle.Fill);
			SetControlLocation(this.dataSource, new System.Drawing.Point(0, 34));
			SetControlName(this.dataSource, "pnParam");
			SetControlSize(this.dataSource, new System.Drawing.Size(331, 292));
			SetControlTabIndex(this.dataSource, 0);
			//
			// orientationValue
			//
			AddControl(GetControlControls2(this.orientationValue), this.getDataLink);
			AddControl(GetControlControls2(this.orientationValue), this.copiesValue);
			SetControlDock(this.orientationValue, System.Windows.Forms.DockStyle.Top);
			SetControlLocation(this.orientationValue, new System.Drawing.Point(0, 0));
			SetControlName(this.orientationValue, "panel3");
			SetControlSize(this.orientationValue, new System.Drawing.Size(331, 34));
			SetControlTabIndex(this.orientationValue, 1);
			//
			// getDataLink
			//
			SetControlAnchor(this.getDataLink, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			SetControlAutoSize(this.getDataLink, true);
			SetControlLocation(this.getDataLink, new System.Drawing.Point(264, 11));
			SetControlName(this.getDataLink, "lblGetData");
			SetControlSize(this.getDataLink, new System.Drawing.Size(58, 13));
			SetControlTabIndex(this.getDataLink, 1);
			SetLabelTabStop(this.getDataLink, true);
			SetControlText(this.getDataLink, "Lấy dữ liệu");
			AddLinkLabelClickedHandler(this.getDataLink, new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnPreviewLinkClicked));
			//
			// copiesValue
			//
			SetControlAutoSize(this.copiesValue, true);
			SetControlLocation(this.copiesValue, new System.Drawing.Point(7, 11));
			SetControlName(this.copiesValue, "label4");
			SetControlSize(this.copiesValue, new System.Drawing.Size(90, 13));
			SetControlTabIndex(this.copiesValue, 0);
			SetControlText(this.copiesValue, "Tham số báo cáo");
			//
			// dateValue
			//
			SetGridAllowUserToAddRows(this.dateValue, false);
			SetGridAllowUserToDeleteRows(this.dateValue, false);
			SetGridAllowUserToOrderColumns(this.dateValue, true);
			SetGridAllowUserToResizeRows(this.dateValue, false);
			SetCellStyleBackColor(dateAlternatingStyle, CreateColorFromRgb(229, 247, 252));
			SetGridAlternatingRowsCellStyle(this.dateValue, dateAlternatingStyle);
			SetGridBackgroundColor(this.dateValue, GetWhiteColor());
			SetGridBorderStyle(this.dateValue, System.Windows.Forms.BorderStyle.Fixed3D);
			SetGridCellBorderStyle(this.dateValue, System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical);
			SetGridColumnHeadersHeightSizeMode(this.dateValue, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize);
			SetMiscGridDeleteButton(this.dateValue, null);
			SetControlDock(this.dateValue, System.Windows.Forms.DockStyle.Fill);
			SetMiscGridEditButton(this.dateValue, null);
			SetBaseGridGuid(this.dateValue, "56ce9431-2de9-4368-bcd1-31137b7327a9");
			SetControlLocation(this.dateValue, new System.Drawing.Point(0, 0));
			SetControlName(this.dateValue, "grPreview");
			SetGridReadOnly(this.dateValue, true);
			SetGridRowHeadersWidthSizeMode(this.dateValue, System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing);
			SetMiscGridSearchTextBox(this.dateValue, null);
			SetGridSelectionMode(this.dateValue, System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect);
			SetGridShowCellToolTips(this.dateValue, false);
			SetControlSize(this.dateValue, new System.Drawing.Size(665, 326));
			SetControlTabIndex(this.dateValue, 1);
			//
			// modeCopy
			//
			SetPageAutoHiddenSlideSize(this.modeCopy, new System.Drawing.Size(200, 200));
			SetPageFlags(this.modeCopy, 65534);
			SetPageLastVisible(this.modeCopy, true);
			SetControlMinimumSize(this.modeCopy, new System.Drawing.Size(50, 50));
			SetControlName(this.modeCopy, "pageCode");
			SetPageSize(this.modeCopy, new System.Drawing.Size(1000, 326));
			SetControlText(this.modeCopy, "Code");
			SetPageToolTipTitle(this.modeCopy, "Page ToolTip");
			SetPageUniqueName(this.modeCopy, "41F49B3FEBF24246AFAF4EA401B8877B");
			//
			// modeAdd
			//
			SetPageAutoHiddenSlideSize(this.modeAdd, new System.Drawing.Size(200, 200));
			SetPageFlags(this.modeAdd, 65534);
			SetPageLastVisible(this.modeAdd, true);
			SetControlMinimumSize(this.modeAdd, new System.Drawing.Size(50, 50));
			SetControlName(this.modeAdd, "pageAspCode");
			SetPageSize(this.modeAdd, new System.Drawing.Size(1000, 326));
			SetControlText(this.modeAdd, "Aspx code");
			SetPageToolTipTitle(this.modeAdd, "Page ToolTip");
			SetPageUniqueName(this.modeAdd, "A5B004A23E784070428EDB8C6B2D82DD");
			//
			// borderValue
			//
			SetPageAutoHiddenSlideSize(this.borderValue, new System.Drawing.Size(200, 200));
			SetPageFlags(this.borderValue, 65534);
			SetPageLastVisible(this.borderValue, true);
			SetControlMinimumSize(this.borderValue, new System.Drawing.Size(50, 50));
			SetControlName(this.borderValue, "pageJsCode");
			SetPageSize(this.borderValue, new System.Drawing.Size(1000, 326));
			SetControlText(this.borderValue, "Js code");
			SetPageToolTipTitle(this.borderValue, "Page ToolTip");
			SetPageUniqueName(this.borderValue, "ECCA9658D1D3438F0F9508F83F316B4F");
			//
			// okButton
			//
			SetControlAnchor(this.okButton, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			SetControlLocation(this.okButton, new System.Drawing.Point(840, 445));
			SetControlName(this.okButton, "btnOK");
			SetControlSize(this.okButton, new System.Drawing.Size(75, 30));
			SetControlTabIndex(this.okButton, 14);
			SetControlText(this.okButton, "Ghi dữ liệu");
			SetUseVisualStyleBackColor(this.okButton, true);
			AddControlClickHandler(this.okButton, new System.EventHandler(this.PrintReport));
			//
			// cancelButton
			//
			SetControlAnchor(this.cancelButton, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			SetButtonDialogResult(this.cancelButton, System.Windows.Forms.DialogResult.Cancel);
			SetControlLocation(this.cancelButton, new System.Drawing.Point(921, 445));
			SetControlName(this.cancelButton, "btnCancel");
			SetControlSize(this.cancelButton, new System.Drawing.Size(75, 30));
			SetControlTabIndex(this.cancelButton, 15);
			SetControlText(this.cancelButton, "Thoát");
			SetUseVisualStyleBackColor(this.cancelButton, true);
			//
			// titleColumn
			//
			SetGridColumnDataPropertyName(this.titleColumn, "TIEUDE");
			SetColumnHeaderText(this.titleColumn, "Tiêu đề");
			SetGridColumnName(this.titleColumn, "dataGridViewTextBoxColumn1");
			SetColumnWidth(this.titleColumn, 200);
			//
			// styleValue
			//
			SetGridColumnDataPropertyName(this.styleValue, "NAME");
			SetColumnHeaderText(this.styleValue, "Tham số");
			SetGridColumnName(this.styleValue, "dataGridViewTextBoxColumn2");
			SetColumnWidth(this.styleValue, 150);
			//
			// noteColumn
			//
			SetGridColumnDataPropertyName(this.noteColumn, "NOTE");
			SetColumnHeaderText(this.noteColumn, "Chú thích");
			SetGridColumnName(this.noteColumn, "dataGridViewTextBoxColumn3");
			SetColumnWidth(this.noteColumn, 200);
			//
			// closeAllowed
			//
			SetManagerCancelButton(this.closeAllowed, null);
			SetManagerCancelStripButton(this.closeAllowed, null);
			SetManagerSaveButton(this.closeAllowed, this.okButton);
			SetManagerSaveStripButton(this.closeAllowed, null);
			SetUpdateListFieldMapper(updateList, this.currentRow);
			this.closeAllowed.UpdateList.Add(updateList);
			//
			// shadingValue
			//
			SetImageListStreamer(this.shadingValue, (System.Windows.Forms.ImageListStreamer)GetResourceObject(resources, "imageList1.ImageStream"));
			SetImageListTransparentColor(this.shadingValue, GetTransparentColor());
			SetImageCollectionKeyName(GetImageListImages(this.shadingValue), 0, "function.png");
			SetImageCollectionKeyName(GetImageListImages(this.shadingValue), 1, "table.png");
			SetImageCollectionKeyName(GetImageListImages(this.shadingValue), 2, "Querry.ico");
			SetImageCollectionKeyName(GetImageListImages(this.shadingValue), 3, "Store2.ico");
			SetImageCollectionKeyName(GetImageListImages(this.shadingValue), 4, "Column3.ico");
			SetImageCollectionKeyName(GetImageListImages(this.shadingValue), 5, "var.png");
			SetImageCollectionKeyName(GetImageListImages(this.shadingValue), 6, "column.png");
			SetImageCollectionKeyName(GetImageListImages(this.shadingValue), 7, "interface.png");
			SetImageCollectionKeyName(GetImageListImages(this.shadingValue), 8, "application_search.gif");
			SetImageCollectionKeyName(GetImageListImages(this.shadingValue), 9, "messages_16.png");
			//
			// ReportEditForm
			//
			SetContainerAutoScaleDimensions(this, new System.Drawing.SizeF(6F, 13F));
			SetContainerAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
			SetFormCancelButton(this, this.cancelButton);
			SetFormClientSize(this, new System.Drawing.Size(1008, 487));
			AddControl(GetControlControls(this), this.sortOrder);
			SetFormMinimizeBox(this, false);
			SetControlName2(this, "SREPORTAe");
			SetFormShowIcon(this, false);
			SetFormShowInTaskbar(this, false);
			SetFormStartPosition(this, System.Windows.Forms.FormStartPosition.CenterScreen);
			SetControlText(this, "BÁO CÁO");
			AddFormClosingHandler(this, new System.Windows.Forms.FormClosingEventHandler(this.ConfirmClose));
			EndInitComponent(this.bodyValue);
			EndInitComponent(this.currentRow);
			EndInitComponent(this.sortOrder);
			ResumeControlLayout(this.sortOrder, false);
			PerformControlLayout(this.sortOrder);
			EndInitComponent(this.currentMode);
			ResumeControlLayout(this.currentMode, false);
			EndInitComponent(this.addButton);
			ResumeControlLayout(this.addButton, false);
			EndInitComponent(this.deleteButton);
			ResumeControlLayout(this.deleteButton, false);
			EndInitComponent(this.moveDownButton);
			ResumeControlLayout(this.moveDownButton, false);
			EndInitComponent(this.selectAllCheck);
			ResumeControlLayout(this.selectAllCheck, false);
			PerformControlLayout(this.selectAllCheck);
			EndInitComponent(this.columnSource);
			EndInitComponent(this.dataSetTarget);
			EndInitComponent(this.sqlPage);
			ResumeControlLayout(this.sqlPage, false);
			EndInitComponent(GetKryptonSplitPanel1(this.previewValue));
			ResumeControlLayout(GetKryptonSplitPanel1(this.previewValue), false);
			EndInitComponent(GetKryptonSplitPanel2(this.previewValue));
			ResumeControlLayout(GetKryptonSplitPanel2(this.previewValue), false);
			EndInitComponent(this.previewValue);
			ResumeControlLayout(this.previewValue, false);
			EndInitComponent(this.dataSource2);
			EndInitComponent(this.reportParameters);
			EndInitComponent(this.exportPath);
			ResumeControlLayout(this.exportPath, false);
			ResumeControlLayout(GetSplitContainerPanel1(this.zoomValue), false);
			ResumeControlLayout(GetSplitContainerPanel2(this.zoomValue), false);
			ResumeControlLayout(this.zoomValue, false);
			ResumeControlLayout(this.orientationValue, false);
			PerformControlLayout(this.orientationValue);
			EndInitComponent(this.dateValue);
			EndInitComponent(this.modeCopy);
			EndInitComponent(this.modeAdd);
			EndInitComponent(this.borderValue);
			EndInitComponent(this.closeAllowed);
			ResumeControlLayoutOnce(this, false);
		}

		#endregion
	}
}

#pragma warning restore 1591
