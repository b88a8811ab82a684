using Aga.Controls.Tree.NodeControls;
using Aga.Controls.Tree;
using Aspose.Cells;
using ComponentFactory.Krypton.Docking;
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
using FastReport.Utils;
using FastReport;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
using Ionic.Zip;
using Ionic.Zlib;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System;

namespace ColumnTreeEditor
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    internal partial class ColumnTreeView
    {
        // as in DataImport.QuickAddForm
        internal static void AddTableRow(object rows, object row) => ((DataRowCollection)rows).Add((DataRow)row);
        // as in App.Backup.BackupPanel
        internal static bool AreStringsDifferent(object c, object e)
        {
            // This is the same ordinal comparison as AreStringsEqual, with the result inverted.
            return (((string)c) != (string)RuntimeHelpers.GetObjectValue(e));
        }
        // as in ColumnDesigner.ColumnTreeEditor
        internal static void ClearNodes(object nodes)
        {
            ((Collection<Node>)nodes).Clear();
        }
        // as in ColorPicker.ColorSelectorForm
        internal static object CombineDelegates(object c, object e)
        {
            return Delegate.Combine((Delegate)c, (Delegate)e);
        }
        // as in App.Activation.MainForm
        internal static object ConcatStrings(object L, object q) => string.Concat((string)L, (string)q);
        // as in ColumnDesigner.ColumnTreeEditor
        internal static object ConvertTableToArray(object table)
        {
            return ConvertTo.DataTableToArray((DataTable)table);
        }
        // as in ColumnDesigner.ColumnTreeEditor
        internal static void CopyDataToClipboard(object data)
        {
            // SetDataObject throws ArgumentNullException on null. This overload does not keep the
            // data on the clipboard after the process exits.
            Clipboard.SetDataObject(data);
        }
        // as in App.Backup.BackupPanel
        internal static void CopyTextToClipboard(object c)
        {
            // Clipboard.SetText throws ArgumentNullException on a null or empty string. It also
            // needs an STA thread, so it must run on the UI thread and not on a worker.
            Clipboard.SetText(((string)c));
        }
        // as in App.TableDesigner.BindingAccessors
        internal static object CreateTableRow(object c) => ((DataTable)c).NewRow();
        // as in App.Backup.BackupPanel
        internal static void DisposeObject(object obj)
        {
            ((IDisposable)obj).Dispose();
        }
        // as in ColumnDesigner.ColumnTreeEditor
        internal static void ExpandNode(object node)
        {
            ((TreeNodeAdv)node).Expand();
        }
        // as in ColumnDesigner.ColumnTreeEditor
        internal static void FillDataTable(object source, object table)
        {
            ConvertTo.DataTable(source, (DataTable)table);
        }
        // as in ElleTix.Sys.ReportRunner
        internal static System.Drawing.Image GetAlternateResource() => ElleTix.Sys.Properties.Resources.Refresh1;
        // as in ColumnDesigner.ColumnTreeEditor
        internal static object GetClipboardData()
        {
            // Returns null when the clipboard holds no data, so check the result before passing it
            // to GetDataFromObject.
            return Clipboard.GetDataObject();
        }
        // as in App.Backup.BackupPanel
        internal static int GetCollectionCount(object c)
        {
            // DataRowCollection is no BaseCollection; both are ICollection
            return ((System.Collections.ICollection)c).Count;
        }
        // as in App.BandTables.BandTableForm
        internal static object GetCollectionEnumerator(object collection) => ((InternalDataCollectionBase)collection).GetEnumerator();
        // as in App.Controls.ColumnEditor
        internal static object GetColumnCaption(object c) => ((ColumnModel.ColumnNode)c).Caption;
        // as in App.Controls.ColumnEditor
        internal static object GetColumnId(object c) => ((DbMapping.SCOLUMNRow)c).ID;
        // as in App.Backup.BackupPanel
        internal static object GetColumnName(object c)
        {
            return ((SCOLUMNRow)c).NAME;
        }
        // as in App.Controls.ColumnEditor
        internal static object GetColumnRefTableId(object c) => ((DbMapping.SCOLUMNRow)c).REFTABLEID;
        // as in App.Ui.Helpers.MainForm
        internal static System.Drawing.Image GetCopyImage()
        {
            return ElleTix.Sys.Properties.Resources.Copy;
        }
        // as in ColumnDesigner.ColumnTreeEditor
        internal static object GetEventPath(object args)
        {
            return ((TreePathEventArgs)args).Path;
        }
        // as in ColumnDesigner.ColumnTreeEditor
        internal static object GetImageAt(object images, int index)
        {
            return ((ImageList.ImageCollection)images)[index];
        }
        // as in App.Backup.BackupPanel
        internal static object GetImageListImages(object c) => ((ImageList)c).Images;
        // as in ColumnDesigner.ColumnTreeEditor
        internal static object GetModelRoot(object model)
        {
            return ((TreeModel)model).Root;
        }
        // as in DesignTree.DesignTreeForm
        internal static int GetNodeCount(object target)
        {
            return ((TreeNodeCollection)target).Count;
        }
        // as in ColumnDesigner.ColumnTreeEditor
        internal static object GetNodeTag(object node)
        {
            return ((TreeNodeAdv)node).Tag;
        }
        // as in App.Editing.BuildToolPanel
        internal static System.Drawing.Image GetResourceValue()
        {
            return ElleTix.Sys.Properties.Resources.qWy7n3yAmC();
        }
        // as in App.Backup.BackupPanel
        internal static object GetRowAt(object c, int e)
        {
            // Indexing a shared row through the collection unshares it, which costs memory on
            // large grids.
            // the view's DataRowCollection (a grid's row collection also indexes as an IList)
            return c is System.Data.DataRowCollection ? ((System.Data.DataRowCollection)c)[e] : ((System.Collections.IList)c)[e];
        }
        // as in App.BandTables.BandTableForm
        internal static object GetRowValue(object row, object columnName) => ((DataRow)row)[(string)columnName];
        // as in App.Controls.ControlAccessors
        internal static System.Drawing.Image GetSecondaryResource()
        {
            return ElleTix.Sys.Properties.Resources.qWy7n3yAmC();
        }
        // as in ColumnDesigner.ColumnTreeEditor
        internal static object GetSelectedNode(object tree)
        {
            return ((TreeViewAdv)tree).SelectedNode;
        }
        // as in App.Controls.ColumnEditor
        internal static object GetStableDescDescription(object row)
        {
            return ((STABLEDESCRow)row).DESCRIPTION;
        }
        // as in App.Controls.ColumnEditor
        internal static object GetStableDescId(object row)
        {
            return ((STABLEDESCRow)row).ID;
        }
        // as in App.Controls.ColumnEditor
        internal static object GetStableDescName(object row)
        {
            return ((STABLEDESCRow)row).NAME;
        }
        // as in App.Activation.MainForm
        internal static int GetStringLength(object L) => ((string)L).Length;
        // as in App.BandTables.BandTableForm
        internal static object GetTableRows(object table) => ((DataTable)table).Rows;
        // as in ElleTix.Sys.SystemConfiguration
        internal static object JoinThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }
        // as in ColumnDesigner.ColumnTreeEditor
        internal static void RefreshTreeView(object tree)
        {
            ((TreeViewAdv)tree).FullUpdate();
        }
        // as in ColorPicker.ColorSelectorForm
        internal static object RemoveDelegate(object c, object e)
        {
            return Delegate.Remove((Delegate)c, (Delegate)e);
        }
        // as in App.Activation.MainForm
        internal static void SelectControl(object L) => ((Control)L).Select();
        // as in App.Controls.ColumnEditor
        internal static object SelectTableRows(object table, object filter)
        {
            // Uses DataTable filter-expression syntax and returns a DataRow array, empty when
            // nothing matches. A malformed filter throws.
            return ((DataTable)table).Select((string)filter);
        }
        // as in App.Controls.ColumnEditor
        internal static void SetColumnCaption(object c, object e) => ((ColumnModel.ColumnNode)c).Caption = (string)e;
        // as in App.BandTables.BandTableForm
        internal static void SetRowValue(object row, object columnName, object value) => ((DataRow)row)[(string)columnName] = value;
        // as in App.Backup.BackupPanel
        internal static void SetToolStripItemEnabled(object c, bool e) => ((ToolStripItem)c).Enabled = (bool)e;
        // as in App.Activation.MainForm
        internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();
        // as in App.QuickAdd.QuickAddForm
        internal static bool ToBool(object value) => ElleTix.Utils.ConvertTo.Bool(value);
    }
}
