/*
 * A Windows Forms control for choosing a logo image, showing it zoomed in a 64x64 picture box and
 * handing it over as PNG bytes through EditValue. Clicking the button loads a picked file into the
 * picture box and raises OnEditValueChanged, while setting EditValue loads bytes without raising
 * it. Reading EditValue sends images over 400 pixels on a side through No1Picture.ResizeImage
 * before encoding.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElleTix.Sys;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace LogoPicker
{
    internal class LogoPickerControl : UserControl, INo1Control
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnLogo;
        private System.Windows.Forms.PictureBox ptImage;
        internal System.Windows.Forms.Label logoLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnLogo = new System.Windows.Forms.Button();
            this.logoLabel = new System.Windows.Forms.Label();
            this.ptImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ptImage)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLogo
            // 
            this.btnLogo.Location = new System.Drawing.Point(53, 73);
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.Size = new System.Drawing.Size(64, 23);
            this.btnLogo.TabIndex = 31;
            this.btnLogo.Text = "Chọn";
            this.btnLogo.UseVisualStyleBackColor = true;
            this.btnLogo.Click += new System.EventHandler(this.btnLogo_Click);
            // 
            // logoLabel
            // 
            this.logoLabel.AutoSize = true;
            this.logoLabel.BackColor = System.Drawing.Color.Transparent;
            this.logoLabel.Location = new System.Drawing.Point(3, 6);
            this.logoLabel.Name = "label3";
            this.logoLabel.Size = new System.Drawing.Size(34, 13);
            this.logoLabel.TabIndex = 30;
            this.logoLabel.Text = "Logo:";
            // 
            // ptImage
            // 
            this.ptImage.BackColor = System.Drawing.Color.Transparent;
            this.ptImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ptImage.Location = new System.Drawing.Point(53, 3);
            this.ptImage.Name = "ptImage";
            this.ptImage.Size = new System.Drawing.Size(64, 64);
            this.ptImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ptImage.TabIndex = 29;
            this.ptImage.TabStop = false;
            // 
            // LogoPickerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnLogo);
            this.Controls.Add(this.logoLabel);
            this.Controls.Add(this.ptImage);
            this.Name = "No1Logo";
            this.Size = new System.Drawing.Size(121, 100);
            ((System.ComponentModel.ISupportInitialize)(this.ptImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public event No1ControlChangedHandler OnEditValueChanged;

        public object EditValue
        {
            get
            {
                System.Drawing.Image im = null;
                int p = 0;
                im = (System.Drawing.Image)ptImage.Image;
                if (im == null) return null;
                if (im.Width > 400 || im.Height > 400)
                {
                    // Integer division sets the factor, so 1000x600 gives max(2, 1) * 100 = 200,
                    // and anything from 401 to 799 pixels on its longer side gives 100.
                    p = 100 * Math.Max(im.Width / 400, im.Height / 400);
                    im = (System.Drawing.Image)No1Picture.ResizeImage(im, p);
                }

                byte[] data;
                using (var mem = new MemoryStream())
                {
                    im.Save(mem, System.Drawing.Imaging.ImageFormat.Png);
                    mem.Seek(0, System.IO.SeekOrigin.Begin);
                    data = mem.ToArray();
                }
                return data;
            }
            set
            {
                try
                {
                    // Null or DBNull clears the current picture. Bytes that fail to load
                    // are ignored silently.
                    if (value == null || value == DBNull.Value) { ptImage.Image = null; return; }
                    // A value that is not a byte array throws here and is swallowed by the catch,
                    // which leaves the previous picture in place.
                    var data = (byte[])value;
                    // The stream is not disposed because a GDI+ image read from a stream needs
                    // that stream open for as long as the image lives.
                    var mem = new System.IO.MemoryStream(data);
                    mem.Seek(0, System.IO.SeekOrigin.Begin);
                    ptImage.Image = System.Drawing.Image.FromStream(mem);
                }
                catch
                {
                }
            }
        }

        public bool IsEmpty
        {
            get
            {
                // This is false even when no picture is set.
                return false;
            }
        }

        public void ActiveInput()
        {
           
        }


        private void btnLogo_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog f;
            f = new System.Windows.Forms.OpenFileDialog(); f.Filter = "Image Files|*.jpg;*.gif;*.bmp;*.png;*.jpeg|All Files|*.*";
            if (f.ShowDialog() != DialogResult.OK) return;
            try
            {
                using (var im = System.Drawing.Image.FromFile(f.FileName))
                {
                    // The clone lets the using block dispose the loaded image and release its
                    // file, while the picture box keeps an independent copy.
                    var bmp = (System.Drawing.Image)im.Clone();                               
                    ptImage.Image = bmp;
                    if (OnEditValueChanged != null) OnEditValueChanged(this,null);
                }
            }
            catch { }
        }
        public void InputRandomData()
        {

        }
        public LogoPickerControl()
        {
            InitializeComponent();
        }

        public void SetBackColor(Color color)
        {
            this.BackColor = color;
        }

        public void SetReadOnly()
        {
            // Only the button is disabled, so EditValue can still be set in code.
            btnLogo.Enabled = false;
        }

        public void ResetReadOnly()
        {
            btnLogo.Enabled = true;
        }

        /// <summary>
        /// This is hidden from the property grid and is not written out by the designer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool LockEvent { get; set; }
    }
}
