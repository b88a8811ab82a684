/*
 * Runs debt payment as two grids: vouchers whose detail lines still have an outstanding balance,
 * and those open lines. Both grids are laid out from byte arrays stored in the form's layout row.
 * The user either types an amount per line or clicks the pay-all button, and each change re-sums
 * the amounts into the numeric box. Paying opens an add/edit form for the form row's table and
 * passes it the lines with a positive amount and the selected voucher's ID. Both grids reload once
 * that form returns an ID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using App.MasterDetail;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Utils;

namespace DebtManagement
{
	/// <summary>
	/// Thanh toán công nợ
	/// </summary>
	internal partial class DebtPaymentForm : UserControl
	{
		private IContainer components = null;

		private MiscDataGridView dgvPhieu;

		private MiscDataGridView dgv_Hangmua;

		private No1TextBox txtTimKiem;

		private No1NumericUpDown numericUpDown1;

		private SummaryBand summaryBand1;

		private SFORMRow formRow;

		private ViewLoader masterLoader;

		private ViewLoader CTViewLoader;

		private DataGridViewButtonColumn btnTraHet;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public DebtPaymentForm(SFORMRow aeLayoutRow)
		{
			InitializeComponent();

			numericUpDown1.DecimalPlaces = 0;

			formRow = aeLayoutRow;

			// Each grid's GUID is the form ID plus its own suffix, so an ID of "F1" gives "F13"
			// and "F12".
			dgvPhieu.GUID = formRow.ID + "3";
			dgv_Hangmua.GUID = formRow.ID + "2";

			DataTable dt = SFormEditor.BuildTableSchema();
			ConvertTo.DataTable(formRow.AELAYOUT, dt);

			// If the layout table has no rows, both loaders stay null and LoadData returns at
			// once, leaving both grids empty.
			if (dt.Rows.Count > 0)
			{
				DataRow r = dt.Rows[0];

				masterLoader = new ViewLoader((byte[])r["MASTER"], dgvPhieu, false, false);
				CTViewLoader = new ViewLoader((byte[])r["DETAIL"], dgv_Hangmua, false, false);
			}

			dgvPhieu.RestoreLayout();
			dgv_Hangmua.RestoreLayout();

            DataGridViewColumn c;

            c = new NumericDataGridViewColumn();
            c.HeaderText = "Còn nợ";
            c.DataPropertyName = "A_CONNO";
            c.Width = 100;
            dgvPhieu.Columns.Add(c);

            // Không cho sửa các cột chi tiết
            foreach (DataGridViewColumn column in dgv_Hangmua.Columns)
            {
                column.ReadOnly = true;
            }

            // This column is added after the read-only loop, so it is the one editable detail
            // column.
            c = new NumericDataGridViewColumn();
            c.HeaderText = "Tt lần này";
            c.DataPropertyName = "LANNAY";
            c.Width = 100;
            dgv_Hangmua.Columns.Add(c);

            btnTraHet = new DataGridViewButtonColumn();

            btnTraHet.HeaderText = "Trả hết";
            btnTraHet.DataPropertyName = "A_TRAHET";
            dgv_Hangmua.Columns.Add(btnTraHet);

            summaryBand1.GridView = dgvPhieu;

            LoadData();

            Language.LoadLanguage(this);
		}

		private void LoadData()
		{
			if (masterLoader == null) return;
			// The subquery sums CONLAI over detail rows whose <master>ID equals the voucher's ID.
			// A voucher with no detail rows gets NULL, which fails the later > 0 test.
			string sql = masterLoader.GetSql(string.Empty, string.Empty,
				"(SELECT SUM(CONLAI) FROM " + CTViewLoader.RootTable + " WHERE " + CTViewLoader.RootTable + "." + masterLoader.RootTable + "ID = " + masterLoader.RootTable + ".ID) AS A_CONNO");

			// Wrapping the query as derived table A lets the outer WHERE filter on the A_CONNO
			// alias.
			sql = "SELECT * FROM (" + sql + ") A WHERE A.A_CONNO > 0";

			dgvPhieu.LoadDataSearchable(Config.DbAccess.GetTable(sql));

			// Every open line starts with a payment of 0 and a fixed button caption.
			sql = CTViewLoader.GetSql(string.Empty, string.Empty, "0 AS LANNAY, 'Trả hết' AS A_TRAHET");

			sql = sql + " WHERE CONLAI > 0";

			dgv_Hangmua.LoadDataSearchable(Config.DbAccess.GetTable(sql));
		}

		// Cho phép click vào trả hết trực tiếp
		void dgv_Hangmua_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Header clicks arrive with RowIndex -1.
			if (e.RowIndex < 0)
				return;

			if (e.ColumnIndex != btnTraHet.Index)
				return;

			DataRow row = dgv_Hangmua.GetDataRow(e.RowIndex);

			// Pay-all copies the remaining balance into this payment. The row is repainted because
			// the value was set on the DataRow, not through the cell.
			row["LANNAY"] = row["CONLAI"];
			dgv_Hangmua.InvalidateRow(e.RowIndex);
			ReCalcPaidAmount();
		}

		private void ApplyCustomFilter(object sender, EventArgs e)
		{
			dgv_Hangmua.Filter = txtTimKiem.Text;
		}

		private void btnXoaTimKiem_Click(object sender, EventArgs e)
		{
			txtTimKiem.Text = string.Empty;
			txtTimKiem.Select();
			dgv_Hangmua.Filter = txtTimKiem.Text;
		}

		private void DgvCellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;

			ReCalcPaidAmount();
		}

		private void ReCalcPaidAmount()
		{
			// Compute works on the DataTable itself, so it counts every row in the table
			// regardless of any view filter.
			DataTable dt = ((dgv_Hangmua.DataSource as BindingSource).DataSource as DataSet).Tables[0];

			// Sum
			numericUpDown1.Value = ConvertTo.Decimal(dt.Compute("SUM(LANNAY)", string.Empty));
		}

		/// <summary>
		/// Thanh toán các dòng có số tiền lần này
		/// </summary>
		private void btnNhapTra_Click(object sender, EventArgs e)
		{
			if (numericUpDown1.Value == 0)
			{
				Msg.ShowWarning("Mời bạn nhập số tiền thanh toán trước");
				return;
			}

			// SetFormType forces the created form's type to the form row's LOAI.
			object form = Config.CreateAeForm(
				Config.GetTableByID(formRow.STABLEDESCID).NAME,
				SetFormType,
				string.Empty
			);

			if (form == null)
				return;

			Form dialog = form as Form;

			(form as IAddEditForm).ReLoad(string.Empty);

			DataTable table = ((dgv_Hangmua.DataSource as BindingSource).DataSource as DataSet).Tables[0];

			// For lines with payments 0, 50 and 20, only the 50 and 20 rows are selected.
			DataRow[] rows = table.Select("LANNAY>0");

			// Clone copies only the schema, and ImportRow then adds the chosen rows with their
			// values.
			DataTable detail = table.Clone();

			for (int i = 0; i < rows.Length; i++)
			{
				DataRow row = rows[i];
				detail.ImportRow(row);
			}

			(form as IAddEditForm).SetValue("DETAILDATA", detail);

			if (form is ISingleModeSupport)
			{
				(form as ISingleModeSupport).SetSingleMode(true);
			}

			if (dgvPhieu.SelectedRows.Count > 0)
			{
				(dialog as IAddEditForm).SetValue(masterLoader.RootTable + "ID", dgvPhieu.SelectedRow["ID"].ToString());
			}

			dialog.ShowDialog();

			// An empty ID after the dialog closes means nothing was saved, so the grids and the
			// total are kept.
			if (string.IsNullOrEmpty(Convert.ToString((dialog as IAddEditForm).GetID())))
				return;

			LoadData();

			//Gán lại giá trị
			numericUpDown1.Value = 0;
		}

		private void vProcessNoSearch(ref string sql)
		{
			if (ActiveControl == txtTimKiem)
				return;

			if (dgvPhieu.SelectedRows.Count <= 0)
				return;

			string id = dgvPhieu.SelectedRow["ID"].ToString();

			if (sql.Length > 0)
			{
				sql += " AND ";
			}

			// This restricts rows to the selected voucher by its ID, with quotes doubled. It adds
			// nothing while the search box has focus or no voucher is selected.
			sql += masterLoader.RootTable + "ID = '" + id.Replace("'", "''") + "'";
		}

        private void SetFormType(ref Type userControlType, string viewGUID, ref int formType, ref string addition)
        {
            // Only the form type is set; the other ref arguments are left unchanged.
            formType = formRow.LOAI;
        }
	}
}
