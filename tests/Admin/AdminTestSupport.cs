using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ElleTix.Tests.Admin
{
    static class Wait
    {
        /// <summary>Runs the message loop until done() or the time is up (a job on another thread reports back through it).</summary>
        public static bool Until(Func<bool> done, int seconds = 60)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.Elapsed.TotalSeconds > seconds) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }
    }
}
