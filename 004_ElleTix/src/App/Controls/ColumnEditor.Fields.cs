using ComponentFactory.Krypton.Toolkit;
using ElleTix.Sys;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Controls
{
    internal partial class ColumnEditor
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal System.Windows.Forms.Label label3;
        internal DataGridViewComboBoxColumn colLoaiControl;
        internal DataGridViewComboMenuColumn colFomat;
        /// <summary>
        /// Inside this class, the name Size refers to this field and hides any inherited member of
        /// that name.
        /// </summary>
        internal System.Drawing.Size Size;
    }
}
