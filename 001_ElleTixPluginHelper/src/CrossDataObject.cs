/*
 * Bundles a data payload with the sending plugin and a slot for a return value.
 */
namespace ElleTix.PluginHelper
{
    public class CrossDataObject
    {
        public object Return;
        public object Data;
        public IPlugin Sender;

        public CrossDataObject(IPlugin sender)
        {
            Sender = sender;
        }
    }
}
