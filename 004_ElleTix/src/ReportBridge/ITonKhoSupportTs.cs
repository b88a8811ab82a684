namespace ElleTix.Sys
{
    public interface ITonKhoSupportTs
    {
        /// <summary>
        /// Same shape as ITonKhoSupport, but takes ElleTix.Sys.Ts.TonKhoTs instead.
        /// </summary>
        void SetTonKhoTs(ElleTix.Sys.Ts.TonKhoTs tonKho);
    }
}
