using System;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// Date (and time) input for field mapping. EditValue is the DateTime, or null when the box is
    /// unchecked (ShowCheckBox) or empty; ShowTime adds hours and minutes, ShowTimeOnly shows them alone.
    /// </summary>
    public class No1DatePicker : DateTimePicker, INo1Control
    {
        private bool showTime, showTimeOnly, lastEnabled;
        public event No1ControlChangedHandler OnEditValueChanged;
        public bool LockEvent { get; set; }

        public No1DatePicker()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "dd/MM/yyyy";
        }
        public DateTime DateTime
        {
            get { return Value; }
            // Dates before MinDate are raised to MinDate, because DateTimePicker throws for a
            // Value below it.
            set { Value = value < MinDate ? MinDate : value; }
        }
        public bool ShowTime
        {
            get { return showTime; }
            set { showTime = value; ApplyFormat(); }
        }
        public bool ShowTimeOnly
        {
            get { return showTimeOnly; }
            set { showTimeOnly = value; ApplyFormat(); }
        }
        private void ApplyFormat()
        {
            CustomFormat = showTimeOnly ? "HH:mm" : showTime ? "dd/MM/yyyy HH:mm" : "dd/MM/yyyy";
            // Time-only input uses the up-down spinner instead of the calendar drop-down.
            ShowUpDown = showTimeOnly;
        }
        public object EditValue
        {
            get
            {
                // Without ShowCheckBox this never returns null.
                if (ShowCheckBox && !Checked) return null;
                return Value;
            }
            set
            {
                // An empty value only unticks the box. Without ShowCheckBox the previous date
                // stays.
                if (value == null || value == DBNull.Value || value.ToString().Length == 0)
                {
                    if (ShowCheckBox) Checked = false;
                    return;
                }
                DateTime = ConvertTo.Date(value);
                // The box is ticked after the date is set, so a non-empty value always reads back
                // as that date.
                if (ShowCheckBox) Checked = true;
            }
        }
        public bool IsEmpty { get { return EditValue == null; } }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            // This reports null while the box is unticked, and it fires for changes made in code
            // unless LockEvent is set.
            if (!LockEvent && OnEditValueChanged != null) OnEditValueChanged(this, EditValue);
        }
        public void SetReadOnly() { lastEnabled = Enabled; Enabled = false; }
        public void ResetReadOnly() { Enabled = lastEnabled; }
        public void ActiveInput() { Select(); }
        /// <summary>
        /// The random date is midnight on a day within the last year, up to today.
        /// </summary>
        public void InputRandomData() { DateTime = DateTime.Today.AddDays(-new Random().Next(365)); }
        public void SetBackColor(Color c) { BackColor = c; }
    }
}
