namespace ElleTix.Sys
{
    /// <summary>A page of the system configuration screen, hosted in its tab.</summary>
    public interface ISystemConfigPage
    {
        /// <summary>The page's tab is shown.</summary>
        void OnLoad(ComponentFactory.Krypton.Navigator.KryptonPage page);
        /// <summary>Before saving; the page may cancel.</summary>
        void OnBeforeSave(System.ComponentModel.CancelEventArgs e);
        /// <summary>Saves the page's settings; the page may cancel.</summary>
        void DoSave(System.ComponentModel.CancelEventArgs e);
        /// <summary>The handler to call whenever a setting on the page changes.</summary>
        void AddValueChangedHandler(System.EventHandler handler);
    }
}
