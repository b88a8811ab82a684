using System.Data;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// A detail table's page of the management form designer (ReportDesigner.ReportSettingsControl,
    /// the tools window's page for QUAN_TRI forms): the detail table's columns with the caption the
    /// management page shows, whether it shows them, and their report option. The settings are kept
    /// in the form's layout (AELAYOUT: rows of CAPTION, TABLEID, DATA) as the row of its table.
    /// </summary>
    public class TreeMgDetail : UserControl
    {
        private readonly STABLEDESCRow table;
        private readonly DataGridView grid = new DataGridView();

        public TreeMgDetail(STABLEDESCRow table, DataTable layout)
        {
            this.table = table;
            grid.Name = "grDetail";
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoGenerateColumns = false;
            grid.BackgroundColor = System.Drawing.Color.White;
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "NAME", HeaderText = "Cột dữ liệu", Name = "colCot", ReadOnly = true, Width = 200 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "CAPTION", HeaderText = "Tiêu đề", Name = "colTieuDe", Width = 200 });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "USE", HeaderText = "Sử dụng", Name = "colSuDung", TrueValue = 30, FalseValue = 0 });
            DataGridViewComboBoxColumn report = new DataGridViewComboBoxColumn { DataPropertyName = "AUTOREPORT", HeaderText = "Báo cáo", Name = "colReport", Width = 120 };
            report.Items.AddRange("", "SHOW", "SHOW_SUM", "SHOW_ON_DETAIL");
            grid.Columns.Add(report);
            Controls.Add(grid);

            DataTable saved = ReportDesigner.ReportSettingsControl.CreateColumnTable();
            foreach (DataRow row in layout.Rows)
                if (ConvertTo.String(row["TABLEID"]) == table.ID)
                    ConvertTo.DataTable(row["DATA"], saved);
            grid.DataSource = ReportDesigner.ReportSettingsControl.BuildColumnTable(table.ID, saved);
        }

        /// <summary>The table's columns and their settings.</summary>
        public DataTable Columns
        {
            get { return (DataTable)grid.DataSource; }
        }

        /// <summary>Adds this table's row to the form's layout.</summary>
        public void SaveLayout(DataTable layout)
        {
            grid.EndEdit();
            DataRow row = layout.NewRow();
            row["CAPTION"] = table.DESCRIPTION;
            row["TABLEID"] = table.ID;
            row["DATA"] = ConvertTo.DataTableToArray(Columns);
            layout.Rows.Add(row);
        }

        /// <summary>Shows (30) or hides (0) every column.</summary>
        public void SetAllUse(bool use)
        {
            foreach (DataRow row in Columns.Rows) row["USE"] = use ? 30 : 0;
            grid.Refresh();
        }
    }
}
