/*
 * Exposes two native Windows calls as static methods: the system tick count from kernel32 and a
 * key's state from user32.
 */
using System.Windows.Forms;

using System.Runtime.InteropServices;

namespace ElleTix.Sys
{
    public class WinCore
    {
        [DllImport("KERNEL32.DLL", SetLastError = true)]
        public static extern int GetTickCount();

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern short GetKeyState(int keyCode);
    }
}
