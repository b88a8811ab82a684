/*
 * Tree node showing a caption and image, starting checked, with a ready flag and attached state;
 * it is a leaf only while it has no children.
 */
using Aga.Controls.Tree;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace App.Tree
{
    partial class ImageCheckNode : Node
    {
        public UpdateStates.NodeState Data;
        /// <summary>
        /// Starts true, so new nodes report ready until SetReady(false) is called.
        /// </summary>
        bool ready = true;
        public object UserData;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImageCheckNode(string c, Image e) 
        {
            SetNodeText(this, c);
            Image = e;
            IsChecked = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetReady()
        {
            return ready;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetReady(bool c)
        {
            ready = c;
        }

        public override bool IsLeaf
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Recomputed on each read, so adding a child turns this node into a branch.
                return base.Nodes.Count == 0;
            }
        }
    }
}
