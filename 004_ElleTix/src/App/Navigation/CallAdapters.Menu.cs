/*
 * Builds the main window's menu from SMENU rows and decides which items the user may see or open.
 * ExtendMenuQuery widens the menu query with the columns and filter that the other methods rely
 * on. BuildMenuItem turns each row into a separator, the existing system menu item or a clickable
 * item tagged with its row. Clicks on leaf items and on buttons pass the tagged row to
 * ResolveValue, which EnsureDefaultFunction also calls for the user's default function.
 * IsMenuItemVisible applies config, mobile, custom-handler, admin and role checks in that order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys;

namespace App.Navigation
{
    internal partial class CallAdapters
    {
        /// <summary>
        /// Hides the item at the first failing gate: a visibility config id whose config value is
        /// 0, a mobile level above instanceCount, or a cancelled CancelEventArgs. Admins see
        /// everything. For other users a function id is taken from the menu itself, from its list
        /// table and list forms, or from its form. With no function id the item stays visible;
        /// otherwise the user's role must allow view access, or edit access for operations 1 and 2.
        /// </summary>
        private static bool IsMenuItemVisible(object menu)
        {
            bool allowed = true;
            CancelEventArgs seeArgs;
            string functionId;
            bool editMode;
            DbMapping.STABLEDESCRow tableDesc;
            DbMapping.SFORMRow form;
            int role;

            if (GetStringLength(GetMenuVisibleConfigId(menu)) > 0 && GetIntConfigById(GetMenuVisibleConfigId(menu)) == 0)
                return false;

            if (GetMenuViewOnMobile(menu) > instanceCount)
                return false;

            // Cancel starts false, so the item stays visible unless RaiseCustomSeeMenu sets it.
            seeArgs = new CancelEventArgs(false);
            RaiseCustomSeeMenu(menu, seeArgs);
            if (GetCancelFlag(seeArgs))
                return false;

            // Admins skip the role lookup, so the function-id resolution below runs only for other
            // users.
            if (ElleTix.Db.DbConfig.IsAdmin)
                return allowed;

            functionId = "";
            editMode = false;

            if (GetStringLength(GetMenuFunctionId(menu)) > 0)
            {
                functionId = (string)GetMenuFunctionId(menu);
            }
            else if (GetMenuOperation(menu) == 0 || GetMenuOperation(menu) == 1 || GetMenuOperation(menu) == 2)
            {
                // function of a list: taken from its table description or from a matching list form
                tableDesc = (DbMapping.STABLEDESCRow)LoadTableById(GetMenuTableDescId(menu));
                if (tableDesc != null)
                    functionId = (string)GetTableDescFunctionId(tableDesc);

                // At location 30 the loop keeps overwriting functionId. The last list form of type
                // 1 with the same category and table description and a non-empty function id wins
                // over the table description's id.
                if (GetMenuLocation(menu) == 30)
                {
                    foreach (DbMapping.SFORMRow listForm in ElleTix.Sys.Config.Forms.Values)
                    {
                        if (GetFormType(listForm) != 1)
                            continue;
                        if (GetFormCategory(listForm) != GetMenuCategory(menu))
                            continue;
                        if (!StringEquals(GetFormTableDescId(listForm), GetMenuTableDescId(menu)))
                            continue;
                        if (GetStringLength(GetFormFunctionId(listForm)) <= 0)
                            continue;
                        functionId = (string)GetFormFunctionId(listForm);
                    }
                }

                // Operations 1 and 2 need edit rights, while operation 0 needs only view rights.
                editMode = GetMenuOperation(menu) == 2 || GetMenuOperation(menu) == 1;
            }
            else if (GetMenuOperation(menu) == 4)
            {
                form = (DbMapping.SFORMRow)LoadForm(GetMenuFormId(menu));
                // Only type 1 forms supply a function id; other form types leave it empty, so the
                // item is shown.
                if (GetFormType(form) == 1)
                {
                    functionId = (string)GetFormFunctionId(form);
                    editMode = false;
                }
            }

            // Without a function id there is nothing to check against roles, so the item stays
            // visible.
            if (GetStringLength(functionId) <= 0)
                return allowed;

            role = (int)GetUserRole(functionId);
            allowed = CheckRoleAccess(role, editMode ? RoleMode.Edit : RoleMode.View);
            return allowed;
        }

        /// <summary>
        /// Opens the current user's default function, taken from DEFAULTFUNCID on the user's row or
        /// from GetDefaultFunction when that is empty.
        /// </summary>
        internal static void EnsureDefaultFunction()
        {
            string functionId = "";
            DbMapping.SUSERRow user;
            DataRow menuRow;

            user = new DbMapping.SUSERRow(ElleTix.Db.DbConfig.UserID);
            // When SUSER lacks DEFAULTFUNCID, the column is added and functionId stays empty, so
            // the fallback below supplies the function for this call.
            if (GetColumnByName(GetTableColumns(GetRowTable(GetUserRow(user))), "DEFAULTFUNCID") != null)
                functionId = GetRowValueByName(GetUserRow(user), "DEFAULTFUNCID").ToString();
            else
                ExecuteSql(ElleTix.Sys.Config.DbAccess, "ALTER TABLE SUSER ADD DEFAULTFUNCID VARCHAR(36)");

            if (GetStringLength(functionId) == 0)
                functionId = (string)GetDefaultFunction();

            ElleTix.Sys.MiraRix.NormalizeFunctionId(ref functionId);
            if (GetStringLength(functionId) <= 0)
                return;

            // Single quotes in the id are doubled so that it stays inside the SQL string literal.
            menuRow = (DataRow)GetFirstRowByQuery(ElleTix.Sys.Config.DbAccess,
                ConcatThreeStrings("SELECT * FROM SMENU WHERE ID = '", functionId.Replace("'", "''"), "'"));
            if (menuRow == null)
                return;

            // A failure while opening the function is shown as a warning instead of reaching the
            // caller.
            try
            {
                ResolveValue(new DbMapping.SMENURow(menuRow));
            }
            catch (Exception ex)
            {
                ShowWarning(ConcatThreeStrings("Lỗi khi mở chức năng mặc đinh", GetNewLine(), GetExceptionMessage(ex)));
            }
        }

        private void ExtendMenuQuery(object sender, CustomLoadDataArgs args)
        {
            // These are the columns read by the menu accessors, by BuildMenuItem and by the
            // visibility checks.
            args.Select += ", SHORTCUT, VISIBLECONFIGID, VIEWONMOBI, SFORMID, SREPORTID, SFUNCTIONID, LOAI, LOCTHEOLOAI, OPERATION, STABLEDESCID";
            // NULL is tested separately because NULL <> 30 is not true in SQL, and rows without a
            // value would otherwise be dropped.
            args.Where += " AND (HIDEINMENU IS NULL OR HIDEINMENU <> 30)";
        }

        private object BuildMenuItem(Control owner, object parent, int level, DataRow row)
        {
            DbMapping.SMENURow menu;
            ToolStripItem item;
            Image icon;
            object result = null;

            menu = new DbMapping.SMENURow(row);
            // A row that fails HasCurrentItem yields null and adds nothing to the menu.
            if (!HasCurrentItem(menu))
                return result;

            if (GetMenuItemType(menu) == 2)
            {
                item = new ToolStripSeparator();
            }
            else if (parent == null && StringEquals(GetMenuName(menu), GetToolStripItemText(ElleTix.Sys.MiraRix.MainForm.SystemMenuItem)))
            {
                // A top-level row named like the system menu item reuses that existing item, so
                // rows under it go through the system-menu branch below.
                item = (ToolStripItem)ElleTix.Sys.MiraRix.MainForm.SystemMenuItem;
            }
            else
            {
                icon = (Image)ConvertToImage(GetMenuImage(menu));
                IconCache.Add((string)GetMenuId(menu), icon);
                item = new ToolStripMenuItem((string)GetMenuName(menu), icon, new EventHandler(OnMenuItemClick), (Keys)GetMenuShortcut(menu));
                // Hyphens are stripped from the id to form the item name. The tag keeps the row so
                // that OnMenuItemClick can open it.
                SetToolStripItemName(item, ReplaceText(GetMenuId(menu), "-", ""));
                SetToolStripItemTag(item, menu);
            }

            // Top-level items and system-menu children are inserted at the attempts and stage
            // counters, which advance with each item so rows keep their load order. All other
            // items are appended to their parent.
            if (parent == null)
                InsertToolStripItem(GetToolStripItems(GetMainMenu(ElleTix.Sys.MiraRix.MainForm)), attempts++, item);
            else if (parent == ElleTix.Sys.MiraRix.MainForm.SystemMenuItem)
                InsertToolStripItem(GetDropDownItems(parent as ToolStripMenuItem), stage++, item);
            else
                AddToolStripItem(GetDropDownItems(parent as ToolStripMenuItem), item);

            result = item;
            return result;
        }

        private void OnMenuItemClick(object sender, EventArgs e)
        {
            bool canOpen = false;
            ToolStripMenuItem menuItem;
            DbMapping.SMENURow menu;

            if (sender is ToolStripMenuItem)
            {
                menuItem = sender as ToolStripMenuItem;
                // Items with drop-down children only expand; only leaf items and toolbar buttons
                // open their function.
                if (GetLayoutElementCount(GetDropDownItems(menuItem)) == 0)
                    canOpen = true;
            }
            else if (sender is ToolStripButton)
                canOpen = true;

            if (!canOpen)
                return;

            menu = GetToolStripItemTag(sender as ToolStripItem) as DbMapping.SMENURow;
            ResolveValue(menu);
        }
    }
}
