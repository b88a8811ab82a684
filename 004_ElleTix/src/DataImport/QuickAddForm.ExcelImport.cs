/*
 * Imports rows from the first worksheet of a chosen Excel file into the grid's bound DataTable.
 * The header cells in row 0 are shown in a mapping dialog, and the user's choices become a map
 * from grid column to Excel column index. For each combo-menu column, display texts with no
 * matching ID are collected, and the user may add them to that column's source table before the
 * lists are reloaded. Each later Excel row is then converted by column type and appended only when
 * it yields at least one value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Aspose.Cells;
using DbMapping;
using ExcelImport;
using GridQuickAdd;
using ElleTix.Db;
using ElleTix.Sys;

namespace DataImport
{
	internal partial class QuickAddForm : No1Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ImportExcelFile()
		{
			var dialog = new OpenFileDialog();
			dialog.Filter = "Excel file (*.xls, *.xlsx)|*.xls;*.xlsx";
			if (dialog.ShowDialog() != DialogResult.OK) return;
			var workbook = new Workbook();
			try
			{
				workbook.Open(dialog.FileName);
			}
			catch
			{
				ShowWarningMessage("Lỗi không thể đọc file!");
				return;
			}
			var worksheet = workbook.Worksheets[0];
			var data = new DataTable();
			data.Columns.Add("EXCEL", typeof(string));
			data.Columns.Add("DULIEU", typeof(string));
			// MaxColumn is the zero-based last column, so +1 gives the count; row position in data
			// therefore equals the Excel column index, which the mapping loop below relies on.
			for (var i = 0; i < worksheet.Cells.MaxColumn + 1; i++)
			{
				var row = data.NewRow();
				row["EXCEL"] = worksheet.Cells[0, i].StringValue == null ? "" : worksheet.Cells[0, i].StringValue.Trim();
				data.Rows.Add(row);
			}
			var excelForm = new ExcelColumnMappingForm(data, (DataGridView)dataSource);
			if (excelForm.ShowDialog() != DialogResult.OK)
				return;

			var grid = (DataGridView)dataSource;
			var columnIndexes = new Dictionary<DataGridViewColumn, int>();
			var columnsByHeader = new Dictionary<string, DataGridViewColumn>();
			foreach (DataGridViewColumn column in grid.Columns)
			{
				// Add throws if two grid columns share the same header text.
				columnsByHeader.Add(column.HeaderText, column);
			}
			var excelColumn = 0;
			foreach (DataRow row in data.Rows)
			{
				// An empty DULIEU means the user left this Excel column unmapped; excelColumn
				// still advances, so mapping rows 0 and 2 records indexes 0 and 2.
				if (row["DULIEU"].ToString().Trim().Length > 0)
				{
					var header = row["DULIEU"].ToString();
					// The indexer throws if the chosen text matches no grid header.
					columnIndexes.Add(columnsByHeader[header], excelColumn);
				}
				excelColumn++;
			}

			var comboColumns = new List<DataGridViewComboMenuColumn>();
			foreach (DataGridViewColumn column in grid.Columns)
			{
				if (columnIndexes.ContainsKey(column))
				{
					// comboMenuColumns and checkBoxes are paired by index k; the box for a mapped
					// column is cleared.
					for (var k = 0; k < comboMenuColumns.Count; k++)
					{
						if (GetColumnDataField(comboMenuColumns[k]).ToString() == column.DataPropertyName)
						{
							checkBoxes[k].Checked = false;
							break;
						}
					}
				}
				if (column is DataGridViewComboMenuColumn)
					comboColumns.Add(column as DataGridViewComboMenuColumn);
			}
			var table = grid.DataSource as DataTable;

			foreach (var comboColumn in comboColumns)
			{
				var missing = new Dictionary<string, string>();
				for (var rowIndex = 1; rowIndex < worksheet.Cells.MaxRow + 1; rowIndex++)
				{
					if (columnIndexes.ContainsKey(comboColumn))
					{
						var text = worksheet.Cells[rowIndex, columnIndexes[comboColumn]].StringValue;
						if (text == null)
							text = "";
						text = text.Trim();
						var keyValue = (string)LookupIdByDisplay(comboColumn, text);
						if (keyValue == null || keyValue.Length == 0)
						{
							// Upper-casing makes "abc" and "ABC" one entry that keeps the first
							// spelling; blank cells are never offered.
							var key = text.ToUpper();
							if (key.Length > 0 && !missing.ContainsKey(key))
								missing.Add(key, text);
						}
					}
				}
				if (missing.Count <= 0)
					continue;

				var tableName = (string)GetComboTableName(comboColumn);
				var config = (TableAddEditConfig)LoadTableConfig(tableName);
				var tableDesc = (STABLEDESCRow)LoadTableDesc(tableName);
				var question = "Dữ liệu excel bạn vừa chọn có một số '" + GetDescription(tableDesc) + "' chưa tồn tại trong hệ thống" + Environment.NewLine + "Bạn có muốn thêm vào không?";
				if ((DialogResult)ShowYesNoMessage(question) != DialogResult.Yes)
					continue;

				// With no config or with AllowQuickAddEdit set, names are entered in a simple
				// list; otherwise a grid editor is used.
				if (config == null || config.AllowQuickAddEdit)
				{
					var quickAdd = new ItemQuickAddForm(tableName, (string)GetDescription(tableDesc));
					quickAdd.DisplaySortedValues(missing);
					if (quickAdd.ShowDialog() != DialogResult.OK)
						continue;
					// Each inserted name takes the next AUTOID, so with a starting value of 5 two
					// names get 5 and 6.
					var autoId = (long)GetMaxAutoIdFor(tableName);
					var savedDesc = (STABLEDESCRow)LoadTableDesc(tableName);
					foreach (var name in quickAdd.GetItemNames())
					{
						var id = Guid.NewGuid().ToString();
						var parentId = "";
						var parentDir = "";
						// Single quotes are doubled for the SQL literal, and NULL is written when
						// no image is chosen.
						var imageId = quickAdd.SImageId == null ? "NULL" : "'" + quickAdd.SImageId.ToString().Replace("'", "''") + "'";
						var sortOrder = (string)GetTreeSortOrder("", tableName);
						var columns = "ID, AUTOID, NAME, ITEMTYPE, SORTORDER, SIMAGEID, PARENTID, PARENTDIR, STATUS, TIMECREATED, USERCREATEDID";
						// The N prefix is added only on SQL Server, so the name is sent as a
						// Unicode literal there.
						var values = "'" + id + "', " + autoId + ", " + (IsDatabaseSqlServer(ElleTix.Sys.Config.Connection) ? "N" : "") + "'" + name.Replace("'", "''") + "', " + "0" + ", '" + sortOrder + "', " + imageId + ", '" + parentId + "', '" + parentDir + "', 30, CURRENT_TIMESTAMP, '" + DbConfig.UserID + "'";
						var sql = "INSERT INTO \"" + tableName + "\"(" + columns + ") VALUES(" + values + ")";
						ExecuteSql(ElleTix.Sys.Config.Connection, sql);
						RaiseRecordSaved(id, true, savedDesc, -1, null);
						autoId++;
					}
					HasImportedRows = true;
					// The reload lets the final row loop resolve the newly added names to IDs.
					ReloadItems(comboColumn);
					RefreshComboColumn(comboColumn);
				}
				else
				{
					var gridQuickAdd = new GridQuickAddForm(missing, config, (string)GetDescription(tableDesc));
					gridQuickAdd.ShowDialog();
					// Only the RowDeleted flag from the grid editor triggers a reload here.
					if (gridQuickAdd.RowDeleted)
					{
						HasImportedRows = true;
						ReloadItems(comboColumn);
						RefreshComboColumn(comboColumn);
					}
				}
			}

			// Data rows run from 1 through MaxRow inclusive, because row 0 holds the headers.
			for (var rowIndex = 1; rowIndex < worksheet.Cells.MaxRow + 1; rowIndex++)
			{
				var hasValue = false;
				var newRow = table.NewRow();
				foreach (var column in columnIndexes.Keys)
				{
					var text = Convert.ToString(worksheet.Cells[rowIndex, columnIndexes[column]].StringValue ?? "").Trim();
					if (column is DataGridViewCheckBoxColumn)
					{
						// TRUE, 1 or 30, in any case, become 30 and anything else becomes 0;
						// checkbox cells never mark the row as having a value.
						if (text.ToUpper() == "TRUE" || text.ToUpper() == "1" || text.ToUpper() == "30")
							newRow[column.DataPropertyName] = 30;
						else
							newRow[column.DataPropertyName] = 0;
					}
					else if (column is DataGridViewGridLookupColumn)
					{
						var lookupColumn = column as DataGridViewGridLookupColumn;
						var keyValue = (string)LookupGridIdByDisplay(lookupColumn, text);
						// Text with no matching ID is stored as an empty string and does not count
						// as a value.
						if (keyValue == null || keyValue.Length == 0)
						{
							newRow[column.DataPropertyName] = "";
						}
						else
						{
							newRow[column.DataPropertyName] = keyValue;
							hasValue = true;
						}
					}
					else if (column is DataGridViewComboMenuColumn)
					{
						var comboColumn = column as DataGridViewComboMenuColumn;
						var keyValue = (string)LookupIdByDisplay(comboColumn, text);
						if (keyValue == null || keyValue.Length == 0)
						{
							newRow[column.DataPropertyName] = "";
						}
						else
						{
							newRow[column.DataPropertyName] = keyValue;
							hasValue = true;
						}
					}
					else
					{
						// If a text cannot be assigned to the column's type, the exception is
						// swallowed and the field keeps its default.
						try
						{
							newRow[column.DataPropertyName] = text;
							hasValue = hasValue || text.Length > 0;
						}
						catch
						{
						}
					}
				}
				// A row whose cells are all blank or unmatched is dropped.
				if (hasValue)
					table.Rows.Add(newRow);
			}
			grid.Refresh();
		}
	}
}
