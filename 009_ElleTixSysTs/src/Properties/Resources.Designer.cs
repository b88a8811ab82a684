using System.Drawing;

namespace ElleTix.Sys.Ts.Properties
{
    /// <summary>
    /// The images of the touch controls. The picture files are not part of the sources, so each one
    /// is a blank (transparent) bitmap, made anew on every read.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap up2 { get { return new Bitmap(32, 32); } }
        internal static Bitmap down2 { get { return new Bitmap(32, 32); } }
        // Read by the joined 010 classes (TSDatePicker, KeyBoard).
        internal static Bitmap warning { get { return new Bitmap(46, 46); } }
        internal static Bitmap _1294822805_clock { get { return new Bitmap(32, 32); } }
        internal static Bitmap _1294820141_001_44 { get { return new Bitmap(32, 32); } }
    }
}
