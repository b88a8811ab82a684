/*
 * A user control that shows one picture, zoomed into a 64x64 box, and exposes it through EditValue
 * as PNG bytes. Setting EditValue decodes bytes into the box. Reading it first scales any image
 * whose longer side exceeds 400 through No1Picture.ResizeImage. The button lets the user pick an
 * image file, and that is the only shown path that raises OnEditValueChanged. Read-only mode just
 * disables the button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Imaging;
using System.IO;
using ElleTix.Sys;

namespace PictureEditor
{
	/// <summary>
	/// Summary description for uPictureEdit.
	/// </summary>
	internal class uPictureEdit : System.Windows.Forms.UserControl, INo1Control
	{
		private System.Windows.Forms.Button btnLogo;
		internal System.Windows.Forms.Label LogoLabel;
		private System.Windows.Forms.PictureBox ptImage;
		private object dataModify;

		protected override void Dispose( bool disposing )
		{
			if(disposing && dataModify!=null)
				((IDisposable) dataModify).Dispose();
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.LogoLabel = new System.Windows.Forms.Label();
			this.ptImage = new System.Windows.Forms.PictureBox();
			this.btnLogo = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.ptImage)).BeginInit();
			this.SuspendLayout();
			// 
			// LogoLabel
			// 
			this.LogoLabel.AutoSize = true;
			this.LogoLabel.BackColor = System.Drawing.Color.Transparent;
			this.LogoLabel.Location = new System.Drawing.Point(3, 6);
			this.LogoLabel.Name = "label3";
			this.LogoLabel.Size = new System.Drawing.Size(34, 13);
			this.LogoLabel.TabIndex = 30;
			this.LogoLabel.Text = "Logo:";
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
			// uPictureEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnLogo);
			this.Controls.Add(this.LogoLabel);
			this.Controls.Add(this.ptImage);
			this.Name = "No1Logo";
			this.Size = new System.Drawing.Size(121, 100);
			((System.ComponentModel.ISupportInitialize)(this.ptImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public uPictureEdit()
		{
			InitializeComponent();

			dataModify = null;
		}

		#region INo1Control Members

		public event No1ControlChangedHandler OnEditValueChanged;

		public object EditValue
		{
			get
			{
				object result = null;

				// A local reference is used, so resizing for output leaves the displayed picture
				// assigned to the box.
				System.Drawing.Image imgToResize = ptImage.Image;

				if (imgToResize != null && (imgToResize.Width > 400 || imgToResize.Height > 400))
				{
					// ResizeImage divides each side by percentage / 100, so rounding up makes the
					// longer side at most 400. For example, 1000x500 gives 250, so 400x200.
					int percentage = (100 * Math.Max(imgToResize.Width, imgToResize.Height) + 399) / 400;
					imgToResize = No1Picture.ResizeImage(imgToResize, percentage);
				}
				
				if (imgToResize != null)
				{
					MemoryStream ps = new MemoryStream();
					// Output is always PNG whatever format was loaded, so a picked JPEG comes back
					// as PNG bytes.
					imgToResize.Save(ps, System.Drawing.Imaging.ImageFormat.Png);
					ps.Seek(0, SeekOrigin.Begin);
					result = ps.ToArray();
				}

				// Null when no picture is shown.
				return result;
			}
			set
			{
				byte[] data = null;
				MemoryStream ms;

				try
				{
					// Null or DBNull clears the current picture. Bytes that fail to
					// decode are ignored, and no change event is raised here.
					if ((value != null) && (value != System.DBNull.Value))
					{
						// A non-byte[] value throws here and is swallowed below, leaving the
						// previous picture shown.
						data = (byte[]) value;
						ms = new MemoryStream(data);
						ms.Seek(0, SeekOrigin.Begin);
						// The stream is left open because an Image from FromStream needs its
						// stream for the image's lifetime.
						ptImage.Image = System.Drawing.Image.FromStream(ms);
					}
					else
						ptImage.Image = null;
				}
				catch {}
			}
		}

		private bool lockEvent = false;
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool LockEvent
		{
			get { return lockEvent; }
			set {lockEvent = value; }
		}
		
		public bool IsEmpty
		{
			// Reports false even when no picture is shown.
			get { return false; }
		}
		
		public void ActiveInput()
		{
		}
		#endregion

		private void btnLogo_Click(object sender, EventArgs e)
		{
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "Image Files|*.jpg;*.gif;*.bmp;*.png;*.jpeg|All Files|*.*";

			if (fd.ShowDialog() != DialogResult.OK)
				return;

			try
			{
				// The original is disposed when the using block ends, which releases the file lock
				// from FromFile; the box keeps the clone.
				using (Image loadedImage = Image.FromFile(fd.FileName))
				{
					Image newImage = (Image)loadedImage.Clone();
					ptImage.Image = newImage;
					if (OnEditValueChanged != null)
						OnEditValueChanged(this, null);
				}
			}
			catch{}
		}
		
		public void InputRandomData()
		{
		}
		
		public void SetBackColor(Color color){
			this.BackColor = color;
		}
		
		/// <summary>
		/// Only the button is disabled; EditValue can still be set in code.
		/// </summary>
		public void SetReadOnly() {
			btnLogo.Enabled = false;
		}
		
		public void ResetReadOnly() {
			btnLogo.Enabled = true;
		}
		
	}
}
