using System.Data;
using System.Windows.Forms;

namespace ColumnSelection
{
    /// <summary>Lets the user pick one row of a list; SelectedRowIndex is read after OK (-1 for none).</summary>
    public class ColumnSelectionForm : Form
    {
        private readonly DataGridView grid = new DataGridView();

        public ColumnSelectionForm() : this(null) { }

        public ColumnSelectionForm(DataTable rows)
        {
            Text = "Chọn";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 300);
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.DataSource = rows;
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { DialogResult = DialogResult.OK; } };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(grid);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public int SelectedRowIndex()
        {
            return grid.CurrentRow == null ? -1 : grid.CurrentRow.Index;
        }
    }
}
