/*
 * Declares a single setter that turns the implementer's single mode on or off.
 */
namespace ElleTix.Sys
{
    public interface ISingleModeSupport
    {
        void SetSingleMode(bool singleMode);
    }
}
