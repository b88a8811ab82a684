/*
 * Static helpers that take an untyped object, cast it to Form, Control or ISupportInitialize, and
 * set a window property or finish initialization and layout on it. Passing an object of the wrong
 * type throws InvalidCastException.
 */
using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix.PluginHelper;
using System.ComponentModel;
using System.Windows.Forms.DataVisualization.Charting;
namespace ElleTix.Sys.GUI
{
    public partial class UserMg : No1Form
    {
        internal static void SetShowIcon(object control, bool value)
        {
            ((Form)control).ShowIcon = value;
        }

        internal static void SetShowInTaskbar(object control, bool value)
        {
            ((Form)control).ShowInTaskbar = value;
        }

        internal static void SetStartPosition(object control, FormStartPosition value)
        {
            ((Form)control).StartPosition = value;
        }

        /// <summary>
        /// Ends the initialization that BeginInit started on the component.
        /// </summary>
        internal static void EndComponentInit(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Passing true applies any pending layout requests right away; false leaves them pending.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Makes the same ResumeLayout call as ResumeControlLayout.
        /// </summary>
        internal static void ResumeControlLayoutAgain(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
    }
}
