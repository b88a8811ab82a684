using System.Windows.Forms;

namespace KeyboardFilters
{
    internal partial class KeyboardMessageFilter
    {
        /// <summary>Puts the filter in front of the thread's message loop (UnregisterFilter takes it out).</summary>
        internal static void RegisterFilter(object filter)
        {
            Application.AddMessageFilter((IMessageFilter)filter);
        }
    }
}
