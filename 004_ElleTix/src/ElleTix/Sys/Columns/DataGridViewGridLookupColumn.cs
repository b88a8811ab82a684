namespace ElleTix.Sys
{
    /// <summary>A lookup column over the rows of TableName: holds the ID and shows the NAME, like the combo-menu column.</summary>
    public class DataGridViewGridLookupColumn : DataGridViewComboMenuColumn
    {
    }
}
