using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>
    /// The record of an automatic test run (MiraRix.DataAutoGenerating): the screens the run opens.
    /// </summary>
    public static partial class SystemTesting
    {
        public static readonly List<string> Log = new List<string>();

        /// <summary>Notes that the automatic test run opens a screen (the menu's form id).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WUIpV8ImnWa(object screen)
        {
            Log.Add(screen == null ? "" : screen.ToString());
        }
    }
}
