/*
 * Serves the login form and the menu system: it opens add/edit dialogs, report pages and tree or
 * grid pages from menu rows, builds toolbar buttons for menu rows, and finishes a login on the UI
 * thread. Menu rows and table descriptions are read through accessor helpers, and each open path
 * stops quietly when a needed id or row is missing. The class shares static state (allowShortcut,
 * currentMenuRow) and instance state (loginView, menuBar, preLoginHandler, Form) across these
 * methods. Thin wrappers at the end cast object arguments to WinForms, threading and INI types.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Sys.Ts;
using App.Shell;
using App.BandTables;
using TemplateEditor;
using ReportTemplates;
using AnalysisForms;

namespace App.Login
{
    internal partial class FormHelpers
    {
        /// <summary>
        /// Sets allowShortcut to true before any member runs; OnShortcutKeyDown is the only code
        /// shown that clears it.
        /// </summary>
        static FormHelpers()
        {
            allowShortcut = true;
        }

        /// <summary>
        /// Finds the table description named by the menu, creates its add/edit form by table name
        /// with ResolveCustomForm as the custom handler, reloads it, sets it up, and shows it as a
        /// dialog; an empty table id, a missing row or a null form ends the method with nothing
        /// shown.
        /// </summary>
        private static void OpenEditForm(object menu)
        {
            if (GetTextLength(GetMenuTableDescId(menu)) == 0)
                return;

            STABLEDESCRow dr = (STABLEDESCRow)GetTableById(GetMenuTableDescId(menu));
            if (dr == null)
                return;

            Form frm = (Form)CreateAeFormByName(GetTableDescName(dr), new CustomAeFormHandler(ResolveCustomForm), "");
            if (frm == null)
                return;

            ReloadAddEditForm((IAddEditForm)frm, "");
            // A menu location type of 1 presets the form's LOAI field to the menu category.
            if (GetMenuLocByType(menu) == 1)
                SetAddEditFormValue((IAddEditForm)frm, "LOAI", GetMenuCategory(menu));

            if (frm is IManagementSupport)
            {
                // The menu is cast to SMENURow here, so this step throws if a form needing
                // management support is opened from any other menu object.
                MenuContext context = new MenuContext(dr, (SMENURow)menu);
                SetManagementSupport((IManagementSupport)frm, context);
            }
            if (frm is DynamicAeForm)
                InvokeDynamicAeFormAction((DynamicAeForm)frm);
            if (MiraRix.TouchMode && frm is DynamicAeFormTs)
                SetDynamicAeFormUnSave((DynamicAeFormTs)frm);

            ShowFormDialog(frm);
        }

        /// <summary>
        /// Passed as the custom handler in OpenEditForm, yet it reads the shared currentMenuRow and
        /// not param; only when that row's location type is 30 is permission replaced by its
        /// category, and type and name are never changed.
        /// </summary>
        private static void ResolveCustomForm(ref Type type, object param, ref int permission, ref string name)
        {
            if (GetMenuLocByType(currentMenuRow) != 30)
                return;
            permission = GetMenuCategory(currentMenuRow);
        }

        internal static object OpenReportPage(object _objConfig, bool showToolbox)
        {
            // Returns null when the menu has no report id or the id does not resolve to a report;
            // otherwise a ViewPlayer page titled with the menu name gets the report, showToolbox
            // and two nulls.
            if (GetTextLength(GetMenuReportId(_objConfig)) <= 0)
                return null;

            SREPORTRow report = (SREPORTRow)ResolveConfigValue(GetMenuReportId(_objConfig));
            object page = null;
            if (report != null)
            {
                page = MiraRix.MainForm.CreatePage<ViewPlayer>((string)GetMenuName(_objConfig), new object[] { report, showToolbox, null, null });
            }
            return page;
        }

        internal static void OpenReportForUser(object _menuHandlerObj, object _objConfig, Dictionary<string, object> addValueToXTHAM)
        {

            // Unlike OpenReportPage, the toolbox is always on and addValueToXTHAM is passed as the
            // third page argument; _objConfig is cast to string for CanLogin and _menuHandlerObj
            // supplies the page title, so both must be strings.
            SREPORTRow report = Config.GetReport(_objConfig);
            if (report != null)
            {
                if (ReportRunner.CanLogin((string)_objConfig))
                {
                    MiraRix.MainForm.CreatePage<ViewPlayer>((string)_menuHandlerObj, new object[] { report, true, addValueToXTHAM, null });
                }
            }
        }

        /// <summary>
        /// Tạo ra một treegrid
        /// </summary>
        private static object BuildMenuTarget(object _objConfig, object fieldName, object fieldValue, object wherecmd, object orderCmd, object addValue, MENU_OPERATION menuOperation)
        {
            // Tree tables are shown through ShowTree and give null, GRID and MASTER tables open a
            // TreeGridMg page that is returned, and any other table type gives null.
            if (GetTextLength(GetMenuTableDescId(_objConfig)) <= 0)
                return null;

            STABLEDESCRow stable = (STABLEDESCRow)GetTableById(GetMenuTableDescId(_objConfig));
            if (stable == null)
                return null;
            TABLE_TYPE form5Type = (TABLE_TYPE)GetTableDescTableType(stable);

            if (form5Type == TABLE_TYPE.TREE)
            {
                ShowTree(GetTableDescName(stable), GetTableDescFunctionId(stable));
                return null;
            }
            if (form5Type != TABLE_TYPE.GRID && form5Type != TABLE_TYPE.MASTER)
                return null;

            string functionId = (string)GetMenuFunctionId(_objConfig);
            // Function id order: a non-empty addValue takes the function id of the form keyed by
            // it; otherwise the menu's id is kept and fieldValue is replaced by the table's ref
            // config. Example: addValue null and the menu id empty, so fieldValue becomes the ref
            // config and the next step falls back to the table's own function id.
            if (addValue != null && GetTextLength(addValue) != 0)
                functionId = (string)GetFormFunctionId(GetFormByKey(addValue));
            else
                fieldValue = GetTableDescRefConfig(stable);

            if (GetTextLength(functionId) == 0)
                functionId = (string)GetTableDescFunctionId(stable);

            // The permission check runs only for a non-empty id, so a menu and table with no
            // function id open without one.
            if (GetTextLength(functionId) > 0 && !CanLoginUser(functionId))
                return null;

            // The argument order must match the TreeGridMg constructor; the category is passed
            // only for location type 30, otherwise -1.
            TreeGridMg grid = MiraRix.MainForm.CreatePage<TreeGridMg>((string)GetMenuName(_objConfig), new object[]{
                                        stable,
                                        "",
                                        GetMenuLocByType(_objConfig) == 30 ? GetMenuCategory(_objConfig) : -1,
                                        fieldName,
                                        fieldValue,
                                        wherecmd,
                                        orderCmd,
                                        addValue,
                                        functionId,_objConfig
                        });

            // Only the email and SMS operations are applied to the new grid; any other operation
            // leaves it as created.
            if (menuOperation == MENU_OPERATION.GUI_EMAIL || menuOperation == MENU_OPERATION.GUI_SMS)
                ApplyTreeGridOperation(grid, menuOperation);

            return grid;
        }


        /// <summary>
        /// Item type 2 becomes a separator with no tag or click handler; any other type becomes a
        /// button. Either is inserted into the main form's tool strip at index rootDir and
        /// returned.
        /// </summary>
        private ToolStripItem CreateMenuItem(SMENURow menu, int rootDir)
        {
            ToolStripItem mnu = null;
            ToolStripButton mnubtn;
            if (GetMenuItemType(menu) == 2)
            {
                mnu = new ToolStripSeparator();
            }
            else
            {
                object title = GetTextLength(GetMenuToolbarTitle(menu)) == 0 ? GetMenuName(menu) : GetMenuToolbarTitle(menu);
                mnubtn = new ToolStripButton((string)title);
                // The item name is "Tb" plus the menu id without dashes, so id "A-01" gives
                // "TbA01".
                SetToolStripItemName(mnubtn, ConcatText("Tb", ReplaceText(GetMenuId(menu), "-", "")));
                SetToolStripItemImage(mnubtn, ConvertToImage(GetMenuImage(menu)));
                SetItemVisible(mnubtn, true);
                SetToolStripItemTextImageRelation(mnubtn, TextImageRelation.ImageBeforeText);
                // A toolbar title that is blank after trimming gives an image-only button whose
                // text is the menu name. Example: title "  " passes the length check above and
                // becomes the first text, then the name replaces it.
                if (GetTextLength(TrimText(GetMenuToolbarTitle(menu))) != 0)
                    SetToolStripItemDisplayStyle(mnubtn, ToolStripItemDisplayStyle.ImageAndText);
                else
                {
                    SetToolStripItemDisplayStyle(mnubtn, ToolStripItemDisplayStyle.Image);
                    SetToolStripItemText(mnubtn, GetMenuName(menu));
                }

                mnu = mnubtn;
                // The tag keeps the menu row so OnMenuItemClick can find which menu was clicked.
                SetToolStripItemTag(mnu, menu);
                AddToolStripItemClick(mnu, new EventHandler(OnMenuItemClick));
            }

            InsertToolStripItem(GetToolStripItems(MiraRix.MainForm.dataSource), rootDir, mnu);
            return mnu;
        }

        private void SetStatusText(string c)
        {
            SetLoginStatus(loginView, c);
        }

        private void StartSession(bool c)
        {
            try
            {
                // Called off the UI thread, it re-runs itself on the form's thread with the same
                // flag and does nothing more here.
                if (Form.InvokeRequired)
                {
                    try
                    {
                        Form.Invoke(new Action<bool>(StartSession), new Object[] { c });
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // True takes the success path; false hands over to CompleteLogin(false). Any
                    // exception on either path is shown as a warning with its stack trace.
                    if (c)
                    {
                        TrackConfigChange("Đăng nhập", TrackingMode.LoginSucess, "", 0, "", "");
                        SetStatusText("Khởi tạo hệ thống...");
                        ResetConfig();
                        if (preLoginHandler != null)
                            RaiseEventHandler(preLoginHandler, this, null);
                        // A RELOGIN value of "true" exits the application before any add/edit form
                        // is registered.
                        object reLoginValue = GetSystemObjectByName("FFFF", "RELOGIN");
                        if (reLoginValue != null && StringEquals(reLoginValue.ToString(), "true"))
                        {
                            ExitApplication();
                            return;
                        }

                        // This branch already runs on the UI thread, so Invoke runs the report
                        // menu build at once; a failure there is shown as a warning and the login
                        // goes on.
                        Form.Invoke(new MethodInvoker(RefreshInBackground));
                        // Each DbMapping.Tables value is turned into its enum name, which keys the
                        // add/edit form type used for that table.
                        RegisterAddEditConfig(new TableAddEditConfig(((DbMapping.Tables)1).ToString(), typeof(ConfigItemEditor.frmC_COMPANIES)));
                        RegisterAddEditConfig(new TableAddEditConfig(((DbMapping.Tables)2).ToString(), typeof(global::ConfigGroupEditForm)));
                        RegisterAddEditConfig(new TableAddEditConfig(((DbMapping.Tables)11).ToString(), typeof(BandTableForm)));
                        RegisterAddEditConfig(new TableAddEditConfig(((DbMapping.Tables)15).ToString(), typeof(TemplateEditForm)));
                        RegisterAddEditConfig(new TableAddEditConfig(((DbMapping.Tables)9).ToString(), typeof(ReportTemplateEditForm)));
                        RegisterAddEditConfig(new TableAddEditConfig(((DbMapping.Tables)3).ToString(), typeof(SFORMAe)));
                        RegisterAddEditConfig(new TableAddEditConfig(((DbMapping.Tables)12).ToString(), typeof(AnalysisEditForm)));

                        
                        // Options 1 to 4 give font factors 1.1, 1.25, 1.5 and 2; any other value
                        // gives 1. Example: option 3 gives 1.5.
                        int val = GetDisplayTextOption();
                        if (val == 1)
                            MiraRix.FontSizeFactor = 1.1M;
                        else if (val == 2)
                            MiraRix.FontSizeFactor = 1.25M;
                        else if (val == 3)
                            MiraRix.FontSizeFactor = 1.5M;
                        else if (val == 4)
                            MiraRix.FontSizeFactor = 2M;
                        else
                            MiraRix.FontSizeFactor = 1M;
                        SetStatusText("Khởi động hệ thống...");
                        // Setting DialogResult on a form shown modally closes it and returns OK to
                        // the code that showed it.
                        Form.DialogResult = DialogResult.OK;
                       
                    }
                    else
                    {
                        CompleteLogin(false);
                    }
                }
            }
            catch(Exception ex)
            {
                ElleTix.Sys.Msg.ShowWarning(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        private void OnShortcutKeyDown(object c, EventArgs e)
        {
            // The menuBar timer is stopped and allowShortcut cleared before the modifier check, so
            // both happen even when no login follows.
            SetTimerEnabled(menuBar, false);
            allowShortcut = false;
            // Login is skipped only when exactly Shift and Control are held; adding Alt or holding
            // no keys still logs in.
            if ((Control.ModifierKeys != (Keys.Shift | Keys.Control)))
            {
                PerformLogin(loginView);
            }
        }

        private void RefreshInBackground()
        {
            try
            {
                BuildReportMenu();
            }
            catch (Exception ex)
            {
                ElleTix.Sys.Msg.ShowWarning(ex.Message);
            }
        }

        /// <summary>
        /// These binding helpers cast their object arguments directly, so an argument of the wrong
        /// type throws InvalidCastException when the handler is attached.
        /// </summary>
        internal static void BindTimerTick(object timer, object handler)
        {
            ((System.Windows.Forms.Timer)timer).Tick += (EventHandler)handler;
        }

        internal static void BindDataClickHandler(object login, object handler)
        {
            ((ILogin)login).OnChonDuLieuClicked += (EventHandler)handler;
        }

        internal static void BindLoginClickHandler(object login, object handler)
        {
            ((ILogin)login).OnDangNhapClicked += (EventHandler)handler;
        }

        internal static void BindDatabaseNameRequest(object login, object handler)
        {
            ((ILogin)login).OnLoadDatabaseNameRequest += (EventHandler)handler;
        }

        internal static void ShowWarning(object message)
        {
            ElleTix.Sys.Msg.ShowWarning((string)message);
        }

        internal static void StartThread(object thread)
        {
            ((Thread)thread).Start();
        }

        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        internal static object ConcatText(object first, object second)
        {
            // string.Concat treats a null string as empty, so a null first argument gives just the
            // second.
            return string.Concat((string)first, (string)second);
        }

        internal static object ReadIniValue(object section, object key, object defaultValue)
        {
            return IniFile.GetString((string)section, (string)key, (string)defaultValue);
        }
    }
}
