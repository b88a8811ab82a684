/*
 * Declares a hook through which a TreeGridMg instance is handed to the implementer.
 */
namespace ElleTix.Sys
{
    public interface ICustomManagementSupport
    {
        void SetCustomManagement(TreeGridMg treeGrid);
    }
}
