namespace DesignModes
{
    /// <summary>
    /// What a form designer (App.Designer.ManagementControl) designs and its designer loader
    /// (DynamicCalls.ControlDescriptor) reads and writes: a form of SFORM (the default) or the
    /// add/edit form of a table of STABLEDESC (the table designer opens it as Design).
    /// </summary>
    internal enum ControlKind
    {
        Form,
        Table,
        Design = Table
    }
}
