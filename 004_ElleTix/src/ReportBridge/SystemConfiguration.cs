/*
 * Provides static one-line helpers for code that holds controls, forms, rows and collections only
 * as object. Each helper casts its arguments to the WinForms, Krypton navigator, ADO.NET or
 * DbMapping type it expects, then reads a property, sets one, subscribes a handler or calls a
 * single method. The helpers keep no state and need no call order among themselves, since the
 * caller supplies every object. An argument of the wrong type fails the cast with
 * InvalidCastException and is not ignored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ElleTix;
using ElleTix.Db;
using DbMapping;
using ElleTix.Designer;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    public partial class SystemConfiguration : No1Form
    {
        // ====================================================================================
        // FORM SETUP

        internal static void SetAutoScaleDimensions(object control, SizeF value)
        {
            ((ContainerControl)control).AutoScaleDimensions = value;
        }

        /// <summary>
        /// The handler must be a FormClosingEventHandler delegate; any other delegate type fails
        /// the cast before subscribing, so the form is left unchanged.
        /// </summary>
        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        /// <summary>
        /// Closes a BeginInit/EndInit batch on a component implementing ISupportInitialize; the
        /// caller must have made the matching BeginInit call.
        /// </summary>
        internal static void EndInitComponent(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }

        internal static void ApplyControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Passing false resumes layout without forcing an immediate layout pass;
        /// ResumeControlLayoutNow below behaves like passing true.
        /// </summary>
        internal static void ResumeControlLayoutDeferred(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void ResumeControlLayoutNow(object control)
        {
            ((Control)control).ResumeLayout();
        }

        // ====================================================================================
        // APPLICATION

        internal static void InvokeStartupRoutine()
        {
            // The global:: prefix binds the name from the root namespace, so a Bootstrap type
            // nested inside the ElleTix namespaces cannot capture it.
            global::Bootstrap.Bootstrapper.DoNothing();
        }

        internal static void ForwardToSystem(object value)
        {
            MiraRix.Execute(value);
        }

        internal static void ForwardWithArgument(object value, object argument)
        {
            // Same forwarding as ForwardToSystem, using the two-argument Execute overload.
            MiraRix.Execute(value, argument);
        }

        internal static int GetConfigValue()
        {
            return Config.GetSettingValue();
        }

        internal static object LookupForm(object name)
        {
            // The name is cast to string, so a non-string key throws InvalidCastException, while
            // null passes through to GetForm as null.
            return Config.GetForm((string)name);
        }

        internal static object LookupTableById(object id)
        {
            return Config.GetTableByID((string)id);
        }

        internal static object CreateFormControl(object value)
        {
            return CreateControlByName(value);
        }

        internal static object GetStringEnumerator(object collection)
        {
            // Returns the StringCollection's enumerator boxed as object, which can then be stepped
            // with AdvanceEnumerator.
            return ((System.Drawing.Printing.PrinterSettings.StringCollection)collection).GetEnumerator();
        }

        // ====================================================================================
        // STRINGS & NUMBERS

        internal static object JoinStrings(object first, object second)
        {
            // string.Concat treats a null part as empty, so JoinStrings(null, "b") yields "b".
            return string.Concat((string)first, (string)second);
        }

        internal static object JoinThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static long ConvertHandleToLong(IntPtr handle)
        {
            // The explicit IntPtr-to-long conversion widens on 32-bit processes and copies
            // directly on 64-bit ones, so it cannot overflow.
            return (long)handle;
        }

        internal static decimal MultiplyDecimals(decimal first, decimal second)
        {
            // Decimal multiplication throws OverflowException when the product leaves decimal
            // range, for example decimal.MaxValue * 2.
            return first * second;
        }

        internal static bool AreDecimalsDifferent(decimal first, decimal second)
        {
            return first != second;
        }

        internal static int TakeMaximum(int first, int second)
        {
            // For example, TakeMaximum(-3, 5) returns 5; equal inputs return that shared value.
            return Math.Max(first, second);
        }

        internal static bool GetControlKeyPressed(object args)
        {
            // True when Ctrl was held for this key event, whether or not other modifiers were also
            // held.
            return ((KeyEventArgs)args).Control;
        }

        // ====================================================================================
        // CONTROLS

        internal static bool GetIsDisposed(object control)
        {
            return ((Control)control).IsDisposed;
        }

        internal static IntPtr GetHandle(object control)
        {
            // Reading Handle creates the window handle if it does not yet exist, so this call can
            // have that side effect on a control that has not been shown.
            return ((Control)control).Handle;
        }

        internal static object GetCreateParams(object form)
        {
            // CreateParams is protected, and this helper can read it because it is a member of
            // SystemConfiguration; any other form type fails the cast.
            return ((SystemConfiguration)form).CreateParams;
        }

        internal static void SetReadOnly(object textBox, bool value)
        {
            ((TextBoxBase)textBox).ReadOnly = value;
        }

        internal static void AddSelectedIndexChangedHandler(object comboBox, object handler)
        {
            ((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
        }

        internal static void SetSelectedPage(object navigator, object page)
        {
            ((KryptonNavigator)navigator).SelectedPage = (KryptonPage)page;
        }

        internal static int GetListCount(object list)
        {
            // Only a List<InvoiceEditForm> is accepted; a list of any other element type fails the
            // cast.
            return ((List<InvoiceEditForm>)list).Count;
        }

        internal static void AddChangedHandler(object form, object handler)
        {
            ((InvoiceEditForm)form).AddSaveHandler((EventHandler)handler);
        }

        /// <summary>
        /// Accepts any page implementing ISystemConfigPage, whatever its concrete control type.
        /// </summary>
        internal static void SubscribePageEvent(object page, object handler)
        {
            ((ISystemConfigPage)page).AddValueChangedHandler((EventHandler)handler);
        }

        internal static void LoadTreeTableData(object treeTable)
        {
            ((No1TreeTable)treeTable).LoadData();
        }

        internal static void SetSelectedTreeNode(object tree, object node)
        {
            ((TreeView)tree).SelectedNode = (TreeNode)node;
        }

        // ====================================================================================
        // DATA

        internal static object GetDataRows(object table)
        {
            // DataRowCollection derives from InternalDataCollectionBase, so this result can be
            // passed to GetCollectionEnumerator.
            return ((DataTable)table).Rows;
        }

        internal static object GetCollectionEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        internal static bool AdvanceEnumerator(object enumerator)
        {
            // Returns false at the end of the sequence, including on the first call for an empty
            // collection.
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static object GetRowValue(object row, object column)
        {
            // The column is looked up by name, so an unknown name throws ArgumentException, and a
            // database null comes back as DBNull.Value, not null.
            return ((DataRow)row)[(string)column];
        }

        internal static object GetFormName(object row)
        {
            // This accessor and the ones below each cast to a DbMapping row type and return one
            // column, boxed where the helper returns object.
            return ((DbMapping.SFORMRow)row).NAME;
        }

        internal static object GetStableDescId(object row)
        {
            return ((DbMapping.SFORMRow)row).STABLEDESCID;
        }

        internal static object GetFormRowId(object row)
        {
            return ((DbMapping.SFORMRow)row).ID;
        }

        internal static object GetStableDescRowId(object row)
        {
            return ((DbMapping.STABLEDESCRow)row).ID;
        }

        internal static int GetInvoiceTemplateId(object row)
        {
            // Returns MAUHOADON as int, unlike the object-returning accessors around it.
            return ((DbMapping.SCONFIGGROUPRow)row).MAUHOADON;
        }

        internal static object GetConfigGroupId2(object row)
        {
            return ((DbMapping.SCONFIGGROUPRow)row).ID;
        }

        internal static object GetConfigGroupName(object row)
        {
            return ((DbMapping.SCONFIGGROUPRow)row).NAME;
        }

        internal static object GetConfigGroupNote(object row)
        {
            return ((DbMapping.SCONFIGGROUPRow)row).NOTE;
        }
    }
}
