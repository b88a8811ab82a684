/*
 * Menu and clipboard handlers for the column tree view. Most handlers read the selected row of
 * SourceItem, return early when nothing is selected, and then work on the ColumnNode tagged to
 * that row. ClipboardItems is state shared between handlers: CaptureSelectedValue fills it and
 * ApplyCapturedValue writes it into another node, so a capture must come before an apply.
 * EditValue holds byte data that is copied to the clipboard, pasted back from it, or loaded into a
 * ViewLoader to copy its SQL text.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Aga.Controls.Tree;
using ElleTix.Sys;
using ColumnModel;
using ConditionEditor;

namespace ColumnTreeEditor
{
    internal partial class ColumnTreeView : UserControl, INo1Control
    {
        /// <summary>
        /// Stores an identifier for the selected node in ClipboardItems, where ApplyCapturedValue
        /// reads it later. A node backed by a column row gives its column id; otherwise the stable
        /// description id of its payload is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CaptureSelectedValue(object c, EventArgs e)
        {
            if (GetSelectedNode(SourceItem) == null)
            {
                return;
            }
            ColumnNode node = GetNodeTag(GetSelectedNode(SourceItem)) as ColumnNode;
            if (node.ColumnRow != null)
            {
                ClipboardItems = GetColumnId(node.ColumnRow);
            }
            else
            {
                ClipboardItems = GetStableDescId(node.Payload);
            }
        }

        /// <summary>
        /// Sets the selected node's column text to an empty string. Unlike ApplyCapturedValue, it
        /// does not call RefreshTreeView afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearNodeText(object c, EventArgs e)
        {
            if (GetSelectedNode(SourceItem) == null)
            {
                return;
            }
            ColumnNode node = GetNodeTag(GetSelectedNode(SourceItem)) as ColumnNode;
            ApplyColumnText(node, "");
        }

        /// <summary>
        /// Writes the last captured value into the selected node, then refreshes the tree so the
        /// new text appears.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyCapturedValue(object c, EventArgs e)
        {
            if (GetSelectedNode(SourceItem) == null)
            {
                return;
            }
            ColumnNode node = GetNodeTag(GetSelectedNode(SourceItem)) as ColumnNode;
            ApplyColumnText(node, ClipboardItems);
            RefreshTreeView(SourceItem);
        }

        /// <summary>
        /// Clears the tree model's nodes only when the user answers Yes to the confirmation prompt.
        /// Any other answer leaves the tree unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConfirmAndClearNodes(object c, EventArgs e)
        {
            if (ConfirmYesNo("Bạn có muốn thực hiện xóa bảng gốc không?") != DialogResult.Yes)
            {
                return;
            }
            ClearNodes(((TreeModel)treeModel).Nodes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComposeKeyText(object c, EventArgs e)
        {
            if (GetSelectedNode(SourceItem) == null)
            {
                return;
            }
            ColumnNode node = GetNodeTag(GetSelectedNode(SourceItem)) as ColumnNode;
            string keyText;
            // True only when the node has a parent, a grandparent and a great-grandparent, so that
            // it is at least three levels below the top.
            bool nested = GetNodeParent(node) != null
                && GetNodeParent(GetNodeParent(node)) != null
                && GetNodeParent(GetNodeParent(GetNodeParent(node))) != null;
            if (nested)
            {
                ColumnNode parent = GetNodeParent(node) as ColumnNode;
                if (parent.ColumnRow != null)
                {
                    // For a column-backed parent, the prefix is the name of the table that the
                    // column references, followed by an underscore.
                    keyText = (string)ConcatStrings(GetStableDescName(LoadTableById(GetColumnRefTableId(parent.ColumnRow))), "_");
                }
                else
                {
                    keyText = (string)ConcatStrings(GetStableDescName(parent.Payload), "_");
                }
                if (node.ColumnRow != null)
                {
                    keyText = (string)ConcatStrings(keyText, GetColumnName(node.ColumnRow));
                }
                else
                {
                    // Example: with a parent prefix of "Order_" and a node payload named
                    // "Customer", the key becomes "Order_CustomerID".
                    keyText = (string)ConcatStrings(keyText, ConcatStrings(GetStableDescName(node.Payload), "ID"));
                }
            }
            else if (node.ColumnRow != null)
            {
                keyText = (string)GetColumnName(node.ColumnRow);
            }
            else
            {
                keyText = (string)ConcatStrings(GetStableDescName(node.Payload), "ID");
            }
            try
            {
                // Any exception from the clipboard copy is discarded, so the command ends
                // silently.
                CopyTextToClipboard(keyText);
            }
            catch { }
        }

        /// <summary>
        /// Appends a custom-field node at the top level of the model, using the first image in
        /// imageList. When treeModel is null, LoadImages runs first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddCustomField(object c, EventArgs e)
        {
            if (treeModel == null)
            {
                LoadImages();
            }
            // A root table must already exist; with zero top-level nodes the user is warned and
            // nothing is added.
            if (GetNodeCount(((Node)GetModelRoot(treeModel)).Nodes) == 0)
            {
                ShowWarningMessage("Mời bạn thêm bảng gốc trước");
                return;
            }
            ColumnNode node = new ColumnNode("[Custom Field]", (Image)GetImageAt(GetImageListImages(imageList), 0));
            SetColumnFlag(node, true);
            ((TreeModel)treeModel).Nodes.Add(node);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveSelectedNode(object c, EventArgs e)
        {
            if (GetSelectedNode(SourceItem) == null)
            {
                return;
            }
            // The node is removed only when IsColumnValid accepts it; otherwise the command does
            // nothing.
            if (!IsColumnValid(GetNodeTag(GetSelectedNode(SourceItem)) as ColumnNode))
            {
                return;
            }
            ((TreeModel)treeModel).Nodes.Remove(GetNodeTag(GetSelectedNode(SourceItem)) as ColumnNode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRowDraw(object c, TreeViewRowDrawEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InputRandomData()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBackColor(Color c)
        {
            BackColor = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyEditValue(object c, EventArgs e)
        {
            CopyDataToClipboard(EditValue);
        }

        /// <summary>
        /// Accepts only clipboard data in byte-array format. When no such data is present,
        /// EditValue is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PasteEditValue(object c, EventArgs e)
        {
            object data = GetDataObject(GetClipboardData(), typeof(byte[]));
            if (data == null)
            {
                return;
            }
            EditValue = data;
        }

        /// <summary>
        /// Opens the condition editor seeded with the node's current condition. The edited
        /// condition is written back only when the dialog returns OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddNodeFromDialog(object c, EventArgs e)
        {
            if (GetSelectedNode(SourceItem) == null)
            {
                return;
            }
            ColumnNode node = GetNodeTag(GetSelectedNode(SourceItem)) as ColumnNode;
            ConditionEditorForm ef = new ConditionEditorForm((string)GetColumnCondition(node));
            if (ShowFormDialog(ef) != DialogResult.OK)
            {
                return;
            }
            SetColumnCondition(node, GetCondition(ef));
        }

        /// <summary>
        /// Loads EditValue as view bytes without a grid and copies the resulting raw SQL to the
        /// clipboard. A failed cast, load or copy is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PreviewView(object c, EventArgs e)
        {
            try
            {
                ViewLoader d = new ViewLoader((byte[])EditValue, (MiscDataGridView)null, false, false);
                CopyTextToClipboard(FetchRawSql(d, null));
            }
            catch { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetReadOnly()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetReadOnly()
        {

        }

        #region CleanUp
        /// <summary>
        /// Owned components are disposed only when disposing is true. The base class cleanup always
        /// runs afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool c)
        {
            if (c && (ownedComponents != null))
            {
                DisposeObject(ownedComponents);
            }
            base.Dispose(c);
        }
        #endregion
    }
}
