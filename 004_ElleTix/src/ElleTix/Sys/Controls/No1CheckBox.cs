using System;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// Check box for field mapping. Flags are INTEGER columns holding the framework's "yes", 30, so
    /// EditValue is 30 when checked and 0 when not; it accepts a bool, a number or their text.
    /// </summary>
    public class No1CheckBox : CheckBox, INo1Control
    {
        private bool lastEnabled;
        public event No1ControlChangedHandler OnEditValueChanged;
        public bool LockEvent { get; set; }

        public object EditValue
        {
            get { return Checked ? 30 : 0; }
            set
            {
                if (value is bool) Checked = (bool)value;
                else if (value is string && bool.TryParse((string)value, out bool b)) Checked = b;
                else Checked = value != null && value != DBNull.Value && ConvertTo.Decimal(value) != 0;
            }
        }
        public bool IsEmpty { get { return false; } }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (!LockEvent && OnEditValueChanged != null) OnEditValueChanged(this, EditValue);
        }
        public void SetReadOnly() { lastEnabled = Enabled; Enabled = false; }
        public void ResetReadOnly() { Enabled = lastEnabled; }
        public void ActiveInput() { Select(); }
        public void InputRandomData() { Checked = new Random().Next(2) == 1; }
        public void SetBackColor(Color c) { BackColor = c; }
    }
}
