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
        public delegate void CustomInsertDataHandler(CustomInsertDataArgs e);
        public delegate void OnEditFormCreatedHandler(object EditForm, string ID);
        
        public delegate void OnFocusedNodeChangedHandler(TreeNode node, DataRow r, string ID, TreeItemType type);
        /// <summary>
        /// cancel is passed by ref so a handler's assignment is seen by the caller after the call.
        /// </summary>
        public delegate void OnDeletingHandler(string ID, ref bool cancel, bool permanent);
        public delegate void OnDeletedHandler(string ID);
        
        public delegate void OnContextMenuShowingHandler(ContextMenuStrip menu, TreeNode node, DataRow r, string ID, TreeItemType type);

        public delegate void OnCustomNodeHandler();
	}
}
namespace TreeNodes
{
    class LabeledTreeNode : TreeNode
    {
        /// <summary>
        /// One index serves as both normal and selected image, so selecting the node keeps its
        /// icon.
        /// </summary>
        public LabeledTreeNode(string text, int image)
            : base(text, image, image)
        {}

        public object UserData;
    }
}
