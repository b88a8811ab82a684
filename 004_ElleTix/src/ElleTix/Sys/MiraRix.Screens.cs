using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>
    /// The main window's fixed items whose screens are not in the build yet: add-ins, users and rights.
    /// </summary>
    public partial class MiraRix
    {
        static partial void ConnectScreens(App.Shell.MainForm main)
        {
            OnClick(main.ManagementItem, "quảnLýChứcNăngCàiThêmToolStripMenuItem", delegate { ShowFormDialog(new PluginManagement.PluginManagerForm()); });
            OnClick(main.ManagementItem, "ngườiDùngVàPhânQuyềnToolStripMenuItem", delegate { ShowFormDialog(new ElleTix.Sys.GUI.UserMg()); });
        }
    }
}
