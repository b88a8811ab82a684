namespace ElleTix.Sys
{
    /// <summary>No1LookupEdit's static members that MiraRix names (the main window's add-in start, its lookup helper).</summary>
    public partial class No1LookupEdit
    {
        /// <summary>Called before the add-ins connect to the main window: the lookups keep no shared state to set up.</summary>
        public static void Initialize()
        {
        }

        /// <summary>The text a lookup shows for a row ID (its NAME).</summary>
        public static object GetLookupValue(object lookup, object id)
        {
            return ((No1LookupEdit)lookup).GetDisplay(id);
        }
    }
}
