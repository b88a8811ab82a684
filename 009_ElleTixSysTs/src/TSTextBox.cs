/*
 * Wraps a TextBox (txt) and an on-screen keyboard button (btnKeyboard) docked to the right,
 * exposing them through INo1Control. Tapping the button, tapping txt while the button is hidden,
 * or clicking the control in label mode opens a KeyBoard dialog. OK writes EditValue and raises
 * OnEditValueChanged. Label mode hides txt and paints its text directly. The ReadOnly, LabelMode
 * and ShowKeyboard setters each recompute button visibility or txt width, so whichever is set last
 * decides the layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ElleTix.Utils;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Data;

namespace ElleTix.Sys.Ts {
	public class TSTextBox : UserControl, INo1Control {
		/// <summary>
		/// Multicast delegate behind OnEditValueChanged, combined and removed by hand in the event
		/// accessors.
		/// </summary>
		private No1ControlChangedHandler t;
		private bool readOnly = false;
		private bool labelMode = false;
		private bool round = true;
		/// <summary>
		/// Holds the Enabled value saved by SetReadOnly and restored by ResetReadOnly.
		/// </summary>
		private bool lastReadOnly;
		private Color pColor = Color.Transparent;
		private StringAlignment textAlign = StringAlignment.Near;
		private bool showKeyboard = false;
		private string header = "";
		private bool lockEvent = false;
		public TextBox txt;
		public TSButton btnKeyboard;
		private System.ComponentModel.IContainer components = null;

		public TSTextBox() {
			InitializeComponent();
			this.AutoScaleMode = AutoScaleMode.None;
			this.SetStyle(ControlStyles.Selectable, true);
			this.DoubleBuffered = true;
			// Read once at construction from MiraRix.TouchWithKeyBoard. The 16pt bold font is used
			// only by label-mode painting, since txt has its own font.
			ShowKeyboard = MiraRix.TouchWithKeyBoard;
			this.Font = new Font(this.Font.FontFamily, 16, FontStyle.Bold);
		}

		public void SetBackColor(Color c) {
			txt.BackColor = c;
		}
		private bool entering;
		protected override void OnEnter(EventArgs e) {
			base.OnEnter(e);
			// Under Mono selecting txt enters this control again before the first entry ends.
			if (entering) return;
			entering = true;
			// The finally block clears the flag even if Select throws, so later entries still
			// reach txt.
			try { txt.Select(); } finally { entering = false; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(false)]
		public bool ReadOnly {
			get {
				return readOnly;
			}
			set {
				this.readOnly = value;
				// Read-only hides the button and gives txt the full width; editable brings the
				// button back where ShowKeyboard asks for it.
				btnKeyboard.Visible = !value && showKeyboard && !labelMode;
				// With Width 256 and a button 58 wide, txt gets 188. Note that the ShowKeyboard
				// setter shows the button regardless of ReadOnly or LabelMode.
				txt.Width = !value && showKeyboard ? this.Width - btnKeyboard.Width - 10 : this.Width;
				// Returning to editable resets txt to white, overwriting any colour given through
				// SetBackColor.
				txt.BackColor = value ? Color.FromArgb(242, 255, 194) : Color.White;
				txt.ReadOnly = value;
			}
		}
		public override string Text {
			get {
				return txt.Text;
			}
			set {
				txt.Text = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(false)]
		public bool LabelMode {
			get {
				return labelMode;
			}
			set {
				labelMode = value;
				btnKeyboard.Visible = !value && !readOnly && showKeyboard;
				// In label mode both children are hidden, so the text is drawn only by
				// OnPaint.
				txt.Visible = !value;
				this.Invalidate();
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(true)]
		public bool Round {
			get {
				return round;
			}
			set {
				round = value;
				this.Invalidate();
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Color ParentColor {
			get {
				return pColor;
			}
			set {
				this.pColor = value;
				this.Invalidate();
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(StringAlignment.Near)]
		public StringAlignment TextAlign {
			get {
				return textAlign;
			}
			set {
				textAlign = value;
				this.Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (labelMode) {
				if (round) {
					// Corners outside the rounded shape are filled with ParentColor, or with the
					// parent's back colour while ParentColor is Transparent, which needs Parent to
					// be set.
					using (Brush br = new SolidBrush(pColor == Color.Transparent ? this.Parent.BackColor : pColor)) {
						e.Graphics.FillRectangle(br, this.ClientRectangle);
					}
					e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
					using (Brush br = this.Enabled ? new SolidBrush(this.BackColor) : new SolidBrush(Color.LightGray)) {
						TSButtonRenderer.FillRounded(e.Graphics, br, 0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1, 10);
					}
				} else {
					using (Brush br = this.Enabled ? new SolidBrush(this.BackColor) : new SolidBrush(Color.LightGray)) {
						e.Graphics.FillRectangle(br, this.ClientRectangle);
					}
				}

				using (var f = new StringFormat()) {
					f.Trimming = StringTrimming.EllipsisCharacter;
					f.Alignment = this.textAlign;
					f.LineAlignment = StringAlignment.Center;

					using (Brush drawBrush = new SolidBrush(this.Enabled ? this.ForeColor : Color.DarkGray)) {
						e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
						e.Graphics.DrawString(txt.Text, this.Font, drawBrush, this.ClientRectangle, f);
					}
				}
			}
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			// In label mode the control itself acts as the keyboard button. btnKeyboard_Click
			// still returns at once when the control is read-only.
			if (labelMode) btnKeyboard_Click(this, EventArgs.Empty);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(false)]
		public bool PasswordMode {
			get {
				return txt.PasswordChar != 0;
			}
			set {
				// A PasswordChar of 0 means no masking. The '*' also switches the keyboard dialog
				// into password mode.
				txt.PasswordChar = value ? '*' : (char)0;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(false)]
		public bool ShowKeyboard {
			get {
				return showKeyboard;
			}
			set {
				showKeyboard = value;
				btnKeyboard.Visible = showKeyboard;
				txt.Width = showKeyboard ? this.Width - btnKeyboard.Width - 10 : this.Width;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue("")]
		public string KeyboardHeaderText {
			get {
				return header;
			}
			set {
				header = value;
			}
		}
		#region INo1Control Members

		public object EditValue {
			get {
				return txt.Text;
			}
			set {
				// Setting txt.Text fires TextChanged, but txt_TextChanged forwards it only while
				// txt is the active control.
				txt.Text = value == null ? "" : value.ToString();
				if (labelMode) this.Invalidate();
			}
		}
		public bool LockEvent {
			get {
				return lockEvent;
			}
			set {
				lockEvent = value;
			}
		}
		private void txt_TextChanged(object sender, EventArgs e) {
			// Raises only for changes while txt has focus and LockEvent is false, so programmatic
			// EditValue sets from elsewhere stay silent.
			if (!lockEvent && t != null && this.ActiveControl == txt) {
				t(this, txt.Text);
			}
		}
		private void btnKeyboard_Click(object sender, EventArgs e) {
			if (readOnly) return;
			var frm = new KeyBoard(header, txt.PasswordChar == '*', false);
			frm.InputValue = txt.Text;
			if (frm.ShowDialog() == DialogResult.OK) {
				EditValue = frm.InputValue;
				// This dialog path raises the event without checking LockEvent.
				if (t != null) t(this, txt.Text);
			}
		}
		public event No1ControlChangedHandler OnEditValueChanged {
			add {
				t = (No1ControlChangedHandler)Delegate.Combine(t, value);
			}
			remove {
				t = (No1ControlChangedHandler)Delegate.Remove(t, value);
			}
		}
		public bool IsEmpty {
			get {
				// Text made only of whitespace counts as empty.
				return txt.Text.Trim().Length == 0;
			}
		}
		public void ActiveInput() {
			txt.Select();
		}

		public void InputRandomData() {
		}


		#endregion

		private void txt_MouseClick(object sender, MouseEventArgs e) {
		}
		private void txt_MouseDown(object sender, MouseEventArgs e) {
			// While the button is hidden (ShowKeyboard off, read-only, or label mode), pressing on
			// txt opens the dialog directly.
			if (!btnKeyboard.Visible) btnKeyboard_Click(sender, EventArgs.Empty);
			TSDatePicker.HideCaret(this.Handle);
		}
		private void txt_MouseUp(object sender, MouseEventArgs e) {
			TSDatePicker.HideCaret(this.Handle);
		}
		private void txt_Enter(object sender, EventArgs e) {
			TSDatePicker.HideCaret(this.Handle);
		}
		/// <summary>
		/// Saves Enabled and then disables the control. Calling it twice saves false, so
		/// ResetReadOnly would then leave the control disabled.
		/// </summary>
		public void SetReadOnly() {
			lastReadOnly = this.Enabled;
			this.Enabled = false;
		}
		public void ResetReadOnly() {
			this.Enabled = lastReadOnly;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TSTextBox));
			this.txt = new System.Windows.Forms.TextBox();
			this.btnKeyboard = new ElleTix.Sys.Ts.TSButton();
			this.SuspendLayout();
			// 
			// txt
			// 
			this.txt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.txt.BackColor = System.Drawing.SystemColors.Window;
			this.txt.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txt.Location = new System.Drawing.Point(0, 0);
			this.txt.Name = "txt";
			this.txt.Size = new System.Drawing.Size(192, 40);
			this.txt.TabIndex = 0;
			this.txt.TextChanged += new System.EventHandler(this.txt_TextChanged);
			this.txt.Enter += new EventHandler(txt_Enter);
			this.txt.MouseDown +=new MouseEventHandler(txt_MouseDown);
			this.txt.MouseUp += new MouseEventHandler(txt_MouseUp);
			// 
			// btnKeyboard
			// 
			this.btnKeyboard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.btnKeyboard.BorderColor = System.Drawing.Color.White;
			this.btnKeyboard.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnKeyboard.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnKeyboard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnKeyboard.ForeColor = System.Drawing.Color.White;
			this.btnKeyboard.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.btnKeyboard.Icon = ((System.Drawing.Image)(resources.GetObject("btnKeyboard.Icon")));
			this.btnKeyboard.IconAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnKeyboard.Image = null;
			this.btnKeyboard.ImageMode = false;
			this.btnKeyboard.Location = new System.Drawing.Point(198, 0);
			this.btnKeyboard.Name = "btnKeyboard";
			this.btnKeyboard.ParentColor = System.Drawing.Color.Transparent;
			this.btnKeyboard.Size = new System.Drawing.Size(58, 40);
			this.btnKeyboard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.btnKeyboard.TabIndex = 1;
			this.btnKeyboard.TabStop = false;
			this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
			// 
			// TSTextBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txt);
			this.Controls.Add(this.btnKeyboard);
			this.Name = "TSTextBox";
			this.Size = new System.Drawing.Size(256, 40);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}
}
