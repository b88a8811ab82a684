/*
 * Declares a single setter that switches the implementer into or out of view-only.
 */
namespace ElleTix.Sys
{
    public interface IViewOnlySupport
    {
        void SetViewOnly(bool viewOnly);
    }
}
