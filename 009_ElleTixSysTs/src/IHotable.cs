/*
 * Contract for objects that can switch a hot state on or off.
 */
namespace ElleTix.Sys.Ts
{
    public interface IHotable
    {
        void SetHot(bool value);
    }
}
