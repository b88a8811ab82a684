using System.ComponentModel;

namespace ImageLibrary
{
    partial class AddImagesDialog
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblGroup = new System.Windows.Forms.Label();
            this.cboGroup = new System.Windows.Forms.ComboBox();
            this.lblImages = new System.Windows.Forms.Label();
            this.picImage0 = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.picImage1 = new System.Windows.Forms.PictureBox();
            this.picImage2 = new System.Windows.Forms.PictureBox();
            this.picImage3 = new System.Windows.Forms.PictureBox();
            this.picImage7 = new System.Windows.Forms.PictureBox();
            this.picImage6 = new System.Windows.Forms.PictureBox();
            this.picImage5 = new System.Windows.Forms.PictureBox();
            this.picImage4 = new System.Windows.Forms.PictureBox();
            this.picImage9 = new System.Windows.Forms.PictureBox();
            this.picImage8 = new System.Windows.Forms.PictureBox();
            this.picImage11 = new System.Windows.Forms.PictureBox();
            this.picImage10 = new System.Windows.Forms.PictureBox();
            this.pnlMain = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            //
            // label1
            //
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "label1";
            this.lblTitle.Size = new System.Drawing.Size(138, 13);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Thêm ảnh vào thư viện";
            //
            // panel1
            //
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "panel1";
            this.pnlHeader.Size = new System.Drawing.Size(383, 33);
            this.pnlHeader.TabIndex = 3;
            //
            // label2
            //
            this.lblGroup.AutoSize = true;
            this.lblGroup.BackColor = System.Drawing.Color.Transparent;
            this.lblGroup.Location = new System.Drawing.Point(24, 47);
            this.lblGroup.Name = "label2";
            this.lblGroup.Size = new System.Drawing.Size(85, 13);
            this.lblGroup.TabIndex = 4;
            this.lblGroup.Text = "Phân nhóm ảnh:";
            //
            // cboGroup
            //
            this.cboGroup.FormattingEnabled = true;
            this.cboGroup.Location = new System.Drawing.Point(115, 44);
            this.cboGroup.Name = "cboGroup";
            this.cboGroup.Size = new System.Drawing.Size(256, 21);
            this.cboGroup.TabIndex = 5;
            //
            // label3
            //
            this.lblImages.AutoSize = true;
            this.lblImages.BackColor = System.Drawing.Color.Transparent;
            this.lblImages.Location = new System.Drawing.Point(24, 82);
            this.lblImages.Name = "label3";
            this.lblImages.Size = new System.Drawing.Size(67, 13);
            this.lblImages.TabIndex = 6;
            this.lblImages.Text = "Ảnh (16x16):";
            //
            // pt0
            //
            this.picImage0.BackColor = System.Drawing.Color.Transparent;
            this.picImage0.Location = new System.Drawing.Point(115, 79);
            this.picImage0.Name = "pt0";
            this.picImage0.Size = new System.Drawing.Size(16, 16);
            this.picImage0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage0.TabIndex = 8;
            this.picImage0.TabStop = false;
            //
            // btnOK
            //
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(215, 113);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "&Chấp nhận";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(296, 113);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "&Hủy bỏ";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // pt1
            //
            this.picImage1.BackColor = System.Drawing.Color.Transparent;
            this.picImage1.Location = new System.Drawing.Point(137, 79);
            this.picImage1.Name = "pt1";
            this.picImage1.Size = new System.Drawing.Size(16, 16);
            this.picImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage1.TabIndex = 12;
            this.picImage1.TabStop = false;
            //
            // pt2
            //
            this.picImage2.BackColor = System.Drawing.Color.Transparent;
            this.picImage2.Location = new System.Drawing.Point(159, 79);
            this.picImage2.Name = "pt2";
            this.picImage2.Size = new System.Drawing.Size(16, 16);
            this.picImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage2.TabIndex = 13;
            this.picImage2.TabStop = false;
            //
            // pt3
            //
            this.picImage3.BackColor = System.Drawing.Color.Transparent;
            this.picImage3.Location = new System.Drawing.Point(181, 79);
            this.picImage3.Name = "pt3";
            this.picImage3.Size = new System.Drawing.Size(16, 16);
            this.picImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage3.TabIndex = 14;
            this.picImage3.TabStop = false;
            //
            // pt7
            //
            this.picImage7.BackColor = System.Drawing.Color.Transparent;
            this.picImage7.Location = new System.Drawing.Point(269, 79);
            this.picImage7.Name = "pt7";
            this.picImage7.Size = new System.Drawing.Size(16, 16);
            this.picImage7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage7.TabIndex = 18;
            this.picImage7.TabStop = false;
            //
            // pt6
            //
            this.picImage6.BackColor = System.Drawing.Color.Transparent;
            this.picImage6.Location = new System.Drawing.Point(247, 79);
            this.picImage6.Name = "pt6";
            this.picImage6.Size = new System.Drawing.Size(16, 16);
            this.picImage6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage6.TabIndex = 17;
            this.picImage6.TabStop = false;
            //
            // pt5
            //
            this.picImage5.BackColor = System.Drawing.Color.Transparent;
            this.picImage5.Location = new System.Drawing.Point(225, 79);
            this.picImage5.Name = "pt5";
            this.picImage5.Size = new System.Drawing.Size(16, 16);
            this.picImage5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage5.TabIndex = 16;
            this.picImage5.TabStop = false;
            //
            // pt4
            //
            this.picImage4.BackColor = System.Drawing.Color.Transparent;
            this.picImage4.Location = new System.Drawing.Point(203, 79);
            this.picImage4.Name = "pt4";
            this.picImage4.Size = new System.Drawing.Size(16, 16);
            this.picImage4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage4.TabIndex = 15;
            this.picImage4.TabStop = false;
            //
            // pt9
            //
            this.picImage9.BackColor = System.Drawing.Color.Transparent;
            this.picImage9.Location = new System.Drawing.Point(313, 79);
            this.picImage9.Name = "pt9";
            this.picImage9.Size = new System.Drawing.Size(16, 16);
            this.picImage9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage9.TabIndex = 20;
            this.picImage9.TabStop = false;
            //
            // pt8
            //
            this.picImage8.BackColor = System.Drawing.Color.Transparent;
            this.picImage8.Location = new System.Drawing.Point(291, 79);
            this.picImage8.Name = "pt8";
            this.picImage8.Size = new System.Drawing.Size(16, 16);
            this.picImage8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage8.TabIndex = 19;
            this.picImage8.TabStop = false;
            //
            // pt11
            //
            this.picImage11.BackColor = System.Drawing.Color.Transparent;
            this.picImage11.Location = new System.Drawing.Point(355, 79);
            this.picImage11.Name = "pt11";
            this.picImage11.Size = new System.Drawing.Size(16, 16);
            this.picImage11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage11.TabIndex = 22;
            this.picImage11.TabStop = false;
            //
            // pt10
            //
            this.picImage10.BackColor = System.Drawing.Color.Transparent;
            this.picImage10.Location = new System.Drawing.Point(333, 79);
            this.picImage10.Name = "pt10";
            this.picImage10.Size = new System.Drawing.Size(16, 16);
            this.picImage10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage10.TabIndex = 21;
            this.picImage10.TabStop = false;
            //
            // kryptonPanel1
            //
            this.pnlMain.Controls.Add(this.picImage11);
            this.pnlMain.Controls.Add(this.lblGroup);
            this.pnlMain.Controls.Add(this.picImage10);
            this.pnlMain.Controls.Add(this.lblImages);
            this.pnlMain.Controls.Add(this.picImage9);
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.picImage8);
            this.pnlMain.Controls.Add(this.btnOK);
            this.pnlMain.Controls.Add(this.picImage7);
            this.pnlMain.Controls.Add(this.picImage0);
            this.pnlMain.Controls.Add(this.picImage6);
            this.pnlMain.Controls.Add(this.picImage1);
            this.pnlMain.Controls.Add(this.picImage5);
            this.pnlMain.Controls.Add(this.picImage2);
            this.pnlMain.Controls.Add(this.picImage4);
            this.pnlMain.Controls.Add(this.picImage3);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "kryptonPanel1";
            this.pnlMain.Size = new System.Drawing.Size(383, 150);
            this.pnlMain.TabIndex = 23;
            //
            // ImageAdd
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(383, 150);
            this.Controls.Add(this.cboGroup);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageAdd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thêm ảnh vào thư viên";
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
