/*
 * Starts the application by showing a loading form and reading the MULTI flag from app.dat in the
 * Data folder. Unless that flag is "1", a named mutex allows only one copy per executable path. If
 * a copy is already running, the user can close it or quit. The loading form is then handed to
 * Loader. UI-thread exceptions are shown in a message box.
 */
using ElleTix.Sys;
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace WelraTix
{
    static class Program
    {
        static Mutex mutex;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.ThreadException += Application_ThreadException;

            try
            {
                Loading frmLoad = new Loading();
                frmLoad.Show();
                frmLoad.Update();
                // Pumps pending messages so the loading form paints before the slower setup below.
                Application.DoEvents();

                string iniFile = Application.StartupPath + MiraRix.SEPARATOR + "Data" + MiraRix.SEPARATOR + "app.dat";

                string IsMulti = IniFile.GetString(iniFile, "DATA", "MULTI").Trim();

                if (IsMulti != "1")
                {
                    byte[] initBytes = new UTF8Encoding().GetBytes(Application.ExecutablePath);
                    byte[] hash = ((HashAlgorithm)CryptoConfig.CreateFromName("MD5")).ComputeHash(initBytes);
                    // The mutex name is the lowercase hex MD5 of the executable path, 32
                    // characters long, so copies installed in different folders do not block each
                    // other.
                    String appName = BitConverter.ToString(hash).Replace("-", String.Empty).ToLower();

                    mutex = new Mutex(true, appName);

                    // A zero timeout returns at once, and false means another process holds the
                    // mutex.
                    if (!mutex.WaitOne(TimeSpan.Zero, true))
                    {
                        frmLoad.Close();

                        if (MessageBox.Show("Bạn đang chạy chương trình, bạn chỉ có thể mở được 1 cửa sổ chương trình tại một thời điểm. Lựa chọn 'Yes' để đóng chương trình cũ, 'No' để thoát", "Thông tin", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            string path = Application.ExecutablePath.ToLower();
                            Process currentprocess = Process.GetCurrentProcess();
                            Process[] AllProcesses = Process.GetProcessesByName(currentprocess.ProcessName);
                            foreach (Process process in AllProcesses)
                            {
                                string modPath = process.Modules[0].FileName.ToLower();
                                // Only processes with the same executable path and a non-empty
                                // main window title are killed.
                                if ((process.MainWindowTitle.Length > 0) && (modPath == path))
                                {
                                    process.Kill();
                                }
                            }
                            frmLoad = new Loading();
                            frmLoad.Show();
                            frmLoad.Update();
                        }
                        else
                            return;
                    }
                }
                Loader No1Load = new Loader();
                No1Load.Run(frmLoad);
                
                
                // The catch absorbs the error ReleaseMutex raises when this thread never gained
                // ownership, as on the path that killed the older copy.
                if (mutex != null) { try { mutex.ReleaseMutex(); } catch { } }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
        }
        private static void Application_ThreadException(
            object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Exceptions on the UI thread are shown with their stack trace instead of ending the
            // process.
            MessageBox.Show(e.Exception.Message + Environment.NewLine + e.Exception.StackTrace);
        }
    }
}
