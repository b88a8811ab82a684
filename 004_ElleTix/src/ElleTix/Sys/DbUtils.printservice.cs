using System.Data;
using ElleTix.Db;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys
{
    public static partial class DbUtils
    {
        /// <summary>CountRef on the given database (PrintService's sync runs on its own connection).</summary>
        public static int CountRef(string table, string ID, CustomCountRefHandler handler, Database db)
        {
            // Finds every column, in any table, whose reference target is the given table, using
            // the SCOLUMN and STABLEDESC schema tables.
            FbCommand cmd = db.GetCommand("SELECT T.NAME AS TABLENAME, C.NAME AS COLUMNNAME FROM SCOLUMN C INNER JOIN STABLEDESC T ON C.STABLEDESCID = T.ID INNER JOIN STABLEDESC R ON C.REFTABLEID = R.ID WHERE R.NAME = @TABLE");
            cmd.Parameters.Add("@TABLE", FbDbType.VarChar).Value = table;
            int count = 0;
            foreach (DataRow r in db.GetTable(cmd).Rows)
            {
                string refTable = r["TABLENAME"].ToString().Trim();
                bool cancel = false;
                // A handler that sets cancel leaves that referencing table out of the count.
                if (handler != null) handler(table, refTable, ref cancel);
                if (cancel) continue;
                FbCommand c2 = db.GetCommand("SELECT COUNT(*) FROM \"" + refTable + "\" WHERE \"" + r["COLUMNNAME"].ToString().Trim() + "\" = @ID AND STATUS <> -30");
                c2.Parameters.Add("@ID", FbDbType.VarChar).Value = ID;
                // The total is summed over all referencing columns, skipping rows with STATUS -30,
                // and is 0 when nothing refers to the table.
                count += db.GetFirstFieldInt(c2);
            }
            return count;
        }
    }
}
