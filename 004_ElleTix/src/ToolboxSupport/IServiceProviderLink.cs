namespace ToolboxSupport
{
    /// <summary>
    /// A design surface of the form designer as its toolbox sees it (IDesignTimeBridge extends it):
    /// the surface's services and its designer host.
    /// </summary>
    internal interface IServiceProviderLink : System.IServiceProvider
    {
        System.ComponentModel.Design.IDesignerHost GetIDesignerHost();
    }
}
