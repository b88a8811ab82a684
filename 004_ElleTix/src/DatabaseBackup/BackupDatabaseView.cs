using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Sys;

namespace DatabaseBackup
{
    /// <summary>
    /// The backup dialog (IBackupDatabase): the backup file, a start button and the latest message of
    /// the run. BackupForm does the work; OnFinish and OnMessage may come from its thread.
    /// </summary>
    internal class BackupDatabaseView : No1Form, IBackupDatabase
    {
        private KryptonPanel pnlMain;
        private Label lblFile;
        internal TextBox txtFile;
        private Button btnBrowse;
        internal Button btnStart;
        private Button btnClose;
        private ProgressBar progress;
        internal Label lblMessage;
        private string fileName = "";

        public event EventHandler OnSaveFile;
        public event EventHandler OnStart;

        public BackupDatabaseView()
        {
            InitializeComponent();
            ResizeByFactor();
        }

        private void InitializeComponent()
        {
            pnlMain = new KryptonPanel();
            lblFile = new Label();
            txtFile = new TextBox();
            btnBrowse = new Button();
            btnStart = new Button();
            btnClose = new Button();
            progress = new ProgressBar();
            lblMessage = new Label();
            pnlMain.SuspendLayout();
            SuspendLayout();
            lblFile.AutoSize = true;
            lblFile.BackColor = Color.Transparent;
            lblFile.Location = new Point(12, 15);
            lblFile.Text = "File sao lưu:";
            txtFile.Location = new Point(90, 12);
            txtFile.Size = new Size(300, 20);
            txtFile.TextChanged += delegate { fileName = txtFile.Text.Trim(); };
            btnBrowse.Location = new Point(396, 10);
            btnBrowse.Size = new Size(30, 23);
            btnBrowse.Text = "...";
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            lblMessage.BackColor = Color.Transparent;
            lblMessage.BorderStyle = BorderStyle.Fixed3D;
            lblMessage.Location = new Point(12, 42);
            lblMessage.Size = new Size(414, 108);
            progress.Location = new Point(12, 158);
            progress.Size = new Size(240, 23);
            progress.Style = ProgressBarStyle.Marquee;
            progress.Visible = false;
            btnStart.Location = new Point(270, 158);
            btnStart.Size = new Size(75, 25);
            btnStart.Text = "Sao lưu";
            btnStart.Click += new EventHandler(btnStart_Click);
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(351, 158);
            btnClose.Size = new Size(75, 25);
            btnClose.Text = "Đóng";
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Controls.AddRange(new Control[] { lblFile, txtFile, btnBrowse, lblMessage, progress, btnStart, btnClose });
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(438, 195);
            Controls.Add(pnlMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SAO LƯU CƠ SỞ DỮ LIỆU";
            pnlMain.ResumeLayout(false);
            pnlMain.PerformLayout();
            ResumeLayout(false);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (OnSaveFile != null) OnSaveFile(this, EventArgs.Empty);
        }

        /// <summary>Without a file the save dialog is asked first; the buttons stay off until OnFinish.</summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (txtFile.Text.Trim().Length == 0) btnBrowse_Click(sender, e);
            if (txtFile.Text.Trim().Length == 0) return;
            btnStart.Enabled = btnBrowse.Enabled = btnClose.Enabled = false;
            progress.Visible = true;
            if (OnStart != null) OnStart(this, EventArgs.Empty);
        }

        public void OnFinish()
        {
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(OnFinish)); return; }
            progress.Visible = false;
            btnStart.Enabled = btnBrowse.Enabled = btnClose.Enabled = true;
        }

        public void OnMessage(string message)
        {
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(delegate { OnMessage(message); })); return; }
            lblMessage.Text = message;
        }

        /// <summary>Read by BackupForm's thread, so it answers from a copy of the text box.</summary>
        public string GetBackupFileName()
        {
            return fileName;
        }

        public void SetBackupFileName(string fileName)
        {
            txtFile.Text = fileName;
        }
    }
}
