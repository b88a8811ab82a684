/*
 * Toolbar click handlers for the MenuTs control: one forwards the click to a registered handler,
 * one opens the system configuration form behind a check, one opens a quick-note form.
 */
using System.Windows.Forms;
using System;
using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;
using ElleTix.Sys.Ts;
using ElleTix.Sys.Properties;
namespace ElleTix.Sys
{
	/// <summary>
	///		Summary description for MenuTs.
	/// </summary>
	public partial class MenuTs : UserControl
	{
        private void RaiseClickIfAllowed(object sender, EventArgs e)
        {
            // Raises with this control as sender and empty args, so subscribers never see the
            // original toolbar item.
            if (clickHandler != null) clickHandler(this, EventArgs.Empty);
        }

        private void OpenSystemConfig(object sender, EventArgs e)
        {
            // When the check fails, the form is not opened.
            if (!Config.Check(DbMapping.Functions.Cấuhìnhtoànhệthống)) return;
            SystemConfiguration frmConfig = new SystemConfiguration();
            frmConfig.Show();
        }

        private void HandleNoOp(object sender, EventArgs e)
        {
        }

        private void OpenQuickNote(object sender, EventArgs e)
        {
            // Each click creates a new form, so repeated clicks open several windows.
            QuickNoteTs frm = new QuickNoteTs();
            frm.Show();
        }


	}
}
