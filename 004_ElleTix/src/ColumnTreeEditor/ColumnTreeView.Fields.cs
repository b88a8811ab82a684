namespace ColumnTreeEditor
{
    internal partial class ColumnTreeView
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal System.ComponentModel.IContainer components;
        internal Aga.Controls.Tree.TreeViewAdv SourceItem;
        internal Aga.Controls.Tree.TreeColumn delayTimer;
        internal Aga.Controls.Tree.TreeColumn badgeControl;
        internal Aga.Controls.Tree.TreeColumn collapseButton;
        internal Aga.Controls.Tree.TreeColumn headerColumn;
        internal Aga.Controls.Tree.TreeColumn hasContent;
        internal Aga.Controls.Tree.TreeColumn animationTimer;
        internal Aga.Controls.Tree.TreeColumn visibleControl;
        internal Aga.Controls.Tree.TreeColumn refreshControl;
        internal Aga.Controls.Tree.TreeColumn toggleControl;
        internal Aga.Controls.Tree.TreeColumn contextControl;
        internal Aga.Controls.Tree.TreeColumn enabledControl;
        internal Aga.Controls.Tree.TreeColumn groupControl;
        internal Aga.Controls.Tree.TreeColumn valueControl;
        internal Aga.Controls.Tree.TreeColumn keyControl;
        internal System.Windows.Forms.ContextMenuStrip tooltipControl;
        internal System.Windows.Forms.ToolStripMenuItem rowHeightControl;
        internal System.Windows.Forms.ToolStripMenuItem isFirstChildSelected;
        internal System.Windows.Forms.ToolStripSeparator headerControl;
        internal System.Windows.Forms.ToolStripMenuItem canCopy;
        internal System.Windows.Forms.ToolStripMenuItem rowControl;
        internal System.Windows.Forms.ToolStripMenuItem canMoveUp;
        internal System.Windows.Forms.ToolStripMenuItem canRemove;
        internal System.Windows.Forms.ToolStripSeparator columnControl;
        internal System.Windows.Forms.ToolStripMenuItem statusControl;
        internal System.Windows.Forms.ToolStripMenuItem summaryControl;
        internal System.Windows.Forms.ToolStripSeparator nameControl;
        internal System.Windows.Forms.ToolStripMenuItem copyViewToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem rootControl;
        internal System.Windows.Forms.ToolStripMenuItem pathText;
        internal Aga.Controls.Tree.NodeControls.NodeCheckBox iconControl;
        internal Aga.Controls.Tree.NodeControls.NodeIcon checkControl;
        internal Aga.Controls.Tree.NodeControls.NodeTextBox subtitleText;
        internal Aga.Controls.Tree.NodeControls.NodeTextBox ntxtCaption;
        internal Aga.Controls.Tree.NodeControls.NodeComboBox indicatorControl;
        internal Aga.Controls.Tree.NodeControls.NodeComboBox nodeIdControl;
        internal Aga.Controls.Tree.NodeControls.NodeTextBox spacingControl;
        internal Aga.Controls.Tree.NodeControls.NodeTextBox focusControl;
        internal Aga.Controls.Tree.NodeControls.NodeTextBox scrollControl;
        internal Aga.Controls.Tree.NodeControls.NodeCheckBox labelControl;
        internal Aga.Controls.Tree.NodeControls.NodeCheckBox menuControl;
        internal Aga.Controls.Tree.NodeControls.NodeTextBox sortControl;
        internal Aga.Controls.Tree.NodeControls.NodeTextBox titleText;
        internal Aga.Controls.Tree.NodeControls.NodeTextBox countControl;
        internal Aga.Controls.Tree.NodeControls.NodeCheckBox lineControl;
        internal Aga.Controls.Tree.NodeControls.NodeCheckBox cellControl;
        internal System.Windows.Forms.ImageList imageList;
        internal System.Windows.Forms.ToolStripMenuItem footnoteControl;
    }
}
