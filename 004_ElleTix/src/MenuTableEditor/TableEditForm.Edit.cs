using DbMapping;

namespace MenuTableEditor
{
    internal partial class TableEditForm
    {
        /// <summary>
        /// The dialog for a table that exists (from the table designer): only its pictures can be
        /// changed, so the object name is disabled (the mark of edit mode that the OK button reads).
        /// </summary>
        public TableEditForm(string tableId)
        {
            InitializeComponent();
            editTableId = tableId;
            STABLEDESCRow table = new STABLEDESCRow(tableId);
            tableType = (ElleTix.Sys.TABLE_TYPE)table.TABLETYPE;
            txtTenDoiTuong.Text = table.DESCRIPTION;
            txtName.Text = table.NAME;
            txtTenDoiTuong.Enabled = false;
            IMAGE.EditValue = table.IMAGE;
            IMAGE32.EditValue = table.IMAGE32;
        }
    }
}
