/*
 * Aga tree-model node carrying an image, a ChangeState record, user data and an enabled flag kept
 * apart from its checked state; new nodes start enabled and checked.
 */
using System.Drawing;
using SchemaUpdate;
using Aga.Controls.Tree;

namespace ImageTreeNodes
{
    partial class ImageTreeNode : Aga.Controls.Tree.Node
    {
        public ChangeState Record;

        bool enabled;

        public ImageTreeNode(string text, Image image)
        {
            SetText(this, text);
            Image = image;
            enabled = true;

            IsChecked = true;
        }

        public bool IsEnabled()
        {
            return enabled;
        }

        public void SetEnabled(bool value)
        {
            enabled = value;
        }

        public object UserData;

        /// <summary>
        /// Leaf status follows the current child count, so adding a child later turns this node
        /// into a branch.
        /// </summary>
        public override bool IsLeaf
        {
            get
            {
                if (Nodes.Count != 0)
                {
                    return false;
                }
                return true;
            }
        }
    }
}
