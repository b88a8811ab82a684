/*
 * Event handlers for a report runner control that pick a report from one of three views (two trees
 * and a searchable grid) and enable or disable the run controls to match. Page changes, tree node
 * changes, grid clicks and refresh all lead to UpdateControlVisibility. It reads the selected
 * report code from whichever view is showing, then either passes the code to m8cJnkKx8Q9 or
 * disables toolStrip, lookupEditor and b45JbraExJ5. Context menus on the category tree and the
 * grid are built on first use. DoAutoTest drives every grid report through the same path with
 * random input and logs the failures.
 */
using DbMapping;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ElleTix.Designer;
using ElleTix.Utils;
using ElleTix.Sys.Framework;

namespace ElleTix.Sys
{
    public partial class ReportRunner : UserControl, ITestingSupport
    {

        /// <summary>
        /// The lookup value is read once for each control, and both controls are enabled only when
        /// it is a non-empty string.
        /// </summary>
        private void UpdateButtonStates(object sender, object e)
        {
            b45JbraExJ5.Enabled = ((string)GetLookupStringValue(lookupEditor)).Length > 0;
            toolStrip.Enabled = ((string)GetLookupStringValue(lookupEditor)).Length > 0;
        }

        private void ApplyItemTypeFilter(object sender, CustomLoadDataArgs e)
        {
            // This appends to the existing clause, so e.Where must already hold a condition. The
            // added text is " AND ITEMTYPE = 1".
            e.Where += " AND ITEMTYPE = " + 1.ToString();
        }

        private void OnNodeCheckedReload(TreeNode node, DataRow row, string id, TreeItemType type)
        {
            LoadTreeData(treeTable);
        }

        private void SetStatusFilter(object sender, CustomLoadDataArgs e)
        {
            // This replaces any clause set earlier instead of appending to it.
            e.Where = "STATUS = 30 AND COALESCE(ITEMTYPE, 0) = 0 AND THUONGDUNG = 30";
        }

        private void OnTreeNodeChanged(TreeNode node, DataRow row, string id, TreeItemType type)
        {
            UpdateControlVisibility();
        }

        private void LoadReportList(object sender, EventArgs e)
        {
            // Index 1 reloads the category tree unless isBusy is set. Index 2 fills the grid only
            // on the first visit, because a non-null data source means it was already loaded. Any
            // other index only refreshes the controls.
            if (Navigator.SelectedIndex == 1)
            {
                if (isBusy)
                {
                    return;
                }
                LoadTreeData(CategoryTree);
            }
            else if (Navigator.SelectedIndex == 2)
            {
                if (GetGridDataSource(reportGrid) != null)
                {
                    return;
                }
                DataTable table = (DataTable)GetTableByName(Config.Db, "SELECT ID, NAME, (SELECT NAME FROM SREPORT B WHERE B.ID = SREPORT.PARENTID) AS NHOM FROM SREPORT WHERE STATUS = 30 AND (VIEWINREPORTMG IS NULL OR VIEWINREPORTMG = 30) AND (ITEMTYPE IS NULL OR ITEMTYPE = 0)");
                LoadSearchableData(reportGrid, table);
            }
            UpdateControlVisibility();
        }

        private void OnRefreshClicked(object sender, EventArgs e)
        {
            UpdateControlVisibility();
        }

        private void UpdateControlVisibility()
        {
            string reportCode = "";
            // On the two tree pages a code is taken only when the selected node is a Data node, so
            // selecting a group leaves the code empty. Any other page takes the grid's selected
            // id.
            if (Navigator.SelectedPage == DetailPage)
            {
                if (GetSelectedNodeType(CategoryTree) == TreeItemType.Data)
                {
                    reportCode = (string)GetSelectedId(CategoryTree);
                }
            }
            else if (Navigator.SelectedPage == commonPage)
            {
                if (GetSelectedNodeType(treeTable) == TreeItemType.Data)
                {
                    reportCode = (string)GetSelectedId(treeTable);
                }
            }
            else
            {
                reportCode = (string)GetSelectedId2(reportGrid);
            }

            // An empty code disables all three run controls, for example after moving to a tree
            // page where only a group node is selected.
            if (reportCode.Length != 0)
            {
                m8cJnkKx8Q9(reportCode);
            }
            else
            {
                toolStrip.Enabled = false;
                lookupEditor.Enabled = false;
                b45JbraExJ5.Enabled = false;
            }
        }

        private void OnChooseFromCatalogClicked(object sender, EventArgs e)
        {
            T4lJbJFxXRb((string)GetSelectedId(CategoryTree));
            // Pending events are processed after the page switch so that the page is shown before
            // treeTable is given focus.
            Navigator.SelectedPage = commonPage;
            ProcessPendingEvents();
            SelectControl(treeTable);
        }

        private void OnRemoveFavoriteClicked(object sender, EventArgs e)
        {
            // Nothing changes unless the user confirms. The row's frequently-used flag is then set
            // to 0 and saved through UpdateRow before the node is removed from the tree.
            if (ShowYesNoDialog("Bạn có muốn xóa báo cáo khỏi danh sách thường dùng không?" + GetNewLine() + "Bạn có thể thêm lại bằng cách nháy phải vào báo cáo bên 'Tất cả' sau đó chọn 'Thêm vào danh sách thường dùng'") == DialogResult.Yes)
            {
                DbMapping.SREPORTRow f = new DbMapping.SREPORTRow((string)GetSelectedId(CategoryTree));
                SetFrequentlyUsed(f, 0);
                UpdateRow(f);
                RemoveTreeNode(GetTreeNodes(CategoryTree.tvMain), GetSelectedTreeNode(CategoryTree.tvMain));
            }
        }

        private void BuildContextMenu2(ContextMenuStrip c, TreeNode e, DataRow g, string i, TreeItemType j)
        {
            ToolStripMenuItem m;
            // removeMenuItem also marks the first call, so both items are added to c only once.
            // The enabled state is refreshed on every call from the current selection.
            if (removeMenuItem == null)
            {
                removeMenuItem = new ToolStripMenuItem("Xóa khỏi danh sách", (Image)GetFifthResource());
                removeMenuItem.Click += OnRemoveFavoriteClicked;
                c.Items.Add(removeMenuItem);
                m = new ToolStripMenuItem("Chọn báo cáo bên danh mục");
                m.Click += OnChooseFromCatalogClicked;
                c.Items.Add(m);
            }
            removeMenuItem.Enabled = ((string)GetSelectedId(CategoryTree)).Length > 0;
        }

        private void OnGridCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Negative indices mean a header was clicked, and a header selects no report.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            UpdateControlVisibility();
        }

        private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // A click on a data cell triggers b45JbraExJ5 as if it were pressed by hand.
            b45JbraExJ5.PerformClick();
        }

        private void SetParentIdOnSave(object sender, string name)
        {
            // sender must implement IAddEditForm or the cast throws. The form's PARENTID is set to
            // the id selected in parentTree.
            SetAddEditFormValue((IAddEditForm)sender, "PARENTID", GetSelectedId(parentTree));
        }

        private void DeleteTemplatesForReport(string reportId)
        {
            // Single quotes in the id are doubled so the id stays inside the SQL string literal,
            // and a null id is sent as an empty literal.
            ExecuteSqlText(Config.Db, "DELETE FROM SREPORTTEMPLATE WHERE SREPORTID = '" + (reportId ?? "").Replace("'", "''") + "'");
        }

        public void DoAutoTest()
        {
            Navigator.SelectedPage = gridPage;
            DataTable dt = (DataTable)GetGridDataTable(reportGrid);
            StringBuilder result = new StringBuilder();

            // Each row is tried on its own, so a failing report only adds a line naming it and the
            // loop goes on to the next row.
            foreach (DataRow dr in dt.Rows)
            {
                try
                {
                    m8cJnkKx8Q9(dr["ID"].ToString());
                    // When controlsByRow is set, its values are filled. Otherwise every
                    // INo1Control directly inside contentPanel is filled, and nested controls are
                    // skipped.
                    if (controlsByRow != null)
                    {
                        foreach (Utils.INo1Control ctl in controlsByRow.Values)
                        {
                            FillRandomData(ctl);
                        }
                    }
                    else
                    {
                        foreach (Control ctl in contentPanel.Controls)
                        {
                            if (ctl is Utils.INo1Control)
                            {
                                FillRandomData(ctl);
                            }
                        }
                    }
                    b45JbraExJ5.PerformClick();
                }
                catch
                {
                    result.AppendLine("Lỗi báo cáo '" + dr["NAME"] + "'");
                }
            }
            // An empty result means no row threw, and the log is written with false. When failures
            // were collected, it is written with true.
            if (result.Length == 0)
                WriteTestLog("OK", false);
            else
                WriteTestLog(result.ToString(), true);
        }

        internal static Dictionary<string, Utils.INo1Control> ToNameDictionary(Dictionary<DataRow, INo1Control> rr)
        {
            Dictionary<string, Utils.INo1Control> result = new Dictionary<string, INo1Control>();
            // Keys come from each row's NAME column, so two rows with the same name make Add throw
            // ArgumentException.
            foreach (DataRow dr in rr.Keys)
                result.Add(dr["NAME"].ToString(), rr[dr]);
            return result;
        }

        private void OnContextMenuOpening(object sender, EventArgs e)
        {
            // A non-null editMenuItem means the grid menu is already built, so the two items are
            // added once and not on each opening.
            if (editMenuItem != null)
            {
                return;
            }
            editMenuItem = new ToolStripMenuItem("Sửa báo cáo");
            editMenuItem.Click += OnEditMenuClicked;
            reportGrid.ContextMenuStripEx.Items.Add(editMenuItem);
            ToolStripMenuItem chooseItem = new ToolStripMenuItem("Chọn báo cáo bên danh mục");
            // This item runs OnEditReportClicked, which passes the grid's selection to T4lJbJFxXRb
            // and moves to the common tree page. These are the same steps the category tree's menu
            // uses.
            chooseItem.Click += OnEditReportClicked;
            reportGrid.ContextMenuStripEx.Items.Add(chooseItem);
        }

        private void OnEditReportClicked(object sender, EventArgs e)
        {
            T4lJbJFxXRb((string)GetSelectedId2(reportGrid));
            Navigator.SelectedPage = commonPage;
            ProcessPendingEvents();
            SelectControl(treeTable);
        }

        private void OnEditMenuClicked(object sender, EventArgs e)
        {
            // EditSelectedNode on treeTable runs only after EnsureTreeLoaded returns true and the
            // grid's selected id has been passed to T4lJbJFxXRb.
            if (!EnsureTreeLoaded())
            {
                return;
            }
            T4lJbJFxXRb((string)GetSelectedId2(reportGrid));
            EditSelectedNode(treeTable);
        }
    }
}
