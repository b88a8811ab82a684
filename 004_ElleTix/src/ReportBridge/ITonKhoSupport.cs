/*
 * Declares a hook through which a TonKho instance is handed to the implementer.
 */
namespace ElleTix.Sys
{
    public interface ITonKhoSupport
    {
        void SetTonKho(TonKho tonKho);
    }
}
