using System.Drawing;

namespace ElleTix.MiscControl.Properties
{
    /// <summary>
    /// The image that MiscDataGridView (built in this assembly, see ../ElleTix.Sys.csproj) reads
    /// through its own resource class. The picture file is not part of the sources: a blank bitmap.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap copy { get { return new Bitmap(16, 16); } }
    }
}
