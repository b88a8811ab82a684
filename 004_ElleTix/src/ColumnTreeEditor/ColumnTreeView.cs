/*
 * Edits a column layout as a checkable tree. A serialized layout is read into a DataTable, which
 * becomes one root node for the table named by the first row, plus one root node for each
 * custom-field row; EditValue reads it back as an array built from the exported table. Checking or
 * unchecking a node spreads to all of its descendants and, depending on direction, up through its
 * ancestors. CreateColumnSchema defines the column names that LoadLayout reads from each row, so
 * the two must stay in step. Tool strip items are enabled or disabled from the selection,
 * clipboard text and state flags in a cancelable event handler.
 */
namespace ColumnTreeEditor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Aga.Controls.Tree;
    using ColumnModel;

    internal partial class ColumnTreeView : UserControl, ElleTix.Sys.INo1Control
    {
        public event ElleTix.Sys.No1ControlChangedHandler OnEditValueChanged
        {
            // Synchronized on an instance accessor locks the control itself, so concurrent
            // subscribe and unsubscribe calls on one control are serialized.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                editValueChanged = (ElleTix.Sys.No1ControlChangedHandler)CombineDelegates(editValueChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                editValueChanged = (ElleTix.Sys.No1ControlChangedHandler)RemoveDelegate(editValueChanged, value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public object EditValue
        {
            // Builds a fresh value from the current tree state on every read; nothing is cached
            // between reads.
            get
            {
                return ConvertTableToArray(ExportTable());
            }
            set
            {
                // The value must be a byte array or null, because any other type makes the cast
                // throw InvalidCastException. Null skips FillDataTable, leaving only what
                // GetDefaultValue yields.
                LoadLayout((byte[])value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool LockEvent
        {
            // Only exposes the isLoading flag under another name; no locking is done here.
            get
            {
                return isLoading;
            }
            set
            {
                isLoading = value;
            }
        }

        public bool IsEmpty
        {
            get
            {
                // Always false, whatever the tree holds.
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from a serialized layout. It clears the model, refills
        /// columnView, adds the table node and expands it, then appends custom-field rows as extra
        /// root nodes.
        /// </summary>
        public void LoadLayout(byte[] layout)
        {
            ((TreeModel)treeModel).Nodes.Clear();
            // The table is reset before filling, so rows from an earlier layout never carry over.
            columnView = GetDefaultValue();
            if (layout != null)
            {
                FillDataTable(layout, columnView);
            }
            // With no rows the tree stays empty, because the model was already cleared.
            if (GetCollectionCount(GetTableRows(columnView)) <= 0)
            {
                return;
            }
            // The table node comes from the first row's TABLEID alone; TABLEID values in later
            // rows are not read.
            string tableId = GetRowValue(GetRowAt(GetTableRows(columnView), 0), "TABLEID").ToString();
            DbMapping.STABLEDESCRow table = (DbMapping.STABLEDESCRow)LoadTableById(tableId);
            // An unknown table id returns here, so custom-field rows are not added either.
            if (table == null)
            {
                return;
            }
            LoadImages();
            ColumnNode tableNode = new ColumnNode((string)GetStableDescDescription(table), (Image)GetImageAt(GetImageListImages(imageList), 0));
            ((TreeModel)treeModel).Nodes.Add(tableNode);
            tableNode.Payload = table;
            // Expansion must follow LoadNodeText so that the table node's children exist when
            // ExpandChildren walks them.
            LoadNodeText(tableNode, true);
            // Children[0] is the table node added above, since the model was cleared at the start.
            ExpandNode(((TreeNodeAdv)GetTreeRoot(SourceItem)).Children[0]);
            ExpandChildren(((TreeNodeAdv)GetTreeRoot(SourceItem)).Children[0]);

            // A hand-written loop whose finally block disposes the enumerator, as a foreach would.
            IEnumerator enumerator = (IEnumerator)GetCollectionEnumerator(GetTableRows(columnView));
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow row = (DataRow)enumerator.Current;
                    // Rows without CUSTOMFIELD set are skipped here and produce no node in this
                    // loop.
                    if (!ToBool(GetRowValue(row, "CUSTOMFIELD")))
                    {
                        continue;
                    }
                    // Custom nodes sit at root level beside the table node. They are checked
                    // regardless of the row's CHECKED value.
                    ColumnNode customNode = new ColumnNode("[Custom Field]", (Image)GetImageAt(GetImageListImages(imageList), 0));
                    SetColumnFlag(customNode, true);
                    SetColumnAlias(customNode, GetRowValue(row, "ALIAS").ToString());
                    SetColumnCaption(customNode, GetRowValue(row, "CAPTION").ToString());
                    SetColumnCondition(customNode, GetRowValue(row, "CONDITION").ToString());
                    SetColumnNotEmpty(customNode, ToBool(GetRowValue(row, "NOTEMPTY")));
                    SetColumnNotDuplicate(customNode, ToBool(GetRowValue(row, "NOTDUPLICATE")));
                    SetColumnChecked(customNode, true);
                    SetDontCreateColumn(customNode, ToBool(GetRowValue(row, "KHONGTAOCOT")));
                    SetColumnFormula(customNode, GetRowValue(row, "FORMULA").ToString());
                    SetColumnReplace(customNode, GetRowValue(row, "REPLACE").ToString());
                    SetColumnSelectOrder(customNode, GetRowValue(row, "SELECTORDER").ToString());
                    SetColumnReadOnly(customNode, ToBool(GetRowValue(row, "READONLY")));
                    SetColumnSort(customNode, GetRowValue(row, "SORT").ToString());
                    SetColumnTotal(customNode, GetRowValue(row, "TOTAL").ToString());
                    ApplyColumnText(customNode, GetRowValue(row, "PARAMID").ToString());
                    ApplyColumnFilter(customNode, GetRowValue(row, "CUSTOMCOLTYPE").ToString());
                    ((TreeModel)treeModel).Nodes.Add(customNode);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Recursively expands only children that have their own child nodes, so leaves are left
        /// untouched.
        /// </summary>
        private void ExpandChildren(TreeNodeAdv node)
        {
            foreach (TreeNodeAdv child in node.Children)
            {
                if ((child.Tag as ColumnNode).Nodes.Count > 0)
                {
                    ExpandNode(child);
                    ExpandChildren(child);
                }
            }
        }

        /// <summary>
        /// The column names here are the keys LoadLayout reads by name. Renaming or removing one
        /// breaks loading of that field.
        /// </summary>
        internal static DataTable CreateColumnSchema()
        {
            DataTable dataTable = new DataTable();
            dataTable.TableName = "Data";
            dataTable.Columns.Add("CHECKED", typeof(bool));
            dataTable.Columns.Add("COLID", typeof(string));
            dataTable.Columns.Add("TABLEID", typeof(string));
            dataTable.Columns.Add("TOTAL", typeof(string));
            dataTable.Columns.Add("SORT", typeof(string));
            dataTable.Columns.Add("CONDITION", typeof(string));
            dataTable.Columns.Add("NOTEMPTY", typeof(bool));
            dataTable.Columns.Add("NOTDUPLICATE", typeof(bool));
            dataTable.Columns.Add("FORMULA", typeof(string));
            dataTable.Columns.Add("PARAMID", typeof(string));
            dataTable.Columns.Add("CAPTION", typeof(string));
            dataTable.Columns.Add("KHONGTAOCOT", typeof(bool));
            dataTable.Columns.Add("READONLY", typeof(bool));
            dataTable.Columns.Add("REPLACE", typeof(string));
            dataTable.Columns.Add("ALIAS", typeof(string));
            dataTable.Columns.Add("CUSTOMFIELD", typeof(string));
            dataTable.Columns.Add("CUSTOMCOLTYPE", typeof(string));
            dataTable.Columns.Add("SELECTORDER", typeof(string));
            dataTable.Columns.Add("PARENTID", typeof(string));
            return dataTable;
        }

        public void ActiveInput()
        {
            SelectControl(this);
        }

        /// <summary>
        /// Runs on a check change. It pushes the node's state to all descendants, updates
        /// DontCreateColumn on parent nodes, then walks up through the ancestors.
        /// </summary>
        private void UpdateCheckStates(object sender, TreePathEventArgs e)
        {
            ColumnNode node = (ColumnNode)GetPathLastNode(GetEventPath(e));
            SetChildrenChecked(node, GetColumnChecked(node));
            bool isChecked = GetColumnChecked(node);
            if (node.Nodes.Count > 0)
            {
                // A node with children gets DontCreateColumn equal to its own checked state.
                SetDontCreateColumn(node, isChecked);
            }
            // When autoExpand is set, unchecking stops here and every ancestor keeps its state.
            if (!isChecked && autoExpand)
            {
                return;
            }
            node = GetNodeParent(node) as ColumnNode;
            while (node != null)
            {
                // Example: P has checked children A and B. Unchecking A finds B still checked, so
                // P stays checked and the walk ends. Unchecking B afterwards unchecks P and moves
                // on to P's parent.
                if (!isChecked)
                {
                    bool anyChildChecked = false;
                    using (IEnumerator<Node> enumerator = node.Nodes.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            ColumnNode child = (ColumnNode)enumerator.Current;
                            if (GetColumnChecked(child))
                            {
                                anyChildChecked = true;
                                break;
                            }
                        }
                    }
                    if (anyChildChecked)
                    {
                        return;
                    }
                    SetColumnChecked(node, false);
                }
                else
                {
                    // An ancestor that is checked only because of a descendant gets
                    // DontCreateColumn set. An ancestor that was already checked keeps its flag.
                    if (!GetColumnChecked(node))
                    {
                        SetDontCreateColumn(node, true);
                    }
                    SetColumnChecked(node, true);
                }
                node = GetNodeParent(node) as ColumnNode;
            }
        }

        /// <summary>
        /// Depth-first and recursive, so every descendant at any depth receives the same state.
        /// </summary>
        private void SetChildrenChecked(ColumnNode node, bool isChecked)
        {
            foreach (Node item in node.Nodes)
            {
                ColumnNode child = (ColumnNode)item;
                SetColumnChecked(child, isChecked);
                if (child.Nodes.Count > 0)
                {
                    SetChildrenChecked(child, isChecked);
                }
            }
        }

        private void UpdateButtonStates(object sender, CancelEventArgs e)
        {
            // Enabled only once isInitialized is true.
            SetToolStripItemEnabled(canCopy, isInitialized);
            // Needs non-empty ClipboardItems text and allowSelect.
            SetToolStripItemEnabled(canRemove, GetStringLength(ClipboardItems) > 0 && allowSelect);
            // Needs allowSelect, a selected node and a non-empty column default on that node.
            SetToolStripItemEnabled(canMoveUp, allowSelect && GetSelectedNode(SourceItem) != null && GetStringLength(GetColumnDefault((ColumnNode)GetNodeTag(GetSelectedNode(SourceItem)))) > 0);
            // Needs at least one node counted by GetReadOnlyNodeCount among the root's children,
            // and the selection must be the first root child.
            SetToolStripItemEnabled(isFirstChildSelected, GetReadOnlyNodeCount(((TreeNodeAdv)GetTreeRoot(SourceItem)).Children) > 0 && GetSelectedNode(SourceItem) == (object)((TreeNodeAdv)GetTreeRoot(SourceItem)).Children[0]);
        }
    }
}
