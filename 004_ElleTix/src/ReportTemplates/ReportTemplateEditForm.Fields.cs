using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;
using System.Collections.Generic;
using System.Windows.Forms;
using System;

namespace ReportTemplates
{
    internal partial class ReportTemplateEditForm
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal System.Windows.Forms.DataGridViewTextBoxColumn titleColumn;
        /// <summary>
        /// Inside this class these names bind to these fields, not to inherited members of the same
        /// name.
        /// </summary>
        internal System.Drawing.SizeF AutoScaleDimensions;
        internal System.Drawing.Size ClientSize;
        internal System.Windows.Forms.FormClosingEventHandler FormClosing;
    }
}
