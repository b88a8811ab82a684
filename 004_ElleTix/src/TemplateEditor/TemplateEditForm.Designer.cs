using System;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Sys;

namespace TemplateEditor
{
    /// <summary>
    /// The print template's add/edit dialog (STEMPLATE, the base templates SREPORTTEMPLATE rows name): its name,
    /// sort code, group and note, the page layout (TEMPLATE, through the report designer) and the cell styles
    /// (STYLE, through StyleTemplateForm); a label sheet (BARCODE 30) asks for its column count (SOCOT) instead of a
    /// layout. The constructor and layout were lost in decompilation; they are written from the accessor helpers.
    /// </summary>
    internal partial class TemplateEditForm
    {
        public TemplateEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The layout is kept in the record's TEMPLATE and saved there by the designer itself, so the record must
        /// exist first.
        /// </summary>
        void DesignButton_Click(object sender, EventArgs e)
        {
            if (GetStringLength(GetID()) == 0)
            {
                ShowWarningMessage("Mời bạn ghi mẫu in trước khi thiết kế");
                return;
            }
            ReportProcessor.ShowDesigner("", Tables.STEMPLATE.ToString(), STEMPLATEInfo.TEMPLATE.ToString(), GetID(),
                textName.Text, null, ShowDialogMode.Modal);
        }

        private void InitializeComponent()
        {
            No1FieldMap idMap = new No1FieldMap();
            No1FieldMap itemTypeMap = new No1FieldMap();
            No1FieldMap nameMap = new No1FieldMap();
            No1FieldMap codeMap = new No1FieldMap();
            No1FieldMap parentMap = new No1FieldMap();
            No1FieldMap parentDirMap = new No1FieldMap();
            No1FieldMap noteMap = new No1FieldMap();
            No1FieldMap styleMap = new No1FieldMap();
            No1FieldMap barcodeMap = new No1FieldMap();
            No1FieldMap columnsMap = new No1FieldMap();
            components = new System.ComponentModel.Container();
            updateList = new No1UpdateList();
            labelName = new No1Label();
            textName = new No1TextBox();
            labelCode = new No1Label();
            textCode = new No1TextBox();
            labelParent = new No1Label();
            parentLookup = new No1LookupEdit();
            labelColumns = new No1Label();
            textNote = new No1TextBox();
            columnCountLabel = new No1Label();
            columnCountInput = new No1NumericUpDown();
            designButton = new Button();
            styleButton = new Button();
            saveButton = new Button();
            cancelButton = new Button();
            fieldMapper = new No1FieldMapper();
            manager = new ElleTix.Sys.No1Manager();
            BeginInitialize(parentLookup);
            BeginInitialize(columnCountInput);
            BeginInitialize(fieldMapper);
            BeginInitialize(manager);
            SuspendFormLayout(this);
            // 
            // labelName
            // 
            SetAutoSize(labelName, true);
            SetBackColor(labelName, GetTransparentColor());
            SetLocation(labelName, new System.Drawing.Point(12, 15));
            SetControlName(labelName, "lblNAME");
            SetSize(labelName, new System.Drawing.Size(45, 13));
            SetTabIndex(labelName, 10);
            SetText(labelName, "Tên mẫu:");
            // 
            // textName
            // 
            SetBackColor(textName, GetWhiteColor());
            SetLocation(textName, new System.Drawing.Point(95, 12));
            SetControlName(textName, "txtNAME");
            SetSize(textName, new System.Drawing.Size(300, 20));
            SetTabIndex(textName, 0);
            // 
            // labelCode
            // 
            SetAutoSize(labelCode, true);
            SetBackColor(labelCode, GetTransparentColor());
            SetLocation(labelCode, new System.Drawing.Point(12, 41));
            SetControlName(labelCode, "lblSORTORDER");
            SetSize(labelCode, new System.Drawing.Size(25, 13));
            SetTabIndex(labelCode, 11);
            SetText(labelCode, "Mã:");
            // 
            // textCode
            // 
            SetBackColor(textCode, GetWhiteColor());
            SetLocation(textCode, new System.Drawing.Point(95, 38));
            SetControlName(textCode, "txtSORTORDER");
            SetSize(textCode, new System.Drawing.Size(120, 20));
            SetTabIndex(textCode, 1);
            // 
            // labelParent
            // 
            SetAutoSize(labelParent, true);
            SetBackColor(labelParent, GetTransparentColor());
            SetLocation(labelParent, new System.Drawing.Point(12, 67));
            SetControlName(labelParent, "lblPARENTID");
            SetSize(labelParent, new System.Drawing.Size(60, 13));
            SetTabIndex(labelParent, 12);
            SetText(labelParent, "Thuộc nhóm:");
            // 
            // parentLookup
            // 
            SetBackColor(parentLookup, GetWhiteColor());
            SetLocation(parentLookup, new System.Drawing.Point(95, 64));
            SetControlName(parentLookup, "luePARENTID");
            SetSize(parentLookup, new System.Drawing.Size(300, 21));
            SetTabIndex(parentLookup, 2);
            // 
            // labelColumns
            // 
            SetAutoSize(labelColumns, true);
            SetBackColor(labelColumns, GetTransparentColor());
            SetLocation(labelColumns, new System.Drawing.Point(12, 94));
            SetControlName(labelColumns, "lblNOTE");
            SetSize(labelColumns, new System.Drawing.Size(47, 13));
            SetTabIndex(labelColumns, 13);
            SetText(labelColumns, "Ghi chú:");
            // 
            // textNote
            // 
            SetBackColor(textNote, GetWhiteColor());
            SetLocation(textNote, new System.Drawing.Point(95, 91));
            SetMultiline(textNote, true);
            SetControlName(textNote, "txtNOTE");
            SetSize(textNote, new System.Drawing.Size(300, 50));
            SetTabIndex(textNote, 3);
            // 
            // columnCountLabel
            // 
            SetAutoSize(columnCountLabel, true);
            SetBackColor(columnCountLabel, GetTransparentColor());
            SetLocation(columnCountLabel, new System.Drawing.Point(12, 155));
            SetControlName(columnCountLabel, "lblSOCOT");
            SetSize(columnCountLabel, new System.Drawing.Size(42, 13));
            SetTabIndex(columnCountLabel, 14);
            SetText(columnCountLabel, "Số cột:");
            SetVisible(columnCountLabel, false);
            // 
            // columnCountInput
            // 
            SetLocation(columnCountInput, new System.Drawing.Point(95, 152));
            SetMaximum(columnCountInput, 10);
            SetMinimum(columnCountInput, 0);
            SetControlName(columnCountInput, "spSOCOT");
            SetSize(columnCountInput, new System.Drawing.Size(80, 20));
            SetTabIndex(columnCountInput, 4);
            SetThousandsSeparator(columnCountInput, false);
            SetEditValue(columnCountInput, 1m);
            SetVisible(columnCountInput, false);
            // 
            // designButton
            // 
            SetLocation(designButton, new System.Drawing.Point(95, 150));
            SetControlName(designButton, "btnThietKe");
            SetSize(designButton, new System.Drawing.Size(120, 27));
            SetTabIndex(designButton, 5);
            SetText(designButton, "Thiết kế mẫu...");
            SetUseVisualStyleBackColor(designButton, true);
            AddClickHandler(designButton, new EventHandler(DesignButton_Click));
            // 
            // styleButton
            // 
            SetLocation(styleButton, new System.Drawing.Point(225, 150));
            SetControlName(styleButton, "btnKieuChu");
            SetSize(styleButton, new System.Drawing.Size(120, 27));
            SetTabIndex(styleButton, 6);
            SetText(styleButton, "Kiểu chữ, khung...");
            SetUseVisualStyleBackColor(styleButton, true);
            AddClickHandler(styleButton, new EventHandler(EditTemplateButton_Click));
            // 
            // saveButton
            // 
            SetAnchor(saveButton, AnchorStyles.Bottom | AnchorStyles.Right);
            SetLocation(saveButton, new System.Drawing.Point(239, 195));
            SetControlName(saveButton, "btnOK");
            SetSize(saveButton, new System.Drawing.Size(75, 30));
            SetTabIndex(saveButton, 7);
            SetText(saveButton, "Ghi dữ liệu");
            SetUseVisualStyleBackColor(saveButton, true);
            SetEnabled(saveButton, false);
            AddClickHandler(saveButton, new EventHandler(SaveButton_Click));
            // 
            // cancelButton
            // 
            SetAnchor(cancelButton, AnchorStyles.Bottom | AnchorStyles.Right);
            SetButtonDialogResult(cancelButton, DialogResult.Cancel);
            SetLocation(cancelButton, new System.Drawing.Point(320, 195));
            SetControlName(cancelButton, "btnCancel");
            SetSize(cancelButton, new System.Drawing.Size(75, 30));
            SetTabIndex(cancelButton, 8);
            SetText(cancelButton, "Thoát");
            SetUseVisualStyleBackColor(cancelButton, true);
            // 
            // fieldMapper
            // 
            SetMapperId(fieldMapper, "");
            SetDataField(idMap, STEMPLATEInfo.ID);
            SetDataField(itemTypeMap, STEMPLATEInfo.ITEMTYPE);
            SetAllowEmpty(nameMap, false);
            SetDataField(nameMap, STEMPLATEInfo.NAME);
            SetEditControl(nameMap, textName);
            SetLabelControl(nameMap, labelName);
            SetDataField(codeMap, STEMPLATEInfo.GROUPID);
            SetEditControl(codeMap, textCode);
            SetLabelControl(codeMap, labelCode);
            SetDataField(parentMap, STEMPLATEInfo.PARENTID);
            SetEditControl(parentMap, parentLookup);
            SetLabelControl(parentMap, labelParent);
            SetRefTable(parentMap, Tables.STEMPLATE);
            SetDataField(parentDirMap, STEMPLATEInfo.PARENTCODE);
            SetDataField(noteMap, STEMPLATEInfo.NOTE);
            SetEditControl(noteMap, textNote);
            SetLabelControl(noteMap, labelColumns);
            SetDataField(styleMap, STEMPLATEInfo.STYLE);
            SetDataField(barcodeMap, "BARCODE");
            SetDataField(columnsMap, "SOCOT");
            SetEditControl(columnsMap, columnCountInput);
            SetLabelControl(columnsMap, columnCountLabel);
            fieldMapper.Maps.Add(idMap);
            fieldMapper.Maps.Add(itemTypeMap);
            fieldMapper.Maps.Add(nameMap);
            fieldMapper.Maps.Add(codeMap);
            fieldMapper.Maps.Add(parentMap);
            fieldMapper.Maps.Add(parentDirMap);
            fieldMapper.Maps.Add(noteMap);
            fieldMapper.Maps.Add(styleMap);
            fieldMapper.Maps.Add(barcodeMap);
            fieldMapper.Maps.Add(columnsMap);
            SetMapperTable(fieldMapper, Tables.STEMPLATE);
            // 
            // manager
            // 
            SetCancelButton(manager, cancelButton);
            SetCancelStripButton(manager, null);
            SetSaveButton(manager, saveButton);
            SetSaveStripButton(manager, null);
            SetFieldMapper(updateList, fieldMapper);
            manager.UpdateList.Add(updateList);
            // 
            // TemplateEditForm
            // 
            SetAcceptButton(this, saveButton);
            SetAutoScaleDimensions(this, new System.Drawing.SizeF(6F, 13F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetFormCancelButton(this, cancelButton);
            SetClientSize(this, new System.Drawing.Size(410, 237));
            Control.ControlCollection controls = (Control.ControlCollection)GetChildControls(this);
            AddControl(controls, labelName);
            AddControl(controls, textName);
            AddControl(controls, labelCode);
            AddControl(controls, textCode);
            AddControl(controls, labelParent);
            AddControl(controls, parentLookup);
            AddControl(controls, labelColumns);
            AddControl(controls, textNote);
            AddControl(controls, columnCountLabel);
            AddControl(controls, columnCountInput);
            AddControl(controls, designButton);
            AddControl(controls, styleButton);
            AddControl(controls, saveButton);
            AddControl(controls, cancelButton);
            SetFormBorderStyle(this, FormBorderStyle.FixedDialog);
            SetMaximizeBox(this, false);
            SetMinimizeBox(this, false);
            SetFormName(this, "STEMPLATEAe");
            SetShowIcon(this, false);
            SetShowInTaskbar(this, false);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            SetText(this, "MẪU IN CƠ BẢN");
            AddFormClosingHandler(this, new FormClosingEventHandler(TemplateEditForm_FormClosing));
            EndInitialize(parentLookup);
            EndInitialize(columnCountInput);
            EndInitialize(fieldMapper);
            EndInitialize(manager);
            ResumeFormLayout(this, false);
            PerformControlLayout(this);
        }
    }
}
