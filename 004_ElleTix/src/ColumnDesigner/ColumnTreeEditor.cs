/*
 * A WinForms user control that shows one table and its columns as a tree in a TreeViewAdv, and
 * lets the user swap the table and export the tree to a DataTable. The tree model is built lazily
 * by RebuildImageList, which binds a fresh ColumnTreeModel to the SelectedNode view. CreateNode
 * makes a table node, attaches it as the root only while the model is empty, and fills its columns
 * through LoadTableColumns. HandleEditRequest clears the root before CreateNode so the new table
 * becomes the root, then re-parents the old root's children under a matching column. Two DrawText
 * handlers restyle node text, and ReadOnly and AllowDrag switch column visibility and widths.
 */
namespace ColumnDesigner
{
    using Aga.Controls.Tree;
    using Aga.Controls.Tree.NodeControls;
    using ColumnTreeModels;
    using DbMapping;
    using ReportColumns;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using TableDialogs;
    using ElleTix.Sys;

    internal partial class ColumnTreeEditor : UserControl, INo1Control
    {
        /// <summary>
        /// Null until RebuildImageList runs; Title, AddRow and ExportToTable treat null as an empty
        /// tree, while HandleEditRequest and CreateNode build the model on demand.
        /// </summary>
        internal object TreeModel;
        /// <summary>
        /// Backing field for ShowIcons; its initial true matches that property's DefaultValue
        /// attribute.
        /// </summary>
        private bool hasChanges = true;
        private bool isReadOnly = false;
        private bool allowDrag = true;
        /// <summary>
        /// Filled once from GetFallbackBrush in RebuildImageList, and only while it is still null.
        /// </summary>
        private object dataView;
        private object editValueChanged;
        private bool isLoaded = false;
        internal static object ColumnDefinitions;
        private System.ComponentModel.IContainer components = null;
        private Aga.Controls.Tree.TreeColumn textWidthLimit;
        private Aga.Controls.Tree.TreeColumn titleColumn;
        private Aga.Controls.Tree.TreeColumn editableFlag;
        private Aga.Controls.Tree.TreeColumn timerInterval;
        private System.Windows.Forms.ContextMenuStrip labelControl;
        private System.Windows.Forms.ToolStripMenuItem iconControl;
        private System.Windows.Forms.ImageList imageList;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox searchBox;
        private Aga.Controls.Tree.NodeControls.NodeIcon sortOrder;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nameTextControl;
        private Aga.Controls.Tree.NodeControls.NodeComboBox rowBuffer;
        private Aga.Controls.Tree.NodeControls.NodeComboBox headerLabel;
        private Aga.Controls.Tree.NodeControls.NodeTextBox footerLabel;
        private Aga.Controls.Tree.NodeControls.NodeTextBox stateTracker;
        private Aga.Controls.Tree.TreeColumn toolbarButton;
        private Aga.Controls.Tree.TreeColumn dirtyFlag;
        private System.Windows.Forms.ToolStripMenuItem cellPadding;
        private System.Windows.Forms.ToolStripSeparator dataBinder;
        private System.Windows.Forms.ToolStripMenuItem removeButton;
        private System.Windows.Forms.ToolStripMenuItem expandButton;
        private System.Windows.Forms.ToolStripMenuItem collapseButton;
        private Aga.Controls.Tree.NodeControls.NodeTextBox dropTarget;
        private Aga.Controls.Tree.TreeColumn visibleFlag;
        private Aga.Controls.Tree.NodeControls.NodeTextBox groupHeader;
        private Aga.Controls.Tree.TreeColumn refreshFlag;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox filterText;
        private Aga.Controls.Tree.TreeColumn selectableFlag;
        private object panelControl;
        private Aga.Controls.Tree.TreeColumn contextMenu;
        private Aga.Controls.Tree.TreeColumn hoverFlag;
        private Aga.Controls.Tree.NodeControls.NodeTextBox keyBuffer;
        private Aga.Controls.Tree.NodeControls.NodeTextBox titleTextControl;
        private System.Windows.Forms.ToolStripMenuItem columnWidth;
        private Aga.Controls.Tree.TreeColumn indentLevel;
        private System.Windows.Forms.ToolStripSeparator nodeCache;
        private System.Windows.Forms.ToolStripMenuItem rowCache;
        private System.Windows.Forms.ToolStripMenuItem exportBuffer;
        private Aga.Controls.Tree.NodeControls.NodeTextBox loadCount;
        /// <summary>
        /// The tree view that RebuildImageList binds each new model to.
        /// </summary>
        internal Aga.Controls.Tree.TreeViewAdv SelectedNode;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox readOnlyCheckBox;
        private System.Windows.Forms.ToolStripMenuItem copyAsSqlMenuItem;
        private System.Windows.Forms.ToolStripSeparator tooltipText;
        private System.Windows.Forms.ToolStripMenuItem sourceTable;
        private System.Windows.Forms.ToolStripMenuItem columnMap;
        private System.Windows.Forms.ToolStripMenuItem busyFlag;
        private Aga.Controls.Tree.TreeColumn saveFlag;
        private Aga.Controls.Tree.TreeColumn themeName;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox zoomLevel;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox focusOwner;
        private object statusControl;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnTreeEditor()
        {
            // The title text column gets a highlight background and the name text column gets bold
            // text on an error brush, per node, through the two handlers below.
            BuildTreeLayout();
            ((BaseTextControl)titleTextControl).DrawText += new EventHandler<DrawEventArgs>(DrawNodeText);
            ((BaseTextControl)nameTextControl).DrawText += new EventHandler<DrawEventArgs>(DrawBoldNodeText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawBoldNodeText(object sender, DrawEventArgs e)
        {
            // The node's tag is read as a ColumnNode, and every check below runs on that result.
            ColumnNode node = GetNodeTag(GetEventNode(e)) as ColumnNode;
            // Bold styling applies only to a node that is not skipped for creation, is checked,
            // has a parent and has at least one child. For example, a checked column under the
            // table root with two child nodes is drawn bold, while a checked leaf column returns
            // here unchanged.
            if (GetSkipColumnCreation(node) || !IsColumnChecked(node) || GetParentNode(node) == null ||
                GetChildCount(node.Nodes) <= 0)
            {
                return;
            }

            // A new bold Font is derived from the current draw font on each draw call.
            SetDrawFont(e, new Font((Font)GetDrawFont(e), FontStyle.Bold));
            SetBackgroundBrush(e, GetErrorBrush());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawNodeText(object sender, DrawEventArgs e)
        {
            ColumnNode node = GetNodeTag(GetEventNode(e)) as ColumnNode;
            // Unchecked nodes are skipped, and so are selected ones, which leaves the selection's
            // own drawing untouched.
            if (!IsColumnChecked(node) || IsNodeSelected(GetEventNode(e)))
            {
                return;
            }

            SetBackgroundBrush(e, GetHighlightBrush());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildImageList()
        {
            if (dataView == null)
            {
                dataView = GetFallbackBrush();
            }

            // Each call creates a new model, so any tree already bound to SelectedNode is replaced
            // by an empty one.
            TreeModel = new ColumnTreeModel((ImageList)imageList);
            SetTreeModel(SelectedNode, TreeModel);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The title comes from the table name in the first root node's UserData; an absent
                // or empty model yields "".
                if (TreeModel != null && GetChildCount(((Aga.Controls.Tree.TreeModel)TreeModel).Nodes) != 0)
                {
                    return (string)GetTableName(((ColumnNode)(object)((Aga.Controls.Tree.TreeModel)TreeModel).Nodes[0]).UserData);
                }

                return "";
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(true)]
        public bool ShowIcons
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return hasChanges; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { hasChanges = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isReadOnly; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isReadOnly = value;
                // The editable column shows only when editing is allowed, while the visible,
                // selectable and hover columns follow the read-only value.
                SetColumnVisible(editableFlag, !value);
                SetColumnVisible(visibleFlag, value);
                SetColumnVisible(selectableFlag, value);
                // Only switching to read-only shows the refresh column and sets widths
                // (timerInterval 100, textWidthLimit 200); switching back does not hide that
                // column or restore those widths.
                if (value)
                {
                    SetColumnVisible(refreshFlag, value);
                    SetColumnWidth(timerInterval, 100);
                    SetColumnWidth(textWidthLimit, 200);
                }

                SetColumnVisible(hoverFlag, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnableNodes()
        {
            // Shows the refresh column regardless of the ReadOnly setting.
            SetColumnVisible(refreshFlag, true);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(true)]
        public bool AllowDrag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return allowDrag; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                allowDrag = value;
                // Enabling drag only stores the flag. Disabling hides the dirty column and widens
                // timerInterval to 250, and re-enabling later does not undo either change.
                if (allowDrag)
                {
                    return;
                }

                SetColumnVisible(dirtyFlag, false);
                SetColumnWidth(timerInterval, 250);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleEditRequest(object sender, EventArgs e)
        {
            if (TreeModel == null)
            {
                RebuildImageList();
            }

            object tableId;
            // With no root the dialog opens with an empty table id; otherwise it starts from the
            // current root table's id.
            if (GetChildCount(((Aga.Controls.Tree.TreeModel)TreeModel).Nodes) == 0)
            {
                tableId = "";
            }
            else
            {
                tableId = GetTableId(((object)((Aga.Controls.Tree.TreeModel)TreeModel).Nodes[0] as ColumnNode).UserData);
            }

            AddTableForm form = new AddTableForm((string)tableId);
            // Any result other than OK leaves the tree as it was.
            if (ShowFormDialog(form) != DialogResult.OK)
            {
                return;
            }

            // The chosen table is looked up by the reference id returned from the dialog.
            STABLEDESCRow table = (STABLEDESCRow)FindTableById(GetTableRefId(form));
            ColumnNode previous = null;
            // The old root is kept aside and the model is emptied first. CreateNode attaches a
            // node as root only when the model has no nodes, so this clearing is what lets the new
            // table become the root.
            if (GetChildCount(((Aga.Controls.Tree.TreeModel)TreeModel).Nodes) > 0)
            {
                previous = (ColumnNode)(object)((Aga.Controls.Tree.TreeModel)TreeModel).Nodes[0];
                ClearNodes(((Aga.Controls.Tree.TreeModel)TreeModel).Nodes);
            }

            ColumnNode created = CreateNode(table);
            IEnumerator<Node> enumerator = created.Nodes.GetEnumerator();
            try
            {
                while (AdvanceEnumerator(enumerator))
                {
                    ColumnNode child = (ColumnNode)(object)enumerator.Current;
                    // Only when an earlier table existed are its nodes carried over, and they go
                    // under the new table's column whose ReferencedColumn id equals the dialog's
                    // column reference. For example, if the old root held two nodes and the dialog
                    // named column X of the new table, both end up as children of column X.
                    if (previous != null && AreStringsEqual(GetColumnId(child.ReferencedColumn), GetColumnRefId(form)))
                    {
                        // The loop walks a snapshot list rather than previous.Nodes itself, which
                        // keeps it running unaffected by any change to previous.Nodes as its nodes
                        // are re-parented.
                        IEnumerator<Node> previousChildren = new List<Node>(previous.Nodes).GetEnumerator();
                        try
                        {
                            while (AdvanceEnumerator(previousChildren))
                            {
                                ColumnNode moved = (ColumnNode)(object)previousChildren.Current;
                                child.Nodes.Add((Node)moved);
                            }
                        }
                        finally
                        {
                            if (previousChildren != null)
                            {
                                DisposeObject(previousChildren);
                            }
                        }
                    }
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    DisposeObject(enumerator);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddRow(STABLEDESCRow row)
        {
            // A row is added only to an empty or not-yet-built tree; once a root exists, further
            // calls do nothing.
            if (TreeModel != null && GetChildCount(((Aga.Controls.Tree.TreeModel)TreeModel).Nodes) != 0)
            {
                return;
            }

            CreateNode(row);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ColumnNode CreateNode(STABLEDESCRow row)
        {
            if (TreeModel == null)
            {
                RebuildImageList();
            }

            // The node's text is the table description and its icon is the first image in
            // imageList.
            ColumnNode node = new ColumnNode((string)GetTableDescription(row),
                                             (Image)GetImageAt(GetImages(imageList), 0));
            // When a root already exists the node is returned without being attached, and callers
            // must place it themselves.
            if (GetChildCount(((Aga.Controls.Tree.TreeModel)TreeModel).Nodes) == 0)
            {
                ((Aga.Controls.Tree.TreeModel)TreeModel).Nodes.Add((Node)node);
            }

            // The row is stored on the node, and Title and HandleEditRequest later read the table
            // name and id from the root's UserData.
            node.UserData = row;
            LoadTableColumns(node, false);
            return node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable ExportToTable()
        {
            // The table comes from GetFallbackBrush cast to DataTable, and it is returned as is
            // when there is no model or no root.
            DataTable dataTable = (DataTable)GetFallbackBrush();
            if (TreeModel == null || GetChildCount(((Aga.Controls.Tree.TreeModel)TreeModel).Nodes) <= 0)
            {
                return dataTable;
            }

            IEnumerator<Node> enumerator = ((Aga.Controls.Tree.TreeModel)TreeModel).Nodes.GetEnumerator();
            try
            {
                while (AdvanceEnumerator(enumerator))
                {
                    ColumnNode node = (ColumnNode)(object)enumerator.Current;
                    // Root nodes that pass ValidateColumn are written straight to the table; all
                    // others are handed to WalkNodes with the same table.
                    if (ValidateColumn(node))
                    {
                        FillColumnRow(node, dataTable, false);
                    }
                    else
                    {
                        WalkNodes(node, dataTable);
                    }
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    DisposeObject(enumerator);
                }
            }

            return dataTable;
        }
    }
}
