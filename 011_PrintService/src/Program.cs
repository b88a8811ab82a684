using System;
using System.IO;
using System.Windows.Forms;

namespace PrintService
{
    static class Program
    {
        /// <summary>
        /// Opens the database named in the framework's Data\config.dat (line 1 the server, line 2 the database;
        /// Shared.ExtractConnection reads the first line and the last two: the database password, kept encrypted
        /// with the user as key as the framework's login keeps it, and the database user) and runs the tray form.
        /// Without the file, or when the database cannot be reached, Config.Db stays null and Main reports it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            string server, user, pass;
            Shared.ExtractConnection(out server, out user, out pass);
            string file = Application.StartupPath + "\\Data\\config.dat";
            if (server.Length > 0)
            {
                var db = new ElleTix.Db.Database(server, user, ElleTix.Sys.CryptService.Decrypt(pass, user), File.ReadAllLines(file)[1]);
                string error;
                if (db.TryConnect(out error)) ElleTix.Sys.Config.Db = db;
            }
            Application.Run(new PrintService.Main());
        }
    }
}
