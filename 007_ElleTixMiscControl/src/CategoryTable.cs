namespace ElleTix.MiscControl
{
    using System.Drawing;

    /// <summary>
    /// A category by which FilterLookup narrows its rows (the type was missing; written from its
    /// callers): the category's tree table, the column of the looked-up table that holds a
    /// category's ID, and the caption and picture of its menu item.
    /// </summary>
    public class CategoryTable
    {
        public object Table;
        public object Field;
        public string TableDescription = "";
        public Image Image;

        public CategoryTable() { }

        public CategoryTable(object table, object field, string tableDescription)
        {
            Table = table;
            Field = field;
            TableDescription = tableDescription ?? "";
        }
    }

    /// <summary>What a FilterLookup chooses: every row, one row, several rows, the rows of a saved filter or of a group.</summary>
    public enum FilterLookupMode
    {
        All,
        One,
        Multi,
        Filter,
        Group
    }
}
