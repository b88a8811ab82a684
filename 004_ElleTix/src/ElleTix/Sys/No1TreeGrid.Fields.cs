using System.ComponentModel;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    public partial class No1TreeGrid
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal System.ComponentModel.IContainer components;
        internal System.Windows.Forms.ToolStrip tsbItemToolbar;
        internal System.Windows.Forms.ToolStripButton tsbLocNangCao;
        /// <summary>
        /// Exposed as FilterTextBox.
        /// </summary>
        internal System.Windows.Forms.ToolStripTextBox searchBox;
        /// <summary>
        /// Turned off while the recycle bin is shown.
        /// </summary>
        internal System.Windows.Forms.ToolStripButton tsbAdd;
        internal System.Windows.Forms.ToolStripButton tsbEdit;
        internal System.Windows.Forms.ToolStripButton tsbRemove;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        internal System.Windows.Forms.ToolStripButton tsbImportExcel;
        internal System.Windows.Forms.ToolStripButton tsbXuatExcel;
        internal System.Windows.Forms.ToolStripButton tsbPrint;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Its Checked state is toggled in code and shows or hides the summary band.
        /// </summary>
        internal System.Windows.Forms.ToolStripButton tsbTong;
        internal System.Windows.Forms.ToolStripButton tsbPhanTich;
        /// <summary>
        /// The category tree (TreeCategory).
        /// </summary>
        internal No1TreeTable tvMain;
        /// <summary>
        /// The items grid (DataGrid).
        /// </summary>
        internal No1DataGrid grMain;
        internal No1Manager no1Manager1;
        internal ComponentFactory.Krypton.Toolkit.KryptonSplitContainer SplitContainer;
        internal ComponentFactory.Krypton.Navigator.KryptonNavigator tabFolder;
        internal System.Windows.Forms.ContextMenuStrip mnuCategories;
        internal ComponentFactory.Krypton.Navigator.KryptonPage pageFolder;
        internal System.Windows.Forms.ToolStrip tsbFolder;
        internal System.Windows.Forms.ToolStripButton tsbAddFolder;
        internal System.Windows.Forms.ToolStripButton tsbEditFolder;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.ToolStripButton tsbCreateFolder;
        internal System.Windows.Forms.ToolStripButton tsbFilterAll;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        internal System.Windows.Forms.ToolStripButton tsbRefresh;
        internal ComponentFactory.Krypton.Navigator.KryptonNavigator tabItem;
        internal ComponentFactory.Krypton.Navigator.KryptonPage pageItem;
        internal ComponentFactory.Krypton.Toolkit.KryptonSplitContainer splitterRight;
        /// <summary>
        /// Attached to grMain's GridView each time it is shown.
        /// </summary>
        internal SummaryBand band;
        /// <summary>
        /// Each page's Tag holds the Item whose rows the page shows.
        /// </summary>
        internal ComponentFactory.Krypton.Navigator.KryptonNavigator tabRef;
        internal ComponentFactory.Krypton.Navigator.ButtonSpecNavigator btnSettings;
        internal ComponentFactory.Krypton.Navigator.KryptonPage pageThongTin;
        internal System.Windows.Forms.Label lblKhoiTaoBoi;
        internal System.Windows.Forms.Label lblKhoiTao;
        internal System.Windows.Forms.Label lblSuaDoiGanNhat;
        internal System.Windows.Forms.Label lblSuaDoiBoi;
        internal System.Windows.Forms.Timer refreshTimer;
        internal System.Windows.Forms.ToolStripButton tbsRefresh;
        /// <summary>
        /// The settle timer of the row change; its 300 ms interval is set in code.
        /// </summary>
        internal System.Windows.Forms.Timer delayTimer;
        /// <summary>
        /// Drives the reload when another screen changed the items' table.
        /// </summary>
        internal System.Windows.Forms.Timer checkTimer;
    }
}
