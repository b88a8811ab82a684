/*
 * Writes the rows of the grid's data source to the table bound to the grid, either as updates or
 * as inserts. SaveAll picks the path: with configTarget set, SaveUpdates runs one UPDATE per
 * existing row keyed by PRIMARY_ID; otherwise SaveInserts runs one INSERT per row, taking values
 * from checked controls or from the row itself. Each statement is built once, before the row loop,
 * and only its parameters change per row. Both loops skip rows where IsNewRow holds, report status
 * and progress, and record the current user id.
 */
using App.QuickAdd;
using System;
using System.Collections;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;
using ElleTix.Designer;
using ElleTix.PluginHelper;
using ElleTix.Sys;
using ElleTix.Sys.Ts;
using ElleTix.Utils;

namespace App.QuickAdd
{
	partial class QuickAddForm : ElleTix.Sys.No1Form
	{
		private bool SaveUpdates()
		{
			AppendStatus("Chuẩn bị cập nhật dữ liệu...");
			UpdateProgress(0);
			string sql = "";
			List<string> updatedFields = new List<string>();
			foreach (System.Windows.Forms.DataGridViewColumn c in (IEnumerable)GetGridColumns(dataSource))
			{
				// A column is written when it is visible and either editable or a combo-menu cell,
				// even if that combo column is read-only.
				if (c.Visible && (c.CellType == typeof(ElleTix.Sys.DataGridViewComboMenuCell) || !c.ReadOnly))
				{
					sql = sql + c.DataPropertyName + "=@" + c.DataPropertyName + ",";
					updatedFields.Add(c.DataPropertyName);
				}
			}
			// The SET list keeps its trailing comma, which the appended audit fields close. If no
			// column qualifies, only USERMODIFIEDID and TIMEMODIFIED change. The user id is bound
			// through the @USERCREATEDID parameter.
			sql = "UPDATE \"" + GetGridTable(dataGrid).ToString() + "\" SET " + sql + " USERMODIFIEDID = @USERCREATEDID, TIMEMODIFIED = CURRENT_TIMESTAMP WHERE ID = @ID";

			for (int index = 0; index < GetRowCount(GetGridRows(dataSource)); index++)
			{
				AppendStatus("Cập nhật dữ liệu: " + index.ToString() + "/" + GetDataSourceRowCount(dataSource).ToString());
				// Skipped rows are passed over before the cast to DataRowView below.
				if (IsNewRow(GetGridRowAt(GetGridRows(dataSource), index))) continue;

				FbCommand command = (FbCommand)GetDatabaseCommand(ElleTix.Sys.Config.DbAccess, sql);
				System.Data.DataRow row = (GetDataBoundItem(GetGridRowAt(GetGridRows(dataSource), index)) as System.Data.DataRowView).Row;

				foreach (ElleTix.Sys.No1GridColumn column in columns2)
				{
					// Only fields collected in updatedFields get a parameter, so the parameters
					// match the placeholders in the SET list.
					if (!updatedFields.Contains(GetGridColumnDataField(column).ToString())) continue;
					string paramName = "@" + GetGridColumnDataField(column).ToString();
					object value = row[GetGridColumnDataField(column).ToString()];
					FbDbType dbType = GetColumnDataType(column);
					// VarChar values are always trimmed strings, so a DBNull becomes an empty
					// string. Other types map an empty value to DBNull.
					if (dbType == FbDbType.VarChar)
						command.Parameters.Add(paramName, dbType).Value = value.ToString().Trim();
					else if (value != null && value.ToString().Length != 0)
						command.Parameters.Add(paramName, dbType).Value = value;
					else
						command.Parameters.Add(paramName, dbType).Value = System.DBNull.Value;
				}

				string id = row["PRIMARY_ID"].ToString();
				command.Parameters.Add("@ID", FbDbType.VarChar).Value = id;
				command.Parameters.Add("@USERCREATEDID", FbDbType.VarChar).Value = ElleTix.Db.DbConfig.UserID;
				ExecuteSql2(ElleTix.Sys.Config.DbAccess, command);

				if (StatusLabel != null)
					InvokeRecordPosted(StatusLabel, id);
				// Integer division: with 4 rows, the last row (index 3) reports 75, so progress
				// never reaches 100 here.
				UpdateProgress(index * 100 / GetDataSourceRowCount(dataSource));
			}
			return true;
		}
		
		private bool SaveInserts()
		{
			AppendStatus("Chuẩn bị thêm dữ liệu...");
			UpdateProgress(0);
			// Asks the system catalog whether the table has an AUTOID column, doubling single
			// quotes in the table name.
			string countSql = "SELECT COUNT(*) FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME='" + GetGridTable(dataGrid).ToString().Replace("'", "''") + "' AND RDB$FIELD_NAME = 'AUTOID';";
			if (IsSqlServer(ElleTix.Sys.Config.DbAccess))
				countSql = "SELECT COUNT(*) FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID('" + GetGridTable(dataGrid).ToString().Replace("'", "''") + "') AND NAME = 'AUTOID'";
			bool hasAutoId = (int)GetFirstField6(ElleTix.Sys.Config.DbAccess, countSql) == 1;

			// Post-increment below means the first inserted row gets exactly the value
			// GetMaxAutoId returned, the next row one more.
			long autoId = -1L;
			if (hasAutoId)
				autoId = GetMaxAutoId(GetGridTable(dataGrid).ToString());

			string values = "ID, USERCREATEDID, TIMECREATED, STATUS";
			// Every inserted row gets STATUS 30 and a server-side creation time.
			string parameters = "@ID, @USERCREATEDID, CURRENT_TIMESTAMP, 30";
			for (int m = 0; m < columns2.Count; m++)
			{
				// A checked box whose control has no value drops the column. The same test at the
				// row loop must stay identical, or the parameters won't match the column list.
				if (checkBoxes[m].Checked && GetControlEditValue(controls[m] as ElleTix.Sys.INo1Control) == null) continue;
				values += ", \"" + GetGridColumnDataField(columns2[m]).ToString() + "\"";
				parameters += ", @" + GetGridColumnDataField(columns2[m]).ToString();
			}
			if (hasAutoId)
			{
				values += ", AUTOID";
				parameters += ", @AUTOID";
			}
			string sql = "INSERT INTO \"" + GetGridTable(dataGrid).ToString() + "\"(" + values + ")VALUES(" + parameters + ")";

			DbMapping.STABLEDESCRow STABLEDESCRow = (DbMapping.STABLEDESCRow)GetTableDescription(GetGridTable(dataGrid).ToString());

			for (int index = 0; index < GetRowCount(GetGridRows(dataSource)); index++)
			{
				AppendStatus("Thêm dữ liệu: " + index.ToString() + "/" + GetDataSourceRowCount(dataSource).ToString());
				if (IsNewRow(GetGridRowAt(GetGridRows(dataSource), index))) continue;

				FbCommand command = (FbCommand)GetDatabaseCommand(ElleTix.Sys.Config.DbAccess, sql);
				System.Data.DataRow row = (GetDataBoundItem(GetGridRowAt(GetGridRows(dataSource), index)) as System.Data.DataRowView).Row;

				for (int m = 0; m < columns2.Count; m++)
				{
					ElleTix.Sys.No1GridColumn column = columns2[m];
					CheckBox checkBox = checkBoxes[m];
					if (checkBox.Checked && GetControlEditValue(controls[m] as ElleTix.Sys.INo1Control) == null) continue;
					string paramName = "@" + GetGridColumnDataField(column).ToString();
					object value;
					// A checked box applies the control's value to every row, overriding the row's
					// own cell.
					if (checkBox.Checked)
						value = GetControlEditValue(controls[m] as ElleTix.Sys.INo1Control);
					else
						value = row[GetGridColumnDataField(column).ToString()];
					FbDbType dbType = GetColumnDataType(column);
					if (dbType == FbDbType.VarChar)
						command.Parameters.Add(paramName, dbType).Value = value.ToString().Trim();
					else if (value != null && value.ToString().Length != 0)
						command.Parameters.Add(paramName, dbType).Value = value;
					else
						command.Parameters.Add(paramName, dbType).Value = System.DBNull.Value;
				}

				// A fresh GUID is offered to ApplyRowId, which may replace it through the ref
				// argument.
				string id = System.Guid.NewGuid().ToString();
				((ElleTix.Sys.No1DataGrid)dataGrid).ApplyRowId(row, ref id);
				command.Parameters.Add("@ID", FbDbType.VarChar).Value = id;
				if (hasAutoId)
					command.Parameters.Add("@AUTOID", FbDbType.BigInt).Value = autoId++;
				command.Parameters.Add("@USERCREATEDID", FbDbType.VarChar).Value = ElleTix.Db.DbConfig.UserID;
				ExecuteSql2(ElleTix.Sys.Config.DbAccess, command);

				RaiseRecordSaved(id, true, STABLEDESCRow, -1, null);
				// IsSaved is set after each inserted row, so it is true as soon as one insert has
				// run.
				IsSaved = true;

				if (StatusLabel != null)
					InvokeRecordPosted(StatusLabel, id);
				UpdateProgress(index * 100 / GetDataSourceRowCount(dataSource));
			}
			return true;
		}

		private bool SaveAll()
		{
			bool result = false;
			// Neither path catches exceptions, and both return true once their loop finishes.
			if (configTarget != null) result = SaveUpdates();
			else result = SaveInserts();
			return result;
		}
	}
}
