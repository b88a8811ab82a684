using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>
    /// The main window's fixed items whose screens other parts of the framework hold: password,
    /// image library, add-ins, users and rights.
    /// </summary>
    public partial class MiraRix
    {
        static partial void ConnectScreens(App.Shell.MainForm main)
        {
            OnClick(main.FileMenuItem, "đổiMậtkhẩuĐăngNhậpToolStripMenuItem", delegate { ShowFormDialog(new PasswordChange.PasswordChangeController((IChangePassword)InvokeChangePasswordDialog(OnCreateChangePasswordDialog)).Form); });
            OnClick(main.ManagementItem, "thưViệnẢnhToolStripMenuItem", delegate { ShowFormDialog(new ImageLibrary.ImageLibraryForm()); });
            OnClick(main.ManagementItem, "quảnLýChứcNăngCàiThêmToolStripMenuItem", delegate { ShowFormDialog(new PluginManagement.PluginManagerForm()); });
            OnClick(main.ManagementItem, "ngườiDùngVàPhânQuyềnToolStripMenuItem", delegate { ShowFormDialog(new ElleTix.Sys.GUI.UserMg()); });
        }
    }
}
