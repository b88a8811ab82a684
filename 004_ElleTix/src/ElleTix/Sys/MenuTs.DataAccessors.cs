/*
 * Thin static accessors and forwarders used by MenuTs. Each one takes loosely typed object
 * arguments and casts them to a concrete type: menu, form, report, user or table-description rows,
 * tool strip items, forms, data tables or grids. It then reads or writes one member, or passes the
 * values to Config, DbUtils, UiUtils or another member of this partial class. No state is kept
 * here, since there are no fields. A wrong argument type fails at run time with
 * InvalidCastException rather than at compile time, and a null row makes the member access throw
 * NullReferenceException. A few members form sequences: enumerating arranged elements, and
 * building a DataTable row by row.
 */
#pragma warning disable

using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using ElleTix.Utils;
using ElleTix.Sys.Ts;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Sys;
namespace ElleTix.Sys
{
    public partial class MenuTs : UserControl
    {
	internal static int GetMenuViewOnTs(object menuRow) => ((SMENURow)menuRow).VIEWONTS;
    
	/// <summary>
	/// Advances the enumerator returned by GetArrangedElements. Current is only valid after this
	/// returns true, and false marks the end of the collection.
	/// </summary>
	internal static bool ReaderMoveNext(object enumerator) => ((System.Collections.IEnumerator)enumerator).MoveNext();
    
	/// <summary>
	/// Unpacks the object arguments into UiUtils.LoadToControl's typed signature. Each handler must
	/// be exactly an OnUpdateControlHandler or a CustomLoadDataHandler, or the cast throws. A null
	/// handler casts to null and is passed on as null.
	/// </summary>
	internal static void LoadToControl(object control, object sql, bool HiddenItem, bool SortByName, object updateHandler, object loadHandler, bool imageCol)
		{
			UiUtils.LoadToControl((Control)control, (string)sql, HiddenItem, SortByName,
				(UiUtils.OnUpdateControlHandler)updateHandler, (CustomLoadDataHandler)loadHandler, imageCol);
		}
    
	/// <summary>
	/// Returns a non-generic IEnumerator rather than a typed sequence, so callers step through it
	/// with ReaderMoveNext and read each element as object.
	/// </summary>
	internal static object GetArrangedElements(object collection) => ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).GetEnumerator();
    
	internal static bool GetToolStripItemAvailable(object item) => ((ToolStripItem)item).Available;
    
	internal static bool CanViewTable(object tableId)
		{
			return DbUtils.CanView((string)tableId);
		}
    
	/// <summary>
	/// Gives the element count of the same arranged collection, letting a caller size or bound a
	/// walk done through GetArrangedElements and ReaderMoveNext.
	/// </summary>
	internal static int GetArrangedElementCount(object collection) => ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).Count;
    
	internal static int GetReportItemType(object reportRow) => ((SREPORTRow)reportRow).ITEMTYPE;
    
	internal static object GetReportName(object reportRow) => ((SREPORTRow)reportRow).NAME;
    
	internal static object GetReportImageId(object reportRow) => ((SREPORTRow)reportRow).SIMAGEID;
    
	internal static object GetImageById(object imageId)
		{
			return Config.GetImageByID((string)imageId);
		}
    
	/// <summary>
	/// ToolStripItemCollection.Add returns the index the item was placed at. For example, adding to
	/// a collection that already holds three items returns 3.
	/// </summary>
	internal static int AddToolStripItem(object items, object item) => ((ToolStripItemCollection)items).Add((ToolStripItem)item);
    
	internal static object GetToolStripItemTag(object item) => ((ToolStripItem)item).Tag;
    
	internal static object GetReportId(object reportRow) => ((SREPORTRow)reportRow).ID;
    
	/// <summary>
	/// Passes the argument unchanged to ShowTouchReport and returns nothing.
	/// </summary>
	internal static void ReleaseResource(object resource)
		{
			ShowTouchReport(resource);
		}
    
	internal static int GetUserIsAdmin(object userRow) => ((SUSERRow)userRow).ISADMIN;
    
	internal static int GetUserStatus(object userRow) => ((SUSERRow)userRow).STATUS;
    
	/// <summary>
	/// string.Concat treats null elements as empty strings, so { "A", null, "B" } yields "AB". A
	/// null array itself makes string.Concat throw.
	/// </summary>
	internal static object ConcatStrings(object parts)
		{
			return string.Concat((string[])parts);
		}
    
	internal static object GetDatabase()
		{
			return Config.Db;
		}
    
	/// <summary>
	/// The SQL text is passed to GetFirstField exactly as received, so the caller must supply a
	/// complete statement.
	/// </summary>
	internal static object GetFirstField4(object database, object sql) => ((ElleTix.Db.Database)database).GetFirstField((string)sql);
    
	internal static int ToInt(object value)
		{
			return ConvertTo.Int(value);
		}
    
	/// <summary>
	/// Goes through this class's own GetRole, whereas GetRoleByName below calls DbUtils.GetRole
	/// directly.
	/// </summary>
	internal static RoleMode GetRoleMode(object functionId)
		{
			return GetRole((string)functionId);
		}
    
	internal static void ShowNoRightsMessage()
		{
			UiUtils.ShowNoRightsToAccess();
		}
    
	/// <summary>
	/// Calls this class's CanLogin, while CanLogin2 goes straight to DbUtils.CanLogin.
	/// </summary>
	internal static bool CanLoginUser(object functionId)
		{
			return CanLogin((string)functionId);
		}
    
	/// <summary>
	/// ShowDialog blocks the calling thread until the form closes, then returns the DialogResult
	/// the form ended with.
	/// </summary>
	internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();
    
	internal static object GetMenuFunctionId(object menuRow) => ((SMENURow)menuRow).SFUNCTIONID;
    
	internal static int GetMenuOperation(object menuRow) => ((SMENURow)menuRow).OPERATION;
    
	internal static object GetMenuTableDescId(object menuRow) => ((SMENURow)menuRow).STABLEDESCID;
    
	internal static object GetTableById(object tableId)
		{
			return Config.GetTableByID((string)tableId);
		}
    
	internal static object GetTableFunctionId(object tableRow) => ((STABLEDESCRow)tableRow).SFUNCTIONID;
    
	internal static object GetMenuFormId(object menuRow) => ((SMENURow)menuRow).SFORMID;
    
	internal static object GetForm(object formId)
		{
			return Config.GetForm((string)formId);
		}
    
	internal static int GetFormType(object formRow) => ((SFORMRow)formRow).FORMTYPE;
    
	internal static object GetFormFunctionId(object formRow) => ((SFORMRow)formRow).SFUNCTIONID;
    
	internal static RoleMode GetRoleByName(object functionId)
		{
			return DbUtils.GetRole((string)functionId);
		}
    
	/// <summary>
	/// The right and mode are passed unchanged to DbUtils.CanDo.
	/// </summary>
	internal static bool HasRight(int right, RoleMode mode)
		{
			return DbUtils.CanDo(right, mode);
		}
    
	internal static object GetDefaultMenuFunction()
		{
			return SystemConfig.ChucNangMacDinh;
		}
    
	/// <summary>
	/// Null arguments count as empty strings, so ("a", null, "c") gives "ac".
	/// </summary>
	internal static object ConcatThree(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}
    
	/// <summary>
	/// Like GetFirstField4, the SQL is passed as-is and the row comes back as object for the caller
	/// to cast.
	/// </summary>
	internal static object GetFirstRow3(object database, object sql) => ((ElleTix.Db.Database)database).GetFirstRow((string)sql);
    
	/// <summary>
	/// Returns whatever ExecuteMenuOperation produces for the value, unchanged.
	/// </summary>
	internal static object GetRowItem(object value)
		{
			return ExecuteMenuOperation(value);
		}
    
	internal static object GetNewLine()
		{
			return Environment.NewLine;
		}
    
	internal static object GetExceptionMessage(object exception) => ((Exception)exception).Message;
    
	internal static void ShowWarningMessage(object message)
		{
			Msg.ShowWarning((string)message);
		}
    
	internal static object ConcatTwo(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}
    
	internal static object GetToolStripItemText(object item) => ((ToolStripItem)item).Text;
    
	/// <summary>
	/// Uses string equality, which compares characters ordinally and is case-sensitive. "abc"
	/// against "ABC" is false, and two nulls are equal.
	/// </summary>
	internal static bool AreStringsEqual(object first, object second)
		{
			return (string)first == (string)second;
		}
    
	internal static object GetMenuId(object menuRow) => ((SMENURow)menuRow).ID;
    
	internal static int GetMenuShortcut(object menuRow) => ((SMENURow)menuRow).SHORTCUT;
    
	internal static bool CanLogin2(object functionId)
		{
			return DbUtils.CanLogin((string)functionId);
		}
    
	/// <summary>
	/// Hands sender and args on to MiraRix.NotifyOperation unchanged. When args is a
	/// CancelEventArgs, IsCancelled can read its Cancel flag afterwards.
	/// </summary>
	internal static void InvokeSystemAction(object sender, object args)
		{
			MiraRix.NotifyOperation(sender, args);
		}
    
	internal static bool IsCancelled(object args) => ((System.ComponentModel.CancelEventArgs)args).Cancel;
    
	/// <summary>
	/// All six object arguments and the operation are forwarded in the same order to
	/// CreateTableManager, whose result is returned.
	/// </summary>
	internal static object BuildMenuItem(object first, object second, object third, object fourth, object fifth, object sixth, MENU_OPERATION operation)
		{
			return CreateTableManager(first, second, third, fourth, fifth, sixth, operation);
		}
    
	/// <summary>
	/// Forwards the value to OpenMenuForm and returns nothing.
	/// </summary>
	internal static void DisposeObject(object value)
		{
			OpenMenuForm(value);
		}
    
	/// <summary>
	/// Returns the result of BuildMenuContent for the value.
	/// </summary>
	internal static object GetResultObject(object value)
		{
			return BuildMenuContent(value);
		}
    
	/// <summary>
	/// Forwards both arguments, in order, to ApplyFormImage.
	/// </summary>
	internal static void AssignValue(object target, object value)
		{
			ApplyFormImage(target, value);
		}
    
	internal static object GetMenuReportId(object menuRow) => ((SMENURow)menuRow).SREPORTID;
    
	internal static object GetTableDescName(object tableRow) => ((STABLEDESCRow)tableRow).NAME;
    
	/// <summary>
	/// Casts the form id and record id to string and the handler to CustomAeFormHandler before
	/// calling Config.CreateAeForm. The created form is returned as object.
	/// </summary>
	internal static object CreateAeForm(object formId, object handler, object recordId)
		{
			return Config.CreateAeForm((string)formId, (CustomAeFormHandler)handler, (string)recordId);
		}
    
	/// <summary>
	/// Asks an existing add/edit form to reload for the given record id, rather than creating a new
	/// form through CreateAeForm.
	/// </summary>
	internal static void ReloadForm(object form, object recordId) => ((IAddEditForm)form).ReLoad((string)recordId);
    
	internal static int GetMenuLocationOrder(object menuRow) => ((SMENURow)menuRow).LOCTHEOLOAI;
    
	internal static int GetMenuKind(object menuRow) => ((SMENURow)menuRow).LOAI;
    
	internal static void SetFormValue(object form, object fieldName, object value) => ((IAddEditForm)form).SetValue((string)fieldName, value);
    
	internal static void SetFormManagement(object support, object management) => ((IManagementSupport)support).SetManagement((IManagement)management);
    
	internal static void SetUnsaved(object form) => ((DynamicAeFormTs)form).SetUnSave();
    
	/// <summary>
	/// Casts to BaseRow&lt;SFORMInfo&gt;, while GetRowData casts to BaseRow&lt;SMENUInfo&gt;.
	/// Passing a row of the other kind to either one throws InvalidCastException.
	/// </summary>
	internal static bool IsRowNull(object row) => ((ElleTix.Db.BaseRow<SFORMInfo>)row).IsNull;
    
	internal static object GetRowData(object row) => ((ElleTix.Db.BaseRow<SMENUInfo>)row).Row;
    
	internal static object GetRowTable(object row) => ((DataRow)row).Table;
    
	/// <summary>
	/// NewRow creates a row with the table's columns, but the row is not part of the table yet. Set
	/// its fields with SetRowValue, then attach it with AddRow.
	/// </summary>
	internal static object NewTableRow(object table) => ((DataTable)table).NewRow();
    
	internal static object GetFormTableDescId(object formRow) => ((SFORMRow)formRow).STABLEDESCID;
    
	internal static void SetMenuTableDescId(object menuRow, object tableDescId) => ((SMENURow)menuRow).STABLEDESCID = (string)tableDescId;
    
	internal static void SetMenuLocationOrder(object menuRow, int value) => ((SMENURow)menuRow).LOCTHEOLOAI = value;
    
	internal static int GetFormKind(object formRow) => ((SFORMRow)formRow).LOAI;
    
	internal static void SetMenuKind(object menuRow, int value) => ((SMENURow)menuRow).LOAI = value;
    
	internal static object GetFormName(object formRow) => ((SFORMRow)formRow).NAME;
    
	internal static void SetMenuName(object menuRow, object name) => ((SMENURow)menuRow).NAME = (string)name;
    
	internal static object GetFormLayout(object formRow) => ((SFORMRow)formRow).AELAYOUT;
    
	internal static object GetFormReferenceConfig(object formRow) => ((SFORMRow)formRow).REFCONFIG;
    
	internal static object GetFormFilterConfig(object formRow) => ((SFORMRow)formRow).FILTERCONFIG;
    
	internal static object GetFormTableDesc(object formRow) => ((SFORMRow)formRow).TABLEDESC;
    
	internal static object GetFormId(object formRow) => ((SFORMRow)formRow).ID;
    
	/// <summary>
	/// Returns the result of MenuItemControl for the value.
	/// </summary>
	internal static object GetNestedValue(object value)
		{
			return MenuItemControl(value);
		}
    
	internal static void SetCallerMenu(object control, object menuRow) => ((No1UserControl)control).CallerMenuID = (SMENURow)menuRow;
    
	internal static void InitializeComponents(object control) => ((No1UserControl)control).RunAction();
    
	internal static void SetFormBorderStyle(object form, FormBorderStyle style) => ((Form)form).FormBorderStyle = style;
    
	internal static void SetShowIcon(object form, bool value) => ((Form)form).ShowIcon = value;
    
	internal static void SetShowInTaskbar(object form, bool value) => ((Form)form).ShowInTaskbar = value;
    
	internal static System.Drawing.Size GetControlSize(object control) => ((Control)control).Size;
    
	internal static void SetFormSize(object form, System.Drawing.Size size) => ((Form)form).Size = size;
    
	internal static object GetControls2(object control) => ((System.Windows.Forms.Control)control).Controls;
    
	internal static void SetWindowState(object form, FormWindowState state) => ((Form)form).WindowState = state;
    
	internal static object GetPrimaryScreen()
		{
			return Screen.PrimaryScreen;
		}
    
	/// <summary>
	/// Bounds covers the whole screen, including space taken by the taskbar, unlike
	/// Screen.WorkingArea.
	/// </summary>
	internal static System.Drawing.Rectangle GetScreenBounds(object screen) => ((System.Windows.Forms.Screen)screen).Bounds;
    
	internal static void InitializeData(object control) => ((No1UserControl)control).RefreshData();
    
	internal static void SetFormCallerMenu(object form, object menuRow) => ((No1Form)form).CallerMenuID = (SMENURow)menuRow;
    
	internal static void ApplyFormSettings(object form) => ((No1Form)form).RunAction();
    
	internal static object GetFormImage32(object formRow) => ((SFORMRow)formRow).IMAGE32;
    
	internal static object GetPngIconFromImage(object image)
		{
			// Converts the form image through BaseDynamicAe.PngIconFromImage so the result can be
			// handed to SetFormIcon.
			return BaseDynamicAe.PngIconFromImage((System.Drawing.Image)image);
		}
    
	internal static void SetFormIcon(object form, object icon) => ((Form)form).Icon = (System.Drawing.Icon)icon;
    
	internal static void RunUiTest(object value)
		{
			SystemTesting.Record(value);
		}
    
	internal static object GetFormClassName(object formRow) => ((SFORMRow)formRow).CLASSNAME;
    
	internal static object GetCodeRunner(object code)
		{
			return Config.GetCodeRunner((string)code);
		}
    
	internal static object ResolveValue(object resolver, object value) => ((DynamicCalls.ControlDescriptor)resolver).Resolve(value);
    
	internal static int GetTableType(object tableRow) => ((STABLEDESCRow)tableRow).TABLETYPE;
    
	internal static object GetTableReferenceConfig(object tableRow) => ((STABLEDESCRow)tableRow).REFCONFIG;
    
	internal static object GetTableColumns(object table) => ((DataTable)table).Columns;
    
	/// <summary>
	/// Returns the newly created DataColumn. DataColumnCollection.Add throws DuplicateNameException
	/// if a column with that name already exists.
	/// </summary>
	internal static object AddColumn(object columns, object name, System.Type type) => ((DataColumnCollection)columns).Add(
				(string)name, type);
    
	/// <summary>
	/// Replaces every occurrence, not just the first, so "a-b-c" with "-" replaced by "" gives
	/// "abc". A null oldValue throws ArgumentNullException and an empty one throws
	/// ArgumentException.
	/// </summary>
	internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}
    
	/// <summary>
	/// The indexer throws ArgumentException for a column name the table lacks. The value must also
	/// convert to the column's type.
	/// </summary>
	internal static void SetRowValue(object row, object columnName, object value) => ((DataRow)row)[(string)columnName] = value;
    
	internal static System.Drawing.Color GetDarkCyanColor()
		{
			return System.Drawing.Color.DarkCyan;
		}
    
	/// <summary>
	/// Adding a row that already belongs to a table throws, so each row from NewTableRow should be
	/// added once.
	/// </summary>
	internal static void AddRow(object rows, object row) => ((DataRowCollection)rows).Add((DataRow)row);
    
	/// <summary>
	/// Casts to InternalDataCollectionBase, so the same accessor counts a DataColumnCollection or a
	/// DataRowCollection.
	/// </summary>
	internal static int GetCollectionCount(object collection) => ((InternalDataCollectionBase)collection).Count;
    
	internal static void SetGridDataSource(object grid, object table) => ((TSGrid)grid).DataSource = (DataTable)table;
    
	internal static void SetButtonHasBorder(object button, bool value) => ((TSButton)button).HasBorder = value;
    
	internal static int GetControlHeight(object control) => ((Control)control).Height;
    
	internal static object GetOwnerItem(object item) => ((ToolStripItem)item).OwnerItem;
    
	/// <summary>
	/// The dictionary maps data rows to their tool strip items. Clearing it drops every mapping,
	/// but the items themselves stay where they are.
	/// </summary>
	internal static void ClearDictionary(object dictionary) => ((Dictionary<DataRow, ToolStripItem>)dictionary).Clear();
    
	internal static int GetGridItemHeight(object grid) => ((TSGrid)grid).ItemHeight;
    
	/// <summary>
	/// Returns the smaller value, for example (300, 120) gives 120. Negative values are compared
	/// the same way.
	/// </summary>
	internal static int GetMinimum(int first, int second)
		{
			return Math.Min(first, second);
		}
}
}
