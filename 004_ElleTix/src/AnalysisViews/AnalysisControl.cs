/*
 * Shows a read-only tree of analysis rows on the left and opens analysis forms inside an MDI host
 * panel on the right. After the tree loads, data nodes get a placeholder child tagged "Empty".
 * Expanding such a node loads its analysis row's CONFIG through a ViewLoader, and the loader's
 * reftable-added callback adds child nodes for referenced tables. Double-clicking a child opens or
 * reactivates a PeriodAnalysisForm, whose detail requests open filtered forms. The fields
 * viewloader, analyseRow and expandingNode carry state from the expand handler into that callback.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AnalysisModel;
using DbMapping;
using MdiWorkspace;
using ElleTix.Db;
using ElleTix.Sys;

namespace AnalysisViews
{
    internal class AnalysisControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set in tvMain_BeforeExpand and read by analyzeLoader_OnReftableAdded; each expansion
        /// replaces them, while child nodes added earlier keep their own loader and row in their
        /// tags.
        /// </summary>
        private ViewLoader viewloader;
        private SANALYSISRow analyseRow;
        private TreeNode expandingNode;

        public AnalysisControl()
        {
            InitializeComponent();
            t1.tvMain.BeforeExpand += tvMain_BeforeExpand;
            t1.tvMain.NodeMouseDoubleClick += tvMain_NodeMouseDoubleClick;
        }

        void tvMain_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Only a node whose sole child is the "Empty" placeholder is loaded; the real children
            // then replace it, so later expansions of the same node return here.
            if (e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Tag == null || e.Node.Nodes[0].Tag.ToString() != "Empty")
                return;

            e.Node.Nodes.Clear();
            expandingNode = e.Node;
            // The node's ID is cast to string and keys the analysis row whose CONFIG drives the
            // loader.
            analyseRow = new SANALYSISRow((string)t1.GetID(e.Node));
            viewloader = new ViewLoader();
            viewloader.OnReftableAdded += new ViewLoader.OnReftableAddedHandler(analyzeLoader_OnReftableAdded);
            viewloader.Load(analyseRow.CONFIG, null, false, false);
        }

        void analyzeLoader_OnReftableAdded(string reftablename, string tablename, SCOLUMNRow scolumnrow)
        {
            int image = Config.ImageIDToIndex("657a5309-0754-4c38-886d-228e9fb14015");

            STABLEDESCRow stabledescRow = Config.GetTableDesc(tablename);
            STABLEDESCRow refTableDesc = Config.GetTableDesc(reftablename);

            // A table without a description, or the loader's root table itself, gets no node.
            if (stabledescRow == null || stabledescRow.NAME == viewloader.RootTable)
                return;

            string caption = scolumnrow.CAPTION.ToLower();
            // A caption starting with "tên" loses its first four characters (the word and the next
            // character), so "tên khách hàng" becomes "khách hàng".
            if (caption.StartsWith("tên"))
                caption = caption.Substring(4);

            TreeNode treeNode = new TreeNode(UiUtils.UpperFirstChar(analyseRow.NOTE) + " theo " + caption, image, image);
            expandingNode.Nodes.Add(treeNode);
            // The tag's order is loader, table description, analysis row, referenced table
            // description, column row; ShowAnalysisForm and form_DetailRequested read it by these
            // indexes.
            treeNode.Tag = new object[] { viewloader, stabledescRow, analyseRow, refTableDesc, scolumnrow };
        }

        void tvMain_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ShowAnalysisForm(e.Node, false, null, "", "");
        }

        void ShowAnalysisForm(TreeNode node, bool isDetail, DataRow dataRow, string columnName, string displayText)
        {
            // Nodes without an object-array tag, such as the placeholder whose tag is a string,
            // are ignored.
            if (node == null || node.Tag == null || !(node.Tag is object[]))
                return;

            object[] tag = (object[])node.Tag;
            ViewLoader loader = (ViewLoader)tag[0];
            STABLEDESCRow _tableDesc = (STABLEDESCRow)tag[1];
            SANALYSISRow _row = (SANALYSISRow)tag[2];
            STABLEDESCRow _refTableDesc = (STABLEDESCRow)tag[3];
            SCOLUMNRow _refColumnRow = (SCOLUMNRow)tag[4];

            string sWhere = "";
            if (!isDetail)
            {
                // For a plain open, an MDI child using the same loader and source table instances
                // is brought forward instead of opening a second form.
                Form[] openedForms = mdiDrawer2.GetHostForm().MdiChildren;
                for (int k = 0; k < openedForms.Length; k++)
                {
                    PeriodAnalysisForm opened = (PeriodAnalysisForm)openedForms[k];
                    if (object.ReferenceEquals(opened.Loader, loader) && object.ReferenceEquals(opened.SourceTable, _tableDesc))
                    {
                        opened.Activate();
                        opened.BringToFront();
                        return;
                    }
                }
            }
            else
            {
                // An empty ID filters on NULL; otherwise the ID is quoted with single quotes
                // doubled, so O'Neil becomes 'O''Neil'.
                string id = dataRow["ID"].ToString();
                if (id.Length <= 0)
                    sWhere = columnName + " IS NULL";
                else
                    sWhere = columnName + " = '" + id.Replace("'", "''") + "'";
            }

            PeriodAnalysisForm form = new PeriodAnalysisForm(loader, _tableDesc, _row, _refTableDesc, _refColumnRow,
                Config.INSTANCE.DbDate, null, sWhere, node.Text, displayText);
            form.Text = node.Text + (isDetail ? " - " + displayText : "");
            form.MdiParent = mdiDrawer2.GetHostForm();
            form.IsLoaded = isDetail;
            form.AddDetailRequested(new PeriodAnalysisForm.DetailRequestHandler(form_DetailRequested));
            // The node is kept in the form's Tag so form_DetailRequested can reach the node's
            // siblings.
            form.Tag = node;
            form.Show();
        }

        void form_DetailRequested(PeriodAnalysisForm form, DataRow row, string displayText, DateTime dateFrom, DateTime dateTo)
        {
            TreeNode node = form.Tag as TreeNode;

            // A sibling whose table is the same instance as the form's DetailTable is opened as a
            // detail form, filtered on the column named table name, underscore, value column name.
            foreach (TreeNode sibling in node.Parent.Nodes)
            {
                if (sibling == node || sibling.Tag == null || !(sibling.Tag is object[]))
                    continue;

                STABLEDESCRow siblingTable = (STABLEDESCRow)((object[])sibling.Tag)[1];
                if (object.ReferenceEquals(siblingTable, form.DetailTable))
                {
                    ShowAnalysisForm(sibling, true, row,
                        ((STABLEDESCRow)form.DetailTable).NAME + "_" + ((SCOLUMNRow)form.ValueColumn).NAME, displayText);
                    return;
                }
            }

            // With no matching sibling, a form over the loader's root table opens filtered on the
            // value column, using the requested date range instead of DbDate.
            string sWhere = ((SCOLUMNRow)form.ValueColumn).NAME + (row["ID"].ToString().Length <= 0 ? " IS NULL" : " = '" + row["ID"].ToString().Replace("'", "''") + "'");
            ViewLoader loader = (ViewLoader)form.Loader;

            PeriodAnalysisForm detailForm = new PeriodAnalysisForm(loader,
                Config.GetTableDesc(loader.RootTable),
                (SANALYSISRow)form.AnalysisRow,
                null,
                null,
                dateFrom,
                dateTo,
                sWhere,
                node.Parent.Text,
                displayText);
            detailForm.Text = node.Parent.Text + " - " + displayText;
            detailForm.MdiParent = mdiDrawer2.GetHostForm();
            detailForm.IsLoaded = true;
            detailForm.Show();
        }

        /// <summary>
        /// Top-level data nodes get a placeholder; other nodes are walked recursively so data nodes
        /// at any depth get one.
        /// </summary>
        void t1_OnAfterLoadData(object sender, EventArgs e)
        {
            foreach (TreeNode node in t1.tvMain.Nodes)
            {
                TreeItemType ntype = t1.GetNodeType(node);
                if (ntype == TreeItemType.Data)
                    CreateDummyNode(node);
                else
                    CollapseToDummy(node);
            }
        }

        void CreateDummyNode(TreeNode node)
        {
            // A child node makes the tree show an expand glyph, so expanding fires BeforeExpand,
            // where this placeholder is recognized by its "Empty" tag and cleared.
            TreeNode dummy = new TreeNode();
            dummy.Tag = "Empty";
            node.Nodes.Add(dummy);
            node.Collapse();
        }

        void CollapseToDummy(TreeNode node)
        {
            foreach (TreeNode n in node.Nodes)
            {
                TreeItemType ntype = t1.GetNodeType(n);
                if (ntype == TreeItemType.Data)
                    CreateDummyNode(n);
                else
                    CollapseToDummy(n);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.t1 = new ElleTix.Sys.No1TreeTable();
            this.mdiDrawer2 = new MdiWorkspace.MdiHostPanel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.t1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdiDrawer2)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.t1);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.mdiDrawer2);
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(888, 491);
            this.kryptonSplitContainer1.SplitterDistance = 236;
            this.kryptonSplitContainer1.TabIndex = 0;
            // 
            // t1
            // 
            this.t1.AutoLoad = true;
            this.t1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.t1.DoubleRaiseEditEvent = false;
            this.t1.Location = new System.Drawing.Point(0, 0);
            this.t1.Name = "tvMain";
            this.t1.ReadOnly = true;
            this.t1.Size = new System.Drawing.Size(236, 491);
            this.t1.TabIndex = 0;
            this.t1.Table = DbMapping.Tables.SANALYSIS;
            this.t1.OnAfterLoadData += new System.EventHandler(this.t1_OnAfterLoadData);
            // 
            // mdiDrawer2
            // 
            this.mdiDrawer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdiDrawer2.Location = new System.Drawing.Point(0, 0);
            this.mdiDrawer2.Name = "mdiClientPanel1";
            this.mdiDrawer2.Size = new System.Drawing.Size(647, 491);
            this.mdiDrawer2.TabIndex = 0;
            // 
            // AnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonSplitContainer1);
            this.Name = "AnalysisMg";
            this.Size = new System.Drawing.Size(888, 491);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.t1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdiDrawer2)).EndInit();
            this.ResumeLayout(false);

        }

        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        /// <summary>
        /// Bound to the SANALYSIS table; its inner tvMain tree carries the expand and double-click
        /// handlers wired in the constructor.
        /// </summary>
        private ElleTix.Sys.No1TreeTable t1;
        private MdiWorkspace.MdiHostPanel mdiDrawer2;
    }
}
