/*
 * Draws a custom check box that paints its own square with a cross mark and caption, and exposes
 * its checked state to an editor interface as a numeric edit value. A mouse click toggles the
 * private check flag, repaints and, unless LockEvent is set, raises OnEditValueChanged with
 * EditValue. Setting Checked or EditValue directly only repaints. Painting fills the background
 * with ParentColor or, when that is transparent, an ancestor's BackColor, and draws both mark and
 * text in BorderColor while the control is enabled. SetReadOnly and ResetReadOnly toggle Enabled,
 * which turns the drawing gray.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElleTix.Sys.Ts
{
    public class TSCheckBox : Control, INo1Control
    {
        private bool mouseInside = false;
        
        private Color borderColor = Color.White;
		public bool threeState = false;

        public event EventHandler CheckStateChanged;

        private CheckState checkState;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CheckState CheckState
		{
			get { return this.checkState; }
			set { this.checkState = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ThreeState
		{
			get { return this.threeState; }
			set { this.threeState = value; }
		}




		public TSCheckBox()
        {
            this.DoubleBuffered = true;
            this.Font = new Font(new FontFamily("Tahoma"),12,FontStyle.Bold);
        }
        /// <summary>
        /// Checked state read by OnPaint, Checked and EditValue; it changes on a click or through
        /// the Checked and EditValue setters.
        /// </summary>
        private bool check = false;


        protected override void OnMouseEnter(EventArgs e)
        {
            mouseInside = true;
            base.OnMouseEnter(e);
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseInside = false;
            base.OnMouseLeave(e);
            this.Invalidate();
        }

        /// <summary>
        /// The flag is toggled and repainted before the base handler raises MouseClick, so those
        /// subscribers already see the new state; LockEvent suppresses only the edit-value event,
        /// not the toggle itself.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            check = !check;
            this.Invalidate();
            base.OnMouseClick(e);

            if (lockEvent)
                return;
            if (OnEditValueChanged != null)
                OnEditValueChanged(this,this.EditValue);
        }

        /// <summary>
        /// The square takes Height pixels, followed by 10 px before the caption and 10 px after it:
        /// Height 24 and an 80 px caption give 24 + 10 + 80 + 10 = 124. Only the width changes.
        /// </summary>
        public void DoAutoSize()
        {
            using (Graphics g = Graphics.FromHwnd(Handle))
            {
                SizeF s = g.MeasureString(Text, Font, int.MaxValue);
                this.Width = Height + 10 + (int)s.Width + 10;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; this.Invalidate(); }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
          

            // Starts from ParentColor and climbs the parent chain while the colour is still
            // transparent, so the fill matches the first ancestor with a non-transparent
            // BackColor.
            Control parent = this;
            Color bgClr = this.ParentColor;
            while (bgClr == Color.Transparent && parent != null)
            {
                parent = parent.Parent;
                bgClr = parent.BackColor;
            }
            
            using (Brush p = new SolidBrush(bgClr))
                e.Graphics.FillRectangle(p, this.ClientRectangle);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // A disabled control, including one set read-only, draws both box and caption in gray.
            Color borderClr = this.Enabled?borderColor:Color.Gray;
            using (Pen p = new Pen(borderClr))
            {
                p.Width = 4;
                // The 4 px pen is centred on the outline, so a square at (2,2) with side Height-4
                // keeps the stroke inside the client height: Height 24 gives a 20 px square from 2
                // to 22, stroked from 0 to 24.
                Rectangle r = new Rectangle(2, 2, Height-4,Height-4);
                e.Graphics.DrawRectangle(p,r);
                if (check)
                {
                    // The cross is inset 6 px from each corner; the square has equal sides, so
                    // Bottom and Right give the same coordinate.
                    e.Graphics.DrawLine(p, r.Left + 6, r.Top + 6, r.Bottom - 6, r.Right - 6);
                    e.Graphics.DrawLine(p, r.Left + 6, r.Bottom - 6, r.Right - 6, r.Top + 6);
                }
            }
        
            if (Text.Length > 0)
            {
                // The caption area starts 10 px right of the box, takes the remaining width and is
                // vertically centred.
                Rectangle m = new Rectangle(Height+10, 0, Width - Height-10, Height);
                using (Brush b = new SolidBrush(borderClr))
                {
                    using (StringFormat sf = new StringFormat())
                    {
                        sf.Alignment = StringAlignment.Near;
                        sf.LineAlignment = StringAlignment.Center;

                        e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                        e.Graphics.DrawString(Text, Font, b, m, sf);
                    }
                }
            }
        }
        Color pColor =  Color.Transparent;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ParentColor
        {
            get { return pColor; }
            set{ pColor = value; this.Invalidate();}
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
        
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Checked
        {
            get { return check; }
            set { check = value; this.Invalidate(); }
        }

        #region Editor Interface
        public void ActiveInput()
        {
            
        }
        public object EditValue
        {
            // Checked maps to 30 and unchecked to 0; the setter treats only a value converting to
            // 30 as checked, so any other input, such as 1, unchecks it. It goes through Checked
            // and so never raises OnEditValueChanged.
            get { return check?30:0;}
            set { Checked = Utils.ConvertTo.Int(value)==30;}
        }
        public void InputRandomData()
        {
            
        }
        public bool IsEmpty
        {
            // A check box always holds one of its two values, so it never reports empty.
            get { return false; }
        }

        bool lockEvent = false;
        public bool LockEvent
        {
            get { return this.lockEvent; }
            set { this.lockEvent = value; }
        }

        public event No1ControlChangedHandler OnEditValueChanged;
        public void SetBackColor(Color c)
        {
            BackColor = c;
        }

        bool lastReadOnly = false;
        public void SetReadOnly()
        {
            // The Enabled state is remembered so ResetReadOnly can restore it; calls should
            // alternate, since a second SetReadOnly would record the already disabled state.
            lastReadOnly = this.Enabled;
            this.Enabled = false;
        }

        public void ResetReadOnly()
        {
            this.Enabled = lastReadOnly;
        }
        #endregion
    }
}
