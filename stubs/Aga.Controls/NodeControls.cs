// Stand-in for Aga.Controls.Tree.NodeControls, written from the project's callers: the pieces a tree row is
// drawn with, each placed in a column (ParentColumn) and bound to a property of the node by DataPropertyName:
// text (editable in a text box), combo (editable in a drop-down), check box and icon.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Aga.Controls.Tree.NodeControls
{
    public abstract class NodeControl : Component
    {
        private TreeColumn parentColumn;

        internal TreeViewAdv Parent { get; set; }

        public TreeColumn ParentColumn
        {
            get { return parentColumn; }
            set { parentColumn = value; if (Parent != null) Parent.Invalidate(); }
        }

        public int LeftMargin { get; set; }

        /// <summary>The name of the node property shown.</summary>
        public string DataPropertyName { get; set; }

        internal object GetValue(TreeNodeAdv node)
        {
            PropertyInfo p = Property(node);
            return p == null ? null : p.GetValue(node.Tag, null);
        }

        internal void SetValue(TreeNodeAdv node, object value)
        {
            PropertyInfo p = Property(node);
            if (p == null || !p.CanWrite)
                return;
            Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            p.SetValue(node.Tag, value == null || t.IsInstanceOfType(value) ? value : Convert.ChangeType(value, t), null);
        }

        private PropertyInfo Property(TreeNodeAdv node)
        {
            return node.Tag == null || string.IsNullOrEmpty(DataPropertyName) ? null : node.Tag.GetType().GetProperty(DataPropertyName);
        }

        internal abstract int MeasureWidth(TreeNodeAdv node, Font font);

        internal abstract void Draw(Graphics g, TreeNodeAdv node, Rectangle bounds, bool selected);

        /// <summary>Handles a click in the control's bounds; true when the click was used.</summary>
        internal virtual bool Click(TreeNodeAdv node, Rectangle bounds, bool wasSelected)
        {
            return false;
        }
    }

    public abstract class BaseTextControl : NodeControl
    {
        public bool IncrementalSearchEnabled { get; set; }

        public bool EditEnabled { get; set; }

        /// <summary>Starts editing on the first click, not only on a click on the selected node.</summary>
        public bool EditOnClick { get; set; }

        public event EventHandler<DrawEventArgs> DrawText;

        internal string GetText(TreeNodeAdv node)
        {
            object v = GetValue(node);
            return v == null ? "" : v.ToString();
        }

        internal override int MeasureWidth(TreeNodeAdv node, Font font)
        {
            return TextRenderer.MeasureText(GetText(node), font).Width + 4;
        }

        internal override void Draw(Graphics g, TreeNodeAdv node, Rectangle bounds, bool selected)
        {
            DrawEventArgs e = new DrawEventArgs(node, Parent.Font);
            if (DrawText != null)
                DrawText(this, e);
            if (e.BackgroundBrush != null)
                g.FillRectangle(e.BackgroundBrush, bounds);
            TextRenderer.DrawText(g, GetText(node), e.Font, bounds, selected ? SystemColors.HighlightText : Parent.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
        }

        internal override bool Click(TreeNodeAdv node, Rectangle bounds, bool wasSelected)
        {
            if (!EditEnabled || !(wasSelected || EditOnClick))
                return false;
            Parent.BeginEdit(this, node, bounds);
            return true;
        }

        /// <summary>The editor shown over the control while a value is edited.</summary>
        internal virtual Control CreateEditor(TreeNodeAdv node)
        {
            return new TextBox { Text = GetText(node), BorderStyle = BorderStyle.FixedSingle };
        }
    }

    public class NodeTextBox : BaseTextControl
    {
    }

    public class NodeComboBox : BaseTextControl
    {
        private readonly List<object> dropDownItems = new List<object>();

        public List<object> DropDownItems { get { return dropDownItems; } }

        internal override Control CreateEditor(TreeNodeAdv node)
        {
            ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
            box.Items.AddRange(dropDownItems.ToArray());
            box.Text = GetText(node);
            return box;
        }
    }

    /// <summary>A check box bound to a bool or CheckState property.</summary>
    public class NodeCheckBox : NodeControl
    {
        private const int Size = 13;

        public bool EditEnabled { get; set; }

        public event EventHandler<TreePathEventArgs> CheckStateChanged;

        private CheckState GetState(TreeNodeAdv node)
        {
            object v = GetValue(node);
            if (v is CheckState)
                return (CheckState)v;
            return v is bool && (bool)v ? CheckState.Checked : CheckState.Unchecked;
        }

        internal override int MeasureWidth(TreeNodeAdv node, Font font)
        {
            return Size + 2;
        }

        internal override void Draw(Graphics g, TreeNodeAdv node, Rectangle bounds, bool selected)
        {
            // Indeterminate is drawn as checked here, while the library draws a distinct mixed
            // box.
            ButtonState state = GetState(node) == CheckState.Unchecked ? ButtonState.Normal : ButtonState.Checked;
            if (!EditEnabled)
                state |= ButtonState.Inactive;
            ControlPaint.DrawCheckBox(g, bounds.X, bounds.Y + (bounds.Height - Size) / 2, Size, Size, state | ButtonState.Flat);
        }

        internal override bool Click(TreeNodeAdv node, Rectangle bounds, bool wasSelected)
        {
            if (!EditEnabled)
                return false;
            object v = GetValue(node);
            bool check = GetState(node) != CheckState.Checked;
            if (v is CheckState)
                SetValue(node, check ? CheckState.Checked : CheckState.Unchecked);
            else
                SetValue(node, check);
            Parent.Invalidate();
            if (CheckStateChanged != null)
                CheckStateChanged(this, new TreePathEventArgs(node.Path));
            return true;
        }
    }

    /// <summary>Shows an Image property of the node.</summary>
    public class NodeIcon : NodeControl
    {
        public ImageScaleMode ScaleMode { get; set; }

        internal override int MeasureWidth(TreeNodeAdv node, Font font)
        {
            Image image = GetValue(node) as Image;
            return image == null ? 0 : ScaleMode == ImageScaleMode.Fit ? 16 : image.Width;
        }

        internal override void Draw(Graphics g, TreeNodeAdv node, Rectangle bounds, bool selected)
        {
            Image image = GetValue(node) as Image;
            if (image == null)
                return;
            if (ScaleMode == ImageScaleMode.Fit)
                g.DrawImage(image, new Rectangle(bounds.X, bounds.Y + (bounds.Height - 16) / 2, 16, 16));
            else
            {
                Region clip = g.Clip;
                g.SetClip(bounds, System.Drawing.Drawing2D.CombineMode.Intersect);
                g.DrawImage(image, bounds.X, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
                g.Clip = clip;
            }
        }
    }
}
