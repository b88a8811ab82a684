namespace ConfigItemEditor
{
    /// <summary>
    /// The editor of a setting (SCONFIG row) under the name the login registers it by: the form of
    /// FConfigItemEdit.
    /// </summary>
    internal class frmC_COMPANIES : FConfigItemEdit
    {
    }
}
