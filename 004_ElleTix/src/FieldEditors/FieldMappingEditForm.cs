/*
 * Backs a modal dialog for adding or editing one field-mapping record: its name, generated code,
 * control type, value type, default value, size, sort order, group and reference table. The
 * No1FieldMapper in fieldMapper loads a record through ReLoad, and its ID decides the mode: an
 * empty ID means a new record, a non-empty one an existing record. SetValue assigns the group and,
 * for new records only, the next sort order. The change handlers keep the control type, value type
 * and visible default-value editor consistent. Save goes through the No1Manager, refreshes
 * BaseSystemConfig, and closes the dialog with OK. The static helpers each cast an object argument
 * to a concrete type and perform one set, call or subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElleTix.Sys;
using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;
using System.Drawing;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms.DataVisualization.Charting;
using SourceGrid;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace FieldEditors
{
    class FieldMappingEditForm : ElleTix.Sys.No1Form, ElleTix.Sys.IAddEditForm
    {
        /// <summary>
        /// Every control and component field is typed as object and cast to its concrete type at
        /// each use, so a field holding the wrong type fails with InvalidCastException only when
        /// that line runs.
        /// </summary>
        object textValueTextBox;
        object intValueNumeric;
        object itemsTextBox;
        object itemsLabel;
        object sizeNumericUpDown;
        object designerItem1;
        object designerItem2;
        object sortOrderNumericUpDown;
        object designerItem3;
        object designerItem4;
        object designerItem5;
        object designerItem6;
        object designerItem7;
        object designerItem8;
        object components;
        object designerItem9;
        object designerItem10;
        object designerItem11;
        object designerItem12;
        /// <summary>
        /// Holds the No1FieldMapper whose ID marks the mode: empty for a new record, set for an
        /// existing one. ReLoad, SetValue and NameTextBox_TextChanged all branch on it.
        /// </summary>
        object fieldMapper;
        /// <summary>
        /// Holds the No1Manager that performs the save in SaveButton_Click and decides in
        /// FormClosing whether the form may close.
        /// </summary>
        object manager;
        object designerItem13;
        object designerItem14;
        object nameTextBox;
        object designerItem15;
        object controlTypeComboBox;
        object designerItem16;
        object valueTypeComboBox;
        object designerItem17;
        object dateValuePicker;
        object designerItem18;
        object decimalValueNumeric;
        object designerItem19;
        object designerItem20;
        object codeTextBox;
        object designerItem21;
        object designerItem22;
        object designerItem23;
        object refTableControl;
        object designerItem24;
        object groupLookupEdit;
        object designerItem25;

        /// <summary>
        /// Only a successful Update refreshes the shared config and sets DialogResult. On failure
        /// the method returns early and the modal dialog stays open with the user's input intact.
        /// </summary>
        private void SaveButton_Click(object c, EventArgs e)
        {
            if(!((ElleTix.Sys.No1Manager)manager).Update())
               return;

            // The refresh runs before DialogResult is set, so code that reads BaseSystemConfig
            // after ShowDialog returns OK already sees the saved row.
            DbMapping.BaseSystemConfig.Refresh();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        public string GetID()
        {
            // The cast to string throws InvalidCastException if ID holds a non-string. A null ID
            // is passed through as null.
            return (string)((ElleTix.Sys.No1FieldMapper)fieldMapper).ID;
        }

        /// <summary>
        /// Loads the record with key c. An empty key is the new-record case, which gets defaults:
        /// size 1, value-type EditValue 1 and the text control type. A null key throws at c.Length
        /// after Fill has run.
        /// </summary>
        public void ReLoad(string c)
        {
            ((ElleTix.Sys.No1FieldMapper)fieldMapper).Fill(c);
            if(c.Length == 0)
            {
              ((NumericUpDown)sizeNumericUpDown).Value = 1;
              ((ElleTix.Sys.No1ComboBox)valueTypeComboBox).EditValue = 1;
              // Uses the static helper so the control's Text is set directly. Any TextChanged
              // subscriber on controlTypeComboBox then sees the new type.
              SetControlText(controlTypeComboBox, FieldTypes.FieldTypeNames.TextType);
            }
        }

        /// <summary>
        /// The group is assigned in both modes, but the sort order is only computed when the ID is
        /// empty. This keeps an existing record's position when it is edited.
        /// </summary>
        public void SetValue(string c, object e)
        {
           ((ElleTix.Sys.No1LookupEdit)groupLookupEdit).EditValue = e;
           // For a new record, the sort order becomes the group's current maximum plus one. For
           // example, if the highest SORTORDER in the group is 7, the field gets 8. Single quotes
           // in the group id are doubled so the value stays inside the SQL string literal.
           if(((ElleTix.Sys.No1FieldMapper)fieldMapper).ID.Length > 0) return;
           ((NumericUpDown)sortOrderNumericUpDown).Value = GetFirstFieldInt3(ElleTix.Sys.Config.DbAccess, "SELECT MAX(SORTORDER) FROM SCONFIG WHERE SCONFIGGROUPID = '" + Convert.ToString(e).Replace("'", "''") + "'") + 1;
        }

        private void FieldMappingEditForm_FormClosing(object c, FormClosingEventArgs e)
        {
            // Closing is vetoed whenever the manager's CanClose is false. This applies to every
            // close path, including the Cancel button, the window close box and Escape.
            e.Cancel = !((ElleTix.Sys.No1Manager)manager).CanClose;
        }

        /// <summary>
        /// Switches the items editor on the control type's text, using exact, case-sensitive
        /// matches.
        /// </summary>
        private void ControlTypeComboBox_TextChanged(object c, EventArgs e)
        {
         string text = ((Control)this.controlTypeComboBox).Text;
         ((Control)refTableControl).Enabled = text.Equals("Lookup") || text.Equals("GridLookup");
         // For "Lookup", the items box is relabelled and holds a where clause.
         if(text.Equals("Lookup"))
         {
         ((Control)itemsLabel).Text = "Where:";
         ((Control)itemsTextBox).Enabled = true;return;
         }
         // For "ComboBox" and "RadioButton", the items box holds the list of values. Every other
         // type, including "GridLookup", falls through and disables the items box. In that case
         // the label keeps whatever text it last had.
         if(text.Equals("ComboBox") || text.Equals("RadioButton"))
         {
         ((Control)itemsLabel).Text = "Giá trị";
         ((Control)itemsTextBox).Enabled = true;return;
         }
         ((Control)itemsTextBox).Enabled = false;
        }

        /// <summary>
        /// Shows at most one default-value editor: index 1 shows text, 2 date, 3 integer and 4
        /// decimal. Index 0, 5 or 6 hides all four.
        /// </summary>
        private void ValueTypeComboBox_SelectedIndexChanged(object c, EventArgs e)
        {
         ((Control)dateValuePicker).Visible = ((ElleTix.Sys.No1ComboBox)valueTypeComboBox).SelectedIndex == 2;
         ((Control)textValueTextBox).Visible = ((ElleTix.Sys.No1ComboBox)valueTypeComboBox).SelectedIndex == 1;
         ((Control)intValueNumeric).Visible = ((ElleTix.Sys.No1ComboBox)valueTypeComboBox).SelectedIndex == 3;
         ((Control)decimalValueNumeric).Visible = ((ElleTix.Sys.No1ComboBox)valueTypeComboBox).SelectedIndex == 4;
        }

        /// <summary>
        /// Derives the value type from the chosen control type. The index values are the same ones
        /// ValueTypeComboBox_SelectedIndexChanged uses to pick the visible editor.
        /// </summary>
        private void ControlTypeComboBox_EditValueChanged(object c, object e)
        {
            string value = ((Control)controlTypeComboBox).Text;
            // Guards against a null Text, since a switch on null would match no case anyway.
            // Unlisted types such as "GridLookup" also leave the value type unchanged.
            if(value == null) return;
            switch(value)
            {
               case "Date":
               case "DateTime":
               case "Time":
                  ((ElleTix.Sys.No1ComboBox)valueTypeComboBox).SelectedIndex = 2;
                  break;
               // Checkbox, combo box, radio button and color values are all stored as integers,
               // index 3. So choosing "ColorPicker" selects the integer editor.
               case "Number Integer":
               case "CheckBox":
               case "ComboBox":
               case "RadioButton":
               case "ColorPicker":
                  ((ElleTix.Sys.No1ComboBox)valueTypeComboBox).SelectedIndex = 3;
                  break;
               case "Number Decimal":
                  ((ElleTix.Sys.No1ComboBox)valueTypeComboBox).SelectedIndex = 4;
                  break;
               case "Text":
               case "Text Multi Line":
               case "Lookup":
                  ((ElleTix.Sys.No1ComboBox)valueTypeComboBox).SelectedIndex = 1;
                  break;
               case "Image":
                  ((ElleTix.Sys.No1ComboBox)valueTypeComboBox).SelectedIndex = 5;
                  break;
               case "LongText":
                  ((ElleTix.Sys.No1ComboBox)valueTypeComboBox).SelectedIndex = 6;
                  break;
            }
        }

        /// <summary>
        /// Generates the code from the name only for new records. Once an ID exists, edits to the
        /// name no longer overwrite the stored code.
        /// </summary>
        private void NameTextBox_TextChanged(object c, EventArgs e)
        {
            if(((ElleTix.Sys.No1FieldMapper)fieldMapper).ID.Length != 0)
               return;
            string value = "";
            // Splits on spaces and drops empty entries, so runs of spaces or leading and trailing
            // spaces produce no empty words.
            string[] words = ((Control)this.nameTextBox).Text.Split(new char[]{' '}, StringSplitOptions.RemoveEmptyEntries);
            foreach(string word in words)
            {
              // Each word passes through LoaiBoDauTiengViet and then UpperFirstChar. The results
              // are appended with no separator, so "Unit Price" becomes the two words "Unit" and
              // "Price" joined into one identifier.
              value = value + ElleTix.Sys.UiUtils.UpperFirstChar(ElleTix.Sys.DbUtils.LoaiBoDauTiengViet(word));
            }
            // Hyphens and parentheses are removed only after joining. In a word like "(net)",
            // UpperFirstChar has already seen '(' as its first character before the parentheses
            // are stripped.
            value = value.Replace("-", "").Replace("(", "").Replace(")", "");
            ((Control)codeTextBox).Text = value;
        }

        /// <summary>
        /// Disposes the components container only when disposing is requested and one exists, then
        /// always defers to the base form.
        /// </summary>
        protected override void Dispose(bool c)
        {
            if (c && !(this.components == null))
                ((IDisposable)this.components).Dispose();

            base.Dispose(c);
        }

        /// <summary>
        /// Each helper below performs a single cast and operation, so passing an argument of
        /// another type throws InvalidCastException. The helpers hold no state of their own.
        /// </summary>
        internal static void SetDecimalPlaces(object value, int c) { 
            ((NumericUpDown)value).DecimalPlaces = c;
        }
        internal static bool RunManagerUpdate(object value)
        {
            return ((ElleTix.Sys.No1Manager)value).Update();
        }
        internal static void RefreshBaseSystemConfig()
        {
            DbMapping.BaseSystemConfig.Refresh();
        }
        internal static void SetDialogResult(object value, DialogResult c) { 
            ((System.Windows.Forms.Form)value).DialogResult = c;
        }
        internal static object GetFieldMapperId(object value)
        {
            return ((ElleTix.Sys.No1FieldMapper)value).ID;
        }
        internal static void FillFieldMapper(object value, object c) {
            ((ElleTix.Sys.No1FieldMapper)value).Fill((string)c);
        }
        /// <summary>
        /// Throws NullReferenceException on a null string.
        /// </summary>
        internal static int GetStringLength(object value)
        {
            return ((string)value).Length;
        }
        internal static void SetNumericValue(object value, decimal c) { 
            ((NumericUpDown)value).Value = c;
        }
        internal static void SetComboEditValue(object value, object c) {
            ((ElleTix.Sys.No1ComboBox)value).EditValue = c;
        }
        /// <summary>
        /// Casts c to string, so a non-string argument throws, while null clears the text.
        /// </summary>
        internal static void SetControlText(object value, object c) {
            ((Control)value).Text = (string)c;
        }
        internal static void SetLookupEditValue(object value, object c) {
            ((ElleTix.Sys.No1LookupEdit)value).EditValue = c;
        }
        /// <summary>
        /// Uses the object overload of string.Concat, so null arguments contribute an empty string.
        /// </summary>
        internal static object ConcatThreeStrings(object value, object c, object text)
        {
            return string.Concat(value, c, text);
        }
        /// <summary>
        /// Casts value to ElleTix.Db.Database and returns the first field of the query's result as
        /// an int. SetValue uses this to find the group's highest sort order.
        /// </summary>
        internal static int GetFirstFieldInt3(object value, object c)
        {
            return ((ElleTix.Db.Database)value).GetFirstFieldInt((string)c);
        }
        internal static decimal IntToDecimal(int value)
        {
            return (decimal)value;
        }
        internal static bool GetManagerCanClose(object value)
        {
            return ((ElleTix.Sys.No1Manager)value).CanClose;
        }
        internal static void SetCancelFlag(object value, bool c) {
            ((System.ComponentModel.CancelEventArgs)value).Cancel = c;
        }
        internal static object GetControlText(object value)
        {
            return ((Control)value).Text;
        }
        /// <summary>
        /// Uses the string equality operator: the comparison is ordinal and case-sensitive, and two
        /// nulls compare equal.
        /// </summary>
        internal static bool IsTextEqual(object value, object c)
        {
            return (string)value == (string)c;
        }
        internal static void SetControlEnabled(object value, bool c) {
            ((System.Windows.Forms.Control)value).Enabled = c;
        }
        internal static int GetSelectedIndex(object value)
        {
            return ((System.Windows.Forms.ListControl)value).SelectedIndex;
        }
        internal static void SetControlVisible(object value, bool c) {
            ((System.Windows.Forms.Control)value).Visible = c;
        }
        internal static void SetSelectedIndex(object value, int c) {
            ((System.Windows.Forms.ListControl)value).SelectedIndex = c;
        }
        /// <summary>
        /// The separators must arrive as a char[], otherwise the cast fails.
        /// </summary>
        internal static object SplitText(object value, object c, StringSplitOptions text)
        {
            return ((string)value).Split((char[])c, text);
        }
        internal static object RemoveDiacritics(object value)
        {
            return ElleTix.Sys.DbUtils.LoaiBoDauTiengViet((string)value);
        }
        internal static object CapitalizeFirstChar(object value)
        {
            return ElleTix.Sys.UiUtils.UpperFirstChar((string)value);
        }
        internal static object AppendText(object value, object c)
        {
            return string.Concat((string)value, (string)c);
        }
        internal static object ReplaceText(object value, object c, object text)
        {
            return ((string)value).Replace((string)c, (string)text);
        }
        internal static void DisposeObject(object value) {
            ((IDisposable)value).Dispose();
        }
        internal static void BeginInitialize(object value) {
            ((System.ComponentModel.ISupportInitialize)value).BeginInit();
        }
        internal static void SuspendControlLayout(object value) {
            ((Control)value).SuspendLayout();
        }
        internal static void SuspendFormLayout(object value) {
            ((Control)value).SuspendLayout();
        }
        internal static void SetControlLocation(object value, Point c) {
            ((Control)value).Location = c;
        }
        internal static void SetControlName(object value, object c) {
            ((Control)value).Name = (string)c;
        }
        internal static void SetControlSize(object value, Size c) {
            ((Control)value).Size = c;
        }
        internal static void SetTabIndex(object value, int c) {
            ((Control)value).TabIndex = c;
        }
        internal static void AddTextChangedHandler(object value, object c) {
            ((Control)value).TextChanged += (System.EventHandler)c;
        }
        internal static void SetAutoSize(object value, bool c) {
            ((Control)value).AutoSize = c;
        }
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }
        internal static void SetBackColor(object value, Color c) {
            ((Control)value).BackColor = c;
        }
        internal static void SetDropDownStyle(object value, ComboBoxStyle c) {
            ((ComboBox)value).DropDownStyle = c;
        }
        internal static object GetComboItems(object value)
        {
            return ((ComboBox)value).Items;
        }
        /// <summary>
        /// Adds every element of c in order. c must be an object[], and the target must be a
        /// ComboBox item collection, such as the result of GetComboItems.
        /// </summary>
        internal static void AddComboItems(object value, object c) {
            ((System.Windows.Forms.ComboBox.ObjectCollection)value).AddRange((object[])c);
        }
        /// <summary>
        /// Sets LockEvent on a No1ComboBox.
        /// </summary>
        internal static void SetLockEvent(object value, bool c) {
            ((ElleTix.Sys.No1ComboBox)value).LockEvent = (bool)c;
        }
        internal static void AddEditValueChangedHandler(object value, object c) {
            ((ElleTix.Sys.No1ComboBox)value).OnEditValueChanged += (ElleTix.Sys.No1ControlChangedHandler)c;
        }
        internal static void AddSelectedIndexChangedHandler(object value, object c) {
            ((ComboBox)value).SelectedIndexChanged += (System.EventHandler)c;
        }
        internal static void SetDateTime(object value, DateTime c) {
            ((ElleTix.Sys.No1DatePicker)value).DateTime = c;
        }
        internal static void SetDatePickerEditValue(object value, object c) {
            ((ElleTix.Sys.No1DatePicker)value).EditValue = c;
        }
        internal static void SetNumericEditValue(object value, object c) {
            ((ElleTix.Sys.No1NumericUpDown)value).EditValue = c;
        }
        internal static void SetMaximum(object value, decimal c) {
            ((NumericUpDown)value).Maximum = c;
        }
        /// <summary>
        /// Copies the static data identified by the field handle into the given array. The array's
        /// element type and length must match that data.
        /// </summary>
        internal static void InitializeArrayData(object value, RuntimeFieldHandle c)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((Array)value, c);
        }
        internal static void SetMinimum(object value, decimal c) {
            ((NumericUpDown)value).Minimum = c;
        }
        internal static void SetThousandsSeparator(object value, bool c) {
            ((NumericUpDown)value).ThousandsSeparator = c;
        }
        internal static void SetMultiline(object value, bool c) {
            ((TextBoxBase)value).Multiline = c;
        }
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }
        internal static void SetUseVisualStyleBackColor(object value, bool c) {
            ((ButtonBase)value).UseVisualStyleBackColor = c;
        }
        internal static void SetFieldMapperId(object value, object c) {
            ((ElleTix.Sys.No1FieldMapper)value).ID = (string)c;
        }
        /// <summary>
        /// The FieldMap setters below attach one control to a No1FieldMap: its data field, edit
        /// control, label, duplicate and empty rules, and reference table.
        /// </summary>
        internal static void SetAllowEmpty(object value, bool c) {
            ((ElleTix.Sys.No1FieldMap)value).AllowEmpty = (bool)c;
        }
        internal static void SetDataField(object value, object c) {
            ((ElleTix.Sys.No1FieldMap)value).DataField = c;
        }
        internal static void SetEditControl(object value, object c) {
            ((ElleTix.Sys.No1FieldMap)value).EditControl = (ElleTix.Sys.INo1Control)c;
        }
        internal static void SetLabelControl(object value, object c) {
            ((ElleTix.Sys.No1FieldMap)value).LabelControl = (Label)c;
        }
        internal static void SetAllowDuplicate(object value, bool c) {
            ((ElleTix.Sys.No1FieldMap)value).AllowDuplicate = (bool)c;
        }
        internal static void SetRefTable(object value, object c) {
            ((ElleTix.Sys.No1FieldMap)value).RefTable = c;
        }
        internal static void SetTable(object value, object c) {
            ((ElleTix.Sys.No1FieldMapper)value).Table = c;
        }
        internal static void SetAnchor(object value, AnchorStyles c) {
            ((Control)value).Anchor = c;
        }
        internal static void AddClickHandler(object value, object c) {
            ((Control)value).Click += (System.EventHandler)c;
        }
        internal static void SetButtonDialogResult(object value, DialogResult c) {
            ((Button)value).DialogResult = c;
        }
        internal static object GetControls(object value)
        {
            return ((Control)value).Controls;
        }
        internal static void AddControl(object value, object c) {
            ((Control.ControlCollection)value).Add((Control)c);
        }
        internal static void SetDock(object value, DockStyle c) {
            ((Control)value).Dock = c;
        }
        internal static void SetFont(object value, object c) {
            ((Control)value).Font = (Font)c;
        }
        internal static void SetCancelButton(object value, object c) {
            ((ElleTix.Sys.No1Manager)value).CancelButton = (Button)c;
        }
        internal static void SetCancelStripButton(object value, object c) {
            ((ElleTix.Sys.No1Manager)value).CancelStripButton = (ToolStripButton)c;
        }
        internal static void SetSaveButton(object value, object c) {
            ((ElleTix.Sys.No1Manager)value).SaveButton = (Button)c;
        }
        internal static void SetSaveStripButton(object value, object c) {
            ((ElleTix.Sys.No1Manager)value).SaveStripButton = (ToolStripButton)c;
        }
        /// <summary>
        /// Links a No1UpdateList to the No1FieldMapper passed as c.
        /// </summary>
        internal static void SetFieldMapper(object value, object c) {
            ((ElleTix.Sys.No1UpdateList)value).FieldMapper = (ElleTix.Sys.No1FieldMapper)c;
        }
        internal static void SetAcceptButton(object value, object c) {
            ((Form)value).AcceptButton = (IButtonControl)c;
        }
        /// <summary>
        /// Scaling dimensions and mode are set on the form as a ContainerControl.
        /// </summary>
        internal static void SetAutoScaleDimensions(object value, System.Drawing.SizeF c) {
            ((ContainerControl)value).AutoScaleDimensions = c;
        }
        internal static void SetAutoScaleMode(object value, AutoScaleMode c) {
            ((ContainerControl)value).AutoScaleMode = c;
        }
        internal static void SetFormCancelButton(object value, object c) {
            ((Form)value).CancelButton = (IButtonControl)c;
        }
        internal static void SetClientSize(object value, Size c) {
            ((Form)value).ClientSize = c;
        }
        internal static object GetFormControls(object value)
        {
            return ((Control)value).Controls;
        }
        internal static void SetFormBorderStyle(object value, FormBorderStyle c) {
            ((Form)value).FormBorderStyle = c;
        }
        internal static void SetMaximizeBox(object value, bool c) {
            ((Form)value).MaximizeBox = c;
        }
        internal static void SetMinimizeBox(object value, bool c) {
            ((Form)value).MinimizeBox = c;
        }
        internal static void SetFormControlName(object value, object c) {
            ((Control)value).Name = (string)c;
        }
        internal static void SetShowIcon(object value, bool c) {
            ((Form)value).ShowIcon = c;
        }
        internal static void SetShowInTaskbar(object value, bool c) {
            ((Form)value).ShowInTaskbar = c;
        }
        internal static void SetStartPosition(object value, FormStartPosition c) {
            ((Form)value).StartPosition = c;
        }
        internal static void AddFormClosingHandler(object value, object c) {
            ((Form)value).FormClosing += (FormClosingEventHandler)c;
        }
        /// <summary>
        /// Pairs with BeginInitialize: the component finishes initialization only when EndInit is
        /// called.
        /// </summary>
        internal static void EndInitialize(object value) {
            ((System.ComponentModel.ISupportInitialize)value).EndInit();
        }
        /// <summary>
        /// ResumeLayout(false) re-enables layout without running the pending pass.
        /// PerformControlLayout then forces one layout, which completes the SuspendControlLayout
        /// and SuspendFormLayout pairs.
        /// </summary>
        internal static void ResumeControlLayout(object value, bool c) {
            ((Control)value).ResumeLayout((bool)c);
        }
        internal static void PerformControlLayout(object value) {
            ((Control)value).PerformLayout();
        }
        internal static void ResumeContainerLayout(object value, bool c) {
            ((Control)value).ResumeLayout((bool)c);
        }
    }
}
