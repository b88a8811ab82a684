/*
 * Checks backup and restore end to end against the test database. A marked SQUICKNOTE row is saved
 * into a .gbk file through the backup screen and then deleted from the live database. It is found
 * again in a fresh database restored from that file through the restore screen. Dialogs.Answer
 * answers each message box with OK and records its text in Seen.
 */
using System.Linq;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;
using Xunit;

namespace ElleTix.Tests.Admin
{
    [Collection("db")]
    public class DatabaseMenuTests
    {
        [Fact]
        public void BackupThenRestoreGivesBackARowDeletedInBetween()
        {
            Database db = TestDatabase.Db;
            Config.Db = db;
            db.ExecSql("INSERT INTO SQUICKNOTE (ID, NAME, STATUS) VALUES ('admin-bk', 'giữ lại', 30)");
            string gbk = TestDatabase.NewPath("admin").Replace(".fdb", ".gbk");

            // Sao lưu: its view under BackupForm, as DbUtils.BackupDatabase joins them.
            var backup = new DatabaseBackup.BackupDatabaseView();
            // Only the view is kept in a variable; the BackupForm is constructed just to join it
            // to the view.
            new DatabaseBackup.BackupForm(backup);
            backup.Show();
            backup.SetBackupFileName(gbk);
            using (var d = Dialogs.Answer(DialogResult.OK))
            {
                backup.btnStart.PerformClick();
                // The test treats btnStart becoming enabled again as the end of the run, and only
                // then checks the recorded messages.
                Assert.True(Wait.Until(() => backup.btnStart.Enabled));
                Assert.Contains(d.Seen, s => s.Contains("Quá trình sao lưu cơ sở dữ liệu đã hoàn tất!"));
            }
            backup.Close();

            // Deleting the row and confirming a zero count means the row can come back only
            // through the restore.
            db.ExecSql("DELETE FROM SQUICKNOTE WHERE ID = 'admin-bk'");
            Assert.Equal(0, db.GetFirstFieldInt("SELECT COUNT(*) FROM SQUICKNOTE WHERE ID = 'admin-bk'"));

            // Phục hồi into a new file, through RestoreWizard.
            string restored = TestDatabase.NewPath("admin_restored");
            var restore = new RestoreTool.RestoreDatabaseView();
            new RestoreTool.RestoreWizard(restore);
            restore.Show();
            restore.SetBackupFileName(gbk);
            restore.SetRestoreFileName(restored);
            using (var d = Dialogs.Answer(DialogResult.OK))
            {
                restore.btnStart.PerformClick();
                Assert.True(Wait.Until(() => restore.btnStart.Enabled));
                Assert.Contains(d.Seen, s => s.Contains("Quá trình khôi phục cơ sở dữ liệu đã hoàn tất!"));
            }
            Assert.NotEqual("", restore.lblMessage.Text);
            restore.Close();

            // Opens the restored file as a separate Database, so the final check reads the
            // restored copy rather than the live one.
            Database back = new Database(TestDatabase.Server, "SYSDBA", "masterkey", restored);
            Assert.Equal("giữ lại", back.GetFirstFieldString("SELECT NAME FROM SQUICKNOTE WHERE ID = 'admin-bk'"));
        }
    }
}
