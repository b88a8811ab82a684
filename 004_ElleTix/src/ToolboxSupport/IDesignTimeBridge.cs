/*
 * Extends IServiceProviderLink with a toolbox item getter and a call that enables drag and drop.
 */
namespace ToolboxSupport
{
    internal interface IDesignTimeBridge : ToolboxSupport.IServiceProviderLink
    {
        PropertyDesign.IToolboxItem GetIToolboxService();
        void EnableDragandDrop();
    }
}
