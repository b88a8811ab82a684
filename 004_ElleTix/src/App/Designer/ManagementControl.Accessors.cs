/*
 * Static wrappers that let the designer's other code reach WinForms controls, design-surface
 * services, a syntax editor, an undo engine and database rows through loosely typed object
 * arguments. Each one casts its arguments to a concrete type and does one member access, so a
 * wrong argument type throws InvalidCastException, a null target throws NullReferenceException,
 * and a null value passed to a reference-type setter goes through unchanged. Many are used in
 * pairs: one fetches a tab collection, selection, gutter, braces object or undo engine, and its
 * partner acts on what was fetched. Row wrappers set SERVERCODE or CLIENTCODE on a row in memory,
 * and a separate wrapper calls that row's Update. None of the methods keeps state of its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix.Db;
using System.Data.SqlTypes;
using FirebirdSql.Data.FirebirdClient;
using System.Runtime.CompilerServices;
using FastReport.Editor;
using FastReport.Syntax;
using FastReport.Syntax.Lexer;
using FastReport.Common;
using FastReport.Editor.TextSource;
using DbMapping;
using ElleTix.Sys.Properties;

namespace App.Designer
{
    internal partial class ManagementControl : UserControl, ElleTix.Sys.IManagement
    {
        /// <summary>
        /// Every helper here is kept out of inlining so each call remains a separate method on the
        /// stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupTask()
        {
            Bootstrap.Bootstrapper.R7vDEuovImyqo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultResource()
        {
            return Resources.ekHR0J26Zc();
        }

        /// <summary>
        /// A null e clears the item's image; any object that is not an Image throws before the item
        /// is changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripImage(
            object c, 
            object e
        ) => ((ToolStripItem)c).Image = (Image)e;

        /// <summary>
        /// Boxed as object so it can go straight into SetToolStripImage, which casts it back to
        /// Image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultIcon()
        {
            return Resources.SaveVisualImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripVisible(
            object c, 
            bool e
        ) => ((ToolStripItem)c).Visible = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPropertyGridHost(
            object c
        ) => ((DesignerHostFactory)c).PropertyGridHost;

        /// <summary>
        /// Setting Parent moves c out of its old parent's Controls into e's, and a null e detaches
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlParent(
            object c, 
            object e
        ) => ((Control)c).Parent = (Control)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetModifierKeys()
        {
            // Reads the keyboard modifier state at the moment of the call, not the state when an
            // event was raised.
            return ModifierKeys;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetDisplayScale()
        {
            return ElleTix.Sys.UiUtils.DisplayScale;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDecimalNotEqual(
            decimal c, 
            decimal e
        )
        {
            // Exact decimal comparison, so 1.0m and 1.00m are equal even though their scales
            // differ.
            return c != e;
        }

        /// <summary>
        /// The cast happens before the call, so a non-string argument throws and no message is
        /// shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowInfoMessage(
            object c
        )
        {
            ElleTix.Sys.Msg.ShowInfo((string)c);
        }

        /// <summary>
        /// Returns the control's live collection, which RemoveTabPage and AddTabPage expect as
        /// their first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabPages(
            object c
        ) => ((TabControl)c).TabPages;

        /// <summary>
        /// The first argument must be the collection from GetTabPages, not the TabControl; passing
        /// the control throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveTabPage(
            object c, 
            object e
        ) => ((TabControl.TabPageCollection)c).Remove((TabPage)e);

        /// <summary>
        /// Constant result, independent of any state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
            => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
            => false;

        /// <summary>
        /// Check this before touching a control that may have been closed, since most members of a
        /// disposed control throw ObjectDisposedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlDisposed(object c) => ((Control)c).IsDisposed;

        /// <summary>
        /// The getter also reflects the parent chain, so a control whose parent is hidden reads
        /// false even if it was itself set visible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlVisible(object c) => ((Control)c).Visible;

        /// <summary>
        /// Returns -1 when the control has no pages or no page is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedTabIndex(object c) => ((TabControl)c).SelectedIndex;

        /// <summary>
        /// KeyCode excludes modifier flags, so Ctrl+S gives Keys.S; read modifiers with
        /// GetModifierKeys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetKeyCode(object c) => ((KeyEventArgs)c).KeyCode;

        /// <summary>
        /// Calls GetSelectedObjects, plural, while GetWrappedDefault calls GetSelectedObject,
        /// singular.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWrappedValue(
            object c
        ) => ((ValueWrapper)c).GetSelectedObjects();

        /// <summary>
        /// Top and Left are in the parent's client coordinates, not screen coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlTop(object c) => ((Control)c).Top;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTop(
            object c, 
            int e
        ) => ((Control)c).Top = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlLeft(object c) => ((Control)c).Left;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLeft(
            object c, 
            int e
        ) => ((Control)c).Left = e;

        /// <summary>
        /// Paired with MaxInt and SetControlWidth to clamp a size, e.g. SetControlWidth(c,
        /// MaxInt(GetControlWidth(c) - 50, 0)) turns a width of 30 into 0 instead of -20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object c) => ((Control)c).Width;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int MaxInt(
            int c, 
            int e
        )
        {
            // Returns the larger value, e.g. MaxInt(-3, 2) is 2, for keeping a size from dropping
            // below a floor.
            return Math.Max(c, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlWidth(
            object c, 
            int e
        ) => ((Control)c).Width = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object c) => ((Control)c).Height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlHeight(
            object c, 
            int e
        ) => ((Control)c).Height = e;

        /// <summary>
        /// Null when nothing has focus; the result can be a nested container rather than the
        /// innermost focused control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveControl(object c) => ((ContainerControl)c).ActiveControl;

        /// <summary>
        /// Name is the designer identifier, distinct from Text returned by GetControlText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlName(object c) => ((Control)c).Name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsStringNotEqual(
            object c, 
            object e
        )
        {
            // Compares by value, not by reference, and ordinal and case-sensitive; two nulls are
            // equal, and null differs from an empty string. A non-string argument throws
            // InvalidCastException.
            return (string)c != (string)e;
        }

        /// <summary>
        /// Valid SelectedIndex values run from 0 to TabCount - 1, with -1 when nothing is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTabCount(object c) => ((TabControl)c).TabCount;

        /// <summary>
        /// The page is appended, so with two pages already present the new one gets index 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTabPage(
            object c, 
            object e
        ) => ((TabControl.TabPageCollection)c).Add((TabPage)e);

        /// <summary>
        /// Raises the item's Click as though the user clicked it, so the item's handlers run
        /// synchronously here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformToolStripClick(object c) => ((ToolStripItem)c).PerformClick();

        /// <summary>
        /// Setting Handled to true stops the control's own default processing of this key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeyEventHandled(
            object c, 
            bool e
        ) => ((KeyEventArgs)c).Handled = e;

        /// <summary>
        /// The selection object is the editor's own, so later SetSelectionType or GetSelectedText
        /// calls act on the live editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditorSelection(
            object c
        ) => ((SyntaxEdit)c).Selection;

        /// <summary>
        /// Expects the ISelection from GetEditorSelection, not the editor itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedText(
            object c
        ) => ((ISelection)c).SelectedText;

        /// <summary>
        /// Culture-sensitive under the current culture, not ordinal. A null prefix throws, and an
        /// empty prefix always matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringStartsWith(
            object c, 
            object e
        ) => ((string)c).StartsWith((string)e);

        /// <summary>
        /// Throws ArgumentOutOfRangeException when e is negative or greater than the length. e
        /// equal to the length gives an empty string, e.g. SubstringFrom("abc", 3) is "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(
            object c, 
            int e
        ) => ((string)c).Substring(e);

        /// <summary>
        /// Culture-sensitive like StringStartsWith. An empty suffix always matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEndsWith(
            object c, 
            object e
        ) => ((string)c).EndsWith((string)e);

        /// <summary>
        /// Used with the substring helpers, e.g. SubstringRange(s, 0, GetStringLength(s) - 1) drops
        /// the last character, and throws for an empty s because the length becomes -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c) => ((string)c).Length;

        /// <summary>
        /// Needs e + g to be no more than the length, so SubstringRange("abcdef", 2, 3) is "cde"
        /// and SubstringRange("abc", 2, 3) throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringRange(
            object c, 
            int e, 
            int g
        ) => ((string)c).Substring(e, g);

        /// <summary>
        /// Blocks until the form closes. The caller is responsible for disposing the form
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object c) => ((Form)c).ShowDialog();

        /// <summary>
        /// The page must already belong to this control, or the selection does not change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedTab(
            object c, 
            object e
        ) => ((TabControl)c).SelectedTab = (TabPage)e;

        /// <summary>
        /// Forwards e as a string to DoAction; a non-string e throws before the editor is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DoUndoAction(
            object c, 
            object e
        ) => ((ActionEditor)c).DoAction((string)e);

        /// <summary>
        /// Boxed as object; ExecuteRefresh and ExecuteReload cast it to UndoStackEngine, so another
        /// type throws there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUndoEngine(
            object c
        ) => ((ActionEditor)c).GetUndoEngineExt();

        /// <summary>
        /// Calls PerformUndo on the engine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExecuteRefresh(
            object c
        ) => ((global::UndoServices.UndoStackEngine)c).PerformUndo();

        /// <summary>
        /// Calls PerformRedo on the engine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExecuteReload(
            object c
        ) => ((global::UndoServices.UndoStackEngine)c).PerformRedo();

        /// <summary>
        /// c must be a ToolStripButton, not any ToolStripItem, or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsToolStripButtonChecked(object c) => ((ToolStripButton)c).Checked;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWrappedDefault(
            object c
        ) => ((ValueWrapper)c).GetSelectedObject();

        /// <summary>
        /// Null when c is top-level or has not been added to a container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlParent(object c) => ((Control)c).Parent;

        /// <summary>
        /// Null when the component is not sited in a container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComponentSite(object c) => ((System.ComponentModel.Component)c).Site;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(
            RuntimeTypeHandle c
        )
        {
            // A default handle gives null rather than throwing.
            return Type.GetTypeFromHandle(c);
        }

        /// <summary>
        /// GetService returns null when the surface offers no such service, so callers must check
        /// before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDesignService(
            object c, 
            Type e
        ) => ((DesignSurface)c).GetService(e);

        /// <summary>
        /// Uses the single-argument overload, so the selection type is left to the service's
        /// default rather than chosen here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedComponents2(
            object c, 
            object e
        ) => ((ISelectionService
            )c).SetSelectedComponents((System.Collections.ICollection)e);

        /// <summary>
        /// e must be a DesignSurfaceToolboxBridge; it is handed to ShowComponents on the factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssignPropertyGridItem(
            object c, 
            object e
        ) => ((DesignerHostFactory)c).ShowComponents((global::DesignSurfaceToolbox.DesignSurfaceToolboxBridge)e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWaitCursor()
        {
            // Shared cursor from the framework; it is not disposed here.
            return Cursors.WaitCursor;
        }

        /// <summary>
        /// The cursor shows only while the pointer is over c, and it stays until another call sets
        /// GetDefaultCursor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(
            object c, 
            object e
        ) => ((Control)c).Cursor = (Cursor)e;

        /// <summary>
        /// Calls GetDesignerLoader on the ActionEditor and returns the result boxed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWrappedActionValue(
            object c
        ) => ((ActionEditor)c).GetDesignerLoader();

        /// <summary>
        /// Text is what the user sees, separate from Name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c) => ((Control)c).Text;

        /// <summary>
        /// Casts e to string and passes it to SaveCode on the descriptor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyStringSetting(
            object c, 
            object e
        ) => ((DynamicCalls.ControlDescriptor)c).SaveCode((string)e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        /// <summary>
        /// The row setters below cast their value to Byte[], so this result is only storable there
        /// if it is a byte array or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToByteArray(
            object c
        )
        {
            return ConvertTo.ByteArr(c);
        }

        /// <summary>
        /// Changes the in-memory row only; UpdateStableDescRow is the separate call that runs the
        /// row's Update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStableDescServerCode(
            object c, 
            object e
        ) => ((STABLEDESCRow)c).SERVERCODE = (Byte[])e;

        /// <summary>
        /// Same cast rules as SetStableDescServerCode; a null e stores null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStableDescClientCode(
            object c, 
            object e
        ) => ((STABLEDESCRow)c).CLIENTCODE = (Byte[])e;

        /// <summary>
        /// Run after the code setters, since it acts on whatever values the row holds at the time
        /// of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateStableDescRow(
            object c
        ) => ((BaseRow<STABLEDESCInfo>)c).Update();

        /// <summary>
        /// Changes the in-memory row only; UpdateFormRow is the separate call that runs the row's
        /// Update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormServerCode(
            object c, 
            object e
        ) => ((SFORMRow)c).SERVERCODE = (Byte[])e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientCode(
            object c, 
            object e
        ) => ((SFORMRow)c).CLIENTCODE = (Byte[])e;

        /// <summary>
        /// Run after SetFormServerCode and SetFormClientCode so the row's Update sees both values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateFormRow(
            object c
        ) => ((BaseRow<SFORMInfo>)c).Update();

        /// <summary>
        /// Returned boxed, so callers cast it back to the field's own type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormStableDescId(
            object c
        ) => ((SFORMRow)c).STABLEDESCID;

        /// <summary>
        /// LOAI and FORMTYPE are separate fields, read by GetFormKind and GetFormType respectively.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormKind(object c) => ((SFORMRow)c).LOAI;

        /// <summary>
        /// This control implements ElleTix.Sys.IManagement, so it can be passed as e.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetManagement2(
            object c, 
            object e
        ) => ((ElleTix.Sys.DynamicAeForm)c).SetManagement((ElleTix.Sys.IManagement)e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetLocalState()
        {
            WriteStatus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadConfiguration()
        {
            ElleTix.Sys.Config.Initialize();
        }

        /// <summary>
        /// Null when the control has no pages or no selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedTab(
            object c
        ) => ((TabControl)c).SelectedTab;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object c) => ((Control)c).Controls;

        /// <summary>
        /// Adding a control that already belongs to another collection moves it here and sets its
        /// Parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(
            object c, 
            object e
        ) => ((Control.ControlCollection)c).Add((Control)e);

        /// <summary>
        /// Returns the stored bytes boxed; BytesToString turns them into text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStableDescClientCode(
            object c
        ) => ((STABLEDESCRow)c).CLIENTCODE;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BytesToString(
            object c
        )
        {
            // The argument must be a byte array or null; any other type throws
            // InvalidCastException.
            return ConvertTo.StringEx((Byte[])c);
        }

        /// <summary>
        /// Reads NAME, the same field as GetStableDescLabel, so both return the same value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStableDescName(
            object c
        ) => ((STABLEDESCRow)c).NAME;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(
            object c, 
            object e
        )
        {
            // A null operand counts as empty, so ConcatTwo(null, "x") returns "x". The result is
            // never null.
            return (string)c + (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormClientCode(
            object c
        ) => ((SFORMRow)c).CLIENTCODE;

        /// <summary>
        /// Returns FORMTYPE, distinct from the LOAI value returned by GetFormKind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormType(object c) => ((SFORMRow)c).FORMTYPE;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormClassName(
            object c
        ) => ((SFORMRow)c).CLASSNAME;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormName(object c) => ((SFORMRow)c).NAME;

        /// <summary>
        /// With StringSplitOptions.RemoveEmptyEntries, "a,,b" split on ',' gives ["a", "b"]; with
        /// None it gives ["a", "", "b"].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(
            object c, 
            object e, 
            StringSplitOptions g
        ) => ((string)c).Split((Char[])e, g);

        /// <summary>
        /// Casts to string and passes it to LoaiBoDauTiengViet; a non-string argument throws first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveDiacritics(object c)
        {
            return ElleTix.Sys.DbUtils.LoaiBoDauTiengViet((string)c);
        }

        /// <summary>
        /// Casts to string and passes it to UpperFirstChar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CapitalizeFirstChar(object c)
        {
            return ElleTix.Sys.UiUtils.UpperFirstChar((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormId(object c) => ((SFORMRow)c).ID;

        /// <summary>
        /// A null e stores null; a non-string throws before the row changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClassName(
            object c, 
            object e
        ) => ((SFORMRow)c).CLASSNAME = (string)e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStableDescLabel(
            object c
        ) => ((STABLEDESCRow)c).NAME;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(
            object c, 
            object e, 
            object g
        )
        {
            // Same null handling as ConcatTwo: ConcatThree("a", null, "c") returns "ac".
            return (string)c + (string)e + (string)g;
        }

        /// <summary>
        /// Replaces every ordinal match, e.g. ReplaceText("a.b.c", ".", "") is "abc"; a null or
        /// empty search string throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(
            object c, 
            object e, 
            object g
        ) => ((string)c).Replace((string)e, (string)g);

        /// <summary>
        /// Assigning Text replaces the whole content of the text source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditorText(
            object c, 
            object e
        ) => ((TextSource)c).Text = (string)e;

        /// <summary>
        /// Paints any areas already invalidated right away without invalidating more, e.g. so a
        /// cursor change shows before a long task.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControl(
            object c
        ) => ((Control)c).Update();

        /// <summary>
        /// Returned boxed; pass it through BytesToString to read it as text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStableDescServerCode(
            object c
        ) => ((STABLEDESCRow)c).SERVERCODE;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormServerCode(
            object c
        ) => ((SFORMRow)c).SERVERCODE;

        /// <summary>
        /// Returns the editor's gutter, which SetGutterOptions expects as its first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditorGutter(
            object c
        ) => ((SyntaxEdit)c).Gutter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGutterOptions(
            object c, 
            GutterOptions e
        ) => ((IGutter)c).Options = e;

        /// <summary>
        /// e must implement ITextSource, or the cast throws before the editor changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditorSource(
            object c, 
            object e
        ) => ((SyntaxEdit)c).Source = (ITextSource)e;

        /// <summary>
        /// c must be the ISelection from GetEditorSelection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectionType(
            object c, 
            SelectionType e
        ) => ((ISelection)c).SelectionType = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSyntaxOptions(
            object c, 
            SyntaxOptions e
        ) => ((SyntaxParser)c).Options = e;

        /// <summary>
        /// ToCharArray allocates a new array on every call, so later changes to the array do not
        /// affect the string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToCharArray3(
            object c
        ) => ((string)c).ToCharArray();

        /// <summary>
        /// Usually fed by ToCharArray3; a null e passes the cast unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCodeCompletionChars(
            object c, 
            object e
        ) => ((SyntaxParser)c).CodeCompletionChars = (Char[])e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditorLexer(
            object c, 
            object e
        ) => ((SyntaxEdit)c).Lexer = (ILexer)e;

        /// <summary>
        /// DockStyle.Fill makes c take all of its parent's client area left over after docked
        /// siblings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(
            object c, 
            DockStyle e
        ) => ((Control)c).Dock = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditorBorderStyle(
            object c, 
            EditBorderStyle e
        ) => ((SyntaxEdit)c).BorderStyle = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAllowDrop(
            object c, 
            bool e
        ) => ((Control)c).AllowDrop = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditorIndentOptions(
            object c, 
            IndentOptions e
        ) => ((SyntaxEdit)c).IndentOptions = e;

        /// <summary>
        /// Returns the editor's brace-matching object, which SetEditorBracesOptions expects as its
        /// first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditorBraces(
            object c
        ) => ((SyntaxEdit)c).Braces;

        /// <summary>
        /// c must be the object from GetEditorBraces, which is cast to IEditBraceMatching.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditorBracesOptions(
            object c, 
            BracesOptions e
        ) => ((IEditBraceMatching)c).BracesOptions = e;
   }
}
