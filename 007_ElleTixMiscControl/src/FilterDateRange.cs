/*
 * Filters a span of dates with two date pickers plus a button that opens a menu of preset ranges.
 * Each preset works out a start and an end date and hands them to SetEditValue. SetEditValue
 * writes both pickers while the locked flag mutes their change events, then raises
 * OnEditValueChanged once. Edits typed into either picker reach the same event through
 * dtTuNgay_OnEditValueChanged, which both pickers are wired to. FromDate and ToDate pass an empty
 * picker through as null, while TuNgay and DenNgay swap it for fixed bounds.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys;

namespace ElleTix.Sys
{
    public partial class FilterDateRange : UserControl,INo1Control
    {

        public FilterDateRange()
        {
            // InitializeComponent must run first, since the month items are added under
            // thángToolStripMenuItem, which it creates.
            InitializeComponent();

            for (int i=1;i<=12;i++)
            {
                ToolStripMenuItem itm = new ToolStripMenuItem("Tháng " + i.ToString());
                // The Tag holds the month number 1 to 12, which itm_Click reads back to build the
                // range.
                itm.Tag = i;
                itm.Click += new EventHandler(itm_Click);
                thángToolStripMenuItem.DropDownItems.Add(itm);
            }


        }

        void itm_Click(object sender, EventArgs e)
        {
            DateTime d = DateTime.Today;
            // Takes the first day of the chosen month in the current year; for example, Tag 2 in
            // 2024 gives 1 Feb, and the end becomes 1 Mar minus one day, which is 29 Feb.
            d = new DateTime(d.Year, (int)(sender as ToolStripMenuItem).Tag, 1);
            SetEditValue(d, d.AddMonths(1).AddDays(-1));
        }


        private void FilterDateRange_SizeChanged(object sender, EventArgs e)
        {
        }

        private void btnCloseFolder_Click(object sender, EventArgs e)
        {
            // Shows the menu in screen coordinates at the button's bottom-left corner, so it drops
            // down just below the button.
            contextMenuStrip1.Show((this.btnCloseFolder.PointToScreen(new Point(0, this.btnCloseFolder.Height))));
        }

        private void từTrướcNgàyHômNayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime d = DateTime.Today;
            // A null start leaves the range open on the early side, and the end is today.
            SetEditValue(null, d);
        }

        private void hômNayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime d = DateTime.Today;
            SetEditValue(d, d);
        }

        private void hômQuaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime d = DateTime.Today.AddDays(-1);
            SetEditValue(d, d);
        }

        private void tuầnNàyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime d = DateTime.Today;
           // DayOfWeek counts Sunday as 0, so this steps back to Sunday; a Wednesday the 10th
           // gives Sunday the 7th, and the end is Saturday the 13th.
           d= d.AddDays(-(int)d.DayOfWeek);
           SetEditValue(d, d.AddDays(6));
        }

        private void tuầnTrướcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime d = DateTime.Today;
            // Same Sunday start as this week, moved seven more days back.
            d = d.AddDays(-(int)d.DayOfWeek-7 );
            SetEditValue(d, d.AddDays(6));
        }

        private void thángNàyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime d = DateTime.Today;
            // Steps back to the 1st, so the 17th gives the 1st, and the end is the first of the
            // next month minus one day.
            d = d.AddDays( 1 - d.Day);
            SetEditValue(d,d.AddMonths(1).AddDays(-1));
        }

        private void thángTrướcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime d = DateTime.Today;
            // Moving to the 1st before subtracting a month keeps AddMonths from clamping a day
            // such as 31.
            d = d.AddDays(1 - d.Day).AddMonths(-1);
            SetEditValue(d, d.AddMonths(1).AddDays(-1));

        }

        private void quýNàyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime d = DateTime.Today;
            // Integer division maps each month to its quarter's first month; month 8 gives
            // (7/3)*3+1 = 7, so the range runs from 1 Jul to 30 Sep.
            d = new DateTime(d.Year, (d.Month - 1) / 3 * 3 + 1, 1);
            SetEditValue(d, d.AddMonths(3).AddDays(-1));

        }

        private void quýTrướcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime d = DateTime.Today;
            // From a January quarter start, going back three months lands on 1 Oct of the previous
            // year.
            d = new DateTime(d.Year, (d.Month - 1) / 3 * 3 + 1, 1).AddMonths(-3);
            SetEditValue(d, d.AddMonths(3).AddDays(-1));
        }

        private void nămNayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime d = DateTime.Today;
            // DayOfYear is 1-based, so this gives 1 Jan of the current year.
            d = d.AddDays(1 - d.DayOfYear);
            SetEditValue(d, d.AddYears(1).AddDays(-1));

        }

        private void nămNgoáiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime d = DateTime.Today;
            d = d.AddDays(1 - d.DayOfYear).AddYears(-1);
            SetEditValue(d, d.AddYears(1).AddDays(-1));
        }

        private bool locked = false;
        void SetEditValue(object tuNgay, object denNgay)
        {
            // Setting each picker fires its own change event, and the flag holds those back so
            // listeners never see a range with only one end updated.
            locked = true;
            dtTuNgay.EditValue = tuNgay;
            dtDenNgay.EditValue = denNgay;
            locked = false;
            RaiseEditValueChanged();
        }
        private void tấtCảToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetEditValue(null,null);
        }

        private void dtTuNgay_OnEditValueChanged(object sender, object value)
        {
            RaiseEditValueChanged();
        }

        void RaiseEditValueChanged()
        {
            // Does nothing while locked and passes null as the value, so handlers must read
            // FromDate and ToDate or TuNgay and DenNgay themselves.
            if (!locked && OnEditValueChanged!=null)
                OnEditValueChanged(this, null);
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object FromDate
        {
            get { return dtTuNgay.EditValue;  }
            set { dtTuNgay.EditValue=value;  }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ToDate
        {
            get { return dtDenNgay.EditValue; }
            set { dtDenNgay.EditValue = value; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime TuNgay
        {
            // An empty start is read as 1 Jan 1900.
            get { if (dtTuNgay.EditValue == null) return new DateTime(1900, 1, 1); return (DateTime)dtTuNgay.EditValue; }
            set { dtTuNgay.EditValue = value; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime DenNgay
        {
            // An empty end is read as 1 Jan 2099.
            get { if (dtDenNgay.EditValue == null) return new DateTime(2099, 1, 1); return (DateTime)dtDenNgay.EditValue; }
            set { dtDenNgay.EditValue = value; }
        }
        #region INo1Control Members

        public event No1ControlChangedHandler OnEditValueChanged;
        /// <summary>
        /// This getter returns null and the setter ignores its value; the range itself is read
        /// through the date properties.
        /// </summary>
        public object EditValue
        {
            get
            {
                return null;
            }
            set
            {

            }
        }

        public bool LockEvent
        {
            get
            {
                return false;
            }
            set
            {

            } 
        }

        #endregion

        private void thángToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void label3_SizeChanged(object sender, EventArgs e)
        {

        }

        public bool IsEmpty
        {
            get { return EditValue == null; }
        }

        public void ActiveInput()
        {
        }
    }
}
