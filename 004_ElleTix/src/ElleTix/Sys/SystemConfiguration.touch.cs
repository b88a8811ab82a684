namespace ElleTix.Sys
{
    /// <summary>
    /// The system configuration window is a form (No1Form, as its other parts declare); the touch menu
    /// opens it (MenuTs.OpenSystemConfig) while those parts are not built yet.
    /// </summary>
    public partial class SystemConfiguration : No1Form
    {
    }
}
