/*
 * Handles the tree's context menu, drag-and-drop and a recursive status update for nodes backed by
 * database rows. Right-click selects the node under the cursor, enables node-specific items and
 * passes the node's row, ID and type to an optional handler. A drag needs a node recorded at
 * mouse-down and a left-button move of more than five pixels. Drag-over allows Move only onto
 * row-backed nodes outside the dragged subtree. Drag-enter opens a drop menu whose items call
 * MoveDraggedNode with the stored target, so draggedNode and dropTargetNode are shared across
 * these handlers.
 */
using System;
using System.Windows.Forms;
using ElleTix.Db;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Data.Common;
using DbMapping;
using ElleTix.Utils;
using System.Runtime.CompilerServices;
using TreeNodes;

namespace ElleTix.Sys {
	public partial class No1TreeTable : UserControl, IManagement, ISupportInitialize, IRefreshable {

#region 右键菜单事件
        [MethodImpl(MethodImplOptions.NoInlining)]
			private void OnNodeContextMenuOpening(object sender, CancelEventArgs e) {
            // The screen cursor position is converted to tree client coordinates; node is null
            // when the click lands on empty space.
            TreeNode node = this.tvMain.GetNodeAt(this.tvMain.PointToClient(Cursor.Position));

            this.tvMain.SelectedNode = node;

            // Delete, copy and rename are enabled only when a node is under the cursor.
            SetItemEnabled(deleteMenuItem, node != null);
            SetItemEnabled(copyMenuItem, node != null);
            SetItemEnabled(renameMenuItem, node != null);

            // The handler is optional and receives the menu itself along with the node's details.
            if (this.contextMenuShowingHandler == null) return;

            this.contextMenuShowingHandler(nodeContextMenu, node, GetDataRow(node), GetID(node), GetNodeType(node));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
			private void OnNoActionClick(object sender, EventArgs e) {
        }
#endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
			private void UpdateStatusRecursive(TreeNode node) {
            //递归更新下级节点状态
            foreach (TreeNode child in node.Nodes) {
                // Post-order: descendants are updated before the node itself.
                UpdateStatusRecursive(child);
            }

            string id = GetID(node);
            // The table name comes from pendingStatus with double quotes doubled, and the ID has
            // single quotes doubled; a null ID becomes an empty string.
            string sql = "UPDATE \"" + pendingStatus.ToString().Replace("\"", "\"\"") + "\" SET STATUS = 30 WHERE ID = '" + (id ?? string.Empty).Replace("'", "''") + "'";
            ExecuteSql(Config.DbAccess, sql);
        }

        #region 拖拉动作处理

        [MethodImpl(MethodImplOptions.NoInlining)]
			private void OnMouseDown(object sender, MouseEventArgs e) {
            mouseDownPoint = new Point(e.X, e.Y);
            // May be null when no node is at the point, which keeps OnMouseMove from starting a
            // drag.
            draggedNode = (TreeNode)this.tvMain.GetNodeAt(e.X, e.Y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
			private void OnMouseMove(object sender, MouseEventArgs e) {
            // Manhattan distance threshold: a move of 3 px right and 2 px down sums to 5 and is
            // ignored, while 3 and 3 sums to 6 and continues.
            if (e.Button != MouseButtons.Left
                || this.draggedNode == null
                || (Math.Abs(e.X - mouseDownPoint.X) + Math.Abs(e.Y - mouseDownPoint.Y) <= 5)
                ) return;

            if (!this.DragEnabled) return;

            if (GetNodeType(draggedNode) == TreeItemType.Custom) return;

            // No drag starts while the node editor is showing.
            if (this.nodeEditor != null && this.nodeEditor.Visible) return;

            this.tvMain.DoDragDrop(this.draggedNode, DragDropEffects.Move);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
			internal void RefreshNodeHighlight(TreeNode tn) {
            // h63amrg1F3 is true only while the selection is set here and is reset right after,
            // the same pattern OnDragOver uses.
            this.h63amrg1F3 = true;
            this.tvMain.SelectedNode = tn;
            this.h63amrg1F3 = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
			private void OnDragOver(object sender, DragEventArgs e) {
            TreeView tView = (TreeView)sender;

            // Defaulting to None means every early return refuses the drop.
            e.Effect = DragDropEffects.None;

            if (this.draggedNode == null) return;

            TreeNode dataNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;
            if (dataNode == null) {
                dataNode = e.Data.GetData(typeof(LabeledTreeNode)) as TreeNode;
            }
            if (dataNode == null) return;

            Point p = tView.PointToClient(new Point(e.X, e.Y));

            TreeNode destinationNode = (TreeNode)tView.GetNodeAt(p);

            if (destinationNode == null) return;

            // Only nodes belonging to this tree can be dropped.
            if (dataNode.TreeView != this.tvMain) return;

            this.h63amrg1F3 = true;
            this.tvMain.SelectedNode = destinationNode;
            this.h63amrg1F3 = false;

            if (GetDataRow(destinationNode) == null) {
                e.Effect = DragDropEffects.None;
                return;
            }
            if (destinationNode == this.draggedNode) return;

            // Climbs from the destination's parent upward; meeting the dragged node means the
            // target lies inside the dragged subtree, so the effect stays None.
            TreeNode ancestor = destinationNode;
            while (ancestor != null) {
                ancestor = ancestor.Parent;
                if (ancestor == this.draggedNode) return;
            }

            e.Effect = DragDropEffects.Move;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
			private void OnDragEnter(object sender, DragEventArgs e) {
            TreeNode dataNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;
            if (dataNode == null) {
                dataNode = e.Data.GetData(typeof(LabeledTreeNode)) as TreeNode;
            }
            if (dataNode == null) return;

            TreeView tView = (TreeView)sender;
            Point p = tView.PointToClient(new Point(e.X, e.Y));

            this.dropTargetNode = (TreeNode)tView.GetNodeAt(p);
            if (this.dropTargetNode == null) return;

            TreeItemType targetType = GetNodeType(this.dropTargetNode);

            // && binds tighter than ||, so Root counts only when allowRootDrop is set; a node that
            // is already the dragged node's parent is excluded.
            SetItemEnabled(insertMenuItem,
                (targetType == TreeItemType.Folder || targetType == TreeItemType.Root && this.allowRootDrop)
                && this.draggedNode.Parent != this.dropTargetNode);
            // Disabled when the dragged node already sits directly after the target.
            SetItemEnabled(moveMenuItem, this.dropTargetNode.NextNode != this.draggedNode);
            SetItemEnabled(pasteMenuItem, this.draggedNode.NextNode != this.dropTargetNode);

            ShowDropDown(dropMenu, Cursor.Position);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
			private void OnExpandClick(object sender, EventArgs e) {
            // Uses the target's parent with 1; the parent is null for a top-level target.
            MoveDraggedNode(this.dropTargetNode.Parent, 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
			private void OnCollapseClick(object sender, EventArgs e) {
            MoveDraggedNode(this.dropTargetNode, 0);
        }

#endregion
    }
}
