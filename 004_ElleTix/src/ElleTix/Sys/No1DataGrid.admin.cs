namespace ElleTix.Sys
{
    public partial class No1DataGrid
    {
        /// <summary>Whether the grid offers adding and deleting records (set by the forms that host it).</summary>
        public bool AllowAdding { get; set; } = true;
        public bool AllowDeleting { get; set; } = true;

        /// <summary>Raised when the add/edit form of a record has been made, before it shows (ID "" for a new record).</summary>
        public event AfterCreatedFormHandler AfterCreatedEditForm;
    }
}
