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
using Microsoft.Win32;
using SourceGrid;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
using System;

namespace ElleTix.Sys.GUI
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    public partial class UserMg
    {
        // as in App.BandTables.BandTableForm
        internal static void AddGridColumns(Object c, Object e) => ((DataGridViewColumnCollection)c).AddRange((DataGridViewColumn[])(Object)e);
        // as in App.BandTables.BandTableForm
        internal static void AddNavigatorPages(object target, object value) => ((ComponentFactory.Krypton.Toolkit.TypedCollection<ComponentFactory.Krypton.Navigator.KryptonPage>)target).AddRange((ComponentFactory.Krypton.Navigator.KryptonPage[])value);
        // as in App.Ui.Helpers.MainForm
        internal static void AddTreeNodes(object nodes, object range)
        {
            ((TreeNodeCollection)nodes).AddRange((TreeNode[])range);
        }
        // as in App.BandTables.BandTableForm
        internal static void FinishInitialization(Object c) => ((ISupportInitialize)c).EndInit();
        // as in ElleTix.Sys.ReportRunner
        internal static object GetAlternateResource() => ElleTix.Sys.Properties.Resources.Refresh1;
        // as in App.Activation.MainForm
        internal static object GetDefaultResource() => ElleTix.Sys.Properties.Resources.DefaultResource();
        // as in App.Shell.MainForm
        internal static object GetFifthResource()
        {
            // Typed as object. The caller casts to the type it needs, and a wrong cast throws
            // there.
            return Resources.xsnRaJBK2P();
        }
        // as in App.Shell.MainForm
        internal static object GetFourthResource()
        {
            return Resources.UeLR2V6wbI();
        }
        // as in App.Backup.BackupPanel
        internal static object GetGridColumns(object c)
        {
            // Returns the grid's live column collection, so columns added through it, for example
            // with AddGridColumns, appear in the grid. An array of a derived column type is
            // accepted there through array covariance.
            return ((DataGridView)c).Columns;
        }
        // as in App.BandTables.BandTableForm
        internal static object GetNavigatorButton(object target) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)target).Button;
        // as in ElleTix.Sys.SystemConfiguration
        internal static void ResumeControlLayoutDeferred(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
        // as in App.QuickAdd.QuickAddForm
        internal static void SetBandReadOnly(object c, bool e) => ((System.Windows.Forms.DataGridViewBand)c).ReadOnly = e;
        // as in App.Controls.ColumnEditor
        internal static void SetBandResizable(object band, DataGridViewTriState value)
        {
            ((DataGridViewBand)band).Resizable = value;
        }
        // as in App.BandTables.BandTableForm
        internal static void SetBaseGridGuid(Object c, Object e) => ((MiscDataGridView)c).GUID = (String)e;
        // as in App.Controls.ColumnEditor
        internal static void SetColumnCaption(object c, object e) => ((No1GridColumn)c).Caption = (string)e;
        // as in App.BandTables.BandTableForm
        internal static void SetColumnDataPropertyName(Object c, Object e) => ((DataGridViewColumn)c).DataPropertyName = (String)e;
        // as in App.BandTables.BandTableForm
        internal static void SetColumnHeaderText(object column, object text) => ((DataGridViewColumn)column).HeaderText = (string)text;
        // as in App.BandTables.BandTableForm
        internal static void SetColumnName(Object c, Object e) => ((DataGridViewColumn)c).Name = (String)e;
        // as in App.BandTables.BandTableForm
        internal static void SetColumnWidth(object column, int width) => ((DataGridViewColumn)column).Width = width;
        // as in ElleTix.Sys.ReportRunner
        internal static void SetDeleteButton(object c, object e) => ((No1DataGrid)c).DeleteButton = (System.Windows.Forms.ToolStripButton)e;
        // as in ElleTix.Sys.ReportRunner
        internal static void SetEditButton(object c, object e) => ((No1DataGrid)c).EditButton = (System.Windows.Forms.ToolStripButton)e;
        // as in App.BandTables.BandTableForm
        internal static void SetGridAllowUserToAddRows(Object c, Boolean e) => ((DataGridView)c).AllowUserToAddRows = (Boolean)e;
        // as in App.BandTables.BandTableForm
        internal static void SetGridAllowUserToDeleteRows(Object c, Boolean e) => ((DataGridView)c).AllowUserToDeleteRows = (Boolean)e;
        // as in App.BandTables.BandTableForm
        internal static void SetGridAllowUserToOrderColumns(Object c, Boolean e) => ((DataGridView)c).AllowUserToOrderColumns = (Boolean)e;
        // as in App.BandTables.BandTableForm
        internal static void SetGridAllowUserToResizeRows(Object c, Boolean e) => ((DataGridView)c).AllowUserToResizeRows = (Boolean)e;
        // as in App.BandTables.BandTableForm
        internal static void SetGridAlternatingRowsCellStyle(Object c, Object e) => ((DataGridView)c).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)e;
        // as in App.BandTables.BandTableForm
        internal static void SetGridBackgroundColor(Object c, global::System.Drawing.Color e) => ((DataGridView)c).BackgroundColor = (global::System.Drawing.Color)e;
        // as in App.Backup.BackupPanel
        internal static void SetGridBorderStyle(object c, BorderStyle e)
        {
            ((DataGridView)c).BorderStyle = e;
        }
        // as in App.BandTables.BandTableForm
        internal static void SetGridCellBorderStyle(Object c, DataGridViewCellBorderStyle e) => ((DataGridView)c).CellBorderStyle = (DataGridViewCellBorderStyle)e;
        // as in App.BandTables.BandTableForm
        internal static void SetGridColumnHeadersHeightSizeMode(Object c, DataGridViewColumnHeadersHeightSizeMode e) => ((DataGridView)c).ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)e;
        // as in App.Backup.BackupPanel
        internal static void SetGridReadOnly(object c, bool e)
        {
            ((DataGridView)c).ReadOnly = e;
        }
        // as in App.BandTables.BandTableForm
        internal static void SetGridRowHeadersVisible(Object c, Boolean e) => ((DataGridView)c).RowHeadersVisible = (Boolean)e;
        // as in App.BandTables.BandTableForm
        internal static void SetGridRowHeadersWidthSizeMode(Object c, DataGridViewRowHeadersWidthSizeMode e) => ((DataGridView)c).RowHeadersWidthSizeMode = (DataGridViewRowHeadersWidthSizeMode)e;
        // as in App.BandTables.BandTableForm
        internal static void SetGridSelectionMode(Object c, DataGridViewSelectionMode e) => ((DataGridView)c).SelectionMode = (DataGridViewSelectionMode)e;
        // as in App.Backup.BackupPanel
        internal static void SetImageKeyName(object c, int e, object g) => ((ImageList.ImageCollection)c).SetKeyName(e, (string)g);
        // as in FieldEditors.FieldMappingEditForm
        internal static void SetTable(object value, object c)
        {
            ((ElleTix.Sys.No1DataGrid)value).Table = c;
        }
    }
}
