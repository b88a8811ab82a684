using System;

namespace AutoBackup
{
    /// <summary>
    /// The automatic backup that the main window starts (TuDongSaoLuuDuLieu): the window of
    /// AutoBackup.AutoBackupDb under the name and members its caller uses.
    /// </summary>
    internal class AutoBackupForm : AutoBackup.AutoBackupDb
    {
        public AutoBackupForm(string file) : base(file)
        {
        }

        public void AddCompleted(EventHandler handler)
        {
            BackupCompleted += handler;
        }
    }
}
