namespace ElleTix.Sys
{
    public partial class SystemConfiguration
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal System.ComponentModel.Container componentContainer;
        internal ComponentFactory.Krypton.Toolkit.KryptonPanel mainPanel;
        internal System.Windows.Forms.Button searchButton;
        internal ComponentFactory.Krypton.Toolkit.KryptonSplitContainer splitContainer;
        internal No1TreeTable tvMain;
        internal ComponentFactory.Krypton.Navigator.KryptonNavigator PageNavigator;
        internal ComponentFactory.Krypton.Navigator.KryptonPage GeneralPage;
        internal System.Windows.Forms.TreeView objectTreeView;
        internal No1TreeTable designTable;
        internal System.Windows.Forms.LinkLabel editDesignLink;
        internal System.Windows.Forms.Label passwordPromptLabel;
        internal No1TextBox passwordTextBox;
        internal System.Windows.Forms.Button unlockButton;
        internal ComponentFactory.Krypton.Navigator.KryptonPage PrinterPage;
        internal ComponentFactory.Krypton.Navigator.KryptonPage ExtraPage;
        internal System.Windows.Forms.Button cancelButton;
        internal System.Windows.Forms.Button SaveButton;
        internal System.Windows.Forms.Panel headerPanel;
        internal System.Windows.Forms.PictureBox headerPictureBox;
        internal System.Windows.Forms.Label titleLabel;
        internal System.Windows.Forms.Timer blinkTimer;
    }
}
