using System;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>What a column shows when its drop-down is asked for: a menu or a form, by mode.</summary>
    public class DropDownRequestArgs : EventArgs
    {
        public DropDownMode mode;
        public ContextMenuStrip Menu;
        public Form DropDownForm;
    }
}
