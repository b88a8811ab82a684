using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys.Ts;
using ElleTix.Sys;
using ElleTix.Utils;
using FastColoredTextBoxNS;
using FastReport.Design;
using FastReport.Export;
using FastReport;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
using Ionic.Zip;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Data.Common;
using System.Data;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing;
using System.IO.Compression;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.Layout;
using System.Windows.Forms;
using System;

namespace App.Navigation
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    internal partial class CallAdapters
    {
        // as in App.Controls.ControlAccessors
        internal static object AddColumn(object c, object e, System.Type g) => ((DataColumnCollection)c).Add((string)e, g);
        // as in ColorPicker.ColorSelectorForm
        internal static object CombineDelegates(object c, object e)
        {
            return Delegate.Combine((Delegate)c, (Delegate)e);
        }
        // as in App.Activation.MainForm
        internal static object ConcatThreeStrings(object L, object q, object g) => string.Concat((string)L, (string)q, (string)g);
        // as in App.Activation.MainForm
        internal static object CopyDatabase(object L) => ((Database)L).Copy();
        // as in App.Activation.MainForm
        internal static void ExecuteSql(object L, object q) => ((Database)L).ExecSql((string)q);
        // as in App.Activation.MainForm
        internal static void ExitApplication()
        {
            Application.Exit();
        }
        // as in App.Activation.MainForm
        internal static bool FileExists(object L) => File.Exists((string)L);
        // as in App.Activation.MainForm
        internal static object GetApplicationIcon()
        {
            return MiraRix.ApplicationIcon;
        }
        // as in ElleTix.Sys.CongNoMg
        internal static object GetColumnByName(object columns, object name)
        {
            // This returns null when no column has that name, and the lookup ignores case.
            return ((DataColumnCollection)columns)[(string)name];
        }
        // as in App.Activation.MainForm
        internal static object GetDatabaseName(object L) => ((Database)L).DatabaseName;
        // as in ElleTix.Sys.MiraRix
        internal static object GetFileNameWithoutExt(object c)
        {
            return Path.GetFileNameWithoutExtension((string)c);
        }
        // as in App.Backup.BackupPanel
        internal static object GetNewLine()
        {
            // On Windows this is "\r\n". Lines split on it must use the same string, or a stray
            // '\r' is left on each piece.
            return Environment.NewLine;
        }
        // as in ElleTix.Sys.GridMapper
        internal static object GetRowValueByName(object row, object name) => ((BaseRow<SCOLUMNInfo>)row)[(string)name];
        // as in App.Activation.MainForm
        internal static int GetStringLength(object L) => ((string)L).Length;
        // as in App.Controls.ControlAccessors
        internal static object GetTableByName(object c, object e) => ((Database)c).GetTable((string)e);
        // as in App.BandTables.BandTableForm
        internal static object GetTableColumns(object table) => ((DataTable)table).Columns;
        // as in App.BandTables.BandTableForm
        internal static object GetTableRows(object table) => ((DataTable)table).Rows;
        // as in App.Activation.MainForm
        internal static object GetToolStripItems(object L) => ((ToolStrip)L).Items;
        // as in App.Backup.BackupPanel
        internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }
        // as in ElleTix.Sys.BaseDynamicAe
        internal static RoleMode GetUserRole(object c)
        {
            return DbUtils.GetRole((string)c);
        }
        // as in DatabaseSetup.DatabaseConnectionSetup
        internal static bool GetUsingEmbedded(object c) => ((Database)c).UsingEmbedded;
        // as in App.Setup.DatabaseConnectionSetup
        internal static bool ParseBool(object c)
        {
            return bool.Parse((string)c);
        }
        // as in ElleTix.Sys.MenuTs
        internal static void RaiseEvent(object c, object e, object g)
        {
        #pragma warning disable CS8602
        #pragma warning disable CS8604
            ((EventHandler)c).Invoke(e, (EventArgs)g);
        #pragma warning restore CS8604
        #pragma warning restore CS8602
        }
        // as in App.Designer.ManagementControl
        internal static object ReadFileText(object path) => File.ReadAllText((string)path);
        // as in ColorPicker.ColorSelectorForm
        internal static object RemoveDelegate(object c, object e)
        {
            return Delegate.Remove((Delegate)c, (Delegate)e);
        }
        // as in ElleTix.Sys.MiraRix
        internal static void SetDatabaseName(object c, object e)
        {
            ((Database)c).DatabaseName = (string)e;
        }
        // as in ElleTix.Sys.MiraRix
        internal static void SetServerName(object c, object e)
        {
            ((Database)c).ServerName = (string)e;
        }
        // as in App.Backup.BackupPanel
        internal static void SetToolStripItemName(object c, object e) => ((ToolStripItem)c).Name = (string)e;
        // as in App.Activation.MainForm
        internal static void SetToolStripItemVisible(object L, bool q) => ((ToolStripItem)L).Visible = q;
        // as in ElleTix.Sys.MiraRix
        internal static void SetUserName(object c, object e)
        {
            ((Database)c).UserName = (string)e;
        }
        // as in App.Setup.DatabaseConnectionSetup
        internal static void SetUsingEmbedded(object c, bool e) => ((Database)c).UsingEmbedded = e;
        // as in App.Activation.MainForm
        internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();
        // as in App.BandTables.BandTableForm
        internal static object SplitString(object target, object value, System.StringSplitOptions options) => ((string)target).Split((char[])value, options);
        // as in App.Backup.BackupPanel
        internal static bool StringContains(object c, object e) => ((System.String)c).Contains((string)e);
    }
}
