using System;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Sys;
using ElleTix.Db;
using FirebirdSql.Data.Services;

namespace AutoBackup
{
    /// <summary>
    /// Window for one automatic backup: StartBackup shows the tray icon and runs the backup on a
    /// background worker, and the completion handler closes the dialog and raises BackupCompleted.
    /// </summary>
    class AutoBackupDb : No1Form
    {
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.NotifyIcon backupNotify;
        /// <summary>
        /// Target path handed to the Firebird backup as its only output file, and shown in the
        /// error balloon.
        /// </summary>
        private string backupFilePath;
        /// <summary>
        /// Set only when the backup work throws. It keeps the tray icon visible so the error
        /// balloon stays reachable, and it lets a click or balloon close hide the icon.
        /// </summary>
        private bool hasError;

        /// <summary>The window of one automatic backup into the given file.</summary>
        internal AutoBackupDb(string file)
        {
            InitializeComponent();
            backupFilePath = file;
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if ((components != null) && (disposing))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = default(ComponentResourceManager);

            components = new System.ComponentModel.Container();
            resources = new ComponentResourceManager(typeof(AutoBackupDb));
            kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            label1 = new System.Windows.Forms.Label();
            backupNotify = new System.Windows.Forms.NotifyIcon(components);
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.Controls.Add(progressBar1);
            kryptonPanel1.Controls.Add(label1);
            kryptonPanel1.Dock = DockStyle.Fill;
            kryptonPanel1.Location = new Point(0, 0);
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.Size = new Size(316, 71);
            kryptonPanel1.TabIndex = 0;
            // 
            // progressBar1
            // 
            progressBar1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            progressBar1.Location = new Point(12, 29);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(292, 23);
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(239, 13);
            label1.TabIndex = 0;
            label1.Text = "Xin vui lòng chờ, hệ thống đang sao lưu dữ liệu...";
            // 
            // backupNotify
            // 
            backupNotify.BalloonTipIcon = ToolTipIcon.Info;
            backupNotify.BalloonTipText = "Hệ thống đang tự động sao lưu dữ liệu";
            backupNotify.BalloonTipTitle = "Sao lưu dữ liệu";
            backupNotify.Icon = ((System.Drawing.Icon)(resources.GetObject("backupNotify.Icon")));
            backupNotify.Text = "Hệ thống đang tiến hành sao lưu dữ liệu...";
            backupNotify.BalloonTipClosed += new System.EventHandler(backupNotify_BalloonTipClosed);
            backupNotify.BalloonTipClicked += new System.EventHandler(backupNotify_BalloonTipClicked);
            backupNotify.MouseClick += new System.Windows.Forms.MouseEventHandler(backupNotify_MouseClick);
            // 
            // AutoBackupDb
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(316, 71);
            ControlBox = false;
            Controls.Add(kryptonPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AutoBackupDb";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "TỰ ĐỘNG SAO LƯU DỮ LIỆU";
            Load += new System.EventHandler(AutoBackupDb_Load);
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Call after construction. The tray icon is shown first, then DoWork runs on a worker
        /// thread and the completed handler runs once it returns or throws.
        /// </summary>
        internal void StartBackup()
        {
            BackgroundWorker worker = default(BackgroundWorker);

            backupNotify.Visible = true;

            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(backupWorker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backupWorker_RunWorkerCompleted);

            worker.RunWorkerAsync();
        }

        private void AutoBackupDb_Load(object sender, EventArgs e)
        {
        }
        #region Autorun Submit

        /// <summary>
        /// Backing delegate for BackupCompleted, so the completion handler can null-check it and
        /// invoke it directly.
        /// </summary>
        private EventHandler backupCompleted { get; set; }
        public event EventHandler BackupCompleted { add { backupCompleted += value; } remove { backupCompleted -= value; } }

        private void backupWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Assigning DialogResult closes the form when it is shown modally. Any exception
                // here is swallowed so that the icon and event steps below still run.
                DialogResult = DialogResult.OK;
            }
            catch
            {
            }

            if (!hasError)
            {
                backupNotify.Visible = false;
            }

            // Without subscribers the delegate is null, so it returns instead of invoking.
            if (backupCompleted == null)
            {
                return;
            }
            backupCompleted(this, EventArgs.Empty);
        }
        private void backupWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DateTime[] backupDates = default(DateTime[]);
            string[] backupFiles = default(string[]);
            int index = default(int);

            try
            {
                // The work waits ten seconds before it touches the backup folder.
                System.Threading.Thread.Sleep(10000);
                string backupFolder = Application.StartupPath + "\\Data\\Backup\\";
                if ((!Directory.Exists(backupFolder)))
                {
                    Directory.CreateDirectory(backupFolder);
                }
                backupFiles = Directory.GetFiles(backupFolder, "*.gbk");

                backupDates = new DateTime[backupFiles.Length];
                // Collects each .gbk file's last write time as the sort key for its path.
                for (index = 0; index < backupFiles.Length; index++) backupDates[index] = new FileInfo(backupFiles[index]).LastWriteTime;

                // Sorts the paths by those dates in ascending order, so the oldest files come
                // first.
                Array.Sort(backupDates, backupFiles);
                // Deletes from index Length-30 down to 0, which keeps the newest 29 files. For
                // example, with 35 files it removes indices 5..0 (six files). With fewer than 30
                // files the index starts negative and nothing is deleted.
                index = backupFiles.Length - 30;
                while (index >= 0)
                {
                    try
                    {
                        File.Delete(backupFiles[index]);
                    }
                    catch
                    {
                        // The first failed delete stops the pruning but not the backup.
                        break;
                    }
                    index -= 1;
                }

                var backup = new FirebirdSql.Data.Services.FbBackup();
                backup.ConnectionString = Config.Db.ConnectionString;
                backup.BackupFiles.Add(new FbBackupFile(backupFilePath, 2048));
                backup.Verbose = true;
                // Tells the Firebird backup to ignore limbo transactions.
                backup.Options = FbBackupFlags.IgnoreLimbo;
                backup.ServiceOutput += backup_ServiceOutput;
                backup.Execute();
                backupNotify.Visible = false;
            }
            catch (Exception)
            {
                // On any failure the icon switches to an error balloon with the target path, shown
                // for five seconds.
                backupNotify.BalloonTipIcon = ToolTipIcon.Error;
                backupNotify.BalloonTipText = "Chúng tôi rất tiếc, không thể sao lưu dữ liệu vào đường dẫn '" + backupFilePath + "'...";
                backupNotify.BalloonTipTitle = "Lỗi khi sao lưu dữ liệu";
                backupNotify.ShowBalloonTip(5000);

                hasError = true;
            }
        }
        private void backup_ServiceOutput(object sender, ServiceOutputEventArgs e)
        {
        }
        #endregion

        #region CloseFormScheduled Codes Binding

        private void backupNotify_BalloonTipClicked(object sender, System.EventArgs e)
        {
            HideNotifyIcon();
        }

        private void backupNotify_BalloonTipClosed(object sender, System.EventArgs e)
        {
            HideNotifyIcon();
        }

        private void backupNotify_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            HideNotifyIcon();
        }
        /// <summary>
        /// Hides the icon only after an error, because a successful run already hid it.
        /// </summary>
        private void HideNotifyIcon()
        {
            if (!hasError)
            {
                return;
            }
            backupNotify.Visible = false;
        }
        #endregion
    }
}
