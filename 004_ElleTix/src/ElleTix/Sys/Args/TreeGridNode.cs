using System.ComponentModel;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>A row of a tree grid, the subject of the expand/collapse events.</summary>
    public class TreeGridNode : DataGridViewRow
    {
        public bool IsExpanded;
    }

    /// <summary>Base of the tree grid's expanded/collapsed events: the node concerned.</summary>
    public class TreeGridNodeEventBase
    {
        public TreeGridNode Node { get; private set; }

        public TreeGridNodeEventBase(TreeGridNode node) { Node = node; }
    }

    /// <summary>A node about to collapse; a handler may cancel it.</summary>
    public class CollapsingEventArgs : CancelEventArgs
    {
        public TreeGridNode Node { get; private set; }

        public CollapsingEventArgs(TreeGridNode node) { Node = node; }
    }

    /// <summary>A node about to expand; a handler may cancel it.</summary>
    public class ExpandingEventArgs : CancelEventArgs
    {
        public TreeGridNode Node { get; private set; }

        public ExpandingEventArgs(TreeGridNode node) { Node = node; }
    }
}
