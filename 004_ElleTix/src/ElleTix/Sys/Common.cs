/*
 * Two plain data holders: ArrangeItem pairs a visibility flag with a list of controls, and
 * ExportHeader pairs a caption with a decimal width.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    public class ArrangeItem
    {
        public bool Visible;
        public System.Collections.Generic.List<Control> Controls;
        public ArrangeItem(bool visible, params Control[] controls)
        {
            // The bare block below always runs, so Visible ends equal to the visible argument.
            Visible = true;
            {
                Visible = visible;
            }
            Controls = new List<Control>();
            // The params array is copied into a new list; calling with no controls leaves Controls
            // empty.
            foreach (Control c in controls)
                Controls.Add(c);
        }
    }
    public class ExportHeader
    {
        public string Caption;
        public decimal Width;
        public ExportHeader(string Caption, decimal Width)
        {
            this.Caption = Caption;            
            this.Width = Width;
        }
    }
}
