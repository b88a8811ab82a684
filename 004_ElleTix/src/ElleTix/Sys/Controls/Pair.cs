using System.Collections.Generic;

namespace ElleTix.Sys
{
    /// <summary>
    /// One saved grid column layout entry: four fields read from a '|'-separated layout string at
    /// the given offset (field name, visible 1/0, width, display index).
    /// </summary>
    public class Pair
    {
        public string fieldName;
        public bool visible;
        public int colWidth;
        public int displayIndex;

        public Pair(string[] parts, int offset)
        {
            fieldName = parts[offset];
            visible = parts[offset + 1] == "1" || parts[offset + 1].ToLower() == "true";
            colWidth = int.Parse(parts[offset + 2]);
            displayIndex = int.Parse(parts[offset + 3]);
        }
    }

    /// <summary>Orders layout entries by display index, so DisplayIndex can be set in sequence.</summary>
    public class PairComparer : IComparer<Pair>
    {
        public int Compare(Pair x, Pair y) { return x.displayIndex.CompareTo(y.displayIndex); }
    }
}
