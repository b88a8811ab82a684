using System.Windows.Forms;
using DbMapping;

namespace ElleTix.Sys
{
    /// <summary>
    /// Base of the screens hosted in a tab page or a configuration page. The host sets the menu row
    /// and the code runner, calls RunAction, places the control, then calls RefreshData.
    /// </summary>
    public class No1UserControl : UserControl
    {
        public No1UserControl()
        {
            DoubleBuffered = MiraRix.DoubleBufferedForNo1UserControl;
        }
        /// <summary>The menu row that opened this screen, or null.</summary>
        public SMENURow CallerMenuID { get; set; }
        /// <summary>The code runner (compiled screen code) that created this control.</summary>
        public object CodeRunner { get; set; }
        /// <summary>The page object the host talks to (e.g. an ISystemConfigPage): the control itself.</summary>
        public object HostedForm { get { return this; } }
        public object MUC { get { return this; } }

        /// <summary>Runs once the caller has set CallerMenuID and CodeRunner; screens override it.</summary>
        public virtual void RunAction() { }
        public void InitializeLayout() { RunAction(); }
        /// <summary>Runs after the control has been placed in its host; screens override it to load data.</summary>
        public virtual void RefreshData() { }
        public void ReloadState() { RefreshData(); }
    }
}
