using System.Windows.Forms;

namespace MdiWorkspace
{
    internal partial class MdiHostPanel
    {
        /// <summary>The panel's layout: the MDI client (made by the constructor) fills it.</summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            mdiClient.Dock = DockStyle.Fill;
            Name = "MdiHostPanel";
            Size = new System.Drawing.Size(400, 300);
            ResumeLayout(false);
        }
    }
}
