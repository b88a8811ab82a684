/*
 * Checks four screens against the test database: the picture editor scales a large image down and
 * clears on a database null, RecordManager moves between the SREPORTROLE rows the test inserts,
 * and the stock and debt screens stay unbound when their form has no layout. The fourth is the
 * quick add of a management page, for which the test adds its own SCOLUMN and SMENU rows and calls
 * Config.Reset so they are read. It then drives the quick-add dialog from Dialogs.Keep, counting
 * each OK press and recording any row change or editor entry raised off the test's thread.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ElleTix.Db;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Sys;
using Xunit;

namespace ElleTix.Tests.Framework
{
    /// <summary>A picture field as a record form saves it, the record arrows of a form, the stock and debt screens of a form not yet laid out, and the quick add's checks.</summary>
    [Collection("db")]
    public class MendedScreenTests
    {
        /// <summary>
        /// Encodes a blank bitmap of the given size as PNG bytes, the form the picture editor takes
        /// as its EditValue.
        /// </summary>
        private static byte[] Png(int width, int height)
        {
            using (var bmp = new Bitmap(width, height))
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }

        [Fact]
        public void APictureFieldSavesALargePictureAtMost400WideAndNothingForARecordWithoutOne()
        {
            using (var edit = new PictureEditor.uPictureEdit())
            {
                edit.EditValue = Png(1000, 500);
                using (var saved = Image.FromStream(new MemoryStream((byte[])edit.EditValue)))
                {
                    // A 1000 by 500 picture is cut to the 400 width limit and keeps its 2:1 ratio:
                    // 500 × 400 / 1000 = 200.
                    Assert.Equal(400, saved.Width);
                    Assert.Equal(200, saved.Height);
                }

                // The next record has no picture: the previous one must not be saved with it.
                edit.EditValue = DBNull.Value;
                // DBNull reads back as null, not as the bytes of the picture set before it.
                Assert.Null(edit.EditValue);
            }
        }

        [Fact]
        public void TheNextArrowOfARecordFormGoesToTheRecordRightAfterIt()
        {
            Database db = TestDatabase.Db;
            Config.Db = db;
            string[] ids = { "rec-nav-1", "rec-nav-2", "rec-nav-3" };
            try
            {
                // The three rows share NAME 'nav' and get TIMECREATED one day apart in ID order,
                // so rec-nav-2 lies between the other two.
                for (int i = 0; i < ids.Length; i++)
                    db.ExecSql("INSERT INTO SREPORTROLE (ID, NAME, STATUS, TIMECREATED) VALUES ('" + ids[i] + "', 'nav', 30, '2090-01-0" + (i + 1) + " 10:00:00')");
                var table = new DbMapping.STABLEDESCRow();
                table.NAME = "SREPORTROLE";
                // RecordManager gets only a table name on an otherwise blank STABLEDESC row and an
                // empty SMENU row.
                var records = new Records.RecordManager(table, new DbMapping.SMENURow());

                Assert.True(records.CanNavigate(NavigationMode.NEXT, ids[0]));
                // NEXT from the first row and BACK from the third both land on the middle one, so
                // neither skips a row.
                Assert.Equal(ids[1], records.Navigate(NavigationMode.NEXT, ids[0]));
                Assert.True(records.CanNavigate(NavigationMode.BACK, ids[2]));
                Assert.Equal(ids[1], records.Navigate(NavigationMode.BACK, ids[2]));
            }
            finally
            {
                // The delete matches both NAME and the ID prefix, so it removes only this test's
                // rows, even after a failed assert.
                db.ExecSql("DELETE FROM SREPORTROLE WHERE NAME = 'nav' AND ID STARTING WITH 'rec-nav-'");
            }
        }

        [Fact]
        public void AStockOrDebtFormNotYetLaidOutOpensEmpty()
        {
            Config.Db = TestDatabase.Db;
            // A stock form (SFORM type 7) saved in the form list without its layout: AELAYOUT holds no rows.
            var form = new DbMapping.SFORMRow();
            form.NAME = "Tồn kho";
            form.FORMTYPE = 7;
            form.NOTE = "SOLUONG|DMATHANGID||GIABAN|GIAVON";
            // The form has FORMTYPE 7 and a NOTE but no AELAYOUT rows; both TonKho's MasterGrid
            // and the debt list's lstRoot grid must stay unbound, and Single also checks that
            // lstRoot is found only once.
            using (var screen = new TonKho(form, new DbMapping.SMENURow()))
                Assert.Null(screen.MasterGrid.DataSource);
            // The debt list of a form without its layout lists no debts.
            using (var debts = new Debts.Forms.DebtListControl(form))
                Assert.Null(((DataGridView)debts.Controls.Find("lstRoot", true).Single()).DataSource);
        }

        [Fact]
        public void TheQuickAddChecksOnTheWindowsThreadAndKeepsItsRowsWhenASaveFails()
        {
            Database db = TestDatabase.Db;
            Config.Db = db;
            // A QUAN_TRI row on DNHOMVOUCHER, whose NAME (at most 255 characters) is required.
            string table = db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'DNHOMVOUCHER'").ToString();
            // ALLOWEMPTY 'NO' makes NAME required, which is what gives the empty-name refusal
            // asserted below.
            FbCommand cmd = db.GetCommand("INSERT INTO SCOLUMN (ID, NAME, CAPTION, STABLEDESCID, CONTROLTYPE, SORTORDER, ALLOWEMPTY, STATUS) VALUES (@P0, 'NAME', 'Tên nhóm', @P1, 'Text', 1, 'NO', 30)");
            cmd.Parameters.AddWithValue("@P0", Guid.NewGuid().ToString());
            cmd.Parameters.AddWithValue("@P1", table);
            db.ExecSql(cmd);
            string menu = Guid.NewGuid().ToString();
            cmd = db.GetCommand("INSERT INTO SMENU (ID, NAME, OPERATION, STABLEDESCID, STATUS) VALUES (@P0, 'Nhóm voucher', 0, @P1, 30)");
            cmd.Parameters.AddWithValue("@P0", menu);
            cmd.Parameters.AddWithValue("@P1", table);
            db.ExecSql(cmd);
            // Reset drops what Config held, so the new SCOLUMN and SMENU rows are read when the
            // menu opens.
            Config.Reset();

            Form host;
            // Clicking the menu opens its page in a host form, which comes back through host and
            // is disposed by the using below.
            var page = (TreeGridMg)Mgmt.ManagementTests.Click(new DbMapping.SMENURow(menu), out host);
            // Events raised on any thread other than this one are added to offThread, which must
            // end empty.
            Thread ui = Thread.CurrentThread;
            var offThread = new List<string>();
            int presses = 0;
            using (host)
            using (Dialogs d = Dialogs.Answer(DialogResult.OK))
            {
                // Keep sees each form the dialogs meet; it returns false for anything but the Thêm
                // nhanh dialog and true once it has dealt with it.
                d.Keep = f =>
                {
                    if (f.Text != "Thêm nhanh") return false;
                    List<Control> all = Mgmt.ManagementTests.All(f).ToList();
                    var rows = (DataTable)all.OfType<DataGridView>().First(g => g.DataSource is DataTable).DataSource;
                    CheckBox shared = all.OfType<CheckBox>().First(c => c.Text == "Tên nhóm:");
                    Button ok = all.OfType<Button>().First(b => b.Text == "Chấp nhận");
                    // presses counts the OK clicks: click 0 with an empty shared name, click 1
                    // with a 300-character name, click 2 with one that fits; any later visit
                    // returns without clicking.
                    if (presses == 0)
                    {
                        // The handlers are hooked only on the first visit, so every later row
                        // change or editor entry is checked for the thread it runs on.
                        rows.ColumnChanged += (s, e) => { if (Thread.CurrentThread != ui) offThread.Add("row " + e.Column.ColumnName); };
                        foreach (No1TextBox box in all.OfType<No1TextBox>())
                            box.Enter += (s, e) => { if (Thread.CurrentThread != ui) offThread.Add("editor"); };
                        // One name for every row, left empty: refused, and its editor is selected.
                        rows.Rows.Add(rows.NewRow());
                    }
                    else if (presses < 3 && shared.Enabled && ok.Enabled)
                    {
                        // Then one name a row, typed in the grid: too long for the table, then one that fits.
                        shared.Checked = false;
                        // 300 characters is over NAME's 255, so that save fails with a truncation
                        // message, and the row must still be there for the third try.
                        rows.Rows[0]["NAME"] = presses == 1 ? new string('x', 300) : "Nhóm quà tặng";
                    }
                    else return true;
                    presses++;
                    ok.PerformClick();
                    return true;
                };
                // DoAdd(true) opens the quick add and returns only after Keep has pressed OK three
                // times.
                Assert.True(page.DataGrid.DoAdd(true));
                Assert.Contains(d.Seen, s => s.Contains("Tên nhóm' không được phép trống"));
                Assert.Equal(3, presses);
                Assert.Contains(d.Seen, s => s.Contains("truncation"));
            }
            // Only the third, fitting name was saved, and exactly once.
            Assert.Equal(1, Convert.ToInt32(db.GetFirstField("SELECT COUNT(*) FROM DNHOMVOUCHER WHERE NAME = 'Nhóm quà tặng' AND STATUS = 30")));
            Assert.Empty(offThread);
        }
    }
}
