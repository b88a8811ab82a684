/*
 * Reads a plugin package file into metadata and a byte payload. The constructor reads a 36-byte
 * ASCII key at a fixed offset. It then opens the rest of the file as a zip stream, using that key
 * as its password. The names of the first five entries hold Name, LoadOrder, GUID, Version and
 * VersionInt, and the sixth entry's contents become Data.
 */
using System;
using System.Text;
using ElleTix.PluginHelper;
using System.IO;
using Ionic.Zip;

namespace ElleTix.CallaRel.CLASSES
{
    internal class PluginInfo
    {
        public IPlugin PluginInstance;
        public string Name;
        public string FileName;
        public int LoadOrder;
        public string GUID;
        public string Version;
        public int VersionInt;
        public string Key;
        public byte[] Data;
        public PluginInfo() { }
        public PluginInfo(string fileName)
        {
            FileStream f = new FileStream(fileName, FileMode.Open);
            FileName = fileName;
            f.Seek(534, SeekOrigin.Begin);
            byte[] bKey = new byte[36];
            f.Read(bKey, 0, bKey.Length);
            Key = System.Text.Encoding.ASCII.GetString(bKey);
            ZipInputStream zos = new ZipInputStream(f);
            zos.Password = Key;
            // Order matters: each GetString call moves on one entry. LoadOrder and VersionInt
            // throw FormatException if their entry names are not integers.
            Name = GetString(zos);
            LoadOrder = int.Parse(GetString(zos));
            GUID = GetString(zos);
            Version = GetString(zos);
            VersionInt = int.Parse(GetString(zos));
            ZipEntry e = zos.GetNextEntry();
            int SizeW = (int)e.UncompressedSize;
            byte[] bData = new byte[SizeW];
            int read = 0, n;
            while (read < SizeW && (n = zos.Read(bData, read, SizeW - read)) > 0) read += n;
            Data = bData;
            zos.Close();
            f.Close();
        }
        private string GetString(ZipInputStream stream)
        {
            ZipEntry e = stream.GetNextEntry();
            return e.FileName;
        }
    }
}
