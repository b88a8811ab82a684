using System;
using System.IO;
using System.Windows.Forms;

namespace PrintService
{
    static class Program
    {
        /// <summary>
        /// Opens the database named in Data\config.dat (server, database file, password and user, one a line;
        /// Shared.ExtractConnection reads the first and the last two) and runs the tray form. Without the file,
        /// or when the database cannot be reached, Config.Db stays null and Main reports it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            string server, user, pass;
            Shared.ExtractConnection(out server, out user, out pass);
            string file = Application.StartupPath + "\\Data\\config.dat";
            if (server.Length > 0)
            {
                var db = new ElleTix.Db.Database(server, user, pass, File.ReadAllLines(file)[1]);
                string error;
                if (db.TryConnect(out error)) ElleTix.Sys.Config.Db = db;
            }
            Application.Run(new PrintService.Main());
        }
    }
}
