/*
 * A user control that collects rows picked in another grid into a print list, each with a
 * quantity, and shows the running total. The constructor reads the source table's settings from
 * Config to learn its description and whether it has a CODE column, then builds an empty DataTable
 * bound to the list grid. Selecting rows in the source grid enables the add button, and adding
 * copies new IDs with quantity 1. The print, Bartender and Excel buttons use the list's
 * ID-to-quantity map or the grid itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Utils;
using ElleTix.Sys;
using DbMapping;

namespace BarcodePrinting
{
    internal partial class BarcodePrintControl : UserControl
    {
        /// <summary>
        /// Source grid whose selected rows feed the list; its SelectionChanged event is subscribed
        /// in the constructor.
        /// </summary>
        private No1DataGrid MainData;
        private string _tableName;
        private string tbName = "";
        private string _tableId = "";
        /// <summary>
        /// True only when the table settings contain a column named CODE; decides whether the code
        /// column is shown and whether CODE is copied.
        /// </summary>
        private bool _hasCode;

        public BarcodePrintControl(No1DataGrid grid)
        {
            PrepareControl(this);
            InitializeComponent();
            MainData = grid;
            _tableName = ConvertTo.String(grid.Table);
            Dictionary<string, SCOLUMNRow> columns = Config.GetColumns(_tableName);
            // When no column settings exist, tbName and _tableId stay empty and _hasCode stays
            // false.
            if (columns != null)
            {
                STABLEDESCRow desc = (STABLEDESCRow)Config.GetTableDesc(_tableName);
                tbName = desc.DESCRIPTION.ToLower();
                _tableId = desc.ID;
                foreach (SCOLUMNRow col in columns.Values)
                {
                    if (col.NAME == "CODE")
                    {
                        _hasCode = true;
                        break;
                    }
                }
            }
            MainData.GridView.SelectionChanged += new EventHandler(_grData_SelectionChanged);
            // Must run after _hasCode is set, because InitTable reads it to hide or show the code
            // column.
            InitTable();
            if (MiraRix.FontSizeFactor != 1)
                No1Form.ScaleControl(this, true, MiraRix.FontSizeFactor);
        }

        private void _grData_SelectionChanged(object sender, EventArgs e)
        {
            btnThem.Enabled = (sender as DataGridView).SelectedRows.Count > 0;
        }

        /// <summary>
        /// The ID, NAME, CODE and SL columns match the grid columns' DataPropertyName values; ID is
        /// the key used for duplicate checks and for the print map.
        /// </summary>
        private void InitTable()
        {
            DataTable dt = new DataTable("Table0");
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("NAME", typeof(string));
            dt.Columns.Add("CODE", typeof(string));
            dt.Columns.Add("SL", typeof(int));
            dt.Columns.Add("CHON", typeof(bool));
            _grBarCode.DataSource = dt;
            _colMa.Visible = _hasCode;
            if (_hasCode) return;
            _colTen.Width = 200;
        }

        /// <summary>
        /// Sums SL over every grid row, so quantities 2 and 3 give "Tổng sl: 5".
        /// </summary>
        private void UpdateTotal()
        {
            decimal nSl = 0;
            foreach (DataGridViewRow r in _grBarCode.Rows)
            {
                nSl += ConvertTo.Decimal(r.Cells[_colSoLuong.Name].Value);
            }
            _lblTong.Text = "Tổng sl: " + nSl.ToString();
        }

        /// <summary>
        /// New rows start at quantity 1, and IDs already in the list are skipped. If 3 rows are
        /// selected and 2 are already listed, n ends at 1 and no message is shown. A selection with
        /// nothing new, or an empty one, ends with the info message.
        /// </summary>
        internal void AddSelectedRows()
        {
            DataTable dt = _grBarCode.DataSource as DataTable;
            int n = 0;
            DataRow r;
            string sCode;
            foreach (DataGridViewRow row in MainData.GridView.SelectedRows)
            {
                DataRow row1 = (row.DataBoundItem as DataRowView).Row;
                sCode = row1["ID"].ToString();
                // Doubling single quotes keeps an ID that contains an apostrophe as one literal
                // inside the Select filter.
                if (dt.Select("[ID] = '" + sCode.Replace("'", "''") + "'").Length != 0) continue;
                r = dt.NewRow();
                r["ID"] = sCode;
                r["NAME"] = row1["NAME"];
                if (_hasCode && row1.Table.Columns["CODE"] != null)
                    r["CODE"] = row1["CODE"];
                r["SL"] = 1;
                n++;
                dt.Rows.Add(r);
            }
            _grBarCode.Refresh();
            UpdateTotal();
            if (n != 0) return;
            Msg.ShowInfo("Các " + tbName + " đang chọn đã nằm trong danh sách!");
        }

        private void btnThem_Click(object sender, EventArgs e)
        {
            AddSelectedRows();
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated ID; AddSelectedRows keeps IDs unique.
        /// </summary>
        private Dictionary<string, int> GetBarCodeList()
        {
            DataTable dt = _grBarCode.DataSource as DataTable;
            Dictionary<string, int> dic = new Dictionary<string, int>();
            foreach (DataRow r in dt.Rows)
                dic.Add(r["ID"].ToString(), ConvertTo.Int(r["SL"]));
            return dic;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            _grBarCode.DeleteSelectedRows();
        }

        private void _btnExcel_Click(object sender, EventArgs e)
        {
            if (_grBarCode.Rows.Count == 0)
            {
                Msg.ShowWarning("Mời bạn thêm dữ liệu vào danh sách trước");
                return;
            }
            UiUtils.ExportToExcel(_grBarCode);
        }

        private void _btnImport_Click(object sender, EventArgs e)
        {
        }

        private void _btnIn_Click(object sender, EventArgs e)
        {
            if (_grBarCode.Rows.Count == 0)
            {
                Msg.ShowWarning("Mời bạn thêm " + tbName + " vào danh sách trước!");
                return;
            }
            // Commits a quantity still being typed so that GetBarCodeList reads it from the table.
            _grBarCode.EndEdit();
            var dic = GetBarCodeList();
            UiUtils.PrintBarCode(_tableName, "", dic);
        }

        private void _btnBarCode_Click(object sender, EventArgs e)
        {
            if (_grBarCode.Rows.Count == 0)
            {
                Msg.ShowWarning("Mời bạn thêm " + tbName + " vào danh sách trước!");
                return;
            }
            _grBarCode.EndEdit();
            UiUtils.PrintBarCodeByBartender(_tableName, GetBarCodeList(), "", "");
        }

        private void _grBarCode_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Turning the timer off and on restarts its interval, so several removals in a row
            // trigger a single UpdateTotal on the next tick.
            _timer.Enabled = false;
            _timer.Enabled = true;
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            _timer.Enabled = false;
            UpdateTotal();
        }

        private void _grBarCode_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips the header row (index -1) and recounts only when a quantity cell changes.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex != _colSoLuong.Index) return;
            UpdateTotal();
        }
    }
}
