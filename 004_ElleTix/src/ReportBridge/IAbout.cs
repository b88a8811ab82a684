/*
 * Declares an about dialog that takes banner, icon and text values and exposes its GUI objects.
 */
using System.Drawing;

namespace ElleTix.Sys
{
    public interface IAbout
    {
        void SetBanner(Image image);
        void SetIcon(Image image);
        object[] GetGuiObjects();
        void SetCopyRight(string value);
        void SetEmail(string value);
        void SetBaoHanh(string value);
    }
}
