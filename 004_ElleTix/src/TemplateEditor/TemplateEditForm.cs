/*
 * Edits one template record: a field mapper binds the record's fields to the form's controls, and
 * a manager object saves the record and decides whether the form may close. A caller sets up the
 * record through ReLoad or SetData, then the user edits it, and SaveButton_Click checks the column
 * count and gives a new record its ID and item type before the manager writes it. The style button
 * opens a separate dialog on the STYLE bytes and writes the result back into the mapper. The
 * second half of the class is a run of static one-line helpers, each casting an object argument to
 * a control, mapper or manager type and reading, setting or calling one member.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix.Sys;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys.Ts;
namespace TemplateEditor
{
    internal partial class TemplateEditForm : ElleTix.Sys.No1Form, ElleTix.Sys.IAddEditForm,ElleTix.Sys.ITreeQuickAdd
    {
        private System.ComponentModel.IContainer components;
        private No1LookupEdit parentLookup;
        private No1Label labelCode;
        private No1Label labelName;
        private No1TextBox textCode;
        /// <summary>
        /// Holds the current record; every read and write of template fields in this class goes
        /// through it, by field name or by STEMPLATEInfo constant.
        /// </summary>
        private No1FieldMapper fieldMapper;
        /// <summary>
        /// Save and close decisions are delegated here: Update in SaveButton_Click and CanClose in
        /// the FormClosing handler.
        /// </summary>
        private ElleTix.Sys.No1Manager manager;
        private No1UpdateList updateList;
        private Button saveButton;
        private Button cancelButton;
        private No1TextBox textName;
        private No1TextBox textNote;
        private Button designButton;
        private No1Label labelParent;
        private No1Label labelColumns;
        /// <summary>
        /// Only made visible by ResetColumnInput, so the range check in SaveButton_Click applies
        /// only to records that switched to column mode.
        /// </summary>
        private No1NumericUpDown columnCountInput;
        private No1Label columnCountLabel;
        private Button styleButton;

        void SaveButton_Click(object sender, EventArgs e)
        {
            // The count must be a whole value from 1 to 10: 0 fails the first test (0 <= 0), 11
            // fails the second (11 is not <= 10), and 10 passes both.
            if (IsControlVisible(columnCountInput) && (IsLessOrEqual(GetNumericValue(columnCountInput), 0) || !IsLessOrEqual(GetNumericValue(columnCountInput), 10)))
            {
                ShowWarningMessage("Số cột chỉ được phép từ 1 đến 10");
                return;
            }
            // An empty mapper ID marks a new record, so it is given the next auto ID for the
            // STEMPLATE table and is typed as a data item rather than a group before saving.
            if (GetStringLength(GetMapperId(fieldMapper)) == 0)
            {
                SetMappedValue(GetMappedValue(fieldMapper, STEMPLATEInfo.ID), GetMaxAutoId(Tables.STEMPLATE.ToString()));
                SetMappedValue(GetMappedValue(fieldMapper, STEMPLATEInfo.ITEMTYPE), TreeItemType.Data);
            }
            // A failed update leaves the dialog open with its edits, so the user can correct and
            // retry.
            if (!UpdateRecord(manager))
                return;
            // Setting DialogResult on a modal form closes it and reports OK to whoever showed it.
            SetDialogResult(this, DialogResult.OK);
        }
        
        public void EnableCommandButtons()
        {
            SetEnabled(designButton, true);
            SetEnabled(styleButton, true);
        }
        
        /// <summary>
        /// Puts the form into column-count mode: the design button is hidden and the numeric input,
        /// set to zero decimal places, takes its role.
        /// </summary>
        public void ResetColumnInput()
        {
            SetVisible(designButton, false);
            SetVisible(columnCountLabel, true);
            SetVisible(columnCountInput, true);
            SetDecimalPlaces(columnCountInput, 0);
        }
        
        public DataRow GetDataRow()
        {
            return (DataRow)GetMapperDataRow(fieldMapper);
        }
        
        /// <summary>
        /// Presets the new record's group and parent before the user sees it, then clears the
        /// change flag so these preset values are not counted as user edits.
        /// </summary>
        public void SetData(string parentId, string parentCode, string groupId)
        {
            SetMappedValue(GetMappedValue(fieldMapper, STEMPLATEInfo.GROUPID), groupId);
            SetMappedValue(GetMappedValue(fieldMapper, STEMPLATEInfo.PARENTID), parentId);
            SetMappedValue(GetMappedValue(fieldMapper, STEMPLATEInfo.PARENTCODE), parentCode);
            SetIsChanged(fieldMapper, false);
            // The parent is fixed by the caller, so the lookup is locked against changes.
            SetEnabled(parentLookup, false);
        }
        
        public string GetID()
        {
            return (string)GetMapperId(fieldMapper);
        }
        
        /// <summary>
        /// Loads the record whose ID is c into the mapper; only a non-empty ID whose BARCODE field
        /// reads as 30 switches the form to column-count mode.
        /// </summary>
        public void ReLoad(string c)
        {
            FillMapper(fieldMapper, c);
            // An empty ID returns right after the fill (length 0 is <= 0), so a new record keeps
            // the design button.
            if (GetStringLength(c) <= 0 || ToIntValue(GetMappedValue(fieldMapper, "BARCODE")) != 30)
                return;
            ResetColumnInput();
        }
        public void SetValue(string c, object e)
        {
            SetMapperValue(fieldMapper, c, e);
        }
        void TemplateEditForm_FormClosing(object c, FormClosingEventArgs e)
        {
            // Closing is cancelled whenever the manager reports it cannot close, for example when
            // it refuses to drop pending state.
            SetCancel(e, !GetCanClose(manager));
        }
        void EditTemplateButton_Click(object c, System.EventArgs e)
        {
            // The style table is the template's STYLE (what the report made from a template reads beside its layout in
            // TEMPLATE); the decompiled constant named TEMPLATE, the layout the design button edits.
            object value = GetMappedFieldValue(GetMappedValue(fieldMapper, STEMPLATEInfo.STYLE));
            // A missing or DBNull style reaches the style dialog as null, so the dialog starts
            // from nothing instead of failing on the cast.
            byte[] data = value == null || value == DBNull.Value ? null : (byte[])value;
            StyleTemplateForm form = new StyleTemplateForm(data);
            // Cancelling the style dialog leaves the STYLE field untouched.
            if (ShowDialogResult(form) != DialogResult.OK)
                return;
            // The dialog's Value is stored back through the mapper, so it is saved with the rest
            // of the record on the next Update.
            SetMappedValue(GetMappedValue(fieldMapper, STEMPLATEInfo.STYLE), GetBinaryValue(form));
        }
        

        /// <summary>
        /// Disposes the component container only when called with disposing true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool c)
        {
            if (c && components != null)
                DisposeObject(components);
            base.Dispose(c);
        }
        /// <summary>
        /// From here to the end, each helper takes its target as object and casts it to the
        /// concrete type the member belongs to; a wrong type fails with an InvalidCastException at
        /// the cast.
        /// </summary>
        internal static bool IsControlVisible(object c) => ((Control)c).Visible;
        internal static decimal GetNumericValue(object c) => ((NumericUpDown)c).Value;
        /// <summary>
        /// Inclusive comparison; SaveButton_Click builds its 1 to 10 range check from two calls of
        /// this.
        /// </summary>
        internal static bool IsLessOrEqual(decimal c, decimal e)
        {
            return c <= e;
        }
        
        internal static bool IsGreaterOrEqual(decimal c, decimal e)
        {
            return c >= e;
        }
        
        internal static void ShowWarningMessage(object c)
        {
            ElleTix.Sys.Msg.ShowWarning((string)c);
        }
        
        internal static object GetMapperId(object c) => ((No1FieldMapper)c).ID;
        /// <summary>
        /// Casts before reading Length, so a null value throws rather than counting as empty.
        /// </summary>
        internal static int GetStringLength(object c) => ((string)c).Length;
        /// <summary>
        /// Looks up one field map by key; the map, not its value, is returned, and
        /// GetMappedFieldValue, SetMappedValue or ToIntValue then act on it.
        /// </summary>
        internal static object GetMappedValue(object c, object e) => ((No1FieldMapper)c)[e];
        /// <summary>
        /// Returns the largest auto ID recorded for the named table as DbUtils computes it; the
        /// caller stores it directly as the new record's ID.
        /// </summary>
        internal static long GetMaxAutoId(object c)
        {
            return DbUtils.GetMaxAutoID((string)c);
        }
        
        internal static void SetMappedValue(object c, object e) => ((No1FieldMap)c).Value = e;
        internal static bool UpdateRecord(object c) => ((ElleTix.Sys.No1Manager)c).Update();
        internal static void SetDialogResult(object c, DialogResult e) => ((Form)c).DialogResult = e;
        internal static void SetEnabled(object c, bool e) => ((Control)c).Enabled = e;
        internal static void SetVisible(object c, bool e) => ((Control)c).Visible = e;
        internal static void SetDecimalPlaces(object c, int e) => ((NumericUpDown)c).DecimalPlaces = e;
        internal static object GetMapperDataRow(object c) => ((No1FieldMapper)c).GetDataRow();
        internal static void SetIsChanged(object c, bool value) => ((No1FieldMapper)c).IsChanged = value;
        /// <summary>
        /// Fill takes the record ID as a string and loads that record into the mapper's field maps.
        /// </summary>
        internal static void FillMapper(object c, object e) => ((No1FieldMapper)c).Fill((string)e);
        /// <summary>
        /// Reads a field map's value as an int; ReLoad compares it with 30 to choose column mode.
        /// </summary>
        internal static int ToIntValue(object c) => ((No1FieldMap)c).ToInt();
        internal static void SetMapperValue(object c, object e, object g) => ((No1FieldMapper)c).SetValue((string)e,g);
        internal static bool GetCanClose(object c) => ((ElleTix.Sys.No1Manager)c).CanClose;
        internal static void SetCancel(object c, bool e) => ((System.ComponentModel.CancelEventArgs)c).Cancel = e;
        internal static object GetMappedFieldValue(object c) => ((No1FieldMap)c).Value;
        internal static DialogResult ShowDialogResult(object c) => ((Form)c).ShowDialog();
        /// <summary>
        /// Value is whatever the style dialog holds when it closes with OK;
        /// EditTemplateButton_Click stores it in STYLE.
        /// </summary>
        internal static object GetBinaryValue(object c) => ((StyleTemplateForm)c).Value;
        internal static void DisposeObject(object c) => ((System.IDisposable)c).Dispose();
        internal static void BeginInitialize(object c) => ((System.ComponentModel.ISupportInitialize)c).BeginInit();
        internal static void SuspendControlLayout(object c) => ((Control)c).SuspendLayout();
        internal static void SuspendFormLayout(object c) => ((Control)c).SuspendLayout();
        internal static void SetLocation(object c, System.Drawing.Point e) => ((Control)c).Location = e;
        internal static void SetControlName(object c, object e) => ((Control)c).Name = (string)e;
        internal static void SetSize(object c, System.Drawing.Size e) => ((Control)c).Size = e;
        internal static void SetTabIndex(object c, int e) => ((Control)c).TabIndex = e;
        internal static void SetAutoSize(object c, bool e) => ((Control)c).AutoSize = e;
        internal static System.Drawing.Color GetTransparentColor()
        {
            return System.Drawing.Color.Transparent;
        }
        
        internal static void SetBackColor(object c, System.Drawing.Color e) => ((Control)c).BackColor = e;
        internal static void SetText(object c, object e) => ((Control)c).Text = (string)e;
        internal static void SetMultiline(object c, bool e) => ((TextBoxBase)c).Multiline = e;
        internal static void SetUseVisualStyleBackColor(object c, bool e) => ((ButtonBase)c).UseVisualStyleBackColor = e;
        internal static System.Drawing.Color GetWhiteColor()
        {
            return System.Drawing.Color.White;
        }
        
        internal static void SetLookupStyle(object c, ElleTix.Sys.LookupStyle value) => ((No1LookupEdit)c).LookupStyle = value;
        internal static void SetTabStop(object c, bool e) => ((Control)c).TabStop = e;
        internal static void SetEditValue(object c, object e) => ((No1NumericUpDown)c).EditValue = e;
        internal static void SetMaximum(object c, decimal e) => ((NumericUpDown)c).Maximum = e;
        /// <summary>
        /// Copies the static data referenced by the field handle into the given array, as
        /// RuntimeHelpers.InitializeArray does for array initializers.
        /// </summary>
        internal static void InitializeArrayData(object c, System.RuntimeFieldHandle e)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)c, e);
        }
        
        internal static void SetMinimum(object c, decimal e) => ((NumericUpDown)c).Minimum = e;
        internal static void SetThousandsSeparator(object c, bool e) => ((NumericUpDown)c).ThousandsSeparator = e;
        internal static void SetMapperId(object c, object e) => ((No1FieldMapper)c).ID = (string)e;
        internal static void SetDataField(object c, object e) => ((No1FieldMap)c).DataField = e;
        /// <summary>
        /// The edit control must implement INo1Control, the control interface the field map works
        /// with.
        /// </summary>
        internal static void SetEditControl(object c, object e) => ((No1FieldMap)c).EditControl = (INo1Control)e;
        /// <summary>
        /// Only a Label is accepted as the caption shown beside the field.
        /// </summary>
        internal static void SetLabelControl(object c, object e) => ((No1FieldMap)c).LabelControl = (Label)e;
        internal static void SetAllowEmpty(object c, bool value) => ((No1FieldMap)c).AllowEmpty = value;
        internal static void SetRefTable(object c, object e) => ((No1FieldMap)c).RefTable = e;
        internal static void SetMapperTable(object c, object e) => ((No1FieldMapper)c).Table = e;
        internal static object GetControls(object c) => ((Control)c).Controls;
        internal static void AddControl(object c, object e) => ((Control.ControlCollection)c).Add((Control)e);
        internal static void SetDock(object c, DockStyle e) => ((Control)c).Dock = e;
        internal static void SetAnchor(object c, AnchorStyles e) => ((Control)c).Anchor = e;
        internal static void AddClickHandler(object c, object e) => ((Control)c).Click += (EventHandler)e;
        internal static void SetButtonDialogResult(object c, DialogResult e) => ((Button)c).DialogResult = e;
        internal static void SetFont(object c, object e) => ((Control)c).Font = (Font)e;
        internal static void SetCancelButton(object c, object e) => ((ElleTix.Sys.No1Manager)c).CancelButton = (Button)e;
        internal static void SetCancelStripButton(object c, object e) => ((ElleTix.Sys.No1Manager)c).CancelStripButton = (ToolStripButton)e;
        internal static void SetSaveButton(object c, object e) => ((ElleTix.Sys.No1Manager)c).SaveButton = (Button)e;
        internal static void SetSaveStripButton(object c, object e) => ((ElleTix.Sys.No1Manager)c).SaveStripButton = (ToolStripButton)e;
        /// <summary>
        /// Links the update list to the mapper whose record it works on.
        /// </summary>
        internal static void SetFieldMapper(object c, object e) => ((ElleTix.Sys.No1UpdateList)c).FieldMapper = (No1FieldMapper)e;
        /// <summary>
        /// AcceptButton lets Enter trigger the given button; SetFormCancelButton does the same for
        /// Escape.
        /// </summary>
        internal static void SetAcceptButton(object c, object e) => ((Form)c).AcceptButton = (IButtonControl)e;
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF e) => ((ContainerControl)c).AutoScaleDimensions = e;
        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode e) => ((ContainerControl)c).AutoScaleMode = e;
        internal static void SetFormCancelButton(object c, object e) => ((Form)c).CancelButton = (IButtonControl)e;
        internal static void SetClientSize(object c, System.Drawing.Size e) => ((Form)c).ClientSize = e;
        internal static object GetChildControls(object c) => ((Control)c).Controls;
        internal static void SetFormBorderStyle(object c, FormBorderStyle e) => ((Form)c).FormBorderStyle = e;
        internal static void SetMaximizeBox(object c, bool e) => ((Form)c).MaximizeBox = e;
        internal static void SetMinimizeBox(object c, bool e) => ((Form)c).MinimizeBox = e;
        internal static void SetFormName(object c, object e) => ((Control)c).Name = (string)e;
        internal static void SetShowIcon(object c, bool e) => ((Form)c).ShowIcon = e;
        internal static void SetShowInTaskbar(object c, bool e) => ((Form)c).ShowInTaskbar = e;
        internal static void SetStartPosition(object c, System.Windows.Forms.FormStartPosition e) => ((Form)c).StartPosition = e;
        /// <summary>
        /// Adds a FormClosing handler such as TemplateEditForm_FormClosing, which can veto the
        /// close.
        /// </summary>
        internal static void AddFormClosingHandler(object c, object e) => ((Form)c).FormClosing += (FormClosingEventHandler)e;
        internal static void EndInitialize(object c) => ((System.ComponentModel.ISupportInitialize)c).EndInit();
        /// <summary>
        /// ResumeLayout(true) applies pending layout immediately, false defers it, so a suspended
        /// control must be resumed before its layout updates.
        /// </summary>
        internal static void ResumeControlLayout(object c, bool e) => ((Control)c).ResumeLayout(e);
        internal static void PerformControlLayout(object c) => ((Control)c).PerformLayout();
        internal static void ResumeFormLayout(object c, bool e) => ((Control)c).ResumeLayout(e);
    }
}
