namespace ElleTix.Sys
{
    public partial class Config
    {
        /// <summary>Forgets the cached icons (SIMAGE) after the image library changed them; they are read again when next used.</summary>
        public static void Hh2JkQSvdPb()
        {
            imageIndex = null;
            imgList = null;
        }

        /// <summary>The image index (in ImgList) that the trees of the configuration screens give their nodes.</summary>
        public static int PUFpyCr9X0s() { return AllImageIndex; }
        public static int GetSettingValue() { return PUFpyCr9X0s(); }
    }
}
