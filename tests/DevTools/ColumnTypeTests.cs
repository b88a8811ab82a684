using System;
using System.Linq;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;
using Xunit;

namespace ElleTix.Tests.DevTools
{
    /// <summary>
    /// Sao lưu › ĐỔI KIỂU DỮ LIỆU (ColumnTypeChanger.ColumnTypeForm): a column change drops every stored procedure,
    /// changes the columns and creates the procedures again. It runs on a database of its own, as "Tự động thực hiện"
    /// changes the ID columns of every table it lists.
    /// </summary>
    [Collection("db")]
    public class ColumnTypeTests
    {
        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>The job on a new database with the table HANG (KHACHID an INTEGER) and the procedure P_HANG that reads it.</summary>
        private static void OnNewDatabase(Action<Database, ColumnTypeChanger.ColumnTypeForm> job)
        {
            Database db = TestDatabase.Create(TestDatabase.NewPath("coltype"));
            db.ExecSql("CREATE TABLE HANG (ID VARCHAR(36) NOT NULL PRIMARY KEY, KHACHID INTEGER, SOLUONG INTEGER)");
            db.ExecSql("CREATE PROCEDURE P_HANG RETURNS (N INTEGER) AS BEGIN SELECT COUNT(*) FROM HANG INTO :N; SUSPEND; END");
            try
            {
                Config.Db = db;
                using (var panel = new App.Backup.BackupPanel(0))
                using (var form = new ColumnTypeChanger.ColumnTypeForm(panel))
                {
                    form.Show();
                    job(db, form);
                }
            }
            finally
            {
                Config.Db = TestDatabase.Db;
            }
        }

        private static int Procedures(Database db)
        {
            return ConvertTo.Int(db.GetFirstField("SELECT COUNT(*) FROM RDB$PROCEDURES WHERE RDB$PROCEDURE_NAME = 'P_HANG'"));
        }

        private static int FieldType(Database db, string column)
        {
            return ConvertTo.Int(db.GetFirstField("SELECT f.RDB$FIELD_TYPE FROM RDB$RELATION_FIELDS r JOIN RDB$FIELDS f ON f.RDB$FIELD_NAME = r.RDB$FIELD_SOURCE WHERE r.RDB$RELATION_NAME = 'HANG' AND r.RDB$FIELD_NAME = '" + column + "'"));
        }

        [Fact]
        public void AFailedColumnChangeStillCreatesTheDroppedProceduresAgain()
        {
            OnNewDatabase((db, form) =>
            {
                Find<ComboBox>(form, "cboTable").SelectedItem = "HANG";
                Find<ComboBox>(form, "cboField").SelectedItem = "SOLUONG";
                Find<TextBox>(form, "txtDuLieuMoi").Text = "KHONG LA KIEU";
                Assert.ThrowsAny<Exception>(() => Find<Button>(form, "btnOK").PerformClick());
                Assert.Equal(1, Procedures(db));
                Assert.Equal(0, ConvertTo.Int(db.GetFirstField("SELECT N FROM P_HANG")));
            });
        }

        [Fact]
        public void TuDongThucHienWithATableButNoColumnOrTypeAsksForThemAndChangesNothing()
        {
            OnNewDatabase((db, form) =>
            {
                // "Tự động thực hiện", answered OK; seen: the message it shows.
                Action<string> run = seen =>
                {
                    using (var d = Dialogs.Answer(DialogResult.OK))
                    {
                        Find<Button>(form, "btnTuDongThucHien").PerformClick();
                        Assert.Contains(d.Seen, s => s.Contains(seen));
                    }
                };
                Find<ComboBox>(form, "cboTable").SelectedItem = "HANG";
                run("Mời bạn nhập thông tin");
                // KHACHID stays an INTEGER (8), not yet VARCHAR(36) (37), and P_HANG is there.
                Assert.Equal(8, FieldType(db, "KHACHID"));
                Assert.Equal(1, Procedures(db));

                // With the column chosen but no new type, the same.
                Find<ComboBox>(form, "cboField").SelectedItem = "SOLUONG";
                run("Mời bạn nhập thông tin");
                Assert.Equal(8, FieldType(db, "KHACHID"));
                Assert.Equal(1, Procedures(db));

                // With the new type too: the ID column and the chosen one are changed, and P_HANG is made again.
                Find<TextBox>(form, "txtDuLieuMoi").Text = "BIGINT";
                run("Thực hiện thành công");
                Assert.Equal(37, FieldType(db, "KHACHID"));
                Assert.Equal(16, FieldType(db, "SOLUONG"));
                Assert.Equal(1, Procedures(db));
            });
        }
    }
}
