/*
 * Declares a single check of whether the implementer's data has been saved.
 */
namespace ElleTix.Sys
{
    public interface ISaveStateSupport
    {
        bool IsDataSaved();
    }
}
