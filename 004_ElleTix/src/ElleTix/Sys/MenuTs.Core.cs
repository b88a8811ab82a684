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
		internal static object LoadImageById(object c) {
			#pragma warning disable CS8603
			return Config.GetImageByID((string)c);
			#pragma warning restore CS8603
		}

		/// <summary>
		/// Returns the index at which the item was placed in the collection.
		/// </summary>
		internal static int AddToolStripItem(object c, object e) {
			#pragma warning disable CS8602
			return ((ToolStripItemCollection)c).Add((ToolStripItem)e);
			#pragma warning restore CS8602
		}

		internal static object GetItemTag(object c) {
			#pragma warning disable CS8602
			return ((ToolStripItem)c).Tag;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Like the other row getters, this reads the property from the typed row and adds no
		/// lookup of its own.
		/// </summary>
		internal static object GetReportId(object c) {
			#pragma warning disable CS8602
			return ((SREPORTRow)c).ID;
			#pragma warning restore CS8602
		}

		internal static void Dispatch(object c) {
			#pragma warning disable CS8602
			DispatchCore(c);
			#pragma warning restore CS8602
		}

		internal static int GetUserIsAdmin(object c) {
			#pragma warning disable CS8602
			return ((SUSERRow)c).ISADMIN;
			#pragma warning restore CS8602
		}

		internal static int GetUserStatus(object c) {
			#pragma warning disable CS8602
			return ((SUSERRow)c).STATUS;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// String.Concat treats null elements as empty strings, but a null array throws
		/// ArgumentNullException.
		/// </summary>
		internal static object ConcatStrings(object c) {
			#pragma warning disable CS8602
			return String.Concat((string[])c);
			#pragma warning restore CS8602
		}

		internal static object GetDatabase() {
			#pragma warning disable CS8603
			return Config.Db;
			#pragma warning restore CS8603
		}

		internal static object GetFirstField3(object c, object e) {
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			return ((Database)c).GetFirstField((string)e);
			#pragma warning restore CS8604
			#pragma warning restore CS8602
		}

		internal static int ToInt(object c) {
			#pragma warning disable CS8632
			return ConvertTo.Int(c);
			#pragma warning restore CS8632
		}

		internal static RoleMode ResolveRole(object c) {
			#pragma warning disable CS8632
			return GetRole((string)c);
			#pragma warning restore CS8632
		}

		internal static void ShowNoRightsMessage() {
			UiUtils.ShowNoRightsToAccess();
		}

		internal static bool CanLoginUser(object c) {
			#pragma warning disable CS8632
			return CanLogin((string)c);
			#pragma warning restore CS8632
		}

		/// <summary>
		/// Blocks until the form closes. A form shown with ShowDialog is not disposed on close, so
		/// the caller owns its disposal.
		/// </summary>
		internal static DialogResult ShowDialogResult(object c) {
			#pragma warning disable CS8602
			return ((Form)c).ShowDialog();
			#pragma warning restore CS8602
		}

		internal static object GetMenuFunctionId(object c) {
			#pragma warning disable CS8602
			return ((SMENURow)c).SFUNCTIONID;
			#pragma warning restore CS8602
		}

		internal static int GetMenuOperation(object c) {
			#pragma warning disable CS8602
			return ((SMENURow)c).OPERATION;
			#pragma warning restore CS8602
		}

		internal static object GetMenuTableDescId(object c) {
			#pragma warning disable CS8602
			return ((SMENURow)c).STABLEDESCID;
			#pragma warning restore CS8602
		}

		internal static object LoadTableById(object c) {
			#pragma warning disable CS8603
			#pragma warning disable CS8604
			return Config.GetTableByID((string)c);
			#pragma warning restore CS8604
			#pragma warning restore CS8603
		}

		internal static object GetTableFunctionId(object c) {
			#pragma warning disable CS8602
			return ((STABLEDESCRow)c).SFUNCTIONID;
			#pragma warning restore CS8602
		}

		internal static object GetMenuFormId(object c) {
			#pragma warning disable CS8602
			return ((SMENURow)c).SFORMID;
			#pragma warning restore CS8602
		}

		internal static object LoadForm(object c) {
			#pragma warning disable CS8632
			return Config.GetForm((string)c);
			#pragma warning restore CS8632
		}

		internal static int GetFormType(object c) {
			#pragma warning disable CS8602
			return ((SFORMRow)c).FORMTYPE;
			#pragma warning restore CS8602
		}

		internal static object GetFormFunctionId(object c) {
			#pragma warning disable CS8602
			return ((SFORMRow)c).SFUNCTIONID;
			#pragma warning restore CS8602
		}

		internal static RoleMode GetRoleFromDb(object c) {
			#pragma warning disable CS8603
			#pragma warning disable CS8604
			return DbUtils.GetRole((string)c);
			#pragma warning restore CS8604
			#pragma warning restore CS8603
		}

		internal static bool HasRoleRight(int c, RoleMode e) {
			return DbUtils.CanActivate(c, e);
		}

		internal static object GetDefaultFunction() {
			#pragma warning disable CS8603
			return SystemConfig.ChucNangMacDinh;
			#pragma warning restore CS8603
		}

		/// <summary>
		/// Null arguments are concatenated as empty strings, so the result is never null.
		/// </summary>
		internal static object ConcatThreeStrings(object c, object e, object g) {
			#pragma warning disable CS8604
			return String.Concat((string)c, (string)e, (string)g);
			#pragma warning restore CS8604
		}

		internal static object LoadFirstRow(object c, object e) {
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			return ((Database)c).GetFirstRow((string)e);
			#pragma warning restore CS8604
			#pragma warning restore CS8602
		}

		internal static object ResolveValue(object c) {
			#pragma warning disable CS8603
			return ResolveValueCore(c);
			#pragma warning restore CS8603
		}

		internal static object GetNewLine() {
			#pragma warning disable CS8603
			return Environment.NewLine;
			#pragma warning restore CS8603
		}

		internal static object GetExceptionMessage(object c) {
			#pragma warning disable CS8602
			return ((Exception)c).Message;
			#pragma warning restore CS8602
		}

		internal static void ShowWarningMessage(object c) {
			#pragma warning disable CS8604
			Msg.ShowWarning((string)c);
			#pragma warning restore CS8604
		}

		/// <summary>
		/// Null arguments count as empty. For example, ("A", null) gives "A".
		/// </summary>
		internal static object ConcatTwoStrings(object c, object e) {
			#pragma warning disable CS8604
			return String.Concat((string)c, (string)e);
			#pragma warning restore CS8604
		}

		internal static object GetItemText(object c) {
			#pragma warning disable CS8602
			return ((ToolStripItem)c).Text;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// This is an ordinal value comparison on string content, not a reference check. Two nulls
		/// compare equal, and null never equals an empty string.
		/// </summary>
		internal static bool AreStringsEqual(object c, object e) {
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			return (string)c == (string)e;
			#pragma warning restore CS8604
			#pragma warning restore CS8602
		}

		internal static object GetMenuId(object c) {
			#pragma warning disable CS8602
			return ((SMENURow)c).ID;
			#pragma warning restore CS8602
		}

		internal static int GetMenuShortcut(object c) {
			#pragma warning disable CS8602
			return ((SMENURow)c).SHORTCUT;
			#pragma warning restore CS8602
		}

		internal static bool CanLoginDb(object c) {
			#pragma warning disable CS8604
			return DbUtils.CanLogin((string)c);
			#pragma warning restore CS8604
		}

		internal static void InvokeSystemAction(object c, object e) {
			MiraRix.RunAction(c, e);
		}

		internal static bool IsCancelled(object c) {
			#pragma warning disable CS8602
			return ((CancelEventArgs)c).Cancel;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Forwards all seven arguments unchanged to CreateTreeGridManager, so their order must
		/// match that method's parameters.
		/// </summary>
		internal static object ExecuteMenuOperation(object c, object e, object g, object i, object j, object m, MENU_OPERATION o) {
			return CreateTreeGridManager(c, e, g, i, j, m, o);
		}

		/// <summary>
		/// Only forwards to OpenMenuEditor; it does nothing beyond that call.
		/// </summary>
		internal static void CleanUp(object c) {
			OpenMenuEditor(c);
		}

		/// <summary>
		/// Only forwards to CreateMenuContent and returns its result.
		/// </summary>
		internal static object Extract(object c) {
			return CreateMenuContent(c);
		}

		/// <summary>
		/// Only forwards to ShowImageForm with both arguments in the same order.
		/// </summary>
		internal static void ApplyChange(object c, object e) {
			ShowImageForm(c, e);
		}

		internal static object GetMenuReportId(object c) {
			#pragma warning disable CS8602
			return ((SMENURow)c).SREPORTID;
			#pragma warning restore CS8602
		}

		internal static object GetTableName(object c) {
			#pragma warning disable CS8602
			return ((STABLEDESCRow)c).NAME;
			#pragma warning restore CS8602
		}

		internal static object CreateAddEditForm(object c, object e, object g) {
			#pragma warning disable CS8602
			#pragma warning disable CS8631
			return Config.CreateAeForm((string)c, (CustomAeFormHandler)e, (string)g);
			#pragma warning restore CS8631
			#pragma warning restore CS8602
		}

		internal static void ReloadForm(object c, object e) {
			#pragma warning disable CS8604
			#pragma warning disable CS8602
			((IAddEditForm)c).ReLoad((string)e);
			#pragma warning restore CS8602
			#pragma warning restore CS8604
		}

		internal static int GetMenuFilterByType(object c) {
			#pragma warning disable CS8602
			return ((SMENURow)c).LOCTHEOLOAI;
			#pragma warning restore CS8602
		}

		internal static int GetMenuType(object c) {
			#pragma warning disable CS8602
			return ((SMENURow)c).LOAI;
			#pragma warning restore CS8602
		}

		internal static void SetFormValue(object c, object e, object g) {
			#pragma warning disable CS8604
			#pragma warning disable CS8602
			((IAddEditForm)c).SetValue((string)e, g);
			#pragma warning restore CS8602
			#pragma warning restore CS8604
		}

		internal static void AttachManagement(object c, object e) {
			#pragma warning disable CS8602
			((IManagementSupport)c).SetManagement((IManagement)e);
			#pragma warning restore CS8602
		}

		internal static void MarkUnsaved(object c) {
			#pragma warning disable CS8602
			((DynamicAeFormTs)c).SetUnSave();
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Reads the null flag of the wrapper row, not of the database value. Check it before
		/// reading SFORMRow fields from the same record.
		/// </summary>
		internal static bool IsRowNull(object c) {
			#pragma warning disable CS8602
			return ((BaseRow<SFORMInfo>)c).IsNull;
			#pragma warning restore CS8602
		}

		internal static object GetMenuRow(object c) {
			#pragma warning disable CS8602
			return ((BaseRow<SMENUInfo>)c).Row;
			#pragma warning restore CS8602
		}

		internal static object GetRowTable(object c) {
			#pragma warning disable CS8602
			return ((DataRow)c).Table;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// The new row takes the table's schema but stays detached until AddRow adds it to the Rows
		/// collection.
		/// </summary>
		internal static object CreateNewRow(object c) {
			#pragma warning disable CS8602
			return ((DataTable)c).NewRow();
			#pragma warning restore CS8602
		}

		internal static object GetFormTableDescId(object c) {
			#pragma warning disable CS8602
			return ((SFORMRow)c).STABLEDESCID;
			#pragma warning restore CS8602
		}

		internal static void SetMenuTableDescId(object c, object e) {
			#pragma warning disable CS8602
			#pragma warning disable CS8601
			((SMENURow)c).STABLEDESCID = (string)e;
			#pragma warning restore CS8601
			#pragma warning restore CS8602
		}

		internal static void SetMenuFilterByType(object c, int e) {
			#pragma warning disable CS8602
			((SMENURow)c).LOCTHEOLOAI = e;
			#pragma warning restore CS8602
		}

		internal static int GetFormCategory(object c) {
			#pragma warning disable CS8602
			return ((SFORMRow)c).LOAI;
			#pragma warning restore CS8602
		}

		internal static void SetMenuType(object c, int e) {
			#pragma warning disable CS8602
			((SMENURow)c).LOAI = e;
			#pragma warning restore CS8602
		}

		internal static object GetFormName(object c) {
			#pragma warning disable CS8602
			return ((SFORMRow)c).NAME;
			#pragma warning restore CS8602
		}

		internal static void SetMenuName(object c, object e) {
			#pragma warning disable CS8604
			#pragma warning disable CS8602
			((SMENURow)c).NAME = (string)e;
			#pragma warning restore CS8602
			#pragma warning restore CS8604
		}

		internal static object GetFormLayout(object c) {
			#pragma warning disable CS8602
			return ((SFORMRow)c).AELAYOUT;
			#pragma warning restore CS8602
		}

		internal static object GetFormRefConfig(object c) {
			#pragma warning disable CS8602
			return ((SFORMRow)c).REFCONFIG;
			#pragma warning restore CS8602
		}

		internal static object GetFormFilterConfig(object c) {
			#pragma warning disable CS8602
			return ((SFORMRow)c).FILTERCONFIG;
			#pragma warning restore CS8602
		}

		internal static object GetFormTableDesc(object c) {
			#pragma warning disable CS8602
			return ((SFORMRow)c).TABLEDESC;
			#pragma warning restore CS8602
		}

		internal static object GetFormId(object c) {
			#pragma warning disable CS8602
			return ((SFORMRow)c).ID;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Only forwards to BuildMenuControl and returns its result.
		/// </summary>
		internal static object GetCallerRow(object c) {
			return BuildMenuControl(c);
		}

		internal static void SetCallerMenu(object c, object e) {
			#pragma warning disable CS8602
			#pragma warning disable CS8601
			((No1UserControl)c).CallerMenuID = (SMENURow)e;
			#pragma warning restore CS8601
			#pragma warning restore CS8602
		}

		internal static void InitializeLayout(object c) {
			#pragma warning disable CS8602
			((No1UserControl)c).InitializeLayout();
			#pragma warning restore CS8602
		}

		internal static void SetFormBorderStyle(object c, FormBorderStyle e) {
			#pragma warning disable CS8602
			((Form)c).FormBorderStyle = e;
			#pragma warning restore CS8602
		}

		internal static void SetShowIcon(object c, bool e) {
			#pragma warning disable CS8602
			((Form)c).ShowIcon = e;
			#pragma warning restore CS8602
		}

		internal static void SetShowInTaskbar(object c, bool e) {
			#pragma warning disable CS8602
			((Form)c).ShowInTaskbar = e;
			#pragma warning restore CS8602
		}

		internal static Size GetControlSize(object c) {
			#pragma warning disable CS8602
			return ((Control)c).Size;
			#pragma warning restore CS8602
		}

		internal static void SetFormSize(object c, Size e) {
			#pragma warning disable CS8602
			((Form)c).Size = e;
			#pragma warning restore CS8602
		}

		internal static object GetControls2(object c) {
			#pragma warning disable CS8602
			return ((Control)c).Controls;
			#pragma warning restore CS8602
		}

		internal static void SetWindowState(object c, FormWindowState e) {
			#pragma warning disable CS8602
			((Form)c).WindowState = e;
			#pragma warning restore CS8602
		}

		internal static object GetPrimaryScreen() {
			#pragma warning disable CS8603
			return Screen.PrimaryScreen;
			#pragma warning restore CS8603
		}

		/// <summary>
		/// Bounds covers the whole screen, including the taskbar; WorkingArea would exclude it.
		/// </summary>
		internal static Rectangle GetScreenBounds(object c) {
			#pragma warning disable CS8602
			return ((Screen)c).Bounds;
			#pragma warning restore CS8602
		}

		internal static void ReloadControlState(object c) {
			#pragma warning disable CS8602
			((No1UserControl)c).ReloadState();
			#pragma warning restore CS8602
		}

		internal static void SetFormCallerMenu(object c, object e) {
			#pragma warning disable CS8602
			#pragma warning disable CS8601
			((No1Form)c).CallerMenuID = (SMENURow)e;
			#pragma warning restore CS8601
			#pragma warning restore CS8602
		}

		internal static void InitializeForm(object c) {
			#pragma warning disable CS8602
			((No1Form)c).Initialize();
			#pragma warning restore CS8602
		}

		internal static object GetFormImage(object c) {
			#pragma warning disable CS8602
			return ((SFORMRow)c).IMAGE32;
			#pragma warning restore CS8602
		}

		internal static object ConvertToPngIcon(object c) {
			#pragma warning disable CS8603
			return BaseDynamicAe.PngIconFromImage((Image)c);
			#pragma warning restore CS8603
		}

		internal static void SetFormIcon(object c, object e) {
			#pragma warning disable CS8602
			((Form)c).Icon = (Icon)e;
			#pragma warning restore CS8602
		}

		internal static void RunSystemTest(object c) {
			SystemTesting.Run(c);
		}

		internal static object GetFormClassName(object c) {
			#pragma warning disable CS8602
			return ((SFORMRow)c).CLASSNAME;
			#pragma warning restore CS8602
		}

		internal static object LoadCodeRunner(object c) {
			#pragma warning disable CS8632
			return Config.GetCodeRunner((string)c);
			#pragma warning restore CS8632
		}

		internal static object InvokeResolver(object c, object e) {
			#pragma warning disable CS8604
			#pragma warning disable CS8602
			return ((DynamicCalls.ControlDescriptor)c).Resolve(e);
			#pragma warning restore CS8602
			#pragma warning restore CS8604
		}

		internal static int GetTableType(object c) {
			#pragma warning disable CS8602
			return ((STABLEDESCRow)c).TABLETYPE;
			#pragma warning restore CS8602
		}

		internal static object GetTableRefConfig(object c) {
			#pragma warning disable CS8602
			return ((STABLEDESCRow)c).REFCONFIG;
			#pragma warning restore CS8602
		}

		internal static object GetTableColumns(object c) {
			#pragma warning disable CS8602
			return ((DataTable)c).Columns;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Adding a column whose name is already in the collection throws DuplicateNameException.
		/// Returns the new DataColumn.
		/// </summary>
		internal static object AddColumn(object c, object e, Type g) {
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			return ((DataColumnCollection)c).Add((string)e, g);
			#pragma warning restore CS8604
			#pragma warning restore CS8602
		}

		/// <summary>
		/// An empty search string throws ArgumentException, and a null replacement removes every
		/// match. For example, ("a-b-c", "-", null) gives "abc".
		/// </summary>
		internal static object ReplaceText(object c, object e, object g) {
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			return ((string)c).Replace((string)e, (string)g);
			#pragma warning restore CS8604
			#pragma warning restore CS8602
		}

		/// <summary>
		/// A column name that is not in the row's table throws ArgumentException. A null value is
		/// stored as null, not as DBNull.
		/// </summary>
		internal static void SetRowValue(object c, object e, object g) {
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			((DataRow)c)[(string)e] = g;
			#pragma warning restore CS8604
			#pragma warning restore CS8602
		}

		internal static Color GetHighlightColor() {
			#pragma warning disable CS8603
			return Color.DarkCyan;
			#pragma warning restore CS8603
		}

		/// <summary>
		/// Throws if the row already belongs to a table or was created from a different table.
		/// </summary>
		internal static void AddRow(object c, object e) {
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			((DataRowCollection)c).Add((DataRow)e);
			#pragma warning restore CS8604
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Works for both DataRowCollection and DataColumnCollection, since both derive from
		/// InternalDataCollectionBase.
		/// </summary>
		internal static int GetCollectionCount(object c) {
			#pragma warning disable CS8602
			return ((InternalDataCollectionBase)c).Count;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Only a DataTable is accepted; any other data source fails the cast.
		/// </summary>
		internal static void SetGridDataSource(object c, object e) {
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			((TSGrid)c).DataSource = (DataTable)e;
			#pragma warning restore CS8604
			#pragma warning restore CS8602
		}

		internal static void SetButtonBorder(object c, bool e) {
			#pragma warning disable CS8602
			((TSButton)c).HasBorder = e;
			#pragma warning restore CS8602
		}

		internal static int GetControlHeight(object c) {
			#pragma warning disable CS8602
			return ((Control)c).Height;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Null for a top-level item, which has no owning drop-down item.
		/// </summary>
		internal static object GetItemOwner(object c) {
			#pragma warning disable CS8602
			return ((ToolStripItem)c).OwnerItem;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Empties only the map. The ToolStripItems stay in their menus and are not disposed.
		/// </summary>
		internal static void ClearItemMap(object c) {
			#pragma warning disable CS8602
			((Dictionary<DataRow, ToolStripItem>)c).Clear();
			#pragma warning restore CS8602
		}

		internal static int GetGridItemHeight(object c) {
			#pragma warning disable CS8602
			return ((TSGrid)c).ItemHeight;
			#pragma warning restore CS8602
		}

		internal static int GetMinimum(int c, int e) {
			return Math.Min(c, e);
		}

		internal static void SetControlHeight(object c, int e) {
			#pragma warning disable CS8602
			((Control)c).Height = e;
			#pragma warning restore CS8602
		}

		internal static object GetGridDataSource(object c) {
			#pragma warning disable CS8602
			return ((TSGrid)c).DataSource;
			#pragma warning restore CS8602
		}

		/// <summary>
		/// Returns -1 when the row is not in this collection.
		/// </summary>
		internal static int GetRowIndex(object c, object e) {
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			return ((DataRowCollection)c).IndexOf((DataRow)e);
			#pragma warning restore CS8604
			#pragma warning restore CS8602
		}

		/// <summary>
		/// An index outside 0..Count-1 throws ArgumentOutOfRangeException.
		/// </summary>
		internal static object GetItemAt(object c, int e) {
			#pragma warning disable CS8602
			return ((ToolStripItemCollection)c)[e];
			#pragma warning restore CS8602
		}

		/// <summary>
		/// An unknown column name throws ArgumentException. A database null comes back as
		/// DBNull.Value, not null.
		/// </summary>
		internal static object GetRowValue(object c, object e) {
			#pragma warning disable CS8602
			#pragma warning disable CS8604
			return ((DataRow)c)[(string)e];
			#pragma warning restore CS8604
			#pragma warning restore CS8602
		}

		internal static void PerformItemClick(object c) {
			#pragma warning disable CS8602
			((ToolStripItem)c).PerformClick();
			#pragma warning restore CS8602
		}

		/// <summary>
		/// If either delegate is null the other is returned. The caller must store the result,
		/// because delegates are immutable and nothing is changed in place.
		/// </summary>
		internal static object CombineHandlers(object c, object e) {
			#pragma warning disable CS8603
			#pragma warning disable CS8604
			return Delegate.Combine((Delegate)c, (Delegate)e);
			#pragma warning restore CS8604
			#pragma warning restore CS8603
		}

		/// <summary>
		/// Returns null once the last handler is removed. Removing a handler that is not present
		/// returns the original delegate unchanged.
		/// </summary>
		internal static object RemoveHandler(object c, object e) {
			#pragma warning disable CS8603
			#pragma warning disable CS8604
			return Delegate.Remove((Delegate)c, (Delegate)e);
			#pragma warning restore CS8604
			#pragma warning restore CS8603
		}

		/// <summary>
		/// A null handler throws NullReferenceException here, so an event with no subscribers must
		/// be checked before this call.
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
