/*
 * Drives the touch-mode session: the login card raises a connect request, and the handler connects
 * the saved database, registers it, and only then asks the card whether the login passed before
 * loading the user's name and admin flag. The home view is built on the first successful login and
 * reused afterwards. Logout clears the user state and shows the login panel again. The login panel
 * is recentred on every resize.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys.Ts;

namespace ElleTix.Sys
{
    /// <summary>
    /// Main window of touch mode (MiraRix.RunMainWindow runs it): the touch login card
    /// (App.Login.LoginForm) checks the user against the database of the saved login (Data\config.dat,
    /// as the desktop login reads it); once logged in the home
    /// screen (HomeTs) shows the menu's tiles, and its logout keys bring the card back.
    /// </summary>
    public class MainTs : Form
    {
        private Panel pnlLogin;
        private TSLabel lblTitle;
        private TSLabel lblMessage;
        private App.Login.LoginForm loginCard;
        private HomeTs home;

        public MainTs()
        {
            InitializeComponent();
            Text = MiraRix.MainFormTitle;
            lblTitle.Text = MiraRix.MainFormTitle;
            // The card reports through the same label that the connect handler uses for database
            // errors, so both kinds of message appear in one place.
            loginCard.SetMsgLabel(lblMessage);
            loginCard.RequestConnectDb += new RequestConnectDbHandler(loginCard_RequestConnectDb);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            loginCard.Active();
        }

        private void loginCard_RequestConnectDb()
        {
            lblMessage.Visible = false;
            // The database of the saved login (Data\config.dat), read and connected as the desktop login does.
            Database db = App.Login.FormHelpers.ReadDatabaseSettings(MiraRix.p7lJEQNp2vM(Application.StartupPath + "\\Data\\config.dat"), null);
            string error;
            // When the database cannot be read or connected, the handler stops here: the login
            // panel stays up and nothing is registered.
            if (db == null || !db.TryConnect(out error))
            {
                lblMessage.Text = "CHƯA CHỌN CƠ SỞ DỮ LIỆU";
                lblMessage.Visible = true;
                return;
            }
            // The database is registered before the login check and the user row lookup that
            // follow.
            MiraRix.SetConfigDb(db);
            if (!loginCard.IsLoginSuccessed()) return;
            SUSERRow user = new SUSERRow(DbConfig.UserID);
            DbConfig.UserName = user.USERNAME;
            DbConfig.IsAdmin = user.ISADMIN == 1;
            // Because home is created only once, the logout handler is attached once, and later
            // logins only call ReloadView.
            if (home == null)
            {
                home = new HomeTs();
                home.Dock = DockStyle.Fill;
                home.OnLogout += new EventHandler(home_OnLogout);
                Controls.Add(home);
            }
            home.ReloadView();
            pnlLogin.Visible = false;
            home.Visible = true;
            home.BringToFront();
        }

        private void home_OnLogout(object sender, EventArgs e)
        {
            DbConfig.UserID = "";
            // Resetting IsAdmin matters because GetRole grants every right to admins without
            // querying.
            DbConfig.IsAdmin = false;
            home.Visible = false;
            pnlLogin.Visible = true;
            loginCard.Active();
        }

        /// <summary>
        /// With the default 1024x768 client area and the 506x420 panel, the panel lands at (259,
        /// 174); Math.Max pins it to 0 when the window is smaller than the panel.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The login card stays in the middle of the screen.
            if (pnlLogin != null)
                pnlLogin.Location = new Point(Math.Max(0, (ClientSize.Width - pnlLogin.Width) / 2), Math.Max(0, (ClientSize.Height - pnlLogin.Height) / 2));
        }

        private void InitializeComponent()
        {
            this.pnlLogin = new Panel();
            this.lblTitle = new TSLabel();
            this.lblMessage = new TSLabel();
            this.loginCard = new App.Login.LoginForm();
            this.pnlLogin.SuspendLayout();
            this.SuspendLayout();
            this.pnlLogin.BackColor = Color.FromArgb(42, 15, 14);
            this.pnlLogin.Name = "pnlLogin";
            this.pnlLogin.Size = new Size(506, 420);
            this.lblTitle.BackColor = Color.Maroon;
            this.lblTitle.Font = new Font("Tahoma", 15.75F, FontStyle.Bold);
            this.lblTitle.Location = new Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(506, 50);
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.loginCard.Location = new Point(0, 56);
            this.loginCard.Name = "loginCard";
            this.loginCard.Size = new Size(506, 310);
            this.lblMessage.BackColor = Color.Transparent;
            this.lblMessage.ForeColor = Color.Yellow;
            this.lblMessage.Location = new Point(0, 372);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(506, 40);
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMessage.Visible = false;
            this.pnlLogin.Controls.Add(this.lblTitle);
            this.pnlLogin.Controls.Add(this.loginCard);
            this.pnlLogin.Controls.Add(this.lblMessage);
            this.BackColor = Color.FromArgb(11, 65, 85);
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.pnlLogin);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "MainTs";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.pnlLogin.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
