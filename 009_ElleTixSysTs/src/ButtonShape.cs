/*
 * Button shapes with explicit numeric values; Button is zero.
 */
namespace ElleTix.Sys.Ts
{
    public enum ButtonShape
    {
        Bar = 3,
        Button = 0,
        Circle = 1,
        Square = 2
    }
}
