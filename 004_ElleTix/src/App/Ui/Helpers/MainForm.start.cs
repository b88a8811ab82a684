using ElleTix.Sys;

namespace App.Ui.Helpers
{
    /// <summary>
    /// The developer tools window as the main window's Thiết kế buttons and MiraRix's QUẢN TRỊ item
    /// create it, while the window's own files (MainForm.Tools.cs with its constructor, and the rest)
    /// stay out of this build: the devtools area brings them in, and this file then goes.
    /// </summary>
    internal partial class MainForm : No1Form
    {
        public MainForm(int level)
        {
        }
    }
}
