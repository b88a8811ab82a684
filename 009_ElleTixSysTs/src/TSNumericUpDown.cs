/*
 * A touch-oriented numeric entry control that pairs a No1NumericUpDown box with a keyboard button,
 * which opens a NumberInput dialog and writes the chosen number back. Value and EditValue both
 * read and write through the inner box, and its change event is re-raised with this control as
 * sender. In label mode the box is hidden and OnPaint draws its text itself, and a click on the
 * control opens the dialog. The ReadOnly and LabelMode setters combine the shared flags to decide
 * whether the button shows, while ShowKeyboard uses its own flag alone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Utils;

namespace ElleTix.Sys.Ts
{
    public class TSNumericUpDown : UserControl, INo1Control
    {
        public TSButton btnKeyboard;
        private IContainer components = null;
        /// <summary>
        /// Holds the actual number; Value, EditValue, IsEmpty and LockEvent all delegate to it.
        /// </summary>
        public No1NumericUpDown txt;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The box is set to two decimal places, a thousands separator and right alignment, and its
        /// four events are hooked here. The 58-wide button is docked right, so at a width of 256 it
        /// starts at x 198.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TSNumericUpDown));
            this.txt = new No1NumericUpDown();
            this.btnKeyboard = new TSButton();
            ((System.ComponentModel.ISupportInitialize)(this.txt)).BeginInit();
            this.SuspendLayout();
            // 
            // txt
            // 
            this.txt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.txt.DecimalPlaces = 2;
            this.txt.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt.Location = new System.Drawing.Point(0, 0);
            this.txt.Maximum = new decimal(new int[] {
            1874919424,
            2328306,
            0,
            0});
            this.txt.Minimum = new decimal(new int[] {
            1874919424,
            2328306,
            0,
            -2147483648});
            this.txt.Name = "txt";
            this.txt.Size = new System.Drawing.Size(192, 40);
            this.txt.TabIndex = 0;
            this.txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt.ThousandsSeparator = true;
            this.txt.OnEditValueChanged += new No1ControlChangedHandler(this.txt_OnEditValueChanged);
            this.txt.MouseDown += new MouseEventHandler(this.txt_MouseDown);
            this.txt.Enter += new EventHandler(this.txt_Enter);
            this.txt.MouseUp += new MouseEventHandler(this.txt_MouseUp);
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnKeyboard.BorderColor = System.Drawing.Color.White;
            this.btnKeyboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKeyboard.Dock = DockStyle.Right;
            this.btnKeyboard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnKeyboard.ForeColor = System.Drawing.Color.White;
            this.btnKeyboard.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), 0);
            this.btnKeyboard.Icon = ((System.Drawing.Image)(resources.GetObject("btnKeyboard.Icon")));
            this.btnKeyboard.IconAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnKeyboard.Image = null;
            this.btnKeyboard.ImageMode = false;
            this.btnKeyboard.Location = new System.Drawing.Point(198, 0);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.ParentColor = System.Drawing.Color.Transparent;
            this.btnKeyboard.Size = new System.Drawing.Size(58, 40);
            this.btnKeyboard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnKeyboard.TabIndex = 2;
            this.btnKeyboard.TabStop = false;
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            // 
            // TSNumericUpDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnKeyboard);
            this.Controls.Add(this.txt);
            this.Name = "TSNumericUpDown";
            this.Size = new System.Drawing.Size(256, 40);
            ((System.ComponentModel.ISupportInitialize)(this.txt)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Autoscaling is switched off after designer setup so the laid-out sizes stay fixed. The
        /// 16pt bold font is what OnPaint uses for the text in label mode.
        /// </summary>
        public TSNumericUpDown()
        {
            this.InitializeComponent();
            this.AutoScaleMode = AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Font = new Font(this.Font.FontFamily, 16, FontStyle.Bold);
        }
        public void SetBackColor(Color c) { this.txt.BackColor = c; }

        /// <summary>
        /// Returns without a dialog when read-only. EditValue is written only when the dialog
        /// returns OK, so cancelling keeps the old value.
        /// </summary>
        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            if (readOnly) return;
            NumberInput kb = new NumberInput("NHẬP GIÁ TRỊ", true);
            kb.Value = this.Value;
            kb.AllowZero = true;
            if (kb.ShowDialog() == DialogResult.OK)
                this.EditValue = kb.Value;
        }
        public void ActiveInput()
        {
            txt.Select();
        }
        /// <summary>
        /// In label mode the inner box is hidden, so presses reach the control itself and open the
        /// dialog here.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (labelMode) btnKeyboard_Click(this, EventArgs.Empty);
        }

        [
        DefaultValue(0),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public decimal Value
        {
            get
            {
                return ConvertTo.Decimal(EditValue);
            }
            set
            {
                EditValue = value;
            }
        }
        public object EditValue
        {
            get
            {
                return txt.Value;
            }
            set
            {
                // Invalidate makes label mode redraw the new text, since that text is painted by
                // OnPaint.
                txt.EditValue = value;
                Invalidate();
            }
        }
        public void InputRandomData()
        {
        }

        public bool IsEmpty { get { return txt.IsEmpty; } }

        private bool readOnly = false;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        DefaultValue(false)]
        public bool ReadOnly
        {
            get { return readOnly; }
            // For example, an editable control 256 wide with a 58-wide button gives the box 256 -
            // 58 - 10 = 188. When read-only the box fills the whole width on a light yellow
            // background.
            set
            {
                readOnly = value;
                btnKeyboard.Visible = !value && showKeyboard && !labelMode;
                txt.Width = !value && showKeyboard ? this.Width - btnKeyboard.Width - 10 : this.Width;
                txt.BackColor = value ? Color.FromArgb(242, 255, 194) : Color.White;
                txt.ReadOnly = value;
            }
        }
        private bool labelMode = false;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        DefaultValue(false)]
        public bool LabelMode
        {
            get { return labelMode; }
            set
            {
                labelMode = value;
                btnKeyboard.Visible = !value && !readOnly && showKeyboard;
                txt.Visible = !value;
                Invalidate();
            }
        }
        /// <summary>
        /// Draws only in label mode. When rounded, it first fills the whole rectangle with
        /// ParentColor, or with the parent's BackColor if ParentColor is Transparent, so the
        /// corners outside the radius-10 shape match the background.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (labelMode)
            {
                if (round)
                {
                    using (Brush bgb = new SolidBrush(pColor != Color.Transparent ? pColor : this.Parent.BackColor))
                        e.Graphics.FillRectangle(bgb, this.ClientRectangle);

                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    using (Brush brush = new SolidBrush(this.Enabled ? this.BackColor : Color.LightGray))
                        TSButtonRenderer.FillRounded(e.Graphics, brush, 0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1, 10);
                }
                else
                    using (Brush brush = new SolidBrush(this.Enabled ? this.BackColor : Color.LightGray))
                        e.Graphics.FillRectangle(brush, this.ClientRectangle);

                using (StringFormat format = new StringFormat())
                {
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    format.Alignment = textAlign;
                    format.LineAlignment = StringAlignment.Center;

                    using (SolidBrush br = new SolidBrush(this.Enabled ? this.ForeColor : Color.DarkGray))
                    {
                        e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                        // Drawing txt.Text keeps the same decimals and separators the box shows,
                        // and long text ends in an ellipsis.
                        e.Graphics.DrawString(txt.Text, this.Font, br, this.ClientRectangle, format);
                    }
                }
            }
        }
        private StringAlignment textAlign = StringAlignment.Far;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        DefaultValue(StringAlignment.Far)]
        public StringAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; Invalidate(); }
        }

        private bool round = true;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        DefaultValue(true)]
        public bool Round
        {
            get { return round; }
            set { round = value; Invalidate(); }
        }

        /// <summary>
        /// Transparent means OnPaint uses Parent.BackColor instead.
        /// </summary>
        private Color pColor = Color.Transparent;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ParentColor
        {
            get { return pColor; }
            set { pColor = value; Invalidate(); }
        }
        public bool LockEvent { get { return txt.LockEvent; } set { txt.LockEvent = value; } }
        public event No1ControlChangedHandler OnEditValueChanged;
        private void txt_OnEditValueChanged(object sender, object value) { if (OnEditValueChanged != null) OnEditValueChanged(this, value); }
        private void txt_MouseDown(object sender, MouseEventArgs e)
        {
            // Without TouchWithKeyBoard, a press in the box opens the dialog at once, unless the
            // control is read-only.
            if (!MiraRix.TouchWithKeyBoard)
                this.btnKeyboard_Click(sender, EventArgs.Empty);
        }
        private void txt_Enter(object sender, EventArgs e)
        {
            // The caret is hidden through a helper on TSDatePicker, using this control's handle.
            TSDatePicker.HideCaret(this.Handle);
        }
        private void txt_MouseUp(object sender, MouseEventArgs e)
        {
            TSDatePicker.HideCaret(this.Handle);
        }
        private bool showKeyboard = true;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        DefaultValue(true)]
        public bool ShowKeyboard
        {
            get { return showKeyboard; }
            set
            {
                showKeyboard = value;
                btnKeyboard.Visible = showKeyboard;
                txt.Width = showKeyboard ? this.Width - btnKeyboard.Width - 10 : this.Width;
            }
        }
        bool lastReadOnly;
        /// <summary>
        /// Calls should be paired: a second SetReadOnly before ResetReadOnly stores the
        /// already-disabled state, so the reset leaves the control disabled.
        /// </summary>
        public void SetReadOnly()
        {
            lastReadOnly = this.Enabled;
            this.Enabled = false;
        }
        public void ResetReadOnly()
        {
            this.Enabled = lastReadOnly;
        }
    }

}
