using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys.Properties;
using ElleTix.Sys.Ts;
using ElleTix.Sys;
using ElleTix.Utils;
using Ionic.Zip;
using Ionic.Zlib;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System;

namespace DataImport
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    internal partial class QuickAddForm
    {
        // as in App.Backup.BackupPanel
        internal static void DisposeObject(object obj)
        {
            ((IDisposable)obj).Dispose();
        }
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
        // as in App.Shell.MainForm
        internal static System.Drawing.Image GetSecondResource()
        {
            return Resources.EoB9R4nvFA();
        }
        // as in App.Shell.MainForm
        internal static System.Drawing.Image GetThirdResource()
        {
            return Resources.DVdR95DtlH();
        }
        // as in App.Activation.MainForm
        internal static void SetControlText(object L, object q) => ((Control)L).Text = (string)q;
        // as in App.Activation.MainForm
        internal static void SetControlVisible(object L, bool q) => ((Control)L).Visible = q;
    }
}
