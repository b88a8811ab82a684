/*
 * Defines a tree node that carries an arbitrary object beside its label and image.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DbMapping;

using ElleTix.Utils;
using ElleTix.Sys;
using ElleTix.Db;

namespace ElleTix.Sys
{
	public partial class No1TreeTable : UserControl, ISupportInitialize, IManagement, IRefreshable
	{
	}
}
namespace TreeNodes
{
    class LabeledTreeNode : TreeNode
    {
        /// <summary>
        /// One image index serves both normal and selected states, so selecting the node keeps its
        /// icon.
        /// </summary>
        public LabeledTreeNode(string text, int image)
            : base(text, image, image)
        {}

        public object UserData;
    }
}
