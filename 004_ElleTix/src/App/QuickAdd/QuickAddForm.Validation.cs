/*
 * Checks the rows entered in the quick-add grid before they are accepted, returning true only when
 * every check passes. It first queries the target table once for the ID and values of every column
 * that must be unique, then walks the columns: it validates the matching editor or the grid cells
 * for emptiness, repeats within the grid, and matches against that snapshot, flagging bad rows
 * through the SYSTEM_ERROR cell. After the built-in checks, an optional per-row handler and an
 * optional whole-grid handler can veto the result through a ref cancel flag.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ElleTix.Sys;

namespace App.QuickAdd {
    internal partial class QuickAddForm : ElleTix.Sys.No1Form
    {
        private bool ValidateData()
        {
            AppendStatus("Kiểm tra dữ liệu...");

            // Collects the quoted data fields of the columns that disallow duplicates, comma
            // separated, so a single SELECT can fetch every value the later lookups compare
            // against.
            string columnList = "";
            for (int columnIndex = 0; columnIndex < GetGridColumnCount(columns2); columnIndex++)
            {
                No1GridColumn column = columns2[columnIndex];
                AppendStatus((string)ConcatThree("Kiểm tra dữ liệu: Cột '", GetColumnCaption(column), "'"));
                if (!GetAllowDuplicate(column))
                {
                    if (GetStringLength(columnList) > 0)
                    {
                        columnList = (string)ConcatTwo(columnList, ",");
                    }
                    columnList = (string)ConcatFour(columnList, "\"", GetGridColumnDataField(column).ToString(), "\"");
                }
            }

            // Stays null when no column requires uniqueness; the lookup that reads it is only
            // reached for such columns, so it is never queried while null.
            DataTable existingTable = null;
            if (GetStringLength(columnList) > 0)
            {
                ElleTix.Db.Database database = ElleTix.Sys.Config.DbAccess;
                string[] queryParts = new string[5];
                queryParts[0] = "SELECT ID, ";
                queryParts[1] = columnList;
                queryParts[2] = " FROM \"";
                queryParts[3] = GetGridTable(dataGrid).ToString();
                queryParts[4] = "\"";
                existingTable = (DataTable)GetTableFromDatabase(database, ConcatArray(queryParts));
            }

            // A grid whose only row is the placeholder new row counts as empty. For example, one
            // row that is the new row gives false, while two rows give true whether or not one is
            // the placeholder.
            bool hasRows;
            if (GetRowCount(GetGridRows(dataSource)) == 0)
            {
                hasRows = false;
            }
            else if (GetRowCount(GetGridRows(dataSource)) != 1)
            {
                hasRows = true;
            }
            else
            {
                hasRows = !IsNewRow(GetGridRowAt(GetGridRows(dataSource), 0));
            }

            if (!hasRows)
            {
                ShowWarning("Mời bạn thêm dữ liệu vào lưới!");
                return false;
            }

            StringBuilder errors = new StringBuilder();
            int firstErrorRow = -1;

            // Clears the error flag on every real row first, so flags from an earlier failed run
            // do not survive a corrected retry.
            for (int index = 0; index < GetRowCount(GetGridRows(dataSource)); index++)
            {
                if (!IsNewRow(GetGridRowAt(GetGridRows(dataSource), index)))
                {
                    DataRow dataRow = (DataRow)GetDataRowViewRow(GetDataBoundItem(GetGridRowAt(GetGridRows(dataSource), index)) as DataRowView);
                    SetRowValue(dataRow, "SYSTEM_ERROR", false);
                }
            }

            for (int columnIndex = 0; columnIndex < GetGridColumnCount(columns2); columnIndex++)
            {
                No1GridColumn column = columns2[columnIndex];
                AppendStatus((string)ConcatThree("Kiểm tra dữ liệu: Cột '", GetColumnCaption(column), "'"));

                // A column that accepts both repeats and blanks has nothing to check.
                if (GetAllowDuplicate(column) && GetAllowEmpty(column))
                {
                    continue;
                }

                CheckBox checkBox = checkBoxes[columnIndex];
                // A ticked checkbox means the column's value comes from the shared editor rather
                // than from each grid row. In add mode that editor is not checked. Otherwise an
                // empty editor value stops validation, and focus moves to that editor.
                if (IsCheckBoxChecked(checkBox))
                {
                    if (isAddMode)
                    {
                        continue;
                    }

                    object editValue = GetControlEditValue(controls[columnIndex]);
                    if (editValue == null || GetStringLength(editValue.ToString()) == 0)
                    {
                        ShowWarning(ConcatThree("Trường '", GetColumnCaption(column), "' không được phép trống!"));
                        SelectEditor(columnIndex);
                        return false;
                    }
                }
                else
                {
                    // Only built for columns that must be unique. Columns that allow duplicates
                    // leave it null, but they always skip past the Hashtable and lookup steps
                    // below.
                    Hashtable seenValues = null;
                    if (!GetAllowDuplicate(column))
                    {
                        seenValues = new Hashtable();
                    }

                    for (int rowIndex = 0; rowIndex < GetRowCount(GetGridRows(dataSource)); rowIndex++)
                    {
                        string[] statusParts = new string[6];
                        statusParts[0] = "Kiểm tra dữ liệu: Cột '";
                        statusParts[1] = (string)GetColumnCaption(column);
                        statusParts[2] = "', dòng ";
                        statusParts[3] = rowIndex.ToString();
                        statusParts[4] = "/";
                        statusParts[5] = GetDataGridRowCount(dataSource).ToString();
                        AppendStatus((string)ConcatArray(statusParts));

                        if (IsNewRow(GetGridRowAt(GetGridRows(dataSource), rowIndex)))
                        {
                            continue;
                        }

                        DataRow dataRow = (DataRow)GetDataRowViewRow(GetDataBoundItem(GetGridRowAt(GetGridRows(dataSource), rowIndex)) as DataRowView);
                        string value = (string)TrimString(GetDataRowValue(dataRow, GetGridColumnDataField(column).ToString()).ToString());

                        // The empty-cell check is skipped in add mode, matching the editor branch
                        // above.
                        if (!isAddMode && !GetAllowEmpty(column) && GetStringLength(value) == 0)
                        {
                            ShowWarning(ConcatThree("Trường '", GetColumnCaption(column), "' không được phép trống!"));
                            ImportRows(rowIndex);
                            return false;
                        }

                        if (GetAllowDuplicate(column) || GetStringLength(value) <= 0)
                        {
                            continue;
                        }

                        // Keys are upper-cased, so "abc" and "ABC" count as the same value. The
                        // first occurrence is recorded, and each later one adds a message and
                        // flags its row.
                        string key = (string)ToUpperString(value);
                        if (!HashtableContainsKey(seenValues, key))
                        {
                            HashtableAdd(seenValues, key, null);
                        }
                        else
                        {
                            AppendLine4(errors, ConcatThree("Giá trị '", value, "' bị trùng lặp trên lưới!"));
                            if (firstErrorRow == -1)
                            {
                                firstErrorRow = rowIndex;
                            }
                            SetRowValue(dataRow, "SYSTEM_ERROR", true);
                        }

                        // Any exception raised during the lookup is swallowed, so that row's
                        // database check is simply skipped.
                        try
                        {
                            // Applies when the column shares its data field with configTarget. For
                            // such a column the logic is reversed: the value must already exist,
                            // and the matching record's ID is copied into PRIMARY_ID.
                            bool isConfigTarget = configTarget != null && GetGridColumnDataField(column) == GetGridColumnDataField(configTarget);
                            // Single quotes in the value are doubled so the filter stays one
                            // quoted literal. For example, a value of O'Neil becomes
                            // Code='O''Neil' when the data field is Code.
                            DataRow[] foundRows = (DataRow[])SelectDataRows(existingTable, ConcatFour(GetGridColumnDataField(column).ToString(), "='", ReplaceText(value, "'", "''"), "'"));

                            if (foundRows.Length > 0)
                            {
                                if (isConfigTarget)
                                {
                                    SetRowValue(dataRow, "PRIMARY_ID", GetDataRowValue(foundRows[0], "ID"));
                                }
                                else
                                {
                                    string title;
                                    if (GetStringLength(GetGridTableDescription(dataGrid)) == 0)
                                    {
                                        title = "Giá trị";
                                    }
                                    else
                                    {
                                        // Capitalises only the first character of the table
                                        // description. For example, "item list" becomes "Item
                                        // list" in the message.
                                        title = (string)ConcatTwo(ToUpperString(SubstringRange(GetGridTableDescription(dataGrid), 0, 1)), SubstringFrom(GetGridTableDescription(dataGrid), 1));
                                    }
                                    AppendLine4(errors, ConcatFour(title, " '", value, "' đã tồn tại trong hệ thống!"));
                                    SetRowValue(dataRow, "SYSTEM_ERROR", true);
                                    if (firstErrorRow == -1)
                                    {
                                        firstErrorRow = rowIndex;
                                    }
                                }
                            }
                            else if (isConfigTarget)
                            {
                                string title;
                                if (GetStringLength(GetGridTableDescription(dataGrid)) == 0)
                                {
                                    title = "Giá trị";
                                }
                                else
                                {
                                    title = (string)ConcatTwo(ToUpperString(SubstringRange(GetGridTableDescription(dataGrid), 0, 1)), SubstringFrom(GetGridTableDescription(dataGrid), 1));
                                }
                                AppendLine4(errors, ConcatFour(title, " '", value, "' không tồn tại trong hệ thống!"));
                                SetRowValue(dataRow, "SYSTEM_ERROR", true);
                                if (firstErrorRow == -1)
                                {
                                    firstErrorRow = rowIndex;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // Errors are reported after each column, so validation stops at the first column
                // that produced any. The grid is then positioned at the first offending row.
                if (GetBuilderLength(errors) > 0)
                {
                    ShowWarning(errors.ToString());
                    ImportRows(firstErrorRow);
                    return false;
                }

                // Progress reflects how many columns have been processed. For example, at index 2
                // of 4 columns the value is 200/4 = 50.
                UpdateProgress(columnIndex * 100 / GetGridColumnCount(columns));
            }

            // Gives the parent handler every grid row enumerated from the grid in turn, along with
            // the checkboxes, editors and columns. The first row whose handler sets the cancel
            // flag ends validation with false.
            if (parentView != null)
            {
                AppendStatus("Kiểm tra dữ liệu...");
                int rowNumber = 0;
                IEnumerator enumerator = (IEnumerator)GetEnumerator7(GetGridRows(dataSource));
                try
                {
                    while (MoveNext8(enumerator))
                    {
                        DataGridViewRow gridRow = (DataGridViewRow)GetCurrent(enumerator);
                        rowNumber++;
                        // Row progress is computed as rowNumber*100/row count. For example, the
                        // 3rd of 4 rows gives 75.
                        UpdateProgress(rowNumber * 100 / GetDataGridRowCount(dataSource));
                        bool recordCancel = false;
                        ((ElleTix.Sys.QuickAddRecordValidatingHandler)parentView).Invoke(this, gridRow, checkBoxes, controls, columns, ref recordCancel);
                        if (recordCancel)
                        {
                            return false;
                        }
                    }
                }
                finally
                {
                    // Disposes the enumerator when it supports IDisposable, even if a handler
                    // throws or returns early.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        DisposeObject(disposable);
                    }
                }
            }

            // Runs once on the whole grid, only after all per-row checks have passed. Its cancel
            // flag has the final veto.
            if (ownerForm != null)
            {
                bool cancel = false;
                ((ElleTix.Sys.QuickAddValidatingHandler)ownerForm).Invoke(this, (DataGridView)dataSource, checkBoxes, controls, columns, ref cancel);
                if (cancel)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
