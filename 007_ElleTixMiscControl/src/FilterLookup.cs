/*
 * Shows a borderless pop-up that lets the user pick values from the rows of one database table in
 * one of five modes, chosen by radio buttons: one row, several rows, a category group, a saved
 * filter, or everything. Mode changes and typing in the search box do not load anything directly;
 * they enable tmrLoad or tmrLoadData, and the Tick handlers switch pages and run the queries.
 * After each selection change EnableButton decides whether OK may be pressed. OK raises
 * ValueAccepted, and the caller then reads DisplayText, EditValue, the ID properties or GetFilter,
 * which turns the current choice into an SQL condition. Categories passed to AddCategory feed the
 * folder tree, the group tree and a shared context menu for switching between them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ElleTix.Sys;
using ElleTix.Db;
using DbMapping;
using ElleTix.Utils;

namespace ElleTix.MiscControl
{
    public partial class FilterLookup : Form
    {
        /// <summary>
        /// Table whose ID and NAME columns are listed; it is placed inside double quotes in every
        /// SQL statement built here and also prefixes the default column name in GetFilter.
        /// </summary>
        private string Table;

        public FilterLookup(string Table)
        {
            InitializeComponent();
            this.Table = Table;
            

            // Without this, binding a DataTable would add a column for ID as well as the NAME
            // column set up in the designer.
            grData.AutoGenerateColumns = false;
            grSelected.AutoGenerateColumns = false;
            // tvMain is the inner TreeView of each tree table; hooking its DoubleClick lets a
            // double-click in the group or filter tree accept the value at once.
            tvNhom.tvMain.DoubleClick += new EventHandler(tvMain_DoubleClick);
            tvFilter.tvMain.DoubleClick += new EventHandler(tvFilterTvMain_DoubleClick);
        }

        public FilterLookupMode Mode
        {
            // Checks One, Multi, Filter and Group in that order and falls back to All when none of
            // them is checked.
            get
            {
                if (rdOne.Checked)
                    return FilterLookupMode.One;
                else if (rdMulti.Checked)
                    return FilterLookupMode.Multi;
                else if (rdFilter.Checked)
                    return FilterLookupMode.Filter;
                else if (rdNhom.Checked)
                    return FilterLookupMode.Group;
                else
                    return FilterLookupMode.All;
            }
            // Checking rdOne, rdMulti, rdNhom or rdFilter runs rdOne_CheckedChanged, which only
            // starts tmrLoad, so the page switch happens on the next tick. The All case switches
            // the page itself. If the form is visible, checking rdTatCa also accepts at once
            // through rdTatCa_CheckedChanged.
            set
            {
                switch(value)
                {
                    case FilterLookupMode.One:
                        rdOne.Checked = true;
                        break;
                    case FilterLookupMode.Multi:
                        rdMulti.Checked = true;
                        break;
                    case FilterLookupMode.Group:
                        rdNhom.Checked = true;
                        break;
                    case FilterLookupMode.Filter:
                        rdFilter.Checked = true;
                        break;
                    case FilterLookupMode.All:
                        rdTatCa.Checked = true;
                        SetSelectedTab(pageOne);
                        splitContainer2.Panel2Collapsed = true;
                        break;
                }
            }
        }

        public List<string> MultiID
        {
            // Outside Multi mode this returns null. In Multi mode it returns the IDs of the rows
            // in grSelected, in display order, read from each bound DataRowView.
            get
            {
                if (rdMulti.Checked)
                {
                    List<string> lstKqua = new List<string>();

                    foreach (DataGridViewRow r in grSelected.Rows)
                        lstKqua.Add((r.DataBoundItem as System.Data.DataRowView)["ID"].ToString());

                    return lstKqua;
                }
                else
                    return null;
            }
            // In Multi mode a non-empty list is turned into a quoted, comma-separated list with
            // single quotes doubled. For example, {"a", "b'c"} becomes 'a','b''c'. The matching
            // rows are then queried without the STATUS condition used by LoadFilterData. In every
            // other case grSelected gets an empty copy of grData's schema, or stays as it is if
            // grData has no table yet.
            set
            {
                if (rdMulti.Checked && value != null && value.Count > 0)
                {
                    string ids = "";
                    foreach (string s in value)
                        ids += (ids.Length > 0 ? "," : "") + "'" + (s ?? "").Replace("'", "''") + "'";

                    grSelected.DataSource = Config.Db.GetTable("SELECT ID, NAME FROM \"" + Table + "\" WHERE ID IN ("+ids+")");
                }
                else
                {
                    System.Data.DataTable tbl = grData.DataSource as System.Data.DataTable;
                    if (tbl == null)
                        return;

                    tbl = tbl.Clone();
                    grSelected.DataSource = tbl;
                }
            }
        }

        public string OneID
        {
            get
            {
                // The ID comes from EditValue, that is, from the row currently selected in grData.
                if (rdOne.Checked)
                    return EditValue.ToString();
                else
                    return "";
            }
            // This only takes effect in One mode and after grData has been loaded, because it
            // scans the bound rows for one whose ID text matches. A match becomes the only
            // selected row and the current cell, which scrolls it into view. If nothing matches,
            // the selection is left alone. The value must not be null.
            set
            {
                if (rdOne.Checked && value.Length > 0)
                {
                    foreach (DataGridViewRow r in grData.Rows)
                    {
                        if ((r.DataBoundItem as System.Data.DataRowView)["ID"].ToString() == value)
                        {
                            grData.ClearSelection();
                            r.Selected = true;
                            grData.CurrentCell = r.Cells[0];

                            break;
                        }
                    }
                }
            }
        }

        public string GroupID
        {
            get
            {
                return rdNhom.Checked ? tvNhom.SelectedID : "";
            }
            // An empty value leaves the tree unchanged. Otherwise every root is searched
            // depth-first, and if no node matches the selection is cleared.
            set
            {
                if (value.Length == 0)
                    return;

                foreach (TreeNode r in tvNhom.tvMain.Nodes)
                {
                    if (SetGroupID(tvNhom, r, value))
                        return;
                }

                tvNhom.tvMain.SelectedNode = null;
            }
        }

        public string FilterID
        {
            get
            {
                return rdFilter.Checked ? tvFilter.SelectedID : "";
            }
            // Works the same way as the GroupID setter, but on the saved-filter tree.
            set
            {
                if (value.Length == 0)
                    return;

                foreach (TreeNode r in tvFilter.tvMain.Nodes)
                {
                    if (SetGroupID(tvFilter, r, value))
                        return;
                }

                tvFilter.tvMain.SelectedNode = null;
            }
        }

        /// <summary>
        /// Searches depth-first, checking the node before its children. It stops at the first node
        /// whose ID equals value and selects it, so with duplicate IDs the first one in tree order
        /// wins.
        /// </summary>
        private bool SetGroupID(No1TreeTable tv, TreeNode node, string value)
        {
            if (tv.GetID(node) == value)
            {
                tv.tvMain.SelectedNode = node;
                return true;
            }
            else
            {
                foreach (TreeNode r in node.Nodes)
                {
                    if (SetGroupID(tv, r, value))
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// DoubleClick carries no coordinates, so the node is found from the cursor position.
        /// Clicks on empty space, or on nodes that are not FieldValue nodes, are ignored. The node
        /// is selected before PerformClick, and PerformClick raises Click only while btnOK is
        /// enabled, so EnableButton still decides whether the filter is accepted.
        /// </summary>
        private void tvFilterTvMain_DoubleClick(object sender, EventArgs e)
        {
            TreeView tv = sender as TreeView;

            TreeNode node = tv.GetNodeAt(tv.PointToClient(Cursor.Position));
            if (node == null)
                return;

            if (tvFilter.GetNodeType(node) != TreeItemType.FieldValue)
                return;

            tvFilter.tvMain.SelectedNode = node;

            btnOK.PerformClick();
        }

        /// <summary>
        /// Only ChildCategory nodes are rejected here; any other node under the cursor is selected
        /// and offered to OK.
        /// </summary>
        private void tvMain_DoubleClick(object sender, EventArgs e)
        {
            TreeView tv = sender as TreeView;

            TreeNode node = tv.GetNodeAt(tv.PointToClient(Cursor.Position));
            if (node == null)
                return;

            if (tvNhom.GetNodeType(node) == TreeItemType.ChildCategory)
                return;

            tvNhom.tvMain.SelectedNode = node;

            btnOK.PerformClick();
        }

        /// <summary>
        /// Raised only by btnOK_Click. Subscribers read the chosen value from this form's
        /// properties.
        /// </summary>
        internal event EventHandler ValueAccepted;

        /// <summary>
        /// The group radio button is not covered here; AddCategory enables it, and rdTatCa is never
        /// disabled.
        /// </summary>
        public void SetMode(bool allowOne, bool allowMulti, bool allowFilter)
        {
            rdFilter.Enabled = allowFilter;
            rdOne.Enabled = allowOne;
            rdMulti.Enabled = allowMulti;
        }

        /// <summary>
        /// Categories in the order they were added. Null entries become separators in the context
        /// menu. The first entry is the default category for the group tree and for GetFilter.
        /// </summary>
        List<CategoryTable> lst;
        /// <summary>
        /// Only the first category added is loaded into the folder tree and becomes selCat; later
        /// ones only join the list. The menu is built once, so categories added after it has been
        /// shown do not appear in it.
        /// </summary>
        public void AddCategory(CategoryTable cat)
        {
            if (lst == null)
                lst = new List<CategoryTable>();

            lst.Add(cat);

            rdNhom.Enabled = true;
            splitContainer1.Panel1Collapsed = false;

            if (selCat == null)
            {
                tvFolder.Table = cat.Table;
                tvFolder.LoadData();
                selCat = cat;
            }
        }

        /// <summary>
        /// Shared by four radio buttons. CheckedChanged fires both for the button being unchecked
        /// and for the one being checked, and enabling an already running timer changes nothing, so
        /// one switch leads to a single tmrLoad tick.
        /// </summary>
        private void rdOne_CheckedChanged(object sender, EventArgs e)
        {
            tmrLoad.Enabled = true;
        }

        private void SetSelectedTab(KryptonPage page)
        {
            // Hides every page except the target, so tabMain shows only the tab for the current
            // mode.
            foreach (KryptonPage pg in tabMain.Pages)
                pg.Visible = page == pg;

            tabMain.SelectedPage = page;
        }

        /// <summary>
        /// OK is disabled when One mode has no selected row, Multi mode has an empty selected list,
        /// Group mode has no node or a ChildCategory node, or Filter mode has no node or a node
        /// that is not FieldValue. In All mode it is always enabled.
        /// </summary>
        private void EnableButton()
        {
            if ((rdOne.Checked && grData.SelectedRows.Count == 0) ||
                (rdMulti.Checked && grSelected.Rows.Count == 0) ||
                (rdNhom.Checked && (tvNhom.SelectedID == null || tvNhom.SelectedNodeType == TreeItemType.ChildCategory)) ||
                (rdFilter.Checked && (tvFilter.SelectedID == null || tvFilter.SelectedNodeType != TreeItemType.FieldValue)))
            {
                btnOK.Enabled = false;
            }
            else
                btnOK.Enabled = true;
        }

        public string DisplayText
        {
            get
            {
                // In One mode this assumes a row is selected. In Multi mode only the first five
                // names are joined with ", "; for example, seven chosen rows show names 1 to 5,
                // with no mark for the other two.
                if (rdTatCa.Checked)
                    return "Tất cả";

                if (rdOne.Checked)
                {
                    return grData.SelectedRows[0].Cells[0].Value.ToString();
                }
                else if (rdMulti.Checked)
                {
                    string str = "";

                    for (int i = 0; i < Math.Min(grSelected.Rows.Count, 5); i++)
                    {
                        if (str.Length > 0)
                            str += ", ";

                        str += grSelected.Rows[i].Cells[0].Value.ToString();
                    }

                    return str;
                }
                else if (rdNhom.Checked)
                {
                    return tvNhom.SelectedText;
                }
                else if (rdFilter.Checked)
                {
                    return tvFilter.SelectedText;
                }
                return "";
            }
        }

        /// <summary>
        /// The timer turns itself off first, so each trigger runs this once. grData is filled on
        /// the first tick only, and the group tree is loaded from lst[0] only while it has no
        /// table. The filter tree is loaded only while it has no nodes. The menu button on tabMain
        /// is shown only in Group mode, where it switches the category of the group tree.
        /// </summary>
        private void tmrLoad_Tick(object sender, EventArgs e)
        {
            tmrLoad.Enabled = false;

            if (grData.DataSource == null)
                LoadFilterData();

            if (rdOne.Checked || rdMulti.Checked)
            {
                SetSelectedTab(pageOne);

                if (rdMulti.Checked)
                {
                    grData.MultiSelect = true;
                    splitContainer2.Panel2Collapsed = false;
                }
                else
                {
                    grData.MultiSelect = false;
                    splitContainer2.Panel2Collapsed = true;
                }
            }
            else if (rdNhom.Checked)
            {
                SetSelectedTab(pageNhom);

                if (tvNhom.Table == null || tvNhom.Table.ToString() == "")
                {
                    tvNhom.Table = lst[0].Table;
                    tvNhom.LoadData();
                }
            }
            else 
            {
                if (rdFilter.Checked)
                {
                    SetSelectedTab(pageFilter);

                    if (tvFilter.tvMain.Nodes.Count == 0)
                        tvFilter.LoadData();
                }
            }

            if (rdNhom.Checked)
                tabMain.Button.ContextButtonDisplay = ButtonDisplay.ShowEnabled;
            else
                tabMain.Button.ContextButtonDisplay = ButtonDisplay.Hide;

            EnableButton();
        }

        /// <summary>
        /// Losing focus hides the form instead of closing it, so the same instance can be shown
        /// again with its selections intact.
        /// </summary>
        private void FilterLookup_Deactivate(object sender, EventArgs e)
        {
            this.Hide();
        }

        private string search;
        /// <summary>
        /// Text used to fill the search box when the form is activated. FilterLookup_Activated
        /// reads its Length, so it must be set to a non-null value before the form is shown.
        /// </summary>
        public string Search
        {
            get { return search; }
            set { search = value; }
        }

        /// <summary>
        /// This does not hide the form; closing it is left to whoever handles ValueAccepted.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ValueAccepted(this, e);
        }

        /// <summary>
        /// With no categories the folder pane is collapsed and its menu button hidden. With exactly
        /// one category the pane stays, but the button is hidden because there is nothing to switch
        /// to.
        /// </summary>
        private void FilterLookup_Load(object sender, EventArgs e)
        {
            if (lst == null)
            {
                splitContainer1.Panel1Collapsed = true;
                tabFolder.Button.ContextButtonDisplay = ButtonDisplay.Hide;
            }
            else if (lst.Count == 1)
            {
                tabFolder.Button.ContextButtonDisplay = ButtonDisplay.Hide;
            }
        }

        /// <summary>
        /// The designer also makes this the form's CancelButton, so pressing Escape ends here too.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// The query runs on the next tmrLoadData tick, not inside the key handler, so several
        /// quick keystrokes share one query.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            tmrLoadData.Enabled = true;
        }

        private void tmrLoadData_Tick(object sender, EventArgs e)
        {
            tmrLoadData.Enabled = false;

            LoadFilterData();
        }

        private void LoadFilterData()
        {
            // Lists only rows with STATUS = 30, sorted by name. For example, the text "O'Neil"
            // adds NAME LIKE '%O''Neil%'. Text made only of spaces adds no condition, but any
            // other text is used untrimmed. The folder selection is cleared because the grid no
            // longer shows one category.
            string txtSql = "SELECT ID, NAME FROM \"" + Table + "\" WHERE STATUS = 30";

            if (txtFilter.Text.Trim().Length > 0)
            {
                txtSql += " AND NAME LIKE '%" + txtFilter.Text.Replace("'", "''") + "%'";
            }

            txtSql += " ORDER BY NAME";

            grData.DataSource = Config.Db.GetTable(txtSql);
            tvFolder.tvMain.SelectedNode = null;
        }

        /// <summary>
        /// allNode is the extra top node of the folder tree. selCat is the category shown in the
        /// folder tree. nhomCat is the category chosen for the group tree; while it is null,
        /// GetFilter uses lst[0].
        /// </summary>
        TreeNode allNode = null;
        CategoryTable selCat = null;
        CategoryTable nhomCat = null;

        /// <summary>
        /// Runs the query again for the focused folder node. The allNode lists every row with
        /// STATUS = 30; any other node adds selCat's field = ID. The search box text is not used
        /// here.
        /// </summary>
        private void tvFolder_OnFocusedNodeChanged(TreeNode node, System.Data.DataRow r, string ID, TreeItemType type)
        {
            string txtSql = "SELECT ID, NAME FROM \"" + Table + "\" WHERE STATUS = 30";

            if (node != allNode)
            {
                //Neu co node duoc chon thi phai loc fiter ACATEGORY = "value"
                txtSql += " AND " + selCat.Field.ToString()  + " = '" + ID.ToString().Replace("'", "''") + "'";
            }

            txtSql += " ORDER BY NAME";

            grData.DataSource = Config.Db.GetTable(txtSql);
        }

        /// <summary>
        /// Inserting the node at index 0 puts it first. Its reference is kept so
        /// tvFolder_OnFocusedNodeChanged can recognise it.
        /// </summary>
        private void tvFolder_OnCustomNode()
        {
            allNode = new TreeNode("Tất cả", Config.AllImageIndex, Config.AllImageIndex);
            tvFolder.tvMain.Nodes.Insert(0, allNode);
        }

        /// <summary>
        /// The menu opens at a fixed point 25 pixels left of the navigator's right edge and 20
        /// pixels down, converted to screen coordinates, near its header button rather than at the
        /// mouse.
        /// </summary>
        private void tabFolder_ContextAction(object sender, ContextActionEventArgs e)
        {
            CreateMenuCategory();

            Point pCursor = Cursor.Position;

            pCursor = tabFolder.PointToScreen(new Point(tabFolder.Width - 25, 20));

            mnuCategories.Show(pCursor);
        }

        /// <summary>
        /// Builds the menu only on the first call, and only once categories exist. Each item
        /// carries its CategoryTable in Tag for itmCategories_Click.
        /// </summary>
        private void CreateMenuCategory()
        {
            if (mnuCategories.Items.Count > 0)
                return;

            if (lst == null)
                return;

            foreach (CategoryTable r in lst)
            {
                if (r == null)
                {
                    ToolStripSeparator newSeperator = new ToolStripSeparator();
                    mnuCategories.Items.Add(newSeperator);
                }
                else
                {
                    ToolStripMenuItem itmCategory = new ToolStripMenuItem(r.TableDescription);
                    itmCategory.Tag = r;
                    itmCategory.Image = r.Image;

                    mnuCategories.Items.Add(itmCategory);

                    itmCategory.Click += new EventHandler(itmCategories_Click);
                }
            }
        }

        /// <summary>
        /// Both navigators share one menu, so the target is chosen by the page showing in tabMain.
        /// On pageOne the folder tree and selCat change; otherwise the group tree and nhomCat
        /// change, and GetFilter then uses nhomCat's field.
        /// </summary>
        void itmCategories_Click(object sender, EventArgs e)
        {
            CategoryTable tbl = (sender as ToolStripMenuItem).Tag as CategoryTable;

            if (tabMain.SelectedPage == pageOne)
            {
                selCat = tbl;

                tvFolder.Table = selCat.Table;
                tvFolder.LoadData();
            }
            else
            {
                nhomCat = tbl;
                tvNhom.Table = tbl.Table;
                tvNhom.LoadData();
            }
        }

        private void tabMain_ContextAction(object sender, ContextActionEventArgs e)
        {
            CreateMenuCategory();

            Point pCursor = Cursor.Position;

            pCursor = tabMain.PointToScreen(new Point(tabMain.Width - 25, 20));

            mnuCategories.Show(pCursor);
        }

        private void tvFilter_CustomLoadData(object sender, CustomLoadDataArgs e)
        {
            // Adds to the existing Where: only filters created by the current user, or shared
            // ones, and only those for this table. A null user ID is treated as an empty string.
            e.Where = e.Where + " AND (USERCREATEDID = '" + (DbConfig.UserID ?? "").Replace("'", "''") + "' OR ISSHARED = 1) AND (TABLENAME = '" + Table + "')";
        }

        public object EditValue
        {
            // Returns the raw ID object of the selected grid row. In One mode any failure to read
            // it, such as having no selected row, gives null, and every other mode also gives
            // null.
            get
            {
                if (rdOne.Checked)
                {
                    try
                    {
                        return (grData.SelectedRows[0].DataBoundItem as System.Data.DataRowView)["ID"];
                    }
                    catch
                    {
                        return null;
                    }
                }
                else
                    return null;
            }
        }

        private void FilterLookup_Activated(object sender, EventArgs e)
        {
            // With no preset search, the existing text is selected so typing replaces it.
            // Otherwise the box is filled with Search; that fires TextChanged and so runs the
            // query again, and the caret is placed at the end.
            if (Search.Length == 0)
            {
                txtFilter.Select();
                txtFilter.SelectAll();
            }
            else
            {
                txtFilter.Text = Search;
                txtFilter.SelectionStart = txtFilter.Text.Length;
                txtFilter.Select();
            }
        }

        /// <summary>
        /// In One mode a double-click accepts at once. In other modes the selected rows are copied
        /// into grSelected, which starts as an empty clone of grData's table. A row whose ID is
        /// already present, found through DataTable.Select with quotes doubled, is skipped.
        /// ImportRow copies the values, so reloading grData later does not affect the chosen rows.
        /// </summary>
        private void grData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (rdOne.Checked)
            {
                btnOK.PerformClick();
            }
            else
            {
                if (grSelected.DataSource == null)
                {
                    grSelected.DataSource = (grData.DataSource as System.Data.DataTable).Clone();
                }

                System.Data.DataTable source = grSelected.DataSource as System.Data.DataTable;

                foreach (DataGridViewRow r in grData.SelectedRows)
                {
                    System.Data.DataRow dr = (r.DataBoundItem as System.Data.DataRowView).Row;
                    string id = dr["ID"].ToString();

                    if (source.Select("ID='" + id.Replace("'", "''") + "'").Length == 0)
                    {
                        source.ImportRow(dr);
                    }
                }

                EnableButton();
            }
        }

        private void grSelected_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex below zero means the header was clicked, so there is no row to remove.
            if (e.RowIndex < 0)
                return;

            grSelected.Rows.RemoveAt(e.RowIndex);
            EnableButton();
        }

        /// <summary>
        /// Choosing All while the form is visible accepts at once. While the form is hidden, for
        /// example when Mode is set before it is shown, only the check state changes.
        /// </summary>
        private void rdTatCa_CheckedChanged(object sender, EventArgs e)
        {
            if (rdTatCa.Checked)
            {
                if (!Visible)
                    return;

                EnableButton();
                btnOK.PerformClick();
            }
        }

        /// <summary>
        /// Up and Down move the grid selection one row while focus stays in the search box,
        /// stopping at the first and last rows. Setting Handled keeps the key from moving the
        /// caret. Nothing happens if no row is selected.
        /// </summary>
        private void txtFilter_KeyDown(object sender, KeyEventArgs e)
        {
            int index;
            if (e.KeyCode == Keys.Down)
            {
                if (grData.SelectedRows.Count > 0)
                    if (grData.SelectedRows[0].Index < grData.Rows.Count - 1)
                    {
                        index = grData.SelectedRows[0].Index + 1;

                        grData.ClearSelection();
                        grData.Rows[index].Selected = true;
                        grData.CurrentCell = grData.Rows[index].Cells[0];
                        e.Handled = true;
                    }
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (grData.SelectedRows.Count > 0)
                    if (grData.SelectedRows[0].Index > 0)
                    {
                        index = grData.SelectedRows[0].Index - 1;

                        grData.ClearSelection();
                        grData.Rows[index].Selected = true;
                        grData.CurrentCell = grData.Rows[index].Cells[0];
                        e.Handled = true;
                    }
            }
        }

        private void grData_SelectionChanged(object sender, EventArgs e)
        {
            // Picking a row while All is checked switches to One mode. Through
            // rdOne_CheckedChanged this also starts tmrLoad.
            if (rdTatCa.Checked)
            {
                rdOne.Checked = true;
            }

            EnableButton();
        }

        private void grSelected_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            EnableButton();
        }

        private void tvNhom_OnFocusedNodeChanged(TreeNode node, System.Data.DataRow r, string ID, TreeItemType type)
        {
            EnableButton();
        }

        private void tvFilter_OnFocusedNodeChanged(TreeNode node, System.Data.DataRow r, string ID, TreeItemType type)
        {
            EnableButton();
        }

        public string GetFilter(string field)
        {
            // An empty field falls back to the table name plus "ID"; for table ITEM in One mode
            // with ID 5 the result is ITEMID='5'. In All mode the result is 1=1, so the condition
            // can always be ANDed into a query.
            string colName = field == "" ? Table + "ID" : field;

            if (rdOne.Checked)
                return colName + "='" + EditValue.ToString().Replace("'", "''") + "'";
            else if (rdMulti.Checked)
            {
                string strWhere = "";

                foreach (DataGridViewRow r in grSelected.Rows)
                {
                    if (strWhere.Length > 0)
                        strWhere += ",";

                    strWhere += "'" + (r.DataBoundItem as System.Data.DataRowView)["ID"].ToString().Replace("'", "''") + "'";
                }

                return colName + " IN (" + strWhere + ")";
            }
            else if (rdFilter.Checked)
            {
                // Loads the saved filter row by its selected ID and turns its SQL into a subquery
                // of IDs.
                DbMapping.SFILTERRow filter = new DbMapping.SFILTERRow(tvFilter.SelectedID);
                String sql = ConvertTo.StringEx(filter.SQL);

                // Replaces the first nine characters with "SELECT ID ", which assumes the saved
                // SQL starts with "SELECT * ". For example, SELECT * FROM "ITEM" WHERE X=1 becomes
                // (SELECT ID FROM "ITEM" WHERE X=1).
                string subSql = "(SELECT ID " + sql.Substring("SELECT * ".Length) + ")";

                return colName + " IN " + subSql;
            }
            else if (rdNhom.Checked)
            {
                // This local list hides the field of the same name, which is why the return line
                // uses this.lst.
                List<string> lst = new List<string>();

                GetCategories(tvNhom.tvMain.SelectedNode, lst);

                string strWhere = "";
                foreach (string c in lst)
                    strWhere += (strWhere.Length > 0 ? "," : "") + c;

                // Example: leaf IDs 3 and 7 give "colName IN (SELECT ID FROM "T" WHERE F IN
                // ('3','7'))", where F is the field of the category shown in the group tree.
                return colName + " IN (SELECT ID FROM \"" + Table + "\" WHERE " + (nhomCat ?? this.lst[0]).Field.ToString() + " IN (" + strWhere + "))";
            }

            // Reached only in All mode; the condition matches every row.
            return "1=1";
        }

        /// <summary>
        /// A FieldValue node adds its own quoted ID and its children are not visited; any other
        /// node passes the call on to each child. Selecting one FieldValue node directly therefore
        /// gives a single ID.
        /// </summary>
        private void GetCategories(TreeNode treeNode, List<string> lst)
        {
            if (tvNhom.GetNodeType(treeNode) == TreeItemType.FieldValue)
                lst.Add("'"+tvNhom.GetID(treeNode)+"'");
            else
            {
                foreach(TreeNode node in treeNode.Nodes)
                    GetCategories(node, lst);
            }
        }
    }
}
