/*
 * Builds the tree's fixed nodes, flattens a node's data descendants into a quoted, comma-separated
 * value list, and forwards toolbar clicks to the tree and grid. It also restarts the refresh timer
 * on request and keeps the changed-handler delegate list under a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using ts=ElleTix.Sys.Ts;
using ElleTix.Designer;
using System.ComponentModel;
 

namespace ElleTix.Sys
{
    public partial class No1TreeGrid : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Does nothing until initialization has finished. Otherwise it inserts two fixed nodes at
        /// positions 0 and 1 and appends one at the end, and each node's Tag records whether it
        /// belongs at the top or the bottom.
        /// </summary>
        private void BuildRootNodes()
        {
            if (!isInitialized)
                return;
            int index = TreeImages.AllIndex;
            // When the tree uses its own image list, the shared image is copied into it. Add
            // appends, so the copy's index is Count - 1: a list holding 5 images puts the new one
            // at index 5.
            if (tvMain.UseImageList)
            {
                tvMain.tvMain.ImageList.Images.Add(TreeImages.ImageList.Images[index]);
                index = tvMain.tvMain.ImageList.Images.Count - 1;
            }
            allNode = new TreeNode("Tất cả", index, index);
            allNode.Tag = TreeCustomNodePosition.Top;
            tvMain.tvMain.Nodes.Insert(0, allNode);

            index = TreeImages.UnsetIndex;
            if (tvMain.UseImageList)
            {
                tvMain.tvMain.ImageList.Images.Add(TreeImages.ImageList.Images[index]);
                index = tvMain.tvMain.ImageList.Images.Count - 1;
            }
            unsetNode = new TreeNode("Chưa thiết lập", index, index);
            unsetNode.Tag = TreeCustomNodePosition.Top;
            tvMain.tvMain.Nodes.Insert(1, unsetNode);

            index = TreeImages.TrashIndex;
            if (tvMain.UseImageList)
            {
                tvMain.tvMain.ImageList.Images.Add(TreeImages.ImageList.Images[index]);
                index = tvMain.tvMain.ImageList.Images.Count - 1;
            }
            trashNode = new TreeNode("Thùng rác", index, index);
            trashNode.Tag = TreeCustomNodePosition.Bottom;
            tvMain.tvMain.Nodes.Add(trashNode);
        }

        /// <summary>
        /// Stops at the first column of ComboMenu type whose source text matches filterValue. It
        /// reloads that column's items only when the column is the combo-menu subclass, but
        /// repaints the grid either way.
        /// </summary>
        private void UpdateComboMenuColumns(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn column in grMain.gridMain.Columns)
            {
                No1GridColumn gridColumn = column.Tag as No1GridColumn;
                if (gridColumn.ColumnType != GridColumnType.ComboMenu
                    || gridColumn.ComboMenuSource.ToString() != filterValue.ToString())
                    continue;
                if (column is DataGridViewComboMenuColumn)
                    (column as DataGridViewComboMenuColumn).RefreshItems();
                grMain.gridMain.Refresh();
                return;
            }
        }

        /// <summary>
        /// Walks the subtree depth-first, listing each Data node's value before its own
        /// descendants, so a data child B with a data grandchild C yields 'B','C'. Returns an empty
        /// string when no descendant is a Data node.
        /// </summary>
        private string BuildNodeFilter(TreeNode node)
        {
            string res = "";
            foreach (TreeNode child in node.Nodes)
            {
                if (tvMain.NodeType(child) == TreeItemType.Data)
                {
                    // A comma goes only between entries, so the list never starts with a comma.
                    if (res.Length > 0)
                        res += ",";
                    // Wraps each value in single quotes and doubles any quote inside it, so O'Neil
                    // becomes 'O''Neil'.
                    res += "'" + Convert.ToString(tvMain.SelectedValueOfNode(child)).Replace("'", "''") + "'";
                }
                string f = BuildNodeFilter(child);
                if (f.Length > 0)
                {
                    if (res.Length > 0)
                        res += ",";
                    res = res + f;
                }
            }
            return res;
        }

        private void OnNewNodeClick(object sender, System.EventArgs e)
        {
            // Reuses the selection handler, passing null for both the sender and the arguments.
            this.OnTreeSelectionChanged(null, null);
        }

        private void OnRefreshTreeClick(object sender, System.EventArgs e)
        {
            tvMain.RefreshData();
        }

        private void OnCollapseAllClick(object sender, System.EventArgs e)
        {
            tvMain.CollapseAll(false);
        }

        private void OnExpandAllClick(object sender, System.EventArgs e)
        {
            tvMain.ExpandAll(false);
        }

        private void OnGridRefreshClick(object sender, System.EventArgs e)
        {
            grMain.RefreshData();
        }

        private void ResetRefreshTimer(object sender, System.EventArgs e)
        {
            // Turning Enabled off and back on restarts the interval, so the timer fires one full
            // interval after the most recent call.
            refreshTimer.Enabled = false;
            refreshTimer.Enabled = true;
        }

        private void OnSelectAllClick(object sender, EventArgs e)
        {
            tvMain.Refresh();
        }

        private void OnGridDataChanged(object sender, EventArgs e)
        {
            grMain.ReloadData();
        }

        private void OnRefreshTimerReset(object sender, System.EventArgs e)
        {
            refreshTimer.Enabled = false;
            refreshTimer.Enabled = true;
        }

        private void DoNothing(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Synchronized locks the instance, so an add and a remove running at the same time cannot
        /// overwrite each other's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void AddChanged(EventHandler value)
        {
            changedHandler = (EventHandler)Delegate.Combine(changedHandler, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void RemoveChanged(EventHandler value)
        {
            // Delegate.Remove returns null once the last handler is gone.
            changedHandler = (EventHandler)Delegate.Remove(changedHandler, value);
        }
    }
}
