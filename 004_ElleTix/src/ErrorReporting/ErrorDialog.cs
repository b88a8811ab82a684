/*
 * Shows an exception's full text in a fixed, always-on-top window with buttons to close it, exit
 * the whole application, or resize the form to reveal the error text. The link that opens an email
 * to the supplier is hidden whenever MiraRix.ShowMyInfo is false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Sys;

namespace ErrorReporting
{
	/// <summary>
	/// ErrorDialog dùng để hiển thị lỗi trên toàn hệ thống.
	/// </summary>
	internal class ErrorDialog : Form
	{
		private IContainer components = null;
		private Panel panel1;
		private Label label1;
		private PictureBox pictureBox1;
		private Button btnClose;
		private Button btnDetail;
		private Label label2;
		private Label label3;
		private LinkLabel lblTeltoSupplier;
		private TextBox txtError;
		private Button btnExit;
		private KryptonPanel kryptonPanel1;

		public ErrorDialog(Exception c)
		{
			InitializeComponent();
			// Exception.ToString includes the type, message and stack trace, so the read-only box
			// gets the full detail.
			txtError.Text = c.ToString();
			if (!MiraRix.ShowMyInfo) {
				lblTeltoSupplier.Visible = false;
			}
		}

		private void btnExit_Click(object c, EventArgs e)
		{
			// Ends the whole application, not only this dialog.
			Application.Exit();
		}

		private void btnDetail_Click(object c, EventArgs e)
		{
			// Any height other than 169 becomes 169, and 169 becomes 363, which reaches txtError
			// at y=146, below the 145-pixel client area.
			if (Height != 169) {
				Height = 169;
			} else {
				Height = 363;
			}
		}

		private void btnClose_Click(object c, EventArgs e)
		{
			Close();
		}

		private void lblTeltoSupplier_LinkClicked(object c, LinkLabelLinkClickedEventArgs e)
		{
			UiUtils.OpenDefaultEmailClient("support@vendor.example", "Bao loi", "", "Moi ban dien thong tin chi tiet loi vao noi dung thu");
		}

		protected override void Dispose(bool c)
		{
			if (c && components != null) {
				components.Dispose();
			}
			base.Dispose(c);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager c = new ComponentResourceManager(typeof(ErrorDialog));
			panel1 = new Panel();
			label1 = new Label();
			pictureBox1 = new PictureBox();
			btnClose = new Button();
			btnDetail = new Button();
			label2 = new Label();
			label3 = new Label();
			lblTeltoSupplier = new LinkLabel();
			txtError = new TextBox();
			btnExit = new Button();
			kryptonPanel1 = new KryptonPanel();
			panel1.SuspendLayout();
			((ISupportInitialize) pictureBox1).BeginInit();
			((ISupportInitialize) kryptonPanel1).BeginInit();
			kryptonPanel1.SuspendLayout();
			SuspendLayout();
			panel1.BackColor = Color.White;
			panel1.Controls.Add(label1);
			panel1.Controls.Add(pictureBox1);
			panel1.Dock = DockStyle.Top;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(499, 48);
			panel1.TabIndex = 10;
			label1.AutoSize = true;
			label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
			label1.Location = new Point(45, 16);
			label1.Name = "label1";
			label1.Size = new Size(256, 13);
			label1.TabIndex = 8;
			label1.Text = "Chương trình gặp lỗi cần phải khởi động lại.";
			pictureBox1.Image = (Image) c.GetObject("pictureBox1.Image");
			pictureBox1.Location = new Point(7, 7);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new Size(32, 32);
			pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			pictureBox1.TabIndex = 0;
			pictureBox1.TabStop = false;
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.Location = new Point(372, 85);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(115, 24);
			btnClose.TabIndex = 11;
			btnClose.Text = "Đóng";
			btnClose.UseVisualStyleBackColor = true;
			btnClose.Click += new EventHandler(btnClose_Click);
			btnDetail.Location = new Point(372, 57);
			btnDetail.Name = "btnDetail";
			btnDetail.Size = new Size(115, 24);
			btnDetail.TabIndex = 12;
			btnDetail.Text = "Chi tiết";
			btnDetail.UseVisualStyleBackColor = true;
			btnDetail.Click += new EventHandler(btnDetail_Click);
			label2.BackColor = Color.Transparent;
			label2.Location = new Point(12, 58);
			label2.Name = "label2";
			label2.Size = new Size(339, 34);
			label2.TabIndex = 13;
			label2.Text = "Chúng tôi rất tiếc vì sự bất tiện này, hệ thống gặp lỗi có thể do sai phiên bản giữa chương trình và dữ liệu.";
			label3.AutoSize = true;
			label3.BackColor = Color.Transparent;
			label3.Location = new Point(12, 96);
			label3.Name = "label3";
			label3.Size = new Size(201, 13);
			label3.TabIndex = 14;
			label3.Text = "Mời bạn liên hệ nhà cung cấp để báo lỗi.";
			lblTeltoSupplier.AutoSize = true;
			lblTeltoSupplier.BackColor = Color.Transparent;
			lblTeltoSupplier.Location = new Point(12, 120);
			lblTeltoSupplier.Name = "lblTeltoSupplier";
			lblTeltoSupplier.Size = new Size(157, 13);
			lblTeltoSupplier.TabIndex = 15;
			lblTeltoSupplier.TabStop = true;
			lblTeltoSupplier.Text = "Gửi thông báo tới nhà cung cấp";
			lblTeltoSupplier.Visible = false;
			lblTeltoSupplier.LinkClicked += new LinkLabelLinkClickedEventHandler(lblTeltoSupplier_LinkClicked);
			txtError.Location = new Point(8, 146);
			txtError.Multiline = true;
			txtError.Name = "txtError";
			txtError.ReadOnly = true;
			txtError.ScrollBars = ScrollBars.Vertical;
			txtError.Size = new Size(482, 185);
			txtError.TabIndex = 16;
			btnExit.DialogResult = DialogResult.Cancel;
			btnExit.Location = new Point(372, 113);
			btnExit.Name = "btnExit";
			btnExit.Size = new Size(115, 24);
			btnExit.TabIndex = 17;
			btnExit.Text = "Thoát chương trình";
			btnExit.UseVisualStyleBackColor = true;
			btnExit.Click += new EventHandler(btnExit_Click);
			kryptonPanel1.Controls.Add(btnExit);
			kryptonPanel1.Controls.Add(btnDetail);
			kryptonPanel1.Controls.Add(label2);
			kryptonPanel1.Controls.Add(btnClose);
			kryptonPanel1.Controls.Add(label3);
			kryptonPanel1.Controls.Add(lblTeltoSupplier);
			kryptonPanel1.Dock = DockStyle.Fill;
			kryptonPanel1.Location = new Point(0, 0);
			kryptonPanel1.Name = "kryptonPanel1";
			kryptonPanel1.Size = new Size(499, 145);
			kryptonPanel1.TabIndex = 18;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(499, 145);
			Controls.Add(txtError);
			Controls.Add(panel1);
			Controls.Add(kryptonPanel1);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "ExceptionHandler";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Lỗi hệ thống";
			TopMost = true;
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((ISupportInitialize) pictureBox1).EndInit();
			((ISupportInitialize) kryptonPanel1).EndInit();
			kryptonPanel1.ResumeLayout(false);
			kryptonPanel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
