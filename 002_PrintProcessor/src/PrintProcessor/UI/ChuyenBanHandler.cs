/*
 * Handles a GET that prints a slip for moving between two DBAN rows. It looks up both names by id,
 * fills the first three parameters of chuyenban.frx, prepares the report once and prints it to
 * each distinct printer named in three request headers. The response body is OK whether or not
 * anything was printed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace PrintProcessor.UI
{
    class ChuyenBanHandler : IHandler
    {
        private string mayInHoaDon;

        public void OnGet(OutputHelper p, Queries query)
        {
            string tubanid = query.GetValue("TUBANID");
            string suser = query.GetValue("SUSER");
            string denbanid = query.GetValue("DENBANID");
            string printerBep = p.GetHeader("MAYINBEP");
            string printerBar = p.GetHeader("MAYINBAR");
            string printerKhac = p.GetHeader("MAYINKHAC");

            // Empty headers are skipped and duplicates are removed, so a printer named in two
            // headers prints only once.
            List<String> prs = new List<string>();
            if (printerBep.Length > 0)
                prs.Add(printerBep);
            if (printerBar.Length > 0 && !prs.Contains(printerBar))
                prs.Add(printerBar);
            if (printerKhac.Length > 0 && !prs.Contains(printerKhac))
                prs.Add(printerKhac);

            ElleTix.Db.Database db = Utils.Db;
            string tuban = db.GetFirstField("SELECT NAME FROM DBAN WHERE ID = '" + tubanid.Replace("'", "''") + "'").ToString();
            string denban = db.GetFirstField("SELECT NAME FROM DBAN WHERE ID = '" + denbanid.Replace("'", "''") + "'").ToString();

            string fileName = Utils.GetAppPath() + @"\chuyenban.frx";
            if (prs.Count > 0 && File.Exists(fileName))
            {
                FastReport.Report report = new FastReport.Report();
                report.Load(fileName);
                report.Parameters[0].Value = suser;
                report.Parameters[1].Value = tuban;
                report.Parameters[2].Value = denban;
                report.PrintSettings.ShowDialog = false;
                // The report is prepared once and the same prepared pages go to each printer; only
                // the target printer changes between prints.
                report.Prepare();
                foreach (String s in prs)
                {
                    report.PrintSettings.Printer = s;
                    report.PrintPrepared();
                }
            }
            p.write("OK");
        }

        public void OnPost(OutputHelper p, Queries query, Queries postData)
        {
        }
    }
}
