/*
 * Sets the shared clipboard text to empty for all tree views.
 */
using System.Windows.Forms;
using ElleTix.Sys;

namespace ColumnTreeEditor
{
    partial class ColumnTreeView : UserControl, INo1Control
    {
        /// <summary>
        /// Runs once, before the first instance or static member is used.
        /// </summary>
        static ColumnTreeView()
        {
            ClipboardItems = "";
        }
    }
}
