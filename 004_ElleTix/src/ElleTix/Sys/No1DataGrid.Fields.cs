using Aspose.Cells;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;
using Ionic.Zip;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace ElleTix.Sys
{
    public partial class No1DataGrid
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal System.ComponentModel.IContainer components;
        /// <summary>
        /// These fields are internal, so any class in this assembly can reach the grid and its
        /// menus directly. Renaming or removing one breaks every such reference at compile time.
        /// </summary>
        internal System.Windows.Forms.DataGridView dataGridView;
        internal System.Windows.Forms.ContextMenuStrip contextMenu;
        internal System.Windows.Forms.ToolStripMenuItem addMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem quickAddMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem quickUpdateMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem setMenuItem;
        internal System.Windows.Forms.ToolStripSeparator separator1;
        internal System.Windows.Forms.ToolStripMenuItem setValueMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem filterMenuItem;
        internal System.Windows.Forms.ToolStripSeparator separator5;
        internal System.Windows.Forms.ToolStripMenuItem removeMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem refreshMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem printMenuItem;
        internal System.Windows.Forms.ToolStripSeparator separator2;
        internal System.Windows.Forms.ToolStripMenuItem copyCellMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem clearMenuItem;
        internal System.Windows.Forms.ToolStripSeparator separator3;
        internal System.Windows.Forms.ToolStripMenuItem autoSizeColumnsMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem visibleColumnsMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem editMenuItem;
        internal System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// A ToolStripItem belongs to one strip at a time, so this menu declares its own copy,
        /// refresh, print and column items. A change to the matching item in contextMenu does not
        /// carry over here.
        /// </summary>
        internal System.Windows.Forms.ContextMenuStrip readOnlyMenu;
        internal System.Windows.Forms.ToolStripMenuItem readOnlyCopyMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem readOnlyVisibleColumnsMenuItem;
        internal System.Windows.Forms.ToolStripSeparator separator6;
        internal System.Windows.Forms.ToolStripMenuItem readOnlyRefreshMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem readOnlySearchMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem readOnlyPrintMenuItem;
        internal System.Windows.Forms.ToolStripSeparator separator8;
        internal System.Windows.Forms.ToolStripMenuItem readOnlyAutoSizeColumnsMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem readOnlyPropertiesMenuItem;
        /// <summary>
        /// This menu likewise owns its own items. Its copy and refresh entries are separate objects
        /// from those in the other two menus and need their own handlers and settings.
        /// </summary>
        internal System.Windows.Forms.ContextMenuStrip recycleMenu;
        internal System.Windows.Forms.ToolStripMenuItem restoreMenuItem;
        internal System.Windows.Forms.ToolStripSeparator separator9;
        internal System.Windows.Forms.ToolStripMenuItem recycleSortMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem recycleRefreshMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem recycleCopyMenuItem;
        internal System.Windows.Forms.ToolStripSeparator separator7;
        internal System.Windows.Forms.ToolStripMenuItem permanentDeleteMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem recyclePropertiesMenuItem;
    }
}
