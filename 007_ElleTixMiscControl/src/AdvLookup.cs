/*
 * A combo-box-like field that shows the current filter choice as an icon plus text and opens a
 * FilterLookup form as its drop-down. A mouse-down or a letter/digit key calls ShowDropDown, which
 * creates the form on first use, positions it below or above the control, and pushes the saved
 * mode and ids into it. When the form raises ValueAccepted, the control copies the mode, ids and
 * text back, swaps the icon and raises OnEditValueChanged. EditValue, GetFilter and IsEmpty read
 * through to that form, so they report nothing until it has been created.
 */
namespace ElleTix.MiscControl
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using System.Drawing;
    using ElleTix.Sys;
    using System.ComponentModel;
    using VisualStyles = System.Windows.Forms.VisualStyles;

    public class AdvLookup : UserControl, INo1Control
    {
        /// <summary>
        /// Message ids checked in ProcessCmdKey, so only key-down and sys-key-down messages for the
        /// arrows are swallowed.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;
        
        private Bitmap backBitmap;
        private Image img;
        /// <summary>
        /// Starts far in the past so the first mouse-down always passes the 50 ms check in
        /// OnMouseDown.
        /// </summary>
        private DateTime lastTimeClosed = new DateTime(0x76c, 1, 1);
        /// <summary>
        /// Initial mode paired with displayText and image index 3 set in the constructor; all three
        /// are replaced together in frmSearch_ValueAccepted.
        /// </summary>
        private FilterLookupMode mode = FilterLookupMode.All;

        private System.Windows.Forms.ImageList img16;
        private bool isFocused = false;
        public string Table;
        private VisualStyles.ComboBoxState state = VisualStyles.ComboBoxState.Normal;
        /// <summary>
        /// Text drawn by OnPaint; it changes only when the drop-down accepts a value.
        /// </summary>
        private string displayText = "Tất cả";
        private List<CategoryTable> CategoriesTable = new List<CategoryTable>();
        /// <summary>
        /// Created once by CreateDropDownForm and reused for every later drop-down; it stays null
        /// when ShowAdvancedForm is false.
        /// </summary>
        private FilterLookup frmSearch;
        private bool showAdvancedForm = true;
        private string oneID="";
        /// <summary>
        /// Null until the first accepted value, and passed to the form as it is.
        /// </summary>
        private List <string > lstMulti ;
        private string groupID="";
        private string filterID="";
        public AdvLookup()
        {
            this.InitializeComponent();
            this.TabStop = true;

            this.GotFocus += new EventHandler(AdvLookup_GotFocus);
            this.LostFocus += new EventHandler(AdvLookup_LostFocus);
            img = this.img16.Images[3];

        }

        private void AdvLookup_LostFocus(object sender, EventArgs e)
        {
            isFocused = false;
            Invalidate(); 
        }

        private void AdvLookup_GotFocus(object sender, EventArgs e)
        {
            isFocused = true ;
            Invalidate();

        }
        /// <summary>
        /// ORs an extra window style bit into the base parameters whenever the window handle is
        /// created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams baseParams = base.CreateParams;
                baseParams.Style |= 0x10000;
                return baseParams;
            }
        }


        protected override void OnMouseEnter (EventArgs e)
        {
            this.state = VisualStyles.ComboBoxState.Hot;
            base.OnMouseEnter(e);
            Invalidate();
        }
        /// <summary>
        /// keyData includes modifiers, so only a bare Down or Up matches; returning true marks them
        /// handled, so they get no further default processing, while Shift+Down falls through to
        /// the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((msg.Msg == WM_KEYDOWN )|| (msg.Msg == WM_SYSKEYDOWN))
            {
                switch (keyData)
                {
                    case Keys.Down:
                        return true ;

                    case Keys.Up:

                        return true ;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            state = VisualStyles.ComboBoxState.Pressed;
            Invalidate();
            base.OnMouseDown(e);
            // A mouse-down within 50 ms of the drop-down's FormClosing does not reopen it, so a
            // click that closed the form is not at once taken as a request to show it again.
            if ((DateTime.Now - this.lastTimeClosed).TotalMilliseconds > 50.0)
            {
                ShowDropDown(null);
            }

  
        }
        /// <summary>
        /// key is null for a mouse open and the pressed key for a typed open. The form is widened
        /// to at least the control's width before the placement checks use its size.
        /// </summary>
        void ShowDropDown(KeyPressEventArgs key)
        {
            Point dropDownFormPlace = this.PointToScreen(new Point(0, this.Height));
            if (frmSearch == null ) CreateDropDownForm();
            if (frmSearch == null) return;
            
            if (frmSearch.Width < this.Width) frmSearch.Width = this.Width;
            // Measured against the primary screen's working area; e.g. control at screen X 1000,
            // form width 400, area width 1280 gives 1400 > 1280, so X becomes the screen X of
            // (Width - 400), right-aligning the form with the control.
            if (dropDownFormPlace.X + frmSearch.Width  > Screen.PrimaryScreen.WorkingArea.Width)
            {
                dropDownFormPlace.X = this.PointToScreen(new Point(this.Width - frmSearch.Width , 0)).X;
            }
            // With less than the form height plus 40 pixels left below, the form is moved above
            // the control, clamped so its top is never above screen Y 0.
            if (dropDownFormPlace.Y + frmSearch.Height > Screen.PrimaryScreen.WorkingArea.Height - 40)
            {
                dropDownFormPlace.Y = Math.Max(this.PointToScreen(new Point(0, -frmSearch.Height)).Y, 0);
            }

            
            frmSearch.Location = dropDownFormPlace;
            // Seeds the form's search with the typed character, or an empty string for a mouse
            // open.
            frmSearch.Search = key == null ? "" : key.KeyChar.ToString(); 
            // The last accepted state is pushed back each time, so the form reopens showing the
            // current selection.
            frmSearch.Mode = this.mode;
            frmSearch.OneID = this.oneID;
            frmSearch.MultiID = this.lstMulti;
            frmSearch.GroupID = this.groupID;
            frmSearch.FilterID =this.filterID ;
            frmSearch.Show();
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            state = VisualStyles.ComboBoxState.Normal ;
            base.OnMouseUp(e);
            Invalidate();
        }
        /// <summary>
        /// Left empty because OnPaint builds the whole image in backBitmap and copies it onto the
        /// control, avoiding a separate background pass.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // The off-screen bitmap is kept and replaced only when the control's size differs from
            // it.
            if ((this.backBitmap == null) || (this.backBitmap.Width != base.Width) || (this.backBitmap.Height != base.Height))
            {
                this.backBitmap = new Bitmap(base.Width, base.Height);
            }
            Graphics g = Graphics.FromImage(this.backBitmap);
            VisualStyles.ComboBoxState state = (VisualStyles.ComboBoxState)(base.Enabled ? this.state : VisualStyles.ComboBoxState.Disabled);
            // Drop-down button area: 19 by 19 pixels starting 20 pixels from the right edge.
            Rectangle rectangle = new Rectangle(base.Width - 20, 1, 0x13, 0x13);
            if (ComboBoxRenderer.IsSupported)
            {
                ComboBoxRenderer.DrawTextBox(g, base.ClientRectangle, state);
                ComboBoxRenderer.DrawDropDownButton(g, rectangle, state);
            }
            else
            {
                ControlPaint.DrawBorder3D(g, base.ClientRectangle);
                ControlPaint.DrawComboButton(g, rectangle, base.Enabled ? ButtonState.Normal : ButtonState.Inactive);
            }
            bool isFocus = isFocused;
            // Focus highlight is dropped while the drop-down is visible, so the blue fill and
            // white text show only when the control has focus and the form is hidden.
            if (frmSearch != null && !frmSearch.IsDisposed) isFocus = isFocus && !frmSearch.Visible;
            
            Brush brush = this.Enabled ? (isFocus ? new SolidBrush(Color.FromArgb(0x31, 0x6a, 0xc5)) : (this.BackColor == SystemColors.Control ? Brushes.White : new SolidBrush(this.BackColor))) : Brushes.LightGray;
            // Fill leaves 22 pixels on the right for the button and a 2-pixel border elsewhere;
            // disabled uses light gray, a BackColor of SystemColors.Control becomes white.
            rectangle = new Rectangle(2, 2, base.Width - 0x16, base.Height - 4);
            g.FillRectangle(brush, rectangle);

            if (img != null)
            {
                g.DrawImage(img, new Point(2, 2));
                // Text starts right after the 16-pixel icon; e.g. Width 291 gives a text box from
                // X 21 to 270, trimmed with an ellipsis and never wrapped.
                rectangle = new Rectangle(21, 2, base.Width - 42, base.Height - 4);
            }
            else
            {
                rectangle = new Rectangle(2, 2, base.Width - 24, base.Height - 4);
            }
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisCharacter;
            g.DrawString(this.displayText, this.Font, this.Enabled ? (isFocus? Brushes.White : Brushes.Black) : Brushes.Gray, rectangle, format);
           
            // Single copy of the finished bitmap to the screen keeps repaints from flickering.
            e.Graphics.DrawImageUnscaled(this.backBitmap, 0, 0);
        }
        public string DisplayText
        {
            get
            {
                return displayText;
            }
        }
        
        /// <summary>
        /// Categories are copied into the form only when it is created, so tables added after the
        /// first drop-down do not reach it.
        /// </summary>
        public void AddCategoryTable(CategoryTable cat)
        {
            this.CategoriesTable.Add(cat);
        }
        public bool ShowAdvancedForm
        {
            get
            {
                return showAdvancedForm;
            }
            set
            {
                showAdvancedForm = value;
            }
        }
        /// <summary>
        /// Reads Table, CategoriesTable and showAdvancedForm only at creation; changing them
        /// afterwards does not affect an existing form. With showAdvancedForm false nothing is
        /// created and ShowDropDown returns without showing anything.
        /// </summary>
        void CreateDropDownForm()
        {

            if (this.showAdvancedForm)
            {
                frmSearch = new FilterLookup(this.Table);
                foreach (CategoryTable cat in CategoriesTable)
                {
                    frmSearch.AddCategory(cat);
                }
                frmSearch.FormClosing += new FormClosingEventHandler(dropDownForm_FormClosing);
                frmSearch.ValueAccepted += new EventHandler(frmSearch_ValueAccepted);
            }
        }

        /// <summary>
        /// Hides rather than closes the form, so it and its state survive for the next drop-down;
        /// then copies mode, ids and text back into this control.
        /// </summary>
        void frmSearch_ValueAccepted(object sender, EventArgs e)
        {
            frmSearch.Hide();
            displayText = frmSearch.DisplayText;
            mode = frmSearch.Mode;
            // Icon indexes follow the key order set in InitializeComponent; any mode not listed,
            // including All, gets index 3.
            if(mode== FilterLookupMode.One )img = this.img16.Images[2];
            else if (mode== FilterLookupMode.Multi) img = this.img16.Images[1];
            else if (mode == FilterLookupMode.Filter) img = this.img16.Images[4];
            else if (mode == FilterLookupMode.Group) img = this.img16.Images[0];
            else img = this.img16.Images[3];
            this.oneID = frmSearch.OneID;
            this.lstMulti = frmSearch.MultiID;
            this.groupID = frmSearch.GroupID;
            this.filterID = frmSearch.FilterID;
            Invalidate();
            // Raised after Invalidate, with EditValue read back from the form.
            if (this.OnEditValueChanged != null) this.OnEditValueChanged(this, EditValue );
        }

        /// <summary>
        /// Null until the drop-down form exists; the setter ignores assigned values.
        /// </summary>
        public Object EditValue
        {
            get 
            {
                if (frmSearch == null) return null;
                return frmSearch.EditValue ;
            }
            set { }
        }
        
        public String GetFilter()
        {
            // Before the form exists the filter is "1=1", a condition that holds for every row;
            // the parameterless overload passes an empty field name.
            if (frmSearch == null) return "1=1";
             return frmSearch.GetFilter("");
        }
        /// <summary>
        /// Can cu vao Selection de dua ra Filter
        /// </summary>
        /// <returns></returns>
        public String GetFilter( string field)
        {
            if (frmSearch == null) return "1=1"; 
            return frmSearch.GetFilter(field);
        }
        /// <summary>
        /// Always reports false and ignores assignments.
        /// </summary>
        public bool LockEvent
        {
            get
            {
                return false ;
            }
            set
            {
            }
        }
        public event No1ControlChangedHandler OnEditValueChanged;

                
        /// <summary>
        /// Only letters and digits open the drop-down, and the typed character becomes the initial
        /// search text.
        /// </summary>
        private void AdvLookup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsLetterOrDigit(e.KeyChar)) return;
            ShowDropDown(e);
        }
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// True before the first drop-down, or while the form's EditValue is null.
        /// </summary>
        public bool IsEmpty
        {
            get { return EditValue == null; }
        }

        public void ActiveInput()
        {
        }

        // The rest of INo1Control (the interface grew after this control was written).
        private bool lastEnabled = true;
        /// <summary>
        /// Records Enabled before disabling; a second SetReadOnly before ResetReadOnly records
        /// false, so ResetReadOnly then leaves the control disabled.
        /// </summary>
        public void SetReadOnly() { lastEnabled = Enabled; Enabled = false; }
        public void ResetReadOnly() { Enabled = lastEnabled; }
        public void SetBackColor(Color c) { BackColor = c; }
        public void InputRandomData() { }
        /// <summary>
        /// The key-name order of img16 fixes the numeric indexes used by the constructor and
        /// frmSearch_ValueAccepted; reordering images changes which icon each mode shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElleTix.MiscControl.AdvLookup));
            this.img16 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // img16
            // 
            this.img16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img16.ImageStream")));
            this.img16.TransparentColor = System.Drawing.Color.Transparent;
            this.img16.Images.SetKeyName(0, "blue-document-tree.png");
            this.img16.Images.SetKeyName(1, "blue-document-view.png");
            this.img16.Images.SetKeyName(2, "blue-document-view2.png");
            this.img16.Images.SetKeyName(3, "blue-document-view-thumbnail.png");
            this.img16.Images.SetKeyName(4, "funnel-small.png");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AdvLookup";
            this.Size = new System.Drawing.Size(291, 23);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AdvLookup_KeyPress);
            this.ResumeLayout(false);
        }
        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns img16.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Timestamp read by OnMouseDown's 50 ms check.
        /// </summary>
        private void dropDownForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            lastTimeClosed = DateTime.Now;
        }
        #endregion
    }
}
