namespace ToolboxSupport
{
    /// <summary>
    /// Extends IServiceProviderLink, so implementers must also provide all of its members.
    /// </summary>
    internal interface IDesignTimeBridge : sKBXwOASDcA7Em29r6F.IServiceProviderLink
    {
        PropertyDesign.IToolboxItem GetIToolboxService();
        void EnableDragandDrop();
    }
}
