/*
 * Builds a dialog whose grid is bound through a filtered view to the caller's table. It shows only
 * rows with CAPNHAT 30, and the user's ticks are written straight back into those rows.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace App.Designer
{
    /// <summary>
    /// "Cập nhật code": the code files changed outside the program (CAPNHAT = 30), listed for the user
    /// to choose which are written back to the database; OK keeps the choice in the table's CAPNHAT.
    /// </summary>
    internal class CheckIn : ElleTix.Sys.No1Form
    {
        private readonly DataGridView grid = new DataGridView();

        public CheckIn(DataTable rows)
        {
            Text = "Cập nhật code";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(480, 320);
            grid.Dock = DockStyle.Fill;
            // Only the two columns defined below appear, not every column of the table.
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            DataGridViewCheckBoxColumn update = new DataGridViewCheckBoxColumn();
            update.DataPropertyName = "CAPNHAT";
            update.HeaderText = "Cập nhật";
            // A tick stores 30 and a cleared box stores 0, so the caller reads each choice from
            // CAPNHAT.
            update.TrueValue = 30;
            update.FalseValue = 0;
            update.Width = 70;
            DataGridViewTextBoxColumn content = new DataGridViewTextBoxColumn();
            content.DataPropertyName = "NOIDUNG";
            content.HeaderText = "Nội dung";
            content.ReadOnly = true;
            content.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.Add(update);
            grid.Columns.Add(content);
            // The view does not copy the table, so edits in the grid change the caller's rows.
            DataView changed = new DataView(rows);
            changed.RowFilter = "CAPNHAT = 30";
            grid.DataSource = changed;
            Button ok = new Button();
            ok.Text = "Đồng ý";
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Bottom;
            Controls.Add(grid);
            Controls.Add(ok);
            AcceptButton = ok;
            // Commits a checkbox that is still being edited, so the last click is kept when the
            // form closes.
            FormClosing += delegate { grid.EndEdit(); };
        }
    }
}
