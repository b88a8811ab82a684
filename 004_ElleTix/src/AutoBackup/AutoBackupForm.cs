using System;

namespace AutoBackup
{
    /// <summary>
    /// The automatic backup that the main window starts (TuDongSaoLuuDuLieu): the window of
    /// mTjmQD3ofr4BIVRTIkK.AutoBackupDb under the name and members its caller uses.
    /// </summary>
    internal class AutoBackupForm : mTjmQD3ofr4BIVRTIkK.AutoBackupDb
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
