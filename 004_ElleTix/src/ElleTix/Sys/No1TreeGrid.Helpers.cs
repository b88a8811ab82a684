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
using FastReport.Data;
using FastReport.Table;
using FastReport.Utils;
using FastReport;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
using Ionic.Zip;
using Microsoft.Win32;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Views;
using SourceGrid.Cells;
using SourceGrid;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Xml.Schema;
using System;

namespace ElleTix.Sys
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    public partial class No1TreeGrid
    {
        // as in ElleTix.Sys.No1TreeTable
        internal static void AddImage(object images, object image)
        {
            ((ImageList.ImageCollection)images).Add((Image)image);
        }
        // as in ElleTix.Sys.No1TreeTable
        internal static int AddNode(object nodes, object node)
        {
            // This returns the new node's index among its siblings.
            return ((TreeNodeCollection)nodes).Add((TreeNode)node);
        }
        // as in App.Controls.ColumnEditor
        internal static void ClearGridSelection(object grid)
        {
            ((DataGridView)grid).ClearSelection();
        }
        // as in ColumnDesigner.ColumnTreeEditor
        internal static object CombineHandlers(object first, object second)
        {
            return Delegate.Combine((Delegate)first, (Delegate)second);
        }
        // as in App.Activation.MainForm
        internal static object ConcatTwo(object first, object second) => string.Concat(first, second);
        // as in ElleTix.Sys.GUI.UserMg
        internal static int GetAllImageIndex()
        {
            return Config.AllImageIndex;
        }
        // as in App.Backup.BackupPanel
        internal static object GetCellAt(object c, int e)
        {
            return ((DataGridViewCellCollection)c)[e];
        }
        // as in ElleTix.Sys.GridMapper
        internal static object GetCells(object c)
        {
            return ((Worksheet)c).Cells;
        }
        // as in App.Ui.Helpers.MainForm
        internal static object GetChildNodes(object node)
        {
            return ((TreeNode)node).Nodes;
        }
        // as in App.Controls.ColumnEditor
        internal static object GetColumnTag(object c) => ((DbMapping.SCOLUMNRow)c).TAG;
        // as in App.QuickAdd.QuickAddForm
        internal static GridColumnType GetColumnType(object c) => ((No1GridColumn)c).ColumnType;
        // as in App.Shell.MainForm
        internal static System.Drawing.Image GetFirstResource()
        {
            return Resources.u5OxgTMV4E();
        }
        // as in App.Shell.MainForm
        internal static System.Drawing.Image GetFourthResource()
        {
            return Resources.UeLR2V6wbI();
        }
        // as in App.Backup.BackupPanel
        internal static object GetGridColumns(object c)
        {
            return ((DataGridView)c).Columns;
        }
        // as in ColumnDesigner.ColumnTreeEditor
        internal static object GetImageAt(object images, int index)
        {
            return ((ImageList.ImageCollection)images)[index];
        }
        // as in App.QuickAdd.QuickAddForm
        internal static int GetImageCount(object images) => ((ImageList.ImageCollection)images).Count;
        // as in App.Controls.ControlAccessors
        internal static object GetImages(object c) => ((ImageList)c).Images;
        // as in App.Activation.MainForm
        internal static System.Windows.Forms.Keys GetKeyCode(object L) => ((KeyEventArgs)L).KeyCode;
        // as in App.Backup.BackupPanel
        internal static MouseButtons GetMouseButton(object c)
        {
            return ((MouseEventArgs)c).Button;
        }
        // as in ElleTix.Sys.No1TreeTable
        internal static object GetNodeEnumerator(object nodes)
        {
            // TreeNodeCollection enumerators fail once the collection changes, so do not add or
            // remove nodes while walking with this. Take a copy first if nodes must be deleted in
            // the loop.
            return ((TreeNodeCollection)nodes).GetEnumerator();
        }
        // as in ReportDesigner.StyleEditorForm
        internal static object GetNodes(object c) => ((System.Windows.Forms.TreeView)(c)).Nodes;
        // as in App.Backup.BackupPanel
        internal static object GetRowAt(object c, int e)
        {
            // Indexing a shared row through the collection unshares it, which costs memory on
            // large grids.
            return ((DataGridViewRowCollection)c)[e];
        }
        // as in App.Backup.BackupPanel
        internal static int GetRowCount(object c)
        {
            // When AllowUserToAddRows is true, RowCount includes the blank new-row placeholder. A
            // row number drawn for it counts one past the data rows.
            return ((DataGridView)c).RowCount;
        }
        // as in ElleTix.Sys.GridMapper
        internal static int GetRowIndex(object args)
        {
            // The row index here belongs to the row being painted, which is not necessarily the
            // current row.
            return ((DataGridViewRowPostPaintEventArgs)args).RowIndex;
        }
        // as in App.MasterDetail.SFormEditor
        internal static object GetRows(object c)
        {
            return ((System.Data.DataTable)c).Rows;
        }
        // as in App.Shell.MainForm
        internal static System.Drawing.Image GetSecondResource()
        {
            return Resources.EoB9R4nvFA();
        }
        // as in ColumnDesigner.ColumnTreeEditor
        internal static int GetSelectedCount(object nodes)
        {
            return ((ReadOnlyCollection<TreeNodeAdv>)nodes).Count;
        }
        // as in App.Backup.BackupPanel
        internal static object GetSelectedRows(object c) => ((DataGridView)c).SelectedRows;
        // as in ElleTix.Sys.ReportPlayer
        internal static object GetText(object textObject)
        {
            return ((FastReport.TextObjectBase)textObject).Text;
        }
        // as in App.Shell.MainForm
        internal static System.Drawing.Image GetThirdResource()
        {
            return Resources.DVdR95DtlH();
        }
        // as in ElleTix.Sys.No1TreeTable
        internal static void InsertNode(object nodes, int index, object node)
        {
            ((TreeNodeCollection)nodes).Insert(index, (TreeNode)node);
        }
        // as in ElleTix.Sys.No1TreeTable
        internal static void InvokeHandler(object handler, object sender, object args)
        {
            ((EventHandler)handler).Invoke(sender, (EventArgs)args);
        }
        // as in App.Controls.ColumnEditor
        internal static void RefreshComboMenuColumn(object column)
        {
            ((DataGridViewComboMenuColumn)column).Refresh();
        }
        // as in App.Backup.BackupPanel
        internal static void SetCurrentCell(object c, object e)
        {
            ((DataGridView)c).CurrentCell = (DataGridViewCell)e;
        }
        // as in InputMethod.TypingEngine
        internal static void SetHandled(object c, bool e)
        {
            ((System.Windows.Forms.KeyPressEventArgs)c).Handled = e;
        }
        // as in ElleTix.Sys.No1TreeTable
        internal static void SetNodeTag(object node, object tag)
        {
            ((TreeNode)node).Tag = tag;
        }
    }
}
