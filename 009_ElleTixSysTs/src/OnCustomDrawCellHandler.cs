/*
 * Delegate type for handlers given custom cell paint arguments.
 */
namespace ElleTix.Sys.Ts
{
    public delegate void OnCustomDrawCellHandler(CustomCellPaintArgs e);
}
