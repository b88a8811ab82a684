using System;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// A colour: a swatch and a button that opens the colour dialog. EditValue is the colour's
    /// ARGB value (null: none), as an INTEGER setting stores it.
    /// </summary>
    public class No1ColorPicker : UserControl, INo1Control
    {
        private readonly Panel swatch = new Panel();
        private readonly Button button = new Button();
        private object value;
        public event No1ControlChangedHandler OnEditValueChanged;
        public bool LockEvent { get; set; }

        public No1ColorPicker()
        {
            swatch.BorderStyle = BorderStyle.FixedSingle;
            swatch.Dock = DockStyle.Fill;
            button.Dock = DockStyle.Right;
            button.Text = "...";
            button.Width = 25;
            button.Click += new EventHandler(button_Click);
            Controls.Add(swatch);
            Controls.Add(button);
            Size = new Size(80, 21);
        }

        private void button_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                // The dialog starts at the current colour, or at its default when there is none.
                if (value != null) dialog.Color = Color.FromArgb(ConvertTo.Int(value));
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                // The setter stores the int and repaints the swatch. It raises no event, so only
                // this path notifies a user pick.
                EditValue = dialog.Color.ToArgb();
            }
            // Cancelling returns before this line, so no change is reported.
            if (!LockEvent && OnEditValueChanged != null) OnEditValueChanged(this, value);
        }

        public object EditValue
        {
            get { return value; }
            set
            {
                // Null and DBNull mean no colour. Anything else is converted to an ARGB int.
                this.value = value == null || value == DBNull.Value ? null : (object)ConvertTo.Int(value);
                // No colour shows as the system control colour.
                swatch.BackColor = this.value == null ? SystemColors.Control : Color.FromArgb((int)this.value);
            }
        }
        public bool IsEmpty { get { return value == null; } }
        public void SetReadOnly() { button.Enabled = false; }
        public void ResetReadOnly() { button.Enabled = true; }
        public void ActiveInput() { button.Select(); }
        /// <summary>
        /// The random RGB is below 0x1000000, and OR-ing in 0xFF000000 makes it opaque. unchecked
        /// is needed because 0xFF000000 exceeds int.MaxValue.
        /// </summary>
        public void InputRandomData() { EditValue = Color.FromArgb(new Random().Next(0x1000000)).ToArgb() | unchecked((int)0xFF000000); }
        public void SetBackColor(Color c) { BackColor = c; }
    }
}
