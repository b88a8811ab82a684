using System;
using System.Collections;

using System.Data;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Utils;
using ElleTix.Db;

namespace ElleTix.Db
{
    /// <summary>
    /// Base class for table
    /// </summary>
    /// <typeparam name="I">Table Fields</typeparam>
    public class BaseTable<I,C,R> : BaseSimpleTable<R> where C:BaseCondition<I> where R:BaseRow<I>,new() 
    {
        private string tableName;
        private C where;

        #region public members
        /// <summary>
        /// Gets or sets DataTable
        /// </summary>
        public DataTable Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }
        
        /// <summary>
        /// Gets the number of rows
        /// </summary>
        public int RowCount
        {
            get
            {
                // Counts rows marked Deleted too, since they stay in Rows until changes are
                // accepted. Returns 0 when nothing is loaded.
                return (data == null ? 0 : data.Rows.Count);
            }
        }
        #endregion

        #region static methods
        /// <summary>
        /// Check Database for data whose condition is given
        /// </summary>
        /// <param name="Condition">Condition object</param>
        /// <returns>true if data exists</returns>
        public static bool IsDataExists(C Condition)
        {
            // The table name is the field enum's type name minus its last four characters. For
            // example, an enum named "CustomerInfo" reads table "Customer". A type name shorter
            // than four characters makes Substring throw.
            string s = typeof(I).Name;
            DataTable dt = DbConfig.Db.GetTable(s.Substring(0, s.Length - 4), Condition);
            if (dt != null && dt.Rows.Count > 0) return true;
            return false;
        }

        /// <summary>
        /// Delete Database directly by condition
        /// </summary>
        /// <param name="condition">Condition object</param>
        public static void Delete(C condition)
        {
            string s = typeof(I).Name;
            s = s.Substring(0, s.Length - "Info".Length);
            // With a null condition there is no WHERE clause, so every row of the table is
            // deleted.
            FbCommand cmd = DbConfig.Db.GetCommand("DELETE FROM \"" + s + "\" " + (condition == null ? "" : condition.GetWhere()));
            if (condition != null)
            {
                condition.PutToCommand(cmd);
            }
            DbConfig.Db.ExecSql(cmd);
        }

        /// <summary>
        /// Delete Database directly by pk
        /// </summary>
        /// <param name="ID">pk (pk of all tables must be ID)</param>
        public static void Delete(string ID)
        {
            string s = typeof(I).Name;
            s = s.Substring(0, s.Length - "Info".Length);
            FbCommand cmd = DbConfig.Db.GetCommand("DELETE FROM \"" + s + "\" WHERE ID = @ID");
            cmd.Parameters.Add(new FbParameter("@ID", ID));
            DbConfig.Db.ExecSql(cmd);
        }
        /// <summary>
        /// Delete Database directly by a field
        /// </summary>
        /// <param name="field">field</param>
        /// <param name="value">value</param>
        public static void Delete(I field, object value)
        {
            string s = typeof(I).Name;
            s = s.Substring(0, s.Length - "Info".Length);
            FbCommand cmd = DbConfig.Db.GetCommand("DELETE FROM \"" + s + "\" WHERE \"" + field.ToString() + "\" = @val");
            // Each field enum value carries its FbDbType in the hundreds. For example, a member
            // valued 1203 gives (FbDbType)12.
            cmd.Parameters.Add("@Val", (FbDbType)((int)(object)field / 100)).Value = value;
            DbConfig.Db.ExecSql(cmd);
        }

        #endregion
        #region public methods

        /// <summary>
        /// Insert all empty records into the data 
        /// </summary>
        /// <param name="TableName">Table Name</param>
        public void FillEmpty(string TableName)
        {
            // 0 = 1 matches no row, so only the column schema is loaded and new rows get the right
            // columns.
            this.data = DbConfig.Db.GetTable("SELECT * FROM \"" + TableName + "\" WHERE 0 = 1");
        }

        /// <summary>
        /// Update to Data Base
        /// </summary>
        /// <returns>true if sucessful</returns>
        public bool Update()
        {
            if (data == null) return false;

            foreach (DataRow r in data.Rows)
            {
                BaseRow<I> rr = new BaseRow<I>(r, tableName);
                rr.Update();
            }
            return true;
        }
        #endregion

        #region private methods

        /// <summary>
        /// Picks the first of SortOrder, Code or Name that the enum defines, matching names
        /// case-sensitively. Returns an empty string when none is defined.
        /// </summary>
        private string GetOrder()
        {
            string order = "";
            if (Enum.IsDefined(typeof(I), "SortOrder"))
                order = "SortOrder";
            else if (Enum.IsDefined(typeof(I), "Code"))
                order = "Code";
            else if (Enum.IsDefined(typeof(I), "Name"))
                order = "Name";
            return order;
        }
        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="TableName">Table Name</param>
        public BaseTable(string TableName)
        {
            tableName = TableName;

            // where is still null at this point, so the whole table is loaded.
            data = DbConfig.Db.GetTable(tableName, where, GetOrder());
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Dt">DataTable</param>
        public BaseTable(DataTable Dt)
        {
            data = Dt;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="TableName">Table Name</param>
        /// <param name="Where">Condition</param>
        public BaseTable(string TableName, C Where)
        {
            tableName = TableName;
            where = Where;

            data = DbConfig.Db.GetTable(tableName, where, GetOrder());
        }

        #endregion

        /// <summary>
        /// Insert new row into DataTable
        /// </summary>
        /// <returns>New inserted SimplDbRecord</returns>
        public R NewRow()
        {
            DataRow r = data.NewRow();
            // Adding the row at once puts it in the Added state, so RowCount, IsEmpty and
            // IsDuplicate see it.
            data.Rows.Add(r);
            R sr = new R();
            sr.Row = r;
            return sr;
        }

        /// <summary>
        /// Creates an empty record
        /// </summary>
        /// <param name="Field">Field (not used)</param>
        /// <param name="value">Value (not used)</param>
        /// <returns>an SimpleDbRecord</returns>
        public R GetRow(I Field, object value)
        {
            R r = new R();
            return r;
        }
        public bool IsExists(long ID)
        {
            return IsExists("ID", ID, FbDbType.BigInt);
        }

        private bool IsExists(string field, object value, FbDbType type)
        {
            // FIRST 1 is Firebird's row limit; one matching row is enough to prove existence.
            string sql = "SELECT FIRST 1 ID FROM \"" + tableName + "\" WHERE \"" + field + "\" = @p";
            FbCommand cmd = DbConfig.Db.GetCommand(sql);
            cmd.Parameters.Add("@p", type).Value = value;
            DataTable dt = DbConfig.Db.GetTable(cmd);
            return (dt != null && dt.Rows.Count > 0);
        }
        public bool IsExists(I field, object value) 
        {
            // The column name comes from Enum.GetName and the parameter type from the value / 100
            // rule used in Delete.
            return IsExists(Enum.GetName(typeof(I),field),value,(FbDbType)((int)(object)field/100));
        }

        /// <summary>
        /// Gets if the value of a Field is empty
        /// </summary>
        /// <param name="field">Field</param>
        /// <returns></returns>
        public bool IsEmpty(I field)
        {
            if (data == null) return false;
            foreach (DataRow dr in data.Rows)
            {
                // Reading values of a Deleted row throws DeletedRowInaccessibleException, so such
                // rows are skipped.
                if (dr.RowState == DataRowState.Deleted) continue;
                object o = dr[field.ToString()];
                // Whitespace-only text counts as empty. An empty or row-less table returns false.
                if (o == DBNull.Value || o.ToString().Trim().Length == 0) 
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Gets if the value of a Field is duplicated
        /// </summary>
        /// <param name="field">Field</param>
        /// <returns></returns>
        public bool IsDuplicate(I field)
        {
            if (data == null) return false;
            try
            {
                // Hashtable.Add throws on a repeated key, and the catch turns that into true. Keys
                // are trimmed and lower-cased, so " Abc" and "abc" collide. DBNull gives "", so
                // two nulls also count as a duplicate.
                Hashtable h = new Hashtable();
                foreach (DataRow dr in data.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted) continue;
                    object o = dr[field.ToString()];
                    h.Add(o.ToString().Trim().ToLower(),null);
                }
                return false;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Gets if data exists by condition
        /// </summary>
        /// <param name="condition">Condition</param>
        /// <returns>true if exists</returns>
        public bool IsExists(C condition)
        {
            string sql = "SELECT FIRST 1 ID FROM \"" + tableName + "\"";
            if (condition != null)
                sql += condition.GetWhere();
            FbCommand cmd = DbConfig.Db.GetCommand(sql);
            if (condition != null)
                condition.PutToCommand(cmd);
            DataTable dt = DbConfig.Db.GetTable(cmd);
            if (dt != null && dt.Rows.Count > 0) return true;
            return false;
        }

        /// <summary>
        /// Get Record in Data Table by its index
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>an SimpleDbRecord</returns>
        public R this[int index]
        {
            get
            {
                R SR = new R();
                SR.Row = data.Rows[index];
                // Each access builds a new wrapper over the same DataRow. Marking it loaded stops
                // IsNull and IsEmpty from querying the database.
                SR.loadded = true;
                // When there is no ID column, the failure is swallowed and ID stays unset.
                try {SR.ID = ConvertTo.String(SR.Row["ID"]);}catch{}
                return SR;
            }
        }
        #endregion

        public static object GetMax(I field)
        {
            try
            {
                string tbl = typeof(I).Name;
                tbl = tbl.Substring(0, tbl.Length - "Info".Length);
                // Any exception yields null, including a database error.
                return DbConfig.Db.GetFirstField("SELECT Max(\"" + Enum.GetName(typeof(I), field) + "\") FROM \"" + tbl + "\"");
            }
            catch
            {
                return null;
            }
        }
        public static object GetMax(I field, C condition)
        {
            return null;
        }
    }
}
