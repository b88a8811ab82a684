using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace App.BandTables
{
    internal partial class BandTableForm
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal ElleTix.Sys.No1CheckBox sqlModeCheckBox;
        /// <summary>
        /// These names must match the assignments in InitializeComponent; renaming only one side
        /// breaks the build.
        /// </summary>
        internal ComponentFactory.Krypton.Navigator.KryptonPage quickSetupPage;
        internal System.Windows.Forms.DataGridView paramGrid;
        internal System.Windows.Forms.DataGridViewTextBoxColumn paramNoteColumn;
        internal System.Windows.Forms.Panel paramPanel;
    }
}
