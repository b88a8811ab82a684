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
using FastReport.Data;
using FastReport.Editor;
using FastReport.Export;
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
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Data.Common;
using System.Data;
using System.Diagnostics;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Text;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.Layout;
using System.Windows.Forms;
using System;

namespace ElleTix.Sys
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    public partial class ReportRunner
    {
        // as in App.Designer.ManagementControl
        internal static bool AdvanceEnumerator(object enumerator) => ((IEnumerator)enumerator).MoveNext();
        // the report's right: every report for an administrator, otherwise the MODE of the user's group for the report
        // (SREPORTROLE, as the user screen writes it)
        internal static bool CanLogin(object reportId)
        {
            if (ElleTix.Db.DbConfig.IsAdmin) return true;
            FbCommand cmd = Config.Db.GetCommand("SELECT R.MODE FROM SREPORTROLE R INNER JOIN SUSER U ON U.SGROUPUSERID = R.SGROUPUSERID WHERE U.ID = @USERID AND R.SREPORTID = @SREPORTID");
            cmd.Parameters.Add("@USERID", FbDbType.VarChar).Value = ElleTix.Db.DbConfig.UserID ?? "";
            cmd.Parameters.Add("@SREPORTID", FbDbType.VarChar).Value = (string)reportId ?? "";
            return DbUtils.CanDo(Config.Db.GetFirstFieldInt(cmd), RoleMode.CANLOGIN);
        }
        // as in ElleTix.Sys.No1DataGrid
        internal static bool CheckDataExists(object tableName, object fieldName, object value, object recordId)
        {
            return DbUtils.IsDataExists((string)tableName, (string)fieldName, (string)value, (string)recordId);
        }
        // as in App.Reporting.ReportEditForm
        internal static long GetAutoId(object target)
        {
            return ((SREPORTRow)target).AUTOID;
        }
        // the report's code hook class and its code (SREPORT)
        internal static object GetClassName(object row)
        {
            return ((SREPORTRow)row).CLASSNAME;
        }
        internal static object GetCode(object row)
        {
            return ((SREPORTRow)row).CODE;
        }
        // as in App.Backup.BackupPanel
        internal static object GetDatabaseTable(object c, object e)
        {
            return ((Database)c).GetTable((string)e);
        }
        // as in App.Shell.MainForm
        internal static object GetFifthResource()
        {
            return Resources.xsnRaJBK2P();
        }
        // the report's picture and its image (SREPORT)
        internal static object GetImage32(object c)
        {
            return ((SREPORTRow)c).IMAGE32;
        }
        internal static object GetImageId(object row) => ((DbMapping.SREPORTRow)row).SIMAGEID;
        // as in ElleTix.Sys.DbUtils
        public static RoleMode GetRole(string functionId)
        {
            if (DbConfig.IsAdmin || string.IsNullOrEmpty(functionId))
                return RoleMode.CANLOGIN | RoleMode.CANALLOW | RoleMode.CANADD | RoleMode.CANDELETE;
            try
            {
                FbCommand cmd = Config.Db.GetCommand("SELECT MODE FROM SUSER INNER JOIN SGROUPROLE ON SUSER.SGROUPUSERID = SGROUPROLE.SGROUPUSERID WHERE SUSER.ID = @USERID AND SGROUPROLE.SFUNCTIONID = @FUNCTIONID");
                cmd.Parameters.Add("@USERID", FbDbType.VarChar).Value = DbConfig.UserID;
                cmd.Parameters.Add("@FUNCTIONID", FbDbType.VarChar).Value = functionId;
                return (RoleMode)Config.Db.GetFirstFieldInt(cmd);
            }
            catch
            {
                return RoleMode.NONE;
            }
        }
        // as in ElleTix.Sys.CongNoMg
        internal static object GetSelectedTreeNode(object tree)
        {
            // This is null when no node is selected.
            return ((TreeView)tree).SelectedNode;
        }
        // as in App.Controls.ControlAccessors
        internal static object GetTableByName(object c, object e) => ((Database)c).GetTable((string)e);
        // as in ElleTix.Sys.ViewPlayer
        internal static object GetTemplateConfig(object c) => ((DbMapping.SREPORTTEMPLATERow)c).CONFIG;
        // as in App.BandTables.BandTableForm
        internal static object GetTemplateId(object row) => ((DbMapping.SREPORTTEMPLATERow)row).ID;
        // as in DesignTree.DesignTreeForm
        internal static object GetTreeNodes(object target)
        {
            return ((TreeView)target).Nodes;
        }
        // as in App.Navigation.CallAdapters
        internal static object LoadCodeRunner(object c)
        {
            return Config.GetCodeRunner((string)c);
        }
        // the report's filter setup, format and name (SREPORT)
        internal static void SetFilterConfig(object row, object value)
        {
            ((SREPORTRow)row).FILTERCONFIG = (byte[])value;
        }
        internal static void SetFormat(object row, object format)
        {
            ((SREPORTRow)row).FORMAT = (byte[])format;
        }
        internal static void SetRowName(object c, object e)
        {
            ((SREPORTRow)c).NAME = (string)e;
        }
        // as in App.BandTables.BandTableForm
        internal static void SetTemplateName(object row, object name) => ((DbMapping.SREPORTTEMPLATERow)row).NAME = (string)name;
        // as in App.Controls.ControlAccessors
        internal static void SetToolItemVisible(object c, bool e) => ((ToolStripItem)c).Visible = e;
        // as in App.Activation.MainForm
        internal static void ShowErrorMessage(object message) => ElleTix.Sys.Msg.ShowError((string)message);
        // as in App.Activation.MainForm
        internal static DialogResult ShowYesNoDialog(object message) => ElleTix.Sys.Msg.ShowYesNo((string)message);
    }
}
