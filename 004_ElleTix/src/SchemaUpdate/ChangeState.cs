namespace SchemaUpdate
{
    /// <summary>How a schema item differs from the database (SchemaUpdateForm's tree, ImageTreeNode.Record).</summary>
    public enum ChangeState
    {
        Added,
        Modified,
        Deleted
    }
}
