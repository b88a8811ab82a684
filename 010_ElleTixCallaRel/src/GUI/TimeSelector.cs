/*
 * Shows a borderless pop-up for picking a time of day from 24 hour buttons and 12 five-minute
 * buttons, keeping the pick in EditValue as a boxed DateTime or null. Each click rewrites only the
 * hour or only the minute of the current value. Load highlights the incoming value and saves it as
 * oldEditValue, which Cancel and losing focus restore. OK, Cancel and Clear pass EditValue to
 * OnValueAccepted and close; Deactivate closes without raising it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys.Ts;

namespace ElleTix.CallaRel.GUI
{
    public class TimeSelector : Form, ITsDialog
    {
        private TSPanel tsPanel1;
        private TSButton tsbH23;
        private TSButton tsbH22;
        private TSButton tsbH21;
        private TSButton tsbH20;
        private TSButton tsbH19;
        private TSButton tsbH18;
        private TSButton tsbH17;
        private TSButton tsbH16;
        private TSButton tsbH15;
        private TSButton tsbH14;
        private TSButton tsbH13;
        private TSButton tsbH12;
        private TSButton tsbH11;
        private TSButton tsbH10;
        private TSButton tsbH9;
        private TSButton tsbH8;
        private TSButton tsbH7;
        private TSButton tsbH6;
        private TSButton tsbH5;
        private TSButton tsbH4;
        private TSButton tsbH3;
        private TSButton tsbH2;
        private TSButton tsbH1;
        private TSButton tsbH0;
        private TSButton tsbM9;
        private TSButton tsbM7;
        private TSButton tsbM5;
        private TSButton tsbM3;
        private TSButton tsbM1;
        private TSLabel tsLabel1;
        private TSButton tsbM10;
        private TSButton tsbM8;
        private TSButton tsbM6;
        private TSButton tsbM4;
        private TSButton tsbM2;
        private TSLabel tsLabel2;
        private TSButton tsbM12;
        private TSButton tsbM11;
        private TSButton btnCancel;
        private TSButton btnOK;
        private TSButton tsbClear;

        private IContainer components = null;

        /// <summary>
        /// Must hold a DateTime or null, because the click and load handlers unbox it directly and
        /// any other type throws InvalidCastException.
        /// </summary>
        private object editValue;
        private TSButton[] btnHour;
        /// <summary>
        /// Index i holds the button labelled i*5, so Load finds a minute's button with Minute / 5;
        /// btnHour is indexed by the hour itself.
        /// </summary>
        private TSButton[] btnMinute;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives every hour and minute button the same font, size and text colour. The label is
        /// later parsed with int.Parse, so it must stay a plain number.
        /// </summary>
        private void SetupTimeButton(TSButton button, string name, Color backColor, Point location, int tabIndex, string text)
        {
            button.BackColor = backColor;
            button.Cursor = Cursors.Hand;
            button.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            button.ForeColor = Color.White;
            button.Icon = null;
            button.Image = null;
            button.Location = location;
            button.Name = name;
            button.Size = new Size(56, 49);
            button.SizeMode = PictureBoxSizeMode.Zoom;
            button.TabIndex = tabIndex;
            button.Text = text;
        }

        /// <summary>
        /// Hour buttons form a grid of 4 columns and 6 rows, 62 px apart across and 55 px down.
        /// Minute buttons fill two columns: 0 to 50 at x 270 and 5 to 55 at x 332.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsPanel1 = new TSPanel();
            this.tsbM9 = new TSButton();
            this.tsbM7 = new TSButton();
            this.tsbM5 = new TSButton();
            this.tsbM3 = new TSButton();
            this.tsbM1 = new TSButton();
            this.tsbH23 = new TSButton();
            this.tsbH22 = new TSButton();
            this.tsbH21 = new TSButton();
            this.tsbH20 = new TSButton();
            this.tsbH19 = new TSButton();
            this.tsbH18 = new TSButton();
            this.tsbH17 = new TSButton();
            this.tsbH16 = new TSButton();
            this.tsbH15 = new TSButton();
            this.tsbH14 = new TSButton();
            this.tsbH13 = new TSButton();
            this.tsbH12 = new TSButton();
            this.tsbH11 = new TSButton();
            this.tsbH10 = new TSButton();
            this.tsbH9 = new TSButton();
            this.tsbH8 = new TSButton();
            this.tsbH7 = new TSButton();
            this.tsbH6 = new TSButton();
            this.tsbH5 = new TSButton();
            this.tsbH4 = new TSButton();
            this.tsbH3 = new TSButton();
            this.tsbH2 = new TSButton();
            this.tsbH1 = new TSButton();
            this.tsbH0 = new TSButton();
            this.tsbM10 = new TSButton();
            this.tsbM8 = new TSButton();
            this.tsbM6 = new TSButton();
            this.tsbM4 = new TSButton();
            this.tsbM2 = new TSButton();
            this.tsLabel1 = new TSLabel();
            this.tsLabel2 = new TSLabel();
            this.tsbM12 = new TSButton();
            this.tsbM11 = new TSButton();
            this.btnCancel = new TSButton();
            this.btnOK = new TSButton();
            this.tsbClear = new TSButton();
            this.tsPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsPanel1
            // 
            this.tsPanel1.BackColor = Color.FromArgb(84, 135, 162);
            this.tsPanel1.BorderStyle = BorderStyle.FixedSingle;
            this.tsPanel1.Controls.Add(this.tsbClear);
            this.tsPanel1.Controls.Add(this.btnCancel);
            this.tsPanel1.Controls.Add(this.btnOK);
            this.tsPanel1.Controls.Add(this.tsbM12);
            this.tsPanel1.Controls.Add(this.tsbM11);
            this.tsPanel1.Controls.Add(this.tsLabel2);
            this.tsPanel1.Controls.Add(this.tsLabel1);
            this.tsPanel1.Controls.Add(this.tsbM10);
            this.tsPanel1.Controls.Add(this.tsbM8);
            this.tsPanel1.Controls.Add(this.tsbM6);
            this.tsPanel1.Controls.Add(this.tsbM4);
            this.tsPanel1.Controls.Add(this.tsbM2);
            this.tsPanel1.Controls.Add(this.tsbM9);
            this.tsPanel1.Controls.Add(this.tsbM7);
            this.tsPanel1.Controls.Add(this.tsbM5);
            this.tsPanel1.Controls.Add(this.tsbM3);
            this.tsPanel1.Controls.Add(this.tsbM1);
            this.tsPanel1.Controls.Add(this.tsbH23);
            this.tsPanel1.Controls.Add(this.tsbH22);
            this.tsPanel1.Controls.Add(this.tsbH21);
            this.tsPanel1.Controls.Add(this.tsbH20);
            this.tsPanel1.Controls.Add(this.tsbH19);
            this.tsPanel1.Controls.Add(this.tsbH18);
            this.tsPanel1.Controls.Add(this.tsbH17);
            this.tsPanel1.Controls.Add(this.tsbH16);
            this.tsPanel1.Controls.Add(this.tsbH15);
            this.tsPanel1.Controls.Add(this.tsbH14);
            this.tsPanel1.Controls.Add(this.tsbH13);
            this.tsPanel1.Controls.Add(this.tsbH12);
            this.tsPanel1.Controls.Add(this.tsbH11);
            this.tsPanel1.Controls.Add(this.tsbH10);
            this.tsPanel1.Controls.Add(this.tsbH9);
            this.tsPanel1.Controls.Add(this.tsbH8);
            this.tsPanel1.Controls.Add(this.tsbH7);
            this.tsPanel1.Controls.Add(this.tsbH6);
            this.tsPanel1.Controls.Add(this.tsbH5);
            this.tsPanel1.Controls.Add(this.tsbH4);
            this.tsPanel1.Controls.Add(this.tsbH3);
            this.tsPanel1.Controls.Add(this.tsbH2);
            this.tsPanel1.Controls.Add(this.tsbH1);
            this.tsPanel1.Controls.Add(this.tsbH0);
            this.tsPanel1.Dock = DockStyle.Fill;
            this.tsPanel1.HeaderColor = Color.FromArgb(19, 100, 129);
            this.tsPanel1.Location = new Point(0, 0);
            this.tsPanel1.Name = "tsPanel1";
            this.tsPanel1.ShowHeader = false;
            this.tsPanel1.Size = new Size(394, 408);
            this.tsPanel1.TabIndex = 0;
            // 
            // minute buttons
            // 
            Color minuteColor = Color.FromArgb(0, 64, 0);
            SetupTimeButton(this.tsbM9, "tsbM9", minuteColor, new Point(270, 247), 29, "40");
            SetupTimeButton(this.tsbM7, "tsbM7", minuteColor, new Point(270, 192), 28, "30");
            SetupTimeButton(this.tsbM5, "tsbM5", minuteColor, new Point(270, 137), 27, "20");
            SetupTimeButton(this.tsbM3, "tsbM3", minuteColor, new Point(270, 82), 26, "10");
            SetupTimeButton(this.tsbM1, "tsbM1", minuteColor, new Point(270, 27), 25, "0");
            // 
            // hour buttons
            // 
            Color hourColor = Color.FromArgb(0, 64, 64);
            SetupTimeButton(this.tsbH23, "tsbH23", hourColor, new Point(190, 302), 24, "23");
            SetupTimeButton(this.tsbH22, "tsbH22", hourColor, new Point(128, 302), 23, "22");
            SetupTimeButton(this.tsbH21, "tsbH21", hourColor, new Point(66, 302), 22, "21");
            SetupTimeButton(this.tsbH20, "tsbH20", hourColor, new Point(4, 302), 21, "20");
            SetupTimeButton(this.tsbH19, "tsbH19", hourColor, new Point(190, 247), 20, "19");
            SetupTimeButton(this.tsbH18, "tsbH18", hourColor, new Point(128, 247), 19, "18");
            SetupTimeButton(this.tsbH17, "tsbH17", hourColor, new Point(66, 247), 18, "17");
            SetupTimeButton(this.tsbH16, "tsbH16", hourColor, new Point(4, 247), 17, "16");
            SetupTimeButton(this.tsbH15, "tsbH15", hourColor, new Point(190, 192), 16, "15");
            SetupTimeButton(this.tsbH14, "tsbH14", hourColor, new Point(128, 192), 15, "14");
            SetupTimeButton(this.tsbH13, "tsbH13", hourColor, new Point(66, 192), 14, "13");
            SetupTimeButton(this.tsbH12, "tsbH12", hourColor, new Point(4, 192), 13, "12");
            SetupTimeButton(this.tsbH11, "tsbH11", hourColor, new Point(190, 137), 12, "11");
            SetupTimeButton(this.tsbH10, "tsbH10", hourColor, new Point(128, 137), 11, "10");
            SetupTimeButton(this.tsbH9, "tsbH9", hourColor, new Point(66, 137), 10, "9");
            SetupTimeButton(this.tsbH8, "tsbH8", hourColor, new Point(4, 137), 9, "8");
            SetupTimeButton(this.tsbH7, "tsbH7", hourColor, new Point(190, 82), 8, "7");
            SetupTimeButton(this.tsbH6, "tsbH6", hourColor, new Point(128, 82), 7, "6");
            SetupTimeButton(this.tsbH5, "tsbH5", hourColor, new Point(66, 82), 6, "5");
            SetupTimeButton(this.tsbH4, "tsbH4", hourColor, new Point(4, 82), 5, "4");
            SetupTimeButton(this.tsbH3, "tsbH3", hourColor, new Point(190, 27), 4, "3");
            SetupTimeButton(this.tsbH2, "tsbH2", hourColor, new Point(128, 27), 3, "2");
            SetupTimeButton(this.tsbH1, "tsbH1", hourColor, new Point(66, 27), 2, "1");
            SetupTimeButton(this.tsbH0, "tsbH0", hourColor, new Point(4, 27), 1, "0");
            SetupTimeButton(this.tsbM10, "tsbM10", minuteColor, new Point(332, 247), 34, "45");
            SetupTimeButton(this.tsbM8, "tsbM8", minuteColor, new Point(332, 192), 33, "35");
            SetupTimeButton(this.tsbM6, "tsbM6", minuteColor, new Point(332, 137), 32, "25");
            SetupTimeButton(this.tsbM4, "tsbM4", minuteColor, new Point(332, 82), 31, "15");
            SetupTimeButton(this.tsbM2, "tsbM2", minuteColor, new Point(332, 27), 30, "5");
            // 
            // tsLabel1
            // 
            this.tsLabel1.AutoSize = true;
            this.tsLabel1.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.tsLabel1.ForeColor = Color.White;
            this.tsLabel1.Location = new Point(6, 3);
            this.tsLabel1.Name = "tsLabel1";
            this.tsLabel1.Size = new Size(36, 19);
            this.tsLabel1.TabIndex = 35;
            this.tsLabel1.Text = "Giờ";
            // 
            // tsLabel2
            // 
            this.tsLabel2.AutoSize = true;
            this.tsLabel2.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.tsLabel2.ForeColor = Color.White;
            this.tsLabel2.Location = new Point(266, 3);
            this.tsLabel2.Name = "tsLabel2";
            this.tsLabel2.Size = new Size(47, 19);
            this.tsLabel2.TabIndex = 36;
            this.tsLabel2.Text = "Phút";
            SetupTimeButton(this.tsbM12, "tsbM12", minuteColor, new Point(332, 302), 38, "55");
            SetupTimeButton(this.tsbM11, "tsbM11", minuteColor, new Point(270, 302), 37, "50");
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.BackColor = Color.Maroon;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Icon = null;
            this.btnCancel.Image = null;
            this.btnCancel.Location = new Point(288, 358);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 45);
            this.btnCancel.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Hủy bỏ";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.BackColor = Color.FromArgb(0, 64, 64);
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Icon = null;
            this.btnOK.Image = null;
            this.btnOK.Location = new Point(153, 358);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(129, 45);
            this.btnOK.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Chấp nhận";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.tsbClear.BackColor = Color.FromArgb(0, 64, 0);
            this.tsbClear.Cursor = Cursors.Hand;
            this.tsbClear.DialogResult = DialogResult.OK;
            this.tsbClear.Font = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsbClear.ForeColor = Color.White;
            this.tsbClear.Icon = ElleTix.CallaRel.Properties.Resources._1294891413_package_purge;
            this.tsbClear.IconAlign = ContentAlignment.MiddleCenter;
            this.tsbClear.Image = null;
            this.tsbClear.Location = new Point(4, 357);
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new Size(56, 45);
            this.tsbClear.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbClear.TabIndex = 39;
            this.tsbClear.Click += new EventHandler(this.tsbClear_Click);
            // 
            // TimeSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(394, 408);
            this.Controls.Add(this.tsPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "TimeSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "TimeSelector";
            this.Deactivate += new EventHandler(this.TimeSelector_Deactivate);
            this.Load += new EventHandler(this.TimeSelector_Load);
            this.tsPanel1.ResumeLayout(false);
            this.tsPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        public TimeSelector()
        {
            InitializeComponent();

            btnHour = new TSButton[] { tsbH0, tsbH1, tsbH2, tsbH3, tsbH4, tsbH5, tsbH6, tsbH7, tsbH8, tsbH9, tsbH10, tsbH11, tsbH12, tsbH13, tsbH14, tsbH15, tsbH16, tsbH17, tsbH18, tsbH19, tsbH20, tsbH21, tsbH22, tsbH23 };
            btnMinute = new TSButton[] { tsbM1, tsbM2, tsbM3, tsbM4, tsbM5, tsbM6, tsbM7, tsbM8, tsbM9, tsbM10, tsbM11, tsbM12 };

            // Read after InitializeComponent so the colours exist; the click handlers use them to
            // reset the buttons that are not chosen.
            NormalHourColor = tsbH0.BackColor;
            NormalMinuteColor = tsbM1.BackColor;

            foreach (TSButton btn in btnHour)
                btn.Click += new EventHandler(btnHour_Click);

            foreach (TSButton btn in btnMinute)
                btn.Click += new EventHandler(btnMinute_Click);
        }

        Color NormalHourColor;
        Color NormalMinuteColor;
        Color SelectedColor = Color.FromArgb(192, 0, 0);
        void btnMinute_Click(object sender, EventArgs e)
        {
            foreach (TSButton btn in btnMinute)
                btn.BackColor = (btn == sender) ? SelectedColor : NormalMinuteColor;

            DateTime newedit = (EditValue == null ? new DateTime() : (DateTime)EditValue);
            // Shifting by the difference replaces only the minute and keeps the date, hour and
            // seconds. From 14:35, clicking 10 adds 10 - 35 = -25 minutes, which gives 14:10.
            newedit = newedit.AddMinutes(int.Parse((sender as TSButton).Text) - newedit.Minute);
            EditValue = newedit;
        }

        void btnHour_Click(object sender, EventArgs e)
        {
            foreach (TSButton btn in btnHour)
                btn.BackColor = (btn == sender) ? SelectedColor : NormalHourColor;

            DateTime newedit = (EditValue == null ? new DateTime() : (DateTime)EditValue);
            // Both hours lie in 0 to 23, so the date never moves. From 14:35, clicking 9 adds -5
            // hours, which gives 09:35.
            newedit = newedit.AddHours(int.Parse((sender as TSButton).Text) - newedit.Hour);
            EditValue = newedit;
        }

        /// <summary>
        /// Stays null when the dialog opens with no value.
        /// </summary>
        object oldEditValue = null;
        public object EditValue
        {
            get { return editValue; }
            set { editValue = value; }
        }

        private void TimeSelector_Deactivate(object sender, EventArgs e)
        {
            // Losing focus throws away the pick without telling listeners.
            EditValue = oldEditValue;
            this.Close();
        }

        private void TimeSelector_Load(object sender, EventArgs e)
        {
            if (EditValue == null)
                return;
            DateTime dtime = (DateTime)EditValue;
            this.btnHour[dtime.Hour].BackColor = SelectedColor;
            // For example, 14:37 lights btnHour[14] and btnMinute[7], the 35 button.
            this.btnMinute[dtime.Minute / 5].BackColor = SelectedColor;
            oldEditValue = EditValue;
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            EditValue = null;
            RaiseEditValueChanged();
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            RaiseEditValueChanged();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Unlike Deactivate, cancelling still raises OnValueAccepted, with the value the
            // dialog opened with.
            EditValue = oldEditValue;
            RaiseEditValueChanged();
            this.Close();
        }

        private void RaiseEditValueChanged()
        {
            if (OnValueAccepted != null)
                OnValueAccepted(EditValue);
        }

        public event OnValueAcceptedHandler OnValueAccepted;
    }
}
