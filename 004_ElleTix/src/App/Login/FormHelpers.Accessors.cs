/*
 * Gives the rest of the program typed access through untyped object parameters. Most helpers cast
 * their arguments to a WinForms type, to a row type such as SMENURow, SFORMRow, SREPORTRow or
 * STABLEDESCRow, or to an ElleTix.Sys type, and then read one property, set one property or make
 * one call. Others forward to ElleTix.Sys services such as Config, MiraRix and DbUtils, or to
 * other FormHelpers members by name. No helper reads or writes a field, so they share no state.
 * Several chain: an id read from a row goes to a lookup by id, and an image becomes an icon that
 * is then put on a form. Every check is a runtime cast, so a wrong argument fails only when its
 * helper runs. For cross-thread work, read GetControlInvokeRequired first and let the Invoke
 * helpers carry the call to the UI thread.
 */
using System; 



namespace App.Login
{  
internal partial class FormHelpers
{

/// <summary>
/// Each helper below takes plain objects and casts them to the real type. A wrong runtime type
/// throws InvalidCastException at that cast, and a null receiver throws NullReferenceException. The
/// NoInlining attribute keeps each helper as a separate frame in stack traces.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolStripItemName(object item, object name) => ((System.Windows.Forms.ToolStripItem)item).Name = (string)name;

/// <summary>
/// Control.ControlCollection and ToolStripItemCollection both derive from
/// ArrangedElementCollection, so this counts either child controls or tool strip items.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetArrangedElementCount(object collection) => ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).Count;

/// <summary>
/// Valid indexes run from 0 to Count, and an index equal to Count appends. With 3 items, index 3
/// adds a fourth at the end, while index 4 throws ArgumentOutOfRangeException.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InsertToolStripItem(object items,int index,object item) => ((System.Windows.Forms.ToolStripItemCollection)items).Insert(index,(System.Windows.Forms.ToolStripItem)item);

/// <summary>
/// The returned collection is a ToolStripItemCollection, so it can go to AddToolStripItem or
/// InsertToolStripItem to build a submenu. Only ToolStripDropDownItem subclasses, such as
/// ToolStripMenuItem, pass the cast.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetDropDownItems(object item) => ((System.Windows.Forms.ToolStripDropDownItem)item).DropDownItems;

/// <summary>
/// No cast is made, so a value of any type, including null, reaches MiraRix.Notify as given.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void NotifyMiraRix(object value) {ElleTix.Sys.MiraRix.Notify(value);}

/// <summary>
/// Returns the raw int column, with no mapping to an enum here.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetReportItemType(object report) => ((DbMapping.SREPORTRow)report).ITEMTYPE;

/// <summary>
/// The name is returned as object, and the caller casts it.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetReportName(object report) => ((DbMapping.SREPORTRow)report).NAME;

/// <summary>
/// The id comes back as object, the same way GetMenuId and GetFormId return theirs.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetReportId(object report) => ((DbMapping.SREPORTRow)report).ID;

/// <summary>
/// A null or empty oldValue throws from string.Replace. A null newValue removes every match.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ReplaceText(object text,object oldValue,object newValue) => ((string)text).Replace((string)oldValue,(string)newValue);

/// <summary>
/// GetImageById takes this id and casts it to string there.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetReportImageId(object report) => ((DbMapping.SREPORTRow)report).SIMAGEID;

/// <summary>
/// A non-string id throws InvalidCastException before Config.GetImageByID is reached. A null id
/// passes the cast.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetImageById(object id) {return ElleTix.Sys.Config.GetImageByID((string)id);}

/// <summary>
/// A null image passes the cast and clears the item's image. Any other non-Image value throws.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolStripItemImage(object item,object image) => ((System.Windows.Forms.ToolStripItem)item).Image = (System.Drawing.Image)image;

/// <summary>
/// Adds the handler with += and never removes it, so calling this twice on the same item makes one
/// click run the handler twice.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddToolStripItemClick(object item,object handler) => ((System.Windows.Forms.ToolStripItem)item).Click+=(System.EventHandler)handler;

/// <summary>
/// The tag is stored without a cast, so any object fits, and GetToolStripItemTag returns that same
/// reference.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolStripItemTag(object item,object tag) => ((System.Windows.Forms.ToolStripItem)item).Tag = tag;

/// <summary>
/// Returns the position of the newly added item, which is the count before the add.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int AddToolStripItem(object items,object item) => ((System.Windows.Forms.ToolStripItemCollection)items).Add((System.Windows.Forms.ToolStripItem)item);

/// <summary>
/// Returns null for an item whose tag was never set. Otherwise it returns whatever
/// SetToolStripItemTag stored, still typed as object.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetToolStripItemTag(object item) => ((System.Windows.Forms.ToolStripItem)item).Tag;

/// <summary>
/// The result is a plain int, while ForwardMenuOperation and ApplyTreeGridOperation take
/// MENU_OPERATION, so a caller casts it before passing it on.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetMenuOperation(object menu) => ((DbMapping.SMENURow)menu).OPERATION;

/// <summary>
/// The id is handed back as object. GetSystemConfigIntValue takes it and casts it to string.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetMenuVisibleConfigId(object menu) => ((DbMapping.SMENURow)menu).VISIBLECONFIGID;

/// <summary>
/// The id must be a string or null. The lookup itself happens in BaseSystemConfig.GetIntValueByID.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetSystemConfigIntValue(object id) {return DbMapping.BaseSystemConfig.GetIntValueByID((string)id);}

/// <summary>
/// Read as an int, with no conversion here.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetMenuViewOnMobile(object menu) => ((DbMapping.SMENURow)menu).VIEWONMOBI;

/// <summary>
/// The same CancelEventArgs instance goes to MiraRix. A caller can therefore read its Cancel
/// property after this returns to see whether a handler set it.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void RaiseCustomSeeMenu(object menu,object args) {ElleTix.Sys.MiraRix.RaiseOnCustomSeeMenu((DbMapping.SMENURow) menu,(System.ComponentModel.CancelEventArgs) args);}

/// <summary>
/// SMENURow, SFORMRow and STABLEDESCRow each have an SFUNCTIONID column read by a separate helper.
/// A row of one type passed to another type's helper throws InvalidCastException.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetMenuFunctionId(object menu) => ((DbMapping.SMENURow)menu).SFUNCTIONID;

/// <summary>
/// Returns the id that GetTableById looks up and that SetMenuTableDescId writes back.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetMenuTableDescId(object menu) => ((DbMapping.SMENURow)menu).STABLEDESCID;

/// <summary>
/// The id is cast to string first, so a non-string throws before Config.GetTableByID runs.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetTableById(object id) {return ElleTix.Sys.Config.GetTableByID((string)id);}

/// <summary>
/// The row must be an STABLEDESCRow. GetTableDescName, GetTableDescTableType and
/// GetTableDescRefConfig read the same row type.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetTableDescFunctionId(object tableDesc) => ((DbMapping.STABLEDESCRow)tableDesc).SFUNCTIONID;

/// <summary>
/// Read counterpart of SetMenuLocByType, which writes the same int column.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetMenuLocByType(object menu) => ((DbMapping.SMENURow)menu).LOCTHEOLOAI;

/// <summary>
/// FORMTYPE is read as an int with no range check.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetFormType(object form) => ((DbMapping.SFORMRow)form).FORMTYPE;

/// <summary>
/// Reads LOAI from a form row. GetMenuCategory reads a column of the same name from a menu row, and
/// the two helpers are not interchangeable.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetFormCategory(object form) => ((DbMapping.SFORMRow)form).LOAI;

/// <summary>
/// Read counterpart of SetMenuCategory.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetMenuCategory(object menu) => ((DbMapping.SMENURow)menu).LOAI;

/// <summary>
/// The form's table description id, returned as object like the menu's from GetMenuTableDescId.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetFormTableDescId(object form) => ((DbMapping.SFORMRow)form).STABLEDESCID;

/// <summary>
/// Form-row counterpart of GetMenuFunctionId.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetFormFunctionId(object form) => ((DbMapping.SFORMRow)form).SFUNCTIONID;

/// <summary>
/// GetFormByKey takes the returned id as its key.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetMenuFormId(object menu) => ((DbMapping.SMENURow)menu).SFORMID;

/// <summary>
/// A non-string key throws InvalidCastException before Config.GetForm runs.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetFormByKey(object key) {return ElleTix.Sys.Config.GetForm((string)key);}

/// <summary>
/// The role number and mode are passed to DbUtils.HasRole as they are, with no range check here.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool CheckRoleAccess(int role,ElleTix.Sys.RoleMode mode) {return ElleTix.Sys.DbUtils.HasRole(role,mode);}

/// <summary>
/// The wrapper must be exactly BaseRow&lt;SUSERInfo&gt;. A BaseRow with another type argument, such
/// as SMENUInfo, is a different type and fails the cast.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetUserInfoRow(object userInfo) => ((ElleTix.Db.BaseRow<DbMapping.SUSERInfo>)userInfo).Row;

/// <summary>
/// A row made by CreateDataTableRow already reports its table here, even before it is added to the
/// table's Rows.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetDataRowTable(object row) => ((System.Data.DataRow)row).Table;

/// <summary>
/// Reads SystemConfig.ChucNangMacDinh fresh on each call, so a later change to it shows on the next
/// call.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetDefaultFunction() {return DbMapping.SystemConfig.ChucNangMacDinh;}

/// <summary>
/// The database must be an ElleTix.Db.Database, and the query a string or null.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetFirstRowByQuery(object database,object query) => ((ElleTix.Db.Database)database).GetFirstRow((string)query);

/// <summary>
/// Calls ResolveMenuTarget and returns its result unchanged.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ForwardToLocalResolver(object menu) {return ResolveMenuTarget(menu);}

/// <summary>
/// The cast is to the base Exception type, so every Exception subclass passes.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetExceptionMessage(object exception) => ((System.Exception)exception).Message;

/// <summary>
/// Menu counterpart of GetReportItemType.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetMenuItemType(object menu) => ((DbMapping.SMENURow)menu).ITEMTYPE;

/// <summary>
/// Returned as object. SetMenuName writes the same column back.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetMenuName(object menu) => ((DbMapping.SMENURow)menu).NAME;

/// <summary>
/// Returns the item's Text as object. SetToolStripItemText sets it.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetToolStripItemText(object item) => ((System.Windows.Forms.ToolStripItem)item).Text;

/// <summary>
/// The stored value comes back uncast. ConvertToImage accepts such a value without any cast.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetMenuImage(object menu) => ((DbMapping.SMENURow)menu).IMAGE;

/// <summary>
/// The value is passed uncast, so the conversion rules belong to ConvertTo.Image.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ConvertToImage(object value) {return ElleTix.Utils.ConvertTo.Image(value);}

/// <summary>
/// Read counterpart of SetMenuId.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetMenuId(object menu) => ((DbMapping.SMENURow)menu).ID;

/// <summary>
/// The shortcut comes back as a plain int.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetMenuShortcut(object menu) => ((DbMapping.SMENURow)menu).SHORTCUT;

/// <summary>
/// Shows its message through UiUtils and takes no arguments. It makes no role check of its own.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ShowNoRightsMessage() {ElleTix.Sys.UiUtils.ShowNoRightsToAccess();}

/// <summary>
/// Neither sender nor args is cast, so both reach MiraRix.NotifyOperation as given.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void NotifyMiraRixOperation(object sender,object args) {ElleTix.Sys.MiraRix.NotifyOperation(sender,args);}

/// <summary>
/// Calls OpenPageByName with the name unchanged.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ForwardToLocalHandlerK(object name) {OpenPageByName(name);}

/// <summary>
/// Adds nothing of its own. The six arguments reach BuildMenuTarget in the same order, together
/// with the operation, so keep the two parameter lists in step when either changes.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ForwardMenuOperation(object arg1,object arg2,object arg3,object arg4,object arg5,object arg6,ElleTix.Sys.MENU_OPERATION operation) {return BuildMenuTarget(arg1,arg2,arg3,arg4,arg5,arg6,operation);}

/// <summary>
/// Calls OpenEditForm with the value unchanged.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ForwardToLocalUpdate(object value) {OpenEditForm(value);}

/// <summary>
/// Calls ShowTablePage with the value unchanged.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ForwardToLocalHandlerH(object value) {ShowTablePage(value);}

/// <summary>
/// Calls ResolvePageControl and returns its result unchanged.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ForwardToLocalGetter(object value) {return ResolvePageControl(value);}

/// <summary>
/// Passes the control and the value to ShowFormControl in the same order.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ForwardToLocalSetter(object control,object value) {ShowFormControl(control,value);}

/// <summary>
/// Passes the flag through to OpenReportPage along with the value and returns its result.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ForwardToLocalLookup(object value,bool flag) {return OpenReportPage(value,flag);}

/// <summary>
/// Form counterpart of GetMenuId and GetReportId.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetFormId(object form) => ((DbMapping.SFORMRow)form).ID;

/// <summary>
/// Calls CreateControl and returns its result unchanged.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ForwardToLocalLoader(object value) {return CreateControl(value);}

/// <summary>
/// The cast on the menu argument must succeed even when the value is null, because a null SMENURow
/// reference passes the cast.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetNo1FormCallerMenuId(object form,object menu) => ((ElleTix.Sys.No1Form)form).CallerMenuID = (DbMapping.SMENURow)menu;

/// <summary>
/// Only calls RunAction. It sets no CallerMenuID; SetNo1FormCallerMenuId does that separately.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InvokeNo1FormAction(object form) => ((ElleTix.Sys.No1Form)form).RunAction();

/// <summary>
/// Start of a chain. The value goes to ConvertImageToPngIcon, which casts it to Image, and the icon
/// it returns goes to SetFormIcon. A value that is not an Image needs ConvertToImage first.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetFormImage32(object form) => ((DbMapping.SFORMRow)form).IMAGE32;

/// <summary>
/// A non-Image argument throws InvalidCastException before BaseDynamicAe.PngIconFromImage runs.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ConvertImageToPngIcon(object image) {return ElleTix.Sys.BaseDynamicAe.PngIconFromImage((System.Drawing.Image)image);}

/// <summary>
/// Only a Form passes the first cast, and the icon must be a System.Drawing.Icon or null.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetFormIcon(object form,object icon) => ((System.Windows.Forms.Form)form).Icon = (System.Drawing.Icon)icon;

/// <summary>
/// Tells the caller whether the wrapped row is null before they read from it.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsFormInfoRowNull(object formInfo) => ((ElleTix.Db.BaseRow<DbMapping.SFORMInfo>)formInfo).IsNull;

/// <summary>
/// Works like GetUserInfoRow, but the wrapper must be BaseRow&lt;SMENUInfo&gt;.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetMenuInfoRow(object menuInfo) => ((ElleTix.Db.BaseRow<DbMapping.SMENUInfo>)menuInfo).Row;

/// <summary>
/// The new row follows the table's schema but is not added to the table's Rows.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object CreateDataTableRow(object table) => ((System.Data.DataTable)table).NewRow();

/// <summary>
/// The id must be a string or null. Any other type throws before the row changes.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetMenuId(object menu,object id) => ((DbMapping.SMENURow)menu).ID = (string)id;

/// <summary>
/// Writes the column that GetMenuTableDescId reads. The id must be a string or null.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetMenuTableDescId(object menu,object id) => ((DbMapping.SMENURow)menu).STABLEDESCID = (string)id;

/// <summary>
/// Stores the int as given, with no range check.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetMenuLocByType(object menu,int value) => ((DbMapping.SMENURow)menu).LOCTHEOLOAI = value;

/// <summary>
/// Stores the int as given, and GetMenuCategory reads it back.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetMenuCategory(object menu,int value) => ((DbMapping.SMENURow)menu).LOAI = value;

/// <summary>
/// Returned as object, like the menu and report names.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetFormName(object form) => ((DbMapping.SFORMRow)form).NAME;

/// <summary>
/// The name must be a string or null.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetMenuName(object menu,object name) => ((DbMapping.SMENURow)menu).NAME = (string)name;

/// <summary>
/// Returned uncast as object, so the caller decides its type.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetFormAeLayout(object form) => ((DbMapping.SFORMRow)form).AELAYOUT;

/// <summary>
/// STABLEDESCRow also has a REFCONFIG column, read by GetTableDescRefConfig. This helper needs a
/// form row.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetFormRefConfig(object form) => ((DbMapping.SFORMRow)form).REFCONFIG;

/// <summary>
/// Returned as object, with no parsing here.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetFormFilterConfig(object form) => ((DbMapping.SFORMRow)form).FILTERCONFIG;

/// <summary>
/// Returned as object. GetFormTableDescId gives the id column of the same row.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetFormTableDesc(object form) => ((DbMapping.SFORMRow)form).TABLEDESC;

/// <summary>
/// User-control counterpart of SetNo1FormCallerMenuId. A null menu passes the cast and is stored.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetUserControlCallerMenuId(object control,object menu) => ((ElleTix.Sys.No1UserControl)control).CallerMenuID = (DbMapping.SMENURow)menu;

/// <summary>
/// User-control counterpart of InvokeNo1FormAction.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InvokeUserControlAction(object control) => ((ElleTix.Sys.No1UserControl)control).RunAction();

/// <summary>
/// The control goes to AddNamedPage under the given name.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InvokeControlContainerAction(object mainForm,object control,object name) => ((App.Shell.MainForm)mainForm).AddNamedPage((System.Windows.Forms.Control)control,(string)name);

/// <summary>
/// Calls RefreshData. A control that is not a No1UserControl throws InvalidCastException.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InvokeUserControlRefresh(object control) => ((ElleTix.Sys.No1UserControl)control).RefreshData();

/// <summary>
/// The value reaches SystemTesting.Record uncast.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ForwardToSystemTesting(object value) {ElleTix.Sys.SystemTesting.Record(value);}

/// <summary>
/// Returned as object, and callers cast it.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetFormClassName(object form) => ((DbMapping.SFORMRow)form).CLASSNAME;

/// <summary>
/// The name must be a string or null.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCodeRunnerByName(object name) {return ElleTix.Sys.Config.GetCodeRunner((string)name);}

/// <summary>
/// The value is passed uncast, and Query's result comes back as object.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object InvokeQueryHost(object descriptor,object value) => ((DynamicCalls.ControlDescriptor)descriptor).Query(value);

/// <summary>
/// For Control only. Tool strip items are not controls, so they use SetToolStripItemName.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlName(object control,object name) => ((System.Windows.Forms.Control)control).Name = (string)name;

/// <summary>
/// The result of Management() comes back as object.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetManagedInstance(object editor) => ((InvoiceUi.InvoiceEditor)editor).Management();

/// <summary>
/// The name must be a string or null.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ReloadManagedByName(object editor,object name) => ((InvoiceUi.InvoiceEditor)editor).ReLoad((string)name);

/// <summary>
/// Any IManagement passes, including BuildToolPanel, which implements that interface.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetManagementTarget(object editor,object management) => ((InvoiceUi.InvoiceEditor)editor).SetManagement((ElleTix.Sys.IManagement)management);

/// <summary>
/// Returned as object, like the other NAME columns.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetTableDescName(object tableDesc) => ((DbMapping.STABLEDESCRow)tableDesc).NAME;

/// <summary>
/// The name and value must be strings or null, and the handler must be a CustomAeFormHandler. A
/// null handler passes the cast.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object CreateAeFormByName(object name,object handler,object value) {return ElleTix.Sys.Config.CreateAeForm((string)name,(ElleTix.Sys.CustomAeFormHandler)handler,(string)value);}

/// <summary>
/// The id is cast to string, so it must be a string or null.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ReloadAddEditForm(object form,object id) => ((ElleTix.Sys.IAddEditForm)form).ReLoad((string)id);

/// <summary>
/// Only the field name is cast, to string. The value goes to SetValue uncast.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAddEditFormValue(object form,object field,object value) => ((ElleTix.Sys.IAddEditForm)form).SetValue((string)field,value);

/// <summary>
/// Both arguments are cast to interfaces, so any class implementing them passes. BuildToolPanel is
/// one such IManagement.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetManagementSupport(object support,object management) => ((ElleTix.Sys.IManagementSupport)support).SetManagement((ElleTix.Sys.IManagement)management);

/// <summary>
/// Works on any DynamicAeForm, including the DynamicAeFormTs subtype that SetDynamicAeFormUnSave
/// needs.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InvokeDynamicAeFormAction(object form) => ((ElleTix.Sys.DynamicAeForm)form).RunAction();

/// <summary>
/// Only works on the DynamicAeFormTs subtype. A plain DynamicAeForm fails the cast here even though
/// it works with InvokeDynamicAeFormAction.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetDynamicAeFormUnSave(object form) => ((ElleTix.Sys.Ts.DynamicAeFormTs)form).SetUnSave();

/// <summary>
/// Returned as object, like the other id columns.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetMenuReportId(object menu) => ((DbMapping.SMENURow)menu).SREPORTID;

/// <summary>
/// The value goes to Config.ResolveValue uncast, and the result comes back as object.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ResolveConfigValue(object value) {return ElleTix.Sys.Config.ResolveValue(value);}

/// <summary>
/// Read as an int, with no range check.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetTableDescTableType(object tableDesc) => ((DbMapping.STABLEDESCRow)tableDesc).TABLETYPE;

/// <summary>
/// Both strings may be null as far as the casts go. The bool comes straight from
/// MiraRix.ShowTreeMg.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ShowTree(object tableName,object title) {return ElleTix.Sys.MiraRix.ShowTreeMg((string)tableName,(string)title);}

/// <summary>
/// Table-description counterpart of GetFormRefConfig.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetTableDescRefConfig(object tableDesc) => ((DbMapping.STABLEDESCRow)tableDesc).REFCONFIG;

/// <summary>
/// The user name must be a string or null. The answer comes from DbUtils.CanLogin.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool CanLoginUser(object userName) {return ElleTix.Sys.DbUtils.CanLogin((string)userName);}

/// <summary>
/// Only the grid is cast, because the operation already arrives typed as MENU_OPERATION.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ApplyTreeGridOperation(object grid,ElleTix.Sys.MENU_OPERATION operation) => ((ElleTix.Sys.TreeGridMg)grid).ApplyOperation(operation);

/// <summary>
/// Returned as object, like the other text columns.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetMenuToolbarTitle(object menu) => ((DbMapping.SMENURow)menu).TOOLBARTITLTE;

/// <summary>
/// The relation is typed as the enum, so only the item needs a cast.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolStripItemTextImageRelation(object item,System.Windows.Forms.TextImageRelation relation) => ((System.Windows.Forms.ToolStripItem)item).TextImageRelation = relation;

/// <summary>
/// Trims leading and trailing whitespace only. A null text throws NullReferenceException.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object TrimText(object text) => ((string)text).Trim();

/// <summary>
/// With ToolStripItemDisplayStyle.Text, an image set through SetToolStripItemImage is kept but not
/// drawn. With Image, only the image shows.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolStripItemDisplayStyle(object item,System.Windows.Forms.ToolStripItemDisplayStyle style) => ((System.Windows.Forms.ToolStripItem)item).DisplayStyle = style;

/// <summary>
/// A null text passes the cast, but any non-string throws.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetToolStripItemText(object item,object text) => ((System.Windows.Forms.ToolStripItem)item).Text = (string)text;

/// <summary>
/// The status must be a string or null, and the login object can be any ILogin.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetLoginStatus(object login,object status) => ((ElleTix.Sys.ILogin)login).SetStatus((string)status);

/// <summary>
/// True when the caller is on a different thread from the one that created the control's handle.
/// Check it before touching the control, and route through one of the Invoke helpers when it is
/// true.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool GetControlInvokeRequired(object control) => ((System.Windows.Forms.Control)control).InvokeRequired;

/// <summary>
/// Runs the delegate on the thread that owns the control's window handle and blocks the caller
/// until it returns, so calling this from a thread the UI thread is itself waiting on will
/// deadlock. The args array is passed as the delegate's parameter list and must match its signature
/// in count and type. The delegate's return value comes back, or null for a void delegate.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object InvokeControlWithArgs(object control,object method,object args) => ((System.Windows.Forms.Control)control).Invoke((System.Delegate)method,(object[])args);

/// <summary>
/// Passes every argument through unchanged. The count is taken as given and is not checked against
/// the length of keys or values here.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void TrackConfigChange(object exception,ElleTix.Sys.TrackingMode mode,object keys,int count,object values,object message) {ElleTix.Sys.Config.Track(exception,mode,keys,count,values,message);}

/// <summary>
/// Takes no arguments and returns nothing. What it changes is up to Config.Reset.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ResetConfig() {ElleTix.Sys.Config.Reset();}

/// <summary>
/// Same marshalling as the overload with arguments, for a delegate that takes no parameters. It
/// blocks until the UI thread has run it, and an exception thrown inside the delegate is rethrown
/// here on the calling thread.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object InvokeControl(object control,object method) => ((System.Windows.Forms.Control)control).Invoke((System.Delegate)method);
}
}
