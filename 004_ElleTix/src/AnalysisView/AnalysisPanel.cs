/*
 * Shows a tree of analysis records and opens report windows inside an MDI host panel. After the
 * tree loads, each data node gets a placeholder child. On first expand, the placeholder is
 * replaced by nodes raised through a ViewLoader's reftable event. Each such node carries an object
 * array that RunReport unpacks to build an AnalysisForm. A form's row-update callback opens a
 * filtered drill-down report, either for a matching sibling node or for the loader's root table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Navigator;

using ElleTix.Sys;
using AnalysisForm = Analysis.AnalysisForm;
using DbMapping;

namespace AnalysisView
{
    internal partial class AnalysisPanel : UserControl
    {
        public AnalysisPanel()
        {
            InitializeComponent();

            // A double-click, not a single click, opens the report for the clicked node.
            treeView.tvMain.NodeMouseDoubleClick += treeView_NodeMouseClick;
            treeView.tvMain.BeforeExpand += treeView_BeforeExpand;
        }

        /// <summary>
        /// These fields are set in BeforeExpand right before Load and are read by
        /// loader_OnReftableAdded, so a later expansion redirects where new nodes are added.
        /// </summary>
        private TreeNode expandedNode;
        private SANALYSISRow analysisRow;
        private ViewLoader loader;
        void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Loads only when the sole child is the "Empty" placeholder. Clearing it here makes
            // every later expansion of this node return early.
            if (e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Tag == null)
                return;

            if (e.Node.Nodes[0].Tag.ToString() != "Empty")
                return;

            e.Node.Nodes.Clear();
            expandedNode = e.Node;
            analysisRow = new SANALYSISRow((string)treeView.GetID(e.Node));
            loader = new ViewLoader();
            loader.OnReftableAdded += new ViewLoader.OnReftableAddedHandler(loader_OnReftableAdded);
            loader.Load(analysisRow.CONFIG, null, false, false);
        }

        void loader_OnReftableAdded(string _VIEW, string _TABLE, SCOLUMNRow _COLUMN)
        {
            int imageIndex = Config.ImageIDToIndex("657a5309-0754-4c38-886d-228e9fb14015");
            STABLEDESCRow table = (STABLEDESCRow)Config.GetTableDesc(_TABLE);
            STABLEDESCRow view = (STABLEDESCRow)Config.GetTableDesc(_VIEW);
            // Unknown tables and the loader's own root table get no node.
            if (table == null || table.NAME == loader.RootTable)
                return;

            string name = _COLUMN.CAPTION.ToLower();
            // Substring(4) drops the three-letter prefix plus the character after it.
            if (name.StartsWith("tên"))
                name = name.Substring(4);

            TreeNode jnode = new TreeNode(UiUtils.UpperFirstChar(analysisRow.NOTE) + " theo " + name, imageIndex, imageIndex);
            expandedNode.Nodes.Add(jnode);
            // RunReport reads this array by position: loader, table, analysis row, view, column.
            jnode.Tag = new object[] { loader, table, analysisRow, view, _COLUMN };
        }

        void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            RunReport(e.Node, false, null, "", "");
        }

        /// <summary>
        /// With child false, an already open window for the same loader and table is reused. With
        /// child true, a new window is always opened, filtered on field against Record's ID.
        /// </summary>
        private void RunReport(TreeNode node, bool child, DataRow Record, string field, string reportName)
        {
            if (node == null || !(node.Tag is object[]))
                return;

            object[] v = (object[])node.Tag;
            var loader = (ViewLoader)v[0];
            var table = (STABLEDESCRow)v[1];
            var designer = (SANALYSISRow)v[2];
            var view = (STABLEDESCRow)v[3];
            var column = (SCOLUMNRow)v[4];

            string filter = "";
            if (child)
            {
                string ID = Record["ID"].ToString();
                // Quotes are doubled for the filter text, e.g. ID O'K gives field = 'O''K'. An
                // empty ID filters with IS NULL instead.
                if (ID.Length > 0)
                    filter = field + " = '" + ID.Replace("'", "''") + "'";
                else
                    filter = field + " IS NULL";
            }
            else
            {
                //Kiểm tra xem báo cáo đang mở không
                var eForm = mdiClientPanel1.NWfN4DOoxs().MdiChildren;
                for (int i = 0; i < eForm.Length; i++)
                {
                    AnalysisForm result = (AnalysisForm)eForm[i];
                    if (result.Loader == loader && result.TableDesc == table)
                    {
                        result.Activate();
                        result.BringToFront();
                        return;
                    }
                }
            }

            AnalysisForm design = new AnalysisForm(
                loader, table, designer, view, column, Config.DbAccess.DbDate, null, filter, node.Text, reportName);

            design.Text = node.Text + (child ? " - " + reportName : "");
            design.MdiParent = mdiClientPanel1.NWfN4DOoxs();
            design.Jeip4HRJ3hm = child;
            design.AddRowUpdateHandler(new AnalysisForm.RowUpdateHandler(design_OnCompleted));
            // Keeping the node on the form lets design_OnCompleted find its sibling nodes.
            design.Tag = node;

            design.Show();
        }

        /// <summary>
        /// Searches the siblings of the form's node for one whose table is the same object as
        /// report.uoHp4goLIMM. If one is found, it runs a drill-down on it with field name table
        /// NAME + "_" + column NAME, e.g. ORDER and CUSTOMER give ORDER_CUSTOMER.
        /// </summary>
        void design_OnCompleted(AnalysisForm report, DataRow r, string reportName, DateTime fromDate, DateTime toDate)
        {
            TreeNode parent = report.Tag as TreeNode;
            var enumerator = parent.Parent.Nodes.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var node = (TreeNode)enumerator.Current;
                if (node == parent || !(node.Tag is object[]))
                    continue;

                STABLEDESCRow table = (STABLEDESCRow)((object[])node.Tag)[1];
                if (table != report.uoHp4goLIMM)
                    continue;

                RunReport(node, true, r, ((STABLEDESCRow)report.uoHp4goLIMM).NAME + "_" + ((SCOLUMNRow)report.ColumnRow).NAME, reportName);
                return;
            }

            // Reached only when no sibling matches. It opens a report on the loader's root table,
            // filtered by the form's column name and bounded by the callback's dates.
            string filter = r["ID"].ToString().Length > 0
                ? ((SCOLUMNRow)report.ColumnRow).NAME + " = '" + r["ID"].ToString().Replace("'", "''") + "'"
                : ((SCOLUMNRow)report.ColumnRow).NAME + " IS NULL";
            ViewLoader reportLoader = (ViewLoader)report.Loader;
            AnalysisForm design = new AnalysisForm(
                reportLoader, (STABLEDESCRow)Config.GetTableDesc(reportLoader.RootTable), (SANALYSISRow)report.AnalysisRow,
                null, null, fromDate, toDate, filter, parent.Parent.Text, reportName);

            design.Text = parent.Parent.Text + " - " + reportName;
            design.MdiParent = mdiClientPanel1.NWfN4DOoxs();
            design.Jeip4HRJ3hm = true;

            design.Show();
        }

        private void treeView_OnAfterLoadData(object sender, EventArgs e)
        {
            // Non-data nodes are walked recursively. Data nodes receive the expand placeholder.
            foreach (TreeNode node in treeView.tvMain.Nodes)
            {
                if (treeView.GetNodeType(node) != TreeItemType.Data)
                    PrepareChildNodes(node);
                else
                    AddEmptyChild(node);
            }
        }

        /// <summary>
        /// The placeholder gives the node an expand glyph. Collapsing it ensures the first expand
        /// raises BeforeExpand and triggers the lazy load.
        /// </summary>
        private void AddEmptyChild(TreeNode node)
        {
            TreeNode empty = new TreeNode();
            empty.Tag = "Empty";
            node.Nodes.Add(empty);
            node.Collapse();
        }

        private void PrepareChildNodes(TreeNode node)
        {
            foreach (TreeNode child in node.Nodes)
            {
                if (treeView.GetNodeType(child) != TreeItemType.Data)
                    PrepareChildNodes(child);
                else
                    AddEmptyChild(child);
            }
        }
    }
}
