/*
 * Declares a hook through which a TonQuy instance is handed to the implementer.
 */
namespace ElleTix.Sys
{
    public interface ITonQuySupport
    {
        void SetTonQuy(TonQuy tonQuy);
    }
}
