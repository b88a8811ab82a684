// Stand-in for Aga.Controls.Tree's model side, written from the project's callers: Node (text, image, check
// state, children; subclasses override IsLeaf), TreeModel (a root node; subclasses override GetChildren to load
// children on demand), TreePath and the event arguments the project's handlers take. Changes to nodes are reported
// to the model, which tells the tree views showing it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    public enum GridLineStyle { None, Horizontal, Vertical, HorizontalAndVertical }

    public enum ImageScaleMode { Clip, Fit }

    /// <summary>The nodes from the root to one node (empty for the root itself).</summary>
    public class TreePath
    {
        public static readonly TreePath Empty = new TreePath(new object[0]);

        public TreePath(object[] path)
        {
            FullPath = path;
        }

        public object[] FullPath { get; private set; }

        public object LastNode { get { return FullPath.Length == 0 ? null : FullPath[FullPath.Length - 1]; } }

        public bool IsEmpty()
        {
            return FullPath.Length == 0;
        }
    }

    public class TreePathEventArgs : EventArgs
    {
        public TreePathEventArgs(TreePath path)
        {
            Path = path;
        }

        public TreePath Path { get; private set; }
    }

    /// <summary>
    /// Unlike Aga.Controls, whose ITreeModel also declares NodesInserted and NodesRemoved, this
    /// stub has only these two events, so adding, replacing, removing or clearing child nodes is
    /// reported as StructureChanged on their parent.
    /// </summary>
    public interface ITreeModel
    {
        IEnumerable GetChildren(TreePath treePath);

        bool IsLeaf(TreePath treePath);

        /// <summary>A node's shown values changed (Path is the node).</summary>
        event EventHandler<TreePathEventArgs> NodesChanged;

        /// <summary>The children of a node changed (Path is their parent).</summary>
        event EventHandler<TreePathEventArgs> StructureChanged;
    }

    public class Node
    {
        private readonly NodeCollection nodes;
        internal TreeModel model;
        private string text;
        private Image image;
        private CheckState checkState;

        public Node()
        {
            nodes = new NodeCollection(this);
        }

        public Node Parent { get; internal set; }

        public Collection<Node> Nodes { get { return nodes; } }

        public string Text
        {
            get { return text; }
            set { text = value; NotifyChanged(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; NotifyChanged(); }
        }

        public CheckState CheckState
        {
            get { return checkState; }
            set { checkState = value; NotifyChanged(); }
        }

        public bool IsChecked
        {
            get { return checkState != CheckState.Unchecked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public virtual bool IsLeaf { get { return false; } }

        internal TreeModel FindModel()
        {
            Node n = this;
            while (n.Parent != null)
                n = n.Parent;
            return n.model;
        }

        private void NotifyChanged()
        {
            TreeModel m = FindModel();
            if (m != null)
                m.OnNodesChanged(m.GetPath(this));
        }

        private class NodeCollection : Collection<Node>
        {
            private readonly Node owner;

            public NodeCollection(Node owner) { this.owner = owner; }

            /// <summary>
            /// Aga.Controls throws ArgumentNullException for a null item and skips an item already
            /// under this owner; this stub fails on null with a NullReferenceException and inserts
            /// such an item a second time.
            /// </summary>
            protected override void InsertItem(int index, Node item)
            {
                if (item.Parent != null && item.Parent != owner)
                    item.Parent.Nodes.Remove(item);
                item.Parent = owner;
                base.InsertItem(index, item);
                Changed();
            }

            protected override void SetItem(int index, Node item)
            {
                this[index].Parent = null;
                item.Parent = owner;
                base.SetItem(index, item);
                Changed();
            }

            protected override void RemoveItem(int index)
            {
                this[index].Parent = null;
                base.RemoveItem(index);
                Changed();
            }

            protected override void ClearItems()
            {
                foreach (Node n in this)
                    n.Parent = null;
                base.ClearItems();
                Changed();
            }

            private void Changed()
            {
                TreeModel m = owner.FindModel();
                if (m != null)
                    m.OnStructureChanged(m.GetPath(owner));
            }
        }
    }

    /// <summary>A model of Node objects under an invisible root.</summary>
    public class TreeModel : ITreeModel
    {
        private readonly Node root = new Node();

        public TreeModel()
        {
            root.model = this;
        }

        public Node Root { get { return root; } }

        public Collection<Node> Nodes { get { return root.Nodes; } }

        public event EventHandler<TreePathEventArgs> NodesChanged;

        public event EventHandler<TreePathEventArgs> StructureChanged;

        /// <summary>The node a path leads to (the root for an empty path).</summary>
        public Node FindNode(TreePath path)
        {
            return path.IsEmpty() ? root : path.LastNode as Node;
        }

        internal TreePath GetPath(Node node)
        {
            List<object> list = new List<object>();
            for (Node n = node; n != null && n != root; n = n.Parent)
                list.Insert(0, n);
            return new TreePath(list.ToArray());
        }

        public virtual IEnumerable GetChildren(TreePath treePath)
        {
            Node node = FindNode(treePath);
            if (node != null)
                foreach (Node child in node.Nodes)
                    yield return child;
        }

        public virtual bool IsLeaf(TreePath treePath)
        {
            Node node = FindNode(treePath);
            return node != null && node.IsLeaf;
        }

        internal void OnNodesChanged(TreePath path)
        {
            if (NodesChanged != null)
                NodesChanged(this, new TreePathEventArgs(path));
        }

        internal void OnStructureChanged(TreePath path)
        {
            if (StructureChanged != null)
                StructureChanged(this, new TreePathEventArgs(path));
        }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeNodeAdv node)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; private set; }
    }

    /// <summary>Raised before a text node control draws; a handler may change the font and background.</summary>
    public class DrawEventArgs : NodeEventArgs
    {
        public DrawEventArgs(TreeNodeAdv node, Font font) : base(node)
        {
            Font = font;
        }

        public Font Font { get; set; }

        public Brush BackgroundBrush { get; set; }
    }

    /// <summary>The argument of a row-drawing handler.</summary>
    public class TreeViewRowDrawEventArgs : NodeEventArgs
    {
        public TreeViewRowDrawEventArgs(TreeNodeAdv node) : base(node) { }
    }
}
