using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys.Framework;
using ElleTix.Sys.Properties;
using ElleTix.Sys.Ts;
using ElleTix.Sys;
using ElleTix.Utils;
using FastReport.Utils;
using FastReport;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System;

namespace ColumnDesigner
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    internal partial class ColumnTreeEditor
    {
        // as in ElleTix.Sys.No1DataGrid
        internal static void ActivateControl(object control) => ((System.Windows.Forms.Control)control).Select();
        // as in App.Ui.Helpers.MainForm
        internal static Image GetCopyImage()
        {
            return ElleTix.Sys.Properties.Resources.Copy;
        }
        // as in App.Shell.MainForm
        internal static Image GetIconResource()
        {
            return ElleTix.Sys.Properties.Resources.OQFx2PCdTe();
        }
        // as in App.Activation.MainForm
        internal static Image GetImageResource() => ElleTix.Sys.Properties.Resources.ImageResource();
        // as in ElleTix.Sys.No1TreeGrid
        internal static Image GetResourceObject() => Resources.Q2KPqjI7A5();
        // as in ColumnTreeEditor.ColumnTreeView (the view editor)
        internal static object GetCondition(object form) => ((App.Conditions.ConditionForm)form).Condition;
        internal static object GetViewText(object loader, object where) => ((ViewLoader)loader).GetSql((string)where, "", "");
        // "Dán tham số" and "Copy View" of the tree's menu: the paste and copy written under the other names
        private void PasteParameters(object sender, EventArgs e) { PasteSelectedValue(sender, e); }
        private void CopyView(object sender, EventArgs e) { CopyEditValue(sender, e); }
    }
}
