using Aga.Controls.Tree.NodeControls;
using Aga.Controls.Tree;
using Aspose.Cells;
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
using FastColoredTextBoxNS;
using FastReport.Common;
using FastReport.Editor.TextSource;
using FastReport.Editor;
using FastReport.Preview;
using FastReport.Syntax.Lexer;
using FastReport.Syntax;
using FastReport;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms.Layout;
using System.Windows.Forms;
using System;

namespace App.Ui.Helpers
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    internal partial class MainForm
    {
        // as in App.Backup.BackupPanel
        internal static object AddDataColumn(object c, object e, System.Type g)
        {
            // Adding a column whose name already exists in the table throws
            // DuplicateNameException. Names are compared without regard to case.
            return ((DataColumnCollection)c).Add((string)e, g);
        }
        // as in ElleTix.Sys.GridMapper
        internal static object CreateDataRow(object table) => ((DataTable)table).NewRow();
        // as in ElleTix.Sys.GUI.UserMg
        internal static void ExecuteSqlCommand(object database, object sql) => ((Database)database).ExecSql((string)sql);
        // as in DesignTree.DesignTreeForm
        internal static object GetConfigRow(object c) => ((ElleTix.Db.BaseRow<DbMapping.SCONFIGInfo>)c).Row;
        // as in App.Activation.MainForm
        internal static IntPtr GetControlHandle(object L) => ((Control)L).Handle;
        // as in App.Activation.MainForm
        internal static object GetControlText(object L) => ((Control)L).Text;
        // as in App.Backup.BackupPanel
        internal static object GetDataTableColumns(object c)
        {
            return ((DataTable)c).Columns;
        }
        // as in App.Activation.MainForm
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }
        // as in App.Login.FormHelpers
        internal static int GetFormCategory(object form) => ((DbMapping.SFORMRow)form).LOAI;
        // as in App.Designer.ManagementControl
        internal static object GetFormCode(object row) => ((DbMapping.SFORMRow)row).CODE;
        // as in DesignTree.DesignTreeForm
        internal static object GetFormDesignCode(object c) => ((DbMapping.SFORMRow)c).DESIGNCODE;
        // as in DesignTree.DesignTreeForm
        internal static object GetFormLayout(object c) => ((DbMapping.SFORMRow)c).AELAYOUT;
        // as in DesignTree.DesignTreeForm
        internal static object GetFormTsLayout(object c) => ((DbMapping.SFORMRow)c).TSLAYOUT;
        // as in App.Designer.ManagementControl
        internal static int GetFormType(object c) => ((SFORMRow)c).FORMTYPE;
        // as in ColumnDesigner.ColumnTreeEditor
        internal static object GetImageAt(object images, int index)
        {
            return ((ImageList.ImageCollection)images)[index];
        }
        // as in App.Activation.MainForm
        internal static System.Windows.Forms.Keys GetKeyCode(object L) => ((KeyEventArgs)L).KeyCode;
        // as in ElleTix.Sys.ViewPlayer
        internal static bool GetKeyEventHandled(object args) => ((KeyEventArgs)args).Handled;
        // as in App.Activation.MainForm
        internal static System.Windows.Forms.Keys GetModifierKeys()
        {
            return Control.ModifierKeys;
        }
        // as in App.Activation.MainForm
        internal static object GetNavigatorPages(object L) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)L).Pages;
        // as in ElleTix.Sys.CongNoMg
        internal static object GetSelectedTreeNode(object tree)
        {
            // This is null when no node is selected.
            return ((TreeView)tree).SelectedNode;
        }
        // as in App.Designer.ManagementControl
        internal static object GetStableDescCode(object row) => ((DbMapping.STABLEDESCRow)row).CODE;
        // as in DesignTree.DesignTreeForm
        internal static object GetStableDescDesignCode(object c) => ((DbMapping.STABLEDESCRow)c).DESIGNCODE;
        // as in DesignTree.DesignTreeForm
        internal static object GetStableDescLayout(object c) => ((DbMapping.STABLEDESCRow)c).AELAYOUT;
        // as in App.Controls.ColumnEditor
        internal static object GetStableDescName(object row)
        {
            return ((STABLEDESCRow)row).NAME;
        }
        // as in DesignTree.DesignTreeForm
        internal static object GetStableDescTsLayout(object c) => ((DbMapping.STABLEDESCRow)c).TSLAYOUT;
        // as in ElleTix.Sys.SystemConfiguration
        internal static bool GetSuppressKeyPress(object c)
        {
            return ((KeyEventArgs)c).SuppressKeyPress;
        }
        // as in DesignTree.DesignTreeForm
        internal static int GetTreeNodeImageIndex(object c) => ((System.Windows.Forms.TreeNode)c).ImageIndex;
        // as in DesignTree.DesignTreeForm
        internal static object GetTreeNodeText(object c) => ((System.Windows.Forms.TreeNode)c).Text;
        // as in ElleTix.Sys.No1TreeTable
        internal static object GetTreeViewImageList(object c) => ((System.Windows.Forms.TreeView)c).ImageList;
        // as in App.Activation.MainForm
        internal static object GetWaitCursor()
        {
            return Cursors.WaitCursor;
        }
        // as in App.Activation.MainForm
        internal static bool IsControlDisposed(object L) => ((Control)L).IsDisposed;
        // as in ElleTix.Sys.No1TreeTable
        internal static object JoinStrings(object parts)
        {
            // string.Concat skips null elements. It throws ArgumentNullException only when the
            // array itself is null.
            return string.Concat((string[])parts);
        }
        // as in DesignTree.DesignTreeForm
        internal static object LoadConfigForm(object c) => ElleTix.Sys.Config.GetForm((string)c);
        // as in App.Activation.MainForm
        internal static void SelectControl(object L) => ((Control)L).Select();
        // as in App.Activation.MainForm
        internal static void SetControlCursor(object L, object q) => ((System.Windows.Forms.Control)L).Cursor = (Cursor)q;
        // as in App.Backup.BackupPanel
        internal static void SetDataRowValue(object c, object e, object g)
        {
            ((DataRow)c)[(string)e] = RuntimeHelpers.GetObjectValue(g);
        }
        // as in App.Editing.BuildToolPanel
        internal static void SetFormCode(object row, object value)
        {
            ((SFORMRow)row).CODE = (byte[])value;
        }
        // as in DesignTree.DesignTreeForm
        internal static void SetFormDesignCode(object c, object e) => ((DbMapping.SFORMRow)c).DESIGNCODE = (byte[])e;
        // as in DesignTree.DesignTreeForm
        internal static void SetFormLayout(object c, object e) => ((DbMapping.SFORMRow)c).AELAYOUT = (byte[])e;
        // as in App.Controls.ColumnEditor
        internal static void SetNavigatorSelectedPage(object c, object e) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).SelectedPage = (ComponentFactory.Krypton.Navigator.KryptonPage)e;
        // as in App.Editing.BuildToolPanel
        internal static void SetStableDescCode(object row, object value)
        {
            ((STABLEDESCRow)row).CODE = (byte[])value;
        }
        // as in DesignTree.DesignTreeForm
        internal static void SetStableDescDesignCode(object c, object e) => ((DbMapping.STABLEDESCRow)c).DESIGNCODE = (byte[])e;
        // as in DesignTree.DesignTreeForm
        internal static void SetStableDescLayout(object c, object e) => ((DbMapping.STABLEDESCRow)c).AELAYOUT = (byte[])e;
        // as in DesignTree.DesignTreeForm
        internal static void SetTreeSelectedNode(object c, object e) => ((System.Windows.Forms.TreeView)c).SelectedNode = (System.Windows.Forms.TreeNode)e;
        // as in App.Activation.MainForm
        internal static void ShowWarningMessage(object message) => ElleTix.Sys.Msg.ShowWarning((string)message);
        // as in App.Designer.ManagementControl
        internal static void UpdateFormRow(object c) => ((BaseRow<SFORMInfo>)c).Update();
        // as in App.Designer.ManagementControl
        internal static void UpdateStableDescRow(object c) => ((BaseRow<STABLEDESCInfo>)c).Update();
    }
}
