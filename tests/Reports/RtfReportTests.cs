/*
 * Saves an RTF report through its editor form, then fills an RTF template with one table row and
 * checks the text that comes out. Two tables are inserted under a new area id. The report gets two
 * items that both read @DKHUVUCID: a count named SOBAN and a table list named DS. The id the
 * editor returns after OK is the one passed to RtfReport.Fill.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Report;
using ElleTix.Sys;
using Xunit;

namespace ElleTix.Tests.Reports
{
    /// <summary>An RTF report defined in its editor (SRTFREPORTAe) and filled into a template for a row.</summary>
    [Collection("db")]
    public class RtfReportTests
    {
        private static readonly Database db = TestDatabase.Db;

        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void TemplateFilledFromARowHoldsItsValues()
        {
            Config.Db = db;
            // A fresh area id keeps these two tables apart from other rows in the shared database,
            // so the count is exactly 2.
            string area = Guid.NewGuid().ToString();
            foreach (var t in new[] { ("RTF-1", 2), ("RTF-2", 8) })
                db.ExecSql("INSERT INTO DBAN (ID, NAME, NUMCHAIRS, DKHUVUCID, STATUS) VALUES ('" + Guid.NewGuid() + "', '" + t.Item1 + "', " + t.Item2 + ", '" + area + "', 30)");
            // the report as its editor saves it: a count of the area's tables and the list of them
            string id;
            using (SRTFREPORTAe editor = new SRTFREPORTAe())
            {
                editor.Show();
                editor.ReLoad("");
                Find<TextBox>(editor, "txtNAME").Text = "Phiếu khu vực";
                DataTable items = (DataTable)Find<DataGridView>(editor, "grData").DataSource;
                items.Rows.Add("DEC", "SELECT COUNT(*) FROM DBAN WHERE DKHUVUCID = @DKHUVUCID", "n0", "SOBAN", "Số bàn");
                items.Rows.Add("TABLE", "SELECT NAME, NUMCHAIRS FROM DBAN WHERE DKHUVUCID = @DKHUVUCID ORDER BY NAME", "", "DS", "Các bàn");
                // Any modal window that opens while saving is answered OK by the timer until this
                // block ends.
                using (Dialogs d = Dialogs.Answer(DialogResult.OK))
                {
                    Find<Button>(editor, "btnOK").PerformClick();
                    Assert.Equal(DialogResult.OK, editor.DialogResult);
                }
                id = editor.GetID();
            }
            // a new report is saved as a tree item (ITEMTYPE), its user-input flag left unset
            Assert.Equal(1, db.GetFirstFieldInt("SELECT COUNT(*) FROM SRTFREPORT WHERE ID = '" + id + "' AND ITEMTYPE = 0 AND USERINPUT IS NULL"));
            // RTF-2's row supplies @DKHUVUCID for both items and [NAME] for the last line.
            DataRow row = db.GetTable("SELECT * FROM DBAN WHERE NAME = 'RTF-2'").Rows[0];
            string template = @"{\rtf1\ansi Khu [DKHUVUCID]: [SOBAN] b\u224?n\par" +
                @"\trowd\cellx2000\cellx4000 [DS.STT]\cell [DS.NAME] ([DS.NUMCHAIRS])\cell\row" + "\n" +
                @"B\u224?n [NAME]\par}";
            string filled = new RtfReport(id).Fill(template, row, null);
            Assert.Contains("Khu " + area + ": 2 b", filled);
            // The table row is written once per DS result row, with STT counting 1, 2 in NAME
            // order: RTF-1 (2 chairs), then RTF-2 (8).
            Assert.Contains(@"1\cell RTF-1 (2)\cell\row", filled);
            Assert.Contains(@"2\cell RTF-2 (8)\cell\row", filled);
            Assert.Contains("n RTF-2\\par", filled);
        }
    }
}
