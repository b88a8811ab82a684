/*
 * Implements an add/edit dialog for configuration rows in the SCONFIG table. A No1FieldMapper
 * loads a record by ID into the bound editors, and a No1Manager saves it and decides whether the
 * form may close. Callers use ReLoad to load a record or set new-record defaults, and SetValue to
 * fix the group and, when the mapper ID is empty, pick the next sort order in that group. Event
 * handlers keep the editors consistent: the control type text selects a value type index, that
 * index shows one option editor, and the title generates a key while the record is new. The static
 * helpers at the end each cast an object argument to a concrete control or mapper type and read or
 * set one member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElleTix.Sys;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;
using ElleTix.Sys.Ts;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;


namespace ConfigItemEditor
{
    /// <summary>
    /// Form implementing IAddEditForm, whose public members here are GetID, ReLoad and SetValue.
    /// Every field is typed object, and each use casts it through a static helper to the type that
    /// helper expects, so a field holding the wrong kind of object fails with InvalidCastException
    /// only when that helper runs.
    /// </summary>
    internal class FConfigItemEdit : No1Form, IAddEditForm
    {
        /// <summary>
        /// Disposed in Dispose(true) only when not null; a value that is not IDisposable would
        /// throw InvalidCastException there.
        /// </summary>
        private object components;
        private object control1;
        private object comboBox1;
        private object label1;
        private object control2;
        /// <summary>
        /// Used as a No1FieldMapper. Its ID is compared against empty to tell a new record from an
        /// existing one, which controls both key generation and the sort order default.
        /// </summary>
        private object fieldMapper;
        /// <summary>
        /// Used as a No1Manager: Update() decides whether a save succeeded, and CanClose decides
        /// whether closing is cancelled.
        /// </summary>
        private object manager;
        private object control3;
        private object control4;
        private object titleEdit;
        private object lookupEdit1;
        private object controlTypeCombo;
        private object label2;
        private object valueTypeCombo;
        private object label3;
        private object dateOptionEdit;
        private object numericUpDown1;
        private object decimalOptionEdit;
        private object label4;
        private object label5;
        /// <summary>
        /// Receives the key that OnTitleTextChanged builds from titleEdit while the mapper ID is
        /// empty.
        /// </summary>
        private object keyEdit;
        private object label6;
        private object textEdit1;
        private object label7;
        private object lookupOptionCheck;
        private object checkBox1;
        private object configGroupLookup;
        private object label8;
        private object stringOptionEdit;
        private object integerOptionEdit;
        private object lookupSourceEdit;
        /// <summary>
        /// Its text switches to the filter caption for Lookup and back to the value caption for
        /// ComboBox and RadioButton.
        /// </summary>
        private object valueLabel;
        private object numberEdit;
        private object colorPickerEdit1;
        private object label9;
        /// <summary>
        /// Set to one more than the group's largest SORTORDER when SetValue runs while the mapper
        /// ID is empty.
        /// </summary>
        private object sortOrderEdit;
        private object control5;
        private object control6;
        private object control7;
        private object control8;
        private object groupBox1;
        private object propertyGrid1;

        /// <summary>
        /// Save handler. The base configuration is refreshed only after Update() returns true, and
        /// DialogResult OK is set last; on false nothing else happens and the form stays open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSaveClick(object c, EventArgs e)
        {
            if (UpdateManager(manager))
            {
                RefreshBaseConfig();
                // On a modally shown form, setting DialogResult to anything but None closes it,
                // which raises FormClosing and so passes through OnFormClosing's CanClose check.
                SetDialogResult(this, DialogResult.OK);
            }
        }

        /// <summary>
        /// Returns the field mapper's ID, the same value the other members compare against empty to
        /// detect a new record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetID()
        {
            return (string)GetFieldMapperId(fieldMapper);
        }

        /// <summary>
        /// Fills the mapper first, then, only when ID is empty, overwrites three editors with
        /// new-record defaults so they replace whatever Fill left there. A null ID is passed on to
        /// Fill and, if Fill returns, throws NullReferenceException at the length check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReLoad(string ID)
        {
            FillFieldMapper(fieldMapper, ID);
            if (GetStringLength(ID) == 0)
            {
                SetNumericValue(numberEdit, 1);
                SetComboEditValue(valueTypeCombo, 1);
                // The control type starts as FieldTypes.FieldTypeRegistry.TextTypeName; when that
                // text is "Text", OnControlTypeEditValueChanged maps it to value type index 1.
                SetControlText(controlTypeCombo, FieldTypes.FieldTypeRegistry.TextTypeName);
            }
        }

        /// <summary>
        /// Name is not used; Value is the group ID. The group lookup is always set, but the sort
        /// order is computed only while the mapper ID is empty, so an existing record keeps its
        /// stored order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(string Name, object Value)
        {
            SetLookupEditValue(configGroupLookup, Value);
            if (GetStringLength(GetFieldMapperId(fieldMapper)) == 0)
            {
                // Builds SELECT MAX(SORTORDER) for the group with single quotes doubled, e.g.
                // group A'B gives WHERE SCONFIGGROUPID = 'A''B'. If GetFirstFieldInt returns 7,
                // the editor gets 8; the +1 is done in int before ToDecimal. NumericUpDown.Value
                // throws ArgumentOutOfRangeException for a result outside its Minimum..Maximum.
                SetNumericValue(sortOrderEdit, ToDecimal(GetFirstFieldInt3(ElleTix.Sys.Config.Db, ConcatThreeObjects("SELECT MAX(SORTORDER) FROM SCONFIG WHERE SCONFIGGROUPID = '", Convert.ToString(Value).Replace("'", "''"), "'")) + 1));
            }
        }

        /// <summary>
        /// Cancels closing whenever the manager reports it cannot close; this also covers a close
        /// started by OnSaveClick setting DialogResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormClosing(object c, FormClosingEventArgs e)
        {
            SetCancelFlag(e, !GetCanClose(manager));
        }

        /// <summary>
        /// Keeps the lookup-related editors in step with the control type text. Comparisons are
        /// exact and case-sensitive. For example, GridLookup enables lookupOptionCheck but falls
        /// into the branch that disables lookupSourceEdit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnControlTypeTextChanged(object c, EventArgs e)
        {
            SetControlEnabled(lookupOptionCheck, AreStringsEqual(GetControlText(controlTypeCombo), "Lookup") || AreStringsEqual(GetControlText(controlTypeCombo), "GridLookup"));
            // Any type other than Lookup either restores the value caption (ComboBox, RadioButton)
            // or only disables the source editor, leaving the caption with whatever text it last
            // had.
            if (!AreStringsEqual(GetControlText(controlTypeCombo), "Lookup"))
            {
                if (AreStringsEqual(GetControlText(controlTypeCombo), "ComboBox") || AreStringsEqual(GetControlText(controlTypeCombo), "RadioButton"))
                {
                    SetControlText(valueLabel, "Giá trị");
                    SetControlEnabled(lookupSourceEdit, true);
                }
                else
                {
                    SetControlEnabled(lookupSourceEdit, false);
                }
            }
            else
            {
                SetControlText(valueLabel, "Where:");
                SetControlEnabled(lookupSourceEdit, true);
            }
        }

        /// <summary>
        /// Shows at most one option editor, chosen by value type index: 1 string, 2 date, 3
        /// integer, 4 decimal. Any other index, such as 5 or 6 for Image and LongText or -1 for no
        /// selection, hides all four.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnValueTypeChanged(object c, EventArgs e)
        {
            SetControlVisible(dateOptionEdit, GetSelectedIndex(valueTypeCombo) == 2);
            SetControlVisible(integerOptionEdit, GetSelectedIndex(valueTypeCombo) == 3);
            SetControlVisible(stringOptionEdit, GetSelectedIndex(valueTypeCombo) == 1);
            SetControlVisible(decimalOptionEdit, GetSelectedIndex(valueTypeCombo) == 4);
        }

        /// <summary>
        /// Maps the control type text to a value type index for OnValueTypeChanged to read. Null or
        /// unlisted text, GridLookup included, returns without touching the index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnControlTypeEditValueChanged(object c, object e)
        {
            string inputType = (string)GetControlText(controlTypeCombo);
            if (inputType == null)
            {
                return;
            }
            switch (inputType)
            {
                // Lookup stores a string value (index 1), while CheckBox, ComboBox, RadioButton
                // and ColorPicker share integer index 3, so all of them show integerOptionEdit.
                case "Text":
                case "Text Multi Line":
                case "Lookup":
                    SetSelectedIndex(valueTypeCombo, 1);
                    return;
                case "Date":
                case "DateTime":
                case "Time":
                    SetSelectedIndex(valueTypeCombo, 2);
                    return;
                case "Number Integer":
                case "CheckBox":
                case "ComboBox":
                case "RadioButton":
                case "ColorPicker":
                    SetSelectedIndex(valueTypeCombo, 3);
                    return;
                case "Number Decimal":
                    SetSelectedIndex(valueTypeCombo, 4);
                    return;
                case "Image":
                    SetSelectedIndex(valueTypeCombo, 5);
                    return;
                case "LongText":
                    SetSelectedIndex(valueTypeCombo, 6);
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Builds the key from the title only while the mapper ID is empty; once a record has an
        /// ID, title edits leave the key alone. A null ID throws NullReferenceException in
        /// GetStringLength.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTitleTextChanged(object c, EventArgs e)
        {
            bool flag = !(GetStringLength(GetFieldMapperId(fieldMapper)) == 0);
            if (flag)
            {
                return;
            }
            string text = "";
            // Splitting on spaces with RemoveEmptyEntries drops runs of blanks, so "  a   b "
            // yields two words and no empty word reaches the per-word helpers.
            string[] array = (string[])SplitByChars(GetControlText(titleEdit), new char[]
            {
                ' '
            }, StringSplitOptions.RemoveEmptyEntries);
            string[] array2 = array;
            int num = 0;
            while (num < array2.Length)
            {
                string text2 = array2[num];
                // Each word goes through LoaiBoDauTiengViet and then UpperFirstChar, and is
                // appended with no separator.
                text = (string)ConcatStrings(text, CapitalizeFirstChar(RemoveVietnameseAccents(text2)));
                num++;
            }
            // Hyphens and parentheses are removed only after joining. For joined words "Ma-So(Cu)"
            // the key becomes "MaSoCu"; other punctuation such as dots or commas is kept.
            text = (string)ReplaceText(ReplaceText(ReplaceText(text, "-", ""), "(", ""), ")", "");
            SetControlText(keyEdit, text);
        }

        /// <summary>
        /// Components are released only when disposing is true, and base.Dispose runs in both
        /// cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    DisposeObject(components);
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each helper from here on casts its first argument to a concrete type and touches one
        /// member. A wrong type throws InvalidCastException, and a null argument throws
        /// NullReferenceException at the member access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDecimalPlaces(object c, int e) => ((NumericUpDown)c).DecimalPlaces = e;

        /// <summary>
        /// OnSaveClick checks only this result before refreshing the base configuration and
        /// closing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UpdateManager(object c) => ((No1Manager)c).Update();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshBaseConfig()
        {
            // Calls the static DbMapping.BaseSystemConfig.Refresh; OnSaveClick reaches it only
            // after Update() returns true.
            DbMapping.BaseSystemConfig.Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object c, DialogResult e) => ((Form)c).DialogResult = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFieldMapperId(object c) => ((No1FieldMapper)c).ID;

        /// <summary>
        /// The ID is cast to string before Fill, so a non-string throws InvalidCastException, while
        /// null passes through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillFieldMapper(object c, object e) => ((No1FieldMapper)c).Fill((string)e);

        /// <summary>
        /// Throws NullReferenceException for null; callers treat a length of 0 as a new record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c) => ((string)c).Length;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumericValue(object c, decimal e) => ((NumericUpDown)c).Value = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboEditValue(object c, object e) => ((No1ComboBox)c).EditValue = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object c, object e) => ((Control)c).Text = (string)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLookupEditValue(object c, object e) => ((No1LookupEdit)c).EditValue = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeObjects(object c, object e, object g)
        {
            return string.Concat(c, e, g);
        }

        /// <summary>
        /// Runs the SQL text through ElleTix.Db.Database.GetFirstFieldInt and returns its int, to
        /// which SetValue adds 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFirstFieldInt3(object c, object e) => ((ElleTix.Db.Database)c).GetFirstFieldInt((string)e);

        /// <summary>
        /// Converting an int to decimal is exact, so every int sort order keeps its value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(int c)
        {
            return (decimal)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetCanClose(object c) => ((No1Manager)c).CanClose;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancelFlag(object c, bool e) => ((CancelEventArgs)c).Cancel = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c) => ((Control)c).Text;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object c, object e)
        {
            // String equality with == is ordinal and case-sensitive. Two nulls compare equal, and
            // null never equals a non-null string.
            return (string)c == (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object c, bool e) => ((Control)c).Enabled = e;

        /// <summary>
        /// Returns -1 when nothing is selected, which OnValueTypeChanged treats like any unmapped
        /// index and hides all option editors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndex(object c) => ((ListControl)c).SelectedIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object c, bool e) => ((Control)c).Visible = e;

        /// <summary>
        /// The setter accepts -1 to clear the selection and throws ArgumentOutOfRangeException for
        /// an index outside -1..Count-1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object c, int e) => ((ListControl)c).SelectedIndex = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitByChars(object c, object e, StringSplitOptions g) => ((string)c).Split((char[])e, g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveVietnameseAccents(object c)
        {
            // Passes the word as a string to ElleTix.Sys.DbUtils.LoaiBoDauTiengViet and returns
            // its result.
            return ElleTix.Sys.DbUtils.LoaiBoDauTiengViet((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CapitalizeFirstChar(object c)
        {
            return ElleTix.Sys.UiUtils.UpperFirstChar((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object e)
        {
            return string.Concat((string)c, (string)e);
        }

        /// <summary>
        /// Replaces every occurrence; an empty replacement deletes them, and a null or empty search
        /// string throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object e, object g) => ((string)c).Replace((string)e, (string)g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c) => ((IDisposable)c).Dispose();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitControl(object c) => ((ISupportInitialize)c).BeginInit();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c) => ((Control)c).SuspendLayout();

        /// <summary>
        /// Does the same as SuspendControlLayout; each call must be matched by a ResumeLayout for
        /// the suspended layout to resume.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendParentLayout(object c) => ((Control)c).SuspendLayout();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object c, Point e) => ((Control)c).Location = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object e) => ((Control)c).Name = (string)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object c, Size e) => ((Control)c).Size = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int e) => ((Control)c).TabIndex = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextChangedHandler(object c, object e) => ((Control)c).TextChanged += (EventHandler)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object c, bool e) => ((Control)c).AutoSize = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object c, Color e) => ((Control)c).BackColor = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownStyle(object c, ComboBoxStyle e) => ((ComboBox)c).DropDownStyle = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object c) => ((ComboBox)c).Items;

        /// <summary>
        /// The items must arrive as an object[], and AddRange appends them in array order after any
        /// existing items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object c, object e) => ((ComboBox.ObjectCollection)c).AddRange((object[])e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboLockEvent(object c, bool value) => ((No1ComboBox)c).LockEvent = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditValueChangedHandler(object c, object e) => ((No1ComboBox)c).OnEditValueChanged += (No1ControlChangedHandler)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChangedHandler(object c, object e) => ((ComboBox)c).SelectedIndexChanged += (EventHandler)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDatePickerValue(object c, DateTime value) => ((No1DatePicker)c).DateTime = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDatePickerEditValue(object c, object e) => ((No1DatePicker)c).EditValue = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumericEditValue(object c, object e) => ((No1NumericUpDown)c).EditValue = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumericMaximum(object c, decimal e) => ((NumericUpDown)c).Maximum = e;

        /// <summary>
        /// RuntimeHelpers.InitializeArray copies static data identified by the field handle into
        /// the array, whose element type and length must match that data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeArrayFromHandle(object c, RuntimeFieldHandle e)
        {
            RuntimeHelpers.InitializeArray((Array)c, e);
        }

        /// <summary>
        /// NumericUpDown adjusts Maximum and Value when a new Minimum exceeds them, so the order in
        /// which the limits are set affects the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumericMinimum(object c, decimal e) => ((NumericUpDown)c).Minimum = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetThousandsSeparator(object c, bool e) => ((NumericUpDown)c).ThousandsSeparator = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object c, bool e) => ((TextBoxBase)c).Multiline = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object c, bool e) => ((ButtonBase)c).UseVisualStyleBackColor = e;

        /// <summary>
        /// Sets the mapper ID; because the rest of the form checks it for emptiness, it decides
        /// whether the form behaves as adding or editing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFieldMapperId(object c, object e) => ((No1FieldMapper)c).ID = (string)e;

        /// <summary>
        /// Each No1FieldMap setter below configures one mapping: its data field, edit and label
        /// controls, and the empty and duplicate flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowEmpty(object c, bool value) => ((No1FieldMap)c).AllowEmpty = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataField(object c, object e) => ((No1FieldMap)c).DataField = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditControl(object c, object e) => ((No1FieldMap)c).EditControl = (INo1Control)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelControl(object c, object e) => ((No1FieldMap)c).LabelControl = (Label)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowDuplicate(object c, bool value) => ((No1FieldMap)c).AllowDuplicate = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRefTable(object c, object e) => ((No1FieldMap)c).RefTable = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMapperTable(object c, object e) => ((No1FieldMapper)c).Table = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object c, AnchorStyles e) => ((Control)c).Anchor = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object e) => ((Control)c).Click += (EventHandler)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object c, DialogResult e) => ((Button)c).DialogResult = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object c) => ((Control)c).Controls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object e) => ((Control.ControlCollection)c).Add((Control)e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object c, DockStyle e) => ((Control)c).Dock = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object c, object e) => ((Control)c).Font = (Font)e;

        /// <summary>
        /// These four setters give the manager its save and cancel buttons, both plain and tool
        /// strip forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetManagerCancelButton(object c, object e) => ((No1Manager)c).CancelButton = (Button)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetManagerCancelStripButton(object c, object e) => ((No1Manager)c).CancelStripButton = (ToolStripButton)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetManagerSaveButton(object c, object e) => ((No1Manager)c).SaveButton = (Button)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetManagerSaveStripButton(object c, object e) => ((No1Manager)c).SaveStripButton = (ToolStripButton)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUpdateListMapper(object c, object e) => ((No1UpdateList)c).FieldMapper = (No1FieldMapper)e;

        /// <summary>
        /// AcceptButton and CancelButton map Enter and Esc on the form to the given button
        /// controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAcceptButton(object c, object e) => ((Form)c).AcceptButton = (IButtonControl)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, SizeF e) => ((ContainerControl)c).AutoScaleDimensions = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, AutoScaleMode e) => ((ContainerControl)c).AutoScaleMode = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormCancelButton(object c, object e) => ((Form)c).CancelButton = (IButtonControl)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, Size e) => ((Form)c).ClientSize = e;

        /// <summary>
        /// Does the same as GetControls; both return the Control.ControlCollection that AddControl
        /// expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object c) => ((Control)c).Controls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object c, FormBorderStyle e) => ((Form)c).FormBorderStyle = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object c, bool e) => ((Form)c).MaximizeBox = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object c, bool e) => ((Form)c).MinimizeBox = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object c, object e) => ((Control)c).Name = (string)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object c, bool e) => ((Form)c).ShowIcon = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowInTaskbar(object c, bool e) => ((Form)c).ShowInTaskbar = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object c, FormStartPosition e) => ((Form)c).StartPosition = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object c, object e) => ((Form)c).FormClosing += (FormClosingEventHandler)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitControl(object c) => ((ISupportInitialize)c).EndInit();

        /// <summary>
        /// ResumeLayout(false) resumes without applying pending layout, which is why
        /// PerformControlLayout is offered separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool e) => ((Control)c).ResumeLayout(e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c) => ((Control)c).PerformLayout();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeParentLayout(object c, bool e) => ((Control)c).ResumeLayout(e);
    }
}
