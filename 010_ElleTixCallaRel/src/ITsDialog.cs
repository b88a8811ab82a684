/*
 * Declares an object EditValue and an OnValueAccepted event passing one object.
 */
namespace ElleTix.Sys.Ts
{
    public delegate void OnValueAcceptedHandler(object Value);
    public interface ITsDialog
    {
        event OnValueAcceptedHandler OnValueAccepted;
        object EditValue { get; set; }
    }
}
