/*
 * Kinds of click, with explicit values; ExpandCollapse is zero.
 */
namespace ElleTix.Sys.Ts
{
    public enum ClickType
    {
        Add = 2,
        Edit = 3,
        ExpandCollapse = 0,
        Node = 1,
        Remove = 4,
        Restore = 5
    }
}
