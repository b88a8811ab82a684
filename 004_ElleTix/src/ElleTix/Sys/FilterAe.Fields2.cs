namespace ElleTix.Sys
{
    partial class FilterAe
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal System.ComponentModel.IContainer components;
        /// <summary>
        /// InitializeComponent assigns each of these fields by name, so a field renamed or removed
        /// here must also change there or the form stops compiling.
        /// </summary>
        internal No1TextBox nameTextBox;
        internal System.Windows.Forms.Label nameLabel;
        internal No1TextBox descriptionTextBox;
        internal System.Windows.Forms.Label descriptionLabel;
        internal No1LookupEdit imageLookup;
        internal System.Windows.Forms.Label imageIndexLabel;
        /// <summary>
        /// The No1 types here are the program's own controls, declared the same way as the standard
        /// WinForms ones around them.
        /// </summary>
        internal No1FieldMapper fieldMapper;
        internal System.Windows.Forms.Panel headerPanel;
        internal System.Windows.Forms.Label titleLabel;
        internal System.Windows.Forms.PictureBox headerPicture;
        internal System.Windows.Forms.Button closeButton;
        internal System.Windows.Forms.Button cancelButton;
        internal System.Windows.Forms.TabControl mainTabs;
        internal System.Windows.Forms.TabPage sectionTab;
        internal System.Windows.Forms.DataGridView filterGrid;
        internal System.Windows.Forms.ToolStrip filterToolStrip;
        internal System.Windows.Forms.ToolStripButton newFilterButton;
        internal System.Windows.Forms.ToolStripButton editFilterButton;
        internal System.Windows.Forms.ToolStripButton deleteFilterButton;
        internal System.Windows.Forms.ToolStripSeparator filterSeparator;
        internal System.Windows.Forms.ToolStripButton moveFilterUpButton;
        internal System.Windows.Forms.ToolStripButton moveFilterDownButton;
        internal System.Windows.Forms.TabPage filterTab;
        internal System.Windows.Forms.DataGridView fieldsGrid;
        internal System.Windows.Forms.ToolStrip fieldToolStrip;
        internal System.Windows.Forms.ToolStripButton newFieldButton;
        internal System.Windows.Forms.ToolStripButton editFieldButton;
        internal System.Windows.Forms.ToolStripButton deleteFieldButton;
        internal System.Windows.Forms.ToolStripSeparator fieldSeparator;
        internal System.Windows.Forms.ToolStripButton moveFieldUpButton;
        internal System.Windows.Forms.ToolStripButton moveFieldDownButton;
        internal System.Windows.Forms.TabPage columnsTab;
        internal System.Windows.Forms.CheckBox newFilterCheck;
        internal System.Windows.Forms.GroupBox optionsGroup;
        internal System.Windows.Forms.CheckBox editableCheck;
        internal System.Windows.Forms.CheckBox requiredCheck;
        internal System.Windows.Forms.CheckBox visibleCheck;
        internal System.Windows.Forms.ImageList imageList;
        internal System.Windows.Forms.CheckBox defaultCheck;
        internal No1Manager manager;
        /// <summary>
        /// contentPanel is the only field typed from the Krypton Toolkit, so this form needs that
        /// library referenced.
        /// </summary>
        internal ComponentFactory.Krypton.Toolkit.KryptonPanel contentPanel;
        internal System.Windows.Forms.Label rowLabel;
    }
}
