/*
 * Prepares WinForms, sends process-wide unhandled exceptions to UiUtils.ProcessException and fills
 * the MiraRix version fields and window title. It subscribes a handler that asks the user before
 * upgrading the database, then calls MiraRix.RunSystem.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ElleTix.Sys;
using DbMapping;

namespace MiraDex
{
    /// <summary>
    /// Entry point: configures the WinForms runtime, publishes version data to MiraRix, then
    /// hands control to MiraRix.RunSystem.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread for COM-based features such
        /// as the clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or WinForms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            MiraRix.AppVersion = 9;
            MiraRix.AppVersionStr = "4.6.0.0";
            MiraRix.DbVersion = 9;
            MiraRix.DbVersionStr = "4.6.0.0";
            MiraRix.ReleaseDate = "18-09-2018";
            MiraRix.MainFormTitle = "PHẦN MỀM QUẢN LÝ NHÀ HÀNG THUẦN VIỆT POS v" + MiraRix.AppVersionStr;
            // The handler is attached before RunSystem, so it is in place for anything RunSystem
            // raises.
            MiraRix.OnDatabaseUpdate += new EventHandler(MiraRix_OnDatabaseUpdate);
            MiraRix.RunSystem(null);
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception er = (Exception)e.ExceptionObject;
            UiUtils.ProcessException(er);
        }

        static void MiraRix_OnDatabaseUpdate(object sender, EventArgs e)
        {
            if (Msg.ShowYesNo("Bạn có muốn nâng cấp cơ sở dữ liệu lên phiên bản mới không?" + Environment.NewLine + "Bạn nên sao lưu file dữ liệu trước khi cập nhật vì bạn sẽ không thể mở file dữ liệu bằng phiên bản cũ") == DialogResult.Yes)
            {
                MiraRix.AutoUpdateDatabase();
                // The stored version is updated only after AutoUpdateDatabase returns. If it
                // throws, the old version stays recorded, and answering No changes nothing.
                SystemConfig.DatabaseVersion = MiraRix.DbVersion;
                Msg.ShowInfo("Cập nhật thành công!");
            }
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            if (e.Exception != null && e.Exception is InvalidOperationException && e.Exception.Message == "Object is currently in use elsewhere.")
            {
                UiUtils.ProcessException(e.Exception);
            }
            else
            {
                UiUtils.ProcessException(e.Exception);
            }
        }
    }
}
