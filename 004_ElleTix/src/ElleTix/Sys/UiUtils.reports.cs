using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;

namespace ElleTix.Sys
{
    public static partial class UiUtils
    {
        /// <summary>Closes the page shown in the active window's tabs (the main window's open screens).</summary>
        public static void CloseActiveTab()
        {
            KryptonNavigator tabs = Form.ActiveForm == null ? null : FindNavigator(Form.ActiveForm);
            if (tabs == null || tabs.SelectedPage == null) return;
            KryptonPage page = tabs.SelectedPage;
            tabs.Pages.Remove(page);
            page.Dispose();
        }

        private static KryptonNavigator FindNavigator(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is KryptonNavigator) return (KryptonNavigator)c;
                KryptonNavigator inner = FindNavigator(c);
                if (inner != null) return inner;
            }
            return null;
        }
    }
}
