namespace ColumnTreeEditor
{
    // What the report editor (App.BandTables.BandTableForm) sets and calls on its master and detail view trees.
    internal partial class ColumnTreeView
    {
        /// <summary>Whether the tree shows its nodes' icons (kept for the designer's setting).</summary>
        public bool ShowIcons { get; set; } = true;

        /// <summary>Draws the tree again.</summary>
        public void RequestRedraw()
        {
            SourceItem.Invalidate();
        }
    }
}
