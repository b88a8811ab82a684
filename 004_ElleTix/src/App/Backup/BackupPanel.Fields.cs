using System.Windows.Forms;
using System;

namespace App.Backup
{
    internal partial class BackupPanel
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal System.Drawing.Size Size;
    }
}
