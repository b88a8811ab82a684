/*
 * Four modes naming which of the OK and Cancel buttons show.
 */
namespace ElleTix.CallaRel
{
    public enum KeyBoardOkCancelMode
    {
        BothVisible,OkVisible,CancelVisile,BothHidden
    }
}
