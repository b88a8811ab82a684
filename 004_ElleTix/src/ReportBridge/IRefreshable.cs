/*
 * Declares one parameterless refresh method for objects that reload themselves.
 */
namespace ElleTix.Sys
{
    public interface IRefreshable
    {
        void DoRefresh();
    }
}
