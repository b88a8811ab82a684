/*
 * Static adapter methods let the rest of the SystemConfiguration form reach WinForms, Krypton
 * navigator, DataTable, printer and configuration-row members through loosely typed references.
 * Each method takes its arguments as object or a plain value, casts them to the expected concrete
 * type, and then does exactly one property read, property write, event subscription or method
 * call. Callers therefore hold only object references, and every type check happens at the cast. A
 * wrong type throws InvalidCastException, and a null target throws NullReferenceException as soon
 * as a member is used. The enumerator helpers must be used together: get the enumerator, call
 * MoveNextEnumerator, and read GetEnumeratorCurrent only while MoveNextEnumerator keeps returning
 * true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ElleTix.Db;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// Cau hinh he thong.
    /// </summary>
    public partial class SystemConfiguration : No1Form
    {
        /// <summary>
        /// The enum value goes straight to the container, so the form's scaling mode follows
        /// whichever AutoScaleMode the caller passes.
        /// </summary>
        internal static void SetAutoScaleMode(object c, AutoScaleMode e)
        {
            ((ContainerControl)c).AutoScaleMode = e;
        }

        /// <summary>
        /// The button object must implement IButtonControl, or the cast fails before the property
        /// is assigned.
        /// </summary>
        internal static void SetCancelButton(object c, object e)
        {
            ((Form)c).CancelButton = (IButtonControl)e;
        }

        internal static void SetClientSize(object c, Size e)
        {
            ((Form)c).ClientSize = e;
        }

        internal static object GetControls(object c)
        {
            // Returns the live child collection, not a copy, so anything added through it joins
            // the control immediately.
            return ((Control)c).Controls;
        }

        internal static void SetFormBorderStyle(object c, FormBorderStyle e)
        {
            ((Form)c).FormBorderStyle = e;
        }

        internal static void SetIcon(object c, object e)
        {
            ((Form)c).Icon = (Icon)e;
        }

        internal static void SetMaximizeBox(object c, bool e)
        {
            ((Form)c).MaximizeBox = e;
        }

        internal static void SetMinimizeBox(object c, bool e)
        {
            ((Form)c).MinimizeBox = e;
        }

        internal static void SetControlName(object c, object e)
        {
            ((Control)c).Name = (string)e;
        }

        internal static void SetStartPosition(object c, FormStartPosition e)
        {
            ((Form)c).StartPosition = e;
        }

        /// <summary>
        /// Subscribes rather than replaces, so calling this twice attaches the same handler twice
        /// and it runs twice per closing.
        /// </summary>
        internal static void AddFormClosing(object c, object e)
        {
            ((Form)c).FormClosing += (FormClosingEventHandler)e;
        }

        /// <summary>
        /// EndInit is the closing half of an ISupportInitialize BeginInit/EndInit pair. It should
        /// follow the property setup that the matching BeginInit deferred.
        /// </summary>
        internal static void EndInit5(object c)
        {
            ((System.ComponentModel.ISupportInitialize)c).EndInit();
        }

        /// <summary>
        /// The flag is passed through as ResumeLayout's performLayout argument. True runs any
        /// pending layout now, and false only re-enables layout.
        /// </summary>
        internal static void ResumeControlLayout(object c, bool e)
        {
            ((Control)c).ResumeLayout(e);
        }

        internal static void PerformControlLayout(object c)
        {
            ((Control)c).PerformLayout();
        }

        /// <summary>
        /// Makes the same ResumeLayout(bool) call as ResumeControlLayout, so which one a caller
        /// uses changes nothing.
        /// </summary>
        internal static void ResumeControlLayoutQuiet(object c, bool e)
        {
            ((Control)c).ResumeLayout(e);
        }

        internal static object GetStartupPath()
        {
            // Reads the folder of the running executable each time it is called.
            return Application.StartupPath;
        }

        internal static object ConcatTwo(object c, object e)
        {
            // string.Concat treats a null argument as an empty string, so only a non-string
            // argument makes this fail, at the cast.
            return string.Concat((string)c, (string)e);
        }

        internal static void RunSystemStep(object c)
        {
            // Passes its single argument to MiraRix.Execute without inspecting it.
            MiraRix.Execute(c);
        }

        internal static void SetNavigatorMode(object c, NavigatorMode e)
        {
            ((KryptonNavigator)c).NavigatorMode = e;
        }

        internal static void RefreshBaseConfig()
        {
            // Takes no arguments and acts on the shared DbMapping.BaseSystemConfig object, so
            // every caller sees the refreshed state afterwards.
            DbMapping.BaseSystemConfig.Refresh();
        }

        internal static void SetTreeShowLines(object c, bool e)
        {
            ((TreeView)c).ShowLines = e;
        }

        internal static void SetTreeShowRootLines(object c, bool e)
        {
            ((TreeView)c).ShowRootLines = e;
        }

        internal static void SetTreeShowPlusMinus(object c, bool e)
        {
            ((TreeView)c).ShowPlusMinus = e;
        }

        internal static void SetTreeFullRowSelect(object c, bool e)
        {
            ((TreeView)c).FullRowSelect = e;
        }

        internal static void SetTreeItemHeight(object c, int e)
        {
            ((TreeView)c).ItemHeight = e;
        }

        internal static void SetTreeHideSelection(object c, bool e)
        {
            ((TreeView)c).HideSelection = e;
        }

        /// <summary>
        /// Works only on a No1TreeTable. The data it loads comes from that type's own LoadData.
        /// </summary>
        internal static void ReloadTreeTableData(object c)
        {
            ((No1TreeTable)c).LoadData();
        }

        internal static object ConcatThree(object c, object e, object g)
        {
            // Three-part form of ConcatTwo; any null part is also treated as empty.
            return string.Concat((string)c, (string)e, (string)g);
        }

        internal static object GetDatabaseTable(object c, object e)
        {
            // The second argument is the table name passed to Database.GetTable.
            return ((Database)c).GetTable((string)e);
        }

        internal static void ResizeFormByFactor(object c)
        {
            ((No1Form)c).ResizeByFactor();
        }

        internal static long HandleToLong(IntPtr c)
        {
            // The explicit IntPtr-to-long conversion widens the handle on both 32-bit and 64-bit
            // processes, so it cannot overflow.
            return (long)c;
        }

        internal static Keys GetModifierKeys()
        {
            // Reads the Shift, Control and Alt keys as they are held at the moment of the call,
            // not as they were when a key event was raised.
            return Control.ModifierKeys;
        }

        internal static bool GetSuppressKeyPress(object c)
        {
            // SuppressKeyPress and Handled are read separately because setting SuppressKeyPress to
            // true also sets Handled, but a handled event need not be suppressed.
            return ((KeyEventArgs)c).SuppressKeyPress;
        }

        internal static bool GetKeyHandled(object c)
        {
            return ((KeyEventArgs)c).Handled;
        }

        internal static bool IsControlDisposed(object c)
        {
            return ((Control)c).IsDisposed;
        }

        internal static IntPtr GetControlHandle(object c)
        {
            // Reading Handle creates the native window if it does not exist yet, so calling this
            // early forces handle creation.
            return ((Control)c).Handle;
        }

        internal static object GetFormCreateParams(object c)
        {
            // The cast is to SystemConfiguration, which lets this static method reach the form's
            // protected CreateParams.
            return ((SystemConfiguration)c).CreateParams;
        }

        internal static int GetExStyle(object c)
        {
            // ExStyle and Style are integer bit masks. Callers combine flags with bitwise
            // operations on the value read here and write the result back with SetExStyle or
            // SetStyle.
            return ((CreateParams)c).ExStyle;
        }

        internal static void SetExStyle(object c, int e)
        {
            ((CreateParams)c).ExStyle = e;
        }

        internal static int GetStyle(object c)
        {
            return ((CreateParams)c).Style;
        }

        internal static void SetStyle(object c, int e)
        {
            ((CreateParams)c).Style = e;
        }

        internal static Keys GetKeyCode(object c)
        {
            return ((KeyEventArgs)c).KeyCode;
        }

        internal static bool GetKeyEventControl(object c)
        {
            // True when the Ctrl key was part of this key event, unlike GetModifierKeys, which
            // reads the current keyboard state.
            return ((KeyEventArgs)c).Control;
        }

        /// <summary>
        /// PerformClick raises Click only when the button can be selected, so a disabled or hidden
        /// button ignores it.
        /// </summary>
        internal static void ClickButton(object c)
        {
            ((Button)c).PerformClick();
        }

        internal static void SetKeyHandled(object c, bool e)
        {
            ((KeyEventArgs)c).Handled = e;
        }

        internal static object GetControlText(object c)
        {
            return ((Control)c).Text;
        }

        internal static bool AreStringsEqual(object c, object e)
        {
            // Compares ordinally and case-sensitively; two nulls count as equal, and null versus
            // an empty string does not.
            return (string)c == (string)e;
        }

        internal static bool GetControlVisible(object c)
        {
            return ((Control)c).Visible;
        }

        internal static object GetTreeNodes(object c)
        {
            return ((TreeView)c).Nodes;
        }

        internal static int GetTreeNodeCount(object c)
        {
            return ((TreeNodeCollection)c).Count;
        }

        internal static object GetImageList()
        {
            // The same shared Config.ImgList is returned on every call, so trees given it through
            // SetTreeImageList share one image list.
            return Config.ImgList;
        }

        internal static void SetTreeImageList(object c, object e)
        {
            ((TreeView)c).ImageList = (ImageList)e;
        }

        internal static object GetDataTableRows(object c)
        {
            return ((DataTable)c).Rows;
        }

        internal static object GetDataCollectionEnumerator(object c)
        {
            // DataRowCollection derives from InternalDataCollectionBase, so this cast accepts the
            // Rows object returned by GetDataTableRows.
            return ((InternalDataCollectionBase)c).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object c)
        {
            return ((IEnumerator)c).Current;
        }

        internal static object GetDataRowValue(object c, object e)
        {
            // Looks the column up by name. An unknown name throws, and a null field comes back as
            // DBNull.Value, not null.
            return ((DataRow)c)[(string)e];
        }

        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }

        internal static object GetFormByName(object c)
        {
            // Looks a form row up by name in Config; the result is read through the SFORMRow
            // accessors below.
            return Config.GetForm((string)c);
        }

        internal static object GetFormRowName(object c)
        {
            return ((DbMapping.SFORMRow)c).NAME;
        }

        internal static object GetTableById(object c)
        {
            return Config.GetTableByID((string)c);
        }

        internal static object GetTableDescription(object c)
        {
            return ((DbMapping.STABLEDESCRow)c).DESCRIPTION;
        }

        internal static bool MoveNextEnumerator(object c)
        {
            // Must return true before GetEnumeratorCurrent is valid; once it returns false, the
            // enumerator is finished.
            return ((IEnumerator)c).MoveNext();
        }

        internal static object GetTreeNodeAt(object c, int e)
        {
            // The index must lie between 0 and GetTreeNodeCount minus one, or the collection
            // throws.
            return ((TreeNodeCollection)c)[e];
        }

        internal static void SetTreeSelectedNode(object c, object e)
        {
            ((TreeView)c).SelectedNode = (TreeNode)e;
        }

        internal static int GetConfigIndex()
        {
            return Config.GetFolderImageIndex();
        }

        internal static void SetTreeNodeTag(object c, object e)
        {
            ((TreeNode)c).Tag = e;
        }

        internal static int AddTreeNode(object c, object e)
        {
            // Returns the position at which the node was added.
            return ((TreeNodeCollection)c).Add((TreeNode)e);
        }

        internal static int GetInvoicePrint(object c)
        {
            return ((DbMapping.STABLEDESCRow)c).INVOICEPRINT;
        }

        internal static int GetFormType(object c)
        {
            return ((DbMapping.SFORMRow)c).FORMTYPE;
        }

        internal static object GetFormTableId(object c)
        {
            return ((DbMapping.SFORMRow)c).STABLEDESCID;
        }

        internal static object GetTableDescId(object c)
        {
            return ((DbMapping.STABLEDESCRow)c).ID;
        }

        internal static object GetFormId(object c)
        {
            return ((DbMapping.SFORMRow)c).ID;
        }

        internal static decimal MultiplyDecimal(decimal c, decimal e)
        {
            // Decimal multiplication throws OverflowException instead of wrapping when the product
            // leaves the decimal range.
            return c * e;
        }

        internal static int DecimalToInt(decimal c)
        {
            // The cast truncates toward zero, so 2.7m gives 2 and -2.7m gives -2. A value outside
            // the int range throws OverflowException.
            return (int)c;
        }

        internal static void SetControlWidth(object c, int e)
        {
            ((Control)c).Width = e;
        }

        internal static object GetComboItems(object c)
        {
            return ((ComboBox)c).Items;
        }

        internal static int AddComboItem(object c, object e)
        {
            // Returns the new item's index. The combo box collection rejects a null item with an
            // exception.
            return ((ComboBox.ObjectCollection)c).Add(e);
        }

        internal static int GetControlWidth(object c)
        {
            return ((Control)c).Width;
        }

        internal static int GetControlLeft(object c)
        {
            return ((Control)c).Left;
        }

        internal static object GetInstalledPrinters()
        {
            // Lists the printer names installed on this machine at the time of the call; pair it
            // with GetPrinterEnumerator to walk the names.
            return PrinterSettings.InstalledPrinters;
        }

        internal static object GetPrinterEnumerator(object c)
        {
            return ((PrinterSettings.StringCollection)c).GetEnumerator();
        }

        internal static int GetControlHeight(object c)
        {
            return ((Control)c).Height;
        }

        internal static void SetAutoScroll(object c, bool e)
        {
            ((ScrollableControl)c).AutoScroll = e;
        }

        internal static object GetControlTag(object c)
        {
            return ((Control)c).Tag;
        }

        internal static object ReadIniString(object c, object e, object g)
        {
            // Forwards the three strings to IniFile.GetString in the order they are given.
            return IniFile.GetString((string)c, (string)e, (string)g);
        }

        internal static void AddComboSelectedIndexChanged(object c, object e)
        {
            ((ComboBox)c).SelectedIndexChanged += (EventHandler)e;
        }

        internal static int GetQlCount(object c)
        {
            // Counts the entries in a List of ConfigEntry2; any other list type fails the cast.
            return ((List<SystemConfiguration.ConfigEntry2>)c).Count;
        }

        internal static void SetControlLeft(object c, int e)
        {
            ((Control)c).Left = e;
        }

        internal static void SetControlTop(object c, int e)
        {
            ((Control)c).Top = e;
        }

        internal static void SetTextBoxReadOnly(object c, bool e)
        {
            ((TextBoxBase)c).ReadOnly = e;
        }

        internal static void SetControlTag(object c, object e)
        {
            ((Control)c).Tag = e;
        }

        internal static void AddHandlerCollectionItem(object c, object e)
        {
            ((SystemConfiguration.ConfigEntry2)c).AddSavedHandler((EventHandler)e);
        }

        internal static int MaxInt(int c, int e)
        {
            return Math.Max(c, e);
        }

        internal static int GetGroupBillCode(object c)
        {
            return ((DbMapping.SCONFIGGROUPRow)c).MAUHOADON;
        }

        internal static void SetNavigatorSelectedPage(object c, object e)
        {
            ((KryptonNavigator)c).SelectedPage = (KryptonPage)e;
        }

        internal static object GetGroupId(object c)
        {
            return ((DbMapping.SCONFIGGROUPRow)c).ID;
        }

        internal static object GetGroupName(object c)
        {
            return ((DbMapping.SCONFIGGROUPRow)c).NAME;
        }

        internal static object GetGroupNote(object c)
        {
            return ((DbMapping.SCONFIGGROUPRow)c).NOTE;
        }

        internal static object GetServiceValue(object c)
        {
            // Forwards to CreateControlByName in this same class and returns its result as is.
            return CreateControlByName(c);
        }

        internal static void AttachPageHandler(object c, object e)
        {
            ((ISystemConfigPage)c).AddValueChangedHandler((EventHandler)e);
        }

        internal static void RaisePageLoad(object c, object e)
        {
            ((ISystemConfigPage)c).OnLoad((KryptonPage)e);
        }

        internal static void ShowWarningMessage(object c)
        {
            Msg.ShowWarning((string)c);
        }

        internal static void ResumeControlLayoutNoArgs(object c)
        {
            ((Control)c).ResumeLayout();
        }

        internal static void RunMiraRix(object c, object e)
        {
            // Two-argument form of RunSystemStep; both values go to MiraRix.Execute unchanged.
            MiraRix.Execute(c, e);
        }

        internal static object SelectDataRows(object c, object e)
        {
            // The string is a DataTable filter expression. The result is a DataRow array, empty
            // when no row matches.
            return ((DataTable)c).Select((string)e);
        }

        internal static object GetConfigHeader(object c)
        {
            return ((DbMapping.SCONFIGRow)c).HEADER;
        }

        internal static bool AreDecimalsNotEqual(decimal c, decimal e)
        {
            // Decimal equality ignores trailing zeros, so 1.0m and 1.00m count as equal and this
            // returns false.
            return c != e;
        }

        internal static object GetControlFont(object c)
        {
            return ((Control)c).Font;
        }

        internal static object GetFontFamily(object c)
        {
            return ((Font)c).FontFamily;
        }

        internal static float GetFontSize(object c)
        {
            return ((Font)c).Size;
        }

        internal static float DecimalToFloat(decimal c)
        {
            // Converting to float can round, since float keeps about seven significant digits
            // against decimal's twenty-eight.
            return (float)c;
        }

        internal static int GetConfigSocot(object c)
        {
            return ((DbMapping.SCONFIGRow)c).SOCOT;
        }

        internal static int GetConfigTab(object c)
        {
            return ((DbMapping.SCONFIGRow)c).TAB;
        }

        internal static object GetConfigFooter(object c)
        {
            return ((DbMapping.SCONFIGRow)c).FOOTER;
        }

        internal static int GetConfigControlType(object c)
        {
            return ((DbMapping.SCONFIGRow)c).CONTROLTYPE;
        }

        internal static object GetConfigCaption(object c)
        {
            // Returns the CAPTION column of the configuration row as an object; callers cast it as
            // needed.
            return ((DbMapping.SCONFIGRow)c).CAPTION;
        }
    }
}
