namespace ElleTix.Sys
{
    /// <summary>
    /// Form base of the plug-in manager and the report template editor: a No1Form.
    /// </summary>
    public class TorvaRa : No1Form
    {
    }
}
