using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace ElleTix.Sys
{
    public partial class FilterAe
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal DataGridViewTextBoxColumn descriptionColumn;
        internal DataGridViewTextBoxColumn captionColumn;
    }
}
