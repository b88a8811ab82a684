/*
 * Handles clicks, formatting and edits on the report-field grid, where each bound DataRow
 * describes one field. Clicking a flag column flips that row's value between 30 and 0. For the
 * flag columns in the second group, it also shows or hides the matching columns in columnGrid,
 * columnsSource and mainGrid, matched by column Tag against the row's ID. Cell formatting and
 * caption edits read the same row values, and ApplyReportBaseFilter narrows the data loaded for
 * the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using FieldTypes;
using ElleTix.Sys;
using ElleTix.Db;
using ElleTix.Utils;

namespace ReportTemplates
{
    internal partial class ColumnMappingForm : No1Form, IAddEditForm, ITreeQuickAdd
    {
        private void OnGridCellMouseClick(object c, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            DataRow r;
            string colName;
            string idReplece;
            // Columns in this group only flip the value. They never touch the other grids' column
            // visibility.
            if (e.ColumnIndex == contextMenu.Index || e.ColumnIndex == checkColumnIndex.Index
                || e.ColumnIndex == actionColumnIndex.Index)
            {
                // Header clicks (row -1) return here, so editPanel stays as it was.
                if (e.RowIndex < 0)
                    return;
                r = (reportGrid.Rows[e.RowIndex].DataBoundItem as DataRowView).Row;
                // Number-type rows flip without a prompt because the || short-circuits. Any other
                // type flips only if the user answers Yes.
                if (r["CONTROLTYPE"].ToString() == FieldTypeNames.NumberType
                    || MessageBox.Show("Cột tổng cột phải là cột có giá trị số, bạn có muốn thực hiện không?",
                        Application.ProductName + " " + Application.ProductVersion, MessageBoxButtons.YesNo)
                        == DialogResult.Yes)
                {
                    colName = reportGrid.Columns[e.ColumnIndex].DataPropertyName;
                    // A value that converts to 30 becomes 0, and anything else (0, null, 5)
                    // becomes 30.
                    r[colName] = ConvertToInt(r[colName]) == 30 ? 0 : 30;
                }
            }
            else if (e.ColumnIndex == showColumn.Index || e.ColumnIndex == secondToggleColumnIndex.Index
                     || e.ColumnIndex == searchBox.Index)
            {
                if (e.RowIndex < 0)
                    return;
                r = (reportGrid.Rows[e.RowIndex].DataBoundItem as DataRowView).Row;
                idReplece = r["ID"].ToString();
                // Lookup rows can only filter. Returning here leaves the flag unchanged and skips
                // enabling editPanel.
                if (e.ColumnIndex == showColumn.Index && r["CONTROLTYPE"].ToString() == FieldTypeNames.LookupType)
                {
                    MessageBox.Show("Không thể hiển thị cột này trên báo cáo, chỉ có thể sử dụng để lọc dữ liệu");
                    return;
                }
                colName = reportGrid.Columns[e.ColumnIndex].DataPropertyName;
                r[colName] = ConvertToInt(r[colName]) == 30 ? 0 : 30;

                // Only the first column whose Tag equals the row ID is updated in each grid.
                foreach (DataGridViewColumn col in columnGrid.Columns)
                {
                    if (col.Tag.ToString() == idReplece)
                    {
                        col.Visible = IsStandaloneColumn(r);
                        break;
                    }
                }
                foreach (DataGridViewColumn col in columnsSource.Columns)
                {
                    if (col.Tag.ToString() == idReplece)
                    {
                        // Depends on the NHOM1 value as it stands after the flip above.
                        col.Visible = ConvertToInt(r["NHOM1"]) == 30;
                        break;
                    }
                }
                foreach (DataGridViewColumn col in mainGrid.Columns)
                {
                    if (col.Tag.ToString() == idReplece)
                    {
                        // Requires NHOM1 other than 30, so a row never shows in both columnsSource
                        // and mainGrid. NHOM1=0, NHOM2=30 shows here.
                        col.Visible = ConvertToInt(r["NHOM1"]) != 30 && ConvertToInt(r["NHOM2"]) == 30;
                        break;
                    }
                }
            }
            // Reached after any click in another column, or after a completed toggle.
            editPanel.Enabled = true;
        }

        private void FormatReportCellStyle(object c, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            DataRow r = (reportGrid.Rows[e.RowIndex].DataBoundItem as DataRowView).Row;
            string cltype;
            // Same test as mainGrid visibility, so those rows appear bold and blue.
            if (ConvertToInt(r["NHOM1"]) != 30 && ConvertToInt(r["NHOM2"]) == 30)
            {
                e.CellStyle.Font = new System.Drawing.Font(e.CellStyle.Font, System.Drawing.FontStyle.Bold);
                e.CellStyle.ForeColor = Color.Blue;
            }
            cltype = r["CONTROLTYPE"].ToString();
            if (cltype == FieldTypeNames.NumberType)
            {
                e.CellStyle.BackColor = Color.LightYellow;
                // Number rows with HIENTHI at 30 get light blue instead of light yellow. The
                // return skips the lookup check.
                if (ConvertToInt(r["HIENTHI"]) == 30)
                    e.CellStyle.BackColor = Color.LightBlue;
                return;
            }
            if (cltype == FieldTypeNames.LookupType)
                e.CellStyle.ForeColor = Color.Blue;
        }

        private void SetColumnCaptions(object c, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            DataRow r;
            string idReplece;
            // Enabled before the row and column checks, so any committed cell edit enables it.
            editPanel.Enabled = true;
            if (e.RowIndex < 0 || e.ColumnIndex != captionColumnIndex.Index)
                return;
            r = (reportGrid.Rows[e.RowIndex].DataBoundItem as DataRowView).Row;
            idReplece = r["ID"].ToString();

            foreach (DataGridViewColumn col in columnGrid.Columns)
            {
                if (col.Tag.ToString() == idReplece)
                {
                    // Keeps the matching columnGrid header in step with the edited caption.
                    col.HeaderText = r["CAPTION"].ToString();
                    break;
                }
            }
        }

        private void ApplyReportBaseFilter(object c, ElleTix.Sys.CustomLoadDataArgs e)
        {
            // The leading AND appends this condition to whatever e.Where already holds.
            e.Where += " AND REPORTBASE = 30";
        }
    }
}
