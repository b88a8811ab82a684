// Stand-in for the Krypton toolkit's form: a plain WinForms Form that keeps its palette settings,
// written from the project's callers.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class VisualForm : Form
    {
        /// <summary>The custom palette used when PaletteMode is Custom.</summary>
        public IPalette Palette { get; set; }

        public PaletteMode PaletteMode { get; set; } = PaletteMode.Global;
    }

    public class KryptonForm : VisualForm
    {
    }
}
