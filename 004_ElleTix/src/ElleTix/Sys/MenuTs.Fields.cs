using ElleTix.Sys.Ts;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace ElleTix.Sys
{
    public partial class MenuTs
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal MenuStrip mnuMain;
        /// <summary>
        /// Internal, so the other parts of MenuTs and helpers in the same assembly can reach the
        /// menu items directly.
        /// </summary>
        internal ToolStripMenuItem tsbHeThong;
        internal ToolStripMenuItem mnuDatabase;
        internal ToolStripMenuItem mnuCreateDatabase;
        /// <summary>
        /// The tss* and toolStripSeparator1 fields are separators between the menu groups.
        /// </summary>
        internal ToolStripSeparator tss5;
        internal ToolStripMenuItem mnuBackupDatabase;
        internal ToolStripMenuItem mnuRestoreDatabase;
        internal ToolStripSeparator tss10;
        internal ToolStripMenuItem mnuChangePassword;
        internal ToolStripSeparator tss3;
        internal ToolStripMenuItem mnuLogout;
        internal ToolStripMenuItem mnuExit;
        internal ToolStripMenuItem RootMenuItem;
        internal ToolStripMenuItem mnuImageLibrary;
        internal ToolStripSeparator tss6;
        internal ToolStripMenuItem mnuDeveloperTools;
        internal ToolStripMenuItem mnuPlugins;
        internal ToolStripMenuItem mnuUsers;
        internal ToolStripSeparator tss7;
        internal ToolStripMenuItem mnuSystemConfig;
        internal ToolStripMenuItem mnuHelp;
        internal ToolStripMenuItem mnuUserGuide;
        internal ToolStripMenuItem mnuRemoteSupport;
        internal ToolStripSeparator toolStripSeparator1;
        internal ToolStripMenuItem mnuGettingStarted;
        internal ToolStripMenuItem mnuTips;
        internal ToolStripSeparator tss2;
        internal ToolStripMenuItem mnuLicenseAgreement;
        internal ToolStripMenuItem mnuUpdate;
        internal ToolStripSeparator tss4;
        internal ToolStripMenuItem mnuRegister;
        internal ToolStripMenuItem mnuAbout;
        internal StatusStrip status;
        /// <summary>
        /// The status strip labels are used as they stand: tsbDatabase and tsbLogedUser.
        /// </summary>
        internal ToolStripStatusLabel tsbDatabase;
        internal ToolStripStatusLabel tsbLogedUser;
        internal ToolStrip toolbarMain;
        internal ToolStripButton tsbNote;
        internal ToolStripButton tsbReport;
        internal ToolStripSeparator tss9;
        internal ToolStripButton tsbExit;
        internal ToolStripSeparator tss8;
        /// <summary>
        /// The three tile grids of the touch menu. SetGridGuid sets their GUID, the key of their
        /// saved layout.
        /// </summary>
        internal TSGrid grSubMenu;
        internal TSGrid grMenu;
        internal TSGrid grToolbar;
    }
}
