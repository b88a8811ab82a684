using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>
    /// A TextBox that takes part in field mapping (INo1Control): EditValue is its text.
    /// Written from the callers (designer code, field maps, MiscDataGridView.SearchTextBox).
    /// </summary>
    public class No1TextBox : TextBox, INo1Control
    {
        private bool lastReadOnly;
        public event No1ControlChangedHandler OnEditValueChanged;
        public bool LockEvent { get; set; }
        /// <summary>Enter moves the focus to the next control, as Tab does.</summary>
        public bool EnterKeyNextControl { get; set; }

        public object EditValue
        {
            get { return Text; }
            set { Text = value == null || value == DBNull.Value ? "" : value.ToString(); }
        }
        public bool IsEmpty { get { return Text.Trim().Length == 0; } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!LockEvent && OnEditValueChanged != null) OnEditValueChanged(this, Text);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter && !Multiline && EnterKeyNextControl && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
                e.Handled = e.SuppressKeyPress = true;
            }
        }
        public void SetReadOnly() { lastReadOnly = ReadOnly; ReadOnly = true; }
        public void ResetReadOnly() { ReadOnly = lastReadOnly; }
        public void ActiveInput() { Select(); }
        public void InputRandomData() { Text = Guid.NewGuid().ToString("N").Substring(0, 8); }
        public void SetBackColor(Color c) { BackColor = c; }
    }
}
