using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Sys;

namespace PasswordChange
{
    /// <summary>
    /// The change-password dialog (IChangePassword): the account, the old password and the new one
    /// twice. "Đồng ý" raises OnSubmit; PasswordChangeController checks and stores, and closes the
    /// dialog with OK.
    /// </summary>
    internal class ChangePasswordView : No1Form, IChangePassword
    {
        private KryptonPanel pnlMain;
        private Label lblAccount, lblOld, lblNew, lblRetype, lblUser;
        internal TextBox txtOld, txtNew, txtRetype;
        internal Button btnOK;
        private Button btnCancel;

        public event EventHandler OnSubmit;

        public ChangePasswordView()
        {
            InitializeComponent();
            ResizeByFactor();
        }

        /// <summary>
        /// Row i sits at y = 15 + 28i for its label and 12 + 28i for its box. Label 0 (the account)
        /// has no box, so box i-1 pairs with label i and takes TabIndex i (1 to 3), before OK (4)
        /// and Cancel (5).
        /// </summary>
        private void InitializeComponent()
        {
            pnlMain = new KryptonPanel();
            lblAccount = new Label();
            lblUser = new Label();
            lblOld = new Label();
            lblNew = new Label();
            lblRetype = new Label();
            txtOld = new TextBox();
            txtNew = new TextBox();
            txtRetype = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            pnlMain.SuspendLayout();
            SuspendLayout();
            Label[] labels = { lblAccount, lblOld, lblNew, lblRetype };
            string[] texts = { "Tài khoản:", "Mật khẩu cũ:", "Mật khẩu mới:", "Nhập lại mật khẩu:" };
            TextBox[] boxes = { txtOld, txtNew, txtRetype };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].BackColor = Color.Transparent;
                labels[i].Location = new Point(12, 15 + i * 28);
                labels[i].Text = texts[i];
                if (i == 0) continue;
                boxes[i - 1].Location = new Point(125, 12 + i * 28);
                boxes[i - 1].Size = new Size(180, 20);
                boxes[i - 1].UseSystemPasswordChar = true;
                boxes[i - 1].TabIndex = i;
            }
            lblUser.AutoSize = true;
            lblUser.BackColor = Color.Transparent;
            lblUser.Font = new Font(Font, FontStyle.Bold);
            lblUser.Location = new Point(125, 15);
            btnOK.Location = new Point(149, 125);
            btnOK.Size = new Size(75, 25);
            btnOK.TabIndex = 4;
            btnOK.Text = "Đồng ý";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(230, 125);
            btnCancel.Size = new Size(75, 25);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Hủy bỏ";
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Controls.AddRange(new Control[] { lblAccount, lblUser, lblOld, txtOld, lblNew, txtNew, lblRetype, txtRetype, btnOK, btnCancel });
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(318, 162);
            Controls.Add(pnlMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ĐỔI MẬT KHẨU ĐĂNG NHẬP";
            pnlMain.ResumeLayout(false);
            pnlMain.PerformLayout();
            ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK has no DialogResult, so the dialog stays open until the subscriber closes it.
            // With no subscriber the click does nothing.
            if (OnSubmit != null) OnSubmit(this, EventArgs.Empty);
        }

        public void SetAccount(string UserName) { lblUser.Text = UserName; }
        public string GetOldPassword() { return txtOld.Text; }
        public string GetNewPassword() { return txtNew.Text; }
        public string GetRetypePassword() { return txtRetype.Text; }
    }
}
