using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys
{
    /// <summary>
    /// The main body of No1TreeTable, whose declarations were missing: the rows of a tree table
    /// (ID, NAME, PARENTID, PARENTDIR, SORTORDER, ITEMTYPE, AUTOID, SIMAGEID) as a tree, live rows
    /// (STATUS 30) or, in RecycleMode, the recycle bin (STATUS -30). Items, folders and separators
    /// are added (the table's registered form, TreeItemAddEditForm, or a list of names for the quick
    /// add), renamed in place, moved by dragging, deleted to the recycle bin or for good, and
    /// restored, subject to the user's rights on the table's function.
    /// </summary>
    public partial class No1TreeTable
    {
        /// <summary>
        /// Any object; its ToString is the table name.
        /// </summary>
        private object currentKey;
        private bool autoLoad = true;
        private bool readOnly;
        private bool initializing;
        private bool recycleMode;
        /// <summary>
        /// Taken from the table's SORTBY (0: by name) on each load until the user picks an order.
        /// After that, sortChosen keeps the pick.
        /// </summary>
        private bool sortByName = true;
        private bool sortChosen;
        private bool showAllNode;
        private bool imageColumn;
        /// <summary>
        /// readOnly or recycleMode. It also blocks renaming with F2 and the Rename item.
        /// </summary>
        private bool dragDisabled;
        private bool TgOTstipts;
        /// <summary>
        /// Set while LoadData rebuilds the nodes, so AfterSelect raises no focus change then.
        /// </summary>
        private bool isDragging;
        private Point mouseDownLocation;
        /// <summary>
        /// The node MoveNode moves.
        /// </summary>
        private TreeNode mouseDownNode;
        /// <summary>
        /// The node MoveNode places the moved node into or beside.
        /// </summary>
        private TreeNode dropTargetNode;
        // The box a node's name is typed into when one is open; names are edited in place by the
        // tree itself here, so none is.
        private Control nameEditor = null;
        private TreeNode allNode;
        private string searchText = "";
        private string typedText = "";
        /// <summary>
        /// Tick count of the last key typed for the type-ahead.
        /// </summary>
        private int typedTick;
        /// <summary>
        /// ID to node, rebuilt by each load. The owner's own nodes are never in it.
        /// </summary>
        private readonly Hashtable nodeMap = new Hashtable();
        private OnContextMenuShowingHandler contextMenuHandler;
        private OnFocusedNodeChangedHandler focusedNodeChanged;
        private OnCustomNodeHandler customNode;
        private EventHandler afterLoadData;

        public No1TreeTable()
        {
            InitializeComponent();
            // Nodes' ImageIndex values refer to the shared Config.ImgList.
            tvMain.ImageList = Config.ImgList;
        }

        #region Events
        /// <summary>
        /// Each pair of events shares one delegate. A handler added through either name is raised
        /// once and can be removed through either.
        /// </summary>
        public event OnFocusedNodeChangedHandler OnFocusedNodeChanged { add { focusedNodeChanged += value; } remove { focusedNodeChanged -= value; } }
        public event OnFocusedNodeChangedHandler FocusedNodeChanged { add { focusedNodeChanged += value; } remove { focusedNodeChanged -= value; } }
        public event OnContextMenuShowingHandler OnContextMenuShowing { add { contextMenuHandler += value; } remove { contextMenuHandler -= value; } }
        /// <summary>Raised after each load, so the owner can add its own nodes (Tag: a TreeCustomNodePosition).</summary>
        public event OnCustomNodeHandler OnCustomNode { add { customNode += value; } remove { customNode -= value; } }
        public event OnCustomNodeHandler CustomNodeCellDisplayText { add { customNode += value; } remove { customNode -= value; } }
        public event EventHandler OnAfterLoadData { add { afterLoadData += value; } remove { afterLoadData -= value; } }
        public event EventHandler DataLoaded { add { afterLoadData += value; } remove { afterLoadData -= value; } }
        /// <summary>Raised when rows of the table were added, changed, moved, deleted or restored here.</summary>
        public event EventHandler OnDataChanged;
        public event OnDeletingHandler OnDeleting;
        public event OnDeletedHandler OnDeleted;
        public event OnEditFormCreatedHandler AfterCreateEditForm;
        public event CustomLoadDataHandler CustomLoadData;
        /// <summary>Lets the owner change the columns and values of a folder or separator being inserted.</summary>
        public event CustomInsertDataHandler CustomInsertData;
        public event CustomAeFormHandler CustomAeForm;
        #endregion

        #region Properties
        /// <summary>The tree table shown (a DbMapping.Tables value or its name).</summary>
        public object Table { get { return currentKey; } set { currentKey = value; } }
        /// <summary>
        /// "" without a table; LoadData then does nothing.
        /// </summary>
        public string TableName { get { return currentKey == null ? "" : currentKey.ToString(); } }
        public bool AutoLoad { get { return autoLoad; } set { autoLoad = value; } }
        /// <summary>No adding, editing, moving or deleting by the user: the menu offers only sorting and refreshing (the owner's code may still add and delete).</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            // ApplyMode recomputes in-place renaming and the context menu.
            set { readOnly = value; ApplyMode(); }
        }
        /// <summary>The recycle bin of the table (STATUS -30) instead of its live rows.</summary>
        public bool RecycleMode
        {
            get { return recycleMode; }
            set { recycleMode = value; ApplyMode(); }
        }
        /// <summary>A double click on an item opens its edit form.</summary>
        public bool DoubleRaiseEditEvent { get; set; }
        /// <summary>A "Tất cả" node heads the tree.</summary>
        public bool ShowAllNode { get { return showAllNode; } set { showAllNode = value; } }
        public string RootText { get; set; } = "";
        /// <summary>Items show the picture of their SIMAGEID.</summary>
        public bool ImageColumn { get { return imageColumn; } set { imageColumn = value; } }
        public bool UseImageList { get { return tvMain.ImageList != null; } }
        /// <summary>Items (not only folders) may hold other items.</summary>
        public bool MultiDataLevel { get { return TgOTstipts; } set { TgOTstipts = value; } }
        public bool AutoExpand { get; set; }
        /// <summary>Only rows whose name contains this text (empty: all).</summary>
        public string SearchText
        {
            get { return searchText; }
            set { searchText = value ?? ""; }
        }
        internal ContextMenuStrip mnuMain { get { return mnuPopup; } }
        public TreeView TreeView { get { return tvMain; } }
        public string SelectedID
        {
            get { return GetID(tvMain.SelectedNode) ?? ""; }
            // A null or unknown ID leaves the selection as it is. A caller must check GetID
            // afterwards if that matters.
            set { TreeNode n = value == null ? null : nodeMap[value] as TreeNode; if (n != null) tvMain.SelectedNode = n; }
        }
        public string SelectedText { get { return tvMain.SelectedNode == null ? "" : tvMain.SelectedNode.Text; } }
        public TreeItemType SelectedNodeType { get { return GetNodeType(tvMain.SelectedNode); } }
        public DataRow SelectedRow { get { return GetDataRow(tvMain.SelectedNode); } }
        private STABLEDESCRow Desc { get { return Config.GetTableDesc(TableName); } }
        /// <summary>
        /// Without a table registration, FunctionId is "" and Description is the table name.
        /// </summary>
        private string FunctionId { get { STABLEDESCRow d = Desc; return d == null ? "" : d.SFUNCTIONID; } }
        private string Description { get { STABLEDESCRow d = Desc; return d == null ? TableName : d.DESCRIPTION; } }
        #endregion

        #region ISupportInitialize
        public void BeginInit() { initializing = true; }

        public void EndInit()
        {
            initializing = false;
            ApplyMode();
            // Loads only with AutoLoad, and never in the designer.
            if (autoLoad && !DesignMode && !UiUtils.IsControlDesignerHosted(this)) LoadData();
        }

        private void ApplyMode()
        {
            dragDisabled = readOnly || recycleMode;
            tvMain.LabelEdit = !dragDisabled;
            // The recycle bin wins over ReadOnly when both are set.
            tvMain.ContextMenuStrip = recycleMode ? nodeMenu : readOnly ? mnuReadOnly : mnuPopup;
        }
        #endregion

        #region Nodes
        public DataRow GetDataRow(TreeNode node)
        {
            // The owner's own nodes (Tất cả and others) carry no DataRow Tag.
            return node == null ? null : node.Tag as DataRow;
        }

        /// <summary>The ID of a node's row; null for no node or a node of the owner's own.</summary>
        public string GetID(TreeNode node)
        {
            DataRow r = GetDataRow(node);
            return r == null ? null : ConvertTo.String(r["ID"]);
        }

        /// <summary>The kind of a node: its row's ITEMTYPE, Custom for the owner's own nodes, Root for none.</summary>
        public TreeItemType GetNodeType(TreeNode node)
        {
            if (node == null) return TreeItemType.Root;
            DataRow r = GetDataRow(node);
            if (r == null) return TreeItemType.Custom;
            // ITEMTYPE is cast without a range check. Rows of a table without that column are
            // Data.
            return r.Table.Columns.Contains("ITEMTYPE") ? (TreeItemType)ConvertTo.Int(r["ITEMTYPE"]) : TreeItemType.Data;
        }

        public TreeNode GetNode(string id) { return id == null ? null : nodeMap[id] as TreeNode; }
        public TreeItemType NodeType(TreeNode node) { return GetNodeType(node); }
        public object SelectedValueOfNode(TreeNode node) { return GetID(node); }

        /// <summary>Expands every node, or (all false) the selected node and those under it.</summary>
        public void ExpandAll(bool all)
        {
            // With no selected node, the whole tree expands even when all is false.
            if (all || tvMain.SelectedNode == null) tvMain.ExpandAll(); else tvMain.SelectedNode.ExpandAll();
        }
        public void CollapseAll(bool all)
        {
            // Collapse(false) closes only that node; the nodes under it keep their state.
            if (all || tvMain.SelectedNode == null) tvMain.CollapseAll(); else tvMain.SelectedNode.Collapse(false);
        }

        /// <summary>Whether a node can hold other rows: folders, and items when MultiDataLevel.</summary>
        private bool CanHoldChildren(TreeNode node)
        {
            TreeItemType t = GetNodeType(node);
            // Separators, the owner's nodes and no node never hold children.
            return t == TreeItemType.Folder || (t == TreeItemType.Data && TgOTstipts && node != null);
        }
        #endregion

        #region Loading
        /// <summary>Loads the rows of Table into the tree, keeping the selected row selected.</summary>
        public void LoadData()
        {
            // Skipped while initializing, without a table or without a database. The tree then
            // stays as it was.
            if (initializing || TableName.Length == 0 || Config.Db == null) return;
            STABLEDESCRow desc = Desc;
            if (desc != null && !DbUtils.CanView(desc.SFUNCTIONID))
            {
                // Without the view right the tree is emptied, and no focus or load event is
                // raised.
                tvMain.Nodes.Clear();
                return;
            }
            if (!sortChosen && desc != null) sortByName = desc.SORTBY == 0;
            // The selection is remembered by ID, because the nodes are rebuilt.
            string selected = GetID(tvMain.SelectedNode);
            nodeMap.Clear();
            // The try/finally lets the focus change come back even when the load fails.
            isDragging = true;
            try
            {
                // The search is case-insensitive and matches text anywhere in the name, with
                // quotes doubled. For example, o'k gives UPPER(NAME) LIKE '%O''K%'.
                UiUtils.LoadToTreeView(tvMain, TableName, false, sortByName, nodeMap,
                    searchText.Length > 0 ? "UPPER(NAME) LIKE '%" + searchText.ToUpper().Replace("'", "''") + "%'" : null, OnLoadTree, imageColumn);
                // Only row nodes get a picture by kind; the owner's nodes keep theirs.
                foreach (TreeNode n in nodeMap.Values) SetImage(n);
                if (showAllNode)
                {
                    // Inserted after the rows, so it is always first and never in nodeMap.
                    allNode = tvMain.Nodes.Insert(0, RootText.Length > 0 ? RootText : "Tất cả");
                    allNode.ImageIndex = allNode.SelectedImageIndex = Config.AllImageIndex;
                    allNode.Tag = TreeCustomNodePosition.Top;
                }
                // Raised while focus events are still blocked, so the owner's nodes can be added
                // without side effects.
                if (customNode != null) customNode();
                if (AutoExpand) tvMain.ExpandAll();
            }
            finally { isDragging = false; }
            TreeNode sel = selected == null ? null : nodeMap[selected] as TreeNode;
            // A row that is gone, or had no selection, gives the first node (maybe Tất cả). An
            // empty tree gives null.
            if (sel == null && tvMain.Nodes.Count > 0) sel = tvMain.Nodes[0];
            tvMain.SelectedNode = sel;
            // Raised once per load, even when the same row stays selected.
            RaiseFocusedNodeChanged(sel);
            if (afterLoadData != null) afterLoadData(this, EventArgs.Empty);
        }

        /// <summary>The recycle bin loads the deleted rows; the owner may change the query.</summary>
        private void OnLoadTree(object sender, CustomLoadDataArgs e)
        {
            // Only the text "STATUS = 30" is replaced, before the owner's handler runs, so the
            // handler sees the -30 form.
            if (recycleMode) e.Where = e.Where.Replace("STATUS = 30", "STATUS = -30");
            if (CustomLoadData != null) CustomLoadData(this, e);
        }

        private void SetImage(TreeNode n)
        {
            // A row's own picture is kept only when ImageColumn is on; otherwise its kind decides.
            if (n.ImageIndex >= 0 && imageColumn) return;
            TreeItemType t = GetNodeType(n);
            int i = t == TreeItemType.Folder ? Config.GetConfigIndex() : t == TreeItemType.Separator ? Config.GetConfiguredImageIndex() : Config.GetDefaultIndex();
            n.ImageIndex = n.SelectedImageIndex = i;
        }

        public void DoRefresh() { LoadData(); }
        public void RefreshData() { LoadData(); }

        private void RaiseFocusedNodeChanged(TreeNode node)
        {
            if (focusedNodeChanged != null) focusedNodeChanged(node, GetDataRow(node), GetID(node), GetNodeType(node));
        }

        private void RaiseDataChanged()
        {
            // The table is marked changed first, so screens polling NeedRefresh see it.
            Config.SetLastUpdate(TableName);
            if (OnDataChanged != null) OnDataChanged(this, EventArgs.Empty);
        }
        #endregion

        #region Sort orders and folders
        /// <summary>The SORTORDER of a new last row under parentId (empty: the top) of table.</summary>
        public static string GetSortOrder(string parentId, string table)
        {
            return GetSortOrder(parentId, table, "PARENTID", "SORTORDER");
        }

        /// <summary>
        /// The next sort order among the live rows of table whose parentColumn is parentId: one
        /// more than the largest, as four digits.
        /// </summary>
        public static string GetSortOrder(string parentId, string table, string parentColumn, string sortColumn)
        {
            // The table name's quotes are doubled; the column names are taken as they are. Only
            // live rows count.
            FbCommand cmd = Config.Db.GetCommand("SELECT \"" + sortColumn + "\" FROM \"" + table.Replace("\"", "\"\"") + "\" WHERE STATUS = 30 AND "
                + (string.IsNullOrEmpty(parentId) ? "(\"" + parentColumn + "\" IS NULL OR \"" + parentColumn + "\" = '')" : "\"" + parentColumn + "\" = @PARENTID"));
            if (!string.IsNullOrEmpty(parentId)) cmd.Parameters.Add("@PARENTID", FbDbType.VarChar).Value = parentId;
            int max = 0;
            foreach (DataRow r in Config.Db.GetTable(cmd).Rows)
            {
                int v;
                // Values that are not whole numbers are skipped.
                if (int.TryParse(ConvertTo.String(r[0]), out v) && v > max) max = v;
            }
            // For example, 0001, 0003 and x give 0004. No rows give 0001.
            return SortKey(max + 1);
        }

        /// <summary>
        /// The format pads to four digits; from 10000 on, all digits are kept, so 12345 stays
        /// 12345.
        /// </summary>
        private static string SortKey(int position) { return position.ToString("0000"); }

        /// <summary>The PARENTDIR of a row under parent: the parent's PARENTDIR and AUTOID and ":".</summary>
        private string ChildDir(TreeNode parent)
        {
            DataRow r = GetDataRow(parent);
            if (r == null || !r.Table.Columns.Contains("PARENTDIR")) return "";
            // For example, a parent with PARENTDIR 3:7: and AUTOID 12 gives 3:7:12:. With no
            // parent row it gives "".
            return ConvertTo.String(r["PARENTDIR"]) + ConvertTo.String(r["AUTOID"]) + ":";
        }

        /// <summary>The node new rows go under for an add at the level of node.</summary>
        private TreeNode Container(TreeNode node, bool child)
        {
            if (child) return node;
            // An expanded folder takes the new row inside. A collapsed folder or an item gets a
            // sibling, and no node means the top level.
            if (node != null && CanHoldChildren(node) && GetNodeType(node) == TreeItemType.Folder && node.IsExpanded) return node;
            return node == null ? null : node.Parent;
        }
        #endregion

        #region Add and edit
        /// <summary>Adds an item at the level of the selected node (the quick add takes a list of names); true when one was added.</summary>
        public bool DoAddItem(bool quickAdd)
        {
            return AddItem(Container(tvMain.SelectedNode, false), quickAdd);
        }

        public bool DoAdd(bool quickAdd) { return DoAddItem(quickAdd); }

        private bool CheckAdd()
        {
            // Refused silently in the recycle bin.
            if (recycleMode) return false;
            if (!DbUtils.CanAdd(FunctionId)) { UiUtils.ShowNoRightsToAccess(); return false; }
            return true;
        }

        private bool AddItem(TreeNode parent, bool quickAdd)
        {
            if (!CheckAdd()) return false;
            // The top level gives "".
            string parentId = GetID(parent) ?? "";
            if (quickAdd) return QuickAdd(parent);
            object form = CreateEditForm("");
            if (form == null) return false;
            // A quick-add form gets the parent, the folder path and the next sort order. A plain
            // add/edit form gets only PARENTID.
            if (form is ITreeQuickAdd) ((ITreeQuickAdd)form).SetData(parentId, ChildDir(parent), GetSortOrder(parentId, TableName));
            else if (form is IAddEditForm) ((IAddEditForm)form).SetValue("PARENTID", parentId);
            return ShowEditForm(form);
        }

        /// <summary>
        /// The form of a row: the table's registered form, or the tree item form (name, note,
        /// picture) for a table without one.
        /// </summary>
        private object CreateEditForm(string id)
        {
            object form;
            if (Config.GetTableConfig(TableName) != null || CustomAeForm != null) form = Config.CreateAeForm(TableName, CustomAeForm, id);
            else
            {
                TreeItemEditor.TreeItemAddEditForm f = new TreeItemEditor.TreeItemAddEditForm();
                f.Table = TableName;
                f.SetCaption(Description);
                f.ReLoad(id);
                form = f;
            }
            if (form == null) return null;
            // a registered form loads only a given ID (Config.CreateAeForm); the dynamic ones and the tree item form load themselves
            if (id.Length == 0 && form is IAddEditForm && !(form is DynamicAeForm || form is Ts.DynamicAeFormTs || form is TreeItemEditor.TreeItemAddEditForm)) ((IAddEditForm)form).ReLoad("");
            if (form is IManagementSupport) ((IManagementSupport)form).SetManagement(this);
            if (AfterCreateEditForm != null) AfterCreateEditForm(form, id);
            return form;
        }

        private bool ShowEditForm(object form)
        {
            Form f = form as Form;
            if (f == null) return false;
            // Only OK counts as saved.
            bool ok = f.ShowDialog(FindForm()) == DialogResult.OK;
            if (ok)
            {
                // The ID is read before the reload and selected after it. A null ID leaves the
                // selection as it is.
                string id = form is IAddEditForm ? ((IAddEditForm)form).GetID() : null;
                RaiseDataChanged();
                LoadData();
                SelectedID = id;
            }
            return ok;
        }

        /// <summary>Adds the names typed in the quick add form as items under parent.</summary>
        private bool QuickAdd(TreeNode parent)
        {
            using (DataImport.ItemQuickAddForm f = new DataImport.ItemQuickAddForm(TableName, Description))
            {
                // Each name becomes its own row. Each insert reads the sort order again, so the
                // rows follow each other, for example 0004, 0005.
                if (f.ShowDialog(FindForm()) != DialogResult.OK) return false;
                string last = null;
                foreach (string name in f.GetItemNames())
                    last = InsertRow(parent, TreeItemType.Data, name, f.SImageId);
                // With no names, nothing is raised or reloaded.
                if (last == null) return false;
                RaiseDataChanged();
                LoadData();
                SelectedID = last;
                return true;
            }
        }

        /// <summary>Inserts a row of the given kind under parent; returns its ID.</summary>
        private string InsertRow(TreeNode parent, TreeItemType type, string name, object imageId)
        {
            string id = Guid.NewGuid().ToString();
            string parentId = GetID(parent) ?? "";
            // A CustomInsertData handler that changes Columns must keep Values in the same order.
            // The parameters are added by name either way.
            CustomInsertDataArgs e = new CustomInsertDataArgs(TableName,
                "ID, AUTOID, NAME, ITEMTYPE, SORTORDER, SIMAGEID, PARENTID, PARENTDIR, STATUS, TIMECREATED, USERCREATEDID",
                "@ID, @AUTOID, @NAME, @ITEMTYPE, @SORTORDER, @SIMAGEID, @PARENTID, @PARENTDIR, 30, CURRENT_TIMESTAMP, @USERID");
            if (CustomInsertData != null) CustomInsertData(e);
            FbCommand cmd = Config.Db.GetCommand("INSERT INTO \"" + e.Table + "\" (" + e.Columns + ") VALUES (" + e.Values + ")");
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = id;
            cmd.Parameters.Add("@AUTOID", FbDbType.BigInt).Value = DbUtils.GetMaxAutoID(TableName);
            cmd.Parameters.Add("@NAME", FbDbType.VarChar).Value = name;
            cmd.Parameters.Add("@ITEMTYPE", FbDbType.Integer).Value = (int)type;
            cmd.Parameters.Add("@SORTORDER", FbDbType.VarChar).Value = GetSortOrder(parentId, TableName);
            // A null or empty picture ID is stored as NULL.
            cmd.Parameters.Add("@SIMAGEID", FbDbType.VarChar).Value = imageId == null || ConvertTo.String(imageId).Length == 0 ? (object)DBNull.Value : ConvertTo.String(imageId);
            // A top-level row gets "" rather than NULL.
            cmd.Parameters.Add("@PARENTID", FbDbType.VarChar).Value = parentId;
            cmd.Parameters.Add("@PARENTDIR", FbDbType.VarChar).Value = ChildDir(parent);
            cmd.Parameters.Add("@USERID", FbDbType.VarChar).Value = DbConfig.UserID;
            Config.Db.ExecSql(cmd);
            // Raised before the tree reloads.
            MiraRix.RaiseOnRecordSaved(id, true, Desc, -1, null);
            return id;
        }

        /// <summary>Adds a folder ("Thư mục mới") under parent and opens its name for editing.</summary>
        public bool DoAddFolder(TreeNode parent)
        {
            return AddNamedRow(parent, TreeItemType.Folder, "Thư mục mới");
        }

        private bool AddNamedRow(TreeNode parent, TreeItemType type, string name)
        {
            if (!CheckAdd()) return false;
            string id = InsertRow(parent, type, name, null);
            RaiseDataChanged();
            LoadData();
            SelectedID = id;
            TreeNode n = GetNode(id);
            // A search text that the new name doesn't match leaves no node, so nothing opens for
            // naming.
            if (n != null && type == TreeItemType.Folder)
            {
                // Turned on so BeginEdit opens the name box. It stays on until the next ApplyMode.
                tvMain.LabelEdit = true;
                n.BeginEdit();
            }
            return true;
        }

        /// <summary>Opens the selected row's form; true when it was saved.</summary>
        public bool DoEdit()
        {
            TreeNode node = tvMain.SelectedNode;
            string id = GetID(node);
            // The owner's nodes and no node do nothing.
            if (string.IsNullOrEmpty(id)) return false;
            // Folders and separators have no form; they are renamed in place. False, because
            // nothing is saved yet.
            if (GetNodeType(node) == TreeItemType.Folder || GetNodeType(node) == TreeItemType.Separator)
            {
                if (readOnly || recycleMode) return false;
                node.BeginEdit();
                return false;
            }
            // The recycle bin skips the right check, and forms that support it open view-only
            // there.
            if (!recycleMode && !DbUtils.CanEdit(FunctionId)) { UiUtils.ShowNoRightsToAccess(); return false; }
            object form = CreateEditForm(id);
            if (form is IViewOnlySupport && (readOnly || recycleMode)) ((IViewOnlySupport)form).SetViewOnly(true);
            return ShowEditForm(form);
        }
        #endregion

        #region Delete and restore
        /// <summary>
        /// Deletes the selected row and the rows under it after asking: to the recycle bin
        /// (STATUS -30), or for good when permanent or in the recycle bin, which rows that others
        /// still refer to refuse. True when deleted.
        /// </summary>
        public bool DoDelete(bool permanent)
        {
            TreeNode node = tvMain.SelectedNode;
            string id = GetID(node);
            if (string.IsNullOrEmpty(id)) return false;
            // Deletes in the recycle bin are always permanent.
            permanent = permanent || recycleMode;
            if (!DbUtils.CanDelete(FunctionId)) { UiUtils.ShowNoRightsToAccess(); return false; }
            STABLEDESCRow desc = Desc;
            // The table's default row is never deleted.
            if (desc != null && desc.DEFAULTID.Length > 0 && desc.DEFAULTID == id)
            {
                Msg.ShowWarning("Không thể xóa dữ liệu mặc định của hệ thống");
                return false;
            }
            // References are counted only for the chosen row, and only for a permanent delete.
            if (permanent && DbUtils.CountRef(TableName, id, null) > 0)
            {
                Msg.ShowWarning("'" + node.Text + "' đang được sử dụng, không thể xóa vĩnh viễn");
                return false;
            }
            string question = "Bạn có chắc chắn muốn xóa " + (permanent ? "vĩnh viễn " : "") + "'" + node.Text + "'"
                + (node.Nodes.Count > 0 ? " và các mục con" : "") + " không?";
            if (Msg.ShowYesNo(question) != DialogResult.Yes) return false;
            bool cancel = false;
            // OnDeleting's cancel carries into the MiraRix args, so either can stop the delete.
            if (OnDeleting != null) OnDeleting(id, ref cancel, permanent);
            CancelEventArgs ce = new CancelEventArgs(cancel);
            MiraRix.RaiseOnRecordDeleting(TableName, id, permanent, ce);
            if (ce.Cancel) return false;
            SetStatus(node, permanent);
            if (OnDeleted != null) OnDeleted(id);
            MiraRix.RaiseOnRecordDeleted(TableName, id);
            RaiseDataChanged();
            LoadData();
            return true;
        }

        private void SetStatus(TreeNode node, bool permanent)
        {
            // The rows under a node are handled first, so a permanent delete removes children
            // before their parent.
            foreach (TreeNode c in node.Nodes) SetStatus(c, permanent);
            FbCommand cmd = Config.Db.GetCommand(permanent ? "DELETE FROM \"" + TableName + "\" WHERE ID = @ID"
                : "UPDATE \"" + TableName + "\" SET STATUS = -30, USERMODIFIEDID = @USERID, TIMEMODIFIED = CURRENT_TIMESTAMP WHERE ID = @ID");
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = GetID(node);
            if (!permanent) cmd.Parameters.Add("@USERID", FbDbType.VarChar).Value = DbConfig.UserID;
            Config.Db.ExecSql(cmd);
        }

        /// <summary>Puts the selected recycle-bin row and the rows under it back (STATUS 30).</summary>
        public bool DoRestore()
        {
            TreeNode node = tvMain.SelectedNode;
            // The owner's nodes and no node do nothing.
            if (string.IsNullOrEmpty(GetID(node))) return false;
            SetStatusRecursive(node);
            RaiseDataChanged();
            LoadData();
            return true;
        }

        /// <summary>The recycle bin of the table in its own window; the tree reloads when something came back.</summary>
        public void ShowRecycleBin()
        {
            using (RecycleBinUI.RecycleBinForm f = new RecycleBinUI.RecycleBinForm(currentKey, Description))
            {
                f.ShowDialog(FindForm());
                // Reloads only when the window reports a change.
                if (f.DataChanged) { RaiseDataChanged(); LoadData(); }
            }
        }

        /// <summary>Who made and last changed the selected row, and how many rows refer to it.</summary>
        public void ShowProperties()
        {
            DataRow r = SelectedRow;
            if (r == null) return;
            // The row must have a NAME column.
            StringBuilder sb = new StringBuilder(ConvertTo.String(r["NAME"])).AppendLine();
            foreach (string c in new[] { "TIMECREATED", "TIMEMODIFIED" })
                if (r.Table.Columns.Contains(c)) sb.AppendLine(c + ": " + ConvertTo.String(r[c]));
            sb.Append("Tham chiếu: " + DbUtils.CountRef(TableName, ConvertTo.String(r["ID"]), null));
            Msg.ShowInfo(sb.ToString());
        }
        #endregion

        #region Moving
        /// <summary>
        /// Moves the dragged row: into target (mode 0, last child), or beside it under parent,
        /// before (1) or after (2) it. Its siblings are numbered again in their new order.
        /// </summary>
        private void MoveNode(TreeNode parent, int mode)
        {
            // The moved node comes from the mouse press, the target from the drop.
            TreeNode moved = mouseDownNode, target = dropTargetNode;
            if (moved == null || target == null || readOnly) return;
            if (!DbUtils.CanEdit(FunctionId)) { UiUtils.ShowNoRightsToAccess(); return; }
            List<TreeNode> siblings = new List<TreeNode>();
            foreach (TreeNode n in parent == null ? tvMain.Nodes : parent.Nodes)
                if (n != moved && GetDataRow(n) != null) siblings.Add(n);
            // For siblings A, B, C and target B: mode 1 gives index 1 (before B), mode 2 gives 2
            // (after B), mode 0 gives 3 (last). A target not among them gives -1 or 0, so the
            // moved node lands first.
            int at = mode == 0 ? siblings.Count : siblings.IndexOf(target) + (mode == 2 ? 1 : 0);
            siblings.Insert(Math.Max(0, Math.Min(at, siblings.Count)), moved);
            FbCommand cmd = Config.Db.GetCommand("UPDATE \"" + TableName + "\" SET PARENTID = @PARENTID, USERMODIFIEDID = @USERID, TIMEMODIFIED = CURRENT_TIMESTAMP WHERE ID = @ID");
            // Top level gives "".
            cmd.Parameters.Add("@PARENTID", FbDbType.VarChar).Value = GetID(parent) ?? "";
            cmd.Parameters.Add("@USERID", FbDbType.VarChar).Value = DbConfig.UserID;
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = GetID(moved);
            Config.Db.ExecSql(cmd);
            // The moved row and every row under it get their PARENTDIR rewritten.
            SetDir(moved, ChildDir(parent));
            // Every sibling is renumbered 0001, 0002 and so on, which removes gaps and ties.
            for (int i = 0; i < siblings.Count; i++)
            {
                FbCommand c = Config.Db.GetCommand("UPDATE \"" + TableName + "\" SET SORTORDER = @SORTORDER WHERE ID = @ID");
                c.Parameters.Add("@SORTORDER", FbDbType.VarChar).Value = SortKey(i + 1);
                c.Parameters.Add("@ID", FbDbType.VarChar).Value = GetID(siblings[i]);
                Config.Db.ExecSql(c);
            }
            string id = GetID(moved);
            // Switches to custom order, so the move shows.
            sortByName = false;
            sortChosen = true;
            RaiseDataChanged();
            LoadData();
            SelectedID = id;
        }

        /// <summary>Writes the PARENTDIR of a moved row and of the rows under it.</summary>
        private void SetDir(TreeNode node, string dir)
        {
            DataRow r = GetDataRow(node);
            if (r == null || !r.Table.Columns.Contains("PARENTDIR")) return;
            FbCommand cmd = Config.Db.GetCommand("UPDATE \"" + TableName + "\" SET PARENTDIR = @DIR WHERE ID = @ID");
            cmd.Parameters.Add("@DIR", FbDbType.VarChar).Value = dir;
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = GetID(node);
            Config.Db.ExecSql(cmd);
            // For example, dir 3: and AUTOID 12 give 3:12: for the children.
            foreach (TreeNode c in node.Nodes) SetDir(c, dir + ConvertTo.String(r["AUTOID"]) + ":");
        }
        #endregion

        #region IManagement
        public bool DoDelete(string ID)
        {
            SelectedID = ID;
            // False without deleting when the ID is not in the tree. In the recycle bin,
            // DoDelete(false) is still permanent.
            return GetID(tvMain.SelectedNode) == ID && DoDelete(false);
        }
        public bool DeleteSupport() { return !readOnly; }
        public string GetCurrentID() { return SelectedID; }
        public bool CanNavigate(NavigationMode mode, string CurrentID) { return Neighbour(mode, CurrentID) != null; }
        public string Navigate(NavigationMode mode, string CurrentID)
        {
            TreeNode n = Neighbour(mode, CurrentID);
            if (n == null) return "";
            tvMain.SelectedNode = n;
            return GetID(n);
        }
        private TreeNode Neighbour(NavigationMode mode, string id)
        {
            TreeNode n = GetNode(id);
            if (n == null) return null;
            // Only same-level data rows count; folders, separators and owner nodes are skipped.
            // For example, in A, Folder, B, forward from A gives B.
            do n = mode == NavigationMode.BACK ? n.PrevNode : n.NextNode;
            while (n != null && GetNodeType(n) != TreeItemType.Data);
            return n;
        }
        public void RefreshRecord(string ID, bool newRecord)
        {
            LoadData();
            SelectedID = ID;
        }
        public void InitNewRecord(object sender)
        {
            TreeNode parent = Container(tvMain.SelectedNode, false);
            string parentId = GetID(parent) ?? "";
            if (sender is ITreeQuickAdd) ((ITreeQuickAdd)sender).SetData(parentId, ChildDir(parent), GetSortOrder(parentId, TableName));
        }
        #endregion

        #region Window messages of the accessor helpers
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        internal static object GetIndexedValue(object hWnd, int msg, object wParam, object lParam) { return SendMessage((IntPtr)hWnd, msg, (IntPtr)wParam, (IntPtr)lParam); }
        internal static object FindNode(object hWnd, int msg, object wParam, object lParam) { return GetIndexedValue(hWnd, msg, wParam, lParam); }
        /// <summary>
        /// Handles pass through as IntPtr values and back unchanged.
        /// </summary>
        internal static long ToLong(object handle) { return (long)(IntPtr)handle; }
        internal static long GetNodeId(object handle) { return ToLong(handle); }
        internal static object FromLong(long value) { return new IntPtr(value); }
        internal static object FindNodeById(long value) { return FromLong(value); }
        #endregion

        #region Handlers of the designer code
        private void TreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            // No focus change is raised while LoadData rebuilds the nodes.
            if (!isDragging) RaiseFocusedNodeChanged(e.Node);
        }

        private void TreeNodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only a left double click on a data row, and only with DoubleRaiseEditEvent.
            if (e.Button != MouseButtons.Left || !DoubleRaiseEditEvent || GetNodeType(e.Node) != TreeItemType.Data || GetDataRow(e.Node) == null) return;
            tvMain.SelectedNode = e.Node;
            DoEdit();
        }

        private void TreeBeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // The owner's nodes are never renamed; without LabelEdit nothing is.
            if (!tvMain.LabelEdit || GetDataRow(e.Node) == null || !DbUtils.CanEdit(FunctionId)) e.CancelEdit = true;
        }

        /// <summary>Writes a name typed in place to the row.</summary>
        private void TreeAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A null label means the edit was cancelled or left unchanged.
            if (e.Label == null) return;
            string name = e.Label.Trim();
            // A blank name is refused, and the node keeps its old text.
            if (name.Length == 0) { e.CancelEdit = true; return; }
            FbCommand cmd = Config.Db.GetCommand("UPDATE \"" + TableName + "\" SET NAME = @NAME, USERMODIFIEDID = @USERID, TIMEMODIFIED = CURRENT_TIMESTAMP WHERE ID = @ID");
            cmd.Parameters.Add("@NAME", FbDbType.VarChar).Value = name;
            cmd.Parameters.Add("@USERID", FbDbType.VarChar).Value = DbConfig.UserID;
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = GetID(e.Node);
            Config.Db.ExecSql(cmd);
            // The cached row is updated without a reload, so the tree and its selection stay as
            // they are.
            GetDataRow(e.Node)["NAME"] = name;
            RaiseDataChanged();
        }

        private void TreeKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2: if (tvMain.SelectedNode != null && !dragDisabled) tvMain.SelectedNode.BeginEdit(); break;
                case Keys.F5: LoadData(); break;
                // Shift+Delete deletes permanently.
                case Keys.Delete: if (!readOnly) DoDelete(e.Shift); break;
                case Keys.Insert: if (!readOnly) DoAddItem(false); break;
                case Keys.Enter: DoEdit(); break;
                // Other keys are left unhandled.
                default: return;
            }
            e.Handled = true;
        }

        /// <summary>Typing selects the first row whose name starts with what was typed within the last second.</summary>
        private void TreeKeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar)) return;
            // A pause of more than a second starts a new prefix. For example, a then b within a
            // second matches Abc.
            if (Environment.TickCount - typedTick > 1000) typedText = "";
            typedTick = Environment.TickCount;
            typedText += e.KeyChar.ToString().ToLower();
            // With several matches, the choice follows the Hashtable's order, not the tree's. The
            // owner's nodes never match.
            foreach (TreeNode n in nodeMap.Values)
                if (n.Text.ToLower().StartsWith(typedText)) { tvMain.SelectedNode = n; break; }
            e.Handled = true;
        }

        private void TreeMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            TreeNode n = tvMain.GetNodeAt(e.X, e.Y);
            // A right click selects the node under it, so the menu acts on that node.
            if (n != null) tvMain.SelectedNode = n;
        }

        private void PopupMenuOpening(object sender, CancelEventArgs e)
        {
            // A click on empty space keeps the current selection.
            TreeNode node = tvMain.GetNodeAt(tvMain.PointToClient(Control.MousePosition));
            if (node != null) tvMain.SelectedNode = node;
            node = tvMain.SelectedNode;
            bool isRow = GetDataRow(node) != null;
            bool canAdd = DbUtils.CanAdd(FunctionId), canEdit = DbUtils.CanEdit(FunctionId);
            miAdd.Enabled = canAdd;
            // A child can be added only under a row that can hold children.
            miAddChild.Enabled = canAdd && isRow && CanHoldChildren(node);
            miEdit.Enabled = isRow;
            miRename.Enabled = isRow && canEdit;
            miCopy.Enabled = node != null;
            miDelete.Enabled = isRow && DbUtils.CanDelete(FunctionId);
            miOrderByName.Checked = sortByName;
            miOrderByCustom.Checked = !sortByName;
            if (contextMenuHandler != null) contextMenuHandler(mnuPopup, node, GetDataRow(node), GetID(node), GetNodeType(node));
        }

        private void ReadOnlyMenuOpening(object sender, CancelEventArgs e)
        {
            miReadOnlyOrderByName.Checked = sortByName;
            miReadOnlyOrderByCustom.Checked = !sortByName;
            if (contextMenuHandler != null) contextMenuHandler(mnuReadOnly, tvMain.SelectedNode, SelectedRow, SelectedID, SelectedNodeType);
        }

        private void AddNewClick(object sender, EventArgs e) { DoAddItem(false); }
        private void AddQuickClick(object sender, EventArgs e) { DoAddItem(true); }
        private void AddSeparatorClick(object sender, EventArgs e) { AddNamedRow(Container(tvMain.SelectedNode, false), TreeItemType.Separator, "-"); }
        private void AddFolderClick(object sender, EventArgs e) { DoAddFolder(Container(tvMain.SelectedNode, false)); }
        private void AddChildNewClick(object sender, EventArgs e) { AddItem(tvMain.SelectedNode, false); }
        private void AddChildQuickClick(object sender, EventArgs e) { AddItem(tvMain.SelectedNode, true); }
        private void AddChildFolderClick(object sender, EventArgs e) { DoAddFolder(tvMain.SelectedNode); }
        private void EditClick(object sender, EventArgs e) { DoEdit(); }
        private void OrderByNameClick(object sender, EventArgs e) { sortByName = true; sortChosen = true; LoadData(); }
        private void OrderByCustomClick(object sender, EventArgs e) { sortByName = false; sortChosen = true; LoadData(); }
        private void RefreshClick(object sender, EventArgs e) { LoadData(); }
        private void CopyClick(object sender, EventArgs e) { if (tvMain.SelectedNode != null) Clipboard.SetText(tvMain.SelectedNode.Text); }
        private void ExpandClick(object sender, EventArgs e) { tvMain.ExpandAll(); }
        private void CollapseClick(object sender, EventArgs e) { tvMain.CollapseAll(); }
        private void DeleteClick(object sender, EventArgs e) { DoDelete(false); }
        private void RenameClick(object sender, EventArgs e) { if (tvMain.SelectedNode != null && !dragDisabled) tvMain.SelectedNode.BeginEdit(); }
        private void RecycleBinClick(object sender, EventArgs e) { ShowRecycleBin(); }
        private void RestoreClick(object sender, EventArgs e) { DoRestore(); }
        private void PropertiesClick(object sender, EventArgs e) { ShowProperties(); }
        private void MoveDownClick(object sender, EventArgs e) { MoveNode(dropTargetNode.Parent, 2); }

        /// <summary>Gives the selected row the picture chosen from a file (a new SIMAGE row).</summary>
        private void IconsClick(object sender, EventArgs e)
        {
            DataRow r = SelectedRow;
            if (r == null || !r.Table.Columns.Contains("SIMAGEID") || !DbUtils.CanEdit(FunctionId)) return;
            using (OpenFileDialog d = new OpenFileDialog { Filter = "Ảnh|*.png;*.jpg;*.bmp;*.ico;*.gif" })
            {
                if (d.ShowDialog(FindForm()) != DialogResult.OK) return;
                string imageId = Guid.NewGuid().ToString();
                // The picture is stored as a new SIMAGE row, then the row points at it.
                FbCommand cmd = Config.Db.GetCommand("INSERT INTO SIMAGE (ID, NAME, IMAGE, STATUS) VALUES (@ID, @NAME, @IMAGE, 30)");
                cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = imageId;
                cmd.Parameters.Add("@NAME", FbDbType.VarChar).Value = System.IO.Path.GetFileName(d.FileName);
                cmd.Parameters.Add("@IMAGE", FbDbType.Binary).Value = System.IO.File.ReadAllBytes(d.FileName);
                Config.Db.ExecSql(cmd);
                cmd = Config.Db.GetCommand("UPDATE \"" + TableName + "\" SET SIMAGEID = @SIMAGEID WHERE ID = @ID");
                cmd.Parameters.Add("@SIMAGEID", FbDbType.VarChar).Value = imageId;
                cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = ConvertTo.String(r["ID"]);
                Config.Db.ExecSql(cmd);
                // The images are reloaded so the new picture has an index, and the rebuilt list is
                // set on the tree again.
                Config.ResetImages();
                tvMain.ImageList = Config.ImgList;
                RaiseDataChanged();
                LoadData();
            }
        }
        #endregion
    }
}
