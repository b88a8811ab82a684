using Aga.Controls.Tree.NodeControls;
using Aga.Controls.Tree;
using Aspose.Cells;
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys.Properties;
using ElleTix.Sys.Ts;
using ElleTix.Sys;
using ElleTix.Utils;
using FastColoredTextBoxNS;
using FastReport.Data;
using FastReport.Editor;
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
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections;
using System.ComponentModel;
using System.Data.Common;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.AccessControl;
using System.Text;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.Design;
using System.Windows.Forms.Layout;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;
using System;

namespace ElleTix.Sys
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    public partial class TonKho
    {
        // as in ElleTix.Sys.GridMapper
        internal static void AddColumnCreatingHandler(object loader, object handler) => ((ViewLoader)loader).OnColumnCreating += (OnColumnCreatingHandler)handler;
        // as in ElleTix.Sys.No1DataGrid
        internal static void ConvertToDataTable(object source, object table)
        {
            ConvertTo.DataTable(source, (DataTable)table);
        }
        // as in ElleTix.Sys.GUI.UserMg
        internal static int ConvertToInt(object value)
        {
            return ConvertTo.Int(value);
        }
        // as in ResourceHost.DebtReportControl
        internal static object GetClassName(object row)
        {
            return ((SFORMRow)row).CLASSNAME;
        }
        // as in App.Backup.BackupPanel
        internal static object GetColumnName(object c)
        {
            return ((SCOLUMNRow)c).NAME;
        }
        // as in ElleTix.Sys.No1GridLookup
        internal static object GetControlType(object c)
        {
            return ((DbMapping.SCOLUMNRow)c).CONTROLTYPE;
        }
        // as in ElleTix.Sys.ReportPlayer
        internal static object GetDataSource(object lookup)
        {
            return ((No1LookupEdit)lookup).DataSource;
        }
        // as in ColumnDesigner.ColumnTreeEditor
        internal static object GetRefTableId(object row)
        {
            return ((SCOLUMNRow)row).REFTABLEID;
        }
        // as in App.Controls.ColumnEditor
        internal static object GetStableDescId(object row)
        {
            return row is SFORMRow ? ((SFORMRow)row).STABLEDESCID : ((STABLEDESCRow)row).ID;
        }
        // as in App.Controls.ColumnEditor
        internal static object GetStableDescName(object row)
        {
            return ((STABLEDESCRow)row).NAME;
        }
        // as in App.Backup.BackupPanel
        internal static object GetTableById(object c)
        {
            return Config.GetTableByID((string)c);
        }
        // as in App.QuickAdd.QuickAddForm
        internal static object GetTableDescription(object c) => ElleTix.Sys.Config.GetTableDesc((string)c);
        // as in App.Backup.BackupPanel
        internal static int GetTableType(object c)
        {
            return ((STABLEDESCRow)c).TABLETYPE;
        }
        // as in ElleTix.Sys.CongNoMg
        internal static object GetViewSql(object loader, object first, object second, object third)
        {
            return ((ViewLoader)loader).GetSql((string)first, (string)second, (string)third);
        }
        // as in ElleTix.Sys.GridMapper
        internal static void LoadView(object loader, object layout, object grid, bool editable, bool withSortOrder) => ((ViewLoader)loader).Load((byte[])layout, (MiscDataGridView)grid, editable, withSortOrder);
        // as in ElleTix.Sys.CongNoMg
        internal static void RestoreGridLayout(object c) { if (c is MiscDataGridView) ((MiscDataGridView)c).RestoreLayout(); else ((BaseDataGridView)c).RestoreLayout(); }
        // as in App.BandTables.BandTableForm
        internal static void SetBandTag(object band, object tag) => ((DataGridViewBand)band).Tag = tag;
        // as in App.Activation.MainForm
        internal static void ShowWarningMessage(object message) => ElleTix.Sys.Msg.ShowWarning((string)message);
        // Helpers of the designer code and the constructor (their declarations were missing).
        internal static object GetFirstResourceObject() => Resources.Print;
        internal static object GetSecondResourceObject() => Resources.savefile;
        internal static object GetThirdResourceObject() => Resources.Refresh;
        internal static void SetTextBoxEnterMovesNext(object c, bool value) => ((No1TextBox)c).EnterKeyNextControl = value;
        internal static void AddCheckBoxChangedHandler(object c, object handler) => ((CheckBox)c).CheckedChanged += (EventHandler)handler;
        internal static void AddEditValueChangedHandler(object c, object handler) => ((No1LookupEdit)c).EditValueChanged += (No1ControlChangedHandler)handler;
        internal static void SetTreeFirstOption(object tree, bool value) => ((No1TreeTable)tree).AutoLoad = value;
        internal static void SetTreeSecondOption(object tree, bool value) => ((No1TreeTable)tree).DoubleRaiseEditEvent = value;
        internal static void SetTreeThirdOption(object tree, bool value) => ((No1TreeTable)tree).ReadOnly = value;
        internal static void SetTreeTextOption(object tree, object text) => ((No1TreeTable)tree).SearchText = (string)text;
        internal static void AddFocusedNodeChangedHandler(object tree, object handler) => ((No1TreeTable)tree).OnFocusedNodeChanged += (No1TreeTable.OnFocusedNodeChangedHandler)handler;
        internal static void AddCustomNodeHandler(object tree, object handler) => ((No1TreeTable)tree).OnCustomNode += (No1TreeTable.OnCustomNodeHandler)handler;
        internal static void SetTableSource(object tree, object table) => ((No1TreeTable)tree).Table = table;
        internal static void LoadTreeData(object tree) => ((No1TreeTable)tree).LoadData();
        internal static void SetGridFirstReference(object grid, object value) => ((MiscDataGridView)grid).DetailGrid = (MiscDataGridView)value;
        internal static void SetGridSecondReference(object grid, object value) => ((MiscDataGridView)grid).FilterSource = value;
        internal static void SetGuid(object grid, object guid) => ((MiscDataGridView)grid).GUID = (string)guid;
        internal static object GetGuid(object grid) => ((MiscDataGridView)grid).GUID;
        internal static void SetGridFilterTextBox(object grid, object textBox) => ((MiscDataGridView)grid).SearchTextBox = (No1TextBox)textBox;
        internal static void SetGridShowOption(object grid, bool value) => ((DataGridView)grid).ShowCellToolTips = value;
        internal static void AddCellMouseHandler(object grid, object handler) => ((DataGridView)grid).CellMouseDoubleClick += (DataGridViewCellMouseEventHandler)handler;
        internal static void AddCustomFilterHandler(object grid, object handler) => ((MiscDataGridView)grid).OnCustomFilter += (MiscDataGridView.OnCustomFilterHandler)handler;
        internal static void AddGridChangedHandler(object grid, object handler) => ((DataGridView)grid).SelectionChanged += (EventHandler)handler;
        internal static void SetSummaryBandGrid(object band, object grid) => ((SummaryBand)band).Grid = (DataGridView)grid;
        internal static void SetDateRangeReference(object range, object value) => ((FilterDateRange)range).EditValue = value;
        internal static void SetDateRangeOption(object range, bool value) => ((FilterDateRange)range).Mandatory = value;
        internal static void AddDateRangeChangedHandler(object range, object handler) => ((FilterDateRange)range).OnEditValueChanged += (No1ControlChangedHandler)handler;
        internal static object ResolveCodeRunner(object className) => Config.GetCodeRunner((string)className);
        internal static void SetSupportInventory(object support, object screen) => ((ITonKhoSupport)support).SetTonKho((TonKho)screen);
        internal static object GetNote(object row) => ((SFORMRow)row).NOTE;
        internal static object GetAelLayout(object row) => ((SFORMRow)row).AELAYOUT;
        internal static void AddCustomLoadDataHandler(object lookup, object handler) => ((No1LookupEdit)lookup).CustomLoadData += (CustomLoadDataHandler)handler;
        internal static void LoadLookupData(object lookup, object table) => ((No1LookupEdit)lookup).LoadData((string)table);
        internal static void AddAfterRefObjectEditedHandler(object loader, object handler) => ((ViewLoader)loader).AfterRefObjectEdited += (EventHandler)handler;
        internal static void LoadControlLanguage(object control) => Language.LoadLanguage((Control)control);
    }
}
