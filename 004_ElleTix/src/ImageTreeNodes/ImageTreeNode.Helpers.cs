using System.Windows.Forms;
using System;

namespace ImageTreeNodes
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    partial class ImageTreeNode
    {
        // as in App.MasterDetail.SFormEditor
        internal static void SetText(object c, object e)
        {
            ((System.Windows.Forms.Control)c).Text = (string)e;
        }
    }
}
