/*
 * Imports the first worksheet of a user-chosen Excel file as new rows of the grid's DataTable. The
 * header row becomes a mapping table that ExcelColumnMapForm pairs with grid column headers,
 * giving a map from each grid column to its Excel column index. For combo columns, cell texts that
 * resolve to no id can first be added as catalog records, through either a direct INSERT after a
 * nested QuickAddForm or a separate QuickAddForms dialog. The combo data is then reloaded, and
 * each data row is converted per column type and added only if it holds real data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;
using DbMapping;

namespace App.QuickAdd
{
    internal partial class QuickAddForm : No1Form
    {
        /// <summary>
        /// Returns without changes if the user cancels any dialog or the file cannot be opened.
        /// </summary>
        private void ImportExcelFile()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel file (*.xls, *.xlsx)|*.xls;*.xlsx";
            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            Aspose.Cells.Workbook wb = new Aspose.Cells.Workbook();
            try
            {
                // Any exception from opening the file becomes a warning and ends the import.
                wb.Open(dlg.FileName);
            }
            catch
            {
                ShowWarning("Lỗi không thể đọc file!");
                return;
            }
            // Only the first worksheet is read.
            Aspose.Cells.Worksheet ws = wb.Worksheets[0];

            // mapTable holds one row per Excel column, in column order, so a row's position equals
            // its Excel column index; EXCEL holds the trimmed header from row 0 and DULIEU is
            // later read back as a grid column header text.
            DataTable mapTable = new DataTable();
            mapTable.Columns.Add("EXCEL", typeof(string));
            mapTable.Columns.Add("DULIEU", typeof(string));
            // MaxDataColumn is the zero-based index of the last used column, so columns A to D
            // give 3 + 1 = 4 mapping rows.
            for (int excelCol = 0; excelCol < ws.Cells.MaxDataColumn + 1; excelCol++)
            {
                DataRow mapRow = mapTable.NewRow();
                string title = ws.Cells[0, excelCol].StringValue;
                mapRow["EXCEL"] = title == null ? "" : title.Trim();
                mapTable.Rows.Add(mapRow);
            }

            // The cast throws if dataSource is not a DataGridView.
            DataGridView grid = (DataGridView)dataSource;
            ExcelColumnImport.ExcelColumnMapForm mapForm = new ExcelColumnImport.ExcelColumnMapForm(mapTable, grid);
            if (mapForm.ShowDialog() != DialogResult.OK)
                return;

            Dictionary<DataGridViewColumn, int> columnMap = new Dictionary<DataGridViewColumn, int>();
            // Dictionary.Add throws if two grid columns share the same header text.
            Dictionary<string, DataGridViewColumn> columnsByHeader = new Dictionary<string, DataGridViewColumn>();
            foreach (DataGridViewColumn column in grid.Columns)
                columnsByHeader.Add(column.HeaderText, column);

            int excelIndex = 0;
            foreach (DataRow mapRow in mapTable.Rows)
            {
                // A blank DULIEU skips that Excel column, but excelIndex still advances so it
                // stays equal to the Excel column index; if the third row maps to a grid header,
                // that column maps to index 2. Mapping two Excel columns to one grid column throws
                // in Add.
                if (mapRow["DULIEU"].ToString().Trim().Length > 0)
                    columnMap.Add(columnsByHeader[mapRow["DULIEU"].ToString()], excelIndex);
                excelIndex++;
            }

            List<DataGridViewComboMenuColumn> comboColumns = new List<DataGridViewComboMenuColumn>();
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (columnMap.ContainsKey(column))
                {
                    // columns2 and checkBoxes are used as parallel lists: the first entry whose
                    // data field matches the mapped column's DataPropertyName has the checkbox at
                    // the same index cleared.
                    for (int k = 0; k < columns2.Count; k++)
                    {
                        if (GetGridColumnDataField(columns2[k]).ToString() == column.DataPropertyName)
                        {
                            checkBoxes[k].Checked = false;
                            break;
                        }
                    }
                }
                if (column is DataGridViewComboMenuColumn)
                    comboColumns.Add(column as DataGridViewComboMenuColumn);
            }
            DataTable gridTable = grid.DataSource as DataTable;

            #region add missing catalog values
            foreach (DataGridViewComboMenuColumn comboColumn in comboColumns)
            {
                Dictionary<string, string> missingValues = new Dictionary<string, string>();
                // Row 0 is the header, so data starts at row 1; an unmapped combo column skips
                // every row.
                for (int row = 1; row < ws.Cells.MaxDataRow + 1; row++)
                {
                    if (!columnMap.ContainsKey(comboColumn))
                        continue;

                    string text = ws.Cells[row, columnMap[comboColumn]].StringValue;
                    if (text == null)
                        text = "";
                    text = text.Trim();
                    string foundId = LookupIdByDisplay(comboColumn, text);
                    if (foundId == null || foundId.Length == 0)
                    {
                        // Keys are upper-cased, so "abc" and "ABC" count once, keeping the first
                        // spelling seen; empty cells are never collected.
                        string key = text.ToUpper();
                        if (key.Length > 0 && !missingValues.ContainsKey(key))
                            missingValues.Add(key, text);
                    }
                }

                // No prompt is shown when every text already resolves to an id.
                if (missingValues.Count <= 0)
                    continue;

                string tableName = GetComboTableName(comboColumn);
                TableAddEditConfig addEditConfig = GetTableAddEditConfig(tableName);
                STABLEDESCRow tableDesc = GetTableDescription(tableName);
                if (ShowYesNoMessage("Dữ liệu excel bạn vừa chọn có một số '" + GetDescription(tableDesc) + "' chưa tồn tại trong hệ thống" + Environment.NewLine + "Bạn có muốn thêm vào không?") != DialogResult.Yes)
                    continue;

                // With no config, or with quick add allowed, names are inserted here directly;
                // otherwise the separate QuickAddForms dialog does the saving.
                if (addEditConfig == null || addEditConfig.AllowQuickAddEdit)
                {
                    App.QuickAdd.QuickAddForm quickForm = new App.QuickAdd.QuickAddForm(tableName, GetDescription(tableDesc));
                    quickForm.DisplayNames(missingValues);
                    if (quickForm.ShowDialog() == DialogResult.OK)
                    {
                        // autoId rises by one per inserted name: if GetMaxAutoId returns 40, three
                        // names get 40, 41 and 42.
                        long autoId = GetMaxAutoId(tableName);
                        STABLEDESCRow savedDesc = GetTableDescription(tableName);
                        foreach (string name in quickForm.Names())
                        {
                            string id = Guid.NewGuid().ToString();
                            string parentId = "";
                            string parentDir = "";
                            // imageId is either the SQL literal NULL or a quoted value.
                            string imageId = GetProvider(quickForm) == null ? "NULL" : "'" + GetProvider(quickForm).ToString() + "'";
                            string sortOrder = LookupSortOrder("", tableName);

                            // The values must follow the column order in the INSERT below. Quotes
                            // in the name are doubled, and on SQL Server the N prefix makes it a
                            // Unicode literal; ITEMTYPE is 0 and STATUS is 30.
                            string values = "'" + id + "', " + autoId.ToString() + ", "
                                + (IsSqlServer(ElleTix.Sys.Config.DbAccess) ? "N" : "") + "'" + name.Replace("'", "''") + "', "
                                + 0.ToString() + ", '" + sortOrder + "', " + imageId
                                + ", '" + parentId + "', '" + parentDir + "', 30, CURRENT_TIMESTAMP, '" + DbConfig.UserID + "'";
                            string sql = "INSERT INTO \"" + tableName + "\"("
                                + "ID, AUTOID, NAME, ITEMTYPE, SORTORDER, SIMAGEID, PARENTID, PARENTDIR, STATUS, TIMECREATED, USERCREATEDID"
                                + ") VALUES(" + values + ")";
                            ExecuteSql(ElleTix.Sys.Config.DbAccess, sql);
                            RaiseRecordSaved(id, true, savedDesc, -1, null);
                            autoId++;
                        }
                        hasChanges = true;
                        // Reloading before the row import lets the lookups below resolve the names
                        // just added.
                        ReloadComboData(comboColumn);
                        ReloadColumn(comboColumn);
                    }
                }
                else
                {
                    QuickAddForms.QuickAddForm addForm = new QuickAddForms.QuickAddForm(missingValues, addEditConfig, GetDescription(tableDesc));
                    addForm.ShowDialog();
                    // Only HasChanges is checked, so nothing is reloaded when that dialog saved
                    // nothing.
                    if (addForm.HasChanges)
                    {
                        hasChanges = true;
                        ReloadComboData(comboColumn);
                        ReloadColumn(comboColumn);
                    }
                }
            }
            #endregion

            #region import rows
            for (int row = 1; row < ws.Cells.MaxDataRow + 1; row++)
            {
                bool hasData = false;
                DataRow newRow = gridTable.NewRow();
                foreach (DataGridViewColumn column in columnMap.Keys)
                {
                    // Convert.ToString turns a null cell value into an empty string, so Trim
                    // cannot fail.
                    string text = Convert.ToString(ws.Cells[row, columnMap[column]].StringValue).Trim();
                    if (column is DataGridViewCheckBoxColumn)
                    {
                        // "TRUE", "1" or "30", in any case, becomes 30 and anything else 0; a
                        // checkbox value alone never marks the row as having data.
                        newRow[column.DataPropertyName] = (text.ToUpper() == "TRUE" || text.ToUpper() == "1" || text.ToUpper() == "30") ? 30 : 0;
                    }
                    else if (column is DataGridViewGridLookupColumn)
                    {
                        string foundId = LookupIdByDisplayGrid(column as DataGridViewGridLookupColumn, text);
                        // Text with no matching id is stored as an empty string and does not count
                        // as data.
                        if (foundId == null || foundId.Length == 0)
                            newRow[column.DataPropertyName] = "";
                        else
                        {
                            newRow[column.DataPropertyName] = foundId;
                            hasData = true;
                        }
                    }
                    else if (column is DataGridViewComboMenuColumn)
                    {
                        string foundId = LookupIdByDisplay(column as DataGridViewComboMenuColumn, text);
                        if (foundId == null || foundId.Length == 0)
                            newRow[column.DataPropertyName] = "";
                        else
                        {
                            newRow[column.DataPropertyName] = foundId;
                            hasData = true;
                        }
                    }
                    else
                    {
                        // A failed assignment, such as text that does not fit the column type, is
                        // ignored and the field keeps its default.
                        try
                        {
                            newRow[column.DataPropertyName] = text;
                            hasData = hasData || text.Length > 0;
                        }
                        catch
                        {
                        }
                    }
                }
                // Rows with only blanks, unresolved lookups or checkbox values are not added.
                if (hasData)
                    gridTable.Rows.Add(newRow);
            }
            #endregion

            grid.Refresh();
        }
    }
}
