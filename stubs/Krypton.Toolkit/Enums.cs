// Stand-in for the Krypton toolkit's style and mode enumerations: plain values that controls and palettes keep,
// written from the project's callers (only the names they use).
namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteMode
    {
        Global, ProfessionalSystem, ProfessionalOffice2003, Office2007Blue, Office2007Silver, Office2007Black,
        Office2010Blue, Office2010Silver, Office2010Black, SparkleBlue, SparkleOrange, Custom
    }

    public enum PaletteModeManager
    {
        ProfessionalSystem, ProfessionalOffice2003, Office2007Blue, Office2007Silver, Office2007Black,
        Office2010Blue, Office2010Silver, Office2010Black, SparkleBlue, SparkleOrange, Custom
    }

    public enum InheritBool { Inherit, True, False }

    public enum TabStyle { HighProfile, StandardProfile, LowProfile, OneNote, Dock, DockAutoHidden }

    public enum LabelStyle { NormalControl, BoldControl, ItalicControl, TitleControl, NormalPanel, BoldPanel, ItalicPanel, TitlePanel, GroupBoxCaption, ToolTip, SuperTip, KeyTip }

    public enum ButtonStyle { Standalone, Alternate, LowProfile, BreadCrumb, ListItem, Form, FormClose, Cluster, Gallery, NavigatorStack, NavigatorOverflow, NavigatorMini, InputControl, ButtonSpec }
}
