// Tool (not part of any assembly): writes the per-form .resources files of this folder. The forms'
// pictures are not part of the sources, so each image list is a blank one of the right size (n
// transparent 16x16 images, in the stream format ImageListStreamer reads) and every other picture
// is left out (read as none). Run under Mono from this folder:
//   mcs BlankResources.cs -r:System.Drawing && mono BlankResources.exe ElleTix.Sys.No1DataGrid imageList1.ImageStream=2 ...
// (one class per call: the class's resources name, then key=image count for each image list).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

[Serializable]
class BlankImageStream : ISerializable
{
    private readonly int count;
    public BlankImageStream(int count) { this.count = count; }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.SetType(Type.GetType(BlankResources.StreamerType));
        MemoryStream raw = new MemoryStream();
        BinaryWriter w = new BinaryWriter(raw);
        // header: magic "IL", version, image count, capacity, grow, width, height, back colour (none), flags, overlays
        w.Write((ushort)0x4C49); w.Write((ushort)0x101); w.Write((ushort)count); w.Write((ushort)4); w.Write((ushort)4);
        w.Write((ushort)16); w.Write((ushort)16); w.Write(-1); w.Write((ushort)0x00FE);
        for (int i = 0; i < 4; i++) w.Write((short)-1);
        int rows = Math.Max(1, (count + 3) / 4);
        foreach (bool mask in new[] { false, true })
        {
            // the images (black) and their mask (white: all transparent), four to a row
            Bitmap b = new Bitmap(64, 16 * rows, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(b)) g.Clear(mask ? Color.White : Color.Black);
            MemoryStream ms = new MemoryStream();
            b.Save(ms, ImageFormat.Bmp);
            w.Write(ms.ToArray());
        }
        MemoryStream data = new MemoryStream();
        data.Write(new byte[] { 77, 83, 70, 116 }, 0, 4); // "MSFt", then (run length, byte) pairs
        foreach (byte x in raw.ToArray()) { data.WriteByte(1); data.WriteByte(x); }
        info.AddValue("Data", data.ToArray());
    }
}

static class BlankResources
{
    public const string StreamerType = "System.Windows.Forms.ImageListStreamer, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

    static void Main(string[] args)
    {
        using (ResourceWriter w = new ResourceWriter(args[0] + ".resources"))
        {
            for (int i = 1; i < args.Length; i++)
            {
                string[] kv = args[i].Split('=');
                MemoryStream ms = new MemoryStream();
                new BinaryFormatter().Serialize(ms, new BlankImageStream(int.Parse(kv[1])));
                w.AddResourceData(kv[0], StreamerType, ms.ToArray());
            }
        }
    }
}
