namespace ElleTix.Sys
{
    /// <summary>Members of FilterDateRange that the management screens' designer code sets.</summary>
    public partial class FilterDateRange
    {
        /// <summary>Whether a range must be given (the screens set false).</summary>
        public bool Mandatory { get; set; }
    }
}
