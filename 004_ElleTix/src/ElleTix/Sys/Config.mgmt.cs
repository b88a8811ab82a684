using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>Members of Config that the management screens call: the trees' standard pictures.</summary>
    public static partial class Config
    {
        private static ImageList standardImagesIn;
        private static int folderImage, itemImage, separatorImage, unsetImage, trashImage;

        /// <summary>
        /// Adds the pictures of folders, items, separators, "not set" and the recycle bin to ImgList once per list (blank
        /// placeholders: the art is not part of the sources).
        /// </summary>
        private static void AddStandardImages()
        {
            ImageList l = ImgList;
            if (standardImagesIn == l) return;
            folderImage = l.Images.Count;
            l.Images.Add(new Bitmap(16, 16));
            itemImage = l.Images.Count;
            l.Images.Add(new Bitmap(16, 16));
            separatorImage = l.Images.Count;
            l.Images.Add(new Bitmap(16, 16));
            unsetImage = l.Images.Count;
            l.Images.Add(new Bitmap(16, 16));
            trashImage = l.Images.Count;
            l.Images.Add(new Bitmap(16, 16));
            standardImagesIn = l;
        }

        /// <summary>Index in ImgList of a folder's picture.</summary>
        public static int GetFolderImageIndex() { AddStandardImages(); return folderImage; }
        public static int GetConfigIndex() { return GetFolderImageIndex(); }
        public static int GetIndexValue() { return GetFolderImageIndex(); }
        /// <summary>Index in ImgList of an item's picture.</summary>
        public static int GetDefaultIndex() { AddStandardImages(); return itemImage; }
        /// <summary>Index in ImgList of a separator's picture.</summary>
        public static int GetConfiguredImageIndex() { AddStandardImages(); return separatorImage; }

        /// <summary>Index in ImgList of the "not set" (Chưa thiết lập) node's picture.</summary>
        public static int GetUnsetImageIndex() { AddStandardImages(); return unsetImage; }
        /// <summary>Index in ImgList of the recycle bin (Thùng rác) node's picture.</summary>
        public static int GetTrashImageIndex() { AddStandardImages(); return trashImage; }

        /// <summary>Reads the pictures of SIMAGE again when next used.</summary>
        public static void ResetImages()
        {
            imageIndex = null;
            imgList = null;
        }
    }
}
