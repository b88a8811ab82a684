/*
 * Mirrors the Win32 MSG record: window handle, message id, both parameters, time and point.
 */
namespace ElleTix.Sys.Ts
{
    using System;

    internal struct MSG
    {
        public IntPtr hwnd;
        public int message;
        public IntPtr wParam;
        public IntPtr lParam;
        public int time;
        public int pt_x;
        public int pt_y;
    }
}
