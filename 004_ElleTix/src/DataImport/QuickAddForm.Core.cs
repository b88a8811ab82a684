using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DataImport
{
    internal partial class QuickAddForm
    {
        /// <summary>Xóa dữ liệu: removes the selected rows of the entry grid.</summary>
        private void HandleRemoveClick(object sender, EventArgs e)
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow r in dataSource.SelectedRows) if (!r.IsNewRow) rows.Add(r);
            if (rows.Count == 0 && dataSource.CurrentRow != null && !dataSource.CurrentRow.IsNewRow) rows.Add(dataSource.CurrentRow);
            foreach (DataGridViewRow r in rows) dataSource.Rows.Remove(r);
            hasRowsControl.Enabled = dataSource.Rows.Count > 0;
        }
    }
}
