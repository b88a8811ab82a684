/*
 * Builds the MenuTs menu strip from SMENU rows and runs the entry the user picks.
 * OnMenuDataLoading widens the SMENU query with extra columns and filters. CreateMenuItem then
 * turns each row into a ToolStripMenuItem, dropping rows that IsMenuVisible rejects or whose item
 * type is 2, and places it at the top level, under RootMenuItem, or under its parent.
 * UpdateMenuVisibility then hides stray separators and empty submenus. Leaf clicks and the
 * configured default menu go to GetRowItem, and ExecuteMenuOperation checks rights and a
 * cancelable system action before branching on the row's MENU_OPERATION.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys.Ts;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// Menu
    /// </summary>
    public partial class MenuTs : UserControl
    {
        #region SetVisibleAndEnableToRootMenu
        /// <summary>
        /// Hàm cập nhật trạng thái Menu
        /// </summary>
        /// <param name="c"></param>
        /// <remarks></remarks>
        void UpdateMenuVisibility(ToolStripMenuItem c)
        {
            // lastItem holds the last still-available item, so a separator at the start or right
            // after another separator is hidden. For example, [Sep, A, Sep, Sep, B, Sep] hides the
            // first separator (lastItem is null) and the third (it follows the second), and the
            // loop below hides the trailing one.
            ToolStripItem lastItem = null;
            int visibleCount = 0;
            foreach (ToolStripItem item in c.DropDownItems)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                // Submenus are cleaned first, so a child that ends up with nothing visible is
                // hidden, reads as unavailable below, and is not counted here.
                if (menuItem != null && menuItem.DropDownItems.Count > 0)
                {
                    UpdateMenuVisibility(menuItem);
                }
                if (item is ToolStripSeparator && item.Available && (lastItem == null || lastItem is ToolStripSeparator))
                {
                    item.Visible = false;
                }
                // Hidden items, including separators hidden just above, leave lastItem and the
                // count unchanged.
                if (!item.Available)
                {
                    continue;
                }
                lastItem = item;
                // Only menu items are counted, so a submenu holding only separators still gets
                // hidden.
                if (item is ToolStripMenuItem)
                {
                    visibleCount += 1;
                }
            }
            if (lastItem != null && lastItem is ToolStripSeparator)
            {
                lastItem.Visible = false;
            }
            // Hiding c here lets the caller's pass see it as unavailable.
            if (visibleCount == 0)
            {
                c.Visible = false;
            }
        }
        #endregion

        #region MenuVisible
        /// <summary>
        /// Hàm kiểm tra về việc hiển thị của menu
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        bool IsMenuVisible(SMENURow c)
        {
            // Admins see everything, and a row for which no function id can be found stays
            // visible.
            bool result = true;
            if (ElleTix.Db.DbConfig.IsAdmin)
            {
                return result;
            }
            string functionId = "";
            bool checkAddRight = false;
            // The function id comes from the menu itself; otherwise, for operations 0 to 2, from
            // the linked table; for operation 4, from the form, but only when the form type is 1.
            if (GetStringLength(GetMenuFunctionId(c)) > 0)
            {
                functionId = (string)GetMenuFunctionId(c);
            }
            else if (GetMenuOperation(c) == 0 || GetMenuOperation(c) == 1 || GetMenuOperation(c) == 2)
            {
                STABLEDESCRow table = (STABLEDESCRow)GetTableById(GetMenuTableDescId(c));
                if (table != null)
                {
                    functionId = (string)GetTableFunctionId(table);
                }
                // Operations 1 and 2 need the Add right, and every other case needs only View.
                checkAddRight = GetMenuOperation(c) == 2 || GetMenuOperation(c) == 1;
            }
            else if (GetMenuOperation(c) == 4)
            {
                SFORMRow form = (SFORMRow)GetForm(GetMenuFormId(c));
                if (GetFormType(form) == 1)
                {
                    functionId = (string)GetFormFunctionId(form);
                }
            }
            if (GetStringLength(functionId) > 0)
            {
                int roleId = (int)GetRoleByName(functionId);
                result = HasRight(roleId, checkAddRight ? RoleMode.Add : RoleMode.View);
            }
            return result;
        }
        #endregion

        #region OpenDefaultFunction
        /// <summary>
        /// Hàm mở menu mặc định
        /// </summary>
        /// <remarks></remarks>
        internal static void OpenDefaultFunction()
        {
            // With no default menu id configured, nothing opens.
            string menuId = (string)GetDefaultMenuFunction();
            if (GetStringLength(menuId) <= 0)
            {
                return;
            }
            // Single quotes are doubled so the id sits inside the SQL string literal, e.g. O'A
            // becomes 'O''A'.
            DataRow row = (DataRow)GetFirstRow3(Config.DbAccess, "SELECT * FROM SMENU WHERE ID = '" + menuId.Replace("'", "''") + "'");
            if (row == null)
            {
                return;
            }
            try
            {
                GetRowItem(new SMENURow(row));
            }
            catch (Exception ex)
            {
                // A failure while opening is shown as a warning rather than passed on to the
                // caller.
                ShowWarningMessage("Lỗi khi mở chức năng mặc đinh" + Environment.NewLine + ex.Message);
            }
        }
        #endregion

        #region ExecuteCustomLoadData
        /// <summary>
        /// Hàm thực hiện Load Menu
        /// </summary>
        /// <param name="c"> MenuTs </param>
        /// <param name="e"> CustomLoadDataArg </param>
        /// <remarks></remarks>
        void OnMenuDataLoading(object c, CustomLoadDataArgs e)
        {
            // The leading comma appends these columns to the existing select list.
            e.Select = (string)e.Select + ", SHORTCUT, SFORMID, SREPORTID, SFUNCTIONID, LOAI, LOCTHEOLOAI, OPERATION, STABLEDESCID";
            // The text starts with AND, so it relies on e.Where already holding a condition. Rows
            // with HIDEINMENU equal to 30 are dropped, and only rows with VIEWONTS equal to 30 are
            // kept.
            e.Where = (string)e.Where + " AND (HIDEINMENU IS NULL OR HIDEINMENU <> 30) AND VIEWONTS = 30";
        }
        #endregion

        #region CreateMenuItem
        /// <summary>
        /// Hàm khởi tạo menu item
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        /// <param name="g"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        object CreateMenuItem(Control c, object e, int g, DataRow i)
        {
            SMENURow row = new SMENURow(i);
            ToolStripItem item;
            // Returning null gives the row no menu item.
            if (!IsMenuVisible(row))
            {
                return null;
            }
            if (GetItemType(row) == 2)
            {
                return null;
            }
            // A top-level row named like RootMenuItem reuses that existing item instead of
            // creating a new one.
            if (e == null && AreStringsEqual(GetRowName(row), RootMenuItem.Text))
            {
                item = RootMenuItem;
            }
            else
            {
                Image image = (Image)ToImage(GetRowImage(row));
                // The image is cached under the menu id as well as set on the item.
                IconCache.Add((string)GetMenuId(row), image);
                item = new ToolStripMenuItem((string)GetRowName(row), image, new EventHandler(OnMenuItemClick), (Keys)GetMenuShortcut(row));
                // The row is kept in Tag so OnMenuItemClick can read it back.
                item.Tag = row;
            }
            if (e == null)
            {
                // mainItemCounter inserts top-level items in load order ahead of items already on
                // the strip, and childItemCounter does the same under RootMenuItem. Other parents
                // simply append.
                mnuMain.Items.Insert(mainItemCounter++, item);
            }
            else if (e == (object)RootMenuItem)
            {
                (e as ToolStripMenuItem).DropDownItems.Insert(childItemCounter++, item);
            }
            else
            {
                (e as ToolStripMenuItem).DropDownItems.Add(item);
            }
            return item;
        }
        #endregion

        #region mnuItem_Click
        /// <summary>
        /// Hàm xử lý khi chọn menu item
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        void OnMenuItemClick(object c, EventArgs e)
        {
            // Only leaf menu items and toolbar buttons run an action, and a menu item with
            // children just opens its dropdown.
            bool canExecute = false;
            if (c is ToolStripMenuItem)
            {
                ToolStripMenuItem menuItem = c as ToolStripMenuItem;
                if (menuItem.DropDownItems.Count == 0)
                {
                    canExecute = true;
                }
            }
            else if (c is ToolStripButton)
            {
                canExecute = true;
            }
            if (!canExecute)
            {
                return;
            }
            SMENURow row = (c as ToolStripItem).Tag as SMENURow;
            GetRowItem(row);
        }
        #endregion

        #region ExecuteMenuOperation
        /// <summary>
        /// THàm thực hiện các chức năng trên menu
        /// </summary>
        /// <param name="c"></param>
        /// <remarks></remarks>
        internal static object ExecuteMenuOperation(object c)
        {
            if (c == null)
            {
                return null;
            }
            // A menu with its own function id must first pass CanLogin2.
            if (GetStringLength(GetMenuFunctionId(c)) > 0 && !CanLogin2(GetMenuFunctionId(c)))
            {
                return null;
            }
            // InvokeSystemAction can stop the operation by setting Cancel.
            CancelEventArgs e = new CancelEventArgs(false);
            InvokeSystemAction(c, e);
            if (e.Cancel)
            {
                return null;
            }
            // currentMenuRow is set before branching, so it changes even for operations that
            // return nothing.
            currentMenuRow = (SMENURow)c;
            MENU_OPERATION operation = (MENU_OPERATION)GetMenuOperation(c);
            if (operation == MENU_OPERATION.PHAN_TICH)
            {
                return null;
            }
            // Operation 0, e-mail and SMS all go through BuildMenuItem, with the operation passed
            // along.
            if ((int)operation == 0 || operation == MENU_OPERATION.GUI_EMAIL || operation == MENU_OPERATION.GUI_SMS)
            {
                return BuildMenuItem(c, null, null, null, "", "", operation);
            }
            if (operation == MENU_OPERATION.THEM_MOI)
            {
                DisposeObject(c);
                return null;
            }
            if (operation == MENU_OPERATION.THEM_MOI_TAB)
            {
                return null;
            }
            if (operation == MENU_OPERATION.MO_FORM_TAB)
            {
                return GetResultObject(c);
            }
            // MO_FORM without a form id falls through and returns null.
            if (operation == MENU_OPERATION.MO_FORM && GetStringLength(GetMenuFormId(c)) > 0)
            {
                AssignValue(new SFORMRow((string)GetMenuFormId(c)), c);
                return null;
            }
            if (operation == MENU_OPERATION.XEM_REPORT || operation == MENU_OPERATION.XEM_REPORT_MOI)
            {
                ReleaseResource(new SREPORTRow((string)GetMenuReportId(c)));
            }
            // Only the BuildMenuItem and MO_FORM_TAB branches return a value, and every other path
            // returns null.
            return null;
        }
        #endregion
    }
}
