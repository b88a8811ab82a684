using Aga.Controls.Tree.NodeControls;
using Aga.Controls.Tree;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys.Ts;
using ElleTix.Sys;
using ElleTix.Utils;
using FastColoredTextBoxNS;
using FastReport;
using FirebirdSql.Data.FirebirdClient;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;
using System;

namespace ElleTix.Sys
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    public partial class No1TreeTable
    {
        // as in ElleTix.Sys.No1DataGrid
        internal static System.Drawing.Image GetCopyIcon()
        {
            return Properties.Resources.Copy;
        }
        // as in ElleTix.Sys.No1GridLookup
        internal static object GetDataRow(object c)
        {
            return ((System.Data.DataRowView)c).Row;
        }
        // as in ElleTix.Sys.No1DataGrid
        internal static System.Drawing.Image GetRefreshIcon()
        {
            return Properties.Resources.Refresh;
        }
        // as in ElleTix.Sys.No1DataGrid
        internal static System.Drawing.Image GetUndoIcon()
        {
            return Properties.Resources.Undo;
        }
        // as in ColumnDesigner.ColumnTreeEditor
        internal static void SetItemEnabled(object item, bool enabled)
        {
            ((ToolStripItem)item).Enabled = enabled;
        }
        // as in DesignTree.DesignTreeForm
        internal static void ShowDropDown(object c, System.Drawing.Point e) => ((System.Windows.Forms.ToolStripDropDown)c).Show(e);
    }
}
