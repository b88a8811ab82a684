/*
 * Static helpers here each take their inputs as object or a primitive, cast them to one concrete
 * type and do a single member read, write or call. Callers can use them to read SCONFIGRow
 * columns, set up editor controls, convert and store values, and drive save and dialog steps
 * without naming those types directly. Every helper is marked NoInlining, so each stays a separate
 * call. A wrong runtime type makes the cast throw InvalidCastException. The nested InvoiceEditForm
 * ties a label, text box and button together: a button click opens a SoHoaDon dialog, and a
 * changed result fires the registered save handlers before the text box is updated.
 */
using ElleTix.Db;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ElleTix.Utils;
using DbMapping;
using System.Runtime.CompilerServices;

namespace ElleTix.Sys
{
	public partial class SystemConfiguration : No1Form
	{
        /// <summary>
        /// Returns the CONTROLTYPE column of a SCONFIGRow passed as object. A null argument casts
        /// to null, and the property read then throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlType (object c) => ((SCONFIGRow)c).CONTROLTYPE;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCaption (object c) => ((SCONFIGRow)c).CAPTION;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowTime (object c, bool value) => ((No1DatePicker)c).ShowTime = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowTimeOnly (object c, bool value) => ((No1DatePicker)c).ShowTimeOnly = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOtherConfig (object c) => ((SCONFIGRow)c).OTHERCONFIG;
        /// <summary>
        /// The second argument is a regular-expression pattern, not a literal separator, so
        /// characters such as | or . act as regex metacharacters. For example, splitting "a.b" on
        /// "." yields empty strings rather than "a" and "b". The result is a string[] returned as
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText (object c, object e) { return Regex.Split((string)c, (string)e); }
        /// <summary>
        /// The second argument must be an object[], and its items are appended in order after any
        /// items already in the combo box collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItems (object c, object e) => ((System.Windows.Forms.ComboBox.ObjectCollection)c).AddRange((object[])e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor () { return Color.Transparent; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDecimalPlaces (object c, int e) => ((System.Windows.Forms.NumericUpDown)c).DecimalPlaces = e;
        /// <summary>
        /// An int converts to decimal exactly, so 7 becomes 7m with no rounding. This suits the
        /// NumericUpDown properties, which are decimals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal (int c) { return c; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeight (object c, int e) => ((Control)c).Height = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridShowManagementMenuItem (object c, bool value) => ((No1GridLookup)c).ShowManagementMenuItem = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRefTableId (object c) => ((SCONFIGRow)c).REFTABLEID;
        /// <summary>
        /// Uses += on the event, so calling this twice with the same handler subscribes it twice
        /// and it runs twice per load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCustomLoadDataHandler (object c, object e) => ((No1GridLookup)c).CustomLoadData += (CustomLoadDataHandler)e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableName (object c) => ((STABLEDESCRow)c).NAME;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadGridData (object c, object e) => ((No1GridLookup)c).LoadData((string)e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLookupShowManagementMenuItem (object c, bool value) => ((No1LookupEdit)c).ShowManagementMenuItem = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLookupCustomLoadDataHandler (object c, object e) => ((No1LookupEdit)c).CustomLoadData += (CustomLoadDataHandler)e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAfterCreateEditFormHandler (object c, object e) => ((No1LookupEdit)c).AfterCreateEditForm += (No1LookupEdit.OnEditFormCreatedHandler)e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadLookupData (object c, object e) => ((No1LookupEdit)c).LoadData((string)e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline (object c, bool e) => ((TextBoxBase)c).Multiline = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollBars (object c, System.Windows.Forms.ScrollBars e) => ((TextBox)c).ScrollBars = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigName (object c) => ((SCONFIGRow)c).NAME;
        /// <summary>
        /// Decimal equality compares numeric value and ignores scale, so 1.0m and 1.00m compare
        /// equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreDecimalsEqual (decimal c, decimal e) { return c == e; }
        /// <summary>
        /// string.ToLower uses the current culture, so the result can differ between machines with
        /// different culture settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText (object c) => ((string)c).ToLower();
        /// <summary>
        /// string.Contains(string) is ordinal and case-sensitive, so "Abc" does not contain "a".
        /// Callers needing a case-insensitive match have to lower both sides first, for example
        /// with ToLowerText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsText (object c, object e) => ((string)c).Contains((string)e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseSystemPasswordChar (object c, bool e) => ((TextBox)c).UseSystemPasswordChar = e;
        /// <summary>
        /// The argument must be a List&lt;Control&gt;. Other collections of controls fail the cast
        /// even if they hold the same items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlCount (object c) => ((List<Control>)c).Count;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDataType (object c) => ((SCONFIGRow)c).DATATYPE;
        /// <summary>
        /// Forwards the name and ConfigItemType unchanged to BaseSystemConfig.GetValue and returns
        /// its result boxed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigValue (object c, DbMapping.ConfigItemType e) { return BaseSystemConfig.GetValue((string)c, e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditValue (object c, object e) => ((INo1Control)c).EditValue = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditValueChangedHandler (object c, object e) => ((INo1Control)c).OnEditValueChanged += (No1ControlChangedHandler)e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DelegateToSystem (object c, object e) { MiraRix.DelegateToSystem(c, e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPageCount (object c) => ((List<LayoutRow>)c).Count;
        /// <summary>
        /// Reads the Cancel flag that a page handler may have set on the shared CancelEventArgs,
        /// which lets a caller stop a save sequence after RaiseBeforeSave or InvokeDoSave.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCancelled (object c) => ((System.ComponentModel.CancelEventArgs)c).Cancel;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseBeforeSave (object c, object e) => ((ISystemConfigPage)c).OnBeforeSave((System.ComponentModel.CancelEventArgs)e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigId (object c) => ((SCONFIGRow)c).ID;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditValue (object c) => ((INo1Control)c).EditValue;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringValue (object c) { return ConvertTo.String(c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextValue (object c, object e) => ((SCONFIGRow)c).TEXTVALUE = (string)e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExecuteSql (object c, object e) => ((Database)c).ExecSql((string)e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ToDateValue (object c) { return ConvertTo.Date(c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDateTimeValue (object c, DateTime e) => ((SCONFIGRow)c).DATETIMEVALUE = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToIntValue (object c) { return ConvertTo.Int(c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIntValue (object c, int e) => ((SCONFIGRow)c).INTVALUE = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ToDecimalValue (object c) { return ConvertTo.Decimal(c); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDecimalValue (object c, decimal e) => ((SCONFIGRow)c).DECIMALVALUE = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBlobValue (object c, object e) => ((SCONFIGRow)c).BLOBVALUE = (byte[])e;
        /// <summary>
        /// The row must be a BaseRow&lt;DbMapping.SCONFIGInfo&gt;. Values assigned through
        /// SetTextValue, SetIntValue and the other setters are written to the row object, and this
        /// call is the step that runs its Update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateRow (object c) => ((BaseRow<DbMapping.SCONFIGInfo>)c).Update();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeDoSave (object c, object e) => ((ISystemConfigPage)c).DoSave((System.ComponentModel.CancelEventArgs)e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteIniValue (object c, object e, object g, object i) { IniFile.WriteString((string)c, (string)e, (string)g, (string)i); }
        /// <summary>
        /// Casts to the nested InvoiceEditForm below and returns its HasPendingChanges result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckPendingState (object c) => ((InvoiceEditForm)c).HasPendingChanges();
        /// <summary>
        /// Reads the static DbMapping.SystemConfig field on every call, so a change to that field
        /// is seen at the next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWrapTextWhenNarrow () { return DbMapping.SystemConfig.HienThiXuongDongNeuDoRongCotNho; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFilterBlankData () { return DbMapping.SystemConfig.LocDuLieuBoKhoangTrong; }
        /// <summary>
        /// Reruns Config.Initialize with no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshCacheData () { Config.Initialize(); }
        /// <summary>
        /// Passes all six arguments to Config.Track unchanged and in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TrackChange (object c, TrackingMode e, object g, int i, object j, object m) { Config.Track(c, e, g, i, j, m); }
        /// <summary>
        /// A button with a DialogResult closes the modal form it is on with that result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult (object c, System.Windows.Forms.DialogResult e) => ((IButtonControl)c).DialogResult = e;
        /// <summary>
        /// The non-generic enumerator comes back as object. The caller must cast it to IEnumerator
        /// and call MoveNext before reading Current.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeNodeEnumerator (object c) => ((TreeNodeCollection)c).GetEnumerator();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeId (object c, object e) => ((No1TreeTable)c).GetID((System.Windows.Forms.TreeNode)e);
        /// <summary>
        /// string.Concat treats null parts as empty, so a null among the four strings adds nothing
        /// instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings (object c, object e, object g, object i) { return string.Concat((string)c, (string)e, (string)g, (string)i); }
        /// <summary>
        /// ShowDialog opens the form modally and blocks until it closes. Its returned DialogResult
        /// is what HandleSubmit checks for OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog (object c) => ((global::System.Windows.Forms.Form)c).ShowDialog();
        /// <summary>
        /// Despite its name, this calls GetSelectedConfigRow on an OptionSearchForm and returns
        /// that result as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadValue (object c) => ((global::OptionSearch.OptionSearchForm)c).GetSelectedConfigRow();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigGroupId (object c) => ((SCONFIGRow)c).SCONFIGGROUPID;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor () { return Color.Blue; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor (object c, Color e) => ((Control)c).ForeColor = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetLightPinkColor () { return Color.LightPink; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectControl (object c) => ((Control)c).Select();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetActiveControl (object c, object e) => ((ContainerControl)c).ActiveControl = (Control)e;
        /// <summary>
        /// Timer resolves to System.Windows.Forms.Timer through the usings, so setting Enabled to
        /// true starts it ticking on the UI thread and false stops it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerEnabled (object c, bool e) => ((Timer)c).Enabled = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor () { return Color.Black; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedId (object c) => ((No1TreeTable)c).SelectedID;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedText (object c) => ((No1TreeTable)c).SelectedText;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedNode (object c) => ((TreeView)c).SelectedNode;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeTag (object c) => ((System.Windows.Forms.TreeNode)c).Tag;
        /// <summary>
        /// Despite its name, this calls EnableCommandButtons on a TemplateEditForm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExecuteOperation (object c) => ((TemplateEditor.TemplateEditForm)c).EnableCommandButtons();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormValue (object c, object e, object g) => ((IAddEditForm)c).SetValue((string)e, g);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlEnabled (object c) => ((Control)c).Enabled;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowYesNoDialog (object c) { return Msg.ShowYesNo((string)c); }
        /// <summary>
        /// Setting Cancel to true on the shared event args is how a handler asks the code that
        /// raised the event to stop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancelled (object c, bool e) => ((System.ComponentModel.CancelEventArgs)c).Cancel = e;
        /// <summary>
        /// Delegate.Combine returns the other delegate when one side is null, so adding to an empty
        /// handler list yields the new handler itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineDelegates (object c, object e) { return Delegate.Combine((Delegate)c, (Delegate)e); }
        /// <summary>
        /// Delegate.Remove drops the last matching occurrence. Removing the only handler returns
        /// null, which makes HandleSubmit skip the invocation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveDelegate (object c, object e) { return Delegate.Remove((Delegate)c, (Delegate)e); }
        private partial class InvoiceEditForm
        {
            public Label TitleLabel;
            public No1TextBox InputBox;
            public bool IsChanged;
            public Button ActionButton;
            public object FormName;
            public object TableName;
            /// <summary>
            /// Holds the combined save handlers as object. It stays null until AddSaveHandler runs
            /// and becomes null again after the last RemoveSaveHandler.
            /// </summary>
            private object saveHandler;

            /// <summary>
            /// The class stores references to the label, text box and button it is given, so it
            /// works on the caller's live controls rather than copies.
            /// </summary>
            public InvoiceEditForm(System.Windows.Forms.Label titleLabel, No1TextBox inputBox, System.Windows.Forms.Button actionButton, string formName, string tableName)
            {
                IsChanged = false;
                TitleLabel = titleLabel;
                InputBox = inputBox;
                ActionButton = actionButton;
                FormName = formName;
                TableName = tableName;
                // Chooses the text box caption. When GetTextLength of formName is zero or less,
                // the caption comes from an STABLEDESCRow built from tableName. Otherwise it comes
                // from an SFORMRow built from formName.
                if (GetTextLength(formName) <= 0)
                    SetControlText(inputBox, GetTableCaption(new STABLEDESCRow(tableName)));
                else
                    SetControlText(inputBox, GetFormCaption(new SFORMRow(formName)));
                // Each constructed instance adds its own click handler, so two instances built on
                // the same button both react to one click.
                AddClickHandler(actionButton, new EventHandler(HandleSubmit));
            }

            void HandleSubmit(object sender, EventArgs e)
            {
                SoHoaDon dialog = new SoHoaDon((string)GetControlText(InputBox), (string)GetControlText(TitleLabel));
                // Any result other than OK returns early and leaves IsChanged holding its previous
                // value rather than resetting it.
                if (ShowFormDialog(dialog) != DialogResult.OK)
                    return;
                // Example: the box holds "A". If the dialog returns "B" and AreDifferent reports a
                // difference, IsChanged becomes true and handlers run. If it returns "A" and no
                // difference is reported, IsChanged becomes false and nothing else happens.
                IsChanged = AreDifferent(GetControlText(InputBox), GetDialogValue(dialog));
                if (!IsChanged)
                    return;
                // Handlers run before the box is updated, so while they execute the InputBox still
                // shows the old text and the new value is only in the dialog.
                if (saveHandler != null)
                    InvokeHandler(saveHandler, this, EventArgs.Empty);
                // Writes the dialog's value into the box only after every save handler has
                // returned. An exception thrown by a handler leaves the old text in place.
                SetControlText(InputBox, GetDialogValue(dialog));
            }

            /// <summary>
            /// Synchronized locks on this instance, so adding and removing save handlers from
            /// different threads do not lose each other's updates to saveHandler.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            public void AddSaveHandler(EventHandler c) => saveHandler = (EventHandler)CombineDelegates(saveHandler, c);
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            public void RemoveSaveHandler(EventHandler c) => saveHandler = (EventHandler)RemoveDelegate(saveHandler, c);
        }
    }
}
