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
using FastReport.Common;
using FastReport.Editor.TextSource;
using FastReport.Editor;
using FastReport.Syntax.Lexer;
using FastReport.Syntax;
using FastReport;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlTypes;
using System.Data;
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

namespace App.Reporting
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    internal partial class ReportEditForm
    {
        // as in ReportDesigner.StyleEditorForm
        internal static void AddCheckedChanged(object c, object e) => ((System.Windows.Forms.CheckBox)(c)).CheckedChanged += (System.EventHandler)(e);
        // as in App.MasterDetail.SFormEditor
        internal static void AddControl(object c, object e)
        {
            ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)e);
        }
        // as in App.BandTables.BandTableForm
        internal static void AddNavigatorPages(object target, object value) => ((ComponentFactory.Krypton.Toolkit.TypedCollection<ComponentFactory.Krypton.Navigator.KryptonPage>)target).AddRange((ComponentFactory.Krypton.Navigator.KryptonPage[])value);
        // as in App.Activation.MainForm
        internal static void BeginInitialize(object target) => ((System.ComponentModel.ISupportInitialize)target).BeginInit();
        // as in App.BandTables.BandTableForm
        internal static void ClearGridColumns(object target) => ((System.Windows.Forms.DataGridViewColumnCollection)target).Clear();
        // as in App.BandTables.BandTableForm
        internal static int GetBandIndex(object target) => ((System.Windows.Forms.DataGridViewBand)target).Index;
        // as in ElleTix.Sys.CongNoMg
        internal static object GetBoundItem(object row)
        {
            return ((DataGridViewRow)row).DataBoundItem;
        }
        // as in App.Backup.BackupPanel
        internal static object GetCellAt(object c, int e)
        {
            return ((DataGridViewCellCollection)c)[e];
        }
        // as in App.Backup.BackupPanel
        internal static int GetCellRowIndex(object c)
        {
            // A cell that has not yet been added to a grid has a RowIndex of -1.
            return ((DataGridViewCell)c).RowIndex;
        }
        // as in App.Controls.ColumnEditor
        internal static object GetControlControls2(object control)
        {
            return ((Control)control).Controls;
        }
        // as in App.BandTables.BandTableForm
        internal static object GetDataRowViewRow(object target) => ((System.Data.DataRowView)target).Row;
        // as in App.MasterDetail.SFormEditor
        internal static object GetEditValue(object c)
        {
            return ((ColumnDesigner.ColumnTreeEditor)c).EditValue;
        }
        // as in App.Backup.BackupPanel
        internal static object GetGridRows(object c)
        {
            return ((DataGridView)c).Rows;
        }
        // as in App.BandTables.BandTableForm
        internal static object GetKryptonSplitPanel1(object target) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)target).Panel1;
        // as in App.BandTables.BandTableForm
        internal static object GetKryptonSplitPanel2(object target) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)target).Panel2;
        // as in App.BandTables.BandTableForm
        internal static object GetNavigatorButton(object target) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)target).Button;
        // as in App.Activation.MainForm
        internal static object GetNavigatorPages(object L) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)L).Pages;
        // as in App.Backup.BackupPanel
        internal static object GetRowAt(object c, int e)
        {
            // Indexing a shared row through the collection unshares it, which costs memory on
            // large grids.
            return ((DataGridViewRowCollection)c)[e];
        }
        // as in App.Backup.BackupPanel
        internal static object GetRowCells(object c)
        {
            return ((DataGridViewRow)c).Cells;
        }
        // as in App.BandTables.BandTableForm
        internal static object GetRowEventRow(object target) => ((System.Windows.Forms.DataGridViewRowEventArgs)target).Row;
        // as in App.Activation.MainForm
        internal static object GetSelectedPage(object L) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)L).SelectedPage;
        // as in App.Backup.BackupPanel
        internal static object GetSplitContainerPanel1(object c) => ((KryptonSplitContainer)c).Panel1;
        // as in App.Backup.BackupPanel
        internal static object GetSplitContainerPanel2(object c) => ((KryptonSplitContainer)c).Panel2;
        // as in App.BandTables.BandTableForm
        internal static object GetTextBoxLines(object target) => ((System.Windows.Forms.TextBoxBase)target).Lines;
        // as in App.Activation.MainForm
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }
        // as in App.Backup.BackupPanel
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }
        // as in App.BandTables.BandTableForm
        internal static void LoadViewData(object target) => ((ViewLoader)target).LoadData();
        // as in App.QuickAdd.QuickAddForm
        internal static void SetAutoGenerateColumns(object c, bool e) => ((System.Windows.Forms.DataGridView)c).AutoGenerateColumns = e;
        // as in App.BandTables.BandTableForm
        internal static void SetBorderLineColor(object target, System.Drawing.Color value) => ((FastReport.BorderLine)target).Color = value;
        // as in App.BandTables.BandTableForm
        internal static void SetBorderLineStyle(object target, FastReport.LineStyle value) => ((FastReport.BorderLine)target).Style = value;
        // as in App.MasterDetail.SFormEditor
        internal static void SetButtonDisplayLogic(object c, ComponentFactory.Krypton.Navigator.ButtonDisplayLogic e)
        {
            ((ComponentFactory.Krypton.Navigator.NavigatorButton)c).ButtonDisplayLogic = e;
        }
        // as in App.BandTables.BandTableForm
        internal static void SetCellValue(object target, object value) => ((System.Windows.Forms.DataGridViewCell)target).Value = value;
        // as in App.Activation.MainForm
        internal static void SetCheckBoxChecked(object L, bool q) => ((CheckBox)L).Checked = q;
        // as in App.MasterDetail.SFormEditor
        internal static void SetCloseButtonDisplay(object c, ComponentFactory.Krypton.Navigator.ButtonDisplay e)
        {
            ((ComponentFactory.Krypton.Navigator.NavigatorButton)c).CloseButtonDisplay = e;
        }
        // as in App.BandTables.BandTableForm
        internal static void SetControlAnchor(object target, System.Windows.Forms.AnchorStyles value) => ((System.Windows.Forms.Control)target).Anchor = value;
        // as in App.BandTables.BandTableForm
        internal static void SetControlAutoSize(object target, bool value) => ((System.Windows.Forms.Control)target).AutoSize = value;
        // as in App.Activation.MainForm
        internal static void SetControlBackColor(object L, System.Drawing.Color q) => ((Control)L).BackColor = q;
        // as in App.Activation.MainForm
        internal static void SetControlDock(object L, DockStyle q) => ((Control)L).Dock = q;
        // as in App.Activation.MainForm
        internal static void SetControlLocation(object control, Point location) => ((Control)control).Location = location;
        // as in App.Backup.BackupPanel
        internal static void SetControlName(object c, object e) => ((Control)c).Name = (string)e;
        // as in App.Activation.MainForm
        internal static void SetControlSize(object L, System.Drawing.Size q) => ((System.Windows.Forms.Control)L).Size = q;
        // as in App.Activation.MainForm
        internal static void SetControlTabIndex(object control, int index) => ((Control)control).TabIndex = index;
        // as in App.BandTables.BandTableForm
        internal static void SetControlTabStop(object target, bool value) => ((System.Windows.Forms.Control)target).TabStop = value;
        // as in App.Designer.ManagementControl
        internal static void SetEditorText(object c, object e) => ((TextSource)c).Text = (string)e;
        // as in App.BandTables.BandTableForm
        internal static void SetFieldMapAllowDuplicate(object target, bool value) => ((ElleTix.Sys.No1FieldMap)target).AllowDuplicate = value;
        // as in App.BandTables.BandTableForm
        internal static void SetFieldMapAllowEmpty(object target, bool value) => ((ElleTix.Sys.No1FieldMap)target).AllowEmpty = value;
        // as in App.BandTables.BandTableForm
        internal static void SetFieldMapDataField(object target, object value) => ((ElleTix.Sys.No1FieldMap)target).DataField = value;
        // as in App.BandTables.BandTableForm
        internal static void SetFieldMapEditControl(object target, object value) => ((ElleTix.Sys.No1FieldMap)target).EditControl = (ElleTix.Sys.INo1Control)value;
        // as in App.BandTables.BandTableForm
        internal static void SetFieldMapLabelControl(object target, object value) => ((ElleTix.Sys.No1FieldMap)target).LabelControl = (System.Windows.Forms.Label)value;
        // as in App.BandTables.BandTableForm
        internal static void SetFieldMapperId(object target, object value) => ((ElleTix.Sys.No1FieldMapper)target).ID = (string)value;
        // as in App.BandTables.BandTableForm
        internal static void SetFieldMapperTable(object target, object value) => ((ElleTix.Sys.No1FieldMapper)target).Table = value;
        // as in App.BandTables.BandTableForm
        internal static void SetNavigatorAllowPageReorder(object target, bool value) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)target).AllowPageReorder = value;
        // as in App.BandTables.BandTableForm
        internal static void SetNavigatorAllowTabFocus(object target, bool value) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)target).AllowTabFocus = value;
        // as in App.BandTables.BandTableForm
        internal static void SetNavigatorName(object target, object value) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)target).Name = (string)value;
        // as in App.BandTables.BandTableForm
        internal static void SetNavigatorSelectedIndex(object target, int value) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)target).SelectedIndex = value;
        // as in App.BandTables.BandTableForm
        internal static void SetPictureEditValue(object target, object value) => ((ElleTix.Sys.No1Picture)target).EditValue = value;
        // as in App.BandTables.BandTableForm
        internal static void SetPictureResizeH(object target, int value) => ((ElleTix.Sys.No1Picture)target).ResizeH = value;
        // as in App.BandTables.BandTableForm
        internal static void SetPictureResizeW(object target, int value) => ((ElleTix.Sys.No1Picture)target).ResizeW = value;
        // as in App.Controls.ControlAccessors
        internal static void SetUseVisualStyleBackColor(object target, bool value) => ((TabPage)target).UseVisualStyleBackColor = value;
        // as in App.Activation.MainForm
        internal static void SuspendControlLayout(object control) => ((Control)control).SuspendLayout();
        // as in App.Shell.MainForm
        internal static void SuspendFormLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }
    }
}
