/*
 * A login panel takes a user name and password and checks them against the SUSER table. Clicking
 * Login with a non-blank user name raises RequestConnectDb, and IsLoginSuccessed runs the
 * parameterised lookup. SetMsgLabel must be called first, because both the login click and a
 * failed check write to that label, and it is null until set. On a match, the row's ID is stored
 * in DbConfig.UserID.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ElleTix.Sys;
using ElleTix.Db;
using ElleTix.Sys.Ts;

namespace App.Login
{
    internal class LoginForm : UserControl, Contracts.ICardLoginView
    {
        private System.ComponentModel.IContainer components = null;
        Label messageLabel;
        public event RequestConnectDbHandler RequestConnectDb;
        /// <summary>
        /// The panel has no message label of its own, so it reports errors through the label passed
        /// in here.
        /// </summary>
        public void SetMsgLabel(Label label) { messageLabel = label; }
        public LoginForm()
        {
            InitializeComponent();

            passwordTextBox.txt.PasswordChar = '*';
            this.DoubleBuffered = true;
            userTextBox.btnKeyboard.BackColor = Color.FromArgb(64, 0, 0);
            passwordTextBox.btnKeyboard.BackColor = Color.FromArgb(64, 0, 0);
            // The user box starts filled with "Admin", so the user name is never blank on first
            // show.
            userTextBox.txt.Text = "Admin";
            passwordTextBox.txt.PasswordChar = '*';
        }

        public bool IsLoginSuccessed()
        {
            // The user name and password travel as parameters rather than as spliced text.
            string s = "SELECT * FROM SUSER WHERE USERNAME = @USERNAME AND \"PASSWORD\"=@PASSWORD";
            var cmd = Config.Db.GetCommand(s);
            cmd.Parameters.Add("@USERNAME", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = userTextBox.txt.Text;
            cmd.Parameters.Add("@PASSWORD", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = passwordTextBox.txt.Text;

            bool r = false;
            System.Data.DataRow dr = Config.Db.GetFirstRow(cmd);
            // The break makes this loop run at most once. A non-null first row means both values
            // matched, and only its ID is read.
            while (dr != null)
            {
                DbConfig.UserID = dr["ID"].ToString();
                r = true;
                break;
            }
            if (!r)
            {
                messageLabel.Text = "TÀI KHOẢN KHÔNG ĐÚNG HOẶC SAI MẬT KHẨU";
                messageLabel.Visible = true;
            }
            else
            {
                // A successful login keeps the typed password only when the remember box is
                // checked.
                if (!rememberPasswordCheckBox.Checked)
                {
                    passwordTextBox.txt.Text = "";
                }
            }
            return r;
        }

        public void Active()
        {
            userTextBox.Select();
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            userTextBox.txt.Text = "";
            passwordTextBox.txt.Text = "";
            userTextBox.txt.Select();
        }

        private void loginButton_Click(object sender, EventArgs e)
        {
            // Trim makes a name of only spaces count as empty.
            if (userTextBox.txt.Text.Trim().Length != 0)
            {
                RequestConnectDb();
            }
            else
            {
                messageLabel.Text = "MỜI BẠN NHẬP TÀI KHOẢN";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless something creates it.
            if (components != null)
            {
                if (disposing == true)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            resetButton = new ElleTix.Sys.Ts.TSButton();
            loginButton = new ElleTix.Sys.Ts.TSButton();
            passwordLabel = new ElleTix.Sys.Ts.TSLabel();
            passwordTextBox = new ElleTix.Sys.Ts.TSTextBox();
            userLabel = new ElleTix.Sys.Ts.TSLabel();
            userTextBox = new ElleTix.Sys.Ts.TSTextBox();
            hintLabel = new ElleTix.Sys.Ts.TSLabel();
            rememberPasswordCheckBox = new ElleTix.Sys.Ts.TSCheckBox();
            autoLoginCheckBox = new ElleTix.Sys.Ts.TSCheckBox();
            SuspendLayout();
            resetButton.BackColor = System.Drawing.Color.FromArgb(64, 0, 64);
            resetButton.BorderColor = System.Drawing.Color.White;
            resetButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resetButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            resetButton.ForeColor = System.Drawing.Color.White;
            resetButton.HotColor = System.Drawing.Color.FromArgb(192, 64, 0);
            resetButton.Icon = null;
            resetButton.Image = null;
            resetButton.ImageMode = false;
            resetButton.Location = new System.Drawing.Point(315, 251);
            resetButton.Name = "btnNhapLai";
            resetButton.ParentColor = System.Drawing.Color.Transparent;
            resetButton.Size = new System.Drawing.Size(157, 47);
            resetButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            resetButton.TabIndex = 6;
            resetButton.TabStop = false;
            resetButton.Text = "Nhập lại";
            resetButton.Click += new System.EventHandler(resetButton_Click);
            loginButton.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            loginButton.BorderColor = System.Drawing.Color.White;
            loginButton.Cursor = System.Windows.Forms.Cursors.Hand;
            loginButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            loginButton.ForeColor = System.Drawing.Color.White;
            loginButton.HotColor = System.Drawing.Color.FromArgb(192, 64, 0);
            loginButton.Icon = null;
            loginButton.Image = null;
            loginButton.ImageMode = false;
            loginButton.Location = new System.Drawing.Point(143, 251);
            loginButton.Name = "btnDangNhap";
            loginButton.ParentColor = System.Drawing.Color.Transparent;
            loginButton.Size = new System.Drawing.Size(157, 47);
            loginButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            loginButton.TabIndex = 5;
            loginButton.TabStop = false;
            loginButton.Text = "Đăng nhập";
            loginButton.Click += new System.EventHandler(loginButton_Click);
            passwordLabel.AutoSize = true;
            passwordLabel.BorderColor = System.Drawing.Color.White;
            passwordLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            passwordLabel.ForeColor = System.Drawing.Color.White;
            passwordLabel.Location = new System.Drawing.Point(24, 83);
            passwordLabel.Name = "tsLabel2";
            passwordLabel.ParentColor = System.Drawing.Color.Transparent;
            passwordLabel.Size = new System.Drawing.Size(104, 19);
            passwordLabel.TabIndex = 4;
            passwordLabel.Text = "MẬT KHẨU:";
            passwordTextBox.BackColor = System.Drawing.Color.FromArgb(42, 15, 14);
            passwordTextBox.EditValue = "";
            passwordTextBox.KeyboardHeaderText = "MỜI BẠN NHẬP MẬT KHẨU ĐĂNG NHẬP";
            passwordTextBox.Location = new System.Drawing.Point(143, 74);
            passwordTextBox.LockEvent = false;
            passwordTextBox.Name = "txtPass";
            passwordTextBox.ShowKeyboard = true;
            passwordTextBox.Size = new System.Drawing.Size(329, 40);
            passwordTextBox.TabIndex = 3;
            userLabel.AutoSize = true;
            userLabel.BorderColor = System.Drawing.Color.White;
            userLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            userLabel.ForeColor = System.Drawing.Color.White;
            userLabel.Location = new System.Drawing.Point(24, 31);
            userLabel.Name = "tsLabel1";
            userLabel.ParentColor = System.Drawing.Color.Transparent;
            userLabel.Size = new System.Drawing.Size(109, 19);
            userLabel.TabIndex = 2;
            userLabel.Text = "TÀI KHOẢN:";
            userTextBox.BackColor = System.Drawing.Color.FromArgb(42, 15, 14);
            userTextBox.EditValue = "";
            userTextBox.KeyboardHeaderText = "MỜI BẠN NHẬP TÀI KHOẢN ĐĂNG NHẬP";
            userTextBox.Location = new System.Drawing.Point(143, 22);
            userTextBox.LockEvent = false;
            userTextBox.Name = "txtUser";
            userTextBox.ShowKeyboard = true;
            userTextBox.Size = new System.Drawing.Size(329, 40);
            userTextBox.TabIndex = 1;
            hintLabel.BorderColor = System.Drawing.Color.White;
            hintLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            hintLabel.ForeColor = System.Drawing.Color.Silver;
            hintLabel.Location = new System.Drawing.Point(140, 219);
            hintLabel.Name = "tsLabel3";
            hintLabel.ParentColor = System.Drawing.Color.Transparent;
            hintLabel.Size = new System.Drawing.Size(333, 19);
            hintLabel.TabIndex = 7;
            hintLabel.Text = "(Mật khẩu mặc định: để trống)";
            rememberPasswordCheckBox.BorderColor = System.Drawing.Color.White;
            rememberPasswordCheckBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            rememberPasswordCheckBox.Location = new System.Drawing.Point(143, 129);
            rememberPasswordCheckBox.Name = "chkRemeberPassword";
            rememberPasswordCheckBox.ParentColor = System.Drawing.Color.Transparent;
            rememberPasswordCheckBox.Size = new System.Drawing.Size(329, 32);
            rememberPasswordCheckBox.TabIndex = 10;
            rememberPasswordCheckBox.Text = "Ghi nhớ mật khẩu";
            autoLoginCheckBox.BorderColor = System.Drawing.Color.White;
            autoLoginCheckBox.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            autoLoginCheckBox.Location = new System.Drawing.Point(143, 173);
            autoLoginCheckBox.Name = "chkAutoLogin";
            autoLoginCheckBox.ParentColor = System.Drawing.Color.Transparent;
            autoLoginCheckBox.Size = new System.Drawing.Size(329, 32);
            autoLoginCheckBox.TabIndex = 11;
            autoLoginCheckBox.Text = "Tự động đăng nhập";
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(42, 15, 14);
            Controls.Add(autoLoginCheckBox);
            Controls.Add(rememberPasswordCheckBox);
            Controls.Add(hintLabel);
            Controls.Add(resetButton);
            Controls.Add(loginButton);
            Controls.Add(passwordLabel);
            Controls.Add(passwordTextBox);
            Controls.Add(userLabel);
            Controls.Add(userTextBox);
            Name = "LoginUserPass";
            Size = new System.Drawing.Size(506, 501);
            ResumeLayout(false);
            PerformLayout();
        }
        private TSLabel passwordLabel;
        private TSButton resetButton;
        private TSButton loginButton;
        /// <summary>
        /// The internal fields let code in the same assembly read the entries and check boxes
        /// directly.
        /// </summary>
        internal TSTextBox userTextBox;
        private TSLabel userLabel;
        internal TSTextBox passwordTextBox;
        internal TSCheckBox rememberPasswordCheckBox;
        private TSLabel hintLabel;
        internal TSCheckBox autoLoginCheckBox;
    }
}
