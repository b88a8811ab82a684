/*
 * Wires a restore view's three events to handlers. Two of them let the user pick a backup file and
 * a target database file through file dialogs and store the choices back on the view. The start
 * event launches a background thread that runs a Firebird restore service and streams its verbose
 * output to the view. The thread then reports success or the error, and calls the view's finish
 * callback afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FirebirdSql;
using FirebirdSql.Data;
using FirebirdSql.Data.Services;

namespace RestoreTool
{
    internal class RestoreWizard
    {
        /// <summary>
        /// Held as object and cast back to the view interface at each use; the Form property
        /// returns it only when the view is also a Form, otherwise null.
        /// </summary>
        private object restoreView;

        public RestoreWizard(ElleTix.Sys.IRestoreDatabase c)
        {
            restoreView = c;

            c.OnSelectBackupFile += HandleSelectBackupFile;
            c.OnSelectRestoreFile += HandleSelectRestoreFile;
            c.OnStart += HandleStart;
        }

        private void HandleStart(object c, EventArgs e)
        {
            // A separate thread keeps the UI responsive while Execute runs, so output messages and
            // the finish callback arrive on this worker thread.
            System.Threading.Thread g = new System.Threading.Thread((System.Threading.ThreadStart)RunRestore);
            g.Start();
        }

        private void HandleServiceOutput(object c, ServiceOutputEventArgs e)
        {
            ((ElleTix.Sys.IRestoreDatabase)restoreView).OnMessage(e.Message);
        }

        private void RunRestore()
        {
            try
            {
                FbBackupFile c = new FbBackupFile((string)((ElleTix.Sys.IRestoreDatabase)restoreView).GetBackupFileName(), 2048);
                FbRestore e = new FbRestore();
                ((System.Collections.Generic.List<FbBackupFile>)e.BackupFiles).Add(c);
                // The connection string comes from the configured database settings with only the
                // database name replaced by the chosen restore file.
                ElleTix.Db.Database g = (ElleTix.Db.Database)ElleTix.Sys.Config.Db.Copy();
                ((ElleTix.Db.Database)g).DatabaseName = (string)((ElleTix.Sys.IRestoreDatabase)restoreView).GetRestoreFileName();
                ((FbService)e).ConnectionString = (string)((ElleTix.Db.Database)g).ConnectionString;
                e.PageSize = 2048;
                ((FbRestore)e).Options = (FbRestoreFlags.Replace | FbRestoreFlags.Create);
                e.Verbose = true;
                e.ServiceOutput += HandleServiceOutput;
                ((FbRestore)e).Execute();
                ElleTix.Sys.Msg.ShowInfo("Quá trình khôi phục cơ sở dữ liệu đã hoàn tất!");
            }
            catch (System.Threading.ThreadAbortException)
            {

            }
            catch (Exception f)
            {
                // An aborted thread is ignored silently, but both paths still fall through to
                // OnFinish.
                ElleTix.Sys.Msg.ShowError("Không thể phục hồi cơ sở dữ liệu!" + Environment.NewLine + f.Message);
            }

            ((ElleTix.Sys.IRestoreDatabase)restoreView).OnFinish();
        }

        private void HandleSelectRestoreFile(object c, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog g = new SaveFileDialog();
            g.Filter = "Database file (*.fdb)|*.fdb";

            // Cancelling the dialog leaves any previously set file name unchanged.
            if (g.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            ((ElleTix.Sys.IRestoreDatabase)restoreView).SetRestoreFileName(g.FileName);
        }

        private void HandleSelectBackupFile(object c, EventArgs e)
        {
            OpenFileDialog g = new OpenFileDialog();
            g.Filter = "Database backup file (*.gbk)|*.gbk";

            if (g.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            ((ElleTix.Sys.IRestoreDatabase)restoreView).SetBackupFileName(g.FileName);
        }
        public Form Form
        {
            get { return restoreView as Form; }
        }
    }
}
