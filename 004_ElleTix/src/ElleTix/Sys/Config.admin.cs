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
    }
}
