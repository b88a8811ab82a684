namespace SetValueDemo
{
    /// <summary>Asks for the value to set in the selected cells of a grid column; Value is read after OK.</summary>
    public class SetValueForm : ValueDialogs.ValueInputDialog
    {
        public SetValueForm() : base("Đặt giá trị") { }
    }
}
