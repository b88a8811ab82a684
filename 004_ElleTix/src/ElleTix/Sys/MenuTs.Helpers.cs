/*
 * Thin static accessors for the touch menu: casting wrappers over controls, menu rows and
 * ToolStrip items, image getters over the project resources, and a permission lookup. Most take
 * object and cast to the expected type, so a wrong argument throws InvalidCastException at the
 * cast. GetRole is the only member that queries the database. It reads the user id and admin flag
 * from DbConfig, so its answer reflects whoever MainTs last logged in or out.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys.Properties;
using ElleTix.Sys.Ts;
using ElleTix.Sys;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Text;
using System.Threading;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;
using System;

namespace ElleTix.Sys
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    public partial class MenuTs
    {
        // as in App.Activation.MainForm
        internal static bool CanLogin(object user) => ElleTix.Sys.DbUtils.CanLogin((string)user);
        // as in App.Backup.BackupPanel
        internal static void ClickToolStripItem(object c)
        {
            ((ToolStripItem)c).PerformClick();
        }
        // as in App.Shell.MainForm
        internal static Image GetFifthResource()
        {
            // Each image getter only forwards to one Resources member, and the ordinal names are
            // what tell them apart.
            return Resources.xsnRaJBK2P();
        }
        // as in App.Shell.MainForm
        internal static Image GetFirstResource()
        {
            return Resources.u5OxgTMV4E();
        }
        // as in App.Shell.MainForm
        internal static Image GetFourthResource()
        {
            return Resources.UeLR2V6wbI();
        }
        // as in App.Login.FormHelpers
        internal static object GetMenuName(object menu) => ((DbMapping.SMENURow)menu).NAME;
        // as in ElleTix.Sys.DbUtils
        public static RoleMode GetRole(string functionId)
        {
            // Admins, and calls with a null or empty function id, get all four flags (login,
            // allow, add, delete) without a query, so unguarded functions stay open to everyone.
            if (DbConfig.IsAdmin || string.IsNullOrEmpty(functionId))
                return RoleMode.CANLOGIN | RoleMode.CANALLOW | RoleMode.CANADD | RoleMode.CANDELETE;
            try
            {
                // The user's group is joined to that group's role rows, and the MODE of the first
                // matching row is taken for this function.
                FbCommand cmd = Config.Db.GetCommand("SELECT MODE FROM SUSER INNER JOIN SGROUPROLE ON SUSER.SGROUPUSERID = SGROUPROLE.SGROUPUSERID WHERE SUSER.ID = @USERID AND SGROUPROLE.SFUNCTIONID = @FUNCTIONID");
                cmd.Parameters.Add("@USERID", FbDbType.VarChar).Value = DbConfig.UserID;
                cmd.Parameters.Add("@FUNCTIONID", FbDbType.VarChar).Value = functionId;
                // The stored integer is reinterpreted directly as RoleMode flags, so the bits kept
                // in MODE decide which rights apply.
                return (RoleMode)Config.Db.GetFirstFieldInt(cmd);
            }
            catch
            {
                // Any failure, including a broken connection, yields NONE, denying every right
                // instead of passing the exception to the menu.
                return RoleMode.NONE;
            }
        }
        // as in App.Shell.MainForm
        internal static Image GetSecondResource()
        {
            return Resources.EoB9R4nvFA();
        }
        // as in App.Shell.MainForm
        internal static Image GetSeventhResource()
        {
            return Resources.iBd9b1EEyS();
        }
        // as in App.Shell.MainForm
        internal static Image GetSixthResource()
        {
            return Resources.bMw9QNmwKu();
        }
        // as in App.Shell.MainForm
        internal static Image GetThirdResource()
        {
            return Resources.DVdR95DtlH();
        }
        // as in App.QuickAdd.QuickAddForm
        internal static void SetAutoScroll(object c, bool e)
        {
            ((ScrollableControl)c).AutoScroll = e;
        }
        // the touch menu's tile grids
        internal static void SetGridGuid(object c, object e)
        {
            ((TSGrid)c).GUID = (string)e;
        }
    }
}
