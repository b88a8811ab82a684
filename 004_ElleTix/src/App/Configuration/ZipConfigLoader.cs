using System.IO;
using ElleTix.PluginHelper;
using Ionic.Zip;

namespace App.Configuration
{
    /// <summary>
    /// An add-in package of the Plugin folder, written from its caller (PluginHost.PluginManager):
    /// a zip holding the add-in's assembly (its first .dll entry), or the assembly file itself.
    /// Title and Version are the add-in's own once it is loaded (Header).
    /// </summary>
    internal class ZipConfigLoader
    {
        public readonly string SourcePath;
        public readonly byte[] Payload;
        public IPlugin Header;

        public ZipConfigLoader(string path)
        {
            SourcePath = path;
            if (!ZipFile.IsZipFile(path))
            {
                Payload = File.ReadAllBytes(path);
                return;
            }
            using (ZipFile zip = ZipFile.Read(path))
                foreach (ZipEntry entry in zip)
                    if (entry.FileName.ToLower().EndsWith(".dll"))
                    {
                        MemoryStream data = new MemoryStream();
                        entry.Extract(data);
                        Payload = data.ToArray();
                        return;
                    }
            throw new InvalidDataException("Bộ cài thêm không có thư viện: " + path);
        }

        public string Title { get { return Header != null ? Header.PluginName : Path.GetFileNameWithoutExtension(SourcePath); } }
        public int Version { get { return Header != null ? Header.Version : 0; } }
    }
}
