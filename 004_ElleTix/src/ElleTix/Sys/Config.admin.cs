namespace ElleTix.Sys
{
    public partial class Config
    {
        /// <summary>Forgets the cached icons (SIMAGE) after the image library changed them (ResetImages under the library's name).</summary>
        public static int GetSettingValue() { return GetFolderImageIndex(); }
    }
}
