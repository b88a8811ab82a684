using ElleTix.Sys;

namespace ElleTix.Sys
{
    public partial class No1TreeTable
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal System.ComponentModel.IContainer components;
        /// <summary>
        /// Public while the other fields are internal: ReportRunner reads tvMain.SelectedNode from
        /// outside the class to add a folder under the chosen node, so narrowing its access breaks
        /// that caller.
        /// </summary>
        public System.Windows.Forms.TreeView tvMain;
        internal System.Windows.Forms.ContextMenuStrip mnuPopup;
        internal System.Windows.Forms.ToolStripMenuItem miAdd;
        internal System.Windows.Forms.ToolStripMenuItem miAddNew;
        internal System.Windows.Forms.ToolStripMenuItem miAddQuick;
        internal System.Windows.Forms.ToolStripSeparator separator1;
        internal System.Windows.Forms.ToolStripMenuItem miAddSeparator;
        internal System.Windows.Forms.ToolStripMenuItem miAddFolder;
        internal System.Windows.Forms.ToolStripMenuItem miAddChild;
        internal System.Windows.Forms.ToolStripMenuItem miAddChildNew;
        internal System.Windows.Forms.ToolStripMenuItem miAddChildQuick;
        internal System.Windows.Forms.ToolStripSeparator separator10;
        internal System.Windows.Forms.ToolStripMenuItem miAddChildFolder;
        internal System.Windows.Forms.ToolStripMenuItem miEdit;
        internal System.Windows.Forms.ToolStripMenuItem miOrderBy;
        internal System.Windows.Forms.ToolStripMenuItem miOrderByName;
        internal System.Windows.Forms.ToolStripMenuItem miOrderByCustom;
        internal System.Windows.Forms.ToolStripMenuItem miRefresh;
        internal System.Windows.Forms.ToolStripSeparator separator2;
        internal System.Windows.Forms.ToolStripMenuItem miCopy;
        internal System.Windows.Forms.ToolStripSeparator separator3;
        internal System.Windows.Forms.ToolStripMenuItem miExpand;
        internal System.Windows.Forms.ToolStripMenuItem miCollapse;
        internal System.Windows.Forms.ToolStripSeparator separator5;
        internal System.Windows.Forms.ToolStripMenuItem miDelete;
        internal System.Windows.Forms.ToolStripMenuItem miRename;
        internal System.Windows.Forms.ToolStripMenuItem miRecycleBin;
        internal System.Windows.Forms.ToolStripSeparator separator4;
        internal System.Windows.Forms.ToolStripMenuItem miIcons;
        internal System.Windows.Forms.ToolStripMenuItem miProps;
        /// <summary>
        /// nodeMenu has its own sort, refresh, copy and expand entries (miSort, miRefreshNode,
        /// miExpandNode) apart from mnuPopup's miOrderBy, miRefresh and miExpand, so a change made
        /// to one menu's entry is not seen in the other.
        /// </summary>
        internal System.Windows.Forms.ContextMenuStrip nodeMenu;
        internal System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        internal System.Windows.Forms.ToolStripSeparator separator9;
        internal System.Windows.Forms.ToolStripMenuItem miSort;
        internal System.Windows.Forms.ToolStripMenuItem miSortByName;
        internal System.Windows.Forms.ToolStripMenuItem miSortCustom;
        internal System.Windows.Forms.ToolStripMenuItem miRefreshNode;
        internal System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        internal System.Windows.Forms.ToolStripSeparator separator7;
        internal System.Windows.Forms.ToolStripMenuItem openMenuItem;
        internal System.Windows.Forms.ToolStripSeparator separator8;
        internal System.Windows.Forms.ToolStripMenuItem miExpandNode;
        internal System.Windows.Forms.ToolStripMenuItem miCollapseNode;
        internal System.Windows.Forms.ImageList imageList1;
        internal System.Windows.Forms.ContextMenuStrip dropMenu;
        internal System.Windows.Forms.ToolStripMenuItem moveMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem newFolderMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
        /// <summary>
        /// mnuReadOnly repeats the ordering and refresh entries a third time under its own fields,
        /// so the same holds for it.
        /// </summary>
        internal System.Windows.Forms.ContextMenuStrip mnuReadOnly;
        internal System.Windows.Forms.ToolStripMenuItem miReadOnlyOrderBy;
        internal System.Windows.Forms.ToolStripMenuItem miReadOnlyOrderByName;
        internal System.Windows.Forms.ToolStripMenuItem miReadOnlyOrderByCustom;
        internal System.Windows.Forms.ToolStripMenuItem miReadOnlyRefresh;
    }
}
