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

namespace ReportBridge
{
    public partial class SystemConfiguration : No1Form
    {
        // ====================================================================================
        // FORM SETUP

        internal static void SetAutoScaleDimensions(object control, SizeF value)
        {
            ((ContainerControl)control).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode value)
        {
            ((ContainerControl)control).AutoScaleMode = value;
        }

        internal static void SetCancelButton(object form, object button)
        {
            ((Form)form).CancelButton = (IButtonControl)button;
        }

        /// <summary>
        /// ClientSize excludes the title bar and borders, so the outer form is larger.
        /// </summary>
        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetFormBorderStyle(object form, FormBorderStyle value)
        {
            ((Form)form).FormBorderStyle = value;
        }

        internal static void SetIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        internal static void SetMinimizeBox(object form, bool value)
        {
            ((Form)form).MinimizeBox = value;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetStartPosition(object form, FormStartPosition value)
        {
            ((Form)form).StartPosition = value;
        }

        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        /// <summary>
        /// Must follow the matching BeginInit after every property is set, so the component applies
        /// them together.
        /// </summary>
        internal static void EndInitComponent(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// ResumeLayout(false) leaves pending layout undone until ApplyControlLayout runs. This is
        /// the order used when nesting controls.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void ApplyControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Same effect as ResumeControlLayout.
        /// </summary>
        internal static void ResumeControlLayoutDeferred(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Equivalent to ResumeLayout(true), so pending layout runs at once.
        /// </summary>
        internal static void ResumeControlLayoutNow(object control)
        {
            ((Control)control).ResumeLayout();
        }

        internal static void ResizeFormByFactor(object form)
        {
            ((No1Form)form).ResizeByFactor();
        }

        // ====================================================================================
        // APPLICATION

        internal static void InvokeStartupRoutine()
        {
            global::Bootstrap.Bootstrapper.DoNothing();
        }

        internal static object GetStartupPath()
        {
            // The folder comes back without a trailing separator. Joining it with "x.ini" gives
            // "...\binx.ini" unless a backslash is put between them.
            return Application.StartupPath;
        }

        internal static void ForwardToSystem(object value)
        {
            MiraRix.Execute(value);
        }

        internal static void ForwardWithArgument(object value, object argument)
        {
            MiraRix.Execute(value, argument);
        }

        internal static void RefreshBaseConfig()
        {
            DbMapping.BaseSystemConfig.Refresh();
        }

        internal static object GetImageList()
        {
            return Config.ImgList;
        }

        internal static int GetConfigValue()
        {
            return Config.GetSettingValue();
        }

        internal static object LookupForm(object name)
        {
            return Config.GetForm((string)name);
        }

        internal static object LookupTableById(object id)
        {
            return Config.GetTableByID((string)id);
        }

        internal static object GetDatabaseTable(object database, object name)
        {
            return ((ElleTix.Db.Database)database).GetTable((string)name);
        }

        internal static object ReadIniString(object section, object key, object defaultValue)
        {
            return IniFile.GetString((string)section, (string)key, (string)defaultValue);
        }

        internal static void ShowWarningMessage(object message)
        {
            Msg.ShowWarning((string)message);
        }

        internal static object CreateFormControl(object value)
        {
            return global::App.Login2.FormHelpers.CreateControl(value);
        }

        internal static object GetInstalledPrinters()
        {
            // This is an empty collection when no printer is installed. Each read queries the
            // system again.
            return System.Drawing.Printing.PrinterSettings.InstalledPrinters;
        }

        internal static object GetStringEnumerator(object collection)
        {
            return ((System.Drawing.Printing.PrinterSettings.StringCollection)collection).GetEnumerator();
        }

        // ====================================================================================
        // STRINGS & NUMBERS

        internal static object JoinStrings(object first, object second)
        {
            // string.Concat treats a null argument as empty, so joining null with "a" gives "a"
            // and does not throw.
            return string.Concat((string)first, (string)second);
        }

        internal static object JoinThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static bool AreStringsEqual(object first, object second)
        {
            // Ordinal, case-sensitive comparison. Two nulls compare equal.
            return (string)first == (string)second;
        }

        internal static int GetStringLength(object text)
        {
            // Throws NullReferenceException when text is null.
            return ((string)text).Length;
        }

        /// <summary>
        /// Explicit IntPtr conversion never overflows, because a handle fits in 64 bits in both
        /// 32-bit and 64-bit processes.
        /// </summary>
        internal static long ConvertHandleToLong(IntPtr handle)
        {
            return (long)handle;
        }

        /// <summary>
        /// Throws OverflowException when the product leaves the decimal range. It is not clamped.
        /// </summary>
        internal static decimal MultiplyDecimals(decimal first, decimal second)
        {
            return first * second;
        }

        /// <summary>
        /// Truncates toward zero, so 2.7m gives 2 and -2.7m gives -2. Values outside the int range
        /// throw OverflowException.
        /// </summary>
        internal static int DecimalToInt(decimal value)
        {
            return (int)value;
        }

        /// <summary>
        /// Float keeps about seven significant digits, so 12345.6789m can come back as 12345.68f.
        /// </summary>
        internal static float DecimalToFloat(decimal value)
        {
            return (float)value;
        }

        internal static bool AreDecimalsDifferent(decimal first, decimal second)
        {
            return first != second;
        }

        internal static int TakeMaximum(int first, int second)
        {
            return Math.Max(first, second);
        }

        // ====================================================================================
        // KEYBOARD

        internal static Keys GetModifierKeys()
        {
            // Reads the keyboard state at the moment of the call, which can differ from the state
            // when the key event was raised.
            return Control.ModifierKeys;
        }

        internal static bool GetSuppressKeyPress(object args)
        {
            // Setting SuppressKeyPress to true also sets Handled.
            return ((KeyEventArgs)args).SuppressKeyPress;
        }

        internal static bool GetKeyHandled(object args)
        {
            return ((KeyEventArgs)args).Handled;
        }

        /// <summary>
        /// Handled alone does not stop the following KeyPress event. SuppressKeyPress does.
        /// </summary>
        internal static void SetKeyHandled(object args, bool value)
        {
            ((KeyEventArgs)args).Handled = value;
        }

        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        internal static bool GetControlKeyPressed(object args)
        {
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
            // Reading Handle creates the window handle if it does not exist yet. Check
            // GetIsDisposed first, since a disposed control cannot get a new handle.
            return ((Control)control).Handle;
        }

        internal static object GetCreateParams(object form)
        {
            // The base Control builds a new CreateParams on every read. Changing the object
            // returned here only affects the window if it is the instance handed back from a
            // CreateParams override before the handle exists.
            return ((SystemConfiguration)form).CreateParams;
        }

        internal static int GetExStyle(object createParams)
        {
            return ((CreateParams)createParams).ExStyle;
        }

        /// <summary>
        /// Style bits are flags, so add one by reading GetExStyle, OR-ing the flag in and writing
        /// the sum back. A plain assignment clears every other extended style.
        /// </summary>
        internal static void SetExStyle(object createParams, int value)
        {
            ((CreateParams)createParams).ExStyle = value;
        }

        internal static int GetStyle(object createParams)
        {
            return ((CreateParams)createParams).Style;
        }

        internal static void SetStyle(object createParams, int value)
        {
            ((CreateParams)createParams).Style = value;
        }

        /// <summary>
        /// PerformClick raises Click only when the button can be selected, that is visible and
        /// enabled.
        /// </summary>
        internal static void ClickButton(object button)
        {
            ((Button)button).PerformClick();
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static bool GetControlVisible(object control)
        {
            // Returns false while any parent is hidden, even if this control's own Visible was set
            // to true.
            return ((Control)control).Visible;
        }

        internal static void SetControlWidth(object control, int value)
        {
            ((Control)control).Width = value;
        }

        /// <summary>
        /// Width includes the control's border.
        /// </summary>
        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        internal static int GetControlLeft(object control)
        {
            return ((Control)control).Left;
        }

        /// <summary>
        /// Left and Top are relative to the parent's client area, not the screen.
        /// </summary>
        internal static void SetControlLeft(object control, int value)
        {
            ((Control)control).Left = value;
        }

        internal static void SetControlTop(object control, int value)
        {
            ((Control)control).Top = value;
        }

        internal static int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        /// <summary>
        /// Scroll bars appear only when child controls extend past the client area.
        /// </summary>
        internal static void SetAutoScroll(object control, bool value)
        {
            ((ScrollableControl)control).AutoScroll = value;
        }

        internal static object GetControlTag(object control)
        {
            return ((Control)control).Tag;
        }

        internal static void SetControlTag(object control, object value)
        {
            ((Control)control).Tag = value;
        }

        /// <summary>
        /// A read-only text box still lets the user select and copy its text.
        /// </summary>
        internal static void SetReadOnly(object textBox, bool value)
        {
            ((TextBoxBase)textBox).ReadOnly = value;
        }

        internal static object GetControlFont(object control)
        {
            // Without an explicit font, this returns the font inherited from the parent.
            return ((Control)control).Font;
        }

        internal static object GetFontFamily(object font)
        {
            return ((Font)font).FontFamily;
        }

        internal static float GetFontSize(object font)
        {
            // Size is measured in the font's own Unit, which is points by default.
            return ((Font)font).Size;
        }

        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        internal static int AddComboItem(object items, object item)
        {
            // Returns the index of the new item. With a sorted combo this is its sorted position,
            // not the last index.
            return ((ComboBox.ObjectCollection)items).Add(item);
        }

        /// <summary>
        /// The handler also fires when SelectedIndex is changed in code, not only on user picks.
        /// </summary>
        internal static void AddSelectedIndexChangedHandler(object comboBox, object handler)
        {
            ((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
        }

        // ====================================================================================
        // NAVIGATOR & PAGES

        internal static void SetNavigatorMode(object navigator, NavigatorMode value)
        {
            ((KryptonNavigator)navigator).NavigatorMode = value;
        }

        internal static void SetSelectedPage(object navigator, object page)
        {
            ((KryptonNavigator)navigator).SelectedPage = (KryptonPage)page;
        }

        internal static int GetListCount(object list)
        {
            return ((List<InvoiceEditForm>)list).Count;
        }

        internal static void AddChangedHandler(object form, object handler)
        {
            ((InvoiceEditForm)form).AddSaveHandler((EventHandler)handler);
        }

        internal static void SubscribePageEvent(object page, object handler)
        {
            ((ISystemConfigPage)page).AddValueChangedHandler((EventHandler)handler);
        }

        internal static void RaisePageLoad(object page, object navigatorPage)
        {
            ((ISystemConfigPage)page).OnLoad((KryptonPage)navigatorPage);
        }

        // ====================================================================================
        // TREE

        internal static void SetTreeShowLines(object tree, bool value)
        {
            ((TreeView)tree).ShowLines = value;
        }

        internal static void SetTreeShowRootLines(object tree, bool value)
        {
            ((TreeView)tree).ShowRootLines = value;
        }

        internal static void SetTreeShowPlusMinus(object tree, bool value)
        {
            ((TreeView)tree).ShowPlusMinus = value;
        }

        internal static void SetTreeFullRowSelect(object tree, bool value)
        {
            ((TreeView)tree).FullRowSelect = value;
        }

        /// <summary>
        /// Heights below 1 throw ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetTreeItemHeight(object tree, int value)
        {
            ((TreeView)tree).ItemHeight = value;
        }

        /// <summary>
        /// With false, the selected group stays highlighted while focus is in the pages.
        /// </summary>
        internal static void SetTreeHideSelection(object tree, bool value)
        {
            ((TreeView)tree).HideSelection = value;
        }

        internal static void LoadTreeTableData(object treeTable)
        {
            ((No1TreeTable)treeTable).LoadData();
        }

        internal static object GetTreeNodes(object tree)
        {
            return ((TreeView)tree).Nodes;
        }

        internal static int GetTreeNodeCount(object nodes)
        {
            return ((TreeNodeCollection)nodes).Count;
        }

        internal static void SetTreeImageList(object tree, object imageList)
        {
            ((TreeView)tree).ImageList = (ImageList)imageList;
        }

        internal static object GetTreeNodeAt(object nodes, int index)
        {
            // Index must lie in 0 to count minus 1, otherwise ArgumentOutOfRangeException. Check
            // with GetTreeNodeCount first.
            return ((TreeNodeCollection)nodes)[index];
        }

        /// <summary>
        /// Changing the selection raises the tree's BeforeSelect and AfterSelect events.
        /// </summary>
        internal static void SetSelectedTreeNode(object tree, object node)
        {
            ((TreeView)tree).SelectedNode = (TreeNode)node;
        }

        internal static void SetTreeNodeTag(object node, object value)
        {
            ((TreeNode)node).Tag = value;
        }

        internal static int AddTreeNode(object nodes, object node)
        {
            // A node that already sits in a tree must be removed before it is added here,
            // otherwise ArgumentException. Returns the new node's index.
            return ((TreeNodeCollection)nodes).Add((TreeNode)node);
        }

        // ====================================================================================
        // DATA

        internal static object GetDataRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        internal static object SelectDataRows(object table, object filter)
        {
            // Returns a DataRow array, empty when nothing matches the filter expression. A filter
            // with bad syntax throws instead of returning no rows.
            return ((DataTable)table).Select((string)filter);
        }

        internal static object GetCollectionEnumerator(object collection)
        {
            // The cast only accepts collections such as DataTable.Rows from GetDataRows. The
            // DataRow[] that SelectDataRows returns is not an InternalDataCollectionBase and
            // throws InvalidCastException here.
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object enumerator)
        {
            // Current is only defined after AdvanceEnumerator has returned true. Reading it before
            // the first advance or after the end throws InvalidOperationException.
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        internal static bool AdvanceEnumerator(object enumerator)
        {
            // Returns false once the last item has been passed, and also on the first call for an
            // empty collection.
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static object GetRowValue(object row, object column)
        {
            // Throws ArgumentException when the table has no column of that name. A database null
            // comes back as DBNull.Value, not as null.
            return ((DataRow)row)[(string)column];
        }

        internal static object GetFormName(object row)
        {
            return ((DbMapping.SFORMRow)row).NAME;
        }

        internal static int GetFormType(object row)
        {
            return ((DbMapping.SFORMRow)row).FORMTYPE;
        }

        internal static object GetStableDescId(object row)
        {
            return ((DbMapping.SFORMRow)row).STABLEDESCID;
        }

        internal static object GetFormRowId(object row)
        {
            return ((DbMapping.SFORMRow)row).ID;
        }

        internal static object GetTableDescription(object row)
        {
            return ((DbMapping.STABLEDESCRow)row).DESCRIPTION;
        }

        internal static int GetInvoicePrint(object row)
        {
            return ((DbMapping.STABLEDESCRow)row).INVOICEPRINT;
        }

        internal static object GetStableDescRowId(object row)
        {
            return ((DbMapping.STABLEDESCRow)row).ID;
        }

        internal static int GetInvoiceTemplateId(object row)
        {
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

        internal static object GetConfigHeader(object row)
        {
            return ((DbMapping.SCONFIGRow)row).HEADER;
        }

        internal static int GetConfigSocot(object row)
        {
            return ((DbMapping.SCONFIGRow)row).SOCOT;
        }

        internal static int GetConfigTab(object row)
        {
            return ((DbMapping.SCONFIGRow)row).TAB;
        }

        internal static object GetConfigFooter(object row)
        {
            return ((DbMapping.SCONFIGRow)row).FOOTER;
        }
    }
}
