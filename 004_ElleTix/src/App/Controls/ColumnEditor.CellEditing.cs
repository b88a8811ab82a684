/*
 * Configures cell editing in the column grid `bindingSource2`: it tailors each text editor's
 * casing and autocomplete list to its column, adds a new editable row, and checks every row before
 * the columns are accepted. `OnEditingControlShowing` runs each time a cell editor opens and picks
 * settings by comparing the current column index with the `cachedValue` columns.
 * `LoadControlTypes` adds a row to the `cachedValue49` table and then moves the grid's selection
 * and edit focus onto it. `ValidateColumns` stops at the first invalid row and returns false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElleTix.Sys;
using FieldTypes;
using DbMapping;

namespace App.Controls
{
    internal partial class ColumnEditor : UserControl
    {
        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox t;
            AutoCompleteStringCollection autoCompleteCollection;
            int columnIndex;

            t = e.Control as TextBox;
            // Only text-box editors are configured; other editor types keep their defaults.
            if (t == null) return;

            t.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            t.AutoCompleteSource = AutoCompleteSource.CustomSource;
            // The current column decides which casing and autocomplete list apply; every column
            // not handled below gets upper-case input.
            columnIndex = bindingSource2.CurrentCell.ColumnIndex;

            if (columnIndex == cachedValue37.Index)
            {
                t.CharacterCasing = CharacterCasing.Normal;
                t.AutoCompleteCustomSource = cachedValue51;
                return;
            }

            if (columnIndex == cachedValue47.Index)
            {
                t.CharacterCasing = CharacterCasing.Normal;
            }
            else
            {
                t.CharacterCasing = CharacterCasing.Upper;
            }

            // The type-name list is rebuilt each time this editor opens, so it follows the current
            // `GetDatabaseIsSqlServer(Config.DbAccess)` result: SQL Server gets NVARCHAR(255) and
            // DATETIME, other databases get VARCHAR(255) and TIMESTAMP.
            if (columnIndex == cachedValue39.Index)
            { 
                autoCompleteCollection = new AutoCompleteStringCollection();
                autoCompleteCollection.Add("BIGINT");
                autoCompleteCollection.Add("CHAR");
                autoCompleteCollection.Add("CHAR(1)");
                autoCompleteCollection.Add("FLOAT");
                autoCompleteCollection.Add("BLOB");
                autoCompleteCollection.Add("INTEGER");
                autoCompleteCollection.Add("DECIMAL(18, 2)"); 
                autoCompleteCollection.Add("NUMERIC");
                autoCompleteCollection.Add("VARCHAR(36)");
                if (GetDatabaseIsSqlServer(Config.DbAccess))
                {
                    autoCompleteCollection.Add("NVARCHAR(255)");
                    autoCompleteCollection.Add("DATETIME");
                }
                else
                {
                    autoCompleteCollection.Add("VARCHAR(255)"); 
                    autoCompleteCollection.Add("TIMESTAMP");
                }
                autoCompleteCollection.Add("DOUBLE");
                autoCompleteCollection.Add("SMALLINT");
                t.AutoCompleteCustomSource = autoCompleteCollection;
                return;
            }

            if (columnIndex == cachedValue38.Index)
            {
                t.AutoCompleteCustomSource = cachedValue50;
            }
        }

        /// <summary>
        /// Marking the wheel event handled stops the control's default wheel response.
        /// </summary>
        private void HandleMouseWheel(object sender, MouseEventArgs e)
        {   
           ((HandledMouseEventArgs) e).Handled = true; 
        }

        private void LoadControlTypes(object sender, EventArgs e)
        {
            DataRow dr;

            // The new row's only value is set in the `KHAC` column; the grid is refreshed so the
            // bound row appears before it is selected.
            dr = cachedValue49.NewRow();
            dr["KHAC"] = "Khác";
            cachedValue49.Rows.Add(dr);
            bindingSource2.Refresh();
            bindingSource2.ClearSelection();
            bindingSource2.Rows[bindingSource2.Rows.Count - 1].Selected = true;
            bindingSource2.CurrentCell = bindingSource2.Rows[bindingSource2.Rows.Count - 1].Cells[0];
            // Passing true selects the whole text of the first cell, so typing replaces it.
            bindingSource2.BeginEdit(true);
        }

        private void OnRemoveClick(object sender, EventArgs e)
        { 
            InvokeWorkerAction(bindingSource2);
        }

        /// <summary>
        /// Checks rows in grid order. For each row it checks, in this order, a non-empty `TENCOT`,
        /// a control type, a unique name, a caption, and a linked table when the control type is
        /// `ButtonLookup`.
        /// </summary>
        bool ValidateColumns()
        {
            List<string> lstTenCot;
            DataRow row;
            SCOLUMNRow rdata;
            bool flag;
            string sTenCot;

            lstTenCot = new List<string>();
            foreach (DataGridViewRow dr in bindingSource2.Rows)
            {
                row = (dr.DataBoundItem as DataRowView).Row;
                rdata = new SCOLUMNRow(row);

                flag = true;
                sTenCot = row["TENCOT"].ToString();
                // The empty-name and control-type checks always both run, so one row can show two
                // warnings; later checks are skipped once `flag` is false.
                if (sTenCot.Length == 0)
                {
                    ShowWarningMessage("Mời bạn nhập tên cột");
                    flag = false;
                }

                if (GetColumnControlType(rdata).Length == 0)
                {
                    ShowWarningMessage("Mời bạn chọn ControlType");
                    flag = false;
                }

                // Names are compared exactly as stored. For the names A, B, A, the third row fails
                // as a duplicate.
                if (flag && lstTenCot.Contains(sTenCot))
                {
                    ShowWarningMessage("Cột '" + sTenCot + "' bị trùng");
                    flag = false;
                }
                else
                {
                    lstTenCot.Add(sTenCot); 
                }

                if (flag && GetColumnCaption(rdata).Length == 0)
                {
                    ShowWarningMessage("Mời bạn nhập tiêu đề trước");
                    flag = false;
                }

                if (flag && GetColumnControlType(rdata) == FieldTypeNames.ButtonLookup && GetColumnRefTableId(rdata).Length == 0)
                {
                    ShowWarningMessage("Mời bạn chọn bảng liên kết");
                    flag = false;
                }

                // The failing row is selected and scrolled into view before returning, so the user
                // lands on it.
                if (!flag)
                {
                    bindingSource2.ClearSelection();
                    dr.Selected = true;
                    if (!dr.Displayed)
                    {
                        bindingSource2.FirstDisplayedScrollingRowIndex = dr.Index;
                    }
                    return false;
                }
            }
            return true;
        }

        private void UpdateAddButtonState(object sender, System.EventArgs e)
        {
            // Adding is enabled only while at least one grid row is selected.
            addButton.Enabled = bindingSource2.SelectedRows.Count > 0;
        }
    }
}
