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
using Microsoft.Win32;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System;

namespace App.Designer
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    internal partial class ManagementControl
    {
        // as in App.Activation.MainForm
        internal static global::System.Drawing.Color GetTransparentKeyColor() => global::System.Drawing.Color.Magenta;
        // as in App.Controls.ControlAccessors
        internal static object LookupTableById(object c)
        {
            return ElleTix.Sys.Config.GetTableByID((string)c);
        }
        // as in App.BandTables.BandTableForm
        internal static XmlReadMode ReadTableXml(object table, object reader) => ((DataTable)table).ReadXml((System.IO.TextReader)reader);
        // as in App.Editing.BuildToolPanel
        internal static void SetFormCode(object row, object value)
        {
            ((SFORMRow)row).CODE = (byte[])value;
        }
        // as in App.Editing.BuildToolPanel
        internal static void SetReportCode(object row, object value)
        {
            ((SREPORTRow)row).CODE = (byte[])value;
        }
        // as in App.Editing.BuildToolPanel
        internal static void SetStableDescCode(object row, object value)
        {
            ((STABLEDESCRow)row).CODE = (byte[])value;
        }
    }
}
