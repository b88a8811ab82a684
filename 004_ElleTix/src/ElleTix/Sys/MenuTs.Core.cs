/*
 * Static helpers for the MenuTs control. Each one takes its arguments as object, casts them to a
 * concrete type (menu rows, form rows, tool strip items, grids, delegates, the database) and hands
 * them to exactly one member or static call, boxing any result as object. None of them keeps state
 * between calls. A wrong argument type throws InvalidCastException at the cast. A null argument
 * passes a reference cast and then throws NullReferenceException at the member access, except
 * where the call itself accepts null. Several helpers only forward to other MenuTs members, so
 * their behaviour is whatever those members do.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Db;
using ElleTix.Sys.Ts;
using ElleTix.Utils;

namespace ElleTix.Sys
{
	public partial class MenuTs : UserControl
	{
		/// <summary>
		/// Casts the key to string before asking Config.GetImageByID, so a non-string key fails at
		/// the cast rather than inside the lookup.
		/// </summary>
		internal static object LoadImageById(object c) {
			#pragma warning disable CS8603
			return Config.GetImageByID((string)c);
			#pragma warning restore CS8603
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// Returns whatever object was stored in the item's Tag, without inspecting or converting
		/// it.
		/// </summary>
		internal static object GetItemTag(object c) {
			#pragma warning disable CS8602
			return ((ToolStripItem)c).Tag;
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// Forwards the argument unchanged to DispatchCore; there is no cast or check here, so all
		/// validation happens in DispatchCore.
		/// </summary>
		internal static void Dispatch(object c) {
			#pragma warning disable CS8602
			DispatchCore(c);
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8603
			#pragma warning restore CS8603

		/// <summary>
		/// Argument order matters: the first argument must be the Database and the second the
		/// string given to GetFirstField.
		/// </summary>
		internal static object GetFirstField3(object c, object e) {
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			return ((Database)c).GetFirstField((string)e);
			#pragma warning restore CS8604
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8632
			#pragma warning restore CS8632

		/// <summary>
		/// Resolves the role through this class's GetRole; GetRoleFromDb below goes to
		/// DbUtils.GetRole instead.
		/// </summary>
		internal static RoleMode ResolveRole(object c) {
			#pragma warning disable CS8632
			return GetRole((string)c);
			#pragma warning restore CS8632
		}

			#pragma warning disable CS8632
			#pragma warning restore CS8632

		/// <summary>
		/// Shows the form modally; the call blocks until the form closes and returns the
		/// DialogResult it closed with.
		/// </summary>
		internal static DialogResult ShowDialogResult(object c) {
			#pragma warning disable CS8602
			return ((Form)c).ShowDialog();
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// Looks up a table description by its string key through Config.GetTableByID.
		/// </summary>
		internal static object LoadTableById(object c) {
			#pragma warning disable CS8603
			#pragma warning disable CS8604
			return Config.GetTableByID((string)c);
			#pragma warning restore CS8604
			#pragma warning restore CS8603
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// Looks up a form by its string key through Config.GetForm.
		/// </summary>
		internal static object LoadForm(object c) {
			#pragma warning disable CS8632
			return Config.GetForm((string)c);
			#pragma warning restore CS8632
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// Resolves a role from the string through DbUtils.GetRole rather than this class's own
		/// GetRole.
		/// </summary>
		internal static RoleMode GetRoleFromDb(object c) {
			#pragma warning disable CS8603
			#pragma warning disable CS8604
			return DbUtils.GetRole((string)c);
			#pragma warning restore CS8604
			#pragma warning restore CS8603
		}

		/// <summary>
		/// Does no casting, because both values arrive already typed; the int and the RoleMode go
		/// straight to DbUtils.CanActivate.
		/// </summary>
		internal static bool HasRoleRight(int c, RoleMode e) {
			return DbUtils.CanActivate(c, e);
		}

		/// <summary>
		/// Takes no input and returns SystemConfig.ChucNangMacDinh as it is at the moment of the
		/// call.
		/// </summary>
		internal static object GetDefaultFunction() {
			#pragma warning disable CS8603
			return SystemConfig.ChucNangMacDinh;
			#pragma warning restore CS8603
		}

		/// <summary>
		/// Joins three strings in argument order, so "a", "b", "c" gives "abc"; String.Concat
		/// treats a null piece as empty, so "a", null, "c" gives "ac".
		/// </summary>
		internal static object ConcatThreeStrings(object c, object e, object g) {
			#pragma warning disable CS8604
			return String.Concat((string)c, (string)e, (string)g);
			#pragma warning restore CS8604
		}

		/// <summary>
		/// Same order as GetFirstField3: the Database comes first and the string passed to
		/// GetFirstRow second.
		/// </summary>
		internal static object LoadFirstRow(object c, object e) {
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			return ((Database)c).GetFirstRow((string)e);
			#pragma warning restore CS8604
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Forwards the argument unchanged to ResolveValueCore and returns its result.
		/// </summary>
		internal static object ResolveValue(object c) {
			#pragma warning disable CS8603
			return ResolveValueCore(c);
			#pragma warning restore CS8603
		}

			#pragma warning disable CS8603
			#pragma warning restore CS8603
			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8604
			#pragma warning restore CS8604

		/// <summary>
		/// Two-string form of ConcatThreeStrings: "x" and "y" give "xy", and a null piece counts as
		/// empty.
		/// </summary>
		internal static object ConcatTwoStrings(object c, object e) {
			#pragma warning disable CS8604
			return String.Concat((string)c, (string)e);
			#pragma warning restore CS8604
		}

		/// <summary>
		/// Returns the item's Text; the cast back to string is left to the caller.
		/// </summary>
		internal static object GetItemText(object c) {
			#pragma warning disable CS8602
			return ((ToolStripItem)c).Text;
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8602
			#pragma warning disable CS8604
			#pragma warning restore CS8604
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// Passes the string to DbUtils.CanLogin and returns its answer unchanged.
		/// </summary>
		internal static bool CanLoginDb(object c) {
			#pragma warning disable CS8604
			return DbUtils.CanLogin((string)c);
			#pragma warning restore CS8604
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// Passes all seven arguments, in the same order, to CreateTreeGridManager; only the
		/// MENU_OPERATION value is typed here.
		/// </summary>
		internal static object ExecuteMenuOperation(object c, object e, object g, object i, object j, object m, MENU_OPERATION o) {
			return CreateTreeGridManager(c, e, g, i, j, m, o);
		}

		/// <summary>
		/// Calls OpenMenuEditor with the argument and returns nothing.
		/// </summary>
		internal static void CleanUp(object c) {
			OpenMenuEditor(c);
		}

		/// <summary>
		/// Returns what CreateMenuContent builds from the argument.
		/// </summary>
		internal static object Extract(object c) {
			return CreateMenuContent(c);
		}

		/// <summary>
		/// Calls ShowImageForm with both arguments in the order received.
		/// </summary>
		internal static void ApplyChange(object c, object e) {
			ShowImageForm(c, e);
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// Reads NAME from a STABLEDESCRow.
		/// </summary>
		internal static object GetTableName(object c) {
			#pragma warning disable CS8602
			return ((STABLEDESCRow)c).NAME;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// The second argument must be a CustomAeFormHandler or null; the first and third are
		/// strings passed to Config.CreateAeForm in that order.
		/// </summary>
		internal static object CreateAddEditForm(object c, object e, object g) {
			#pragma warning disable CS8602
			#pragma warning disable CS8631
			return Config.CreateAeForm((string)c, (CustomAeFormHandler)e, (string)g);
			#pragma warning restore CS8631
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8604
			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning restore CS8604

		/// <summary>
		/// Reads LOCTHEOLOAI as an int; SetMenuFilterByType writes the same column back.
		/// </summary>
		internal static int GetMenuFilterByType(object c) {
			#pragma warning disable CS8602
			return ((SMENURow)c).LOCTHEOLOAI;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Reads LOAI from a menu row; SetMenuType is its setter.
		/// </summary>
		internal static int GetMenuType(object c) {
			#pragma warning disable CS8602
			return ((SMENURow)c).LOAI;
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8604
			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning restore CS8604

		/// <summary>
		/// The first argument must implement IManagementSupport and the second IManagement; the
		/// second is handed to the first through SetManagement.
		/// </summary>
		internal static void AttachManagement(object c, object e) {
			#pragma warning disable CS8602
			((IManagementSupport)c).SetManagement((IManagement)e);
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Calls SetUnSave on a DynamicAeFormTs.
		/// </summary>
		internal static void MarkUnsaved(object c) {
			#pragma warning disable CS8602
			((DynamicAeFormTs)c).SetUnSave();
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// The cast needs exactly BaseRow&lt;SMENUInfo&gt;, because a BaseRow of any other type
		/// argument is a different type and fails the cast.
		/// </summary>
		internal static object GetMenuRow(object c) {
			#pragma warning disable CS8602
			return ((BaseRow<SMENUInfo>)c).Row;
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// DataTable.NewRow only builds a row with the table's schema; it is not in Rows until the
		/// caller adds it.
		/// </summary>
		internal static object CreateNewRow(object c) {
			#pragma warning disable CS8602
			return ((DataTable)c).NewRow();
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning disable CS8601
			#pragma warning restore CS8601
			#pragma warning restore CS8602

		/// <summary>
		/// Writes LOCTHEOLOAI; GetMenuFilterByType reads it.
		/// </summary>
		internal static void SetMenuFilterByType(object c, int e) {
			#pragma warning disable CS8602
			((SMENURow)c).LOCTHEOLOAI = e;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Reads LOAI from a form row, a different row type from the menu row read by GetMenuType.
		/// </summary>
		internal static int GetFormCategory(object c) {
			#pragma warning disable CS8602
			return ((SFORMRow)c).LOAI;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Writes LOAI on a menu row; GetMenuType reads it.
		/// </summary>
		internal static void SetMenuType(object c, int e) {
			#pragma warning disable CS8602
			((SMENURow)c).LOAI = e;
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8604
			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning restore CS8604
			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// Reads REFCONFIG from a form row; GetTableRefConfig reads the column of the same name
		/// from a table description row.
		/// </summary>
		internal static object GetFormRefConfig(object c) {
			#pragma warning disable CS8602
			return ((SFORMRow)c).REFCONFIG;
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// Returns the result of BuildMenuControl for the argument.
		/// </summary>
		internal static object GetCallerRow(object c) {
			return BuildMenuControl(c);
		}

			#pragma warning disable CS8602
			#pragma warning disable CS8601
			#pragma warning restore CS8601
			#pragma warning restore CS8602

		/// <summary>
		/// Calls InitializeLayout on a No1UserControl.
		/// </summary>
		internal static void InitializeLayout(object c) {
			#pragma warning disable CS8602
			((No1UserControl)c).InitializeLayout();
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8603
			#pragma warning restore CS8603
			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// Calls ReloadState on a No1UserControl.
		/// </summary>
		internal static void ReloadControlState(object c) {
			#pragma warning disable CS8602
			((No1UserControl)c).ReloadState();
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8602
			#pragma warning disable CS8601
			#pragma warning restore CS8601
			#pragma warning restore CS8602

		/// <summary>
		/// Calls Initialize on a No1Form.
		/// </summary>
		internal static void InitializeForm(object c) {
			#pragma warning disable CS8602
			((No1Form)c).Initialize();
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Reads IMAGE32 from a form row.
		/// </summary>
		internal static object GetFormImage(object c) {
			#pragma warning disable CS8602
			return ((SFORMRow)c).IMAGE32;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// The argument must be an Image, which BaseDynamicAe.PngIconFromImage turns into an icon.
		/// </summary>
		internal static object ConvertToPngIcon(object c) {
			#pragma warning disable CS8603
			return BaseDynamicAe.PngIconFromImage((Image)c);
			#pragma warning restore CS8603
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// Hands the argument to SystemTesting.Run as it is.
		/// </summary>
		internal static void RunSystemTest(object c) {
			SystemTesting.Run(c);
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// Looks up a code runner by its string key through Config.GetCodeRunner.
		/// </summary>
		internal static object LoadCodeRunner(object c) {
			#pragma warning disable CS8632
			return Config.GetCodeRunner((string)c);
			#pragma warning restore CS8632
		}

		/// <summary>
		/// Only the descriptor is cast; the second argument reaches Resolve as a plain object.
		/// </summary>
		internal static object InvokeResolver(object c, object e) {
			#pragma warning disable CS8604
			#pragma warning disable CS8602
			return ((DynamicCalls.ControlDescriptor)c).Resolve(e);
			#pragma warning restore CS8602
			#pragma warning restore CS8604
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// Reads REFCONFIG from a table description row.
		/// </summary>
		internal static object GetTableRefConfig(object c) {
			#pragma warning disable CS8602
			return ((STABLEDESCRow)c).REFCONFIG;
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			#pragma warning restore CS8604
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			#pragma warning restore CS8604
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			#pragma warning restore CS8604
			#pragma warning restore CS8602

		/// <summary>
		/// Color is a struct, so every call returns the same DarkCyan value and nothing the caller
		/// changes affects later calls.
		/// </summary>
		internal static Color GetHighlightColor() {
			#pragma warning disable CS8603
			return Color.DarkCyan;
			#pragma warning restore CS8603
		}

			#pragma warning disable CS8602
			#pragma warning disable CS8604
			#pragma warning restore CS8604
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning restore CS8602
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			#pragma warning restore CS8604
			#pragma warning restore CS8602

		/// <summary>
		/// Sets HasBorder on a TSButton to the given flag.
		/// </summary>
		internal static void SetButtonBorder(object c, bool e) {
			#pragma warning disable CS8602
			((TSButton)c).HasBorder = e;
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// OwnerItem is the parent item of an item inside a drop-down and null for an item placed
		/// directly on a strip.
		/// </summary>
		internal static object GetItemOwner(object c) {
			#pragma warning disable CS8602
			return ((ToolStripItem)c).OwnerItem;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Empties a map that is keyed by DataRow; the rows and items themselves are left alone.
		/// </summary>
		internal static void ClearItemMap(object c) {
			#pragma warning disable CS8602
			((Dictionary<DataRow, ToolStripItem>)c).Clear();
			#pragma warning restore CS8602
		}

			#pragma warning disable CS8602
			#pragma warning restore CS8602

		/// <summary>
		/// Sets the control's Height in pixels.
		/// </summary>
		internal static void SetControlHeight(object c, int e) {
			#pragma warning disable CS8602
			((Control)c).Height = e;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Returns the grid's DataSource as stored, with no cast to a table or view.
		/// </summary>
		internal static object GetGridDataSource(object c) {
			#pragma warning disable CS8602
			return ((TSGrid)c).DataSource;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// DataRowCollection.IndexOf returns -1 when the row is not in the collection, so a
		/// detached row gives -1 and not an exception.
		/// </summary>
		internal static int GetRowIndex(object c, object e) {
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			return ((DataRowCollection)c).IndexOf((DataRow)e);
			#pragma warning restore CS8604
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Indexes the item collection; an index outside 0 to Count-1 throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static object GetItemAt(object c, int e) {
			#pragma warning disable CS8602
			return ((ToolStripItemCollection)c)[e];
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Reads a column by name; an unknown name throws ArgumentException, and a null value comes
		/// back as DBNull.Value, not null.
		/// </summary>
		internal static object GetRowValue(object c, object e) {
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			return ((DataRow)c)[(string)e];
			#pragma warning restore CS8604
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Raises the item's Click as if the user had clicked it, so the item's Click handlers run.
		/// </summary>
		internal static void PerformItemClick(object c) {
			#pragma warning disable CS8602
			((ToolStripItem)c).PerformClick();
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Delegate.Combine returns a new delegate and does not change either argument; with one
		/// argument null it returns the other, so combining null with h gives h.
		/// </summary>
		internal static object CombineHandlers(object c, object e) {
			#pragma warning disable CS8603
			#pragma warning disable CS8604
			return Delegate.Combine((Delegate)c, (Delegate)e);
			#pragma warning restore CS8604
			#pragma warning restore CS8603
		}

		/// <summary>
		/// Delegate.Remove drops the last occurrence of e from c's invocation list; if e is absent
		/// it returns c, and removing the only handler gives null.
		/// </summary>
		internal static object RemoveHandler(object c, object e) {
			#pragma warning disable CS8603
			#pragma warning disable CS8604
			return Delegate.Remove((Delegate)c, (Delegate)e);
			#pragma warning restore CS8604
			#pragma warning restore CS8603
		}

		/// <summary>
		/// Invokes the handler list synchronously in subscription order; c must not be null, which
		/// it is once RemoveHandler has taken away every handler.
		/// </summary>
		internal static void RaiseEvent(object c, object e, object g) {
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			((EventHandler)c).Invoke(e, (EventArgs)g);
			#pragma warning restore CS8604
			#pragma warning restore CS8602
		}
	}
}
