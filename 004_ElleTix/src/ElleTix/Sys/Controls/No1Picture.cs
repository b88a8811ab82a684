using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// Picture field (a BLOB column): EditValue is the image as PNG bytes, or null. A double-click
    /// picks an image file; when ResizeW and ResizeH are set the image is scaled to that size first.
    /// </summary>
    public class No1Picture : PictureBox, INo1Control
    {
        private bool readOnly;
        public event No1ControlChangedHandler OnEditValueChanged;
        public bool LockEvent { get; set; }
        public int ResizeW { get; set; }
        public int ResizeH { get; set; }

        public No1Picture()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            BorderStyle = BorderStyle.FixedSingle;
        }
        public new Image Image
        {
            get { return base.Image; }
            set
            {
                // Scaling happens only when both sizes are positive, and the image is stretched to
                // exactly ResizeW by ResizeH without keeping its aspect.
                base.Image = value != null && ResizeW > 0 && ResizeH > 0 ? new Bitmap(value, ResizeW, ResizeH) : value;
                // Only this setter raises the change. The EditValue setter writes base.Image
                // directly and stays silent.
                if (!LockEvent && OnEditValueChanged != null) OnEditValueChanged(this, EditValue);
            }
        }
        public object EditValue
        {
            get
            {
                // Each read re-encodes the image as PNG, whatever format it was loaded from.
                if (base.Image == null) return null;
                using (MemoryStream ms = new MemoryStream())
                {
                    base.Image.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }
            set
            {
                byte[] b = value as byte[];
                // A non-empty byte array is decoded. Otherwise an Image is taken as is, and
                // anything else (an empty array, DBNull) clears the picture. No resize is applied
                // here.
                base.Image = b != null && b.Length > 0 ? ConvertTo.Image(b) : value as Image;
            }
        }
        public bool IsEmpty { get { return base.Image == null; } }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // Read-only blocks only picking a file.
            if (readOnly) return;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Image files|*.png;*.jpg;*.jpeg;*.bmp;*.gif;*.ico|All files|*.*";
                if (dlg.ShowDialog() == DialogResult.OK)
                    Image = Image.FromFile(dlg.FileName);
            }
        }
        /// <summary>The image scaled down to 100/percent of its size (percent 200 halves it).</summary>
        public static Image ResizeImage(Image image, int percent)
        {
            // A null image or percent of 0 or less returns the input unchanged. A 400x300 image at
            // percent 200 becomes 200x150, at percent 50 it becomes 800x600, and no side goes
            // below 1.
            if (image == null || percent <= 0) return image;
            return new Bitmap(image, Math.Max(1, image.Width * 100 / percent), Math.Max(1, image.Height * 100 / percent));
        }

        public void SetReadOnly() { readOnly = true; }
        public void ResetReadOnly() { readOnly = false; }
        public void ActiveInput() { Select(); }
        public void InputRandomData() { }
        public void SetBackColor(Color c) { BackColor = c; }
    }
}
