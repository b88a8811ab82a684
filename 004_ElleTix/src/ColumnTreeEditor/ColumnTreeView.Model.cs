using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using ColumnModel;
using ElleTix.Sys;

namespace ColumnTreeEditor
{
    /// <summary>
    /// The view editor's state and the parts that were missing: its tree model (a root table with
    /// its columns and the columns of the tables they refer to, and custom fields), the layout table
    /// it exports (the view ViewLoader reads), and the accessors of its column nodes.
    /// </summary>
    internal partial class ColumnTreeView
    {
        /// <summary>The text most recently captured from a column, kept for pasting into another one.</summary>
        internal static object ClipboardItems;
        private object treeModel;
        private DataTable columnView;
        private System.ComponentModel.IContainer ownedComponents;
        private ElleTix.Sys.No1ControlChangedHandler editValueChanged;
        private bool isLoading;
        private bool allowSelect = true;
        private bool autoExpand;
        private bool isInitialized = true;

        public ColumnTreeView()
        {
            InitializeComponent();
            LoadImages();
        }

        /// <summary>The name of the view's root table.</summary>
        public string PageTitle
        {
            get
            {
                ColumnNode root = HasRootTable ? (ColumnNode)((TreeModel)treeModel).Nodes[0] : null;
                return root != null && root.Payload is DbMapping.STABLEDESCRow ? ((DbMapping.STABLEDESCRow)root.Payload).NAME : "";
            }
        }

        /// <summary>Whether a column's text (PARAMID) may be pasted or picked.</summary>
        public bool AllowSelect
        {
            get { return allowSelect; }
            set { allowSelect = value; }
        }

        /// <summary>Starts an empty tree (a new model on the tree view).</summary>
        private void LoadImages()
        {
            treeModel = new TreeModel();
            SourceItem.Model = (TreeModel)treeModel;
            if (columnView == null) columnView = GetDefaultValue();
        }

        /// <summary>The layout table of the tree: the checked or configured columns of each table, and the custom fields.</summary>
        private DataTable ExportTable()
        {
            DataTable table = GetDefaultValue();
            if (treeModel == null) return table;
            foreach (Node item in ((TreeModel)treeModel).Nodes)
            {
                ColumnNode node = (ColumnNode)item;
                if (node.Payload == null)
                {
                    FillNodeRow(node, table, false);
                    continue;
                }
                ExportNodes(node, table);
                if (GetCollectionCount(GetTableRows(table)) == 0) FillNodeRow(node, table, true);
            }
            return table;
        }

        private static DataTable GetDefaultValue()
        {
            return CreateColumnSchema();
        }

        /// <summary>"Thêm bảng gốc": the view starts again from the table chosen.</summary>
        private void RebuildTree(object sender, EventArgs e)
        {
            ComboBox tables = new ComboBox();
            tables.DropDownStyle = ComboBoxStyle.DropDownList;
            tables.Dock = DockStyle.Top;
            tables.DisplayMember = "DESCRIPTION";
            tables.ValueMember = "ID";
            tables.DataSource = Config.Db.GetTable("SELECT ID, DESCRIPTION FROM STABLEDESC ORDER BY DESCRIPTION");
            Button ok = new Button();
            ok.Text = "Đồng ý";
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Bottom;
            using (Form dialog = new Form())
            {
                dialog.Text = "Chọn bảng gốc";
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.ClientSize = new Size(300, 60);
                dialog.Controls.Add(tables);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                if (dialog.ShowDialog(this) != DialogResult.OK || tables.SelectedValue == null) return;
                SetRootTable((DbMapping.STABLEDESCRow)LoadTableById(tables.SelectedValue));
            }
            if (editValueChanged != null) editValueChanged(this, EditValue);
        }

        /// <summary>Starts the view again from the table: the table with its columns, none chosen.</summary>
        internal void SetRootTable(DbMapping.STABLEDESCRow table)
        {
            LoadImages();
            ColumnNode tableNode = new ColumnNode((string)GetStableDescDescription(table), (Image)GetImageAt(GetImageListImages(imageList), 0));
            tableNode.Payload = table;
            ((TreeModel)treeModel).Nodes.Add(tableNode);
            LoadNodeText(tableNode, false);
        }

        /// <summary>Whether the view has a root table.</summary>
        internal bool HasRootTable
        {
            get { return treeModel != null && ((TreeModel)treeModel).Nodes.Count > 0; }
        }

        private void copyViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyEditValue(sender, e);
        }

        private void dánViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PasteEditValue(sender, e);
        }

        #region Column nodes
        internal static bool GetColumnChecked(object node) => ((ColumnNode)node).Checked;
        internal static void SetColumnChecked(object node, bool value) => ((ColumnNode)node).Checked = value;
        internal static object GetColumnTotal(object node) => ((ColumnNode)node).Total;
        internal static void SetColumnTotal(object node, object value) => ((ColumnNode)node).Total = (string)value;
        internal static object GetColumnSort(object node) => ((ColumnNode)node).Sort;
        internal static void SetColumnSort(object node, object value) => ((ColumnNode)node).Sort = (string)value;
        internal static object GetColumnCondition(object node) => ((ColumnNode)node).Condition;
        internal static void SetColumnCondition(object node, object value) => ((ColumnNode)node).Condition = (string)value;
        internal static object GetCondition(object form) => ((ConditionEditor.ConditionEditorForm)form).Condition;
        internal static bool IsColumnNotEmpty(object node) => ((ColumnNode)node).NotEmpty;
        internal static void SetColumnNotEmpty(object node, bool value) => ((ColumnNode)node).NotEmpty = value;
        internal static bool IsColumnNotDuplicate(object node) => ((ColumnNode)node).NotDuplicate;
        internal static void SetColumnNotDuplicate(object node, bool value) => ((ColumnNode)node).NotDuplicate = value;
        internal static object GetColumnFormula(object node) => ((ColumnNode)node).Formula;
        internal static void SetColumnFormula(object node, object value) => ((ColumnNode)node).Formula = (string)value;
        /// <summary>The column's parameter (PARAMID): a table or column ID, shown by its caption.</summary>
        internal static object GetColumnDefault(object node) => ((ColumnNode)node).GetColumnId();
        internal static void ApplyColumnText(object node, object value) => ((ColumnNode)node).SetColumnId((string)value);
        internal static bool GetDontCreateColumn(object node) => ((ColumnNode)node).DontCreateColumn;
        internal static void SetDontCreateColumn(object node, bool value) => ((ColumnNode)node).DontCreateColumn = value;
        internal static bool IsColumnReadOnly(object node) => ((ColumnNode)node).ReadOnly;
        internal static void SetColumnReadOnly(object node, bool value) => ((ColumnNode)node).ReadOnly = value;
        internal static object GetColumnSelectOrder(object node) => ((ColumnNode)node).SelectOrder;
        internal static void SetColumnSelectOrder(object node, object value) => ((ColumnNode)node).SelectOrder = (string)value;
        internal static object GetColumnReplace(object node) => ((ColumnNode)node).Replace;
        internal static void SetColumnReplace(object node, object value) => ((ColumnNode)node).Replace = (string)value;
        internal static object GetColumnAlias(object node) => ((ColumnNode)node).Alias;
        internal static void SetColumnAlias(object node, object value) => ((ColumnNode)node).Alias = (string)value;
        /// <summary>Whether the node is a custom field (CUSTOMFIELD) rather than a column of a table.</summary>
        internal static bool IsColumnValid(object node) => ((ColumnNode)node).GetDefaultFlag();
        internal static void SetColumnFlag(object node, bool value) => ((ColumnNode)node).SetDefaultFlag(value);
        /// <summary>The custom field's column type (CUSTOMCOLTYPE).</summary>
        internal static object GetColumnDisplayText(object node) => ((ColumnNode)node).GetFilter();
        internal static void ApplyColumnFilter(object node, object value) => ((ColumnNode)node).SetFilter((string)value);
        internal static object GetColumnRowCaption(object column) => ((DbMapping.SCOLUMNRow)column).CAPTION;
        internal static object GetColumnStableDescId(object column) => ((DbMapping.SCOLUMNRow)column).STABLEDESCID;
        #endregion

        internal static object LoadTableById(object id) => Config.GetTableByID((string)id);
        internal static object GetNodeParent(object node) => ((Node)node).Parent;
        internal static object GetTreeRoot(object tree) => ((TreeViewAdv)tree).Root;
        internal static object GetPathLastNode(object path) => ((TreePath)path).LastNode;
        internal static int GetReadOnlyNodeCount(object nodes) => ((ReadOnlyCollection<TreeNodeAdv>)nodes).Count;
        internal static object GetDataObject(object data, Type format) => ((IDataObject)data).GetData(format);
        internal static object FetchRawSql(object loader, object where) => ((ViewLoader)loader).GetSql((string)where, "", "");
        internal static object JoinFourStrings(object a, object b, object c, object d) => (string)a + (string)b + (string)c + (string)d;
        internal static DialogResult ConfirmYesNo(object message) => Msg.ShowYesNo((string)message);
        internal static void ShowWarningMessage(object message) => Msg.ShowWarning((string)message);
    }
}
