/*
 * Fields follow the Win32 MSG record order, with the point split into x and y.
 */
using System;

namespace ElleTix.CallaRel
{
    internal struct MSG
    {
        public IntPtr hwnd ;
        public int message ;
        public IntPtr wParam ;
        public IntPtr lParam ;
        public int time ;
        public int pt_x ;
        public int pt_y ;
    }
}
