using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Sys;

namespace RestoreTool
{
    /// <summary>
    /// The restore dialog (IRestoreDatabase): the backup file to read, the database file to write,
    /// a start button and the latest message of the run. RestoreWizard does the work; OnFinish and
    /// OnMessage may come from its thread.
    /// </summary>
    internal class RestoreDatabaseView : No1Form, IRestoreDatabase
    {
        private KryptonPanel pnlMain;
        private Label lblBackup;
        internal TextBox txtBackup;
        private Button btnBackup;
        private Label lblRestore;
        internal TextBox txtRestore;
        private Button btnRestore;
        internal Button btnStart;
        private Button btnClose;
        private ProgressBar progress;
        internal Label lblMessage;
        /// <summary>
        /// Trimmed copies of the two text boxes, kept by their TextChanged handlers. They start
        /// empty so the start check holds before anything is typed.
        /// </summary>
        private string backupFile = "", restoreFile = "";

        public event EventHandler OnSelectRestoreFile;
        public event EventHandler OnSelectBackupFile;
        public event EventHandler OnStart;

        public RestoreDatabaseView()
        {
            InitializeComponent();
            ResizeByFactor();
        }

        private void InitializeComponent()
        {
            pnlMain = new KryptonPanel();
            lblBackup = new Label();
            txtBackup = new TextBox();
            btnBackup = new Button();
            lblRestore = new Label();
            txtRestore = new TextBox();
            btnRestore = new Button();
            btnStart = new Button();
            btnClose = new Button();
            progress = new ProgressBar();
            lblMessage = new Label();
            pnlMain.SuspendLayout();
            SuspendLayout();
            lblBackup.AutoSize = true;
            lblBackup.BackColor = Color.Transparent;
            lblBackup.Location = new Point(12, 15);
            lblBackup.Text = "File sao lưu:";
            txtBackup.Location = new Point(110, 12);
            txtBackup.Size = new Size(280, 20);
            txtBackup.TextChanged += delegate { backupFile = txtBackup.Text.Trim(); };
            btnBackup.Location = new Point(396, 10);
            btnBackup.Size = new Size(30, 23);
            btnBackup.Text = "...";
            btnBackup.Click += delegate { if (OnSelectBackupFile != null) OnSelectBackupFile(this, EventArgs.Empty); };
            lblRestore.AutoSize = true;
            lblRestore.BackColor = Color.Transparent;
            lblRestore.Location = new Point(12, 43);
            lblRestore.Text = "Phục hồi vào file:";
            txtRestore.Location = new Point(110, 40);
            txtRestore.Size = new Size(280, 20);
            txtRestore.TextChanged += delegate { restoreFile = txtRestore.Text.Trim(); };
            btnRestore.Location = new Point(396, 38);
            btnRestore.Size = new Size(30, 23);
            btnRestore.Text = "...";
            btnRestore.Click += delegate { if (OnSelectRestoreFile != null) OnSelectRestoreFile(this, EventArgs.Empty); };
            lblMessage.BackColor = Color.Transparent;
            lblMessage.BorderStyle = BorderStyle.Fixed3D;
            lblMessage.Location = new Point(12, 70);
            lblMessage.Size = new Size(414, 95);
            progress.Location = new Point(12, 173);
            progress.Size = new Size(240, 23);
            progress.Style = ProgressBarStyle.Marquee;
            progress.Visible = false;
            btnStart.Location = new Point(270, 173);
            btnStart.Size = new Size(75, 25);
            btnStart.Text = "Phục hồi";
            btnStart.Click += new EventHandler(btnStart_Click);
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(351, 173);
            btnClose.Size = new Size(75, 25);
            btnClose.Text = "Đóng";
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Controls.AddRange(new Control[] { lblBackup, txtBackup, btnBackup, lblRestore, txtRestore, btnRestore, lblMessage, progress, btnStart, btnClose });
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(438, 210);
            Controls.Add(pnlMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PHỤC HỒI CƠ SỞ DỮ LIỆU";
            pnlMain.ResumeLayout(false);
            pnlMain.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>Both files are needed; the buttons stay off until OnFinish.</summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // A name of spaces only counts as missing, since the copies are trimmed.
            if (backupFile.Length == 0 || restoreFile.Length == 0)
            {
                Msg.ShowWarning("Mời bạn chọn file sao lưu và file cơ sở dữ liệu cần phục hồi.");
                return;
            }
            // Close is disabled too, so the dialog cannot be shut or a second run started until
            // OnFinish turns the buttons back on.
            btnStart.Enabled = btnBackup.Enabled = btnRestore.Enabled = btnClose.Enabled = false;
            progress.Visible = true;
            if (OnStart != null) OnStart(this, EventArgs.Empty);
        }

        public void OnFinish()
        {
            // BeginInvoke only queues the call on the UI thread; the calling thread does not wait
            // for it.
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(OnFinish)); return; }
            progress.Visible = false;
            btnStart.Enabled = btnBackup.Enabled = btnRestore.Enabled = btnClose.Enabled = true;
        }

        public void OnMessage(string message)
        {
            // The message travels in the closure, so the queued call shows the same text.
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(delegate { OnMessage(message); })); return; }
            lblMessage.Text = message;
        }

        /// <summary>The file names are read by RestoreWizard's thread, so they answer from copies of the text boxes.</summary>
        public string GetBackupFileName() { return backupFile; }
        public void SetBackupFileName(string fileName) { txtBackup.Text = fileName; }
        public string GetRestoreFileName() { return restoreFile; }
        public void SetRestoreFileName(string fileName) { txtRestore.Text = fileName; }
    }
}
