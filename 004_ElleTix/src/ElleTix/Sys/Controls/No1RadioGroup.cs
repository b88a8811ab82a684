using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// A choice among Items, one radio button each, stacked; EditValue is the index of the chosen
    /// item (-1: none), as an INTEGER setting stores it.
    /// </summary>
    public class No1RadioGroup : Panel, INo1Control
    {
        private int selected = -1;
        public readonly List<string> Items = new List<string>();
        public event No1ControlChangedHandler OnEditValueChanged;
        public bool LockEvent { get; set; }

        public No1RadioGroup()
        {
            BackColor = Color.Transparent;
        }

        /// <summary>Makes one radio button per item when the items changed since the last time.</summary>
        private void BuildButtons()
        {
            // Only the count is compared, so items renamed without changing the count keep their
            // old buttons.
            if (Controls.Count == Items.Count) return;
            Controls.Clear();
            for (int i = 0; i < Items.Count; i++)
            {
                RadioButton r = new RadioButton();
                r.AutoSize = true;
                // Each row is 22 px tall. The panel height fits all rows, and at least one.
                r.Location = new Point(0, i * 22);
                r.Text = Items[i];
                r.Tag = i;
                // A rebuild keeps the current choice ticked.
                r.Checked = i == selected;
                r.CheckedChanged += new EventHandler(r_CheckedChanged);
                Controls.Add(r);
            }
            Height = Math.Max(22, Items.Count * 22);
        }

        private void r_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton r = (RadioButton)sender;
            // Switching fires twice, once for the button losing its tick and once for the one
            // gaining it. Only the gaining one counts.
            if (!r.Checked) return;
            selected = (int)r.Tag;
            if (!LockEvent && OnEditValueChanged != null) OnEditValueChanged(this, selected);
        }

        protected override void OnCreateControl()
        {
            // Buttons are built before the control is created, so Items filled after construction
            // still appear.
            BuildButtons();
            base.OnCreateControl();
        }

        public object EditValue
        {
            get { return selected; }
            set
            {
                // The buttons must exist before the new choice can be ticked.
                BuildButtons();
                selected = value == null || value == DBNull.Value ? -1 : ConvertTo.Int(value);
                // Ticking a button raises r_CheckedChanged, so the change is reported unless
                // LockEvent is set.
                foreach (RadioButton r in Controls) r.Checked = (int)r.Tag == selected;
            }
        }
        public bool IsEmpty { get { return selected < 0; } }
        /// <summary>
        /// Disabling the panel disables every button in it.
        /// </summary>
        public void SetReadOnly() { Enabled = false; }
        public void ResetReadOnly() { Enabled = true; }
        public void ActiveInput() { Select(); }
        public void InputRandomData() { if (Items.Count > 0) EditValue = new Random().Next(Items.Count); }
        public void SetBackColor(Color c) { BackColor = c; }
    }
}
