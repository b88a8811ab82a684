/*
 * Shows a fixed-size About dialog: a designer-built layout places labels, two images and two links
 * on a Krypton panel below a banner, and the constructor appends the framework version. Callers
 * fill in the rest through the setter methods and through GetGuiObjects, which hands out label
 * controls at fixed array positions so outside code can set their text. The email link opens a
 * mail client, and the register link opens a modal registration dialog taken from MiraRix.
 */
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Sys;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AboutDialog {
    internal class AboutForm : No1Form, IAbout {
        public AboutForm() {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the label and sets its prefix text.
            lblFrameWork.Text += MiraRix.FrameWorkVersion;
            ResizeByFactor();
        }

        #region GUI

        private IContainer components;
        private LinkLabel lblEmail;
        private Label lblCopyRight;
        private Button btnClose;
        private Label lblVersion;
        private PictureBox ptBanner;
        private Label lblReleaseDate;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label lblName;
        private Label lblOrg;
        private Label lblKey;
        private LinkLabel lblRegister;
        private PictureBox ptIcon;
        private Label lblVersionType;
        private Label label3;
        private KryptonPanel kryptonPanel1;
        private Label lblBaoHanh;
        private Label label2;
        private Label lblFrameWork;
        private void OnEmailLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // If AgentEmail is empty, the hard-coded fallback address is used instead.
            UiUtils.OpenDefaultEmailClient((MiraRix.AgentEmail.Length == 0 ? "support@northwind-software.example" : MiraRix.AgentEmail), "Xin chao", "", "");
        }
        private void OnRegisterLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // ShowDialog blocks until the registration dialog closes.
            Form dialog = (Form)MiraRix.GetRegisterDialog();
            dialog.ShowDialog();
        }
        private void InitializeComponent() {
            lblEmail = new LinkLabel();
            lblCopyRight = new Label();
            btnClose = new Button();
            lblVersion = new Label();
            ptBanner = new PictureBox();
            lblReleaseDate = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            label9 = new Label();
            lblName = new Label();
            lblOrg = new Label();
            lblKey = new Label();
            lblRegister = new LinkLabel();
            ptIcon = new PictureBox();
            lblVersionType = new Label();
            label3 = new Label();
            kryptonPanel1 = new KryptonPanel();
            lblFrameWork = new Label();
            lblBaoHanh = new Label();
            label2 = new Label();
            ((ISupportInitialize)ptBanner).BeginInit();
            ((ISupportInitialize)ptIcon).BeginInit();
            ((ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            SuspendLayout();
            lblEmail.AutoSize = true;
            lblEmail.BackColor = Color.Transparent;
            lblEmail.Location = new Point(136, 296);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new Size(157, 13);
            lblEmail.TabIndex = 0;
            lblEmail.TabStop = true;
            lblEmail.Text = "Email: support@northwind-software.example";
            lblEmail.LinkClicked += OnEmailLinkClicked;
            lblCopyRight.AutoSize = true;
            lblCopyRight.BackColor = Color.Transparent;
            lblCopyRight.Location = new Point(11, 296);
            lblCopyRight.Name = "lblCopyRight";
            lblCopyRight.Size = new Size(119, 13);
            lblCopyRight.TabIndex = 1;
            lblCopyRight.Text = "(C) 2010 by Northwind Software.";
            btnClose.BackColor = Color.Transparent;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(327, 287);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 29);
            btnClose.TabIndex = 2;
            btnClose.Text = "Đóng";
            btnClose.UseVisualStyleBackColor = false;
            lblVersion.BackColor = Color.Transparent;
            lblVersion.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblVersion.ForeColor = Color.FromArgb(192, 64, 0);
            lblVersion.Location = new Point(12, 80);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(157, 14);
            lblVersion.TabIndex = 3;
            lblVersion.Text = "Phiên bản:";
            lblVersion.TextAlign = ContentAlignment.MiddleLeft;
            ptBanner.BackgroundImageLayout = ImageLayout.Stretch;
            ptBanner.Location = new Point(0, 0);
            ptBanner.Name = "ptBanner";
            ptBanner.Size = new Size(410, 71);
            ptBanner.SizeMode = PictureBoxSizeMode.StretchImage;
            ptBanner.TabIndex = 4;
            ptBanner.TabStop = false;
            lblReleaseDate.BackColor = Color.Transparent;
            lblReleaseDate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblReleaseDate.ForeColor = Color.FromArgb(192, 64, 0);
            lblReleaseDate.Location = new Point(210, 80);
            lblReleaseDate.Name = "lblReleaseDate";
            lblReleaseDate.Size = new Size(188, 15);
            lblReleaseDate.TabIndex = 5;
            lblReleaseDate.Text = "Ngày phát hành:";
            lblReleaseDate.TextAlign = ContentAlignment.MiddleRight;
            label4.AutoSize = true;
            label4.BackColor = Color.Transparent;
            label4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Strikeout, GraphicsUnit.Point, 0);
            label4.ForeColor = SystemColors.ButtonShadow;
            label4.Location = new Point(12, 271);
            label4.Name = "label4";
            label4.Size = new Size(388, 13);
            label4.TabIndex = 6;
            label4.Text = "                                                                                                                               ";
            label5.BackColor = Color.Transparent;
            label5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Strikeout, GraphicsUnit.Point, 0);
            label5.ForeColor = SystemColors.ButtonShadow;
            label5.Location = new Point(112, 127);
            label5.Name = "label5";
            label5.Size = new Size(286, 13);
            label5.TabIndex = 7;
            label5.Text = "                                                                                             ";
            label6.AutoSize = true;
            label6.BackColor = Color.Transparent;
            label6.Location = new Point(12, 127);
            label6.Name = "label6";
            label6.Size = new Size(94, 13);
            label6.TabIndex = 8;
            label6.Text = "Thông tin đăng ký";
            label7.AutoSize = true;
            label7.BackColor = Color.Transparent;
            label7.Location = new Point(95, 156);
            label7.Name = "label7";
            label7.Size = new Size(57, 13);
            label7.TabIndex = 9;
            label7.Text = "Họ và tên:";
            label8.AutoSize = true;
            label8.BackColor = Color.Transparent;
            label8.Location = new Point(95, 181);
            label8.Name = "label8";
            label8.Size = new Size(41, 13);
            label8.TabIndex = 10;
            label8.Text = "Đơn vị:";
            label9.AutoSize = true;
            label9.BackColor = Color.Transparent;
            label9.Location = new Point(95, 203);
            label9.Name = "label9";
            label9.Size = new Size(67, 13);
            label9.TabIndex = 12;
            label9.Text = "Mã đăng ký:";
            lblName.BackColor = Color.Transparent;
            lblName.ForeColor = Color.Black;
            lblName.Location = new Point(179, 156);
            lblName.Name = "lblName";
            lblName.Size = new Size(159, 16);
            lblName.TabIndex = 13;
            lblOrg.BackColor = Color.Transparent;
            lblOrg.ForeColor = Color.Black;
            lblOrg.Location = new Point(179, 181);
            lblOrg.Name = "lblOrg";
            lblOrg.Size = new Size(219, 16);
            lblOrg.TabIndex = 14;
            lblKey.BackColor = Color.Transparent;
            lblKey.ForeColor = Color.Black;
            lblKey.Location = new Point(179, 203);
            lblKey.Name = "lblKey";
            lblKey.Size = new Size(219, 16);
            lblKey.TabIndex = 16;
            lblRegister.ActiveLinkColor = Color.RoyalBlue;
            lblRegister.AutoSize = true;
            lblRegister.BackColor = Color.Transparent;
            lblRegister.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblRegister.LinkColor = Color.Green;
            lblRegister.Location = new Point(344, 156);
            lblRegister.Name = "lblRegister";
            lblRegister.Size = new Size(54, 13);
            lblRegister.TabIndex = 17;
            lblRegister.TabStop = true;
            lblRegister.Text = "Đăng ký";
            lblRegister.LinkClicked += OnRegisterLinkClicked;
            ptIcon.BackColor = Color.Transparent;
            ptIcon.BackgroundImageLayout = ImageLayout.Stretch;
            ptIcon.Location = new Point(13, 167);
            ptIcon.Name = "ptIcon";
            ptIcon.Size = new Size(64, 64);
            ptIcon.TabIndex = 18;
            ptIcon.TabStop = false;
            lblVersionType.BackColor = Color.Transparent;
            lblVersionType.ForeColor = Color.Black;
            lblVersionType.Location = new Point(179, 228);
            lblVersionType.Name = "lblVersionType";
            lblVersionType.Size = new Size(219, 16);
            lblVersionType.TabIndex = 20;
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Location = new Point(95, 228);
            label3.Name = "label3";
            label3.Size = new Size(58, 13);
            label3.TabIndex = 19;
            label3.Text = "Phiên bản:";
            kryptonPanel1.Controls.Add(lblFrameWork);
            kryptonPanel1.Controls.Add(lblBaoHanh);
            kryptonPanel1.Controls.Add(label2);
            kryptonPanel1.Controls.Add(lblVersionType);
            kryptonPanel1.Controls.Add(lblVersion);
            kryptonPanel1.Controls.Add(label3);
            kryptonPanel1.Controls.Add(lblEmail);
            kryptonPanel1.Controls.Add(ptIcon);
            kryptonPanel1.Controls.Add(lblCopyRight);
            kryptonPanel1.Controls.Add(lblRegister);
            kryptonPanel1.Controls.Add(btnClose);
            kryptonPanel1.Controls.Add(lblKey);
            kryptonPanel1.Controls.Add(lblReleaseDate);
            kryptonPanel1.Controls.Add(label4);
            kryptonPanel1.Controls.Add(lblOrg);
            kryptonPanel1.Controls.Add(label5);
            kryptonPanel1.Controls.Add(lblName);
            kryptonPanel1.Controls.Add(label6);
            kryptonPanel1.Controls.Add(label9);
            kryptonPanel1.Controls.Add(label7);
            kryptonPanel1.Controls.Add(label8);
            kryptonPanel1.Dock = DockStyle.Fill;
            kryptonPanel1.Location = new Point(0, 0);
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.Size = new Size(410, 328);
            kryptonPanel1.TabIndex = 0;
            lblFrameWork.BackColor = Color.Transparent;
            lblFrameWork.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFrameWork.ForeColor = Color.FromArgb(192, 64, 0);
            lblFrameWork.Location = new Point(12, 103);
            lblFrameWork.Name = "lblFrameWork";
            lblFrameWork.Size = new Size(157, 14);
            lblFrameWork.TabIndex = 23;
            lblFrameWork.Text = "Phiên bản nền: ";
            lblFrameWork.TextAlign = ContentAlignment.MiddleLeft;
            lblBaoHanh.BackColor = Color.Transparent;
            lblBaoHanh.ForeColor = Color.FromArgb(0, 0, 192);
            lblBaoHanh.Location = new Point(179, 253);
            lblBaoHanh.Name = "lblBaoHanh";
            lblBaoHanh.Size = new Size(219, 16);
            lblBaoHanh.TabIndex = 22;
            lblBaoHanh.Text = "Tải dữ liệu...";
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Location = new Point(95, 253);
            label2.Name = "label2";
            label2.Size = new Size(56, 13);
            label2.TabIndex = 21;
            label2.Text = "Bảo hành:";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(240, 240, 240);
            CancelButton = btnClose;
            ClientSize = new Size(410, 328);
            Controls.Add(ptBanner);
            Controls.Add(kryptonPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "About";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Thông tin phần mềm";
            ((ISupportInitialize)ptBanner).EndInit();
            ((ISupportInitialize)ptIcon).EndInit();
            ((ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion GUI

        public void SetIcon(Image image) { ptIcon.Image = image; }
        public void SetBanner(Image image) { ptBanner.Image = image; }
        public void SetCopyRight(string text) { lblCopyRight.Text = text; }
        /// <summary>
        /// Replaces the whole link text, including the "Email: " prefix set in the designer.
        /// </summary>
        public void SetEmail(string text) { lblEmail.Text = text; }
        public void SetBaoHanh(string text) { lblBaoHanh.Text = text; }
        /// <summary>
        /// Positions: 0 version, 1 release date, 2 name, 3 organisation, 5 key, 6 register link, 7
        /// version type.
        /// </summary>
        public object[] GetGuiObjects() {
            object[] data = new object[8];
            data[0] = lblVersion;
            data[1] = lblReleaseDate;
            data[2] = lblName;
            data[3] = lblOrg;
            data[5] = lblKey;
            data[6] = lblRegister;
            data[7] = lblVersionType;
            return data;
        }
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
