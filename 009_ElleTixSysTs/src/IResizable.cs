/*
 * Contract for objects that react to a resize through one callback.
 */
namespace ElleTix.Sys.Ts
{
    public interface IResizable
    {
        void OnResize();
    }
}
