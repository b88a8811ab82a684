/*
 * Exposes the column tree editor's value as a byte array and keeps the tree's check marks
 * consistent. Reading EditValue converts the result of ExportToTable with ConvertTableToArray, and
 * writing it rebuilds the tree through LoadFields. LoadFields fills dataView, looks up the table
 * named by the first row's TABLEID, adds that table's node and columns, then appends a node for
 * each row flagged CUSTOMFIELD. OnNodeFilter pushes a check change down to all descendants and up
 * through the ancestors, while UpdateButtonStates enables toolbar items from hasChanges, allowDrag
 * and the selection. CreateFieldTable defines the columns the exchanged table uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Aga.Controls.Tree;
using ElleTix.Utils;
using System.Collections;
using DbMapping;
using ElleTix.Sys;
using ReportDesigner;
using ElleTix.Designer;
using ReportColumns;
using FCTB = FastColoredTextBoxNS.FastColoredTextBox;
using Cell = SourceGrid.Cells.Cell;

namespace ColumnDesigner
{
    internal partial class ColumnTreeEditor : UserControl, INo1Control
    {
        public event No1ControlChangedHandler OnEditValueChanged
        {
            // Subscribers are combined into and removed from the editValueChanged field, and the
            // result is cast back to the handler type.
            add { editValueChanged = (No1ControlChangedHandler)CombineHandlers(editValueChanged, value); }
            remove { editValueChanged = (No1ControlChangedHandler)RemoveHandler(editValueChanged, value); }
        }

        /// <summary>
        /// Type: byte[]
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public object EditValue
        {
            get
            {
                // Each read builds a new result from the tree's current state.
                return ConvertTableToArray(ExportToTable());
            }
            set
            {
                // A null value passes the cast and LoadFields then skips the fill, but a non-null
                // value of any other type throws InvalidCastException.
                LoadFields((byte[])value);
            }
        }

        /// <summary>
        /// Khóa event
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool LockEvent { get { return isLoaded; } set { isLoaded = value; } }

        /// <summary>
        /// Reports false whatever the tree contains.
        /// </summary>
        public bool IsEmpty { get { return false; } }

        public void ActiveInput()
        {
            ActivateControl(this);
        }

        public void LoadFields(byte[] data)
        {
            // dataView is replaced before filling, so a null argument leaves only the fallback
            // table, and a table with no rows returns below before the tree is touched.
            dataView = GetFallbackBrush();
            if (data != null)
                FillDataTable(data, dataView);
            if (GetRowCount(GetRows(dataView)) <= 0) return;

            // Only the first row's TABLEID is read, and later rows are not checked against it.
            string tableId = GetRowValue(GetRowAt(GetRows(dataView), 0), "TABLEID").ToString();
            STABLEDESCRow table = (STABLEDESCRow)FindTableById(tableId);
            // For an unknown table id, nothing is added and the image list is not rebuilt.
            if (table == null) return;

            RebuildImageList();
            // Uses image index 0, so RebuildImageList must leave at least one image.
            ColumnNode tableNode = new ColumnNode((string)GetTableDescription(table), (Image)GetImageAt(GetImages(imageList), 0));
            ((Aga.Controls.Tree.TreeModel)TreeModel).Nodes.Add(tableNode);
            tableNode.UserData = table;
            LoadTableColumns(tableNode, true);
            // Children[0] of the root is taken to be the table node just added, which holds only
            // when the model had no earlier nodes.
            ExpandNode(((TreeNodeAdv)GetRootNode(SelectedNode)).Children[0]);
            // ClearChildren expands every descendant that has children, recursively.
            ClearChildren(((TreeNodeAdv)GetRootNode(SelectedNode)).Children[0]);

            IEnumerator rows = (IEnumerator)GetRowEnumerator(GetRows(dataView));
            try
            {
                while (AdvanceEnumerator(rows))
                {
                    DataRow row = (DataRow)GetCurrentItem(rows);
                    // CUSTOMFIELD is a string column converted with ToBool, and unflagged rows are
                    // skipped because the table's own columns came from LoadTableColumns.
                    if (!ToBool(GetRowValue(row, "CUSTOMFIELD"))) continue;

                    ColumnNode field = new ColumnNode("[Custom Field]", (Image)GetImageAt(GetImages(imageList), 0));
                    SetCheckedState(field, true);
                    SetAlias(field, GetRowValue(row, "ALIAS").ToString());
                    SetCaption(field, GetRowValue(row, "CAPTION").ToString());
                    SetCondition(field, GetRowValue(row, "CONDITION").ToString());
                    SetNotEmpty(field, ToBool(GetRowValue(row, "NOTEMPTY")));
                    SetNotDuplicate(field, ToBool(GetRowValue(row, "NOTDUPLICATE")));
                    SetColumnChecked(field, true);
                    SetDontCreateColumn(field, ToBool(GetRowValue(row, "KHONGTAOCOT")));
                    SetFormula(field, GetRowValue(row, "FORMULA").ToString());
                    SetReplace(field, GetRowValue(row, "REPLACE").ToString());
                    SetSelectOrder(field, GetRowValue(row, "SELECTORDER").ToString());
                    SetReadOnly2(field, ToBool(GetRowValue(row, "READONLY")));
                    SetSort(field, GetRowValue(row, "SORT").ToString());
                    SetTotal(field, GetRowValue(row, "TOTAL").ToString());
                    ApplyExpression(field, GetRowValue(row, "PARAMID").ToString());
                    RemoveCondition(field, GetRowValue(row, "CUSTOMCOLTYPE").ToString());
                    ((Aga.Controls.Tree.TreeModel)TreeModel).Nodes.Add(field);
                }
            }
            finally
            {
                // Disposes the enumerator when it implements IDisposable, as a foreach loop would.
                IDisposable disposable = rows as IDisposable;
                if (disposable != null) DisposeObject(disposable);
            }
        }

        /// <summary>
        /// Goes depth first, expanding each child whose ColumnNode has nodes and then recursing
        /// into it, while leaves are skipped.
        /// </summary>
        private void ClearChildren(TreeNodeAdv c)    { foreach (TreeNodeAdv _TreeNodeAdv in c.Children) { if (GetChildCount((GetNodeTag(_TreeNodeAdv) as ColumnNode).Nodes) <= 0) continue; ExpandNode(_TreeNodeAdv); ClearChildren(_TreeNodeAdv); } }

        private void OnNodeFilter(object sender, TreePathEventArgs e)
        {
            ColumnNode node = (ColumnNode)GetLastNode(GetEventPath(e));
            // Applies the node's new state to all descendants before any ancestor is updated.
            SetChildrenChecked(node, IsColumnChecked(node));
            bool isChecked = IsColumnChecked(node);
            // On a node with children, the don't-create-column flag follows its checked state.
            if (GetChildCount(node.Nodes) > 0)
                SetDontCreateColumn(node, isChecked);
            // In read-only mode an uncheck stops here and does not walk up the ancestors.
            if (!isChecked && isReadOnly) return;

            node = GetParentNode(node) as ColumnNode;
            while (node != null)
            {
                // When unchecking, an ancestor is cleared only if none of its children is still
                // checked. For example, unchecking one of two checked siblings stops at their
                // parent, which stays checked.
                if (!isChecked)
                {
                    bool hasCheckedChild = false;
                    foreach (ColumnNode child in node.Nodes)
                    {
                        if (IsColumnChecked(child))
                        {
                            hasCheckedChild = true;
                            break;
                        }
                    }
                    if (hasCheckedChild) return;
                    SetColumnChecked(node, false);
                }
                else
                {
                    // When checking, an ancestor that was unchecked is marked as
                    // don't-create-column before it is checked, while an ancestor that was already
                    // checked keeps its flag.
                    if (!IsColumnChecked(node))
                        SetDontCreateColumn(node, true);
                    SetColumnChecked(node, true);
                }
                node = GetParentNode(node) as ColumnNode;
            }
        }

        /// <summary>
        /// Recurses through every level, so every descendant ends up with the same state.
        /// </summary>
        private void SetChildrenChecked(ColumnNode node, bool isChecked)
        {
            foreach (ColumnNode child in node.Nodes)
            {
                SetColumnChecked(child, isChecked);
                if (GetChildCount(child.Nodes) > 0)
                    SetChildrenChecked(child, isChecked);
            }
        }

        private void UpdateButtonStates(object sender, CancelEventArgs e)
        {
            SetItemEnabled(cellPadding, hasChanges);
            // Expand needs non-empty ColumnDefinitions and allowDrag.
            SetItemEnabled(expandButton, GetStringLength(ColumnDefinitions) > 0 && allowDrag);
            // Remove also needs a selected node whose computed value is a non-empty string.
            SetItemEnabled(removeButton, allowDrag && GetSelectedNode(SelectedNode) != null && GetStringLength(GetComputedValue((ColumnNode)GetNodeTag(GetSelectedNode(SelectedNode)))) > 0);
            // Collapse is enabled only when something is selected and the selection is the root's
            // first child.
            SetItemEnabled(collapseButton, GetSelectedCount(((TreeNodeAdv)GetRootNode(SelectedNode)).Children) > 0 && GetSelectedNode(SelectedNode) == (object)((TreeNodeAdv)GetRootNode(SelectedNode)).Children[0]);
        }

        #region Khai báo, make data

        /// <summary>
        /// Builds the "Data" schema that LoadFields reads. NOTEMPTY, NOTDUPLICATE, KHONGTAOCOT,
        /// READONLY and CHECKED are typed bool, while CUSTOMFIELD is a string that is converted
        /// when read.
        /// </summary>
        internal static DataTable CreateFieldTable()
        {
            DataTable dt = new DataTable("Data");
            dt.Columns.Add("CHECKED", typeof(bool));
            dt.Columns.Add("COLID", typeof(string));
            dt.Columns.Add("TABLEID", typeof(string));
            dt.Columns.Add("TOTAL", typeof(string));
            dt.Columns.Add("SORT", typeof(string));
            dt.Columns.Add("CONDITION", typeof(string));
            dt.Columns.Add("NOTEMPTY", typeof(bool));
            dt.Columns.Add("NOTDUPLICATE", typeof(bool));
            dt.Columns.Add("FORMULA", typeof(string));
            dt.Columns.Add("PARAMID", typeof(string));
            dt.Columns.Add("CAPTION", typeof(string));
            dt.Columns.Add("KHONGTAOCOT", typeof(bool));
            dt.Columns.Add("READONLY", typeof(bool));
            dt.Columns.Add("REPLACE", typeof(string));
            dt.Columns.Add("ALIAS", typeof(string));
            dt.Columns.Add("CUSTOMFIELD", typeof(string));
            dt.Columns.Add("CUSTOMCOLTYPE", typeof(string));
            dt.Columns.Add("SELECTORDER", typeof(string));
            dt.Columns.Add("PARENTID", typeof(string));

            return dt;
        }
        #endregion

    }
}
