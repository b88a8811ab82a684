using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys.Framework;
using ElleTix.Sys;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System;

namespace App.Tree
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    partial class ImageCheckNode
    {
        // as in DesignTree.DesignTreeForm
        internal static void SetNodeText(object target, object value)
        {
            ((Aga.Controls.Tree.Node)target).Text = (string)value;
        }
    }
}
