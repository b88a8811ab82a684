/*
 * Gathers small static adapters that each take loosely typed object arguments, cast them to a
 * concrete type, and make one call or property access. The targets are WinForms tool strip items
 * and collections; typed rows for menus, forms, reports and table descriptions; forms and user
 * controls; and static helpers such as Config, SystemConfig, DbUtils and MiraRix. Because callers
 * pass and receive object, a wrong type is caught only at the cast inside each adapter, where it
 * throws InvalidCastException, and a null that reaches a member access throws
 * NullReferenceException. Several adapters only forward to other members of this partial class,
 * and their names do not always match those targets. The adapters hold no state, so order matters
 * only where callers combine them, for example creating a row before setting its fields, or
 * checking InvokeRequired before marshalling with Invoke.
 */
namespace App.Navigation {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DbMapping;
    using ElleTix.Db;
    using ElleTix.Sys;
    
    internal partial class CallAdapters {
        /// <summary>
        /// e is a zero-based position, and items at and after it shift one place later: inserting
        /// at 0 into [A, B] gives [new, A, B]. Each adapter is marked NoInlining, so the JIT keeps
        /// it as its own call frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertToolStripItem(object c, int e, object g) => ((ToolStripItemCollection)c).Insert(e, (ToolStripItem)g);
        /// <summary>
        /// Returns the drop-down's own item collection typed as object, so it can be passed
        /// straight back as the c argument of InsertToolStripItem or AddToolStripItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object c) => ((ToolStripDropDownItem)c).DropDownItems;
        /// <summary>
        /// Passes c on unchanged to MiraRix.Notify; nothing else happens here despite the method's
        /// name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseSystemHandle(object c) {
            MiraRix.Notify(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetReportItemType(object c) => ((DbMapping.SREPORTRow)c).ITEMTYPE;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReportName(object c) => ((DbMapping.SREPORTRow)c).NAME;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReportId(object c) => ((DbMapping.SREPORTRow)c).ID;
        /// <summary>
        /// string.Replace swaps every ordinal occurrence, so replacing "_" with " " turns "A_B_C"
        /// into "A B C". A null or empty e throws, and a null g removes the matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object e, object g) => ((string)c).Replace((string)e, (string)g);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReportImageId(object c) => ((DbMapping.SREPORTRow)c).SIMAGEID;
        /// <summary>
        /// The cast to string runs before Config is reached, so a non-string id throws
        /// InvalidCastException here, while a null id is passed on as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadImageById(object c) {
            return Config.GetImageByID((string)c);
        }
        /// <summary>
        /// A null e casts to a null Image and clears any image the item already shows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImage(object c, object e) => ((ToolStripItem)c).Image = (Image)e;
        /// <summary>
        /// Each call adds another subscription, so adding the same handler twice makes it run twice
        /// per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemClick(object c, object e) => ((ToolStripItem)c).Click += (EventHandler)e;
        /// <summary>
        /// The stored object comes back by reference from GetToolStripItemTag, so a click handler
        /// can recover whatever was attached when the item was built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTag(object c, object e) => ((ToolStripItem)c).Tag = e;
        /// <summary>
        /// Returns the index the new item received, which is the old Count: adding to a collection
        /// of three items returns 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToolStripItem(object c, object e) => ((ToolStripItemCollection)c).Add((ToolStripItem)e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItemTag(object c) => ((ToolStripItem)c).Tag;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMenuOperation(object c) => ((SMENURow)c).OPERATION;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMenuVisibleConfigId(object c) => ((SMENURow)c).VISIBLECONFIGID;
        /// <summary>
        /// The id is cast to string before the lookup, and the int that BaseSystemConfig returns is
        /// passed back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIntConfigById(object c) {
            return BaseSystemConfig.GetIntValueByID((string)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMenuViewOnMobile(object c) => ((SMENURow)c).VIEWONMOBI;
        /// <summary>
        /// CancelEventArgs is a class, so any Cancel flag a handler sets is visible in e after this
        /// returns, and the caller can read it to decide whether to continue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseCustomSeeMenu(object c, object e) {
            MiraRix.RaiseOnCustomSeeMenu((DbMapping.SMENURow)c, (System.ComponentModel.CancelEventArgs)e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMenuFunctionId(object c) => ((SMENURow)c).SFUNCTIONID;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMenuTableDescId(object c) => ((SMENURow)c).STABLEDESCID;
        /// <summary>
        /// Same pattern as LoadImageById: the id must be a string or null, and the table object is
        /// returned untyped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadTableById(object c) {
            return Config.GetTableByID((string)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableDescFunctionId(object c) => ((STABLEDESCRow)c).SFUNCTIONID;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMenuLocation(object c) => ((SMENURow)c).LOCTHEOLOAI;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormType(object c) => ((SFORMRow)c).FORMTYPE;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormCategory(object c) => ((SFORMRow)c).LOAI;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMenuCategory(object c) => ((SMENURow)c).LOAI;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormTableDescId(object c) => ((SFORMRow)c).STABLEDESCID;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormFunctionId(object c) => ((SFORMRow)c).SFUNCTIONID;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMenuFormId(object c) => ((SMENURow)c).SFORMID;
        /// <summary>
        /// Returns Config.GetForm's result as object; callers cast it to the form or row type they
        /// expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadForm(object c) {
            return Config.GetForm((string)c);
        }
        /// <summary>
        /// Passes the int and RoleMode straight to DbUtils.CanDo and returns its answer unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckRoleAccess(int c, RoleMode e) {
            return DbUtils.CanDo(c, e);
        }
        /// <summary>
        /// Unwraps the Row property of a BaseRow&lt;SUSERInfo&gt; wrapper; any other wrapper type
        /// fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserRow(object c) => ((BaseRow<SUSERInfo>)c).Row;
        /// <summary>
        /// Gives the DataTable that owns the row, which CreateNewRow can then use to make a sibling
        /// row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowTable(object c) => ((DataRow)c).Table;
        /// <summary>
        /// Returns the current SystemConfig.ChucNangMacDinh value as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultFunction() {
            return SystemConfig.ChucNangMacDinh;
        }
        /// <summary>
        /// c must be the ElleTix.Db.Database instance, and e the query text passed to GetFirstRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstRowByQuery(object c, object e) => ((ElleTix.Db.Database)c).GetFirstRow((string)e);
        /// <summary>
        /// Only forwards to ResolveMenuTarget with the same argument and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveValue(object c) {
            return ResolveMenuTarget(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c) => ((System.Exception)c).Message;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMenuItemType(object c) => ((SMENURow)c).ITEMTYPE;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMenuName(object c) => ((SMENURow)c).NAME;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItemText(object c) => ((ToolStripItem)c).Text;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMenuImage(object c) => ((SMENURow)c).IMAGE;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertToImage(object c) {
            return ElleTix.Utils.ConvertTo.Image(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMenuId(object c) => ((SMENURow)c).ID;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMenuShortcut(object c) => ((SMENURow)c).SHORTCUT;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowNoAccessMessage() {
            UiUtils.ShowNoRightsToAccess();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HandleSystemEvent(object c, object e) {
            MiraRix.NotifyOperation(c, e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunLocalAction(object c) {
            OpenPageByName(c);
        }
        /// <summary>
        /// All seven arguments, including the MENU_OPERATION value, reach ResolveMenuView in the
        /// same order, and its result is returned as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ExecuteMenuOperation(object c, object e, object g, object i, object j, object m, MENU_OPERATION o) {
            return ResolveMenuView(c, e, g, i, j, m, o);
        }
        /// <summary>
        /// Only calls OpenRecordForm with c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunDeferredAction(object c) {
            OpenRecordForm(c);
        }
        /// <summary>
        /// Only calls ApplyTableDescription with c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunPendingAction(object c) {
            ApplyTableDescription(c);
        }
        /// <summary>
        /// Only forwards to BuildFormPage and returns what it builds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadLocalValue(object c) {
            return BuildFormPage(c);
        }
        /// <summary>
        /// Only calls LoadCashFundView with both arguments in order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyLocalValue(object c, object e) {
            LoadCashFundView(c, e);
        }
        /// <summary>
        /// Only forwards to CreateReportPage, passing the bool flag through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertLocalValue(object c, bool e) {
            return CreateReportPage(c, e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormId(object c) => ((SFORMRow)c).ID;
        /// <summary>
        /// Only forwards to CreateUserControl and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveLocalItem(object c) {
            return CreateUserControl(c);
        }
        /// <summary>
        /// Stores the menu row on the form; RefreshFormState then calls RunAction on the same form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormCallerMenu(object c, object e) => ((No1Form)c).CallerMenuID = (DbMapping.SMENURow)e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshFormState(object c) => ((No1Form)c).RunAction();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormImage32(object c) => ((SFORMRow)c).IMAGE32;
        /// <summary>
        /// BaseDynamicAe.PngIconFromImage builds the icon, which SetFormIcon can then assign to a
        /// Form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertImageToPngIcon(object c) {
            return BaseDynamicAe.PngIconFromImage((System.Drawing.Image)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object c, object e) => ((Form)c).Icon = (Icon)e;
        /// <summary>
        /// Reads the wrapper's IsNull flag; this works only on BaseRow&lt;SFORMInfo&gt;, not on a
        /// bare SFORMRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFormRowNull(object c) => ((ElleTix.Db.BaseRow<SFORMInfo>)c).IsNull;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMenuRow(object c) => ((ElleTix.Db.BaseRow<SMENUInfo>)c).Row;
        /// <summary>
        /// DataTable.NewRow builds a detached row with the table's columns; it is not in the
        /// table's Rows until the caller adds it. The Set* adapters below cast their row to
        /// SMENURow, so they only accept a row from here if the table creates that row type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateNewRow(object c) => ((System.Data.DataTable)c).NewRow();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuId(object c, object e) => ((SMENURow)c).ID = (string)e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuTableDescId(object c, object e) => ((SMENURow)c).STABLEDESCID = (string)e;
        /// <summary>
        /// Writes the int straight to LOCTHEOLOAI with no range check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuLocation(object c, int e) => ((SMENURow)c).LOCTHEOLOAI = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuCategory(object c, int e) => ((SMENURow)c).LOAI = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormName(object c) => ((SFORMRow)c).NAME;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuName(object c, object e) => ((SMENURow)c).NAME = (string)e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormAeLayout(object c) => ((SFORMRow)c).AELAYOUT;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormRefConfig(object c) => ((SFORMRow)c).REFCONFIG;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormFilterConfig(object c) => ((SFORMRow)c).FILTERCONFIG;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormTableDesc(object c) => ((SFORMRow)c).TABLEDESC;
        /// <summary>
        /// Same pairing as SetFormCallerMenu, but for a No1UserControl; RefreshUserControl and
        /// LoadUserControlData then call RunAction and RefreshData on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUserControlCallerMenu(object c, object e) => ((No1UserControl)c).CallerMenuID = (DbMapping.SMENURow)e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshUserControl(object c) => ((No1UserControl)c).RunAction();
        /// <summary>
        /// c must be the MainForm; e becomes the hosted control and g the string that
        /// OpenWindowPage receives with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindControl(object c, object e, object g) => ((App.Activation.MainForm)c).OpenWindowPage((System.Windows.Forms.Control)e, (string)g);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadUserControlData(object c) => ((No1UserControl)c).RefreshData();
        /// <summary>
        /// Hands c unchanged to SystemTesting.Record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunSystemTest(object c) {
            SystemTesting.Record(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormClassName(object c) => ((SFORMRow)c).CLASSNAME;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadCodeRunner(object c) {
            return Config.GetCodeRunner((string)c);
        }
        /// <summary>
        /// Calls the resolver's YK3NSy2xKV member with e uncast and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveItemValue(object c, object e) => ((Descriptors.IValueResolver)c).YK3NSy2xKV(e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object e) => ((Control)c).Name = (string)e;
        /// <summary>
        /// These three adapters require an InvoiceEditForm; GetManagement2, ReLoad and
        /// SetManagement are called on it directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem2(object c) => ((App.Invoicing.InvoiceEditForm)c).GetManagement2();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReloadManagedView(object c, object e) => ((App.Invoicing.InvoiceEditForm)c).ReLoad((string)e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetManagedViewManagement(object c, object e) => ((App.Invoicing.InvoiceEditForm)c).SetManagement((ElleTix.Sys.IManagement)e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableDescName(object c) => ((STABLEDESCRow)c).NAME;
        /// <summary>
        /// Casts the three arguments to string, CustomAeFormHandler and string, and returns the
        /// form that Config.CreateAeForm gives back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateAeFormFromConfig(object c, object e, object g) {
            return Config.CreateAeForm((string)c, (CustomAeFormHandler)e, (string)g);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReloadAddEditForm(object c, object e) => ((IAddEditForm)c).ReLoad((string)e);
        /// <summary>
        /// Only the key is cast to string; the value g reaches SetValue as a plain object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAddEditFormValue(object c, object e, object g) => ((IAddEditForm)c).SetValue((string)e, g);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetManagementSupport(object c, object e) => ((IManagementSupport)c).SetManagement((ElleTix.Sys.IManagement)e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReloadDynamicAeForm(object c) => ((DynamicAeForm)c).RunAction();
        /// <summary>
        /// Needs a DynamicAeFormTs, a different cast from the DynamicAeForm used by
        /// ReloadDynamicAeForm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MarkDynamicAeFormUnsaved(object c) => ((ElleTix.Sys.Ts.DynamicAeFormTs)c).SetUnSave();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMenuReportId(object c) => ((SMENURow)c).SREPORTID;
        /// <summary>
        /// Passes c to Config.U9TpyU2I8Rt without any cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadConfigValue(object c) {
            return Config.U9TpyU2I8Rt(c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTableDescTableType(object c) => ((STABLEDESCRow)c).TABLETYPE;
        /// <summary>
        /// Returns the bool from MiraRix.ShowTreeMg for the two string arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShowTreeNodeDialog(object c, object e) {
            return MiraRix.ShowTreeMg((string)c, (string)e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableDescRefConfig(object c) => ((STABLEDESCRow)c).REFCONFIG;
        /// <summary>
        /// Returns DbUtils.CanLogin's result for the string argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanUserLogin(object c) {
            return DbUtils.CanLogin((string)c);
        }
        /// <summary>
        /// Passes the MENU_OPERATION value unchanged to the TreeGridMg.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyTreeGridOperation(object c, MENU_OPERATION e) => ((TreeGridMg)c).ApplyOperation(e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMenuToolbarTitle(object c) => ((SMENURow)c).TOOLBARTITLTE;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTextImageRelation(object c, TextImageRelation e) => ((ToolStripItem)c).TextImageRelation = e;
        /// <summary>
        /// Removes leading and trailing whitespace, so "  Menu  " becomes "Menu"; a null c throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object c) => ((string)c).Trim();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemDisplayStyle(object c, ToolStripItemDisplayStyle e) => ((ToolStripItem)c).DisplayStyle = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object c, object e) => ((ToolStripItem)c).Text = (string)e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLoginStatus(object c, object e) => ((ILogin)c).SetStatus((string)e);
        /// <summary>
        /// True when the caller runs on a thread other than the one that created the control's
        /// handle; in that case use InvokeControlDelegate or InvokeControlWithArgs instead of
        /// touching the control directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInvokeRequired(object c) => ((Control)c).InvokeRequired;
        /// <summary>
        /// Control.Invoke runs the delegate on the control's thread, waits for it, and returns its
        /// result. The array g is spread over the delegate's parameters, so its length must match
        /// the delegate's signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeControlWithArgs(object c, object e, object g) => ((Control)c).Invoke((Delegate)e, (object[])g);
        /// <summary>
        /// Passes all six arguments, including the TrackingMode and int, to Config.VfWpyq7bQ3H in
        /// the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyTrackingConfig(object c, TrackingMode e, object g, int i, object j, object m) {
            Config.VfWpyq7bQ3H(c, e, g, i, j, m);
        }
        /// <summary>
        /// Calls Config.GDNpyRQ6Jes, which takes no arguments and returns nothing here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetConfigCache() {
            Config.GDNpyRQ6Jes();
        }
        /// <summary>
        /// Like InvokeControlWithArgs but with no arguments, so the delegate must take no
        /// parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeControlDelegate(object c, object e) => ((Control)c).Invoke((Delegate)e);
        /// <summary>
        /// The argument must be a TableAddEditConfig before Config.RegisterAddEditType receives it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterAddEditTableType(object c) {
            Config.RegisterAddEditType((TableAddEditConfig)c);
        }
        /// <summary>
        /// Returns the current SystemConfig.DoToChuHienThi value as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDisplayConfigValue() {
            return SystemConfig.DoToChuHienThi;
        }
    }
}
