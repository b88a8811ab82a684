/*
 * Declares the four splitter states and a set of named visual styles.
 */
namespace ElleTix.Sys.Framework
{
    public enum SplitterState
    {
        Collapsed,
        Expanding,
        Expanded,
        Collapsing
    }

    public enum VisualStyles
    {
        Mozilla,
        XP,
        Win9x,
        DoubleDots,
        Lines
    }
}
