using System;
using System.IO;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>The database upgrade that a program runs when its database is older than DbVersion.</summary>
    public partial class MiraRix
    {
        /// <summary>
        /// Upgrades the database to this program's version: the system tables of the shipped
        /// update package (Data\update.update, the dev tools' export) go through the update window.
        /// </summary>
        public static void AutoUpdateDatabase()
        {
            string file = Path.Combine(Application.StartupPath, "Data\\update.update");
            if (!FileExists(file))
                throw new FileNotFoundException("Không có gói cập nhật cơ sở dữ liệu", file);
            System.Data.DataSet data = new System.Data.DataSet("Dataset");
            using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(file))
            {
                zip.Password = "<zip-password>"; // as the dev tools' export (App.Backup.BackupPanel) writes it
                using (Stream s = zip["data"].OpenReader())
                    data.ReadXml(s);
            }
            if (ShowFormDialog(new DatabaseUpdate.UpdateForm(data)) != DialogResult.OK)
                throw new OperationCanceledException();
        }
    }
}
