/*
 * Defines what the host window exposes to plugins: its menu, toolbar, status bar and main tab
 * holder, four named menu items, and generic creation of captioned pages typed as any Control
 * subclass.
 */
using System.Windows.Forms;

namespace ElleTix.PluginHelper
{
    public interface IMain
    {
        MenuStrip Menu { get; }
        ToolStrip Toolbar { get;  }
        object TabMain { get; }
        StatusStrip StatusBar { get; }
        I CreatePage<I>(string caption) where I : Control;
        I CreatePage<I>(string caption, object[] args) where I : Control;

        ToolStripMenuItem FileMenuItem
        {
            get;
        }
        ToolStripMenuItem ManagementItem
        {
            get;
        }
        ToolStripMenuItem HelpItem
        {
            get;
        }
        ToolStripMenuItem OptionItem
        {
            get;
        }
    }
}
