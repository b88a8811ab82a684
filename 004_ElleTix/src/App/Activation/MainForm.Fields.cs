using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System;

namespace App.Activation
{
    internal partial class MainForm
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal System.Windows.Forms.ToolStripMenuItem changePasswordMenuItem;
        /// <summary>
        /// Each name here must match its assignment in InitializeComponent, or this partial class
        /// will not compile.
        /// </summary>
        internal System.Windows.Forms.ToolStripSeparator tipsSeparator;
        internal ComponentFactory.Krypton.Docking.KryptonDockableNavigator mainNavigator;
    }
}
