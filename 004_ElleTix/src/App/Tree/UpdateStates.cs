namespace App.Tree
{
    /// <summary>
    /// What the database update does to an object shown in its tree (the type was missing;
    /// written from ImageCheckNode and the update window that set it).
    /// </summary>
    internal static class UpdateStates
    {
        internal enum NodeState
        {
            None,
            Added,
            Modified,
            Deleted
        }
    }
}
