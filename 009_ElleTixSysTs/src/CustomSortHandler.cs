/*
 * Delegate type for handlers that take custom sort event arguments.
 */
namespace ElleTix.Sys.Ts
{
    public delegate void CustomSortHandler(CustomSortEventArgs e);
}
