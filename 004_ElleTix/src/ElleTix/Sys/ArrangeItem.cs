/*
 * Pairs a visibility flag with a new list of form controls, copied from the constructor's
 * arguments in order.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    public class ArrangeItem
    {
        public bool Visible;
        public List<Control> Controls;
        public ArrangeItem(bool visible, params Control[] controls)
        {
            Visible = visible;
            Controls = new List<Control>();
            // Calling with no controls leaves the list empty.
            foreach (Control c in controls)
            {
                Controls.Add(c);
            }
        }
    }
}
