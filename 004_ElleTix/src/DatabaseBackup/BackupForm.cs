using System;
using System.IO.Compression;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
using System.Threading;
using ElleTix.Sys;

namespace DatabaseBackup
{
    internal class BackupForm
    {
        IBackupDatabase Bk;
        public BackupForm(IBackupDatabase b)
        {
            Bk = b;
            b.OnStart += B_OnStart;
            b.OnSaveFile += B_OnSaveFile;
        }

        /// <summary>
        /// Null when the backup object is not a Form.
        /// </summary>
        internal Form Form { get { return (Bk as Form); } }

        private void B_OnStart(object sender, EventArgs e)
        {
            // Runs the backup on its own thread so the caller of OnStart returns at once; the
            // thread starts per OnStart, so two starts run two backups.
            Thread th = new Thread(SaoLuoGbk);
            th.Start();
        }

        private void SaoLuoGbk()
        {
            try
            {
                FbBackup sb = new FbBackup();
                sb.ConnectionString = Config.mainDatabase.ConnectionString;
                // The 2048 passed with the file name is the size limit for this backup file.
                sb.BackupFiles.Add(new FbBackupFile(Bk.GetBackupFileName(), 2048));
                sb.Verbose = true;
                // IgnoreLimbo lets the backup go on past transactions left in limbo instead of
                // failing on them.
                sb.Options = FbBackupFlags.IgnoreLimbo;
                sb.Execute();
                Msg.ShowInfo("Quá trình sao lưu cơ sở dữ liệu đã hoàn tất!");
            }
            catch (ThreadAbortException) { Thread.ResetAbort(); } //Yêu cầu huỷ trước khi hoàn tất
            catch (Exception ex) { Msg.ShowError("Không thể sao lưu cơ sở dữ liệu!" + Environment.NewLine + ex.Message); }
            //Bắt buộc phải gọi  OnFinish để kết thúc tiến trình sao lưu (dù thành công hay
            //không thành công)
            Bk.OnFinish();
        }

        private void B_OnSaveFile(object sender, EventArgs e)
        {
            var sv = new SaveFileDialog(); bool save = true;
            sv.Filter = "Database backup file (*.gbk)|*.gbk";
            // Any result other than OK leaves the backup file name unchanged.
            if (sv.ShowDialog() != System.Windows.Forms.DialogResult.OK) save = false;
            if (save) Bk.SetBackupFileName(sv.FileName); 
        }
    }
}
