using System;
using System.IO;
using System.Windows.Forms;
using ElleTix.Db;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;

namespace ElleTix.Sys
{
    /// <summary>The database items of the HỆ THỐNG menu: new database, backup and restore.</summary>
    public static partial class DbUtils
    {
        /// <summary>
        /// Tạo mới cơ sở dữ liệu: asks for the new .fdb file. An embedded database gets a copy of
        /// Data\template.fdb; on a server the database is created there and gets Data\schema.sql.
        /// </summary>
        public static void CreateDatabase()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Database file (*.fdb)|*.fdb";
            if (dialog.ShowDialog() != DialogResult.OK) return;
            try
            {
                if (File.Exists(dialog.FileName))
                {
                    Msg.ShowWarning("File '" + dialog.FileName + "' đã tồn tại, không thể thực hiện.");
                    return;
                }
                CreateDatabase(dialog.FileName);
                Msg.ShowInfo("Đã tạo cơ sở dữ liệu '" + dialog.FileName + "'.\nTài khoản mặc định 'Admin', mật khẩu mặc định rỗng (không có mật khẩu)");
            }
            catch (Exception ex)
            {
                Msg.ShowError("Không thể tạo cơ sở dữ liệu!" + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>Makes the database file on the current database's server (or a copy of the template when embedded).</summary>
        public static Database CreateDatabase(string fileName)
        {
            Database db = Config.Db.Copy();
            db.DatabaseName = fileName;
            if (db.UsingEmbedded)
            {
                File.Copy(Application.StartupPath + "\\Data\\template.fdb", fileName);
                return db;
            }
            FbConnection.CreateDatabase(db.ConnectionString, 16384, false, false);
            FbScript script = new FbScript(File.ReadAllText(Application.StartupPath + "\\Data\\schema.sql"));
            script.Parse();
            using (FbConnection c = new FbConnection(db.ConnectionString))
            {
                FbBatchExecution batch = new FbBatchExecution(c);
                batch.AppendSqlStatements(script);
                batch.Execute();
            }
            return db;
        }

        /// <summary>Sao lưu cơ sở dữ liệu: the backup dialog (BackupForm over the view MiraRix makes).</summary>
        public static void BackupDatabase()
        {
            DatabaseBackup2.BackupForm backup = new DatabaseBackup2.BackupForm(MiraRix.OnCreateBackupDatabase());
            backup.Form.ShowDialog();
        }

        /// <summary>Phục hồi cơ sở dữ liệu: the restore dialog (RestoreWizard over the view MiraRix makes).</summary>
        public static void RestoreDatabase()
        {
            RestoreTool.RestoreWizard restore = new RestoreTool.RestoreWizard(MiraRix.OnCreateRestoreDatabase());
            restore.Form.ShowDialog();
        }
    }
}
