using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ElleTix.Sys.Ts
{
    /// <summary>
    /// The INo1Control members that TSDatePicker (010_ElleTixCallaRel/src/TSDatePicker.cs, built in
    /// this assembly) lacks, and the caret call the touch boxes make (TSTextBox, TSNumericUpDown).
    /// </summary>
    public partial class TSDatePicker
    {
        private bool lastEnabled = true;

        [DllImport("user32.dll")]
        public static extern bool HideCaret(IntPtr hWnd);

        public bool IsEmpty { get { return EditValue == null; } }
        public void SetReadOnly() { lastEnabled = Enabled; Enabled = false; }
        public void ResetReadOnly() { Enabled = lastEnabled; }
        public void ActiveInput() { txtDate.Select(); }
        public void InputRandomData() { EditValue = DateTime.Today.AddDays(-new Random().Next(365)); }
        public void SetBackColor(Color c) { txtDate.BackColor = c; }
    }
}
