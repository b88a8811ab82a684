namespace UpdateStates
{
    /// <summary>
    /// What an update package does to an entry of the database (DatabaseUpdate.UpdateForm's tree of
    /// App.Tree.ImageCheckNode): adds it, changes it or deletes it; Unchanged for the nodes that
    /// only group others.
    /// </summary>
    public enum NodeState
    {
        Unchanged,
        Added,
        Modified,
        Deleted,
    }
}
