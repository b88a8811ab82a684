namespace ElleTix.Sys
{
    /// <summary>The backup and restore items of the HỆ THỐNG menu.</summary>
    public static partial class DbUtils
    {
        /// <summary>Sao lưu cơ sở dữ liệu: the backup dialog (BackupForm over its view).</summary>
        public static void BackupDatabase()
        {
            DatabaseBackup.BackupForm backup = new DatabaseBackup.BackupForm(new DatabaseBackup.BackupDatabaseView());
            backup.Form.ShowDialog();
        }

        /// <summary>Phục hồi cơ sở dữ liệu: the restore dialog (RestoreWizard over its view).</summary>
        public static void RestoreDatabase()
        {
            RestoreTool.RestoreWizard restore = new RestoreTool.RestoreWizard(new RestoreTool.RestoreDatabaseView());
            restore.Form.ShowDialog();
        }
    }
}
