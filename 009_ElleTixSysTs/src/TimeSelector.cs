/*
 * Implements a full-screen picker that edits one DateTime held in EditValue. On load it saves the
 * incoming value for later restore, falls back to the current time if there is none, and
 * highlights the matching day, month and year buttons in a four-year window. Each day, month or
 * year click recolors its button group and shifts the DateTime by the difference between the
 * clicked number and the current component. Hour and minute are entered through a modal
 * NumberInput. OK, Clear and Cancel all pass the resulting value to OnValueAccepted subscribers.
 */
#region using ...
using System;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix.Sys.Ts.Properties;
#endregion
namespace ElleTix.Sys.Ts
{
    public partial class TimeSelector : Form, ITsDialog
    {
        private Color SelectedColor = Color.FromArgb(192,0,0);
        /// <summary>
        /// Snapshot taken in Load; Cancel and Deactivate put it back so the caller's original value
        /// is what listeners see.
        /// </summary>
        private object oldEditValue = null;
        private AutoSizeHelper autoSize;
        private object editValue;
        private Color NormalDayColor;
        private Color NormalMonthColor;
        private Color NormalYearColor;
        private TSButton[] btnDay;
        private TSButton[] btnMonth;
        private TSButton[] btnYear;
        private int startYear;
        /// <summary>
        /// True only while a NumberInput dialog is shown, so the form losing activation to that
        /// dialog does not discard the edit.
        /// </summary>
        private bool inputOpen;
        public TimeSelector()
        {
            InitializeComponent();
            // Index i holds the button for day i+1; Load relies on this by indexing with dt.Day -
            // 1.
            btnDay = new TSButton[] { tsbDay1, tsbDay2, tsbDay3, tsbDay4, tsbDay5, tsbDay6, tsbDay7, tsbDay8, tsbDay9, tsbDay10, tsbDay11, tsbDay12, tsbDay13, tsbDay14, tsbDay15, tsbDay16, tsbDay17, tsbDay18, tsbDay19, tsbDay20, tsbDay21, tsbDay22, tsbDay23, tsbDay24, tsbDay25, tsbDay26, tsbDay27, tsbDay28 ,tsbDay29 ,tsbDay30,tsbDay31};
            btnMonth = new TSButton[] { tsbMonth1, tsbMonth2, tsbMonth3, tsbMonth4 , tsbMonth5 , tsbMonth6 , tsbMonth7 , tsbMonth8 , tsbMonth9 ,tsbMonth10 ,tsbMonth11,tsbMonth12};
            btnYear = new TSButton[] { tsbYear1, tsbYear2, tsbYear3, tsbYear4 };
            // The designer colors are read before any highlighting, so they can serve as the
            // unselected colors later.
            NormalDayColor = tsbDay1.BackColor;
            NormalMonthColor = tsbMonth1.BackColor;
            NormalYearColor = tsbYear1.BackColor;
            foreach (TSButton btn in btnDay)
                btn.Click += new EventHandler(btnDay_Click);
            foreach (TSButton btn in btnMonth)
                btn.Click += new EventHandler(btnMonth_Click);
            foreach (TSButton btn in btnYear)
                btn.Click += new EventHandler(btnYear_Click);
            autoSize = new AutoSizeHelper(this, 3);
            // The form is sized to the primary screen before the resize helper runs.
            Size = Screen.PrimaryScreen.Bounds.Size;
            autoSize.DoResize();
        }
        public object EditValue
        {
            get
            {
                return editValue;
            }
            set
            {
                editValue = value;
                this.lblValue.Text = value == null ? "" : ConvertTo.Date(editValue).ToString("dd/MM/yyyy HH:mm");
            }
        }
        private void TimeSelector_Deactivate(object sender, EventArgs e)
        {
            // Losing activation discards edits by restoring the load-time value, unless an
            // hour or minute input is open.
            if (inputOpen)
                return;
            EditValue = oldEditValue;
            Close();
        }


        private void TimeSelector_Load(object sender, EventArgs e)
        {
            oldEditValue = EditValue;
            if (EditValue == null)
            {
              EditValue = DateTime.Now;
            }
            // The explicit cast requires EditValue to hold a DateTime at this point.
            DateTime dt = (DateTime)EditValue;
            btnDay[dt.Day - 1].BackColor = SelectedColor;
            btnMonth[dt.Month - 1].BackColor = SelectedColor;
            // Starts the window two years back so the current year lands on the third button, e.g.
            // 2024 shows 2022 to 2025 with index 2 highlighted.
            startYear = dt.Year - 2 ;
            if (dt.Year - startYear >= 0 && dt.Year - startYear < btnYear.Length)
                btnYear[dt.Year - startYear].BackColor = SelectedColor;
            for (int i = 0; i < 4; i++)
            {
                btnYear[i].Text = (startYear + i).ToString();
            }
            this.btnGio.Text = dt.Hour.ToString();
            this.btnPhut.Text = dt.Minute.ToString();
        }
        private void tsbClear_Click(object sender, EventArgs e)
        {
            EditValue = null;
            RaiseEditValueChanged();
            Close();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            RaiseEditValueChanged();
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The value is restored before the event is raised, so subscribers receive the
            // original value and not the edited one.
            EditValue = oldEditValue;
            RaiseEditValueChanged();
            Close();
        }

        /// <summary>
        /// With no subscribers the event is skipped and nothing is raised.
        /// </summary>
        private void RaiseEditValueChanged()
        {
            if (OnValueAccepted != null)
                OnValueAccepted(EditValue );
        }

        public event OnValueAcceptedHandler OnValueAccepted;

        private void btnClear_Click(object sender, EventArgs e)
        {
            EditValue = null ;
            RaiseEditValueChanged();
            // Setting DialogResult closes a form that was shown with ShowDialog.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnGio_Click(object sender, EventArgs e)
        {
            NumberInput input = new NumberInput("NHẬP GIỜ", false);
            input.MaxValue = 23;
            inputOpen = true;
            DialogResult result = input.ShowDialog();
            inputOpen = false;
            if (result == DialogResult.OK)
            {
                // The button text must be set first, because the next lines parse the sender's
                // text, which is this same button.
                btnGio.Text = input.Value.ToString();
                // A null value starts from the default DateTime, midnight on 1 January of year 1.
                DateTime dt = EditValue == null ? new DateTime() : (DateTime)EditValue;
                // Adds the difference in hours, e.g. 14:30 with input 9 gives AddHours(-5), which
                // yields 09:30 on the same day.
                dt = dt.AddHours(int.Parse((sender as TSButton).Text) - dt.Hour);
                EditValue = dt;
            }
        }

        private void btnYear_Click(object sender, EventArgs e)
        {
            foreach (TSButton btn in btnYear)
            {
                btn.BackColor = btn == (sender as TSButton) ? SelectedColor : NormalYearColor;
            }
            DateTime dt = EditValue == null ? new DateTime() : (DateTime)EditValue;
            // AddYears clamps an invalid day, e.g. 29/02/2012 moved to 2013 becomes 28/02/2013.
            dt = dt.AddYears(int.Parse((sender as TSButton).Text) - dt.Year);
            EditValue = dt;
        }

        private void btnMonth_Click(object sender, EventArgs e)
        {
            foreach (TSButton btn in btnMonth)
            {
                btn.BackColor = btn == (sender as TSButton) ? SelectedColor : NormalMonthColor;
            }
            DateTime dt = EditValue == null ? new DateTime() : (DateTime)EditValue;
            // AddMonths clamps the day to the target month, so 31/01 moved to month 2 gives 28 or
            // 29 February.
            dt = dt.AddMonths(int.Parse((sender as TSButton).Text) - dt.Month);
            EditValue = dt;
        }

        private void btnDay_Click(object sender, EventArgs e)
        {
            DateTime current = EditValue == null ? new DateTime() : (DateTime)EditValue;
            // For example, in February 2013 (28 days) clicking 30 returns here without changing
            // the highlight or the value.
            if (int.Parse((sender as TSButton).Text) > DateTime.DaysInMonth(current.Year, current.Month))
                return;
            foreach (TSButton btn in btnDay)
            {
                btn.BackColor = btn == (sender as TSButton) ? SelectedColor : NormalDayColor;
            }
            DateTime dt = EditValue == null ? new DateTime() : (DateTime)EditValue;
            // Shifts by the day difference within the current month; days beyond the month's
            // length are ignored above.
            dt = dt.AddDays(int.Parse((sender as TSButton).Text) - dt.Day);
            EditValue = dt;
        }

        private void btnPhut_Click(object sender, EventArgs e)
        {
            NumberInput input = new NumberInput("NHẬP PHÚT", false);
            input.MaxValue = 59;
            inputOpen = true;
            DialogResult result = input.ShowDialog();
            inputOpen = false;
            if (result == DialogResult.OK)
            {
                btnPhut.Text = input.Value.ToString();
                DateTime dt = EditValue == null ? new DateTime() : (DateTime)EditValue;
                // Same approach as the hour handler, e.g. 10:45 with input 5 gives
                // AddMinutes(-40), which yields 10:05.
                dt = dt.AddMinutes(int.Parse((sender as TSButton).Text) - dt.Minute);
                EditValue = dt;
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
             // Pages the window back by four years, with a floor of 1900, e.g. 2010–2013 becomes
             // 2006–2009.
             MoveYear( Math.Max(1900,int.Parse(btnYear[0].Text )-4)       );
        }
        private void MoveYear(int year)
        {
            for (int i = 0; i < btnYear.Length; i++)
            {
                btnYear[i].Text = (year + i).ToString();
                // A null value maps to 0, so no year button matches and none is highlighted.
                int x = EditValue == null ? 0 : ((DateTime)EditValue).Year;
                btnYear[i].BackColor = year + i == x ? SelectedColor : NormalYearColor;
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            // Pages forward from the last shown year, capped at 2099, e.g. 2010–2013 becomes
            // 2014–2017.
            MoveYear(Math.Min(2099, int.Parse(btnYear[btnYear.Length-1].Text) + 1));
        }
    }
}
