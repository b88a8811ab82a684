namespace App.Controls
{
    internal partial class ControlAccessors
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal FastColoredTextBoxNS.FastColoredTextBox sqlEditor;
        internal System.Windows.Forms.ToolStripSeparator separator6;
        internal System.Windows.Forms.TabControl resultTabs;
        internal System.Drawing.Size Size;
    }
}
