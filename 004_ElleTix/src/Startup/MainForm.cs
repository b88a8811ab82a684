/*
 * Main window that enables double buffering on construction to reduce repaint flicker.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Startup
{
    class MainForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainForm()
        {
            DoubleBuffered = true;
        }
    }
}
