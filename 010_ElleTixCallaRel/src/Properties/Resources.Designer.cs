using System.Drawing;

namespace ElleTix.CallaRel.Properties
{
    /// <summary>
    /// The images of 010's touch controls. The picture files are not part of the sources, so each one
    /// is a blank (transparent) bitmap, made anew on every read.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap _1294891413_package_purge { get { return new Bitmap(32, 32); } }
    }
}
