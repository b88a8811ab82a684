namespace ElleTix.Sys
{
    /// <summary>Members of MiscDataGridView that the management screens' designer code sets.</summary>
    public partial class MiscDataGridView
    {
        /// <summary>The grid of the rows under the selected row (none in the screens here).</summary>
        public MiscDataGridView DetailGrid { get; set; }
        /// <summary>The source the rows are filtered from (none in the screens here).</summary>
        public object FilterSource { get; set; }
        /// <summary>The key of the saved column layout (GUID under the name the designer code sets).</summary>
        public string Guid { get { return GUID; } set { GUID = value; } }
    }
}
