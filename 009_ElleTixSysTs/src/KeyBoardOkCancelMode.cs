/*
 * Which of the OK and Cancel keys show; BothVisible is zero.
 */
namespace ElleTix.Sys.Ts
{
    public enum KeyBoardOkCancelMode
    {
        BothHidden = 3,
        BothVisible = 0,
        CancelVisile = 2,
        OkVisible = 1
    }
}
