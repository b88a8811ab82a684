using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys
{
    /// <summary>
    /// The main body of TonKho, the stock screen (menu form type 7), whose declarations were
    /// missing. The form's AELAYOUT holds the master view (the items) and the detail views (the
    /// movements, joined with UNION ALL). Its NOTE is "prefix|id|tableID|sale|cost": the
    /// movements' signed quantity column (prefix), their item column (id) and warehouse column
    /// (tableID), and the items' sale and cost price columns. An item's stock is the sum of its
    /// quantities (in the chosen warehouse), its values the stock times its prices; the item's
    /// movements (thẻ kho) show with the running stock. The group tree narrows the items to a
    /// group and the groups under it.
    /// </summary>
    public partial class TonKho
    {
        private string prefix, id, tableID, salePriceColumnID, costPriceColumnID;
        private ViewLoader masterLoader;
        private List<ViewLoader> detailLoaders;
        private List<SCOLUMNRow> groupColumns;
        private SCOLUMNRow groupColumn;
        private string unionSql = "";
        private bool showAllWarehouses;
        private string groupFilter = "";
        private CustomReportHandler reportCallback;

        public SFORMRow FormRow { get; private set; }
        public SMENURow MenuRow { get; private set; }
        /// <summary>One stock column per warehouse and their total instead of the chosen warehouse's stock (set by the form's ITonKhoSupport).</summary>
        public bool ShowAllWarehouses { get { return showAllWarehouses; } set { showAllWarehouses = value; } }
        public event EventHandler DetailInitialized;
        public event EventHandler ControlInitialized;
        /// <summary>Lets the form's code add to the printed report's data and values.</summary>
        public event CustomReportHandler CustomReport { add { reportCallback += value; } remove { reportCallback -= value; } }
        public MiscDataGridView MasterGrid { get { return grMain; } }
        public MiscDataGridView DetailGrid { get { return grDetail; } }

        public void DoRefresh() { LoadData(); }
        public void DoAutoTest() { LoadData(); }

        /// <summary>Loads the items of the selected group with their stock.</summary>
        public void LoadData()
        {
            if (masterLoader == null || masterLoader.RootTable.Length == 0) return;
            prMain.Visible = true;
            try
            {
                DataTable dt = masterLoader.LoadView(Config.Db.GetCommand(""), "", groupFilter, "");
                dt.Columns.Add("TONKHO_", typeof(decimal));
                dt.Columns.Add("GIATRIBAN", typeof(decimal));
                dt.Columns.Add("GIATRIVON", typeof(decimal));
                List<string> warehouses = new List<string>();
                if (showAllWarehouses)
                    foreach (DataGridViewColumn c in grMain.Columns)
                        if (c.Tag is string && (string)c.Tag != "TONGTON") { dt.Columns.Add(c.DataPropertyName, typeof(decimal)); warehouses.Add((string)c.Tag); }
                Dictionary<string, DataRow> byId = new Dictionary<string, DataRow>();
                foreach (DataRow r in dt.Rows) { byId[ConvertTo.String(r["ID"])] = r; r["TONKHO_"] = 0m; }
                if (unionSql.Length > 0 && id.Length > 0 && prefix.Length > 0)
                {
                    bool byWarehouse = tableID.Length > 0;
                    FbCommand cmd = Config.Db.GetCommand("SELECT \"" + id + "\"" + (byWarehouse ? ", \"" + tableID + "\"" : ", ''") + ", SUM(\"" + prefix + "\") FROM (" + unionSql + ") M"
                        + (byWarehouse && !showAllWarehouses && lueKhoHang.StringValue.Length > 0 ? " WHERE \"" + tableID + "\" = @KHO" : "")
                        + " GROUP BY 1, 2");
                    if (cmd.CommandText.Contains("@KHO")) cmd.Parameters.Add("@KHO", FbDbType.VarChar).Value = lueKhoHang.StringValue;
                    foreach (DataRow s in Config.Db.GetTable(cmd).Rows)
                    {
                        DataRow r;
                        if (!byId.TryGetValue(ConvertTo.String(s[0]), out r)) continue;
                        decimal q = ConvertTo.Decimal(s[2]);
                        r["TONKHO_"] = ConvertTo.Decimal(r["TONKHO_"]) + q;
                        int w = warehouses.IndexOf(ConvertTo.String(s[1]));
                        if (w >= 0) r["TONKHO_" + w] = ConvertTo.Decimal(r["TONKHO_" + w]) + q;
                    }
                }
                foreach (DataRow r in dt.Rows)
                {
                    decimal q = ConvertTo.Decimal(r["TONKHO_"]);
                    if (salePriceColumnID.Length > 0 && dt.Columns.Contains(salePriceColumnID)) r["GIATRIBAN"] = q * ConvertTo.Decimal(r[salePriceColumnID]);
                    if (costPriceColumnID.Length > 0 && dt.Columns.Contains(costPriceColumnID)) r["GIATRIVON"] = q * ConvertTo.Decimal(r[costPriceColumnID]);
                }
                string selected = grMain.SelectedID;
                grMain.LoadDataSearchable(dt);
                grMain.Filter = txtTim.Text;
                SelectRow(selected);
                summaryBand.UpdateSummary();
                btnPrint.Enabled = btnXuatExcel.Enabled = true;
            }
            finally { prMain.Visible = false; }
            LoadDetail();
        }

        private void SelectRow(string itemId)
        {
            foreach (DataGridViewRow r in grMain.Rows)
            {
                DataRowView v = r.DataBoundItem as DataRowView;
                if (v == null || ConvertTo.String(v.Row["ID"]) != itemId) continue;
                grMain.ClearSelection();
                r.Selected = true;
                return;
            }
        }

        /// <summary>The movements of the selected item (in the chosen warehouse and dates), oldest first, with the running stock.</summary>
        private void LoadDetail()
        {
            string itemId = grMain.SelectedID;
            if (unionSql.Length == 0 || id.Length == 0 || itemId.Length == 0) { grDetail.DataSource = null; return; }
            FbCommand cmd = Config.Db.GetCommand("SELECT * FROM (" + unionSql + ") M WHERE \"" + id + "\" = @ID");
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = itemId;
            if (tableID.Length > 0 && !showAllWarehouses && lueKhoHang.StringValue.Length > 0)
            {
                cmd.CommandText += " AND \"" + tableID + "\" = @KHO";
                cmd.Parameters.Add("@KHO", FbDbType.VarChar).Value = lueKhoHang.StringValue;
            }
            DataTable dt = Config.Db.GetTable(cmd);
            if (dt.Columns.Contains("NGAY"))
            {
                dt.DefaultView.Sort = "NGAY";
                dt = dt.DefaultView.ToTable();
            }
            dt.Columns.Add("TONKHO_", typeof(decimal));
            decimal balance = 0;
            List<DataRow> outside = new List<DataRow>();
            foreach (DataRow r in dt.Rows)
            {
                if (prefix.Length > 0 && dt.Columns.Contains(prefix)) balance += ConvertTo.Decimal(r[prefix]);
                r["TONKHO_"] = balance;
                if (dt.Columns.Contains("NGAY") && r["NGAY"] is DateTime && ((DateTime)r["NGAY"] < dtNgay.TuNgay.Date || (DateTime)r["NGAY"] >= dtNgay.DenNgay.Date.AddDays(1))) outside.Add(r);
            }
            foreach (DataRow r in outside) dt.Rows.Remove(r);
            grDetail.LoadDataSearchable(dt);
        }

        /// <summary>The items of the selected group (and the groups under it); all with the "Tất cả" node or none.</summary>
        private void GroupTree_FocusedNodeChanged(TreeNode node, DataRow r, string ID, TreeItemType type)
        {
            groupFilter = "";
            if (groupColumn != null && r != null)
            {
                List<string> ids = new List<string>();
                Collect(node, ids);
                groupFilter = "\"" + masterLoader.RootTable + "\".\"" + groupColumn.NAME + "\" IN ('" + string.Join("','", ids.ConvertAll(s => s.Replace("'", "''"))) + "')";
            }
            if (IsHandleCreated) LoadData();
        }

        private void Collect(TreeNode node, List<string> ids)
        {
            string nodeId = GroupTree.GetID(node);
            if (nodeId != null) ids.Add(nodeId);
            foreach (TreeNode c in node.Nodes) Collect(c, ids);
        }

        /// <summary>The tree starts with "Tất cả" (every item).</summary>
        private void GroupTree_CustomNode()
        {
            TreeNode all = GroupTree.TreeView.Nodes.Insert(0, "Tất cả");
            all.Tag = TreeCustomNodePosition.Top;
        }

        private void OnWarehouseCustomLoadData(object sender, CustomLoadDataArgs e) { }
        private void OnMasterColumnCreating(ColumnCreatingArgs e) { }
        private void OnDetailRefObjectEdited(object sender, EventArgs e) { LoadData(); }
        private void lueKhoHang_EditValueChanged(object sender, object value) { LoadData(); }
        private void chkChiHienThiCoTon_Changed(object sender, EventArgs e) { grMain.Filter = txtTim.Text; }
        private void dtNgay_Changed(object sender, object value) { LoadDetail(); }
        private void btnRefresh_Click(object sender, EventArgs e) { LoadData(); }
        private void btnRefreshDetail_Click(object sender, EventArgs e) { LoadDetail(); }
        private void grMain_Changed(object sender, EventArgs e) { LoadDetail(); }
        private void refreshTimer_Tick(object sender, EventArgs e) { refreshTimer.Enabled = false; grMain.Filter = txtTim.Text; }
        private void txtTim_KeyUp(object sender, KeyEventArgs e) { refreshTimer.Enabled = false; refreshTimer.Enabled = true; }
        private void btnXuatExcel_Click(object sender, EventArgs e) { UiUtils.ExportToExcel(grMain); }

        /// <summary>Only the items whose stock is not zero when the box is ticked.</summary>
        private void grMain_CustomFilter(ref string filter)
        {
            if (!chkChiHienThiCoTon.Checked) return;
            filter = (filter.Length > 0 ? "(" + filter + ") AND " : "") + "TONKHO_ <> 0";
        }

        private void grMain_CellMouse(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0) tabDetail.SelectedPage = pageTheKho;
        }

        private void grMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || grMain.Columns[e.ColumnIndex].DataPropertyName != "TONKHO_") return;
            if (e.Value is decimal && (decimal)e.Value < 0) e.CellStyle.ForeColor = Color.Red;
        }

        /// <summary>The items as the report's data (table "TonKho").</summary>
        private void PrepareReportData(DataSet ds)
        {
            DataTable dt = grMain.DataTable;
            if (dt == null) return;
            DataTable copy = dt.DefaultView.ToTable("TonKho");
            ds.Tables.Add(copy);
        }

        /// <summary>Prints the form's last report template with the items, the warehouse and the group.</summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            byte[] template = FormRow == null || FormRow.LASTTEMPLATEID.Length == 0 ? null
                : ConvertTo.Array(Config.Db.GetFirstField("SELECT TEMPLATE FROM SREPORTTEMPLATE WHERE ID = '" + FormRow.LASTTEMPLATEID.Replace("'", "''") + "'"));
            if (template == null || template.Length == 0) { Msg.ShowWarning("Chưa có mẫu báo cáo cho màn hình này"); return; }
            DataSet ds = new DataSet();
            Dictionary<string, object> args = new Dictionary<string, object>();
            BuildReportParameters(ds, args);
            using (FastReport.Report report = new FastReport.Report())
            {
                report.LoadFromString(ConvertTo.StringEx(template));
                report.RegisterData(ds);
                foreach (KeyValuePair<string, object> a in args) report.SetParameterValue(a.Key, a.Value);
                report.Show();
            }
        }
    }
}
