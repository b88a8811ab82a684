using System;
using System.Drawing;
using System.IO;
using ElleTix.Db;
using ElleTix.Sys;
using Xunit;

namespace ElleTix.Tests.Framework
{
    /// <summary>A picture field as a record form saves it, the record arrows of a form, and the stock screen of a form not yet laid out.</summary>
    [Collection("db")]
    public class MendedScreenTests
    {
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
                    Assert.Equal(400, saved.Width);
                    Assert.Equal(200, saved.Height);
                }

                // The next record has no picture: the previous one must not be saved with it.
                edit.EditValue = DBNull.Value;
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
                for (int i = 0; i < ids.Length; i++)
                    db.ExecSql("INSERT INTO SREPORTROLE (ID, NAME, STATUS, TIMECREATED) VALUES ('" + ids[i] + "', 'nav', 30, '2090-01-0" + (i + 1) + " 10:00:00')");
                var table = new DbMapping.STABLEDESCRow();
                table.NAME = "SREPORTROLE";
                var records = new Records.RecordManager(table, new DbMapping.SMENURow());

                Assert.True(records.CanNavigate(NavigationMode.NEXT, ids[0]));
                Assert.Equal(ids[1], records.Navigate(NavigationMode.NEXT, ids[0]));
                Assert.True(records.CanNavigate(NavigationMode.BACK, ids[2]));
                Assert.Equal(ids[1], records.Navigate(NavigationMode.BACK, ids[2]));
            }
            finally
            {
                db.ExecSql("DELETE FROM SREPORTROLE WHERE NAME = 'nav' AND ID STARTING WITH 'rec-nav-'");
            }
        }

        [Fact]
        public void AStockFormNotYetLaidOutOpensEmpty()
        {
            Config.Db = TestDatabase.Db;
            // A stock form (SFORM type 7) saved in the form list without its layout: AELAYOUT holds no rows.
            var form = new DbMapping.SFORMRow();
            form.NAME = "Tồn kho";
            form.FORMTYPE = 7;
            form.NOTE = "SOLUONG|DMATHANGID||GIABAN|GIAVON";
            using (var screen = new TonKho(form, new DbMapping.SMENURow()))
                Assert.Null(screen.MasterGrid.DataSource);
        }
    }
}
