using System;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// Number input for field mapping; EditValue is the decimal Value. With UpdateValueOnType (the
    /// default) the value follows the text as it is typed, not only when the box is left.
    /// </summary>
    public class No1NumericUpDown : NumericUpDown, INo1Control
    {
        private bool lastReadOnly;
        public event No1ControlChangedHandler OnEditValueChanged;
        public bool LockEvent { get; set; }
        public bool UpdateValueOnType { get; set; } = true;

        public No1NumericUpDown()
        {
            // The full decimal range replaces NumericUpDown's default limits of 0 to 100, so
            // loaded values are not cut off.
            Maximum = decimal.MaxValue;
            Minimum = decimal.MinValue;
        }
        public object EditValue
        {
            get { return Value; }
            set
            {
                // Null and DBNull become 0. Other values are clamped into the range instead of
                // throwing.
                decimal d = value == null || value == DBNull.Value ? 0 : ConvertTo.Decimal(value);
                Value = Math.Max(Minimum, Math.Min(Maximum, d));
            }
        }
        /// <summary>
        /// Emptiness is judged by the text, since Value is never null.
        /// </summary>
        public bool IsEmpty { get { return Text.Trim().Length == 0; } }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (!LockEvent && OnEditValueChanged != null) OnEditValueChanged(this, Value);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // This runs only while the control has focus, so text set by code is not parsed back
            // into Value.
            if (UpdateValueOnType && Focused)
            {
                decimal d;
                // Group separators are removed before parsing, so "1,234" (with a comma separator)
                // parses as 1234.
                string s = Text.Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, "");
                // When the value is unchanged it is not set again, which would reformat the text
                // and move the caret on each keystroke.
                if (decimal.TryParse(s, out d) && d >= Minimum && d <= Maximum && d != Value)
                {
                    // Controls[1] is cast to the inner TextBox. Setting Value rewrites the text,
                    // so the caret is put back, capped at the new text length.
                    int pos = ((TextBox)Controls[1]).SelectionStart;
                    Value = d;
                    ((TextBox)Controls[1]).SelectionStart = Math.Min(pos, Text.Length);
                }
            }
        }
        public void SetReadOnly() { lastReadOnly = ReadOnly; ReadOnly = true; }
        public void ResetReadOnly() { ReadOnly = lastReadOnly; }
        public void ActiveInput() { Select(); }
        public void InputRandomData() { EditValue = new Random().Next(1, 1000); }
        public void SetBackColor(Color c) { BackColor = c; }
    }
}
