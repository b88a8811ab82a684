using System;
using System.Diagnostics;
using System.IO;
using DbMapping;
using ElleTix.Db;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ElleTix.Tests.Mapping
{
    [Collection("db")]
    public class DbMappingTests
    {
        private static readonly Database db = TestDatabase.Db;

        [Fact]
        public void NewDatabaseFromTemplateHoldsSystemTablesAndAdmin()
        {
            // The program's own path: copy Data\template.fdb and open the copy.
            string path = TestDatabase.NewPath("template_copy");
            File.Copy(Path.Combine(TestDatabase.DataFolder, "template.fdb"), path);
            Database d = new Database(TestDatabase.Server, "SYSDBA", "masterkey", path);

            // The tables the backup exports, named through Tables as BackupPanel does.
            foreach (int t in new[] { 12, 0, 1, 2, 3, 4, 8, 11, 9, 14, 15 })
                d.GetTable("SELECT * FROM " + ((DbMapping.Tables)t).ToString() + " WHERE 0 = 1");
            Assert.Equal("TDONHANG", d.GetFirstFieldString("SELECT NAME FROM STABLEDESC WHERE ID = 'f90c1630-51d7-41b5-9757-ff4bc96e2b70'"));

            // The login screen's query with the user and empty password it tells of.
            FbCommand cmd = d.GetCommand("SELECT * FROM SUSER WHERE USERNAME = @USERNAME AND \"PASSWORD\"=@PASSWORD");
            cmd.Parameters.Add("@USERNAME", FbDbType.VarChar).Value = "Admin";
            cmd.Parameters.Add("@PASSWORD", FbDbType.VarChar).Value = "";
            Assert.NotNull(d.GetFirstRow(cmd));
            d.Disconnect();
        }

        [Fact]
        public void SystemAndBusinessRowsRoundTrip()
        {
            SREPORTRow report = new SREPORTRow();
            report.NAME = "Doanh thu";
            report.SQLMODE = 30;
            // SQL is a blob; the bytes must come back exactly.
            report.SQL = new byte[] { 1, 2, 3 };
            report.Update();
            SREPORTRow loadedReport = new SREPORTRow(report.ID);
            Assert.Equal("Doanh thu", loadedReport.NAME);
            Assert.Equal(new byte[] { 1, 2, 3 }, loadedReport.SQL);
            // Setting SQLMODE from 30 back to 0 shows Update writes a changed field of a loaded
            // row.
            loadedReport.SQLMODE = 0;
            loadedReport.Update();
            Assert.Equal(0, new SREPORTRow(report.ID).SQLMODE);

            TDONHANGRow order = new TDONHANGRow();
            order.NAME = "HD001";
            // The time of day is part of the check, not just the date.
            order.NGAY = new DateTime(2024, 5, 1, 9, 30, 0);
            // The .5 checks that the stored amount keeps its fraction.
            order.TONGCONG = 125000.5m;
            order.Update();
            TDONHANGRow loadedOrder = new TDONHANGRow(order.ID);
            Assert.Equal(new DateTime(2024, 5, 1, 9, 30, 0), loadedOrder.NGAY);
            Assert.Equal(125000.5m, loadedOrder.TONGCONG);
            loadedOrder.TONGCONG = 99m;
            loadedOrder.Update();
            Assert.Equal(99m, new TDONHANGRow(order.ID).TONGCONG);
        }

        [Fact]
        public void ConditionFromInfoValueHasColumnAndParameterType()
        {
            SREPORTRow report = new SREPORTRow();
            report.NAME = "Con";
            // 4000000000 is above Int32.MaxValue (2147483647), so AUTOID needs a 64-bit column and
            // a BigInt parameter.
            report.AUTOID = 4000000000L;
            report["PARENTID"] = "p-1";
            report.Update();

            // (SREPORTInfo)1606 and 100 as the report forms write them: PARENTID (VarChar), AUTOID (BigInt).
            BaseCondition<SREPORTInfo> byParent = new BaseCondition<SREPORTInfo>((SREPORTInfo)1606, Comparison.EQUAL, "p-1");
            FbCommand cmd = db.GetCommand("SELECT NAME FROM SREPORT " + byParent.GetWhere());
            // GetWhere gives the clause with its parameter, PutToCommand adds the value; both are
            // needed before the query runs.
            byParent.PutToCommand(cmd);
            // The parameter type comes from the Info value: this string field gives VarChar.
            Assert.Equal(FbDbType.VarChar, cmd.Parameters[0].FbDbType);
            Assert.Equal("Con", db.GetFirstRow(cmd)["NAME"]);

            BaseCondition<SREPORTInfo> byAutoId = new BaseCondition<SREPORTInfo>((SREPORTInfo)100, Comparison.EQUAL, 4000000000L);
            cmd = db.GetCommand("SELECT NAME FROM SREPORT " + byAutoId.GetWhere());
            byAutoId.PutToCommand(cmd);
            Assert.Equal(FbDbType.BigInt, cmd.Parameters[0].FbDbType);
            Assert.Equal("Con", db.GetFirstRow(cmd)["NAME"]);
        }

        [Fact]
        public void SystemConfigReadsAndWritesSconfig()
        {
            // SoLanIn must be 1 in the test database when this test starts.
            Assert.Equal(1, SystemConfig.SoLanIn);
            db.ExecSql("UPDATE SCONFIG SET INTVALUE = 3 WHERE NAME = 'SoLanIn'");
            // The direct UPDATE goes around SystemConfig, so Refresh is called before the value is
            // read back.
            BaseSystemConfig.Refresh();
            Assert.Equal(3, SystemConfig.SoLanIn);

            // Setting the property writes SCONFIG at once: the blob is read back by SQL with no
            // Refresh.
            SystemConfig.SharedCode = new byte[] { 7, 8 };
            Assert.Equal(new byte[] { 7, 8 }, (byte[])db.GetFirstField("SELECT BLOBVALUE FROM SCONFIG WHERE NAME = 'SharedCode'"));
            Assert.Equal(new byte[] { 7, 8 }, SystemConfig.SharedCode);
        }
    }
}
