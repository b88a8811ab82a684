using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys.Properties;
using ElleTix.Sys.Ts;
using ElleTix.Sys;
using ElleTix.Utils;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System;

namespace App.Activation
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    internal partial class MainForm
    {
        // as in App.Shell.MainForm
        internal static object GetPluginResource()
        {
            return Resources.Plugin;
        }
        // as in App.Controls.ControlAccessors
        internal static object GetSecondaryResource()
        {
            return ElleTix.Sys.Properties.Resources.qWy7n3yAmC();
        }
    }
}
