/*
 * Declares record management by ID: delete, navigate with a NavigationMode, refresh and start a
 * new record, with CanNavigate reporting whether Navigate can move.
 */
namespace ElleTix.Sys
{
    public interface IManagement
    {
        bool DoDelete(string ID);
        bool DeleteSupport();
        bool CanNavigate(NavigationMode mode, string CurrentID);
        string Navigate(NavigationMode mode, string CurrentID);
        string GetCurrentID();
        void RefreshRecord(string ID, bool newRecord);
        void InitNewRecord(object sender);
    }
}
