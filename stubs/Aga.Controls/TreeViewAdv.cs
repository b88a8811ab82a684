// Stand-in for Aga.Controls.Tree.TreeViewAdv, written from the project's callers: a self-drawn tree with
// optional columns (header, width, visibility, vertical grid lines). Each row shows its node controls in their
// columns, the first visible column with indent and a +/- box; clicking toggles, checks, selects or starts
// editing. TreeNodeAdv is the view's node over a model object; children are read from the model when a node is
// expanded and re-read when the model reports a change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    public class TreeColumn : Component
    {
        private string header = "";
        private int width = 50;
        private bool isVisible = true;

        internal TreeViewAdv Owner { get; set; }

        public string Header
        {
            get { return header; }
            set { header = value; Changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(0, value); Changed(); }
        }

        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; Changed(); }
        }

        /// <summary>
        /// Only stored here. TreeViewAdv draws a sort mark in the column header; this stub draws
        /// none.
        /// </summary>
        public SortOrder SortOrder { get; set; }

        /// <summary>
        /// Only stored here. TreeViewAdv shows this as the header's tool tip; this stub never shows
        /// it.
        /// </summary>
        public string TooltipText { get; set; }

        private void Changed()
        {
            if (Owner != null)
                Owner.LayoutRows();
        }
    }

    /// <summary>One shown node: its model object (Tag), its children as read from the model, and its state.</summary>
    public class TreeNodeAdv
    {
        internal readonly List<TreeNodeAdv> children = new List<TreeNodeAdv>();
        internal readonly TreeViewAdv tree;
        internal bool expanded, loaded, reading, reread;

        internal TreeNodeAdv(TreeViewAdv tree, TreeNodeAdv parent, object tag)
        {
            this.tree = tree;
            Parent = parent;
            Tag = tag;
        }

        public object Tag { get; private set; }

        public TreeNodeAdv Parent { get; private set; }

        public ReadOnlyCollection<TreeNodeAdv> Children { get { return children.AsReadOnly(); } }

        public bool IsSelected { get { return tree.SelectedNode == this; } }

        internal int Level { get { return Parent == null ? -1 : Parent.Level + 1; } }

        internal TreePath Path
        {
            get
            {
                List<object> list = new List<object>();
                for (TreeNodeAdv n = this; n.Parent != null; n = n.Parent)
                    list.Insert(0, n.Tag);
                return new TreePath(list.ToArray());
            }
        }

        internal bool IsLeaf { get { return tree.Model == null || tree.Model.IsLeaf(Path); } }

        public void Expand()
        {
            if (!loaded)
                tree.ReadChildren(this);
            expanded = true;
            tree.LayoutRows();
        }

        internal void Collapse()
        {
            expanded = false;
            tree.LayoutRows();
        }
    }

    public class TreeViewAdv : UserControl
    {
        private const int Indent = 16;
        private readonly TreeNodeAdv root;
        private readonly List<TreeNodeAdv> rows = new List<TreeNodeAdv>();
        private readonly ControlCollection<TreeColumn> columns;
        private readonly ControlCollection<NodeControl> nodeControls;
        private ITreeModel model;
        private TreeNodeAdv selected;
        private Control editor;
        private BaseTextControl editControl;
        private TreeNodeAdv editNode;
        private bool useColumns;

        public TreeViewAdv()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            AutoScroll = true;
            root = new TreeNodeAdv(this, null, null) { expanded = true, loaded = true };
            columns = new ControlCollection<TreeColumn>(c => c.Owner = this, this);
            nodeControls = new ControlCollection<NodeControl>(c => c.Parent = this, this);
            LineColor = SystemColors.ControlDark;
        }

        public ITreeModel Model
        {
            get { return model; }
            set
            {
                if (model != null)
                {
                    model.NodesChanged -= OnNodesChanged;
                    model.StructureChanged -= OnStructureChanged;
                }
                model = value;
                selected = null;
                if (model != null)
                {
                    model.NodesChanged += OnNodesChanged;
                    model.StructureChanged += OnStructureChanged;
                }
                FullUpdate();
            }
        }

        public Collection<NodeControl> NodeControls { get { return nodeControls; } }

        public Collection<TreeColumn> Columns { get { return columns; } }

        public TreeNodeAdv Root { get { return root; } }

        public TreeNodeAdv SelectedNode
        {
            get { return selected; }
            // This stub raises no SelectionChanged event when the selection is set, unlike
            // TreeViewAdv.
            set { selected = value; Invalidate(); }
        }

        public bool UseColumns
        {
            get { return useColumns; }
            set { useColumns = value; LayoutRows(); }
        }

        /// <summary>Children are always read when a node is first expanded.</summary>
        public bool LoadOnDemand { get; set; }

        /// <summary>
        /// Not read by this stub. Every row is highlighted and clickable across its full width,
        /// which TreeViewAdv does only when this is true.
        /// </summary>
        public bool FullRowSelect { get; set; }

        /// <summary>
        /// Only Vertical and HorizontalAndVertical take effect here, and then only vertical lines
        /// with columns on. TreeViewAdv also draws horizontal lines between rows.
        /// </summary>
        public GridLineStyle GridLineStyle { get; set; }

        public Color LineColor { get; set; }

        /// <summary>
        /// Not read: this stub has no drag and drop, so it never draws a drop mark.
        /// </summary>
        public Color DragDropMarkColor { get; set; }

        /// <summary>Kept as set (the project sets it to null: no tool tips).</summary>
        public object DefaultToolTipProvider { get; set; }

        /// <summary>Reads the whole tree again from the model, keeping what was expanded.</summary>
        public void FullUpdate()
        {
            EndEdit(false);
            ReadChildren(root);
            LayoutRows();
        }

        private int RowHeight { get { return Math.Max(18, Font.Height + 4); } }

        private int HeaderHeight { get { return UseColumns ? Math.Max(20, Font.Height + 6) : 0; } }

        internal void ReadChildren(TreeNodeAdv node)
        {
            if (node.reading)
            {
                node.reread = true;
                return;
            }
            Dictionary<object, TreeNodeAdv> old = new Dictionary<object, TreeNodeAdv>();
            foreach (TreeNodeAdv child in node.children)
                old[child.Tag] = child;
            node.reading = true;
            try
            {
                do
                {
                    // A model may add children while it is asked for them (loading on demand); it is then asked again.
                    node.reread = false;
                    List<object> items = new List<object>();
                    if (model != null)
                        foreach (object item in model.GetChildren(node.Path))
                            items.Add(item);
                    node.children.Clear();
                    foreach (object item in items)
                    {
                        TreeNodeAdv child;
                        if (!old.TryGetValue(item, out child))
                            child = new TreeNodeAdv(this, node, item);
                        node.children.Add(child);
                    }
                }
                while (node.reread);
            }
            finally
            {
                node.reading = false;
            }
            node.loaded = true;
            foreach (TreeNodeAdv child in node.children)
                if (child.loaded)
                    ReadChildren(child);
            if (selected != null && !IsShown(selected))
                selected = null;
        }

        private bool IsShown(TreeNodeAdv node)
        {
            for (; node.Parent != null; node = node.Parent)
                if (!node.Parent.children.Contains(node))
                    return false;
            return node == root;
        }

        private TreeNodeAdv FindNode(TreePath path)
        {
            TreeNodeAdv node = root;
            foreach (object item in path.FullPath)
            {
                node = node.children.Find(c => c.Tag == item);
                if (node == null)
                    return null;
            }
            return node;
        }

        private void OnNodesChanged(object sender, TreePathEventArgs e)
        {
            Invalidate();
        }

        private void OnStructureChanged(object sender, TreePathEventArgs e)
        {
            TreeNodeAdv node = FindNode(e.Path);
            if (node == null || !(node.loaded || node.reading))
                return;
            ReadChildren(node);
            LayoutRows();
        }

        /// <summary>Lists the shown rows again and sizes the scroll area.</summary>
        internal void LayoutRows()
        {
            if (columns == null)
                return; // during the base constructor
            rows.Clear();
            AddRows(root);
            int width = 0;
            foreach (TreeColumn c in VisibleColumns())
                if (c != null) // without columns the one "column" is null
                    width += c.Width;
            AutoScrollMinSize = new Size(UseColumns ? width : 0, HeaderHeight + rows.Count * RowHeight);
            Invalidate();
        }

        private void AddRows(TreeNodeAdv node)
        {
            foreach (TreeNodeAdv child in node.children)
            {
                rows.Add(child);
                if (child.expanded)
                    AddRows(child);
            }
        }

        private List<TreeColumn> VisibleColumns()
        {
            return UseColumns ? new List<TreeColumn>(columns).FindAll(c => c.IsVisible) : new List<TreeColumn> { null };
        }

        /// <summary>Where each node control of a row is drawn, and the +/- box.</summary>
        private List<KeyValuePair<NodeControl, Rectangle>> ControlBounds(TreeNodeAdv node, int rowTop, out Rectangle glyph)
        {
            List<KeyValuePair<NodeControl, Rectangle>> list = new List<KeyValuePair<NodeControl, Rectangle>>();
            int x = AutoScrollPosition.X, height = RowHeight;
            glyph = Rectangle.Empty;
            bool first = true;
            foreach (TreeColumn column in VisibleColumns())
            {
                int end = column == null ? Math.Max(ClientSize.Width, 1) : x + column.Width;
                int cx = x;
                if (first)
                {
                    cx += node.Level * Indent;
                    glyph = new Rectangle(cx, rowTop, Indent, height);
                    cx += Indent;
                    first = false;
                }
                foreach (NodeControl control in nodeControls)
                {
                    if (column != null && control.ParentColumn != column)
                        continue;
                    cx += control.LeftMargin;
                    int w = control is BaseTextControl ? Math.Max(0, end - cx) : control.MeasureWidth(node, Font);
                    list.Add(new KeyValuePair<NodeControl, Rectangle>(control, new Rectangle(cx, rowTop, Math.Min(w, Math.Max(0, end - cx)), height)));
                    cx += w;
                }
                x = end;
            }
            return list;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            int header = HeaderHeight, height = RowHeight;
            int first = Math.Max(0, (-AutoScrollPosition.Y) / height);
            g.SetClip(new Rectangle(0, header, ClientSize.Width, ClientSize.Height - header));
            for (int i = first; i < rows.Count; i++)
            {
                int top = header + AutoScrollPosition.Y + i * height;
                if (top > ClientSize.Height)
                    break;
                TreeNodeAdv node = rows[i];
                bool isSelected = node == selected;
                if (isSelected)
                    g.FillRectangle(SystemBrushes.Highlight, 0, top, Math.Max(ClientSize.Width, AutoScrollMinSize.Width), height);
                Rectangle glyph;
                List<KeyValuePair<NodeControl, Rectangle>> bounds = ControlBounds(node, top, out glyph);
                if (!node.IsLeaf)
                {
                    Rectangle box = new Rectangle(glyph.X + 3, glyph.Y + (glyph.Height - 9) / 2, 8, 8);
                    g.FillRectangle(SystemBrushes.Window, box);
                    g.DrawRectangle(SystemPens.ControlDark, box);
                    g.DrawLine(SystemPens.ControlText, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
                    if (!node.expanded)
                        g.DrawLine(SystemPens.ControlText, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
                }
                foreach (KeyValuePair<NodeControl, Rectangle> b in bounds)
                    if (b.Value.Width > 0)
                        b.Key.Draw(g, node, b.Value, isSelected);
            }
            g.ResetClip();
            if (UseColumns)
            {
                int x = AutoScrollPosition.X;
                using (Pen pen = new Pen(LineColor))
                    foreach (TreeColumn column in VisibleColumns())
                    {
                        Rectangle r = new Rectangle(x, 0, column.Width, header);
                        ControlPaint.DrawButton(g, r, ButtonState.Flat);
                        TextRenderer.DrawText(g, column.Header, Font, r, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                        x += column.Width;
                        if (GridLineStyle == GridLineStyle.Vertical || GridLineStyle == GridLineStyle.HorizontalAndVertical)
                            g.DrawLine(pen, x - 1, header, x - 1, ClientSize.Height);
                    }
            }
            base.OnPaint(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutRows();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            EndEdit(true);
            base.OnScroll(se);
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            EndEdit(true);
            base.OnMouseWheel(e);
            Invalidate();
        }

        private int RowAt(int y)
        {
            if (y < HeaderHeight)
                return -1;
            int i = (y - HeaderHeight - AutoScrollPosition.Y) / RowHeight;
            return i < rows.Count ? i : -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            EndEdit(true);
            Focus();
            int i = RowAt(e.Y);
            if (i < 0 || e.Button != MouseButtons.Left)
                return;
            TreeNodeAdv node = rows[i];
            bool wasSelected = node == selected;
            SelectedNode = node;
            Rectangle glyph;
            List<KeyValuePair<NodeControl, Rectangle>> bounds = ControlBounds(node, HeaderHeight + AutoScrollPosition.Y + i * RowHeight, out glyph);
            if (glyph.Contains(e.Location) && !node.IsLeaf)
            {
                Toggle(node);
                return;
            }
            foreach (KeyValuePair<NodeControl, Rectangle> b in bounds)
                if (b.Value.Contains(e.Location) && b.Key.Click(node, b.Value, wasSelected))
                    return;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int i = RowAt(e.Y);
            if (i >= 0 && editor == null && !rows[i].IsLeaf)
                Toggle(rows[i]);
        }

        private void Toggle(TreeNodeAdv node)
        {
            if (node.expanded)
                node.Collapse();
            else
                node.Expand();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            int i = selected == null ? -1 : rows.IndexOf(selected);
            if (e.KeyCode == Keys.Down && i + 1 < rows.Count)
                SelectedNode = rows[i + 1];
            else if (e.KeyCode == Keys.Up && i > 0)
                SelectedNode = rows[i - 1];
            else if (e.KeyCode == Keys.Right && selected != null && !selected.IsLeaf)
                selected.Expand();
            else if (e.KeyCode == Keys.Left && selected != null && selected.expanded)
                selected.Collapse();
        }

        /// <summary>Typing a letter selects the next row whose searchable text starts with it.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (char.IsControl(e.KeyChar) || rows.Count == 0)
                return;
            int start = selected == null ? 0 : rows.IndexOf(selected) + 1;
            for (int k = 0; k < rows.Count; k++)
            {
                TreeNodeAdv node = rows[(start + k) % rows.Count];
                foreach (NodeControl c in nodeControls)
                {
                    BaseTextControl text = c as BaseTextControl;
                    if (text != null && text.IncrementalSearchEnabled && text.GetText(node).StartsWith(e.KeyChar.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    {
                        SelectedNode = node;
                        return;
                    }
                }
            }
        }

        internal void BeginEdit(BaseTextControl control, TreeNodeAdv node, Rectangle bounds)
        {
            EndEdit(true);
            editControl = control;
            editNode = node;
            editor = control.CreateEditor(node);
            editor.Font = Font;
            editor.Bounds = new Rectangle(bounds.X, bounds.Y, Math.Max(bounds.Width, 40), Math.Max(bounds.Height, editor.PreferredSize.Height));
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    e.SuppressKeyPress = true;
                    EndEdit(e.KeyCode == Keys.Enter);
                }
            };
            editor.Leave += delegate { EndEdit(true); };
            Controls.Add(editor);
            editor.Focus();
        }

        private void EndEdit(bool apply)
        {
            Control ed = editor;
            if (ed == null)
                return;
            editor = null;
            if (apply)
                editControl.SetValue(editNode, ed.Text);
            Controls.Remove(ed);
            ed.Dispose();
            Invalidate();
        }

        private class ControlCollection<T> : Collection<T>
        {
            private readonly Action<T> attach;
            private readonly TreeViewAdv tree;

            public ControlCollection(Action<T> attach, TreeViewAdv tree)
            {
                this.attach = attach;
                this.tree = tree;
            }

            protected override void InsertItem(int index, T item)
            {
                attach(item);
                base.InsertItem(index, item);
                tree.LayoutRows();
            }
        }
    }
}
