/*
 * Declares the controls that InitializeComponent creates and lays out: the toolbox, the toolbar
 * with its buttons and separators, the tab control with its four pages, the property panel and the
 * two collapsible splitters. The constructor and handlers reach them through these internal
 * fields.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;

namespace App.Designer
{
    internal partial class ManagementControl
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal PropertyDesign.IToolboxItem toolbox;
        internal System.Windows.Forms.ToolStrip mainToolStrip;
        internal System.Windows.Forms.ToolStripButton pendingAction;
        internal System.Windows.Forms.ToolStripSeparator firstSeparator;
        internal System.Windows.Forms.ToolStripButton clearDesignButton;
        internal System.Windows.Forms.ToolStripButton designerHandle;
        internal System.Windows.Forms.ToolStripSeparator secondSeparator;
        internal System.Windows.Forms.ToolStripButton scrollOffset;
        internal System.Windows.Forms.ToolStripButton saveVisualButton;
        /// <summary>
        /// The TabControl. ProcessCmdKey treats index 0, the design page, as design mode.
        /// </summary>
        internal System.Windows.Forms.TabControl indentState;
        internal System.Windows.Forms.TabPage designPage;
        internal System.Windows.Forms.TabPage secondaryTag;
        internal System.Windows.Forms.TabPage errorMessage;
        internal System.Windows.Forms.TabPage codePage;
        internal ElleTix.Sys.Framework.CollapsibleSplitter editorSplitter;
        /// <summary>
        /// A Panel, not a name. The constructor puts the property grid host in it, and dirtyFlag
        /// collapses it.
        /// </summary>
        internal System.Windows.Forms.Panel propertyName;
        internal ElleTix.Sys.Framework.CollapsibleSplitter dirtyFlag;
    }
}
