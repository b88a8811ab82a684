using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace App.Login
{
    internal partial class FormHelpers
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterMenuItems(System.Windows.Forms.ToolStripMenuItem c)
        {
            System.Windows.Forms.ToolStripItem lastVisible = null;
            int visibleCount = 0;
            if (c == null)
                return;
            IEnumerator enumerator = (IEnumerator)GetArrangedEnumerator(GetDropDownItems(c));
            try
            {
                while (MoveNext9(enumerator))
                {
                    System.Windows.Forms.ToolStripItem item = (System.Windows.Forms.ToolStripItem)GetEnumeratorCurrent(enumerator);
                    if (item is System.Windows.Forms.ToolStripMenuItem)
                    {
                        System.Windows.Forms.ToolStripMenuItem menuItem = item as System.Windows.Forms.ToolStripMenuItem;
                        if (GetArrangedElementCount(GetDropDownItems(menuItem)) <= 0)
                        {
                            if (GetToolStripItemTag(menuItem) is DbMapping.SMENURow)
                            {
                                DbMapping.SMENURow menuRow = GetToolStripItemTag(menuItem) as DbMapping.SMENURow;
                                // A leaf whose menu row has operation -1 is hidden here.
                                if (GetMenuOperation(menuRow) == -1)
                                    SetItemVisible(menuItem, false);
                            }
                        }
                        else
                        {
                            // Recursion runs before this item's own visibility is read below, so a
                            // child branch emptied by filtering is already hidden when lastVisible
                            // and visibleCount are updated.
                            FilterMenuItems(menuItem);
                        }
                    }
                    // A separator is hidden when nothing visible precedes it or the previous
                    // visible item is also a separator, so a branch never starts with or doubles a
                    // separator.
                    if (item is System.Windows.Forms.ToolStripSeparator && IsItemAvailable(item)
                        && (lastVisible == null || lastVisible is System.Windows.Forms.ToolStripSeparator))
                        SetItemVisible(item, false);
                    if (!IsItemAvailable(item))
                        continue;
                    lastVisible = item;
                    if (item is System.Windows.Forms.ToolStripMenuItem)
                        visibleCount++;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }
            // A trailing separator left after the loop is hidden, since no visible item follows
            // it.
            if (lastVisible is System.Windows.Forms.ToolStripSeparator)
                SetItemVisible(lastVisible, false);
            // A submenu with no visible menu items is hidden; separators alone do not count toward
            // visibleCount, so a branch holding only separators also disappears.
            if (visibleCount == 0)
                SetItemVisible(c, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CheckMenuPermission(object c)
        {
            // A menu tied to a system setting is shown only when that setting is nonzero; an empty
            // setting id skips this check.
            if (GetTextLength(GetMenuVisibleConfigId(c)) > 0 && GetSystemConfigIntValue(GetMenuVisibleConfigId(c)) == 0)
                return false;
            if (GetMenuViewOnMobile(c) > MaxLevel)
                return false;
            System.ComponentModel.CancelEventArgs cancelArgs = new System.ComponentModel.CancelEventArgs(false);
            // Handlers may veto the entry by setting Cancel; this runs before the admin shortcut,
            // so it applies to admins too.
            RaiseCustomSeeMenu(c, cancelArgs);
            if (GetCancelFlag(cancelArgs))
                return false;
            // Admins skip the role check, but not the setting, device-limit and handler checks
            // above.
            if (ElleTix.Db.DbConfig.IsAdmin)
                return true;
            string functionId = "";
            bool isEditMode = false;
            if (GetTextLength(GetMenuFunctionId(c)) > 0)
            {
                functionId = (string)GetMenuFunctionId(c);
            }
            else if (GetMenuOperation(c) == 2 || GetMenuOperation(c) == 1 || GetMenuOperation(c) == 0)
            {
                DbMapping.STABLEDESCRow tableDesc = (DbMapping.STABLEDESCRow)GetTableById(GetMenuTableDescId(c));
                if (tableDesc != null)
                    functionId = (string)GetTableDescFunctionId(tableDesc);
                if (GetMenuLocByType(c) == 30)
                {
                    // Every matching form overwrites functionId, so when several forms match, the
                    // last one enumerated wins.
                    foreach (DbMapping.SFORMRow form in ElleTix.Sys.Config.Forms.Values)
                    {
                        if (GetFormType(form) != 1) continue;
                        if (GetFormCategory(form) != GetMenuCategory(c)) continue;
                        if (!StringEquals(GetFormTableDescId(form), GetMenuTableDescId(c))) continue;
                        if (GetTextLength(GetFormFunctionId(form)) <= 0) continue;
                        functionId = (string)GetFormFunctionId(form);
                    }
                }
                // Operations 1 and 2 are checked against EDIT rights; operation 0 and form-based
                // entries only need USE.
                isEditMode = GetMenuOperation(c) == 2 || GetMenuOperation(c) == 1;
            }
            else if (GetMenuOperation(c) == 4)
            {
                DbMapping.SFORMRow form = (DbMapping.SFORMRow)GetFormByKey(GetMenuFormId(c));
                if (GetFormType(form) == 1)
                {
                    functionId = (string)GetFormFunctionId(form);
                    isEditMode = false;
                }
            }
            // Entries with no resolvable function id are always allowed.
            if (GetTextLength(functionId) <= 0)
                return true;
            int roleIndex = (int)GetRoleMode(functionId);
            return CheckRoleAccess(roleIndex, isEditMode ? ElleTix.Sys.RoleMode.EDIT : ElleTix.Sys.RoleMode.USE);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureDefaultFunction()
        {
            string c = "";
            DbMapping.SUSERRow user = new DbMapping.SUSERRow(ElleTix.Db.DbConfig.UserID);
            // If the DEFAULTFUNCID column does not exist yet, it is added to SUSER and this run
            // falls back to the default function.
            if (GetColumnByName(GetTableColumns(GetDataRowTable(GetUserInfoRow(user))), "DEFAULTFUNCID") != null)
                c = GetRowValueByName(GetUserInfoRow(user), "DEFAULTFUNCID").ToString();
            else
                ExecuteSql(ElleTix.Sys.Config.Db, "ALTER TABLE SUSER ADD DEFAULTFUNCID VARCHAR(36)");
            if (GetTextLength(c) == 0)
                c = (string)GetDefaultFunction();
            // c is passed by reference and may be changed here, so the length is checked again
            // afterwards.
            ElleTix.Sys.MiraRix.NormalizeFunctionId(ref c);
            if (GetTextLength(c) <= 0)
                return;
            // Single quotes are doubled so the id stays inside the SQL string literal; for example
            // O'K becomes O''K.
            System.Data.DataRow menuRow = (System.Data.DataRow)GetFirstRowByQuery(ElleTix.Sys.Config.Db, ConcatThree("SELECT * FROM SMENU WHERE ID = '", c.Replace("'", "''"), "'"));
            if (menuRow == null)
                return;
            try
            {
                ForwardToLocalResolver(new DbMapping.SMENURow(menuRow));
            }
            catch (Exception ex)
            {
                ShowWarning(ConcatThree("Lỗi khi mở chức năng mặc đinh", GetNewLine(), GetExceptionMessage(ex)));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMenuDataLoading(object c, ElleTix.Sys.CustomLoadDataArgs e)
        {
            // Adds the columns read later through SMENURow when building and filtering items.
            e.Select = (string)ConcatText(e.Select, ", SHORTCUT, VISIBLECONFIGID, VIEWONMOBI, SFORMID, SREPORTID, SFUNCTIONID, LOAI, LOCTHEOLOAI, OPERATION, STABLEDESCID");
            // Rows with HIDEINMENU equal to 30 are excluded; a NULL value keeps the row.
            e.Where = (string)ConcatText(e.Where, " AND (HIDEINMENU IS NULL OR HIDEINMENU <> 30)");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private object CreateMenuItem(System.Windows.Forms.Control c, object e, int g, System.Data.DataRow i)
        {
            System.Windows.Forms.ToolStripItem m;
            DbMapping.SMENURow j = new DbMapping.SMENURow(i);
            // Returning null adds no item for this row.
            if (!HasNextItem(j))
                return null;
            if (GetMenuItemType(j) == 2)
            {
                m = new System.Windows.Forms.ToolStripSeparator();
            }
            else if (e == null && StringEquals(GetMenuName(j), GetToolStripItemText(ElleTix.Sys.MiraRix.MainForm.FileMenuItem)))
            {
                m = (System.Windows.Forms.ToolStripItem)ElleTix.Sys.MiraRix.MainForm.FileMenuItem;
            }
            else
            {
                System.Drawing.Image o = (System.Drawing.Image)ConvertToImage(GetMenuImage(j));
                ImageCache.Add((string)GetMenuId(j), o);
                m = new System.Windows.Forms.ToolStripMenuItem((string)GetMenuName(j), o, new EventHandler(OnMenuItemClick), (System.Windows.Forms.Keys)GetMenuShortcut(j));
                SetToolStripItemName(m, ReplaceText(GetMenuId(j), "-", ""));
                SetToolStripItemTag(m, j);
            }
            // Top-level items and children of FileMenuItem are inserted at running counters, so they
            // keep row order ahead of items already there; other parents get items appended.
            if (e == null)
                InsertToolStripItem(GetToolStripItems(GetMenu(ElleTix.Sys.MiraRix.MainForm)), ItemIndex++, m);
            else if (e == (object)ElleTix.Sys.MiraRix.MainForm.FileMenuItem)
                InsertToolStripItem(GetDropDownItems(e as System.Windows.Forms.ToolStripMenuItem), NodeCounter++, m);
            else
                AddToolStripItem(GetDropDownItems(e as System.Windows.Forms.ToolStripMenuItem), m);
            return m;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMenuItemClick(object c, EventArgs e)
        {
            bool g = false;
            if (c is System.Windows.Forms.ToolStripMenuItem)
            {
                System.Windows.Forms.ToolStripMenuItem menuItem = c as System.Windows.Forms.ToolStripMenuItem;
                // Only leaf items open a function; clicking an item that has a submenu does
                // nothing here.
                if (GetArrangedElementCount(GetDropDownItems(menuItem)) == 0)
                    g = true;
            }
            else if (c is System.Windows.Forms.ToolStripButton)
            {
                g = true;
            }
            if (!g)
                return;
            DbMapping.SMENURow j = GetToolStripItemTag(c as System.Windows.Forms.ToolStripItem) as DbMapping.SMENURow;
            ForwardToLocalResolver(j);
        }
    }
}
