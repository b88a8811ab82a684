using System;
using System.Windows.Forms;

namespace PrintService
{
    /// <summary>
    /// Password box. With ThoatUngDung (closing the service) it answers OK only for the service password kept
    /// in SCONFIG 'MatKhauDichVuIn' (stored as Shared.Md5 of the text, like the other passwords); otherwise
    /// (changing the sign-in password) it answers OK for any new password that is not empty.
    /// </summary>
    public class XacNhanMatKhau : Form
    {
        public TextBox txtPass;
        public bool ThoatUngDung = true;

        public XacNhanMatKhau()
        {
            Text = "NHẬP MẬT KHẨU";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 80);
            txtPass = new TextBox { PasswordChar = '*', Left = 12, Top = 12, Width = 276 };
            var btnOK = new Button { Text = "Đồng ý", Left = 132, Top = 44, Width = 75 };
            var btnHuy = new Button { Text = "Hủy", Left = 213, Top = 44, Width = 75, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { txtPass, btnOK, btnHuy });
            AcceptButton = btnOK;
            CancelButton = btnHuy;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ThoatUngDung ? Shared.Md5(txtPass.Text) != SystemConfig.MatKhauDichVuIn : txtPass.Text.Length == 0)
            {
                MessageBox.Show("Mật khẩu không đúng", "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPass.Clear();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
