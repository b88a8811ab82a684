/*
 * Validates the rows typed into the quick-add grid before they are saved to the master table, and
 * returns false with a warning at the first failing stage. It first loads the ID and every
 * no-duplicate field of the grid's table from the database. For each column that disallows
 * duplicates or empty values, it checks either the shared editor value or every grid row for
 * blanks, repeats within the grid, and clashes with or lookups against the stored records. It then
 * runs the per-row handler held in ImportPath and the whole-grid handler held in ExportPath.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix.Sys;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Db;
using System.Data;
using System.Data.SqlClient;
using ElleTix.Designer;
using System.Drawing;
using Font = System.Drawing.Font;

namespace DataImport
{
    internal partial class QuickAddForm : No1Form
    {
        /// <summary>
        /// Kiểm tra dữ liệu trên lưới trước khi thêm ào bảng master.
        /// </summary>
        /// <returns>Trả về true nếu dữ liệu hợp lệ, trả về false nếu dữ liệu không hợp lệ</returns>
        private bool ValidateGridData()
        {
            DataGridView gridView = (DataGridView)dataSource;
            UpdateStatus("Kiểm tra dữ liệu...");

            // Builds a comma-separated list of double-quoted field names, one for each column that
            // disallows duplicates, e.g. "CODE","NAME".
            string fieldList = "";
            for (int col = 0; col < comboMenuColumns.Count; col++)
            {
                No1GridColumn column = comboMenuColumns[col];
                UpdateStatus("Kiểm tra dữ liệu: Cột '" + GetColumnCaption(column) + "'");
                if (!GetColumnAllowDuplicate(column))
                {
                    if (fieldList.Length > 0)
                        fieldList = fieldList + ",";
                    fieldList = fieldList + "\"" + GetColumnDataField(column).ToString() + "\"";
                }
            }

            // Stays null when every column allows duplicates; the lookup further down only runs
            // for no-duplicate columns, so it never reaches a null table.
            DataTable table = null;
            if (fieldList.Length > 0)
            {
                Database db = Config.Database;
                table = (DataTable)db.GetDataTable("SELECT ID, " + fieldList + " FROM \"" + GetGridTable(dataGrid).ToString() + "\"");
            }

            // A grid holding only the placeholder new row counts as empty.
            bool hasRows = gridView.Rows.Count != 0 && (gridView.Rows.Count != 1 || !gridView.Rows[0].IsNewRow);
            if (!hasRows)
            {
                ShowWarningMessage("Mời bạn thêm dữ liệu vào lưới!");
                return false;
            }

            StringBuilder errors = new StringBuilder();
            int validateFocusRow = -1;
            // Clears the SYSTEM_ERROR flag on every bound row, so only errors from this run stay
            // marked.
            for (int row = 0; row < gridView.Rows.Count; row++)
            {
                if (!gridView.Rows[row].IsNewRow)
                {
                    DataRow systemError = (gridView.Rows[row].DataBoundItem as DataRowView).Row;
                    SetRowValue(systemError, "SYSTEM_ERROR", false);
                }
            }

            //Kiểm tra dữ liệu_
            for (int col = 0; col < comboMenuColumns.Count; col++)
            {
                No1GridColumn column = comboMenuColumns[col];
                UpdateStatus("Kiểm tra dữ liệu: Cột '" + GetColumnCaption(column) + "'");
                if (!GetColumnAllowDuplicate(column) || !GetColumnAllowEmpty(column))
                {
                    // A checked box means the column takes its value from the shared editor
                    // control instead of from each row, so only that editor is checked, and not at
                    // all in edit mode.
                    if (checkBoxes[col].Checked)
                    {
                        if (isEditMode)
                            continue;

                        object checkedValue = GetControlEditValue((INo1Control)controls[col]);
                        if (checkedValue == null || checkedValue.ToString().Length == 0)
                        {
                            ShowWarningMessage("Trường '" + GetColumnCaption(column) + "' không được phép trống!");
                            SelectEditor(col);
                            return false;
                        }
                    }
                    else
                    {
                        //Kiểm tra dữ liệu trùng lặp
                        Hashtable itemHashtable = GetColumnAllowDuplicate(column) ? null : new Hashtable();
                        for (int row = 0; row < gridView.Rows.Count; row++)
                        {
                            UpdateStatus("Kiểm tra dữ liệu: Cột '" + GetColumnCaption(column) + "', dòng " + row + "/" + gridView.Rows.Count);
                            if (gridView.Rows[row].IsNewRow)
                                continue;

                            DataRow dataRow = (gridView.Rows[row].DataBoundItem as DataRowView).Row;
                            string strValue = dataRow[GetColumnDataField(column).ToString()].ToString().Trim();
                            // Blank values are rejected only when not in edit mode; ImportBatch
                            // gets the index of the offending row.
                            if (!isEditMode && !GetColumnAllowEmpty(column) && strValue.Length == 0)
                            {
                                ShowWarningMessage("Trường '" + GetColumnCaption(column) + "' không được phép trống!");
                                ImportBatch(row);
                                return false;
                            }

                            if (GetColumnAllowDuplicate(column) || strValue.Length <= 0)
                                continue;

                            // Upper-casing the key makes the in-grid duplicate check ignore case,
                            // so "abc" and "ABC" collide.
                            string key = strValue.ToUpper();
                            if (itemHashtable.ContainsKey(key))
                            {
                                errors.AppendLine("Giá trị '" + strValue + "' bị trùng lặp trên lưới!");
                                // Only the first offending row is kept, so ImportBatch is later
                                // given the earliest error row.
                                if (validateFocusRow == -1)
                                    validateFocusRow = row;
                                SetRowValue(dataRow, "SYSTEM_ERROR", true);
                            }
                            else
                            {
                                itemHashtable.Add(key, null);
                            }

                            // Kiểm tra dữ liệu nhập vào:
                            try
                            {
                                // foundIt marks the column bound to editingColumn. For that column
                                // the value must already exist in the database, and its ID is
                                // copied to PRIMARY_ID. For any other column the value must not
                                // exist yet.
                                bool foundIt = editingColumn != null && GetColumnDataField(column) == GetColumnDataField(editingColumn);
                                // Single quotes are doubled for the DataTable filter, so O'Neil
                                // becomes O''Neil inside the quoted literal.
                                DataRow[] rows = table.Select(GetColumnDataField(column).ToString() + "='" + strValue.Replace("'", "''") + "'");
                                if (rows.Length <= 0)
                                {
                                    if (foundIt)
                                    {
                                        string description = (string)GetGridTableDescription(dataGrid);
                                        // The table description is capitalised for the message,
                                        // e.g. "khách hàng" becomes "Khách hàng"; an empty
                                        // description falls back to "Giá trị".
                                        string ErrorMessage = (description.Length == 0 ? "Giá trị" : description.Substring(0, 1).ToUpper() + description.Substring(1)) + " '" + strValue + "' không tồn tại trong hệ thống!";
                                        errors.AppendLine(ErrorMessage);
                                        SetRowValue(dataRow, "SYSTEM_ERROR", true);
                                        if (validateFocusRow == -1)
                                            validateFocusRow = row;
                                    }
                                }
                                else if (foundIt)
                                {
                                    // Takes the ID of the first match only, if several stored rows
                                    // hold the same value.
                                    SetRowValue(dataRow, "PRIMARY_ID", rows[0]["ID"]);
                                }
                                else
                                {
                                    string description = (string)GetGridTableDescription(dataGrid);
                                    string ErrorMessage = (description.Length == 0 ? "Giá trị" : description.Substring(0, 1).ToUpper() + description.Substring(1)) + " '" + strValue + "' đã tồn tại trong hệ thống!";
                                    errors.AppendLine(ErrorMessage);
                                    SetRowValue(dataRow, "SYSTEM_ERROR", true);
                                    if (validateFocusRow == -1)
                                        validateFocusRow = row;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any failure from the filter or the lookup is reported as a row
                                // error instead of ending validation.
                                errors.AppendLine(ex.Message);
                                SetRowValue(dataRow, "SYSTEM_ERROR", true);
                                if (validateFocusRow == -1)
                                    validateFocusRow = row;
                            }
                        }
                    }

                    // Errors are checked after each column, so validation stops at the first
                    // column that has any.
                    if (errors.Length > 0)
                    {
                        ShowWarningMessage(errors.ToString());
                        ImportBatch(validateFocusRow);
                        return false;
                    }

                    // Progress is scaled by columns.Count, e.g. col 2 of 8 gives 25.
                    UpdateProgress(col * 100 / columns.Count);
                }
            }

            // Gọi sự kiện tuỳ biến kiểm tra hợp lệ dữ liệu nhập vào:
            if (ImportPath != null)
            {
                UpdateStatus("Kiểm tra dữ liệu...");
                int index = 0;
                // The foreach also visits the placeholder new row; the last row brings progress to
                // 100.
                foreach (DataGridViewRow gridRow in gridView.Rows)
                {
                    index++;
                    UpdateProgress(index * 100 / gridView.Rows.Count);
                    // Each row starts with a fresh false flag, and the handler sets it through the
                    // ref argument; the first row it marks ends validation.
                    bool hasError = false;
                    ((QuickAddRecordValidatingHandler)ImportPath)(this, gridRow, checkBoxes, controls, columns, ref hasError);
                    if (hasError)
                        return false;
                }
            }

            if (ExportPath != null)
            {
                // The whole-grid handler runs once, after every per-row check has passed.
                bool hasError = false;
                ((QuickAddValidatingHandler)ExportPath)(this, gridView, checkBoxes, controls, columns, ref hasError);
                if (hasError)
                    return false;
            }

            // Reached only when every column check and both handlers passed.
            return true;
        }
    }
}
