using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Security.Cryptography;
using ElleTix.Utils;
using DbMapping;
using ElleTix.PluginHelper;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;
using System.Reflection;

namespace App.Controls
{
    internal partial class ControlAccessors:UserControl
    {
        #region Fields

        internal static List<string> BuildUpgradeScript()
        {
            List<string> l = new List<string>();
            List<string> SqlCMD = new List<string>();

            //Lấy enum Tables
            Type enumType = Type.GetType(typeof(Tables).FullName + "," + typeof(Tables).Assembly.GetName().Name);
            // The names in the Tables enum are the wanted tables. List.Contains compares
            // case-sensitively, so these names must match the stored table names exactly.
            l.AddRange(Enum.GetNames(enumType));

            List<string> lExist = new List<string>();
            // Only user tables whose names start with S are read; views and system tables are
            // excluded, so tables outside that prefix are never dropped.
            string firebirdSql = "select trim(rdb$relation_name) as NAME from rdb$relations where rdb$view_blr is null and (rdb$system_flag is null or rdb$system_flag = 0) and rdb$relation_name like 'S%' order by rdb$relation_name;";
            bool sqlServer = ElleTix.Sys.Config.DbAccess.IsSqlServer;
            string F = "\"";
            string U = "\"";

            if (sqlServer)
            {
                firebirdSql = @"SELECT NAME FROM sys.tables WHERE NAME like 'S%' ORDER BY NAME";
            }
            DataTable tables = ElleTix.Sys.Config.DbAccess.GetTable(firebirdSql);
            foreach (DataRow row in tables.Rows)
            {
                // The Trim also covers the SQL Server path, where the query itself does not trim.
                string tableName = row["NAME"].ToString().Trim();
                //Lưu tất cả TableName đã có trong cơ sở dữ liệu
                lExist.Add(tableName);

                //Kiểm tra nếu bảng ko nằm trong enumTable thì drop đi...
                if (!l.Contains(tableName))
                {
                    // SDELETE is kept even though it is not in the enum.
                    if (tableName != "SDELETE")
                        SqlCMD.Add("DROP TABLE " + F + tableName + U);
                }
            }

            //Tạo table...
            List<string> listStuctRecords = new List<string>();
            string structRecordsCMD = sqlServer ?
                            @"SELECT NAME FROM sys.procedures ORDER BY NAME" :
                            "SELECT rdb$Procedure_name as Name FROM rdb$procedures WHERE rdb$system_flag IS NULL OR rdb$system_flag = 0;";
            DataTable structRecords = ElleTix.Sys.Config.DbAccess.GetTable(structRecordsCMD);
            foreach (DataRow row in structRecords.Rows)
            {
                // rdb$procedure_name comes back padded, so it is trimmed before it is compared
                // with the table names.
                listStuctRecords.Add(row["Name"].ToString().Trim());
            }

            // The DROP TABLE commands are already in the list, so they come before any CREATE or
            // ALTER in the returned script.
            foreach (string name in l)
            {
                string tableName = name;
                //Kiểm tra nếu Table chưa có thì tạo...
                if (!lExist.Contains(tableName))
                {
                    // A wanted table that shares its name with an existing procedure is not
                    // created.
                    if (!listStuctRecords.Contains(tableName))
                    {
                        List<string> cols = new List<string>();
                        Type colType = Type.GetType(typeof(Tables).Namespace + "." + tableName + "Info" + "," + typeof(Tables).Assembly.GetName().Name);
                        // A table without a matching Info enum is skipped rather than created with
                        // no columns.
                        if (colType == null)
                            continue;
                        cols.AddRange(Enum.GetNames(colType));
                        //Tạo cú pháp tạo Table
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("CREATE TABLE " + tableName + "(");
                        foreach (string col in cols)
                        {
                            int newNum = (int)Enum.Parse(colType, col);
                            // An Info enum value holds the column type in its hundreds, and
                            // integer division keeps only that part. For example, 1203 / 100 = 12,
                            // so the type is FbDbType member 12, and the last two digits only keep
                            // the values distinct.
                            switch ((FbDbType)(newNum / 100))
                            {
                                case FbDbType.BigInt:
                                    sb.AppendLine("\t" + F + col + U + " BIGINT,");
                                    break;

                                case FbDbType.Date:
                                case FbDbType.TimeStamp:
                                    sb.AppendLine("\t" + F + col + U + " " + (sqlServer ? "DATETIME" : "TIMESTAMP") + ",");
                                    break;

                                case FbDbType.Decimal:
                                    sb.AppendLine("\t" + F + col + U + " DECIMAL(18, 2),");
                                    break;

                                case FbDbType.Integer:
                                    sb.AppendLine("\t" + F + col + U + " " + (sqlServer ? "INT" : "INTEGER") + ",");
                                    break;

                                case FbDbType.VarChar:
                                    // Names ending in ID get 36 characters, the length of a
                                    // hyphenated GUID string. Other names get 255.
                                    string varCharLength = col.EndsWith("ID") ? "36" : "255";
                                    sb.AppendLine("\t" + F + col + U + " " + (sqlServer ? "N" : "") + "VARCHAR(" + varCharLength + "),");
                                    break;
                                case FbDbType.Array:
                                case FbDbType.Binary:
                                    sb.AppendLine("\t" + F + col + U + " " + (sqlServer ? "VARBINARY" : "BLOB") + ",");
                                    break;
                                case FbDbType.Boolean:
                                case FbDbType.Char:
                                case FbDbType.Guid:
                                case FbDbType.SmallInt:
                                case FbDbType.Time:
                                case FbDbType.Text:
                                // These types produce no column, so the column is left out of the
                                // table without any message.
                                default:
                                    break;
                            }
                        }
                        // Every column line ends with a comma, and this line always follows, so
                        // the trailing comma stays valid. The Info enum must contain an ID column
                        // of a mapped type, or the CREATE fails.
                        sb.AppendLine("\tPRIMARY KEY (ID)");
                        sb.AppendLine(")");
                        SqlCMD.Add(sb.ToString());
                    }
                }
                else
                {
                    //Kiểm tra các trường và tạo nếu chưa có...
                    List<string> cols = new List<string>();
                    Type colType = Type.GetType(typeof(Tables).Namespace + "." + tableName + "Info" + "," + typeof(Tables).Assembly.GetName().Name);
                    if (colType == null)
                        continue;
                    cols.AddRange(Enum.GetNames(colType));

                    List<string> lExistCols = new List<string>();
                    // Single quotes are doubled because the name is put inside an SQL string
                    // literal.
                    string safeTableName = tableName.Replace("'", "''");
                    firebirdSql = "SELECT RDB$FIELD_NAME AS NAME FROM RDB$RELATION_FIELDS WHERE (RDB$SYSTEM_FLAG IS NULL OR RDB$SYSTEM_FLAG = 0) AND RDB$RELATION_NAME='" + safeTableName + "'" +
                    "ORDER BY RDB$FIELD_POSITION";
                    if (sqlServer)
                    {
                        firebirdSql = @"SELECT NAME FROM sys.columns WHERE object_id = object_id('" + safeTableName + "')";
                    }
                    DataTable dt = ElleTix.Sys.Config.DbAccess.GetTable(firebirdSql);
                    foreach (DataRow row in dt.Rows)
                    {
                        string colName = row["NAME"].ToString().Trim();
                        if (!cols.Contains(colName))
                        {
                            // These three columns are kept even though the enum does not list
                            // them.
                            if (colName != "TICKCOUNT" && colName != "CHID" && colName != "ISCHANEGD")
                                SqlCMD.Add("ALTER TABLE " + tableName + " DROP " + (sqlServer ? " COLUMN " : "") + colName);
                        }
                        // Every existing column is recorded here, including the ones just marked
                        // for dropping, so none of them is added again below.
                        lExistCols.Add(colName);
                    }
                    //Thêm mới...
                    foreach (string col in cols)
                    {
                        string colName = col;
                        if (!lExistCols.Contains(colName))
                        {
                            int newNum = (int)Enum.Parse(colType, colName);
                            // This uses the same hundreds encoding and the same type mapping as
                            // CREATE TABLE, so the two switches must be changed together.
                            switch ((FbDbType)(newNum / 100))
                            {
                                case FbDbType.BigInt:
                                    SqlCMD.Add("    ALTER TABLE " + tableName + " ADD " + F + colName + U + " BIGINT");
                                    break;
                                case FbDbType.Date:
                                case FbDbType.TimeStamp:
                                    SqlCMD.Add("    ALTER TABLE " + tableName + " ADD " + F + colName + U + " " + (sqlServer ? "DATETIME" : "TIMESTAMP"));
                                    break;
                                case FbDbType.Decimal:
                                    SqlCMD.Add("    ALTER TABLE " + tableName + " ADD " + F + colName + U + " DECIMAL(18, 2)");
                                    break;
                                case FbDbType.Integer:
                                    SqlCMD.Add("    ALTER TABLE " + tableName + " ADD " + F + colName + U + " " + (sqlServer ? "INT" : "INTEGER"));
                                    break;
                                case FbDbType.VarChar:
                                    string varCharLength = colName.EndsWith("ID") ? "36" : "255";
                                    SqlCMD.Add("    ALTER TABLE " + tableName + " ADD " + F + colName + U + " " + (sqlServer ? "N" : "") + "VARCHAR(" + varCharLength + ")");
                                    break;
                                case FbDbType.Binary:
                                case FbDbType.Array:
                                    SqlCMD.Add("    ALTER TABLE " + tableName + " ADD " + F + colName + U + " " + (sqlServer ? "VARBINARY" : "BLOB"));
                                    break;
                                case FbDbType.Boolean:
                                case FbDbType.Char:
                                case FbDbType.Guid:
                                case FbDbType.SmallInt:
                                case FbDbType.Time:
                                case FbDbType.Text:
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            return SqlCMD;
        }


        #endregion


        #region Event

        private void ApplyFunctionUpdates(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            List<string> lOKeys = BuildUpgradeScript();
            foreach (string c in lOKeys)
            {
                sb.AppendLine(c);
                // "GO;" only separates the statements in the displayed text. RunSchemaUpdate runs
                // each statement on its own, without it.
                sb.AppendLine("GO;");
            }

            //Thêm các chức năng chưa có trong SFUNCTION
            Type enumType = Type.GetType(typeof(Functions).FullName + "," + typeof(Functions).Assembly.GetName().Name);
            FieldInfo[] fields = enumType.GetFields(BindingFlags.Public | BindingFlags.Static);
            for (int i = 0; i < fields.Length; i++)
            {
                FieldInfo fi = fields[i];
                string key = fi.GetValue(null).ToString();
                if (ElleTix.Sys.Config.DbAccess.ExecuteScalar<int>
                    ("SELECT COUNT(*) FROM SFUNCTION WHERE ID = '" + key.Replace("'", "''") + "'") == 0)
                {
                    // The INSERT statement is only shown in the text box and is not executed here.
                    sb.AppendLine(@"INSERT INTO SFUNCTION(
	ID, 
	NAME, 
	NOTE, 
	STATUS, 
	USERMODIFIEDID, 
	TIMEMODIFIED, 
	TIMECREATED, 
	SORTORDER, 
	USERCREATEDID, 
	GROUPNAME, 
	SMODULEID
) VALUES (
	'@ID', --ID
	'@NAME', --NAME
	NULL, --NOTE
	'30', --STATUS
	NULL, --USERMODIFIEDID
	NULL, --TIMEMODIFIED
	'2010-09-03', --TIMECREATED
	'1', --SORTORDER
	'', --USERCREATEDID
	'Mới', --GROUPNAME
	'cdbdb791-9ff4-40ac-b5f2-9caa6cf78aa6'--SMODULEID
)".Replace("@ID", key).Replace("@NAME", fi.Name));
                }
            }

            sb.AppendLine("Hoàn thành kiểm tra");
            SetControlText(extraSlot04, sb.ToString());
        }

        private void ConfirmAndRunUpdate(object sender, EventArgs e)
        {
            if (ConfirmYesNo("Bạn có muốn chương trình tự động chạy cập nhật không?") == DialogResult.Yes)
            {
                if (!CombineConditions(true, false))
                    return;
                ShowInfoMessage("Cập nhật thành công");
            }
        }

        internal static bool RunSchemaUpdate(bool autoUpdat, bool skipDrop)
        {
            //Tạo cú pháp cập nhật
            List<string> kheys = BuildUpgradeScript();
            if (autoUpdat)
            {
                StringBuilder sbSqlCmd = new StringBuilder();
                foreach (string sql in kheys)
                {
                    // "DROP " matches both DROP TABLE and ALTER TABLE ... DROP column, so both
                    // kinds need the user's confirmation.
                    if (sql.Contains("DROP "))//Các lệnh xóa cần được xác nhận
                    {
                        sbSqlCmd.AppendLine(sql);
                    }
                }
                if (sbSqlCmd.Length > 0)
                {
                    // The message joins the warning, a line break, the drop statements, a line
                    // break and the question.
                    string[] s = new string[5];
                    s[0] = "Cập nhật tự động sẽ thực hiện xóa một số cấu trúc dữ liệu và không thể khôi phục";
                    s[1] = Environment.NewLine;
                    s[2] = sbSqlCmd.ToString();
                    s[3] = Environment.NewLine;
                    s[4] = "Bạn có muốn thực hiện không?";

                    // When the user declines, nothing is executed, including the CREATE and ADD
                    // statements.
                    if (ConfirmYesNo(ConcatStrings(s)) != DialogResult.Yes)
                        return false;
                }
            }

            foreach (string sql in kheys)
            {
                // With skipDrop set, every statement containing "DROP " is skipped. The
                // confirmation above is shown only when autoUpdat is true, so with autoUpdat false
                // the drops run unasked.
                if (!skipDrop || !sql.Contains("DROP "))
                    ElleTix.Sys.Config.DbAccess.ExecuteNonQueryWithCheckingConnectionFailed(sql);
            }

            return true;
        }

        #endregion

    }
}
