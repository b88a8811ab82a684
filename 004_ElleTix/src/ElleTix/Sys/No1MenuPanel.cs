using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>The framework's panel behind a pop-up menu's tree and buttons, written from its callers (the designer code sets only Panel's own properties).</summary>
    public class No1MenuPanel : Panel
    {
    }
}
