/*
 * Handles the tree view's events: preparing the right-click menu, starting a drag once the mouse
 * has moved far enough, checking drag-over targets, and showing a drop menu whose items call
 * MoveNode. Mouse-down stores mouseDownNode and mouseDownLocation, which the move, drag-over and
 * drop handlers read later. The drop handler stores dropTargetNode for the move handlers.
 * isDragging is set true only around selection changes made in code. SetStatusRecursive updates
 * STATUS to 30 for a node and all its descendants in the table named by currentKey.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.PluginHelper;
using TreeNodes;

namespace ElleTix.Sys
{
    /// <summary>
    /// No1TreeTable
    /// </summary>
    public partial class No1TreeTable : UserControl, ISupportInitialize, IManagement, IRefreshable
    {
        #region Private Methods

        /// <summary>
        /// Children are updated before their parent, depth first, and each node runs its own UPDATE
        /// statement.
        /// </summary>
        private void SetStatusRecursive(TreeNode c)
        {
            foreach (TreeNode c0 in c.Nodes)
            {
                SetStatusRecursive(c0);
            }
            // Single quotes in the ID and double quotes in currentKey are doubled, so the ID stays
            // a SQL string literal and the key a quoted identifier. A null ID gives ID = ''.
            var wks = $"ID = '{GetID(c)?.Replace("'", "''")}'";
            var sql = $"UPDATE \"{currentKey.ToString().Replace("\"", "\"\"")}\" SET STATUS = 30 WHERE {wks}";
            ExecuteSql(Config.conBll, sql);
        }

        private void TreeMenuOpening(object c, CancelEventArgs e)
        {
            // The node under the cursor becomes selected, so the menu acts on it. Clicking empty
            // space gives null, which disables delete, copy and open.
            var node = tvMain.GetNodeAt(tvMain.PointToClient(Control.MousePosition));
            tvMain.SelectedNode = node;
            deleteMenuItem.Enabled = node != null;
            copyMenuItem.Enabled = node != null;
            openMenuItem.Enabled = node != null;
            if (contextMenuHandler == null)
                return;
            contextMenuHandler(nodeMenu, node, GetDataRow(node), GetID(node), GetNodeType(node));
        }

        private void HandleTreeLoad(object c, EventArgs e)
        {
        }

        private void TreeMouseDown(object c, MouseEventArgs e)
        {
            mouseDownLocation = e.Location;
            mouseDownNode = tvMain.GetNodeAt(e.X, e.Y);
        }

        private void TreeMouseMove(object c, MouseEventArgs e)
        {
            // A drag starts only while the left button is held and the X plus Y distance exceeds 5
            // pixels. For example, moving 3 right and 3 down (6) starts it, but 2 and 3 (5) does
            // not.
            if (e.Button != MouseButtons.Left ||
                mouseDownNode == null ||
                Math.Abs(e.X - mouseDownLocation.X) + Math.Abs(e.Y - mouseDownLocation.Y) <= 5)
                return;
            if (dragDisabled)
                return;
            if (GetNodeType(mouseDownNode) == TreeItemType.Custom)
                return;
            bool isTextBoxVisable = this.nameEditor != null && this.nameEditor.Visible;
            if (isTextBoxVisable)
                return;
            tvMain.DoDragDrop(mouseDownNode, DragDropEffects.Move);
        }

        internal void SelectNodeWithoutEvents(TreeNode c)
        {
            isDragging = true;
            tvMain.SelectedNode = c;
            isDragging = false;
        }

        void TreeDragOver(object c, DragEventArgs e)
        {
            var v = (TreeView)c;
            // The effect starts as None, so every early return rejects the drop.
            e.Effect = DragDropEffects.None;
            if (mouseDownNode == null)
                return;
            var node = e.Data.GetData(typeof(TreeNode)) as TreeNode;
            if (node == null)
                node = e.Data.GetData(typeof(CustomTreeNode)) as TreeNode;
            if (node == null)
                return;
            Point pt = new Point(e.X, e.Y);
            pt = v.PointToClient(pt);
            var node2 = v.GetNodeAt(pt);
            if (node2 == null)
                return;
            // Only nodes that belong to this tree can be dropped.
            if (node.TreeView != tvMain)
                return;
            isDragging = true;
            tvMain.SelectedNode = node2;
            isDragging = false;
            var dr = GetDataRow(node2);
            if (dr == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            if (node2 == mouseDownNode)
                return;
            // Walking up the parents rejects a target inside the dragged node's own subtree.
            for (var pr = node2.Parent; pr != null; pr = pr.Parent)
            {
                if (pr == mouseDownNode)
                    return;
            }
            e.Effect = DragDropEffects.Move;
        }

        private void TreeDragDrop(object c, DragEventArgs e)
        {
            var node = e.Data.GetData(typeof(TreeNode)) as TreeNode;
            if (node == null)
                node = e.Data.GetData(typeof(CustomTreeNode)) as TreeNode;
            if (node == null)
                return;
            var v = (TreeView)c;
            Point pt = new Point(e.X, e.Y);
            pt = v.PointToClient(pt);
            // The drop does not move anything itself. It keeps the target for MoveToParent and
            // MoveToSibling and shows dropMenu.
            dropTargetNode = v.GetNodeAt(pt);
            var type = GetNodeType(dropTargetNode);
            // Because && binds tighter than ||, this reads as Folder, or the default type when
            // TgOTstipts is set. The target must also not already be the dragged node's parent.
            newFolderMenuItem.Enabled = (type == TreeItemType.Folder || type == default(TreeItemType) && TgOTstipts)
                && mouseDownNode.Parent != dropTargetNode;
            pasteMenuItem.Enabled = dropTargetNode.NextNode != mouseDownNode;
            moveMenuItem.Enabled = mouseDownNode.NextNode != dropTargetNode;
            dropMenu.Show(Control.MousePosition);
        }

        private void MoveToParent(object c, EventArgs e)
        {
            // The two move handlers differ only in the node they pass and the second argument, 1
            // here and 0 below.
            MoveNode(dropTargetNode.Parent, 1);
        }

        private void MoveToSibling(object c, EventArgs e)
        {
            MoveNode(dropTargetNode, 0);
        }
        #endregion
    }
}
