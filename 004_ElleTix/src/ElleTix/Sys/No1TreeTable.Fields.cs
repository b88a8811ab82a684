using ElleTix.Sys;

namespace ElleTix.Sys
{
    public partial class No1TreeTable
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal System.ComponentModel.IContainer components;
    }
}
