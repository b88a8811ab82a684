using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys.Framework;
using ElleTix.Sys.Ts;
using ElleTix.Sys;
using ElleTix.Utils;
using FastColoredTextBoxNS;
using FastReport.Design;
using FastReport;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
using Ionic.Zip;
using Ionic.Zlib;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Data.Common;
using System.Data;
using System.Diagnostics;
using System.Drawing;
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

namespace App.Login
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    internal partial class FormHelpers
    {
        // as in ColorPicker.ColorSelectorForm
        internal static object CombineDelegates(object c, object e)
        {
            return Delegate.Combine((Delegate)c, (Delegate)e);
        }
        // as in App.Activation.MainForm
        internal static object ConcatThree(object first, object second, object third) => string.Concat(first, second, third);
        // as in App.Designer.ManagementControl
        internal static bool ContainsText(object text, object value) => ((string)text).Contains((string)value);
        // as in App.Activation.MainForm
        internal static object CopyDatabase(object L) => ((Database)L).Copy();
        // as in App.Backup.BackupPanel
        internal static void DisposeObject(object obj)
        {
            ((IDisposable)obj).Dispose();
        }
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
        // as in App.BandTables.BandTableForm
        internal static object GetEnumeratorCurrent(object enumerator) => ((System.Collections.IEnumerator)enumerator).Current;
        // as in App.Shell.MainForm
        internal static object GetFileNameOnly(object c)
        {
            // Keeps only the text after the last directory separator, e.g. "C:\Data\shop.db" gives
            // "shop.db". A path ending in a separator gives an empty string.
            return Path.GetFileName((string)c);
        }
        // as in App.Backup.BackupPanel
        internal static object GetNewLine()
        {
            // On Windows this is "\r\n". Lines split on it must use the same string, or a stray
            // '\r' is left on each piece.
            return Environment.NewLine;
        }
        // its caller passes a DataRow (the user's row)
        internal static object GetRowValueByName(object row, object name) => ((DataRow)row)[(string)name];
        // as in App.Controls.ControlAccessors
        internal static object GetTableByName(object c, object e) => ((Database)c).GetTable((string)e);
        // as in App.BandTables.BandTableForm
        internal static object GetTableColumns(object table) => ((DataTable)table).Columns;
        // its callers pass menu and function texts
        internal static int GetTextLength(object c)
        {
            return ((string)c).Length;
        }
        // as in App.Activation.MainForm
        internal static object GetToolStripItems(object L) => ((ToolStrip)L).Items;
        // as in DatabaseSetup.DatabaseConnectionSetup
        internal static bool GetUsingEmbedded(object c) => ((Database)c).UsingEmbedded;
        // as in ElleTix.Sys.MenuTs
        internal static void LoadToControl(object control, object sql, bool HiddenItem, bool SortByName, object updateHandler, object loadHandler, bool imageCol)
        {
            UiUtils.LoadToControl((Control)control, (string)sql, HiddenItem, SortByName, (UiUtils.OnUpdateControlHandler)updateHandler, (CustomLoadDataHandler)loadHandler, imageCol);
        }
        // as in App.Setup.DatabaseConnectionSetup
        internal static bool ParseBool(object c)
        {
            return bool.Parse((string)c);
        }
        // as in ElleTix.Sys.CongNoMg
        internal static void RaiseEventHandler(object handler, object sender, object args)
        {
            ((EventHandler)handler).Invoke(sender, (EventArgs)args);
        }
        // as in ColorPicker.ColorSelectorForm
        internal static object RemoveDelegate(object c, object e)
        {
            return Delegate.Remove((Delegate)c, (Delegate)e);
        }
        // as in App.Activation.MainForm
        internal static void SetBusyState(bool L)
        {
            InputMethod.TypingEngine.SetEnabled(L);
        }
        // as in ElleTix.Sys.MiraRix
        internal static void SetDatabaseName(object c, object e)
        {
            ((Database)c).DatabaseName = (string)e;
        }
        // as in App.Editing.BuildToolPanel
        internal static void SetItemVisible(object c, bool e)
        {
            ((ToolStripItem)c).Visible = e;
        }
        // as in ElleTix.Sys.MiraRix
        internal static void SetPassword(object c, object e)
        {
            ((Database)c).Password = (string)e;
        }
        // as in ElleTix.Sys.MiraRix
        internal static void SetServerName(object c, object e)
        {
            ((Database)c).ServerName = (string)e;
        }
        // as in ElleTix.Sys.MiraRix
        internal static void SetUserName(object c, object e)
        {
            ((Database)c).UserName = (string)e;
        }
        // as in App.Setup.DatabaseConnectionSetup
        internal static void SetUsingEmbedded(object c, bool e) => ((Database)c).UsingEmbedded = e;
        // as in App.Activation.MainForm
        internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();
        // as in App.Setup.DatabaseConnectionSetup
        internal static object SplitLines(object c, object e, StringSplitOptions g) => ((string)c).Split((char[])e, g);
        // as in App.Controls.ColumnEditor
        internal static bool StringEquals(object first, object second)
        {
            // An ordinal, case-sensitive comparison. Two nulls are equal, and "abc" differs from
            // "ABC".
            return (string)first == (string)second;
        }
    }
}
