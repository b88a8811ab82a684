/*
 * Login dialog implementing ILogin: it builds its controls in code, turns clicks into three events
 * (database link, choose-data button, login) and exposes setters and getters the presenter uses to
 * fill and read it. Enter triggers the login button, and Escape triggers the exit button, which
 * closes the dialog with DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys;

namespace App.Login
{
    /// <summary>
    /// The login window (ILogin) that MiraRix.OnCreateLoginDialog returns: user, password,
    /// language, auto-login and remember options, the database in use and its chooser; the
    /// presenter (FormHelpers) does the work.
    /// </summary>
    internal class LoginView : Form, ILogin
    {
        private PictureBox banner;
        private PictureBox logo;
        private TextBox userBox;
        private TextBox passwordBox;
        private ComboBox languageBox;
        private CheckBox autoLoginCheck;
        private CheckBox rememberCheck;
        private LinkLabel databaseLink;
        private Button chooseButton;
        private Button loginButton;
        private Button exitButton;
        private Label statusLabel;

        /// <summary>
        /// These are raised through Raise, which does nothing when no handler is attached.
        /// </summary>
        public event EventHandler OnChonDuLieuClicked;
        public event EventHandler OnDangNhapClicked;
        public event EventHandler OnLoadDatabaseNameRequest;

        public LoginView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            banner = new PictureBox { Location = new Point(0, 0), Size = new Size(380, 60), SizeMode = PictureBoxSizeMode.StretchImage };
            logo = new PictureBox { Location = new Point(12, 72), Size = new Size(64, 64), SizeMode = PictureBoxSizeMode.Zoom };
            userBox = new TextBox { Name = "txtUser", Location = new Point(180, 72), Size = new Size(185, 20), TabIndex = 0 };
            passwordBox = new TextBox { Name = "txtPassword", Location = new Point(180, 98), Size = new Size(185, 20), TabIndex = 1, UseSystemPasswordChar = true };
            languageBox = new ComboBox { Name = "cboLanguage", Location = new Point(180, 124), Size = new Size(185, 21), TabIndex = 2, DropDownStyle = ComboBoxStyle.DropDownList };
            autoLoginCheck = new CheckBox { Name = "chkAutoLogin", Text = "Tự động đăng nhập", Location = new Point(90, 152), Size = new Size(140, 20), TabIndex = 3 };
            rememberCheck = new CheckBox { Name = "chkRemember", Text = "Nhớ mật khẩu", Location = new Point(240, 152), Size = new Size(125, 20), TabIndex = 4 };
            databaseLink = new LinkLabel { Name = "lnkDatabase", Location = new Point(90, 178), Size = new Size(275, 18), TabIndex = 5 };
            databaseLink.LinkClicked += delegate { Raise(OnLoadDatabaseNameRequest); };
            chooseButton = new Button { Name = "btnChonDuLieu", Text = "Chọn dữ liệu", Location = new Point(12, 206), Size = new Size(105, 26), TabIndex = 6 };
            chooseButton.Click += delegate { Raise(OnChonDuLieuClicked); };
            loginButton = new Button { Name = "btnDangNhap", Text = "Đăng nhập", Location = new Point(180, 206), Size = new Size(90, 26), TabIndex = 7 };
            loginButton.Click += delegate { DoLogin(); };
            exitButton = new Button { Name = "btnThoat", Text = "Thoát", Location = new Point(275, 206), Size = new Size(90, 26), TabIndex = 8, DialogResult = DialogResult.Cancel };
            statusLabel = new Label { Name = "lblStatus", Location = new Point(12, 240), Size = new Size(353, 18) };
            Controls.AddRange(new Control[] { banner, logo,
                new Label { Text = "Tài khoản", Location = new Point(90, 75), Size = new Size(85, 18) }, userBox,
                new Label { Text = "Mật khẩu", Location = new Point(90, 101), Size = new Size(85, 18) }, passwordBox,
                new Label { Text = "Ngôn ngữ", Location = new Point(90, 127), Size = new Size(85, 18) }, languageBox,
                autoLoginCheck, rememberCheck, databaseLink, chooseButton, loginButton, exitButton, statusLabel });
            AcceptButton = loginButton;
            CancelButton = exitButton;
            ClientSize = new Size(380, 264);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LoginView";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Đăng nhập hệ thống";
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public void SetIcon(Icon icon) { Icon = icon; }
        public void SetBanner(Image image) { banner.Image = image; }
        public void SetLogo(Image image) { logo.Image = image; }

        void ILogin.Load()
        {
            // The default name Admin fills only an empty box, so a name already set by
            // SetupAutoLogin is kept.
            if (userBox.Text.Length == 0) userBox.Text = "Admin";
            statusLabel.Text = "";
        }

        public void LoadLanguages(List<string> languages, string defaultLanguage)
        {
            languageBox.Items.Clear();
            foreach (string language in languages) languageBox.Items.Add(language);
            languageBox.SelectedItem = defaultLanguage;
            // If defaultLanguage is not in the list, the selection stays at -1 and the first entry
            // is picked instead; an empty list leaves nothing selected.
            if (languageBox.SelectedIndex < 0 && languageBox.Items.Count > 0) languageBox.SelectedIndex = 0;
        }

        public void SetupAutoLogin(bool autoLogin, bool rememberPass, string lastUser, string lastPassword)
        {
            autoLoginCheck.Checked = autoLogin;
            rememberCheck.Checked = rememberPass;
            // lastUser must not be null, since its Length is read; an empty one keeps the current
            // name, while a null password becomes an empty box.
            if (lastUser.Length > 0) userBox.Text = lastUser;
            passwordBox.Text = lastPassword ?? "";
        }

        public void SetDbName(string databaseName) { databaseLink.Text = "Dữ liệu: " + databaseName; }
        public bool GetAutoLogin() { return autoLoginCheck.Checked; }
        public bool GetRememberPass() { return rememberCheck.Checked; }
        /// <summary>
        /// The user name is trimmed, but the password is returned exactly as typed, spaces
        /// included.
        /// </summary>
        public string GetUserName() { return userBox.Text.Trim(); }
        public string GetPassword() { return passwordBox.Text; }

        public void DisableElement(bool disable)
        {
            // The exit button and status label are left out, so the dialog can still be cancelled
            // while a connection is in progress.
            foreach (Control c in new Control[] { userBox, passwordBox, languageBox, autoLoginCheck, rememberCheck, databaseLink, chooseButton, loginButton })
                c.Enabled = !disable;
        }

        public void SetStatus(string status) { statusLabel.Text = status; }
        /// <summary>
        /// Raises the same event as clicking the login button, so calling it from code acts like a
        /// click.
        /// </summary>
        public void DoLogin() { Raise(OnDangNhapClicked); }
    }
}
