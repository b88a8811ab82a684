/*
 * Lists four button shapes: Button, Circle, Square and Bar.
 */
namespace ElleTix.CallaRel
{
    public enum ButtonShape
    {
        Button,Circle,Square,Bar
    }
}
