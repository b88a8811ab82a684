/*
 * Writes the rows of the form's grid back to the database, either as UPDATEs of existing records
 * or as INSERTs of new ones. Each method builds one parameterized SQL statement up front, then
 * walks the grid rows, creating one command per row and filling its parameters from the bound
 * DataRow or, on insert, from a checked input control. The lists comboMenuColumns, checkBoxes and
 * controls are read by the same index, so they must stay in step. Both methods report progress
 * through UpdateStatus and UpdateProgress and raise a quick-add posted event per row when
 * ReportTitle is set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Sys;
using ElleTix.Db;

namespace DataImport
{
    internal partial class QuickAddForm : No1Form
    {
        /// <summary>
        /// Cập nhật giao diện đang edit vào CSDL
        /// </summary>
        /// <returns></returns>
        private bool UpdateRows()
        {
            string sql = "";
            FbCommand cmd;
            string[] str;
            DataGridView grid = (DataGridView)dataSource;

            UpdateStatus("Chuẩn bị cập nhật dữ liệu...");
            UpdateProgress(0);
            string field;
            List<string> fieldCheck = new List<string>();
            // Only visible columns that are editable or use combo-menu cells go into the SET list,
            // each as "NAME=@NAME,". fieldCheck records them so the parameter loop adds only
            // parameters that appear in the SQL.
            foreach (DataGridViewColumn col in grid.Columns)
            {
                if (!col.Visible || (col.CellType != typeof(DataGridViewComboMenuCell) && col.ReadOnly)) continue;
                str = new string[5];
                str[0] = sql;
                str[1] = col.DataPropertyName;
                str[2] = "=@";
                str[3] = col.DataPropertyName;
                str[4] = ",";
                sql = String.Concat(str);
                fieldCheck.Add(col.DataPropertyName);
            }
            // The loop's trailing comma runs straight into the fixed audit columns. For columns A
            // and B this gives UPDATE "T" SET A=@A,B=@B, USERMODIFIEDID = ..., and it is still
            // valid SQL when no column qualifies.
            str = new string[5];
            str[0] = @"UPDATE """;
            str[1] = ((No1DataGrid)dataGrid).Table.ToString();
            str[2] = @""" SET ";
            str[3] = sql;
            str[4] = " USERMODIFIEDID = @USERCREATEDID, TIMEMODIFIED = CURRENT_TIMESTAMP WHERE ID = @ID";
            sql = String.Concat(str);
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                UpdateStatus("Cập nhật dữ liệu: " + i.ToString() + "/" + grid.RowCount.ToString());
                // The grid's placeholder new row has no bound DataRow, so it is skipped.
                if (grid.Rows[i].IsNewRow) continue;
                cmd = (FbCommand)Config.cnn.GetCommand(sql);
                DataRow dr = (grid.Rows[i].DataBoundItem as DataRowView).Row;
                object objValue;
                for (int j = 0; j < comboMenuColumns.Count; j++)
                {
                    No1GridColumn col = comboMenuColumns[j];
                    if (!fieldCheck.Contains(col.DbColumnName.ToString())) continue;
                    field = "@" + col.DbColumnName.ToString();
                    objValue = dr[col.DbColumnName.ToString()];
                    FbDbType type = col.DbType;
                    // A VarChar value is always sent as a trimmed string, so DBNull becomes an
                    // empty string. Other types send null or empty text as DBNull.
                    if (type == FbDbType.VarChar)
                        cmd.Parameters.Add(field, type).Value = objValue.ToString().Trim();
                    else if (objValue != null && objValue.ToString().Length != 0)
                        cmd.Parameters.Add(field, type).Value = objValue;
                    else
                        cmd.Parameters.Add(field, type).Value = DBNull.Value;
                }
                // The row's PRIMARY_ID fills the WHERE clause, and @USERCREATEDID is reused as the
                // modifying user.
                string primaryId = dr["PRIMARY_ID"].ToString();
                cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = primaryId;
                cmd.Parameters.Add("@USERCREATEDID", FbDbType.VarChar).Value = DbConfig.UserID;
                Config.cnn.ExecSql(cmd);
                if (ReportTitle != null)
                    RaiseQuickAddRecordPosted(ReportTitle, primaryId);
                // The percentage uses the row index before counting this row. Row 4 of 10 reports
                // 40, so the loop never reports 100 itself.
                UpdateProgress(i * 100 / grid.RowCount);
            }
            return true;
        }

        /// <summary>
        /// Thêm các dòng đang edit vào CSDL
        /// </summary>
        /// <returns></returns>
        private bool InsertRows()
        {
            bool foundAutoID;
            long autoIDValue;
            string sql, field, first_field, value, primaryId;
            object objValue;
            FbDbType type;
            FbCommand cmd;
            string[] str;
            CheckBox check;
            DataGridView grid = (DataGridView)dataSource;
            DbMapping.STABLEDESCRow descRow;
            UpdateStatus("Chuẩn bị thêm dữ liệu...");
            UpdateProgress(0);

            string table = ((No1DataGrid)dataGrid).Table.ToString();
            // Counts rows in the Firebird system table for an AUTOID column on this table. Quotes
            // in the name are doubled so they cannot end the literal.
            sql = "SELECT COUNT(*) FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME='"
                + table.Replace("'", "''") + "' AND RDB$FIELD_NAME = 'AUTOID';";
            // On SQL Server the same check goes through sys.columns instead.
            if (Config.cnn.IsSqlServer)
            {
                table = ((No1DataGrid)dataGrid).Table.ToString();
                sql = "SELECT COUNT(*) FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID('"
                    + table.Replace("'", "''") + "') AND NAME = 'AUTOID'";
            }
            // Only a count of exactly 1 turns on AUTOID numbering.
            foundAutoID = ElleTix.Utils.ConvertTo.Int(Config.cnn.GetFirstField(sql)) == 1;
            autoIDValue = -1L;
            if (foundAutoID)
                autoIDValue = GetMaxAutoIdFor(((No1DataGrid)dataGrid).Table.ToString());

            // ID, the creating user, the creation time and STATUS are set on every insert,
            // whatever columns the grid shows.
            first_field = "ID, USERCREATEDID, TIMECREATED, STATUS";
            value = "@ID, @USERCREATEDID, CURRENT_TIMESTAMP, 30";
            No1GridColumn col;
            for (int i = 0; i < comboMenuColumns.Count; i++)
            {
                col = comboMenuColumns[i];
                check = checkBoxes[i];
                // A checked box whose control holds null drops that column from the INSERT
                // entirely. The same test repeats in the row loop so the parameters match this
                // column list.
                if (check.Checked && (controls[i] as INo1Control).EditValue == null) continue;
                first_field = first_field + ", \"" + col.DbColumnName.ToString() + "\"";
                value = value + ", @" + col.DbColumnName.ToString();
            }
            if (foundAutoID)
            {
                first_field = first_field + ", AUTOID";
                value = value + ", @AUTOID";
            }

            str = new string[7];
            str[0] = "INSERT INTO \"";
            str[1] = ((No1DataGrid)dataGrid).Table.ToString();
            str[2] = "\"(";
            str[3] = first_field;
            str[4] = @")VALUES(";
            str[5] = value;
            str[6] = ")";
            sql = String.Concat(str);
            descRow = (DbMapping.STABLEDESCRow)LoadTableDesc(((No1DataGrid)dataGrid).Table.ToString());
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                UpdateStatus("Thêm dữ liệu: " + i.ToString() + "/" + grid.RowCount.ToString());
                if (grid.Rows[i].IsNewRow) continue;
                cmd = (FbCommand)Config.cnn.GetCommand(sql);
                DataRow dr = (grid.Rows[i].DataBoundItem as DataRowView).Row;
                for (int j = 0; j < comboMenuColumns.Count; j++)
                {
                    col = comboMenuColumns[j];
                    check = checkBoxes[j];
                    if (check.Checked && (controls[j] as INo1Control).EditValue == null) continue;
                    field = "@" + col.DbColumnName.ToString();
                    // A checked box applies the control's single value to every row, while an
                    // unchecked one takes each row's own cell.
                    if (check.Checked)
                        objValue = (controls[j] as INo1Control).EditValue;
                    else
                        objValue = dr[col.DbColumnName.ToString()];
                    type = col.DbType;
                    if (type == FbDbType.VarChar)
                        cmd.Parameters.Add(field, type).Value = objValue.ToString().Trim();
                    else if (objValue != null && objValue.ToString().Length != 0)
                        cmd.Parameters.Add(field, type).Value = objValue;
                    else
                        cmd.Parameters.Add(field, type).Value = DBNull.Value;
                }
                // A fresh GUID is proposed, and AssignNewRowId may replace it through ref.
                // Whatever value comes back is sent as @ID and passed to the saved and posted
                // events.
                primaryId = Guid.NewGuid().ToString();
                ((No1DataGrid)dataGrid).AssignNewRowId(dr, ref primaryId);
                cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = primaryId;
                if (foundAutoID)
                    cmd.Parameters.Add("@AUTOID", FbDbType.BigInt).Value = autoIDValue++;
                cmd.Parameters.Add("@USERCREATEDID", FbDbType.VarChar).Value = DbConfig.UserID;
                Config.cnn.ExecSql(cmd);
                // The saved event is raised after each successful execute, and SaveCompleted is
                // set once any row has been inserted.
                RaiseRecordSaved(primaryId, true, descRow, -1, null);
                SaveCompleted = true;
                if (ReportTitle != null)
                    RaiseQuickAddRecordPosted(ReportTitle, primaryId);
                UpdateProgress(i * 100 / grid.RowCount);
            }
            return true;
        }
    }
}
