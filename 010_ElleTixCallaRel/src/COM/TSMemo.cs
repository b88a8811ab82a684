/*
 * A scrolling multi-line text control that splits its text into lines and paints only the rows
 * from TopDisplayIndex onward. A TSLabel child is the scrollbar thumb, and UpdateScroll sizes and
 * places it from the line count, height and top index. Dragging the thumb, clicking above or below
 * it, or turning the wheel all set TopDisplayIndex, whose setter clamps, repaints and moves the
 * thumb. Text and Lines stay in step both ways, and text changes are reported through
 * OnEditValueChanged unless LockEvent is set.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace ElleTix.CallaRel.COM
{
    internal class TSMemo : Control, ICallaRel
    {
        /// <summary>
        /// Auto-repeat timer for paging while the mouse is held in the scroll column; it is created
        /// on demand and disposed on mouse-up.
        /// </summary>
        private Timer timer;
        public event CallaRelChangedHandler OnEditValueChanged;
        /// <summary>
        /// Index of the first visible line; hidden from the designer so it is not serialized.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int TopDisplayIndex
        {
            get { return topDisplayIndex; }
            set
            {
                // With fewer lines than fit, the upper bound goes negative. Example: 3 lines with
                // DisplayCount 5 clamps the value to -2, and the lower bound then raises it to 0.
                if (value > lines.Length - DisplayCount)
                    value = lines.Length - DisplayCount;
                if (value < 0)
                    value = 0;
                if (value >= 0 && value <= Math.Max(0, lines.Length - DisplayCount))
                {
                    topDisplayIndex = value;
                    Invalidate();
                    UpdateScroll();
                }
            }
        }
        private int topDisplayIndex = 0;
        private int lineHeight = 18;
        /// <summary>
        /// Width of the scroll column; the click test in OnMouseDown and the text rectangle in
        /// DrawLine both use it.
        /// </summary>
        private int SCROLL_WIDTH = 38;
        private int PADDING = 20;
        /// <summary>
        /// Child label used as the draggable thumb; its Top and Height encode the scroll position.
        /// </summary>
        TSLabel tsScroll;
        private int lastDownY;
        /// <summary>
        /// Lines that painting and scrolling read; the Lines setter and OnTextChanged keep them in
        /// sync with Text.
        /// </summary>
        private string[] lines;
        private bool setTextByLines = false;
        /// <summary>
        /// Press point and paging direction kept for timer_Tick, which pages until the thumb covers
        /// this point.
        /// </summary>
        private Point clickedLocation;
        private bool scrollDown = false;

        /// <summary>
        /// The thumb starts hidden. Its right anchor keeps it at the right edge as the width
        /// changes, and its mouse handlers drive TopDisplayIndex.
        /// </summary>
        public TSMemo()
        {
            lines = new string[0];
            this.Font = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), 11, FontStyle.Regular);
            this.BackColor = Color.White;
            this.ForeColor = Color.FromArgb(11, 65, 83);
            this.DoubleBuffered = true;
            this.tsScroll = new TSLabel();
            this.tsScroll.Width = SCROLL_WIDTH;
            this.tsScroll.Visible = false;
            this.tsScroll.Left = Width - tsScroll.Width;
            this.tsScroll.Gradient = true;
            this.tsScroll.Round = true;
            this.tsScroll.Border = true;
            this.tsScroll.Vertical = false;
            this.tsScroll.BorderColor = Color.Gray;
            this.tsScroll.BackColor = Color.LightGray;
            this.tsScroll.Top = 0;
            this.tsScroll.Anchor = AnchorStyles.Right;
            this.tsScroll.MouseDown += new MouseEventHandler(tsScroll_MouseDown);
            this.tsScroll.MouseMove += new MouseEventHandler(tsScroll_MouseMove);
            this.Controls.Add(tsScroll);
        }

        private void tsScroll_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int dif = e.Y - lastDownY;
                // Turns the drag distance into whole rows and drops the fraction. Example: at 12.5
                // pixels per row, a 30-pixel drag moves 2 rows. e.Y is relative to the thumb,
                // which moves with the rows, so later moves measure from its new spot.
                int scrollDif = (int)((decimal)dif / GetScrollValForARow());
                if (scrollDif != 0)
                {
                    TopDisplayIndex += scrollDif;
                }
            }
        }

        private void tsScroll_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lastDownY = e.Y;
                // Moves focus to the memo, so later wheel input reaches OnMouseWheel.
                this.Focus();
            }
        }

        public string[] Lines
        {
            get { return lines; }
            set
            {
                // Text is rebuilt by joining the lines with line breaks. The setTextByLines flag
                // stops OnTextChanged from re-splitting that joined text and replacing the array
                // that was just assigned.
                lines = value;
                StringBuilder txt = new StringBuilder();
                foreach (string line in lines)
                    txt.Append(line).Append(Environment.NewLine);
                setTextByLines = true;
                // Dropping the final separator makes an empty array give empty text, and two lines
                // give a single separator.
                base.Text = txt.Length > 0 ? txt.ToString(0, txt.Length - Environment.NewLine.Length) : string.Empty;
                setTextByLines = false;
                Invalidate();
            }
        }

        /// <summary>
        /// DisplayCount depends on Height, so a resize must resize and reposition the thumb.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateScroll();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            clickedLocation = e.Location;
            bool changed = false;
            // Only clicks in the scroll column page: above the thumb goes up one screen and below
            // goes down. Clicks on the thumb itself reach the label's handlers instead.
            if (HasScroll() && e.X >= Width - SCROLL_WIDTH)
            {
                if (e.Y < tsScroll.Top)
                {
                    TopDisplayIndex = TopDisplayIndex - DisplayCount;
                    changed = true;
                    scrollDown = false;
                }
                else if (e.Y > tsScroll.Bottom)
                {
                    TopDisplayIndex = TopDisplayIndex + DisplayCount;
                    changed = true;
                    scrollDown = true;
                }
            }
            if (changed)
            {
                if (timer == null)
                {
                    timer = new Timer();
                    timer.Tick += new EventHandler(timer_Tick);
                }
                // Restarting with a 500 ms first delay pauses before auto-repeat; timer_Tick then
                // drops the interval to 50 ms.
                timer.Enabled = false;
                timer.Interval = 500;
                timer.Enabled = true;
            }
        }

        void timer_Tick(object sender, EventArgs e)
        {
            timer.Interval = 50;
            // Paging stops once the thumb spans the pressed point; until then it pages again in
            // the remembered direction.
            if (tsScroll.Top < clickedLocation.Y && tsScroll.Bottom > clickedLocation.Y)
            {
                timer.Enabled = false;
            }
            else
            {
                TopDisplayIndex = TopDisplayIndex + (scrollDown ? DisplayCount : -DisplayCount);
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Disposing ends auto-repeat; the next paging click builds a new timer.
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!setTextByLines)
                lines = System.Text.RegularExpressions.Regex.Split(Text, "\r\n|\r|\n");
            // Going through the setter re-clamps the top index to the new line count.
            TopDisplayIndex = topDisplayIndex;
            UpdateScroll();
            // Also fires for text set through Lines, since only lockEvent gates it.
            if (!lockEvent && OnEditValueChanged != null) OnEditValueChanged(this, Text);
        }

        /// <summary>
        /// Row pitch in pixels; it must stay nonzero because DisplayCount divides Height by it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int LineHeight
        {
            get { return lineHeight; }
            set
            {
                if (value != lineHeight)
                {
                    lineHeight = value;
                    Invalidate();
                    UpdateScroll();
                }
            }
        }
        /// <summary>
        /// When true, OnTextChanged still updates lines and the thumb but skips OnEditValueChanged.
        /// </summary>
        private bool lockEvent = false;
        public bool LockEvent
        {
            get { return lockEvent; }
            set
            {
                lockEvent = value;
            }
        }
        private void UpdateScroll()
        {
            tsScroll.Visible = HasScroll();
            if (lines.Length > 0)
            {
                int diff = lines.Length - DisplayCount;

                // The thumb loses 10 pixels per hidden line, down to a 36-pixel floor. Example:
                // Height 200 and LineHeight 18 give DisplayCount 11, and 14 lines hide 3, so the
                // thumb is 170 tall.
                int scrollPercentage = Math.Max(36, Height - 10 * (diff));
                this.tsScroll.Height = scrollPercentage;
                scrollPercentage = Height - (int)((decimal)diff * GetScrollValForARow());
            }
            // Continuing the example, (200 - 170) / 3 gives 10 pixels per row, so top index 3 puts
            // the thumb at 30, flush with the bottom.
            tsScroll.Top = (int)(GetScrollValForARow() * (decimal)topDisplayIndex);

        }
        /// <summary>
        /// Free track length divided by hidden rows; it returns 1 when nothing is hidden, which
        /// keeps this and the drag handler from dividing by zero.
        /// </summary>
        private decimal GetScrollValForARow()
        {
            int diff = lines.Length - DisplayCount;
            if (diff <= 0)
                return 1;
            decimal scrollPercentage = (decimal)(Height - tsScroll.Height) / (decimal)diff;
            return scrollPercentage;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Brush b = new SolidBrush(this.BackColor))
            {
                e.Graphics.FillRectangle(b, ClientRectangle);
            }
            bool hasScroll = HasScroll();
            DrawText(e, hasScroll);
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A standard 120-unit notch gives 3 lines; the sign flip makes rolling forward move
            // toward the first line.
            int scroll = -(e.Delta / 40);
            // The upper bound may be negative with few lines; the setter then raises it to 0.
            TopDisplayIndex = Math.Min(lines.Length - DisplayCount, Math.Max(0, topDisplayIndex + scroll));
        }
        private void DrawText(PaintEventArgs e, bool hasScroll)
        {
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            int lastDrawedLine = Math.Min(topDisplayIndex + DisplayCount, lines.Length - 1);
            // Loops one row past DisplayCount so a partly visible last row is drawn, and stops at
            // the end of lines. Example: with 11 rows fitting, row 12 starts at y 198 and is
            // clipped.
            using (Brush br = new SolidBrush(this.ForeColor))
                for (int i = topDisplayIndex; i <= topDisplayIndex + DisplayCount; i++)
                    if (i < lines.Length)
                        DrawLine(i, e, br, hasScroll);
        }
        private void DrawLine(int index, PaintEventArgs e, Brush br, bool hasScroll)
        {
            string s = lines[index];
            // Empty lines are skipped and leave a blank row.
            if (s.Length > 0)
            {
                Rectangle r = new Rectangle(PADDING, (index - topDisplayIndex) * lineHeight, Width - ((hasScroll) ? PADDING + SCROLL_WIDTH : 0), lineHeight);
                StringFormat f = new StringFormat();
                f.LineAlignment = StringAlignment.Center;
                f.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(s, Font, br, r);
            }
        }
        private int DisplayCount
        {
            // Whole rows that fit: 200 / 18 = 11.1 floors to 11.
            get { return (int)Math.Floor((decimal)Height / (decimal)LineHeight); }
        }
        private bool HasScroll()
        {
            return lines.Length > DisplayCount;
        }

        #region ICallaRel Members


        public object EditValue
        {
            get
            {
                return Text;
            }
            set
            {
                // Setting goes through Text, so lines are re-split and the change event may fire;
                // a null value throws because ToString is called on it.
                Text = value.ToString();
            }
        }

        #endregion
    }
}
