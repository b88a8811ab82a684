using System.Windows.Forms;

namespace ElleTix.Sys.Ts
{
	/// <summary>Quick notes of touch mode (the menu's Ghi chú key): the quick-notes window, filling the screen.</summary>
	internal class QuickNoteTs : QuickNoteApp.QuickNoteForm
	{
		public QuickNoteTs()
		{
			WindowState = FormWindowState.Maximized;
		}
	}
}
