using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys.Ts
{
    /// <summary>
    /// Scales a touch form's controls with the form: it notes every control's bounds and font at
    /// the designed size, and DoResize lays them out again for the form's current client size.
    /// Controls left of fixedLeft keep their horizontal place and width.
    /// </summary>
    public class AutoSizeHelper
    {
        private readonly Control owner;
        private readonly int fixedLeft;
        private readonly Size designSize;
        private readonly Dictionary<Control, Rectangle> bounds = new Dictionary<Control, Rectangle>();
        private readonly Dictionary<Control, float> fonts = new Dictionary<Control, float>();

        public AutoSizeHelper(Control owner) : this(owner, 0) { }

        public AutoSizeHelper(Control owner, int fixedLeft)
        {
            this.owner = owner;
            this.fixedLeft = fixedLeft;
            designSize = owner.ClientSize;
            Note(owner);
        }

        private void Note(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                bounds[c] = c.Bounds;
                fonts[c] = c.Font.Size;
                Note(c);
            }
        }

        public void DoResize()
        {
            if (designSize.Width == 0 || designSize.Height == 0) return;
            float fx = (float)owner.ClientSize.Width / designSize.Width;
            float fy = (float)owner.ClientSize.Height / designSize.Height;
            owner.SuspendLayout();
            foreach (KeyValuePair<Control, Rectangle> b in bounds)
            {
                Control c = b.Key;
                Rectangle r = b.Value;
                bool keepX = c.Parent == owner && r.Right <= fixedLeft;
                c.Bounds = new Rectangle(keepX ? r.X : (int)(r.X * fx), (int)(r.Y * fy), keepX ? r.Width : (int)(r.Width * fx), (int)(r.Height * fy));
                float size = fonts[c] * System.Math.Min(fx, fy);
                if (size > 1 && System.Math.Abs(size - c.Font.Size) > 0.1f) c.Font = new Font(c.Font.FontFamily, size, c.Font.Style);
            }
            owner.ResumeLayout();
        }
    }
}
