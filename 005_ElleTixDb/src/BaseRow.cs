/*
 * Wraps a single row of a named table, keyed by a string ID. The row is loaded lazily through
 * Fill, and fields assigned through the indexer are collected in updateDic. Update turns those
 * fields into an INSERT or UPDATE stamped with DbConfig.UserID. MoveToRecycle soft-deletes the row
 * by setting Status to -30, and Delete removes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

using ElleTix.Db;
using ElleTix.Utils;

namespace ElleTix.Db
{
    public class BaseRow<I>:BaseSimpleRow
    {
        #region private variables
        private string tableName;
        /// <summary>
        /// Keys are upper-cased field names assigned through the indexer, and only these columns
        /// are written by Update. The dictionary stays null until the first assignment, so Update
        /// writes nothing before then.
        /// </summary>
        private Dictionary<string, object> updateDic = null;
        /// <summary>
        /// An empty ID marks a new row: Fill then builds a blank row, and Update inserts it under a
        /// fresh GUID.
        /// </summary>
        internal string ID;
        #endregion

        #region events
        /// <summary>
        /// Raised by the indexer setter with the old and new value, but only when Row is loaded.
        /// </summary>
        public event RowChangedHandler OnRowChanged;
        #endregion

        #region public properties
        private Database db;
        /// <summary>
        /// The database this row reads and writes; DbConfig's until one is given.
        /// </summary>
        public Database Db
        {
            // The fallback is read on every access, so rows with no explicit database follow later
            // changes to DbConfig.Db.
            get { return db ?? DbConfig.Db; }
            set { db = value; }
        }

        public bool IsNull
        {
            get
            {
                // Reading this property triggers the lazy load, and it is true when the lookup by
                // ID found no row.
                if (!loadded) Fill();
                return Row == null;
            }
        }
        #endregion

        #region constructors
        /// <summary>
        /// Set by Fill and by the DataRow constructor. IsNull, IsNullValue and IsEmpty check it
        /// before touching Row.
        /// </summary>
        internal bool loadded = false;

        /// <summary>
        /// Instantiate a new SimpleDbRecord with its parent 
        /// </summary>
        public BaseRow(DataRow r,string TableName)
            : base(r)
        {
            Row = r;
            loadded = true;
            tableName = TableName;
            // If the row has no ID column, the exception is swallowed and ID keeps its default.
            try { ID = ConvertTo.String(r["ID"]);}catch{}
        }

        /// <summary>
        /// Instantiate a new SimpleDbRecord by Pk
        /// </summary>
        public BaseRow(string Id, string TableName)
            : base(null)
        {
            tableName = TableName;
            ID = Id;
            // Loads immediately, so an ID with no matching row leaves Row null and IsNull true.
            Fill();
        }

        public BaseRow(string TableName)
            : base(null)
        {
            tableName = TableName;
            // Nothing is loaded here. Row stays null until the indexer getter calls Fill, and
            // Update can insert directly from updateDic.
            ID = "";
        }

        #region private methods
        /// <summary>
        /// With an ID, takes the first matching row and leaves Row null if none is found. Without
        /// one, the WHERE 0 = 1 query returns only the column schema, and a new row with Status 30
        /// is added to it. That row's RowState is Added, so Update inserts it.
        /// </summary>
        private void Fill()
        {
            DataTable dt;
            if (ID.Length > 0)
            {
                FbCommand cmd = Db.GetCommand("SELECT FIRST 1 * FROM \"" + tableName + "\" WHERE ID = @ID");
                cmd.Parameters.Add(new FbParameter("@ID", ID));
                dt = Db.GetTable(cmd);
                if (dt != null && dt.Rows.Count > 0)
                    Row = dt.Rows[0];
            }
            else
            {
                dt = Db.GetTable("SELECT * FROM \"" + tableName + "\" WHERE 0 = 1");
                Row = dt.NewRow();
                Row["Status"] = 30;
                dt.Rows.Add(Row);
            }
            loadded = true;
        }
        #endregion
        #endregion

        #region indexer
        public object this[string field]
        {
            get
            {
                // Values assigned but not yet saved take precedence over the loaded row.
                if (updateDic != null)
                {
                    field = field.ToUpper();
                    if (updateDic.ContainsKey(field))
                        return updateDic[field];
                }
                if (Row == null) Fill();
                return Row[field];
            }
            set
            {
                field = field.ToUpper();
                // Assigning ID also changes the key that Fill and Update use in their WHERE
                // clauses.
                if (field == "ID")
                {
                    ID = value.ToString();
                }
                if (updateDic == null)
                {
                    updateDic = new Dictionary<string, object>();
                }
                // When a row is loaded, the change is mirrored into it and the event fires. Either
                // way the value goes into updateDic, so a row that was never loaded can still be
                // saved, and repeated assignments overwrite.
                if (Row != null)
                {
                    object oldValue = Row[field];
                    Row[field] = value;
                    if (OnRowChanged != null) OnRowChanged(oldValue, value);
                }

                if (updateDic.ContainsKey(field)) updateDic[field] = value;
                else updateDic.Add(field, value);
            }
        }
        #endregion

        #region Public Method
        public bool IsNullValue(I field)
        {
            // The enum member name is used as the column name, so a member Name reads column
            // "Name".
            string s = Enum.GetName(typeof(I), field);
            if (!loadded) Fill();
            return (Row[s] == DBNull.Value || Row[s] == null);
        }

        public bool IsEmpty(I field)
        {
            string s = Enum.GetName(typeof(I), field);
            if (!loadded) Fill();
            // Unlike IsNullValue, whitespace-only text also counts as empty.
            return (Row[s] == DBNull.Value || Row[s] == null || Row[s].ToString().Trim().Length == 0);
        }

        /// <summary>
        /// Move to Recycle Bin. Status = -30
        /// </summary>
        public void MoveToRecycle()
        {
            // Without a loaded row but with a known ID, a direct UPDATE sets Status to -30. With a
            // loaded row, the DataRow is marked deleted and Update(true) issues the same soft
            // delete. Rows already deleted are skipped.
            if (Row == null && ID.Length > 0)
            {
                FbCommand cmd = Db.GetCommand("UPDATE \"" + tableName + "\" SET Status = -30, UserModifiedID = @UserModifiedID, TimeModified = current_timestamp WHERE ID = @ID");
                cmd.Parameters.Add(new FbParameter("@UserModifiedID", DbConfig.UserID));
                cmd.Parameters.Add(new FbParameter("@ID", ID));
                Db.ExecSql(cmd);
            }
            else if (Row.RowState != DataRowState.Deleted)
            {
                Row.Delete();
                Update(true);
            }
        }

        /// <summary>
        /// Delete from database
        /// </summary>
        public void Delete()
        {
            // Mirrors MoveToRecycle but removes the record, either by a direct DELETE or through
            // Update(false).
            if (Row == null && ID.Length > 0)
            {
                FbCommand cmd = Db.GetCommand("DELETE FROM \"" + tableName + "\" WHERE ID = @ID");
                cmd.Parameters.Add(new FbParameter("@ID", ID));
                Db.ExecSql(cmd);
            }
            else if (Row.RowState != DataRowState.Deleted)
            {
                Row.Delete();
                Update(false);
            }
        }

        /// <summary>
        /// Update a Record to DB
        /// </summary>
        public void Update()
        {
            Update(true);
        }
        
        private void Update(bool moveToRecycleIfDelete)
        {
            string s = "";
            string s1 = "";
            string s2 = "";
            // With no row loaded, an empty ID means insert. With a loaded row, an Added state
            // means insert.
            bool insert = (Row == null ? ID.Length == 0 : Row.RowState == DataRowState.Added);
            FbCommand cmd;
            bool ststus = false;
            int i;
            // Unchanged or detached rows match neither branch, so nothing is written.
            if (Row == null || Row.RowState == DataRowState.Added || Row.RowState == DataRowState.Modified)
            {
                i = 0;
                cmd = Db.GetCommand(s);

                // Returns before any SQL runs when no field was assigned.
                if (updateDic == null) return;
                foreach (string key in updateDic.Keys)
                {
                    object o = updateDic[key];

                    // Key and audit columns are skipped because the generated statement sets them
                    // itself.
                    if (key == "ID") continue;
                    if (key == "USERCREATEDID") continue;
                    if (key == "TIMEMODIFIED") continue;
                    if (key == "TIMECREATED") continue;
                    if (key == "USERMODIFIEDID") continue;

                    if (key == "STATUS") ststus = true;
                    if (s.Length > 0)
                    {
                        s += ",";
                        s2 += ",";
                    }
                    // Builds three lists: s for the SET clause, s2 for the VALUES placeholders,
                    // and s1 for the INSERT column list. For {NAME:"A", STATUS:1}, s is "NAME" =
                    // @p0,"STATUS" = @p1, s2 is @p0,@p1, and s1 is "NAME","STATUS".
                    s += "\"" + key + "\" = @p" + i.ToString();
                    s2 += "@p" + i.ToString();

                    if (insert)
                    {
                        if (s1.Length > 0) s1 += ",";
                        s1 += "\"" + key + "\"";
                    }

                    cmd.Parameters.Add(new FbParameter("@p" + i.ToString(), o));
                    i++;
                }
                if (insert)
                {
                    ID = Guid.NewGuid().ToString();
                    // STATUS 30 is appended only when STATUS was not assigned. For {NAME:"A"} on
                    // table T this gives INSERT INTO "T" (ID, "NAME", STATUS, USERCREATEDID,
                    // TIMECREATED) VALUES ('<guid>', @p0, 30, @UserCreatedID, current_timestamp).
                    cmd.CommandText = "INSERT INTO \"" + tableName + "\" (ID, " + s1 + (ststus?"":", STATUS") + ", USERCREATEDID, TIMECREATED) VALUES ('" + ID.ToString() + "', " + s2 + (ststus?"":", 30") + ", @UserCreatedID, current_timestamp)";
                    cmd.Parameters.Add(new FbParameter("@UserCreatedID", DbConfig.UserID));
                }
                else
                {
                    cmd.CommandText = "UPDATE \"" + tableName + "\" SET " + s + ", USERMODIFIEDID = @UserModifiedID, TIMEMODIFIED = current_timestamp WHERE ID = @ID";
                    cmd.Parameters.Add(new FbParameter("UserModifiedID", DbConfig.UserID));
                    cmd.Parameters.Add(new FbParameter("@ID", ID));
                }
                Db.ExecSql(cmd);

                if (Row != null)
                {
                    // The new ID is copied into the row, and AcceptChanges makes it Unchanged, so
                    // a second Update does not insert again. updateDic is kept, so a later change
                    // rewrites every field assigned earlier.
                    if (insert)
                        Row["ID"] = ID;
                    Row.AcceptChanges();
                }
            }
            else if (Row.RowState == DataRowState.Deleted)
            {
                // For a row marked deleted, a flag chooses between the soft delete (Status -30)
                // and a hard DELETE by ID.
                if (moveToRecycleIfDelete)
                {
                    cmd = Db.GetCommand("UPDATE \"" + tableName + "\" SET STATUS = -30, USERMODIFIEDID = @UserModifiedID, TIMEMODIFIED = current_timestamp WHERE ID = @ID");
                    cmd.Parameters.Add(new FbParameter("@UserModifiedID", DbConfig.UserID));
                }
                else cmd = Db.GetCommand("DELETE FROM \"" + tableName + "\" WHERE ID = @ID");
                cmd.Parameters.Add(new FbParameter("@ID", ID));
                Db.ExecSql(cmd);
            }
        }
        #endregion // end Public Method
    }
}
