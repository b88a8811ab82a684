/*
 * Gives the configuration screen a set of small static helpers and one nested editor class. Each
 * helper takes its targets as object, casts them to a concrete control, row or event-args type,
 * then reads or sets one property, adds a handler or forwards the call. ConfigEntry2 ties a label,
 * a text box and a button to either a form row or a table-description row. Clicking the button
 * opens a SoHoaDon dialog and takes a changed value from it. CheckFormReady later writes that
 * value back as the row's note template.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ElleTix.Utils;
using DbMapping;
using ElleTix.Db;

namespace ElleTix.Sys
{
    public partial class SystemConfiguration : No1Form
    {
        /// <summary>
        /// Because every argument is typed object and cast inside, passing the wrong type fails
        /// only at run time, with InvalidCastException, not at compile time.
        /// </summary>
        internal static void SetDatePickerShowTime(object picker, bool value) => ((No1DatePicker)picker).ShowTime = value;
        internal static void SetDatePickerShowTimeOnly(object picker, bool value) => ((No1DatePicker)picker).ShowTimeOnly = value;
        /// <summary>
        /// The values argument must be an object[]. AddRange appends after any items the combo box
        /// already holds.
        /// </summary>
        internal static void AddComboItems(object items, object values) => ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        internal static Color TransparentColor()
        {
            return Color.Transparent;
        }
        internal static decimal IntToDecimal(int value)
        {
            // The conversion is exact because every int fits in a decimal, so 7 becomes 7m.
            return (decimal)value;
        }
        internal static void SetControlHeight(object control, int height) => ((Control)control).Height = height;
        internal static void SetGridLookupShowManagementMenuItem(object lookup, bool value) => ((No1GridLookup)lookup).ShowManagementMenuItem = value;
        internal static void AddGridLookupCustomLoadData(object lookup, object handler) => ((No1GridLookup)lookup).CustomLoadData += (CustomLoadDataHandler)handler;
        internal static object GetTableDescName(object row) => ((STABLEDESCRow)row).NAME;
        internal static void LoadGridLookupData(object lookup, object sql) => ((No1GridLookup)lookup).LoadData((string)sql);
        internal static void SetLookupEditShowManagementMenuItem(object lookup, bool value) => ((No1LookupEdit)lookup).ShowManagementMenuItem = value;
        internal static void AddLookupEditCustomLoadData(object lookup, object handler) => ((No1LookupEdit)lookup).CustomLoadData += (CustomLoadDataHandler)handler;
        internal static void AddLookupEditAfterCreateEditForm(object lookup, object handler) => ((No1LookupEdit)lookup).AfterCreateEditForm += (No1LookupEdit.OnEditFormCreatedHandler)handler;
        internal static void LoadLookupEditData(object lookup, object sql) => ((No1LookupEdit)lookup).LoadData((string)sql);
        internal static void SetTextBoxMultiline(object textBox, bool value) => ((TextBoxBase)textBox).Multiline = value;
        internal static void SetTextBoxScrollBars(object textBox, ScrollBars value) => ((System.Windows.Forms.TextBox)textBox).ScrollBars = value;
        internal static bool DecimalEquals(decimal left, decimal right)
        {
            // Decimal equality compares numeric value and ignores scale, so 1.0m and 1.00m count
            // as equal.
            return left == right;
        }
        /// <summary>
        /// string.Contains is ordinal and case-sensitive. A null text throws
        /// NullReferenceException, and a null part throws ArgumentNullException.
        /// </summary>
        internal static bool StringContains(object text, object part) => ((string)text).Contains((string)part);
        internal static void SetControlEditValue(object control, object value) => ((INo1Control)control).EditValue = value;
        internal static void AddControlEditValueChanged(object control, object handler) => ((INo1Control)control).OnEditValueChanged += (No1ControlChangedHandler)handler;
        internal static void ForwardToMiraRix(object first, object second)
        {
            MiraRix.DelegateToSystem(first, second);
        }
        internal static int GetConfigItemCount(object items) => ((List<ConfigEntry>)items).Count;
        internal static bool GetCancel(object args) => ((System.ComponentModel.CancelEventArgs)args).Cancel;
        internal static object GetControlEditValue(object control) => ((INo1Control)control).EditValue;
        internal static void SetConfigTextValue(object row, object value) => ((SCONFIGRow)row).TEXTVALUE = (string)value;
        internal static void SetConfigDateTimeValue(object row, DateTime value) => ((SCONFIGRow)row).DATETIMEVALUE = value;
        internal static void SetConfigIntValue(object row, int value) => ((SCONFIGRow)row).INTVALUE = value;
        internal static void SetConfigDecimalValue(object row, decimal value) => ((SCONFIGRow)row).DECIMALVALUE = value;
        internal static void SetConfigBlobValue(object row, object value) => ((SCONFIGRow)row).BLOBVALUE = (byte[])value;
        /// <summary>
        /// DoSave gets the caller's CancelEventArgs object itself, so after this call GetCancel can
        /// read whatever Cancel value the page set.
        /// </summary>
        internal static void SaveConfigPage(object page, object args) => ((ISystemConfigPage)page).DoSave((System.ComponentModel.CancelEventArgs)args);
        internal static void WriteIniString(object fileName, object section, object key, object value)
        {
            IniFile.WriteString((string)fileName, (string)section, (string)key, (string)value);
        }
        /// <summary>
        /// Only works on a ConfigEntry2. The result is false when the entry holds no accepted
        /// change, and nothing is saved in that case.
        /// </summary>
        internal static bool RunFormCheck(object entry) => ((ConfigEntry2)entry).CheckFormReady();
        internal static void InvokeGlobalAction()
        {
            Config.Initialize();
        }
        internal static void ConfigureTracking(object target, TrackingMode mode, object source, int count, object first, object second)
        {
            Config.Track(target, mode, source, count, first, second);
        }
        internal static void SetFormDialogResult(object form, DialogResult result) => ((Form)form).DialogResult = result;
        internal static object GetTreeNodeId(object tree, object node) => ((No1TreeTable)tree).GetID((System.Windows.Forms.TreeNode)node);
        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            // string.Concat treats null arguments as empty strings, so "a", null, "b", "c" gives
            // "abc".
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }
        internal static object GetFormDataSource(object form) => ((OptionSearch.OptionSearchForm)form).GetSelectedConfigRow();
        internal static Color BlueColor()
        {
            return Color.Blue;
        }
        internal static void SetControlForeColor(object control, Color color) => ((Control)control).ForeColor = color;
        internal static Color LightPinkColor()
        {
            return Color.LightPink;
        }
        internal static Color BlackColor()
        {
            return Color.Black;
        }
        internal static object GetSelectedTreeId(object tree) => ((No1TreeTable)tree).SelectedID;
        internal static object GetSelectedTreeText(object tree) => ((No1TreeTable)tree).SelectedText;
        internal static object GetSelectedTreeNode(object tree) => ((TreeView)tree).SelectedNode;
        internal static object GetTreeNodeTag(object node) => ((TreeNode)node).Tag;
        internal static void InvokeAction(object host) => ((TemplateEditor.TemplateEditForm)host).EnableCommandButtons();
        internal static void SetAddEditFormValue(object form, object name, object value) => ((IAddEditForm)form).SetValue((string)name, value);
        internal static bool GetControlEnabled(object control) => ((Control)control).Enabled;
        internal static DialogResult ShowYesNoMessage(object message)
        {
            return Msg.ShowYesNo((string)message);
        }
        internal static void SetCancel(object args, bool value) => ((System.ComponentModel.CancelEventArgs)args).Cancel = value;

        private partial class ConfigEntry2
        {
            /// <summary>
            /// The fields are public and typed object, so other code reaches the controls and codes
            /// through them and the accessor casts. isValid tracks whether the last accepted dialog
            /// changed the value.
            /// </summary>
            public System.Windows.Forms.Label titleLabel;
            public object valueTextBox;
            public bool isValid;
            public object actionButton;
            public object codeText;
            public object nameText;
            /// <summary>
            /// Holds the combined subscriber delegate. Only AddSavedHandler and RemoveSavedHandler
            /// change it.
            /// </summary>
            private object savedHandler;

            /// <summary>
            /// An empty formCode (length zero or less) makes the entry work on the table
            /// description named by tableName. Any other value makes it work on the form row for
            /// formCode. The constructor makes the same choice that CheckFormReady makes later.
            /// </summary>
            public ConfigEntry2(Label label, No1TextBox textBox, Button button, string formCode, string tableName)
            {
                isValid = false;
                titleLabel = label;
                valueTextBox = textBox;
                actionButton = button;
                codeText = formCode;
                nameText = tableName;
                if (GetTextLength(formCode) <= 0)
                {
                    SetControlText(textBox, GetTableCaption(new STABLEDESCRow(tableName)));
                }
                else
                {
                    SetControlText(textBox, GetFormCaption(new SFORMRow(formCode)));
                }
                // The click handler is wired once, here. Each later click opens a fresh dialog
                // seeded with the current text and the label caption.
                AddClickHandler(button, new System.EventHandler(HandleSaveClick));
            }

            /// <summary>
            /// Leaves everything unchanged if the dialog returns anything other than OK. Otherwise
            /// it compares the old text with the dialog value, notifies subscribers, and only then
            /// updates the text box.
            /// </summary>
            private void HandleSaveClick(object sender, System.EventArgs args)
            {
                SoHoaDon dialog = new SoHoaDon((string)GetControlText(valueTextBox), (string)GetControlText(titleLabel));
                if (!(ShowFormDialog(dialog) == DialogResult.OK))
                {
                    return;
                }
                // The flag is recomputed on every OK. For example, a first edit that changes the
                // value sets it to true, and a second OK that returns the same text resets it to
                // false.
                isValid = AreDifferent(GetControlText(valueTextBox), GetDialogValue(dialog));
                if (!isValid)
                {
                    return;
                }
                if (savedHandler != null)
                {
                    // Subscribers run before the text box is updated, so while they run the text
                    // box still shows the old value.
                    InvokeHandler(savedHandler, this, System.EventArgs.Empty);
                }
                // Skipped when the value is unchanged, because of the early return above. An OK
                // with identical text leaves the text box as it is.
                SetControlText(valueTextBox, GetDialogValue(dialog));
            }

            /// <summary>
            /// Synchronized locks on the entry instance, so adds and removes from different threads
            /// are serialized instead of losing a combined delegate.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            public void AddSavedHandler(System.EventHandler handler) => savedHandler = (System.EventHandler)CombineDelegates(savedHandler, handler);
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            public void RemoveSavedHandler(System.EventHandler handler) => savedHandler = (System.EventHandler)RemoveDelegate(savedHandler, handler);

            /// <summary>
            /// Uses the same code-length test as the constructor to choose between the form row and
            /// the table row. It stores the text box contents as they are when it is called, not as
            /// they were when the dialog closed.
            /// </summary>
            internal bool CheckFormReady()
            {
                if (!isValid)
                {
                    return false;
                }
                if (GetTextLength(codeText) <= 0)
                {
                    STABLEDESCRow tableDesc = new STABLEDESCRow((string)nameText);
                    // The table-description row is built from nameText. The text box value becomes
                    // its note template before SaveTableDescRow persists it.
                    SetTableNoteTemplate(tableDesc, GetControlText(valueTextBox));
                    SaveTableDescRow(tableDesc);
                }
                else
                {
                    SFORMRow form = new SFORMRow((string)codeText);
                    // Here the form row is keyed by codeText instead. It receives the same text
                    // box value before SaveFormRow is called.
                    SetFormNoteTemplate(form, GetControlText(valueTextBox));
                    SaveFormRow(form);
                }
                return true;
            }
        }
    }
}
