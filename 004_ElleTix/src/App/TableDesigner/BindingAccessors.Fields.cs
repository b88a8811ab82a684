namespace App.TableDesigner
{
    internal partial class BindingAccessors
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal System.Windows.Forms.ToolStripButton tsbMauSac;
        internal System.Windows.Forms.CheckBox chkReadOnly;
        internal System.Drawing.Size Size;
    }
}
