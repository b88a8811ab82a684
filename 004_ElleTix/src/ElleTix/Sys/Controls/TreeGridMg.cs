using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>
    /// The tree-and-grid management screen of a table, as handed to OnTreeGridTabOpenHandler when
    /// its tab opens.
    /// </summary>
    public class TreeGridMg : UserControl
    {
    }
}
