namespace ElleTix.Sys.Ts
{
    /// <summary>
    /// Represents the method that will handle the event raised when a lookupedit.
    /// </summary>
    public delegate void OnValueAcceptedHandler(object Value);
}
