/*
 * Declares a single SetHot method taking a boolean flag.
 */
namespace ElleTix.CallaRel
{
    public interface IHotable
    {
        void SetHot(bool value);
    }
}
