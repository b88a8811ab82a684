/*
 * A user control for settling debts, with a master grid of records that still have a positive
 * outstanding balance and a detail grid of the open rows, where the user enters the amount to pay
 * now. The constructor builds both view loaders from the layout row, adds the computed columns and
 * then loads data, so the SQL aliases A_CONNO, LANNAY and A_TRAHET match bound columns. Editing a
 * detail cell or clicking the pay-all button recomputes the pay total from the LANNAY sum. The pay
 * button hands the rows being paid to an add/edit form and reloads after a save.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Debts.Forms {
  partial class DebtListControl : UserControl{
    private System.ComponentModel.IContainer components = null;
    private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer splitContainer1;
    private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer splitContainer2;
    private ElleTix.Sys.MiscDataGridView lstRoot;
    private ElleTix.Sys.MiscDataGridView lstDetail;
    private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage1;
    private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage2;
    private ElleTix.Sys.No1TextBox txtSearch;
    private System.Windows.Forms.Control control1;
    private System.Windows.Forms.Control control2;
    private System.Windows.Forms.Control control3;
    private System.Windows.Forms.Control control4;
    private System.Windows.Forms.Control control5;
    private System.Windows.Forms.Control control6;
    private ElleTix.Sys.No1TextBox txtFilter;
    private System.Windows.Forms.Control control7;
    private ElleTix.Sys.No1NumericUpDown decPayTotal;
    private System.Windows.Forms.Control control8;
    private System.Windows.Forms.Control control9;
    private ElleTix.Sys.SummaryBand summaryBand;
    private DbMapping.SFORMRow layoutRow;
    private ElleTix.Sys.ViewLoader masterLoader;
    private ElleTix.Sys.ViewLoader detailLoader;
    private DataGridViewButtonColumn clPayAll;

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The loaders must exist before LoadData runs, and the extra columns are added before it so
    /// the aliased query fields have columns to bind to.
    /// </summary>
    public DebtListControl(DbMapping.SFORMRow layoutRow) {
      DataTable dt;
      DataRow dr;
      ElleTix.Sys.NumericDataGridViewColumn col;

      InitializeComponent();

      decPayTotal.DecimalPlaces = 0;

      this.layoutRow = layoutRow;

      // Each grid gets its own key from the layout ID plus a distinct suffix, e.g. ID "7" gives
      // "73" for the master and "72" for the detail.
      lstRoot.GUID = layoutRow.ID + "3";
      lstDetail.GUID = layoutRow.ID + "2";

      dt = (DataTable)SformMaintenance.SformDetailControl.CreateFormTable();

      ElleTix.Utils.ConvertTo.DataTable(layoutRow.AELAYOUT, dt);

      if (dt.Rows.Count > 0) {
        dr = dt.Rows[0];
        // Both loaders are created only when the layout yields a row; with an empty layout they
        // stay null and LoadData lists nothing.
        masterLoader = new ElleTix.Sys.ViewLoader(((byte[])dr["MASTER"]), lstRoot, false, false);
        detailLoader = new ElleTix.Sys.ViewLoader(((byte[])dr["DETAIL"]), lstDetail, false, false);
      }

      lstRoot.RestoreLayout();
      lstDetail.RestoreLayout();

      col = new ElleTix.Sys.NumericDataGridViewColumn();
      col.DataPropertyName = "A_CONNO";
      col.Width = 100;
      col.HeaderText = "Còn nợ";
      lstRoot.Columns.Add(col);

      // Only the columns present at this point become read-only; LANNAY and the button column are
      // added afterwards, so LANNAY stays editable as the pay input.
      foreach (DataGridViewColumn c in lstDetail.Columns) {
        c.ReadOnly = true;
      }

      col = new ElleTix.Sys.NumericDataGridViewColumn();
      col.DataPropertyName = "LANNAY";
      col.Width = 100;
      col.HeaderText = "Tt lần này";
      lstDetail.Columns.Add(col);

      clPayAll = new DataGridViewButtonColumn();
      clPayAll.HeaderText = "Trả hết";
      clPayAll.DataPropertyName = "A_TRAHET";
      lstDetail.Columns.Add(clPayAll);

      summaryBand.GridView = lstRoot;

      LoadData();

      ElleTix.Sys.Language.LoadLanguage(this);
    }

    void LoadData() {
      if (masterLoader == null) return;
      // The subquery sums CONLAI over the detail rows linked through the master's table name plus
      // "ID". The outer query keeps a master row only if that sum is above zero: details of 100
      // and 0 give 100 and the row is kept, while a master with no detail rows gets NULL and is
      // dropped.
      string sql = masterLoader.GetSql("", "", "(SELECT SUM(CONLAI) FROM " + detailLoader.RootTable + " WHERE " + detailLoader.RootTable + "." + masterLoader.RootTable + "ID = " + masterLoader.RootTable + ".ID) AS A_CONNO");

      sql = "SELECT * FROM (" + sql + ") A WHERE A.A_CONNO > 0";
      lstRoot.LoadDataSearchable(ElleTix.Sys.Config.db.GetTable(sql));

      // LANNAY starts at 0 on every row, so the pay total begins at zero, and A_TRAHET supplies
      // the button text.
      sql = detailLoader.GetSql("", "", "0 AS LANNAY, 'Trả hết' AS A_TRAHET");
      // không hiện hóa đơn có số dư = 0;
      sql = sql + " WHERE CONLAI > 0";

      this.lstDetail.LoadDataSearchable(ElleTix.Sys.Config.db.GetTable(sql));
    }

    void UpdatePayTotal() {
      // Compute sums every row in the table, not only those the grid filter shows. For example,
      // LANNAY values of 50 and 30 give 80.
      DataTable tbl = ((lstDetail.DataSource as BindingSource).DataSource as DataSet).Tables[0];
      decPayTotal.Value = ElleTix.Utils.ConvertTo.Decimal(tbl.Compute("SUM(LANNAY)", ""));
    }

    private void OnDetailCellValueChanged(object sender, DataGridViewCellEventArgs e) {
      // Header cells report index -1 and must not trigger a recompute.
      if (e.RowIndex < 0)
        return;
      if (e.ColumnIndex < 0)
        return;

      UpdatePayTotal();
    }

    private void OnPayClick(object sender, EventArgs e) {
      // A zero total means nothing is being paid, so no form is opened.
      if (decPayTotal.Value == 0) {
        ElleTix.Sys.Msg.ShowWarning("Mời bạn nhập số tiền thanh toán trước");
        return;
      }

      string tableName = ElleTix.Sys.Config.GetTableByID(layoutRow.STABLEDESCID).NAME;
      object aeForm = ElleTix.Sys.Config.CreateAeForm(tableName, new ElleTix.Sys.CustomAeFormHandler(OnCustomAeForm), "");
      if (aeForm == null)
        return;

      Form form = aeForm as Form;
      ElleTix.Sys.IAddEditForm addEditForm = aeForm as ElleTix.Sys.IAddEditForm;
      addEditForm.ReLoad("");

      DataTable tbl = ((lstDetail.DataSource as BindingSource).DataSource as DataSet).Tables[0];
      // Only rows with a positive amount are copied into a clone that has the same columns.
      DataRow[] rows = tbl.Select("LANNAY>0");
      DataTable detailData = tbl.Clone();
      foreach (DataRow row in rows) {
        detailData.ImportRow(row);
      }
      addEditForm.SetValue("DETAILDATA", detailData);

      if (aeForm is ElleTix.Sys.ISingleModeSupport)
        ((ElleTix.Sys.ISingleModeSupport)aeForm).SetSingleMode(true);

      // Presets the form's link to the selected master record, if one is selected.
      if (lstRoot.SelectedRows.Count > 0)
        addEditForm.SetValue(masterLoader.RootTable + "ID", ((DataRow)lstRoot.SelectedRow)["ID"].ToString());

      form.ShowDialog();

      // A non-empty ID is taken as a saved form. The reload resets every LANNAY to 0, so the total
      // is cleared to match.
      if (addEditForm.GetID().Length > 0) {
        LoadData();
        decPayTotal.Value = 0;
      }
    }

    private void OnDetailCellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
      // Only clicks on the pay-all button column go on.
      if (e.RowIndex < 0 || !(e.ColumnIndex == clPayAll.Index))
        return;

      DataRow dr = (DataRow)lstDetail.GetDataRow(e.RowIndex);
      // Sets the amount to the full remaining balance, e.g. CONLAI 250 gives LANNAY 250; the row
      // is then repainted and the total recomputed.
      dr["LANNAY"] = dr["CONLAI"];

      lstDetail.InvalidateRow(e.RowIndex);

      UpdatePayTotal();
    }

    private void OnFilterTextChanged(object sender, EventArgs e) {
      lstDetail.Filter = txtFilter.Text;
    }

    /// <summary>
    /// Adds the selected master's ID to the detail filter, doubling quotes so O'B becomes O''B.
    /// This is skipped while the filter box has focus, so typed text searches across all masters.
    /// </summary>
    private void OnDetailCustomFilter(ref string sql) {
      if (ActiveControl == txtFilter)
        return;
      if (lstRoot.SelectedRows.Count <= 0)
        return;

      string id = ((DataRow)lstRoot.SelectedRow)["ID"].ToString();

      if (sql.Length > 0)
        sql = sql + " AND ";

      sql = sql + masterLoader.RootTable + "ID = '" + id.Replace("'", "''") + "'";
    }

    private void OnClearFilterClick(object sender, EventArgs e) {
      txtFilter.Text = "";
      txtFilter.Select();
      lstDetail.Filter = txtFilter.Text;
    }

    private void OnCustomAeForm(ref Type formType, string tableName, ref int loai, ref string param) {
      // Forces the created form to use this layout's LOAI.
      loai = layoutRow.LOAI;
    }
  }
}
