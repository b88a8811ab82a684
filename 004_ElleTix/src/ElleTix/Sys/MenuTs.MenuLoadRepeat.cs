/*
 * Hides empty submenus and redundant separators, decides whether a non-admin user may use a menu
 * row, widens the menu query, and routes a chosen SMENU row to the action for its operation.
 * Toolbar clicks reach the static MenuClick through the instance handler, which reads the SMENURow
 * from the item's Tag. LoadFirst uses the same static MenuClick to open a default function.
 */
using DbMapping;
using System.Windows.Forms;
using System.Data;
using ElleTix.Utils;
using ElleTix.Db;
using System;
using System.ComponentModel;
using System.Drawing;
using ElleTix.PluginHelper;

namespace ElleTix.Sys
{
    /// <summary>
    /// Tạo menu tự động từ table SMENU
    /// </summary>
    /// <remarks></remarks>
    public partial class MenuTs : UserControl
    {
        /// <summary>
        /// Walks one dropdown level and recurses into child dropdowns first, so a child hidden
        /// there is no longer Available when the parent counts its items. Example: items [sep, A,
        /// sep, sep, B, sep] leave A, the second separator and B shown.
        /// </summary>
        private void CalculateParent(ToolStripMenuItem c)
        {
            ToolStripItem lastItem = null;
            int counter = 0;

            foreach (ToolStripItem item in c.DropDownItems)
            {
                if (item is ToolStripMenuItem)
                {
                    var sitem = (ToolStripMenuItem)item;
                    if (sitem.DropDownItems.Count > 0) CalculateParent(sitem);
                }

                // A visible separator is hidden when it would be the first shown item or would
                // follow another shown separator; once hidden it is no longer Available and is
                // skipped below.
                if (item is ToolStripSeparator && item.Available && (lastItem == null || lastItem is ToolStripSeparator))
                {
                    item.Visible = false;
                }

                if (!item.Available) continue;

                lastItem = item;

                if (item is ToolStripMenuItem) counter += 1;
            }

            // A separator left as the last shown item is hidden afterwards.
            if (lastItem != null && lastItem is ToolStripSeparator)
            {
                lastItem.Visible = false;
            }

            // Only menu items are counted, so a dropdown holding nothing but separators is hidden
            // as well.
            if (counter == 0)
            {
                c.Visible = false;
            }
        }

        /// <summary>
        /// Admins are always allowed. Otherwise the function id is taken from the menu row, else
        /// from its table description for operations 0 to 2, else from a form of type 1 for
        /// operation 4.
        /// </summary>
        private bool AllowAction(SMENURow m)
        {
            bool rValue;
            string functionId;
            bool is_admin;
            bool isReport;
            STABLEDESCRow st;
            SFORMRow f;
            int n;

            rValue = true;
            is_admin = DbConfig.IsAdmin;

            if (is_admin) return rValue;

            functionId = "";
            isReport = false;

            if (((string)GetMenuFunctionId(m)).Length > 0)
            {
                functionId = (string)GetMenuFunctionId(m);
            }
            else if (GetMenuOperation(m) == 2 || GetMenuOperation(m) == 1 || GetMenuOperation(m) == 0)
            {
                st = (STABLEDESCRow)LoadTableById(GetMenuTableDescId(m));
                if (st != null)
                {
                    functionId = (string)GetTableFunctionId(st);
                }

                // Operations 1 and 2 are checked as reports.
                isReport = GetMenuOperation(m) == 2 || GetMenuOperation(m) == 1;
            }
            else if (GetMenuOperation(m) == 4)
            {
                f = (SFORMRow)LoadForm(m.SFORMID);
                if (GetFormType(f) == 1)
                {
                    functionId = (string)GetFormFunctionId(f);
                }
            }

            // With no function id found, the action is allowed.
            if (functionId.Length > 0)
            {
                n = (int)GetRoleFromDb(functionId);
                // Reports request role mode 64 and other actions mode 16.
                rValue = HasRoleRight(n, (RoleMode)(isReport ? 64 : 16));
            }

            return rValue;
        }

        internal static void LoadFirst()
        {
            string id;
            DataRow r;

            id = (string)GetDefaultFunction();
            MiraRix.NormalizeValue(ref id);

            // An empty default id, after normalising, opens nothing.
            if (id.Length <= 0) return;

            // Single quotes are doubled so the id stays inside the SQL string literal.
            var query = "SELECT * FROM SMENU WHERE ID = '" + id.Replace("'", "''") + "'";
            r = (DataRow)LoadFirstRow(Config.Database, query);

            if (r != null)
            {
                // A failure while opening the default function is shown as a warning and does not
                // propagate.
                try { MenuClick(new SMENURow(r)); }
                catch (Exception err) { ShowWarningMessage("Lỗi khi mở chức năng mặc đinh" + Environment.NewLine + err.Message); }
            }
        }

        private void customLoadMeun(object sender, CustomLoadDataArgs e)
        {
            // Adds the columns that MenuClick and AllowAction read from each row; both fragments
            // start with a separator, so they expect a non-empty select list and where clause.
            e.Select += ", SHORTCUT, SFORMID, SREPORTID, SFUNCTIONID, LOAI, LOCTHEOLOAI, OPERATION, STABLEDESCID";
            e.Where += " AND (HIDEINMENU IS NULL OR HIDEINMENU <> 30) AND VIEWONTS = 30";
        }

        /// <summary>
        /// Only leaf menu items and toolbar buttons act; clicking an item that has a dropdown does
        /// nothing here.
        /// </summary>
        private void MenuClick(object sender, EventArgs e)
        {
            bool isfunction;
            ToolStripMenuItem toolStripMenuItem;
            SMENURow smenuRow;

            isfunction = false;

            if (sender is ToolStripMenuItem)
            {
                toolStripMenuItem = sender as ToolStripMenuItem;
                if (toolStripMenuItem.DropDownItems.Count == 0) isfunction = true;
            }
            else if (sender is ToolStripButton)
            {
                isfunction = true;
            }

            if (!isfunction) return;

            // If the Tag is not an SMENURow, null is passed on and the static MenuClick returns
            // null.
            smenuRow = (sender as ToolStripItem).Tag as SMENURow;

            MenuClick(smenuRow);
        }

        internal static object MenuClick(object c)
        {
            CancelEventArgs ce;
            MENU_OPERATION operation;
            object R = null;

            if (c == null)
            {
                return null;
            }

            // A row with a function id that CanLoginDb rejects stops here, before any system
            // action runs.
            if (((string)GetMenuFunctionId(c)).Length > 0 && !CanLoginDb(GetMenuFunctionId(c)))
            {
                return null;
            }

            ce = new CancelEventArgs(false);
            // Handlers of the system action can cancel the click by setting Cancel.
            InvokeSystemAction(c, ce);

            if (ce.Cancel)
            {
                return null;
            }

            // CurrentMenuRow is set only after both checks pass.
            CurrentMenuRow = (SMENURow)c;
            operation = (MENU_OPERATION)GetMenuOperation(c);

            // PHAN_TICH and THEM_MOI_TAB take no action and return null.
            if (operation == MENU_OPERATION.PHAN_TICH)
            {
            }
            else if (operation == MENU_OPERATION.MO_Default || operation == MENU_OPERATION.GUI_EMAIL || operation == MENU_OPERATION.GUI_SMS)
            {
                // Only this branch and MO_FORM_TAB set the return value; the other branches return
                // null.
                R = ExecuteMenuOperation(c, null, null, null, "", "", operation);
            }
            else if (operation == MENU_OPERATION.THEM_MOI)
            {
                CleanUp(c);
            }
            else if (operation == MENU_OPERATION.THEM_MOI_TAB)
            {
            }
            else if (operation == MENU_OPERATION.MO_FORM_TAB)
            {
                R = Extract(c);
            }
            else if (operation == MENU_OPERATION.MO_FORM && ((string)((DbMapping.SMENURow)c).SFORMID).Length > 0)
            {
                ApplyChange(new SFORMRow((string)((DbMapping.SMENURow)c).SFORMID), c);
            }
            else if (operation == MENU_OPERATION.XEM_REPORT)
            {
                Dispatch(new SREPORTRow((string)GetMenuReportId(c)));
            }
            else if (operation == MENU_OPERATION.XEM_REPORT_MOI)
            {
                Dispatch(new SREPORTRow((string)GetMenuReportId(c)));
            }

            return R;
        }
    }
}
