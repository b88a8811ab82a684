using System.Data;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// A detail table's page of the form layout editor (ReportDesigner3.ReportSettingsControl), whose declarations
    /// were missing; written from its callers: one row per column of the table with its caption and use (30/0),
    /// read from and written back to the layout's row of that table (CAPTION, TABLEID, DATA).
    /// </summary>
    internal class TreeMgDetail : UserControl
    {
        private readonly STABLEDESCRow table;
        private readonly MiscDataGridView grid = new MiscDataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoGenerateColumns = false };

        public TreeMgDetail(STABLEDESCRow table, DataTable layout)
        {
            this.table = table;
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "NAME", HeaderText = "Cột", ReadOnly = true, Width = 200 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "CAPTION", HeaderText = "Tiêu đề", Width = 200 });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "USE", HeaderText = "Sử dụng", TrueValue = 30, FalseValue = 0 });
            DataTable saved = ReportDesigner3.ReportSettingsControl.CreateColumnTable();
            foreach (DataRow r in layout.Rows)
                if (ConvertTo.String(r["TABLEID"]) == table.ID) ConvertTo.DataTable(r["DATA"], saved);
            grid.DataSource = ReportDesigner3.ReportSettingsControl.BuildColumnTable(table.ID, saved);
            Controls.Add(grid);
        }

        /// <summary>Adds the table's row to the layout being saved.</summary>
        public void VRRDoqTqDQ(DataTable layout)
        {
            DataRow r = layout.NewRow();
            r["CAPTION"] = table.DESCRIPTION;
            r["TABLEID"] = table.ID;
            r["DATA"] = ConvertTo.DataTableToArray((DataTable)grid.DataSource);
            layout.Rows.Add(r);
        }

        /// <summary>Marks every column of the table used, or none.</summary>
        public void lXYDeNJJrW(bool use)
        {
            foreach (DataRow r in ((DataTable)grid.DataSource).Rows) r["USE"] = use ? 30 : 0;
            grid.Refresh();
        }
    }
}
