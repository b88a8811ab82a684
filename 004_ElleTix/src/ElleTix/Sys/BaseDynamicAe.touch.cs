using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace ElleTix.Sys
{
    /// <summary>The member of BaseDynamicAe that the touch menu uses (its other parts are not built yet).</summary>
    public partial class BaseDynamicAe
    {
        /// <summary>A window icon made of an image: an icon file holding the image as PNG.</summary>
        public static Icon PngIconFromImage(Image image)
        {
            MemoryStream png = new MemoryStream();
            image.Save(png, ImageFormat.Png);
            MemoryStream ico = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ico);
            // ICONDIR (reserved, type 1 = icon, one image) and its ICONDIRENTRY; 0 means 256 pixels.
            w.Write((short)0); w.Write((short)1); w.Write((short)1);
            w.Write((byte)(image.Width >= 256 ? 0 : image.Width)); w.Write((byte)(image.Height >= 256 ? 0 : image.Height));
            w.Write((byte)0); w.Write((byte)0); w.Write((short)1); w.Write((short)32);
            w.Write((int)png.Length); w.Write(22);
            w.Write(png.ToArray());
            ico.Position = 0;
            return new Icon(ico);
        }
    }
}
