/*
 * Exercises the project's database layer against a scratch Firebird table, TDBTEST, covering raw
 * and parameterised SQL, row insert, load, update and recycle, conditional and ordered selects,
 * max and delete helpers, and a stored function and procedure. The tests share the table without
 * cleaning it up, so each one works on its own names (p1, order%, del%).
 */
using System;
using System.Data;
using ElleTix.Db;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ElleTix.Tests.Db
{
    public enum TDBTESTInfo
    {
        ID = 1601,
        NAME = 1602,
        SOLUONG = 1001,
        STATUS = 1002,
        SORTORDER = 1003
    }

    /// <summary>
    /// The three constructors wrap an existing DataRow, start a new row with no ID, or load a row
    /// by ID; loading an unknown ID leaves IsNull true.
    /// </summary>
    public class TDBTESTRow : BaseRow<TDBTESTInfo>
    {
        public TDBTESTRow(DataRow r) : base(r, "TDBTEST") { }
        public TDBTESTRow() : base("TDBTEST") { }
        public TDBTESTRow(string ID) : base(ID, "TDBTEST") { }
    }

    public class TDBTESTCondition : BaseCondition<TDBTESTInfo>
    {
        public TDBTESTCondition(TDBTESTInfo field, Comparison compare, object value) : base(field, compare, value) { }
    }

    [Collection("db")]
    public class DatabaseTests
    {
        /// <summary>
        /// The field is static, so the CREATE TABLE in Prepare runs once per process rather than
        /// once for each test instance xUnit creates.
        /// </summary>
        private static readonly Database db = Prepare();

        private static Database Prepare()
        {
            Database d = TestDatabase.Db;
            // Besides the enum's columns, the table has creator and modifier columns that no test
            // sets itself.
            d.ExecSql("CREATE TABLE TDBTEST (ID VARCHAR(36) NOT NULL PRIMARY KEY, NAME VARCHAR(255), SOLUONG INTEGER, SORTORDER INTEGER, STATUS INTEGER, " +
                      "USERCREATEDID VARCHAR(36), TIMECREATED TIMESTAMP, USERMODIFIEDID VARCHAR(36), TIMEMODIFIED TIMESTAMP)");
            return d;
        }

        [Fact]
        public void ConnectsQueriesAndReadsParameterisedInsertBack()
        {
            string error;
            Assert.True(db.TryConnect(out error), error);
            // RDB$DATABASE is Firebird's one-row system table, so the query returns exactly one
            // value.
            Assert.Equal(1, db.GetFirstFieldInt("SELECT 1 FROM RDB$DATABASE"));

            // The values go in as bound parameters, so the accented name needs no quoting; STATUS
            // is given literally as 30.
            FbCommand cmd = db.GetCommand("INSERT INTO TDBTEST (ID, NAME, SOLUONG, STATUS) VALUES (@ID, @NAME, @SL, 30)");
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = "p1";
            cmd.Parameters.Add("@NAME", FbDbType.VarChar).Value = "Bàn số một";
            cmd.Parameters.Add("@SL", FbDbType.Integer).Value = 7;
            db.ExecSql(cmd);

            cmd = db.GetCommand("SELECT NAME, SOLUONG FROM TDBTEST WHERE ID = @ID");
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = "p1";
            DataRow r = db.GetFirstRow(cmd);
            Assert.Equal("Bàn số một", r["NAME"]);
            // Firebird INTEGER reads back as Int32, so the boxed 7 equals the literal 7.
            Assert.Equal(7, r["SOLUONG"]);

            Assert.True(Math.Abs((db.DbDateTime - DateTime.Now).TotalMinutes) < 5);
        }

        [Fact]
        public void RowInsertsLoadsUpdatesAndMovesToRecycle()
        {
            TDBTESTRow row = new TDBTESTRow();
            row["NAME"] = "Cà phê";
            row["SOLUONG"] = 2;
            // Update inserts the new row and fills its ID, which ConvertToId then reads.
            row.Update();
            string id = ConvertToId(row);

            TDBTESTRow loaded = new TDBTESTRow(id);
            Assert.False(loaded.IsNull);
            Assert.Equal("Cà phê", loaded["NAME"]);
            // STATUS is 30 even though this row never set it, so Update supplies it on insert.
            Assert.Equal(30, loaded["STATUS"]);

            loaded["SOLUONG"] = 5;
            loaded.Update();
            Assert.Equal(5, db.GetFirstFieldInt("SELECT SOLUONG FROM TDBTEST WHERE ID = '" + id + "'"));

            new TDBTESTRow(id).MoveToRecycle();
            // MoveToRecycle keeps the row and negates its status: 30 becomes -30.
            Assert.Equal(-30, db.GetFirstFieldInt("SELECT STATUS FROM TDBTEST WHERE ID = '" + id + "'"));
            Assert.True(new TDBTESTRow(Guid.NewGuid().ToString()).IsNull);
        }

        [Fact]
        public void ConditionAndTableSelectRowsInOrder()
        {
            // The rows are inserted out of order (3, 1, 2), so the ordered read at the end passes
            // only if GetTable sorts by SORTORDER.
            foreach (int n in new[] { 3, 1, 2 })
            {
                TDBTESTRow row = new TDBTESTRow();
                row["NAME"] = "order" + n;
                row["SORTORDER"] = n;
                row.Update();
            }

            DataRow first = db.GetFirstRow("TDBTEST", new TDBTESTCondition(TDBTESTInfo.NAME, Comparison.EQUAL, "order2"));
            Assert.Equal(2, first["SORTORDER"]);

            BaseTable<TDBTESTInfo, TDBTESTCondition, TDBTESTRow> table = new BaseTable<TDBTESTInfo, TDBTESTCondition, TDBTESTRow>(
                "TDBTEST", new TDBTESTCondition(TDBTESTInfo.NAME, Comparison.LIKE, "order%"));
            Assert.Equal(3, table.RowCount);

            DataTable ordered = db.GetTable("TDBTEST", new TDBTESTCondition(TDBTESTInfo.NAME, Comparison.LIKE, "order%"), "SORTORDER");
            Assert.Equal(new object[] { 1, 2, 3 }, new[] { ordered.Rows[0]["SORTORDER"], ordered.Rows[1]["SORTORDER"], ordered.Rows[2]["SORTORDER"] });
        }

        [Fact]
        public void TableChecksByConditionAndDeletesByIdAndByField()
        {
            BaseTable<TDBTESTInfo, TDBTESTCondition, TDBTESTRow> table = new BaseTable<TDBTESTInfo, TDBTESTCondition, TDBTESTRow>("TDBTEST");
            string[] ids = new string[2];
            for (int n = 0; n < 2; n++)
            {
                TDBTESTRow row = new TDBTESTRow();
                row["NAME"] = "del" + n;
                row["SORTORDER"] = 100 + n;
                row.Update();
                ids[n] = ConvertToId(row);
            }
            Assert.True(table.IsExists(new TDBTESTCondition(TDBTESTInfo.NAME, Comparison.EQUAL, "del0")));
            // Of 100 and 101 the max is 101; rows with smaller SORTORDER values, such as the order
            // rows 1 to 3, leave it unchanged.
            Assert.Equal(101, BaseTable<TDBTESTInfo, TDBTESTCondition, TDBTESTRow>.GetMax(TDBTESTInfo.SORTORDER));

            BaseTable<TDBTESTInfo, TDBTESTCondition, TDBTESTRow>.Delete(ids[0]);
            // Unlike MoveToRecycle, these calls remove the rows, so the LIKE check below finds
            // neither.
            BaseTable<TDBTESTInfo, TDBTESTCondition, TDBTESTRow>.Delete(TDBTESTInfo.NAME, "del1");
            Assert.False(table.IsExists(new TDBTESTCondition(TDBTESTInfo.NAME, Comparison.LIKE, "del%")));
        }

        [Fact]
        public void FunctionAndSelectableProcedureAreCalledThroughBaseFunction()
        {
            // A PSQL stored function, which needs Firebird 3 or later.
            db.ExecSql("CREATE FUNCTION TDBTEST_DOUBLE (X INTEGER) RETURNS INTEGER AS BEGIN RETURN X * 2; END");
            // The procedure is selectable: each SUSPEND returns one row, so N = 3 yields I = 1, 2,
            // 3.
            db.ExecSql("CREATE PROCEDURE TDBTEST_UPTO (N INTEGER) RETURNS (I INTEGER) AS BEGIN I = 1; WHILE (I <= N) DO BEGIN SUSPEND; I = I + 1; END END");

            // The flag picks a scalar result for the function and a DataTable for the procedure,
            // as the casts show; 21 doubled gives 42.
            Assert.Equal(42, Convert.ToInt32(BaseFunction.GetObject("TDBTEST_DOUBLE", true, new System.Collections.Generic.KeyValuePair<string, object>("@X", 21))));
            DataTable rows = (DataTable)BaseFunction.GetObject("TDBTEST_UPTO", false, new System.Collections.Generic.KeyValuePair<string, object>("@N", 3));
            Assert.Equal(3, rows.Rows.Count);
            Assert.Equal(3, rows.Rows[2]["I"]);
        }

        private static string ConvertToId(TDBTESTRow row)
        {
            return (string)row["ID"];
        }
    }
}
