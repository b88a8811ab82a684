using System;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// Fixed-list combo box for field mapping; EditValue is the selected index (an INTEGER column),
    /// -1 when nothing is selected.
    /// </summary>
    public class No1ComboBox : ComboBox, INo1Control
    {
        private bool lastEnabled;
        public event No1ControlChangedHandler OnEditValueChanged;
        public bool LockEvent { get; set; }

        public object EditValue
        {
            get { return SelectedIndex; }
            set
            {
                // Null, DBNull and any index outside the items all clear the selection instead of
                // throwing.
                int i = value == null || value == DBNull.Value ? -1 : ConvertTo.Int(value);
                SelectedIndex = i >= 0 && i < Items.Count ? i : -1;
            }
        }
        public bool IsEmpty { get { return SelectedIndex < 0; } }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // This also fires when EditValue is set in code. LockEvent is the only way to silence
            // it.
            if (!LockEvent && OnEditValueChanged != null) OnEditValueChanged(this, SelectedIndex);
        }
        /// <summary>
        /// Enabled is remembered so ResetReadOnly restores the earlier state instead of forcing it
        /// on.
        /// </summary>
        public void SetReadOnly() { lastEnabled = Enabled; Enabled = false; }
        public void ResetReadOnly() { Enabled = lastEnabled; }
        public void ActiveInput() { Select(); }
        public void InputRandomData() { if (Items.Count > 0) SelectedIndex = new Random().Next(Items.Count); }
        public void SetBackColor(Color c) { BackColor = c; }
    }
}
