/*
 * Builds the main menu, the two tool strips and a report menu from SMENU and SREPORT rows, then
 * hides separators and branches that show nothing. BuildReportMenu runs the steps in order. It
 * creates tool strip items for SMENU rows with TOOLBAR 30, then loads the main menu with
 * BuildMenuItem and ExtendMenuQuery as callbacks. After that it tidies separators and finally adds
 * the report menu that CreateReportMenuItem fills. CreateReportMenuItem writes into the
 * pendingResult field, so that field must be set before the SREPORT load. Report clicks reach
 * OnReportItemClick through the SREPORTRow kept in each item's tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;
using DbMapping;

namespace App.Navigation
{
    internal partial class CallAdapters
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuildReportMenu()
        {
            instanceCount = (int)GetSystemObjectByName("9999", "MODE");
            var dtbMenu = (DataTable)GetTableByName(ElleTix.Sys.Config.DbAccess, "SELECT * FROM SMENU WHERE TOOLBAR = 30 ORDER BY TOOLBARINDEX");

            // The counter only advances for rows that pass HasCurrentItem, so created items get
            // consecutive positions: rows A, B (rejected) and C get 0 and 1.
            var mnuindex = 0;
            if (GetColumnByName(GetTableColumns(dtbMenu), "VIEWONMOBI") == null)
                AddColumn(GetTableColumns(dtbMenu), "VIEWONMOBI", typeof(int));

            foreach (DataRow row in (IEnumerable)GetTableRows(dtbMenu))
            {
                var r = new DbMapping.SMENURow(row);
                if (HasCurrentItem(r))
                    CreateToolStripItem(r, mnuindex++);
            }

            attempts = 1;
            // A new empty dictionary drops any icons kept from an earlier call before the menu
            // load runs.
            IconCache = new Dictionary<string, Image>();

            LoadDataToControl(GetMainMenu(MiraRix.MainForm), DbMapping.Tables.SMENU.ToString(), false, false, new ElleTix.Sys.UiUtils.OnUpdateControlHandler(BuildMenuItem), new ElleTix.Sys.CustomLoadDataHandler(ExtendMenuQuery), true);

            // Among available items, a separator that directly follows another separator is
            // hidden. The hidden one never becomes item, so in A, S1, S2, S3, B both S2 and S3 are
            // hidden.
            ToolStripItem item = null;
            foreach (ToolStripItem c in (IEnumerable)GetToolStripItems(MiraRix.MainForm.QuickToolStrip))
            {
                if (!IsToolStripItemAvailable(c))
                    continue;
                if (c is ToolStripSeparator && item is ToolStripSeparator)
                    SetToolStripItemVisible(c, false);
                else
                    item = c;
            }

            // Each drop-down is tidied before the strip itself, so separators left next to hidden
            // branches are caught by the next pass. Items that are not menu items arrive as null
            // and return at once.
            foreach (ToolStripItem c in (IEnumerable)GetToolStripItems(MiraRix.MainForm.MainToolStrip))
            {
                TidyMenuSeparators(c as ToolStripMenuItem);
            }

            item = null;
            foreach (ToolStripItem c in (IEnumerable)GetToolStripItems(MiraRix.MainForm.MainToolStrip))
            {
                if (!IsToolStripItemAvailable(c))
                    continue;
                if (c is ToolStripSeparator && item is ToolStripSeparator)
                    SetToolStripItemVisible(c, false);
                else
                    item = c;
            }

            if (CanViewObject(DbMapping.Functions.Báocáo))
            {
                pendingResult = new ToolStripMenuItem("&BÁO CÁO");
                SetToolStripItemName(pendingResult, "BaoCao");
                // Inserted at count minus one, so the report menu sits just before the last item
                // already on the main menu.
                InsertToolStripItem(GetToolStripItems(GetMainMenu(MiraRix.MainForm)), GetLayoutElementCount(GetToolStripItems(GetMainMenu(MiraRix.MainForm))) - 1, pendingResult);

                // No control is passed, so rows whose handler gets a null parent are placed under
                // pendingResult.
                LoadDataToControl(null, DbMapping.Tables.SREPORT.ToString(), false, false, new ElleTix.Sys.UiUtils.OnUpdateControlHandler(CreateReportMenuItem), null, false);

                // An empty report menu is hidden rather than shown with no entries.
                if (GetLayoutElementCount(GetDropDownItems(pendingResult)) == 0)
                    SetToolStripItemVisible(pendingResult, false);
            }

            ReleaseSystemHandle(MiraRix.MainForm);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private object CreateReportMenuItem(System.Windows.Forms.Control c, object e, int i, System.Data.DataRow r)
        {
            var n = new DbMapping.SREPORTRow(r);
            ToolStripItem mi = null;

            // Type 2 makes a separator. Type 0 gets an image and a click handler. Any other type
            // gives a named, tagged item that does nothing when clicked.
            if (GetReportItemType(n) == 2)
            {
                mi = new ToolStripSeparator();
            }
            else
            {
                mi = new ToolStripMenuItem((string)GetReportName(n));
                // The name is the report id without hyphens, so "R-01" becomes "R01".
                SetToolStripItemName(mi, ReplaceText(GetReportId(n), "-", ""));

                if (GetReportItemType(n) == 0)
                {
                    SetToolStripItemImage(mi, LoadImageById(GetReportImageId(n)));
                    AddToolStripItemClick(mi, new EventHandler(OnReportItemClick));
                }

                SetToolStripItemTag(mi, n);
            }

            // A non-null parent is cast to a menu item and receives the new entry. Otherwise the
            // entry goes under pendingResult.
            if (e != null)
                AddToolStripItem(GetDropDownItems(e as ToolStripMenuItem), mi);
            else
                AddToolStripItem(GetDropDownItems(pendingResult), mi);

            return mi;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnReportItemClick(object c, EventArgs e)
        {
            // Only type 0 items get this handler, and every such item had its SREPORTRow tag set
            // at creation.
            var smenu = GetToolStripItemTag(c as ToolStripMenuItem) as DbMapping.SREPORTRow;
            ShowReport(GetReportName(smenu), GetReportId(smenu), null);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TidyMenuSeparators(ToolStripMenuItem c)
        {
            ToolStripItem item = null;
            var visibleCnt = 0;
            if (c == null)
                return;

            foreach (ToolStripItem ti in (IEnumerable)GetDropDownItems(c))
            {
                // Submenus that have children are tidied recursively. Leaf items tagged with an
                // SMENURow whose operation is -1 are hidden.
                if (ti is ToolStripMenuItem)
                {
                    var tip = ti as ToolStripMenuItem;
                    if (GetLayoutElementCount(GetDropDownItems(tip)) > 0)
                    {
                        this.TidyMenuSeparators(tip);
                    }
                    else if (GetToolStripItemTag(tip) is DbMapping.SMENURow)
                    {
                        var menu = GetToolStripItemTag(tip) as DbMapping.SMENURow;
                        if (GetMenuOperation(menu) == -1)
                            SetToolStripItemVisible(tip, false);
                    }
                }

                // A separator is hidden when no available item comes before it or when it follows
                // another separator.
                if (ti is ToolStripSeparator && IsToolStripItemAvailable(ti) && (item == null || item is ToolStripSeparator))
                    SetToolStripItemVisible(ti, false);

                if (IsToolStripItemAvailable(ti))
                {
                    item = ti;
                    if (ti is ToolStripMenuItem)
                        visibleCnt++;
                }
            }

            // A separator left as the last available item is hidden too.
            if (item is ToolStripSeparator)
                SetToolStripItemVisible(item, false);

            // If no menu item passed the availability check, the parent itself is hidden, so the
            // recursion can collapse whole empty branches.
            if (visibleCnt == 0)
                SetToolStripItemVisible(c, false);
        }
    }
}
