/*
 * Declares a hook through which an IManagement instance is handed to the implementer.
 */
namespace ElleTix.Sys
{
    public interface IManagementSupport
    {
        void SetManagement(IManagement management);
    }
}
