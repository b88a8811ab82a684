/*
 * Static helpers that each cast an object argument to one concrete WinForms, ADO.NET, Krypton or
 * data-layer type and then do a single property read or write, indexer lookup or method call. They
 * let the rest of the form pass loosely typed values around and touch members only through these
 * calls. An argument of the wrong type throws InvalidCastException at the cast. A null argument
 * passes the cast and then fails with NullReferenceException when the member is used, except in
 * the concatenation helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElleTix.Sys;
using App.Controls;
using App.Editing;
using ObjectSearch;
using TableModels;

namespace DesignTree;
partial class DesignTreeForm : ElleTix.Sys.No1Form
{
	internal static object GetControlText(object c) => ((System.Windows.Forms.Control)c).Text;
	internal static void SetNavigatorSelectedPage(object c, object e) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).SelectedPage = (ComponentFactory.Krypton.Navigator.KryptonPage)e;
	internal static object GetWaitCursor() => System.Windows.Forms.Cursors.WaitCursor;
	internal static void SetControlCursor(object c, object e) => ((System.Windows.Forms.Control)c).Cursor = (System.Windows.Forms.Cursor)e;
	internal static object GetDefaultCursor() => System.Windows.Forms.Cursors.Default;
	internal static void SelectControl(object c) => ((System.Windows.Forms.Control)c).Select();
	internal static System.Windows.Forms.MouseButtons GetMouseButton(object c) => ((System.Windows.Forms.MouseEventArgs)c).Button;
	/// <summary>
	/// Returns the point in the clicked control's client coordinates, so it pairs with
	/// GetTreeNodeAt; GetCursorPosition gives screen coordinates instead.
	/// </summary>
	internal static System.Drawing.Point GetMouseLocation(object c) => ((System.Windows.Forms.MouseEventArgs)c).Location;
	/// <summary>
	/// TreeView.GetNodeAt returns null when no node lies under the point, so callers must check
	/// before using the result.
	/// </summary>
	internal static object GetTreeNodeAt(object c, System.Drawing.Point e) => ((System.Windows.Forms.TreeView)c).GetNodeAt(e);
	internal static void SetTreeSelectedNode(object c, object e) => ((System.Windows.Forms.TreeView)c).SelectedNode = (System.Windows.Forms.TreeNode)e;
	/// <summary>
	/// Root nodes have level 0, and each nesting step adds one, so a child of a root node reports
	/// 1.
	/// </summary>
	internal static int GetTreeNodeLevel(object c) => ((System.Windows.Forms.TreeNode)c).Level;
	internal static System.Drawing.Point GetCursorPosition() => System.Windows.Forms.Cursor.Position;
	/// <summary>
	/// ToolStripDropDown.Show(Point) treats the point as a screen location, which matches what
	/// GetCursorPosition returns.
	/// </summary>
	internal static void ShowDropDown(object c, System.Drawing.Point e) => ((System.Windows.Forms.ToolStripDropDown)c).Show(e);
	internal static object GetTreeSelectedNode(object c) => ((System.Windows.Forms.TreeView)c).SelectedNode;
	internal static void SetToolItemVisible(object c, bool e) => ((System.Windows.Forms.ToolStripItem)c).Visible = e;
	internal static bool GetToolItemEnabled(object c) => ((System.Windows.Forms.ToolStripItem)c).Enabled;
	internal static int GetStringLength(object c) => ((string)c).Length;
	internal static object GetWrappedRecord(object c) => ((IRecordWrapper)c).GetRecord();
	internal static bool IsCheckBoxChecked(object c) => ((System.Windows.Forms.CheckBox)c).Checked;
	internal static object GetWrappedValue(object c) => ((IRecordWrapper)c).GetValue();
	/// <summary>
	/// Throws ArgumentOutOfRangeException when the index is not below the collection's Count.
	/// </summary>
	internal static object GetControlAt(object c, int e) => ((System.Windows.Forms.Control.ControlCollection)c)[e];
	internal static void ReloadRecord(object c) => ((ColumnEditor)c).Reload();
	internal static object GetTreeNodeText(object c) => ((System.Windows.Forms.TreeNode)c).Text;
	/// <summary>
	/// String concatenation treats a null operand as empty, so ("a", null, "b") yields "ab".
	/// </summary>
	internal static object ConcatThree(object c, object e, object g) => (string)c + (string)e + (string)g;
	internal static System.Windows.Forms.DialogResult ConfirmYesNo(object c) => Msg.ShowYesNo((string)c);
	internal static object GetStableDescName(object c) => ((DbMapping.STABLEDESCRow)c).NAME;
	/// <summary>
	/// The single-argument StartsWith compares using the current culture, not ordinal rules.
	/// </summary>
	internal static bool StringStartsWith(object c, object e) => ((string)c).StartsWith((string)e);
	internal static void ShowErrorMessage(object c) => Msg.ShowError((string)c);
	internal static object ConcatTwo(object c, object e) => (string)c + (string)e;
	internal static void ExecuteSql(object c, object e) => ((ElleTix.Db.Database)c).ExecSql((string)e);
	internal static void DeleteRow(object c) => ((ElleTix.Db.BaseRow<DbMapping.STABLEDESCInfo>)c).Delete();
	/// <summary>
	/// Works for any ADO.NET collection derived from InternalDataCollectionBase, such as the row
	/// and column collections of a DataTable.
	/// </summary>
	internal static int GetCollectionCount(object c) => ((System.Data.InternalDataCollectionBase)c).Count;
	/// <summary>
	/// The DataRow name indexer throws ArgumentException for an unknown column and returns
	/// DBNull.Value for a stored null.
	/// </summary>
	internal static object GetRowValue(object c, object e) => ((System.Data.DataRow)c)[(string)e];
	internal static object GetNewLine() => System.Environment.NewLine;
	/// <summary>
	/// string.Concat treats null array elements as empty, but a null array throws
	/// ArgumentNullException.
	/// </summary>
	internal static object ConcatStrings(object c) => string.Concat((string[])c);
	internal static object GetExceptionMessage(object c) => ((System.Exception)c).Message;
	internal static void ShowWarningMessage(object c) => Msg.ShowWarning((string)c);
	internal static void ReloadForm(object c, object e) => ((ElleTix.Sys.SFORMAe)c).ReLoad((string)e);
	internal static object GetFormDataRow(object c) => ((ElleTix.Sys.SFORMAe)c).GetDataRow();
	internal static int GetFormType(object c) => ((DbMapping.SFORMRow)c).FORMTYPE;
	/// <summary>
	/// Reads the LOAI field as an int, next to FORMTYPE just above.
	/// </summary>
	internal static int GetFormKind(object c) => ((DbMapping.SFORMRow)c).LOAI;
	internal static object ConcatFour(object c, object e, object g, object i) => (string)c + (string)e + (string)g + (string)i;
	/// <summary>
	/// Calls EditFieldMappings on the panel. It performs no other save step.
	/// </summary>
	internal static void SaveRecord(object c) => ((BuildToolPanel)c).EditFieldMappings();
	internal static object GetStableDescLayout(object c) => ((DbMapping.STABLEDESCRow)c).AELAYOUT;
	/// <summary>
	/// The value must be a byte array or null; any other type fails the cast before the row is
	/// touched.
	/// </summary>
	internal static void SetStableDescLayout(object c, object e) => ((DbMapping.STABLEDESCRow)c).AELAYOUT = (byte[])e;
	internal static object GetStableDescDesignCode(object c) => ((DbMapping.STABLEDESCRow)c).DESIGNCODE;
	internal static void SetStableDescDesignCode(object c, object e) => ((DbMapping.STABLEDESCRow)c).DESIGNCODE = (byte[])e;
	internal static object GetStableDescCode(object c) => ((DbMapping.STABLEDESCRow)c).CODE;
	internal static void SetStableDescCode(object c, object e) => ((DbMapping.STABLEDESCRow)c).CODE = (byte[])e;
	/// <summary>
	/// Applies whatever AELAYOUT, DESIGNCODE and CODE values were set on the row through the
	/// setters above.
	/// </summary>
	internal static void ApplyStableDescUpdate(object c) => ((ElleTix.Db.BaseRow<DbMapping.STABLEDESCInfo>)c).Update();
	internal static object GetFormLayout(object c) => ((DbMapping.SFORMRow)c).AELAYOUT;
	internal static void SetFormLayout(object c, object e) => ((DbMapping.SFORMRow)c).AELAYOUT = (byte[])e;
	internal static object GetFormDesignCode(object c) => ((DbMapping.SFORMRow)c).DESIGNCODE;
	internal static void SetFormDesignCode(object c, object e) => ((DbMapping.SFORMRow)c).DESIGNCODE = (byte[])e;
	internal static object GetFormCode(object c) => ((DbMapping.SFORMRow)c).CODE;
	internal static void SetFormCode(object c, object e) => ((DbMapping.SFORMRow)c).CODE = (byte[])e;
	/// <summary>
	/// Counterpart of ApplyStableDescUpdate for form rows, used after the form layout and code
	/// setters.
	/// </summary>
	internal static void ApplyFormUpdate(object c) => ((ElleTix.Db.BaseRow<DbMapping.SFORMInfo>)c).Update();
	/// <summary>
	/// The explicit conversion keeps the full value on 64-bit processes and sign-extends on 32-bit
	/// ones, so a handle of 4660 becomes 4660L either way.
	/// </summary>
	internal static long IntPtrToLong(IntPtr c) => (long)c;
	/// <summary>
	/// Reads the modifier keys held at the moment of the call, not the ones recorded in a
	/// particular key event.
	/// </summary>
	internal static System.Windows.Forms.Keys GetModifierKeys() => System.Windows.Forms.Control.ModifierKeys;
	internal static bool IsKeyPressSuppressed(object c) => ((System.Windows.Forms.KeyEventArgs)c).SuppressKeyPress;
	internal static bool IsKeyHandled(object c) => ((System.Windows.Forms.KeyEventArgs)c).Handled;
	internal static bool IsControlDisposed(object c) => ((System.Windows.Forms.Control)c).IsDisposed;
	/// <summary>
	/// Reading Control.Handle creates the window handle if it does not exist yet, so calling this
	/// on a control that is not shown has that side effect.
	/// </summary>
	internal static IntPtr GetControlHandle(object c) => ((System.Windows.Forms.Control)c).Handle;
	internal static System.Windows.Forms.Keys GetKeyCode(object c) => ((System.Windows.Forms.KeyEventArgs)c).KeyCode;
	internal static bool IsAltPressed(object c) => ((System.Windows.Forms.KeyEventArgs)c).Alt;
	internal static object GetTableColumns(object c) => ((System.Data.DataTable)c).Columns;
	/// <summary>
	/// DataColumnCollection.Add throws DuplicateNameException if the table already has a column
	/// with that name.
	/// </summary>
	internal static object AddColumn(object c, object e, Type g) => ((System.Data.DataColumnCollection)c).Add((string)e, g);
	/// <summary>
	/// NewRow only creates a row with the table's schema; it is not part of the table until it is
	/// passed to AddTableRow.
	/// </summary>
	internal static object CreateTableRow(object c) => ((System.Data.DataTable)c).NewRow();
	internal static void SetRowValue(object c, object e, object g) => ((System.Data.DataRow)c)[(string)e] = g;
	internal static object GetTreeImageList(object c) => ((System.Windows.Forms.TreeView)c).ImageList;
	internal static int GetTreeNodeImageIndex(object c) => ((System.Windows.Forms.TreeNode)c).ImageIndex;
	internal static object GetImageAt(object c, int e) => ((System.Windows.Forms.ImageList.ImageCollection)c)[e];
	/// <summary>
	/// Throws if the row belongs to another table or has already been added.
	/// </summary>
	internal static void AddTableRow(object c, object e) => ((System.Data.DataRowCollection)c).Add((System.Data.DataRow)e);
	internal static object GetWrappedItem(object c) => ((ObjectSearchForm)c).GetSelectedConfigRow();
	internal static object GetConfigRow(object c) => ((ElleTix.Db.BaseRow<DbMapping.SCONFIGInfo>)c).Row;
	internal static object LoadConfigForm(object c) => ElleTix.Sys.Config.GetForm((string)c);
	/// <summary>
	/// Empties the row-to-node map in place, so every holder of the same dictionary sees it
	/// cleared.
	/// </summary>
	internal static void ClearTreeNodeMap(object c) => ((Dictionary<DataRow, TreeNode>)c).Clear();
	internal static object GetStableDescTsLayout(object c) => ((DbMapping.STABLEDESCRow)c).TSLAYOUT;
	internal static object GetFormTsLayout(object c) => ((DbMapping.SFORMRow)c).TSLAYOUT;
}
