namespace ElleTix.CallaRel
{
    /// <summary>
    /// Common contract that lets callers read and write any CallaRel's value as object.
    /// </summary>
    public delegate void CallaRelChangedHandler(object sender, object value);
    public interface ICallaRel
    {
        event CallaRelChangedHandler OnEditValueChanged;
        object EditValue
        {
            get;
            set;
        }
        bool LockEvent { get; set; }
    }
}
