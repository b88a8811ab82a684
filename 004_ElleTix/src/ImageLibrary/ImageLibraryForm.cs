using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElleTix.Sys;

namespace ImageLibrary
{
    internal class ImageLibraryForm : No1Form
	{
		private System.ComponentModel.IContainer components;
		private Label label1;
		private Panel panel1;
		private PictureBox pictureBox1;
		private ListView lvImage;
		private Button btnAddNew;
		private Button btnReplace;
		private Button btnRemove;
		private Button btnCancel;
		private ImageList imageList1;
		/// <summary>
		/// Starts hidden and disabled, and is the form's AcceptButton; a caller that wants a picked
		/// icon must make it visible.
		/// </summary>
		internal Button SelectButton;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageLibraryForm));
			this.label1 = new Label();
			this.panel1 = new Panel();
			this.pictureBox1 = new PictureBox();
			this.lvImage = new ListView();
			this.imageList1 = new ImageList(this.components);
			this.btnAddNew = new Button();
			this.btnReplace = new Button();
			this.btnRemove = new Button();
			this.btnCancel = new Button();
			this.SelectButton = new Button();
			this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.kryptonPanel1).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.label1.Location = new System.Drawing.Point(78, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(125, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Quản lý thư viện ảnh";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(475, 70);
			this.panel1.TabIndex = 2;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new System.Drawing.Point(8, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(64, 64);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// lvImage
			// 
			this.lvImage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lvImage.FullRowSelect = true;
			this.lvImage.HideSelection = false;
			this.lvImage.LargeImageList = this.imageList1;
			this.lvImage.Location = new System.Drawing.Point(8, 77);
			this.lvImage.Name = "lvImage";
			this.lvImage.Size = new System.Drawing.Size(374, 305);
			this.lvImage.SmallImageList = this.imageList1;
			this.lvImage.TabIndex = 0;
			this.lvImage.UseCompatibleStateImageBehavior = false;
			this.lvImage.View = View.SmallIcon;
			this.lvImage.MouseDoubleClick += new MouseEventHandler(this.lvImage_MouseDoubleClick);
			this.lvImage.SelectedIndexChanged += new EventHandler(this.lvImage_SelectedIndexChanged);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnAddNew
			// 
			this.btnAddNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnAddNew.Location = new System.Drawing.Point(391, 77);
			this.btnAddNew.Name = "btnAddNew";
			this.btnAddNew.Size = new System.Drawing.Size(75, 25);
			this.btnAddNew.TabIndex = 1;
			this.btnAddNew.Text = "&Thêm mới";
			this.btnAddNew.UseVisualStyleBackColor = true;
			this.btnAddNew.Click += new EventHandler(this.btnAddNew_Click);
			// 
			// btnReplace
			// 
			this.btnReplace.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnReplace.Enabled = false;
			this.btnReplace.Location = new System.Drawing.Point(391, 106);
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.Size = new System.Drawing.Size(75, 25);
			this.btnReplace.TabIndex = 2;
			this.btnReplace.Text = "Th&ay thế";
			this.btnReplace.UseVisualStyleBackColor = true;
			this.btnReplace.Click += new EventHandler(this.btnReplace_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnRemove.Enabled = false;
			this.btnRemove.Location = new System.Drawing.Point(391, 135);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(75, 25);
			this.btnRemove.TabIndex = 3;
			this.btnRemove.Text = "&Xóa";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(391, 357);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Thoát";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// SelectButton
			// 
			this.SelectButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.SelectButton.DialogResult = DialogResult.OK;
			this.SelectButton.Enabled = false;
			this.SelectButton.Location = new System.Drawing.Point(391, 326);
			this.SelectButton.Name = "btnSelect";
			this.SelectButton.Size = new System.Drawing.Size(75, 25);
			this.SelectButton.TabIndex = 4;
			this.SelectButton.Text = "Chọn";
			this.SelectButton.UseVisualStyleBackColor = true;
			this.SelectButton.Visible = false;
			// 
			// kryptonPanel1
			// 
			this.kryptonPanel1.Controls.Add(this.SelectButton);
			this.kryptonPanel1.Controls.Add(this.lvImage);
			this.kryptonPanel1.Controls.Add(this.btnCancel);
			this.kryptonPanel1.Controls.Add(this.btnAddNew);
			this.kryptonPanel1.Controls.Add(this.btnRemove);
			this.kryptonPanel1.Controls.Add(this.btnReplace);
			this.kryptonPanel1.Dock = DockStyle.Fill;
			this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.Size = new System.Drawing.Size(475, 391);
			this.kryptonPanel1.TabIndex = 0;
			// 
			// ImageLibraryForm
			// 
			this.AcceptButton = this.SelectButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(475, 391);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.kryptonPanel1);
			this.Name = "ImageMg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Thư viện ảnh";
			this.FormClosing += new FormClosingEventHandler(this.ImageLibraryForm_FormClosing);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.kryptonPanel1).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Gives an empty string when nothing is selected.
		/// </summary>
		public string SelectedImageName => (lvImage.SelectedItems.Count == 0) ? "" : (lvImage.SelectedItems[0].Tag as DbMapping.SIMAGERow).ID;

		private void lvImage_SelectedIndexChanged(object sender, EventArgs e)
		{
			btnRemove.Enabled = lvImage.SelectedItems.Count > 0;
			btnReplace.Enabled = lvImage.SelectedItems.Count > 0;
			SelectButton.Enabled = lvImage.SelectedItems.Count > 0;
		}

		#region UI
		private void btnAddNew_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Filter = "Pictures file (*.bmp, *.jpg, *.bmp, *.png, *.gif)|*.bmp;*.jpg;*.bmp;*.png;*.gif";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            List<System.Drawing.Bitmap> list = new List<System.Drawing.Bitmap>();
            string[] fileNames = openFileDialog.FileNames;
            foreach (string fileName in fileNames)
            {
                try
                {
                    // The using frees the source image and releases the file; the Bitmap copy made
                    // inside stays usable afterwards.
                    using (System.Drawing.Image image = System.Drawing.Image.FromFile(fileName))
                    {
                        System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(image);
                        // Only non-16×16 pictures are scaled, and without keeping proportions: a
                        // 32×16 picture comes out stretched to 16×16.
                        if (bitmap.Width != 16 || bitmap.Height != 16)
                        {
                            bitmap = new System.Drawing.Bitmap(bitmap, new System.Drawing.Size(16, 16));
                        }
                        list.Add(bitmap);
                    }
                }
                catch
                {
                    MessageBox.Show("Lỗi, file [" + fileName + "] không đúng định dạng", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // If no file could be read, the group dialog is not shown.
            if (list.Count == 0)
            {
                return;
            }
            ImageAddForm imageAddForm = new ImageAddForm(list);
            // Cancelling the group dialog saves none of the loaded pictures.
            if (imageAddForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            foreach (System.Drawing.Bitmap item in list)
            {
                byte[] buffer;
                using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
                {
                    item.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                    buffer = memoryStream.GetBuffer();
                    memoryStream.Close();
                }
                DbMapping.SIMAGERow sIMAGERow = new DbMapping.SIMAGERow();
                sIMAGERow.NAME = imageAddForm.SelectedGroup;
                sIMAGERow.IMAGE = buffer;
                sIMAGERow.Update();
                // The item's Tag holds the row reloaded by the ID it has after Update;
                // SelectedImageName, Replace and Remove all read that ID.
                sIMAGERow = new DbMapping.SIMAGERow(sIMAGERow.ID);
                // Groups are keyed by the lower-cased name, so "Icons" and "icons" share one
                // group, and the header keeps the casing seen first.
                ListViewGroup listViewGroup = lvImage.Groups[sIMAGERow.NAME.ToLower()];
                if (listViewGroup == null)
                {
                    listViewGroup = new ListViewGroup(sIMAGERow.NAME.ToLower(), sIMAGERow.NAME);
                    lvImage.Groups.Add(listViewGroup);
                }
                // The index is the image count taken before the Add below, so it points at the
                // bitmap about to be added; moving the Add above this line would put every item
                // off by one.
                ListViewItem listViewItem = new ListViewItem("", imageList1.Images.Count);
                listViewItem.Tag = sIMAGERow;
                listViewItem.Group = listViewGroup;
                imageList1.Images.Add(item);
                lvImage.Items.Add(listViewItem);
            }
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Pictures file (*.bmp, *.jpg, *.bmp, *.png, *.gif)|*.bmp;*.jpg;*.bmp;*.png;*.gif";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(openFileDialog.FileName))
                {
                    System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(image);
                    if (bitmap.Width != 16 || bitmap.Height != 16)
                    {
                        bitmap = new System.Drawing.Bitmap(bitmap, new System.Drawing.Size(16, 16));
                    }
                    byte[] buffer;
                    using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
                    {
                        bitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                        buffer = memoryStream.GetBuffer();
                        memoryStream.Close();
                    }
                    DbMapping.SIMAGERow focusedRow = lvImage.FocusedItem.Tag as DbMapping.SIMAGERow;
                    DbMapping.SIMAGERow sIMAGERow = new DbMapping.SIMAGERow(focusedRow.ID);
                    sIMAGERow.IMAGE = buffer;
                    sIMAGERow.Update();
                    // Overwrites the same image slot, so the list item shows the new picture
                    // without being re-added.
                    imageList1.Images[lvImage.FocusedItem.ImageIndex] = bitmap;
                }
            }
            catch
            {
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Bạn có muốn xóa ảnh đang chọn không?", "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Counts down because removing an item also drops it from SelectedItems, which would
            // shift the higher indices of a forward loop.
            int num = lvImage.SelectedItems.Count - 1;
            while (num >= 0)
            {
                DbMapping.SIMAGERow sIMAGERow = lvImage.SelectedItems[num].Tag as DbMapping.SIMAGERow;
                new DbMapping.SIMAGERow(sIMAGERow.ID).Delete();
                lvImage.Items.Remove(lvImage.SelectedItems[num]);
                num--;
            }
        }

        private void ImageLibraryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
            {
                ElleTix.Sys.Config.PWypy56VBvv();
            }
        }

        private void lvImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click picks an icon only when it lands on an item and the form was opened
            // with SelectButton shown.
            if (lvImage.GetItemAt(e.X, e.Y) != null && SelectButton.Visible)
            {
                SelectButton.PerformClick();
            }
        }
		#endregion
    }
}
