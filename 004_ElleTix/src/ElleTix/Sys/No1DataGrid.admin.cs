namespace ElleTix.Sys
{
    public partial class No1DataGrid
    {
        /// <summary>Whether the grid offers adding and deleting records (set by the forms that host it).</summary>
        public bool AllowAdding { get; set; } = true;
        public bool AllowDeleting { get; set; } = true;
    }
}
