using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Sys.Ts;

namespace ElleTix.Sys
{
    /// <summary>
    /// The parts of the touch menu that its other files use and that were missing: the constructor,
    /// the menu load from SMENU (the rows shown on touch screens, VIEWONTS = 30), the tile grids
    /// that show the menu (grMenu the top menu, grSubMenu the items of the tapped menu, grToolbar
    /// the toolbar buttons), their fields and the designer's accessor helpers.
    /// </summary>
    public partial class MenuTs
    {
        internal static SMENURow currentMenuRow;
        internal Dictionary<string, Image> IconCache = new Dictionary<string, Image>();
        private int mainItemCounter;
        private int childItemCounter;
        private EventHandler clickHandler;
        private EventHandler configSaved;
        // The menu item behind each tile, per grid.
        private readonly Dictionary<DataRow, ToolStripItem> itemMap = new Dictionary<DataRow, ToolStripItem>();

        /// <summary>Raised by the logout keys (tsbExit, mnuLogout) with this control as sender.</summary>
        public event EventHandler OnLogout
        {
            add { clickHandler = (EventHandler)CombineHandlers(clickHandler, value); }
            remove { clickHandler = (EventHandler)RemoveHandler(clickHandler, value); }
        }

        public event EventHandler OnConfigSaved
        {
            add { configSaved = (EventHandler)CombineHandlers(configSaved, value); }
            remove { configSaved = (EventHandler)RemoveHandler(configSaved, value); }
        }

        public MenuTs()
        {
            InitializeComponent();
            this.mnuLogout.Click += new EventHandler(this.RaiseClickIfAllowed);
            this.mnuExit.Click += new EventHandler(this.CloseHostForm);
            foreach (TSGrid grid in new TSGrid[] { grMenu, grSubMenu, grToolbar })
            {
                TSGridColumn col = new TSGridColumn();
                col.DataField = "NAME";
                grid.Columns.Add(col);
            }
        }

        /// <summary>
        /// Builds the menu items from the SMENU rows the user may see (the loaded ones go before the
        /// fixed HỆ THỐNG, QUẢN TRỊ and TRỢ GIÚP menus) and shows the top menu on grMenu.
        /// </summary>
        public void LoadMenu()
        {
            // Items of an earlier load carry their menu row in Tag; the fixed items carry none.
            foreach (ToolStripItemCollection items in new ToolStripItemCollection[] { mnuMain.Items, RootMenuItem.DropDownItems })
                for (int i = items.Count - 1; i >= 0; i--)
                    if (items[i].Tag is SMENURow) items.RemoveAt(i);
            mainItemCounter = 0;
            childItemCounter = 0;
            IconCache.Clear();
            LoadToControl(mnuMain, Tables.SMENU.ToString(), false, false, new UiUtils.OnUpdateControlHandler(CreateMenuItem), new CustomLoadDataHandler(OnMenuDataLoading), true);
            foreach (ToolStripItem item in mnuMain.Items)
                if (item is ToolStripMenuItem && ((ToolStripMenuItem)item).DropDownItems.Count > 0)
                    UpdateMenuVisibility((ToolStripMenuItem)item);
            ShowItems(grMenu, mnuMain.Items);
            ShowItems(grToolbar, toolbarMain.Items);
            SetVisible(grSubMenu, false);
        }

        /// <summary>The available items of a menu as the tiles of a grid (separators left out).</summary>
        private void ShowItems(TSGrid grid, ToolStripItemCollection items)
        {
            foreach (DataRow r in new List<DataRow>(itemMap.Keys))
                if (r.Table == grid.DataSource) itemMap.Remove(r);
            DataTable dt = new DataTable("Data");
            AddColumn(GetTableColumns(dt), "NAME", typeof(string));
            foreach (ToolStripItem item in items)
            {
                if (item is ToolStripSeparator || !GetToolStripItemAvailable(item)) continue;
                DataRow r = (DataRow)NewTableRow(dt);
                SetRowValue(r, "NAME", ReplaceText(GetToolStripItemText(item), "&", ""));
                AddRow(GetTableRows(dt), r);
                itemMap[r] = item;
            }
            SetGridDataSource(grid, dt);
        }

        /// <summary>
        /// A menu with items opens them on grSubMenu; a leaf runs its function as a click on the
        /// menu item does.
        /// </summary>
        private void RunTile(DataRow r)
        {
            ToolStripItem item;
            if (r == null || !itemMap.TryGetValue(r, out item)) return;
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if (menuItem != null && menuItem.DropDownItems.Count > 0)
            {
                ShowItems(grSubMenu, menuItem.DropDownItems);
                SetVisible(grSubMenu, true);
                return;
            }
            ClickToolStripItem(item);
        }

        private void OnMenuGridItemClicked(DataRow r, Control btn)
        {
            SetVisible(grSubMenu, false);
            RunTile(r);
        }

        private void OnSubMenuGridItemClicked(DataRow r, Control btn)
        {
            RunTile(r);
        }

        private void OnToolbarGridItemClicked(DataRow r, Control btn)
        {
            RemoveNonButtonItems(r, btn);
        }

        private void OnMenuTsClick(object sender, EventArgs e)
        {
            SetVisible(grSubMenu, false);
        }

        private void CloseHostForm(object sender, EventArgs e)
        {
            Form f = FindForm();
            if (f != null) f.Close();
        }

        /// <summary>
        /// Opens a report of the menu (XEM_REPORT) in the touch report viewer.
        /// </summary>
        internal static void ShowTouchReport(object report)
        {
            SREPORTRow row = (SREPORTRow)report;
            if (row.IsNull) return;
            ShowFormDialog(new ElleTix.Sys.Ts.ReportViewer(row));
        }

        // The toolbar grid: the designer names it grToolbar, the toolbar code tsGrid.
        internal TSGrid tsGrid { get { return grToolbar; } }

        internal static int FindRowIndex(object rows, object row) => ((DataRowCollection)rows).IndexOf((DataRow)row);
        internal static object GetGridDataSource(object grid) => ((TSGrid)grid).DataSource;
        internal static object GetToolStripItem(object items, int index) => ((ToolStripItemCollection)items)[index];
        internal static object CombineHandlers(object a, object b) => Delegate.Combine((Delegate)a, (Delegate)b);
        internal static object RemoveHandler(object a, object b) => Delegate.Remove((Delegate)a, (Delegate)b);
        internal static Image GetEighthResource() => (Image)GetResourceImage8();
        internal static Image GetNinthResource() => (Image)GetResourceImage9();
        internal static Image GetTenthResource() => (Image)GetResourceImage10();
        internal static Image GetPluginIcon() => (Image)GetPluginImage();
        internal static Image GetReportIcon() => (Image)GetReportImage();
        internal static void SetGridBorderColor(object grid, Color value) => ((TSGrid)grid).BorderColor = value;
        internal static void SetGridCellFont(object grid, object value) => ((TSGrid)grid).CellFont = (Font)value;
        internal static void SetGridCellTextColor(object grid, Color value) => ((TSGrid)grid).CellTextColor = value;
        internal static void SetGridColumnMode(object grid, bool value) => ((TSGrid)grid).ColumnMode = value;
        internal static void SetGridHotMode(object grid, bool value) => ((TSGrid)grid).HotMode = value;
        internal static void SetGridParentColor(object grid, Color value) => ((TSGrid)grid).ParentColor = value;
        internal static void SetGridRound(object grid, bool value) => ((TSGrid)grid).Round = value;
        internal static void SetGridRowCount(object grid, int value) => ((TSGrid)grid).RowCount = value;
        internal static void SetGridScrollColor(object grid, Color value) => ((TSGrid)grid).ScrollColor = value;
        internal static void SetGridShowCaption(object grid, bool value) => ((TSGrid)grid).ShowCaption = value;
        internal static void SetGridShowConfig(object grid, bool value) => ((TSGrid)grid).ShowConfig = value;
        internal static void AddGridItemClicked(object grid, object handler) => ((TSGrid)grid).OnTsGridItemClicked += (OnTsGridItemClickedHandler)handler;
    }
}
