/*
 * Handles clicks and formatting for a grid whose rows are report fields. Toggle columns flip a row
 * value between 30 and 0. After a toggle, the columns in three other grids whose Tag matches the
 * row ID are shown or hidden. Formatting styles each row by its NHOM1, NHOM2, HIENTHI and control
 * type values. Clicks generally enable columnsChanged.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys;

namespace ReportTemplates
{
    internal partial class ReportTemplateEditForm : ElleTix.Sys.No1Form, ElleTix.Sys.IAddEditForm, ElleTix.Sys.ITreeQuickAdd
    {
        /// <summary>
        /// For the three columns in the first branch, the toggle runs only if the row is a number
        /// field or the user answers Yes to the question.
        /// </summary>
        private void HandleCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataRow r;
            string name, id;

            if (e.RowIndex >= 0 &&
                (e.ColumnIndex == dropDownTypeKey.Index ||
                e.ColumnIndex == indexField.Index ||
                e.ColumnIndex == alignField.Index))
            {
                // The grid row's DataBoundItem is a DataRowView, and its Row holds the values
                // being edited.
                r = (bindingSource.Rows[e.RowIndex].DataBoundItem as DataRowView).Row;

                if (r["CONTROLTYPE"].ToString() == FieldTypes.FieldTypeRegistry.NumberTypeName ||
                    ShowYesNoQuestion("Cột tổng cột phải là cột có giá trị số, bạn có muốn thực hiện không?") == DialogResult.Yes)
                {
                    // The clicked column's DataPropertyName names the row field, so one toggle
                    // serves all three columns: 30 becomes 0, and any other value becomes 30.
                    name = bindingSource.Columns[e.ColumnIndex].DataPropertyName;
                    r[name] = Convert.ToInt32(r[name]) == 30 ? 0 : 30;
                }
            }
            else if (e.RowIndex >= 0 &&
                (e.ColumnIndex == checkBoxTypeKey.Index ||
                e.ColumnIndex == totalColumnTypeKey.Index ||
                e.ColumnIndex == reportTypeKey.Index))
            {
                r = (bindingSource.Rows[e.RowIndex].DataBoundItem as DataRowView).Row;
                id = r["ID"].ToString();

                // A lookup field cannot be toggled in the checkbox column. This returns before the
                // toggle and before columnsChanged is enabled.
                if (e.ColumnIndex == checkBoxTypeKey.Index &&
                    r["CONTROLTYPE"].ToString() == FieldTypes.FieldTypeRegistry.LookupTypeName)
                {
                    System.Windows.Forms.MessageBox.Show("Không thể hiển thị cột này trên báo cáo, chỉ có thể sử dụng để lọc dữ liệu");
                    return;
                }

                name = bindingSource.Columns[e.ColumnIndex].DataPropertyName;
                r[name] = Convert.ToInt32(r[name]) == 30 ? 0 : 30;

                foreach (DataGridViewColumn column in columnsGrid.Columns)
                {
                    // Only the first column whose Tag text equals the row ID is updated.
                    if (column.Tag.ToString() == id)
                    {
                        // The visibility here comes from IsOnlyFirstGroupVisible, evaluated on the
                        // already toggled row.
                        column.Visible = IsOnlyFirstGroupVisible(r);
                        break;
                    }
                }

                foreach (DataGridViewColumn column in gridColumnTarget.Columns)
                {
                    if (column.Tag.ToString() == id)
                    {
                        // In gridColumnTarget the field is visible only when NHOM1 is 30.
                        column.Visible = Convert.ToInt32(r["NHOM1"]) == 30;
                        break;
                    }
                }

                foreach (DataGridViewColumn column in detailGrid.Columns)
                {
                    if (column.Tag.ToString() == id)
                    {
                        // If NHOM1 and NHOM2 are both 30, the field shows in gridColumnTarget but
                        // not in detailGrid.
                        column.Visible = Convert.ToInt32(r["NHOM1"]) != 30 && Convert.ToInt32(r["NHOM2"]) == 30;
                        break;
                    }
                }
            }

            // This is also reached for header clicks (RowIndex -1) and clicks on other columns.
            columnsChanged.Enabled = true;
        }

        private void ApplyReportBaseFilter(object sender, CustomLoadDataArgs e)
        {
            // The clause is appended to whatever condition e.Where already holds.
            e.Where = e.Where + " AND REPORTBASE = 30";
        }

        private void FormatReportCell(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataRow r;
            string controlType;
            DataRowView view;

            // Header rows and rows with no DataRowView behind them keep their default style.
            if (e.RowIndex < 0 || (view = bindingSource.Rows[e.RowIndex].DataBoundItem as DataRowView) == null)
                return;

            r = view.Row;

            // Either group flag makes the row bold, and only NHOM2 at 30 adds blue text.
            if (Convert.ToInt32(r["NHOM1"]) == 30 || Convert.ToInt32(r["NHOM2"]) == 30)
            {
                e.CellStyle.Font = new System.Drawing.Font(e.CellStyle.Font, System.Drawing.FontStyle.Bold);

                if (Convert.ToInt32(r["NHOM2"]) == 30)
                    e.CellStyle.ForeColor = Color.Blue;
            }

            controlType = r["CONTROLTYPE"].ToString();

            if (controlType == FieldTypes.FieldTypeRegistry.NumberTypeName)
            {
                e.CellStyle.BackColor = Color.LightYellow;

                // A number field with HIENTHI at 30 gets light blue in place of light yellow.
                if (Convert.ToInt32(r["HIENTHI"]) == 30)
                    e.CellStyle.BackColor = Color.LightBlue;
            }
            else if (controlType == FieldTypes.FieldTypeRegistry.LookupTypeName)
            {
                e.CellStyle.ForeColor = Color.Blue;
            }
        }

        private void HandleCellValueClick(object sender, DataGridViewCellEventArgs e)
        {
            DataRow r;
            string id;

            // This runs before the index check, so every click enables columnsChanged, including
            // header clicks.
            columnsChanged.Enabled = true;

            // Only a click in the DNTJcs7siof column copies the row's CAPTION into the header of
            // the matching columnsGrid column.
            if (e.RowIndex < 0 || e.ColumnIndex != DNTJcs7siof.Index)
                return;

            r = (bindingSource.Rows[e.RowIndex].DataBoundItem as DataRowView).Row;
            id = r["ID"].ToString();

            foreach (DataGridViewColumn column in columnsGrid.Columns)
            {
                if (column.Tag.ToString() == id)
                {
                    column.HeaderText = r["CAPTION"].ToString();
                    break;
                }
            }
        }
    }
}
