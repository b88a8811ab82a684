// Stand-in for the Krypton toolkit's palette graph and manager, written from the project's callers: property bags
// of fonts and modes that the callers set; nothing is drawn from them.
using System.ComponentModel;
using System.Drawing;

namespace ComponentFactory.Krypton.Toolkit
{
    public interface IPalette
    {
    }

    public class KryptonPalette : Component, IPalette
    {
        private int suspendCount;

        public KryptonPalette() { }
        public KryptonPalette(IContainer container) { container?.Add(this); }

        /// <summary>
        /// Values set on this palette are only stored and nothing here redraws from them, whereas a
        /// Krypton palette changes how the controls using it draw.
        /// </summary>
        public PaletteMode BasePaletteMode { get; set; } = PaletteMode.Office2007Blue;
        public InheritBool AllowFormChrome { get; set; } = InheritBool.Inherit;
        public KryptonPaletteTabButtons TabStyles { get; } = new KryptonPaletteTabButtons();
        public KryptonPaletteLabels LabelStyles { get; } = new KryptonPaletteLabels();
        public KryptonPaletteTMS ToolMenuStatus { get; } = new KryptonPaletteTMS();

        /// <summary>Returns the nesting count after the call.</summary>
        public int SuspendUpdates() { return ++suspendCount; }

        public int ResumeUpdates() { if (suspendCount > 0) suspendCount--; return suspendCount; }

        /// <summary>Clears every custom value back to inherit.</summary>
        public void ResetToDefaults(bool silent)
        {
            BasePaletteMode = PaletteMode.Office2007Blue;
            AllowFormChrome = InheritBool.Inherit;
            TabStyles.Reset();
            LabelStyles.Reset();
            ToolMenuStatus.Reset();
        }
    }

    public class KryptonManager : Component
    {
        public KryptonManager() { }
        public KryptonManager(IContainer container) { container?.Add(this); }

        public IPalette GlobalPalette { get; set; }
        /// <summary>
        /// Only stored: in Krypton this mode switches the look of every Krypton control.
        /// </summary>
        public PaletteModeManager GlobalPaletteMode { get; set; } = PaletteModeManager.Office2007Blue;
    }

    public class PaletteContentText
    {
        public Font Font { get; set; }
    }

    public class PaletteContent
    {
        public PaletteContentText ShortText { get; private set; } = new PaletteContentText();
        internal void Reset() { ShortText = new PaletteContentText(); }
    }

    public class PaletteTabTriple
    {
        public PaletteContent Content { get; } = new PaletteContent();
    }

    public class PaletteTabTripleRedirect : PaletteTabTriple
    {
    }

    public class KryptonPaletteTabButton
    {
        public PaletteTabTripleRedirect StateCommon { get; private set; } = new PaletteTabTripleRedirect();
        public PaletteTabTriple StateSelected { get; private set; } = new PaletteTabTriple();
        internal void Reset() { StateCommon = new PaletteTabTripleRedirect(); StateSelected = new PaletteTabTriple(); }
    }

    public class KryptonPaletteTabButtons
    {
        public KryptonPaletteTabButton TabCommon { get; } = new KryptonPaletteTabButton();
        public KryptonPaletteTabButton TabHighProfile { get; } = new KryptonPaletteTabButton();
        public KryptonPaletteTabButton TabLowProfile { get; } = new KryptonPaletteTabButton();
        internal void Reset() { TabCommon.Reset(); TabHighProfile.Reset(); TabLowProfile.Reset(); }
    }

    public class KryptonPaletteLabel
    {
        public PaletteContent StateCommon { get; } = new PaletteContent();
    }

    public class KryptonPaletteLabels
    {
        public KryptonPaletteLabel LabelNormalControl { get; } = new KryptonPaletteLabel();
        public KryptonPaletteLabel LabelSuperTip { get; } = new KryptonPaletteLabel();
        public KryptonPaletteLabel LabelTitleControl { get; } = new KryptonPaletteLabel();
        internal void Reset() { LabelNormalControl.StateCommon.Reset(); LabelSuperTip.StateCommon.Reset(); LabelTitleControl.StateCommon.Reset(); }
    }

    public class KryptonPaletteTMSMenuStrip { public Font MenuStripFont { get; set; } }
    public class KryptonPaletteTMSStatusStrip { public Font StatusStripFont { get; set; } }
    public class KryptonPaletteTMSToolStrip { public Font ToolStripFont { get; set; } }

    public class KryptonPaletteTMS
    {
        public KryptonPaletteTMSMenuStrip MenuStrip { get; private set; } = new KryptonPaletteTMSMenuStrip();
        public KryptonPaletteTMSStatusStrip StatusStrip { get; private set; } = new KryptonPaletteTMSStatusStrip();
        public KryptonPaletteTMSToolStrip ToolStrip { get; private set; } = new KryptonPaletteTMSToolStrip();
        internal void Reset() { MenuStrip = new KryptonPaletteTMSMenuStrip(); StatusStrip = new KryptonPaletteTMSStatusStrip(); ToolStrip = new KryptonPaletteTMSToolStrip(); }
    }
}
