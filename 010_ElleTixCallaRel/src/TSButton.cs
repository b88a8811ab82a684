/*
 * Draws a custom-painted clickable control that renders either as a button through
 * TSButtonRenderer or as a table or bar shape with a chair count and rotation, and can set its
 * form's dialog result. The mouse handlers move a single ButtonState field between Normal, Flat
 * (hover) and Pushed and request a repaint. OnPaint reads that state together with the hot flag,
 * BackColor and HotColor to pick the fill colour. Most appearance setters go through
 * InternalInvalidate, so setting LockUpdate lets several properties change without a repaint for
 * each. Subscribers to the Click event declared here are called from OnMouseDown, while OnClick
 * and PerformClick handle the dialog result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using ElleTix.PluginHelper;

namespace ElleTix.Sys.Ts
{
	#region TSButton class

	/// <summary>
	/// A standard Button class.
	/// </summary>
	public class TSButton : Control, IButtonControl

    ,IHotable
	{
        #region internal fields
        /// <summary>
        /// Colour of the area around the button shape; Transparent means OnPaint passes
        /// Parent.BackColor to the renderer instead.
        /// </summary>
        Color pColor = Color.Transparent;

		/// <summary>
		/// Backing delegate for the Click event declared below, which hides Control.Click; it is
		/// invoked from OnMouseDown, not from OnClick.
		/// </summary>
		private EventHandler _click;
		/// <summary>
		/// Free-form per-instance value, hidden from the Properties window and not written out by
		/// the designer.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public object MyTag;
		
		/// <summary>
		/// Handlers added through CustomPaintBackground; OnPaint hands this delegate to
		/// TSButtonRenderer.Paint, and only for the Button shape.
		/// </summary>
		private PaintEventHandler customPaintBackground;

		/// <summary>
		/// Visual press state: Flat while the pointer is over the control, Pushed between mouse
		/// down and up, Normal otherwise; OnPaint lightens Flat and darkens Pushed.
		/// </summary>
		ButtonState state ;
		bool flat;
		bool hasBorder;
		bool rounded;
		/// <summary>
		/// Chair count used by the table and bar renderers and, for the Bar shape, by the text
		/// placement in OnPaint.
		/// </summary>
		ChairNum chairNum = ChairNum.One;
		int rotateValue = 0;
		ButtonShape buttonShape = ButtonShape.Button;
        Image image;
        Image icon ;
        ContentAlignment textAlign;
        ContentAlignment iconAlign;
        Color borderColor = Color.White;
        #endregion
		#region Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		public TSButton()
		{
            BackColor = Color.FromArgb(0, 64, 64);
            ForeColor = Color.White;
            this.Cursor = Cursors.Hand;
            

			// DoubleBuffered and the styles below make the control paint itself entirely in
			// OnPaint into an off-screen buffer, and ResizeRedraw repaints the whole client area
			// on every resize so the shape scales with the control.
			DoubleBuffered= true;

			this.Font = new System.Drawing.Font(new FontFamily("Tahoma"), 14.25f, FontStyle.Bold);

			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);


            this.textAlign = ContentAlignment.MiddleCenter;
            this.iconAlign = ContentAlignment.MiddleLeft;


            flat = false;
            rounded = true;
			hasBorder = true;

            state = ButtonState.Normal;
            // With TabStop off, the Tab key skips this control.
            TabStop = false;
		}
		#endregion
		#region events
		/// <summary>
		/// Occurs when the control is clicked.
		/// </summary>
        public new event EventHandler Click
        {
            // Synchronized locks on the instance while a handler is added or removed.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this._click += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this._click -= value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ParentColor
        {
            get
            {
                return pColor;
            }
            set
            {
                pColor = value;
                Invalidate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(ChairNum.One)]
        public ChairNum ChairNum
        {
            get
            {
                return chairNum;
            }
            set
            {
                // ParentColor, ChairNum, Rotate and Shape call Invalidate directly, so they
                // repaint even while LockUpdate is set.
                chairNum = value;
                Invalidate();
            }
        }

        [DefaultValue(0)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int Rotate
        {
            get
            {
                return rotateValue;
            }
            set
            {
                rotateValue = value;
                Invalidate();
            }
        }

        [DefaultValue(ButtonShape.Button)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ButtonShape Shape
        {
            get
            {
                return buttonShape;
            }
            set
            {
                buttonShape = value;
                Invalidate();
            }
        }

        // Event fires when we should paint the background.
        public event PaintEventHandler CustomPaintBackground
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.customPaintBackground += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.customPaintBackground -= value;
            }
        }
		#endregion
		#region Paint
        bool imageMode = false;
        /// <summary>
        /// When true, the mouse handlers leave the state untouched, so there is no hover or press
        /// shading and a mouse press raises no Click; the cursor becomes Default, and setting false
        /// leaves the cursor as it is.
        /// </summary>
        public bool ImageMode
        {
            get
            {
                return imageMode;
            }
            set
            {
                imageMode = value;
                if (imageMode)
                {
                    Cursor = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// For the Button shape, paints the face in the parent's background colour and makes the
        /// renderer use its flat style.
        /// </summary>
        bool transParent = false;
        protected override void OnPaint(PaintEventArgs e)
        {
            // Any exception raised while painting is caught and ignored, so the control then shows
            // whatever was drawn before it.
            try
            {
                // A transparent Button takes Parent.BackColor; every other case uses HotColor when
                // Hot is set, else BackColor. A hot, non-transparent button at rest is therefore
                // filled with (192,64,0).
                Color cColor = (!transParent || this.buttonShape != ButtonShape.Button) ? (hot ? hotColor : BackColor) : Parent.BackColor;

                // Hover lightens (factor 0.07) and press darkens (factor 0.1) the colour chosen
                // above, so the feedback also applies to hot and transparent faces.
                if (this.state == ButtonState.Flat)
                {
                    cColor = ControlPaint.Light(cColor, 0.07f);
                }
                else if (this.state == ButtonState.Pushed)
                {
                    cColor = ControlPaint.Dark(cColor, 0.1f);
                }

                if (this.buttonShape == ButtonShape.Button)
                {
                    // The outer colour falls back to Parent.BackColor when ParentColor is
                    // Transparent, and TransParent forces the flat style just like Flat.
                    TSButtonRenderer.Paint(e.Graphics, e.ClipRectangle, this.ClientRectangle,
                        this.Text, pColor == Color.Transparent ? this.Parent.BackColor : pColor,
                        cColor, ForeColor, Font,
                        this.image, this.icon, this.Visible, this.Enabled, this.iconAlign, this.textAlign,
                        transParent || this.flat, this.hasBorder, this.rounded,
                        false,
                        borderColor,
                        this, this.customPaintBackground);
                }
                else
                {
                    // Table and bar shapes don't cover the whole rectangle, so the client area is
                    // first cleared to the parent's colour, and the shape edges are anti-aliased.
                    using (Brush brush = new SolidBrush(this.Parent.BackColor))
                    {
                        e.Graphics.FillRectangle(brush, this.ClientRectangle);
                    }
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    switch (buttonShape)
                    {
                        case ButtonShape.Circle :
                            // Circle and Square take the Rotate value; Bar takes the parent colour
                            // instead and ignores Rotate.
                            TSButtonRenderer.DrawCircleTable(e.Graphics, rotateValue, chairNum,
                                this.ClientRectangle, cColor, borderColor);
                            break ;
                        case ButtonShape.Square :
                        TSButtonRenderer.DrawRoundTable(e.Graphics, rotateValue, chairNum,
                            this.ClientRectangle, cColor, borderColor);
                            break ;
                        case ButtonShape.Bar :
                        TSButtonRenderer.DrawBar(e.Graphics, chairNum,
                            this.ClientRectangle, this.Parent.BackColor, cColor, borderColor);
                            break ;
                    }

                    // Text is drawn over the shape, centred both ways; TextAlign only reaches the
                    // renderer on the Button path.
                    if (this.Text.Length>0)
                    {
                    FontStyle style = FontStyle.Regular;
                    System.Drawing.Font f = this.Font;
                    if (f.Bold) style |= FontStyle.Bold;
                    if (f.Italic) style |= FontStyle.Italic;
                    if (f.Underline) style |= FontStyle.Underline;
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.TextRenderingHint =
                        System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    Rectangle r = this.ClientRectangle;
                    if (this.buttonShape == ButtonShape.Bar)
                    {
                        // Example: a 100x60 client area gives margin 12. With Half, the text box
                        // is Y 12, height 18 (top half); with One, it is Y 30, height 18 (bottom
                        // half). Other chair counts keep the full rectangle.
                        int margin = Math.Min(r.Width, r.Height) / 5;
                        if (this.ChairNum == ChairNum.Half)
                        {
                            r.Y += margin;
                            r.Height = r.Height / 2 - margin;
                        }
                        else if (this.ChairNum == ChairNum.One)
                        {
                            r.Y += (r.Height / 2);
                            r.Height = r.Height / 2 - margin;
                        }
                    }

                    e.Graphics.DrawString(this.Text, f, new SolidBrush(this.ForeColor), r, sf);
                    }
                }
            }
            catch
            {
            }
        }
		#endregion
		#region mouse events tweaking
		/// <summary>
		/// We re-implement some of the mouse events, just to create a more pleasent button.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseEnter(EventArgs e)
		{
			// base runs first, so MouseEnter subscribers are notified even in ImageMode; the state
			// change and repaint happen only outside it.
			base.OnMouseEnter(e);
            if (imageMode) return;
            state = ButtonState.Flat;
            Invalidate();
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
            if (imageMode) return;
            state = ButtonState.Normal;
            Invalidate();
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
            if (imageMode) return;
            // Pushed shading is set before the Click handlers run. Those handlers receive the
            // MouseEventArgs of the press, so they fire on button-down of any mouse button.
            state = ButtonState.Pushed;
			Invalidate();
			// Propagates the MouseDown event so the other events are fired as well.
			if( this._click!=null ) this._click(this, e);
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
            if (imageMode) return;
            // Releasing restores Normal even with the pointer still inside, so hover shading comes
            // back only on the next MouseEnter.
            state = ButtonState.Normal;
			Invalidate();
		}
		#endregion
		#region flat appearance
		/// <summary>
		/// Shows the TSButton as a flat one or not.
		/// </summary>
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool Flat {
			get {
				return flat;
			}
			set {
				flat = value;
                // Flat is passed to the renderer only for the Button shape.
                InternalInvalidate();
			}
		}
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(false)]
        public bool TransParent
        {
            get
            {
                return transParent;
            }
            set
            {
                transParent = value;
                InternalInvalidate();
            }
        }
		#endregion
        #region hasBorder
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(true)]
		public bool HasBorder {
			get {
				return hasBorder;
			}
			set {
				hasBorder = value;
                InternalInvalidate();
			}
		}
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
                InternalInvalidate();
            }
        }
        /// <summary>
        /// Selects HotColor instead of BackColor for the face in OnPaint.
        /// </summary>
        bool hot = false;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(false)]
        public bool Hot
        {
            get
            {
                return hot;
            }
            set
            {
                // Unchanged values return early, so repeated SetHot calls with the same value
                // cause no repaint.
                if (hot == value) return;
                hot = value;
                InternalInvalidate();
            }
        }

        Color hotColor = Color.FromArgb(192,64,0) ;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color HotColor
        {
            get
            {
                return hotColor;
            }
            set
            {
                if (hotColor == value) return;
                hotColor = value;
                InternalInvalidate();
            }
        }

		#endregion
		#region rounded borders
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(true)]
		public bool Rounded {
			get {
				return rounded;
			}
			set {
				rounded = value;
                InternalInvalidate();
			}
		}
		#endregion
		#region Text + Align
		/// <summary>
		/// Text changes repaint through InternalInvalidate, so they are deferred while LockUpdate
		/// is set.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
            InternalInvalidate();
		}
		#endregion
		#region Image and Icon + Align
        PictureBoxSizeMode sizeMode = PictureBoxSizeMode.Zoom;
		public PictureBoxSizeMode SizeMode
		{
			get
			{
				return sizeMode;
			}
			set
			{
				sizeMode = value;
                InternalInvalidate();
			}
		}
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image Image {
			get {
				return image;
			}
			set {
				image = value;
                InternalInvalidate();
			}
		}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image Icon
        {
			get {
				return icon;
			}
			set {
				icon = value;
                InternalInvalidate();
			}
		}
        [DefaultValue(ContentAlignment.MiddleCenter),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ContentAlignment TextAlign
        {
			get {
				return textAlign;
			}
			set {
				textAlign = value;
                InternalInvalidate();
			}
		}
        [DefaultValue(ContentAlignment.MiddleLeft),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ContentAlignment IconAlign
        {
			get {
				return iconAlign;
			}
			set {
				iconAlign = value;
                InternalInvalidate();
			}
		}
        /// <summary>
        /// While true, setters routed through InternalInvalidate skip repainting. Clearing it does
        /// not repaint by itself, so a separate Invalidate is needed afterwards.
        /// </summary>
        public bool LockUpdate = false;

        void InternalInvalidate()
        {
            if (LockUpdate) return;
            Invalidate();
        }


		#endregion
		#region IButtonControl Membri di

        DialogResult dialogResult = DialogResult.None;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(DialogResult.None)]
        public DialogResult DialogResult
        {
            get
            {
                return dialogResult;
            }
            set
            {
                dialogResult = value;
            }
        }

		public void NotifyDefault(bool value)
		{
		}
        /// <summary>
        /// A non-None DialogResult is copied to the containing form, which closes that form when it
        /// is shown modally. If FindForm returns null, the resulting exception is caught and
        /// ignored.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (dialogResult != DialogResult.None)
            {
                try
                {
                    System.Windows.Forms.Form f = FindForm();
                    f.DialogResult = dialogResult;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// PerformClick runs OnClick, so it raises Control's Click and sets the dialog result, but
        /// it does not call handlers of the Click event declared in this class.
        /// </summary>
        public void PerformClick()
        {
            OnClick(new EventArgs());
        }

		#endregion

        /// <summary>
        /// Goes through the Hot setter, so it repaints only when the value changes and LockUpdate
        /// is off.
        /// </summary>
        public void SetHot(bool value)
        {
            Hot = value;
        }
    }
#endregion
}
