using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;

namespace ElleTix.Sys
{
    /// <summary>
    /// Base of the framework's forms (a KryptonForm). A form opened from a menu gets the menu row
    /// (CallerMenuID) and then RunAction, which forms override to set themselves up; fonts follow
    /// MiraRix.FontSizeFactor through ResizeByFactor.
    /// </summary>
    public class No1Form : KryptonForm
    {
        /// <summary>The menu row that opened this form, or null.</summary>
        public SMENURow CallerMenuID { get; set; }

        /// <summary>Runs once the caller has set CallerMenuID; forms override it.</summary>
        public virtual void RunAction() { }
        public void Initialize() { RunAction(); }

        /// <summary>Scales this form's fonts by MiraRix.FontSizeFactor (nothing at 1).</summary>
        public virtual void ResizeByFactor()
        {
            if (MiraRix.FontSizeFactor != 1m)
                ScaleControl(this, true, MiraRix.FontSizeFactor);
        }

        /// <summary>
        /// Sets the font of c (and of its children when recursive) to its size times factor over
        /// 1.05, as the main window does for its palette fonts.
        /// </summary>
        public static void ScaleControl(Control c, bool recursive, decimal factor)
        {
            if (c == null || factor == 1m) return;
            c.Font = new Font(c.Font.FontFamily, c.Font.Size * (float)factor / 1.05f, c.Font.Style);
            if (recursive)
                foreach (Control child in c.Controls)
                    if (child.Font.Size != c.Font.Size) ScaleControl(child, true, factor);
        }
        public static void ApplySetting(Control c, bool recursive, decimal factor) { ScaleControl(c, recursive, factor); }
    }
}
