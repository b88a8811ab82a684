using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys.Ts
{
	/// <summary>
	/// Date pop-up of TSDatePicker: a month calendar with accept, clear and cancel keys. The chosen
	/// date (or null after clear) goes back to the picker through OnValueAccepted.
	/// </summary>
	public class DateSelector : Form, ITsDialog
	{
		/// <summary>
		/// Set by the picker before Load; Load copies it to oldEditValue so Cancel can give it
		/// back.
		/// </summary>
		private object editValue;
		private object oldEditValue;
		private MonthCalendar calendar;
		private TSButton btnOK;
		private TSButton btnClear;
		private TSButton btnCancel;

		public DateSelector()
		{
			InitializeComponent();
		}

		public object EditValue
		{
			get { return editValue; }
			set
			{
				editValue = value;
				// Only a DateTime moves the calendar; null or another type is kept in EditValue
				// while the calendar stays where it was.
				if (value is DateTime) calendar.SetDate((DateTime)value);
			}
		}

		public event OnValueAcceptedHandler OnValueAccepted;

		private void RaiseValueAccepted()
		{
			if (OnValueAccepted != null) OnValueAccepted(EditValue);
		}

		private void DateSelector_Load(object sender, EventArgs e)
		{
			// Snapshot before defaulting to today, so cancelling gives back the value the picker had.
			oldEditValue = EditValue;
			if (EditValue == null) EditValue = DateTime.Today;
		}

		private void calendar_DateSelected(object sender, DateRangeEventArgs e)
		{
			// Written to the field, not the property, because the calendar already shows this
			// date.
			editValue = e.Start.Date;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Read from the calendar rather than editValue, so OK takes the date shown even when
			// DateSelected has not fired for it.
			editValue = calendar.SelectionStart.Date;
			RaiseValueAccepted();
			Close();
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			EditValue = null;
			RaiseValueAccepted();
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			EditValue = oldEditValue;
			// Cancel still raises OnValueAccepted, with the value from before Load, so the picker
			// hears back on every key.
			RaiseValueAccepted();
			Close();
		}

		private TSButton CreateButton(string text, Color backColor, int left, EventHandler click)
		{
			TSButton btn = new TSButton();
			btn.BackColor = backColor;
			btn.ForeColor = Color.White;
			btn.HotColor = Color.FromArgb(192, 64, 0);
			btn.Font = new Font("Tahoma", 12F, FontStyle.Bold);
			// The three keys share one row under the calendar: 120 wide with lefts 4, 128 and 252,
			// a 4-pixel gap between them.
			btn.Location = new Point(left, 262);
			btn.Size = new Size(120, 48);
			btn.Text = text;
			btn.Click += click;
			this.Controls.Add(btn);
			return btn;
		}

		private void InitializeComponent()
		{
			this.calendar = new MonthCalendar();
			this.SuspendLayout();
			this.calendar.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
			this.calendar.Location = new Point(4, 4);
			this.calendar.MaxSelectionCount = 1;
			this.calendar.Name = "calendar";
			this.calendar.DateSelected += new DateRangeEventHandler(this.calendar_DateSelected);
			this.Controls.Add(this.calendar);
			this.btnOK = CreateButton("CHẤP NHẬN", Color.FromArgb(0, 64, 0), 4, new EventHandler(this.btnOK_Click));
			this.btnClear = CreateButton("XÓA TRỐNG", Color.FromArgb(0, 64, 64), 128, new EventHandler(this.btnClear_Click));
			this.btnCancel = CreateButton("HỦY BỎ", Color.Maroon, 252, new EventHandler(this.btnCancel_Click));
			this.BackColor = Color.FromArgb(11, 65, 85);
			this.ClientSize = new Size(376, 314);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "DateSelector";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "DateSelector";
			this.Load += new EventHandler(this.DateSelector_Load);
			this.ResumeLayout(false);
		}
	}
}
