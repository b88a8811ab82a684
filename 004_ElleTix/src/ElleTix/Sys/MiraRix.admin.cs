namespace ElleTix.Sys
{
    public partial class MiraRix
    {
        #region System dialogs
        /// <summary>
        /// The views of the system dialogs that the HỆ THỐNG and TRỢ GIÚP items open; a host program
        /// may put its own in their place.
        /// </summary>
        public static OnCreateBackupDatabaseHandler OnCreateBackupDatabase = delegate { return new DatabaseBackup2.BackupDatabaseView(); };
        public static OnCreateRestoreDatabaseHandler OnCreateRestoreDatabase = delegate { return new RestoreTool.RestoreDatabaseView(); };
        public static OnCreateChangePasswordDialogHandler OnCreateChangePasswordDialog = delegate { return new PasswordChange.ChangePasswordView(); };
        #endregion
    }
}
