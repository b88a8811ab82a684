/*
 * A lookup box keeps a row's ID in EditValue, shows that row's NAME, and offers the rows in a
 * drop-down menu built from DataSource. LoadData builds a SELECT from CustomLoadDataArgs and lets
 * the instance event and then MiraRix rewrite its parts before reading. It keeps the rows in a
 * shared static map when the table is marked read-once and no handler is attached. Changing Table,
 * LoadData or the style drops the built menu, so the next showDropDown rebuilds it from current
 * rows. Choosing a leaf item, Delete, or an OK from the add form goes through EditValue, which
 * updates the text and raises editValueChanged unless lockEvent is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// The main body of No1LookupEdit, whose declarations were missing: a box showing the NAME of a
    /// row of Table, with a button that drops down the table's live rows (a tree when the table has
    /// PARENTID; with images in the Image style). EditValue is the chosen row's ID. A
    /// CustomLoadData handler may change the query; the management item at the bottom of the list
    /// opens the table's add form (or a handler's own form).
    /// </summary>
    public partial class No1LookupEdit
    {
        public delegate void OnEditFormCreatedHandler(object EditForm, string ID);
        public delegate void OnCustomManagementHandler(object sender, ref bool handled);

        private TextBox txbTextList;
        private Button dropButton;
        private ContextMenuStrip dropMenu;
        /// <summary>
        /// readOnlyValue blocks the drop-down and the Delete key; lastReadOnly holds the state
        /// saved by SetReadOnly; initializing stops GetDisplay from starting a load between
        /// BeginInit and EndInit.
        /// </summary>
        private bool readOnlyValue, lastReadOnly, lockEvent, initializing;
        private string table = "";
        private object editValue;
        private DataTable dataSource;
        private LookupStyle lookupStyle = LookupStyle.Menu;
        private No1ControlChangedHandler editValueChanged;

        public event CustomLoadDataHandler CustomLoadData;
        public event OnEditFormCreatedHandler AfterCreateEditForm;
        public event OnCustomManagementHandler OnCustomManagementForm;
        /// <summary>
        /// Both event names share one delegate field, so a handler added through one name can be
        /// removed through the other.
        /// </summary>
        public event No1ControlChangedHandler OnEditValueChanged
        {
            add { editValueChanged += value; }
            remove { editValueChanged -= value; }
        }
        public event No1ControlChangedHandler EditValueChanged
        {
            add { editValueChanged += value; }
            remove { editValueChanged -= value; }
        }

        public No1LookupEdit()
        {
            txbTextList = new TextBox { ReadOnly = false, Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
            dropButton = new Button { Text = "▼", Dock = DockStyle.Right, Width = 20, TabStop = false, FlatStyle = FlatStyle.Flat };
            dropButton.Click += (s, e) => showDropDown();
            txbTextList.KeyDown += (s, e) =>
            {
                // && binds tighter than ||, so this means Alt+Down, or F4 with any modifiers.
                if (e.KeyCode == Keys.Down && e.Alt || e.KeyCode == Keys.F4) { showDropDown(); e.Handled = true; }
                else if (e.KeyCode == Keys.Delete && !readOnlyValue) { EditValue = null; e.Handled = true; }
            };
            // A printable key is swallowed and opens the list instead, so no text can be typed; a
            // value can only be chosen from the menu.
            txbTextList.KeyPress += (s, e) => { if (!char.IsControl(e.KeyChar)) { e.Handled = true; showDropDown(); } };
            Controls.Add(txbTextList);
            Controls.Add(dropButton);
            Height = 21;
        }

        #region Properties
        /// <summary>The table whose rows are offered.</summary>
        public string Table
        {
            get { return table; }
            // Clearing both caches makes the next DataSource read query the new table and the next
            // drop-down rebuild. editValue and the shown text are left as they were.
            set { table = value ?? ""; dataSource = null; dropMenu = null; }
        }
        public LookupStyle LookupStyle { get { return lookupStyle; } set { lookupStyle = value; dropMenu = null; } }
        public LookupStyle Style { get { return LookupStyle; } set { LookupStyle = value; } }
        public LookupStyle LookupMode { get { return LookupStyle; } set { LookupStyle = value; } }
        /// <summary>Show the management item at the end of the list.</summary>
        public bool ShowManagementMenuItem { get; set; } = true;

        /// <summary>The offered rows, read when first needed.</summary>
        public DataTable DataSource
        {
            get { if (dataSource == null) LoadData(table); return dataSource; }
        }

        /// <summary>The chosen row's ID, or null.</summary>
        public object EditValue
        {
            get { return editValue; }
            set
            {
                // DBNull.Value and "" both become null, so IsEmpty is true and StringValue is ""
                // after either.
                object v = value == DBNull.Value || (value is string && ((string)value).Length == 0) ? null : value;
                // The text is compared as well, so setting the same ID after the rows change still
                // refreshes the display and raises the event, even though the ID did not change.
                if (Equals(v, editValue) && txbTextList.Text == GetDisplay(v)) return;
                editValue = v;
                txbTextList.Text = GetDisplay(v);
                if (!lockEvent && editValueChanged != null) editValueChanged(this, editValue);
            }
        }
        /// <summary>The chosen row's ID as text ("" when none).</summary>
        public string StringValue { get { return ConvertTo.String(editValue); } }
        /// <summary>The text shown: the chosen row's NAME.</summary>
        public string DisplayText { get { return txbTextList.Text; } }
        public bool LockEvent { get { return lockEvent; } set { lockEvent = value; } }
        public bool IsEmpty { get { return editValue == null; } }
        #endregion

        #region Data
        /// <summary>Reads the live rows of table (a CustomLoadData handler may change the query).</summary>
        public void LoadData(string tableName)
        {
            table = tableName ?? "";
            dropMenu = null;
            if (table.Length == 0 || Config.Db == null) { dataSource = new DataTable(); return; }
            // The default query is every column of the quoted table with STATUS = 30 and no order.
            // For table A this gives SELECT * FROM "A" WHERE STATUS = 30.
            CustomLoadDataArgs e = new CustomLoadDataArgs(Config.Db.GetCommand(""), "*", "\"" + table + "\"", "STATUS = 30", "");
            if (CustomLoadData != null) CustomLoadData(this, e);
            // The MiraRix hook runs after the instance handlers, so it sees their changes and can
            // override them.
            MiraRix.RaiseNo1LookupCustomLoadData(this, table, e);
            e.Command.CommandText = "SELECT " + e.Select + " FROM " + e.From + (e.Where.Length > 0 ? " WHERE " + e.Where : "")
                + (e.OrderBy.Length > 0 ? " ORDER BY " + e.OrderBy : "");
            // A control with a CustomLoadData handler always queries and never reads or fills the
            // shared map. Cached rows are one DataTable shared by every control on that table.
            bool once = CustomLoadData == null && MiraRix.IsLoadOneTime(table);
            dataSource = once && oneTimeRows.ContainsKey(table) ? (DataTable)oneTimeRows[table] : Config.Db.GetTable(e.Command);
            if (once) oneTimeRows[table] = dataSource;
            // This is applied only when the query has no ORDER BY. It sorts DefaultView, which is
            // the order BuildMenu walks.
            if (dataSource.Columns.Contains("SORTORDER") && e.OrderBy.Length == 0) dataSource.DefaultView.Sort = "SORTORDER";
            // The new rows may or may not hold the current ID, so the text is recomputed here. No
            // change event is raised.
            txbTextList.Text = GetDisplay(editValue);
        }

        /// <summary>The rows of the tables read once (MiraRix.IsLoadOneTime), kept by table name.</summary>
        private static readonly System.Collections.Hashtable oneTimeRows = new System.Collections.Hashtable(StringComparer.OrdinalIgnoreCase);

        /// <summary>Forgets the kept rows of the tables read once (the add-ins connect after it).</summary>
        public static void Initialize() { oneTimeRows.Clear(); }

        /// <summary>The NAME of the row id of table (from the kept rows of a table read once).</summary>
        public static object GetLookupValue(object table, object id)
        {
            // When the table is in the map, the NAME comes from memory and an unknown ID gives
            // null with no query. Otherwise one parameterised query reads it.
            DataTable dt = oneTimeRows[ConvertTo.String(table)] as DataTable;
            if (dt != null)
            {
                // Quotes in the ID are doubled, so a'b becomes 'a''b' inside the filter
                // expression.
                foreach (DataRow r in dt.Select("ID = '" + ConvertTo.String(id).Replace("'", "''") + "'")) return r["NAME"];
                return null;
            }
            var cmd = Config.Db.GetCommand("SELECT NAME FROM \"" + ConvertTo.String(table) + "\" WHERE ID = @ID");
            cmd.Parameters.AddWithValue("@ID", ConvertTo.String(id));
            return Config.Db.GetFirstField(cmd);
        }

        /// <summary>Chooses the table's default row (STABLEDESC.DEFAULTID), if it has one.</summary>
        public void LoadDefaultValue()
        {
            DbMapping.STABLEDESCRow t = Config.GetTableDesc(table);
            // The value is set through EditValue, so the text updates and the change event fires.
            if (t != null && t.DEFAULTID.Length > 0) EditValue = t.DEFAULTID;
        }

        /// <summary>
        /// A null id gives "". With no rows or no ID column, the id's own text is shown. A matching
        /// row gives its NAME, or the id when there is no NAME column. No match gives "", so ID 5
        /// missing from the rows shows an empty box while EditValue stays 5.
        /// </summary>
        private string GetDisplay(object id)
        {
            if (id == null) return "";
            DataTable dt = dataSource;
            // During BeginInit..EndInit no query runs, and the id's text is shown until rows are
            // loaded.
            if (dt == null && table.Length > 0 && !initializing) dt = DataSource;
            if (dt == null || !dt.Columns.Contains("ID")) return id.ToString();
            foreach (DataRow r in dt.Rows)
                if (ConvertTo.String(r["ID"]) == id.ToString())
                    return dt.Columns.Contains("NAME") ? ConvertTo.String(r["NAME"]) : id.ToString();
            return "";
        }

        public void DoRefresh()
        {
            LoadData(table);
        }
        #endregion

        #region Drop-down
        /// <summary>Shows the list of rows under the box (also when the code opens it on a disabled box, as the table editor does for its master table).</summary>
        public void showDropDown()
        {
            // The call returns silently while readOnlyValue is set. Disabling the control alone
            // does not stop it.
            if (readOnlyValue) return;
            if (dropMenu == null) dropMenu = BuildMenu();
            // The menu is built once and reused on later openings until Table, the style or
            // LoadData clears it.
            dropMenu.Show(this, new Point(0, Height));
        }

        private ContextMenuStrip BuildMenu()
        {
            ContextMenuStrip m = new ContextMenuStrip();
            DataTable dt = DataSource;
            if (lookupStyle == LookupStyle.Image) m.ImageScalingSize = new Size(32, 32);
            Dictionary<string, ToolStripMenuItem> byId = new Dictionary<string, ToolStripMenuItem>();
            // With a PARENTID column, the rows are nested into submenus.
            bool tree = dt.Columns.Contains("PARENTID");
            foreach (DataRowView v in dt.DefaultView)
            {
                DataRow r = v.Row;
                ToolStripMenuItem mi = new ToolStripMenuItem(dt.Columns.Contains("NAME") ? ConvertTo.String(r["NAME"]) : ConvertTo.String(r["ID"])) { Tag = r };
                if (lookupStyle == LookupStyle.Image)
                {
                    if (dt.Columns.Contains("IMAGE")) mi.Image = ConvertTo.Image(r["IMAGE"]);
                    else if (dt.Columns.Contains("SIMAGEID")) mi.Image = Config.GetImageByID(r["SIMAGEID"]);
                }
                mi.Click += ItemClick;
                // When IDs repeat, the later row replaces the earlier one in byId, so the earlier
                // item never reaches the menu.
                byId[ConvertTo.String(r["ID"])] = mi;
            }
            // Items are nested only after every item exists, so a parent can come after its child
            // in sort order. A row that is its own parent, or whose PARENTID matches no row, stays
            // at the top level.
            foreach (DataRowView v in dt.DefaultView)
            {
                ToolStripMenuItem mi = byId[ConvertTo.String(v.Row["ID"])], parent;
                if (tree && byId.TryGetValue(ConvertTo.String(v.Row["PARENTID"]), out parent) && parent != mi) parent.DropDownItems.Add(mi);
                else m.Items.Add(mi);
            }
            // Without a table there is no add form to open, so the item is left out.
            if (ShowManagementMenuItem && table.Length > 0)
            {
                m.Items.Add(new ToolStripSeparator());
                ToolStripMenuItem manage = new ToolStripMenuItem("Thêm mới...");
                manage.Click += ManageClick;
                m.Items.Add(manage);
            }
            return m;
        }

        private void ItemClick(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            // Clicking an item with children does nothing, so only leaves can be chosen.
            if (mi.DropDownItems.Count > 0) return;
            // The ID is stored as a string whatever the column type is.
            EditValue = ConvertTo.String(((DataRow)mi.Tag)["ID"]);
        }

        private void ManageClick(object sender, EventArgs e)
        {
            bool handled = false;
            if (OnCustomManagementForm != null) OnCustomManagementForm(this, ref handled);
            // When a handler sets handled, only the rows are reloaded; the default form is not
            // created.
            if (handled) { LoadData(table); return; }
            object form = Config.CreateAeForm(table, null, "");
            if (form == null) return;
            if (AfterCreateEditForm != null) AfterCreateEditForm(form, "");
            Form f = form as Form;
            // Only an OK result reloads the rows and selects the new ID. A created object that is
            // not a Form is never shown.
            if (f != null && f.ShowDialog(FindForm()) == DialogResult.OK)
            {
                LoadData(table);
                if (form is IAddEditForm) EditValue = ((IAddEditForm)form).GetID();
            }
        }
        #endregion

        #region INo1Control, ISupportInitialize
        /// <summary>
        /// Calls must pair. Calling SetReadOnly twice saves true the second time, so ResetReadOnly
        /// leaves the box read-only.
        /// </summary>
        public void SetReadOnly() { lastReadOnly = ReadOnly; ReadOnly = true; dropButton.Enabled = false; }
        public void ResetReadOnly() { ReadOnly = lastReadOnly; dropButton.Enabled = !lastReadOnly; }
        public void ActiveInput() { txbTextList.Select(); }
        public void InputRandomData()
        {
            DataTable dt = DataSource;
            // The row is picked from Rows in table order, not from the sorted view, and it ignores
            // any filter.
            if (dt.Rows.Count > 0) EditValue = ConvertTo.String(dt.Rows[new Random().Next(dt.Rows.Count)]["ID"]);
        }
        public void SetBackColor(Color c) { txbTextList.BackColor = c; }
        /// <summary>
        /// While initializing is set, GetDisplay uses only rows already loaded.
        /// </summary>
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; }
        #endregion
    }
}
