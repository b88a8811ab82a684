/*
 * Declares one parameterless OnResize method for implementers to act on.
 */
namespace ElleTix.CallaRel.CLASSES
{
    public interface IResizable
    {
        void OnResize();
    }
}
