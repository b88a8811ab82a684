namespace App.Reporting
{
    internal partial class ReportEditForm
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal System.Windows.Forms.TextBox signTextBox;
        /// <summary>
        /// The Krypton page and the grid columns must keep these types, because InitializeComponent
        /// assigns objects of them.
        /// </summary>
        internal ComponentFactory.Krypton.Navigator.KryptonPage sqlPage;
        internal System.Windows.Forms.LinkLabel getDataLink;
        internal System.Windows.Forms.Button okButton;
        internal System.Windows.Forms.DataGridViewTextBoxColumn titleColumn;
        internal System.Windows.Forms.DataGridViewTextBoxColumn noteColumn;
    }
}
