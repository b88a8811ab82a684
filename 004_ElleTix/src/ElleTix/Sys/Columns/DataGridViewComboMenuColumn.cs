/*
 * Turns an ID stored in a grid cell into the NAME of the matching row of a database table, and
 * lets the user pick a new ID from a menu of that table's rows. The column keeps three caches that
 * are built when first needed: the rows (items), an ID-to-NAME map (names) and the menu. LoadItems
 * fills them from Config.Db, and ClearItems or a new TableName throws them away. The cell only
 * formats: GetFormattedValue asks its owning column for GetDisplay, so the stored value stays the
 * ID while the NAME is drawn. Menu clicks come back to MenuItemClick, which writes the ID into the
 * current cell and notifies subscribers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// A grid column holding the ID of a row of TableName and showing its NAME. Its menu lists the
    /// table's live rows (as a tree when the table has PARENTID); picking one sets the clicked cell
    /// (InternalProcess) and raises OnMenuItemClicked.
    /// </summary>
    public class DataGridViewComboMenuColumn : DataGridViewColumn
    {
        public delegate void AfterGetDataHandler(DataTable dt);
        public delegate void OnMenuItemClickedHandler(string value, DataRow row);

        /// <summary>
        /// Never null: the TableName setter turns null into "", so LoadItems can test Length
        /// directly.
        /// </summary>
        private string tableName = "";
        /// <summary>
        /// items, names and menu are always cleared together (ClearItems) and rebuilt on demand;
        /// names uses a case-insensitive key, so the IDs "ab" and "AB" resolve to the same NAME.
        /// </summary>
        private DataTable items;
        private Dictionary<string, string> names;
        private ContextMenuStrip menu;
        /// <summary>
        /// The explicit add/remove accessors store handlers here so that
        /// OnMenuItemClickedRegistered and MenuItemClick can test the delegate for null.
        /// </summary>
        private OnMenuItemClickedHandler menuItemClicked;

        public event AfterGetDataHandler AfterGetData;
        public event OnMenuItemClickedHandler OnMenuItemClicked
        {
            add { menuItemClicked += value; }
            remove { menuItemClicked -= value; }
        }
        public bool OnMenuItemClickedRegistered { get { return menuItemClicked != null; } }
        /// <summary>Picking a menu item writes its ID into the current cell.</summary>
        public bool InternalProcess { get; set; } = true;
        public bool ShowImage { get; set; }

        public DataGridViewComboMenuColumn() : base(new DataGridViewComboMenuCell()) { }

        public string TableName
        {
            get { return tableName; }
            // Dropping the caches makes the next Items, GetDisplay or ContextMenu call read the
            // new table's rows.
            set { tableName = value ?? ""; ClearItems(); }
        }

        /// <summary>The rows the column offers (ID, NAME, ...), read when first needed.</summary>
        public DataTable Items
        {
            get { if (items == null) LoadItems(); return items; }
        }

        public void ClearItems()
        {
            items = null;
            names = null;
            menu = null;
        }

        public void LoadItems()
        {
            // With no table name or no database, an empty table is used, so every later lookup
            // returns "" instead of failing. Double quotes inside the name are doubled so that the
            // name stays one quoted identifier. Only rows with STATUS = 30 are read.
            items = tableName.Length == 0 || Config.Db == null ? new DataTable()
                : Config.Db.GetTable("SELECT * FROM \"" + tableName.Replace("\"", "\"\"") + "\" WHERE STATUS = 30");
            // ID and NAME are added when missing, so the r["ID"] and r["NAME"] reads below and in
            // the menu never hit an unknown column.
            if (!items.Columns.Contains("ID")) items.Columns.Add("ID", typeof(string));
            if (!items.Columns.Contains("NAME")) items.Columns.Add("NAME", typeof(string));
            // Subscribers may change the rows before the name map and the menu are built from
            // them.
            if (AfterGetData != null) AfterGetData(items);
            names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // When two rows share an ID, the later row's NAME wins.
            foreach (DataRow r in items.Rows) names[ConvertTo.String(r["ID"])] = ConvertTo.String(r["NAME"]);
            // Throws away a menu built from the previous rows; the ContextMenu getter rebuilds it.
            menu = null;
        }
        /// <summary>
        /// Reloads and then repaints this column, so cells show the new NAMEs at once.
        /// </summary>
        public void RefreshItems() { LoadItems(); if (DataGridView != null) DataGridView.InvalidateColumn(Index); }
        public void Refresh() { RefreshItems(); }

        /// <summary>The NAME shown for an ID ("" when unknown).</summary>
        public string GetDisplay(object id)
        {
            // Checks names rather than items, so a lookup also works while only the rows table is
            // set.
            if (names == null) LoadItems();
            string s;
            // A number ID such as 5 is looked up as "5"; a null ID or an ID with no row gives "".
            return id != null && names.TryGetValue(id.ToString(), out s) ? s : "";
        }

        /// <summary>The ID of the row whose NAME is display, or "".</summary>
        public string GetIDByDisplay(string display)
        {
            // Both sides are trimmed and compared without case, so " Abc" matches "abc"; the first
            // matching row wins, and a null display is compared as "".
            foreach (DataRow r in Items.Rows)
                if (string.Equals(ConvertTo.String(r["NAME"]).Trim(), (display ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                    return ConvertTo.String(r["ID"]);
            return "";
        }
        public string GetValueMember(string display) { return GetIDByDisplay(display); }

        /// <summary>The menu of the table's rows.</summary>
        public ContextMenuStrip ContextMenu
        {
            get
            {
                if (menu != null) return menu;
                menu = new ContextMenuStrip();
                Dictionary<string, ToolStripMenuItem> byId = new Dictionary<string, ToolStripMenuItem>();
                // When PARENTID exists, the menu is a tree; otherwise every row is a top-level
                // item.
                bool tree = Items.Columns.Contains("PARENTID");
                foreach (DataRow r in Items.Rows)
                {
                    ToolStripMenuItem mi = new ToolStripMenuItem(ConvertTo.String(r["NAME"]));
                    mi.Tag = r;
                    if (ShowImage && Items.Columns.Contains("SIMAGEID")) mi.Image = Config.GetImageByID(r["SIMAGEID"]);
                    mi.Click += MenuItemClick;
                    // The first pass makes one item per row so that the second pass can find any
                    // parent by ID, wherever it appears in the table.
                    byId[ConvertTo.String(r["ID"])] = mi;
                }
                foreach (DataRow r in Items.Rows)
                {
                    ToolStripMenuItem mi = byId[ConvertTo.String(r["ID"])], parent;
                    // A row whose PARENTID names another loaded row is nested under it; a missing
                    // parent, or a row pointing to itself, puts the item at the top level.
                    if (tree && byId.TryGetValue(ConvertTo.String(r["PARENTID"]), out parent) && parent != mi) parent.DropDownItems.Add(mi);
                    else menu.Items.Add(mi);
                }
                return menu;
            }
        }

        private void MenuItemClick(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            // An item that has sub-items only opens its submenu, so only leaf rows can be picked.
            if (mi.DropDownItems.Count > 0) return;
            DataRow r = (DataRow)mi.Tag;
            string id = ConvertTo.String(r["ID"]);
            // The value is written only when the current cell belongs to this column.
            if (InternalProcess && DataGridView != null && DataGridView.CurrentCell != null && DataGridView.CurrentCell.ColumnIndex == Index)
                DataGridView.CurrentCell.Value = id;
            if (menuItemClicked != null) menuItemClicked(id, r);
        }

        public override object Clone()
        {
            // The clone copies only the table name and the two flags: its caches are empty and
            // load again when first used, and it has no AfterGetData or OnMenuItemClicked
            // handlers.
            DataGridViewComboMenuColumn c = (DataGridViewComboMenuColumn)base.Clone();
            c.tableName = tableName;
            c.ShowImage = ShowImage;
            c.InternalProcess = InternalProcess;
            return c;
        }
    }

    /// <summary>Cell of a DataGridViewComboMenuColumn: holds the ID, shows the NAME.</summary>
    public class DataGridViewComboMenuCell : DataGridViewTextBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            DataGridViewComboMenuColumn col = OwningColumn as DataGridViewComboMenuColumn;
            // Cells placed in another kind of column fall back to the normal text formatting.
            return col == null ? base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context) : col.GetDisplay(value);
        }
    }
}
