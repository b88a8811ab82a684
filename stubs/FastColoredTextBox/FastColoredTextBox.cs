// Stand-in for FastColoredTextBoxNS.FastColoredTextBox, written from the project's callers: a multi-line,
// non-wrapping text box in a fixed-width font (the SQL and script editors). It keeps the editor settings the
// designer code makes (brackets, paddings, zoom, description file, ...); no syntax colouring.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public class FastColoredTextBox : TextBox, ISupportInitialize
    {
        private int zoom = 100;
        private readonly float baseSize;

        public FastColoredTextBox()
        {
            Multiline = true;
            AcceptsTab = true;
            AcceptsReturn = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            Font = new Font(FontFamily.GenericMonospace, 9.75f);
            baseSize = Font.Size;
        }

        public bool AllowMacroRecording { get; set; }

        public Size AutoScrollMinSize { get; set; }

        public Brush BackBrush { get; set; }

        public int CharHeight { get; set; }

        public int CharWidth { get; set; }

        /// <summary>Path of the XML file that describes the language (kept; no colouring is done).</summary>
        public string DescriptionFile { get; set; }

        public Color DisabledColor { get; set; }

        public bool IsReplaceMode { get; set; }

        public char LeftBracket { get; set; }

        public char RightBracket { get; set; }

        public int LineInterval { get; set; }

        public Padding Paddings { get; set; }

        /// <summary>The colour of the selection highlight.</summary>
        public Color SelectionColor { get; set; }

        /// <summary>Text size in percent.</summary>
        public int Zoom
        {
            get { return zoom; }
            set
            {
                zoom = value > 0 ? value : 100;
                Font = new Font(Font.FontFamily, baseSize * zoom / 100f, Font.Style);
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
