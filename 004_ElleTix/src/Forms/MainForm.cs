/*
 * Turns on double buffering for the main window while it is built, by casting the form to MainForm
 * and setting DoubleBuffered.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Forms
{
	internal partial class MainForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MainForm()
		{
			MainForm.EnableDoubleBuffer(this, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EnableDoubleBuffer(object obj, bool value)
		{
			((MainForm)obj).DoubleBuffered = value;
		}
	}
}
