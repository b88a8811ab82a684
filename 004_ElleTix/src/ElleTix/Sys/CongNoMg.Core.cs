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
    /// The main body of CongNoMg, the debts screen (menu form type 2), whose declarations were
    /// missing. The form's AELAYOUT holds the master view (who owes: customers, suppliers) and the
    /// detail view (the documents owed), as the debt list reads it: a detail row belongs to the
    /// master row whose ID its column "master table name + ID" holds, and owes its CONLAI. Each
    /// master row shows what it owes in total (A_CONNO), the toolbar the grand total; the group
    /// tree and the form's filter inputs narrow the list; Thanh toán opens the form's table to pay
    /// the selected one's debt.
    /// </summary>
    public partial class CongNoMg
    {
        // Designer fields that BuildLayout assigns; their declarations were missing.
        internal ComponentFactory.Krypton.Toolkit.KryptonSplitContainer mainSplit, rightSplit;
        internal ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
        internal ComponentFactory.Krypton.Navigator.ButtonSpecNavigator navButtonSpec;
        internal ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage1;
        internal No1TreeTable tvNhom;
        internal ComponentFactory.Krypton.Toolkit.KryptonPanel pnlFilter;
        internal MiscDataGridView grMaster, grDetail;
        internal ToolStrip toolbar;
        internal ToolStripSeparator toolStripSeparator4, toolStripSeparator1, toolStripSeparator2;
        internal ToolStripLabel toolStripLabel1, lblTongNo;
        internal ToolStripTextBox txtLoc;
        internal ToolStripButton tsbRefresh, tsbAll, tsbThanhToan, tsbInCongNo;

        private ViewLoader masterLoader, detailLoader;
        private FilterManager filterManager;
        private SCOLUMNRow groupColumn;
        private string groupFilter = "";

        public SFORMRow FormRow { get; private set; }
        public MiscDataGridView MasterGrid { get { return grMaster; } }
        public MiscDataGridView DetailGrid { get { return grDetail; } }

        public CongNoMg(SFORMRow row)
        {
            BuildLayout();
            FormRow = row;
            tsbAll.CheckOnClick = true;
            DataTable layout = SformMaintenance.SformDetailControl.CreateFormTable();
            ConvertTo.DataTable(row.AELAYOUT, layout);
            if (layout.Rows.Count > 0)
            {
                masterLoader = new ViewLoader(ConvertTo.Array(layout.Rows[0]["MASTER"]), grMaster, false, false);
                detailLoader = new ViewLoader(ConvertTo.Array(layout.Rows[0]["DETAIL"]), grDetail, false, false);
                masterLoader.CustomLoadData += (s, e) => { if (filterManager != null) filterManager.LoadData(masterLoader.RootTable, e); };
            }
            NumericDataGridViewColumn col = new NumericDataGridViewColumn { DataPropertyName = "A_CONNO", Name = "colConNo", HeaderText = "Còn nợ", Width = 100 };
            grMaster.Columns.Add(col);
            grMaster.RestoreLayout();
            grDetail.RestoreLayout();
            BuildFilters(row);
            FindGroupColumn();
            LoadData();
            Language.LoadLanguage(this);
        }

        /// <summary>The form's filter inputs (FILTERCONFIG) under the tree; a change reloads.</summary>
        private void BuildFilters(SFORMRow row)
        {
            if (masterLoader == null || row.FILTERCONFIG == null || row.FILTERCONFIG.Length == 0) return;
            DataTable dtFilter = null;
            Panel panel = new Panel { Dock = DockStyle.Fill };
            Dictionary<string, SCOLUMNRow> byId = new Dictionary<string, SCOLUMNRow>();
            foreach (SCOLUMNRow c in masterLoader.dicCols.Values) byId[c.ID] = c;
            TreeGridMg.BuildFilterControls(row.FILTERCONFIG, ref dtFilter, ref filterManager, ref panel, null, byId, false, null, row.ID);
            filterManager.EndInit();
            filterManager.OnEditValueChanged += (s, v) => LoadData();
            pnlFilter.Controls.Add(panel);
        }

        /// <summary>The master table's column that refers to a tree table (its DNHOM... table first): the group tree's table.</summary>
        private void FindGroupColumn()
        {
            if (masterLoader == null) return;
            string root = masterLoader.RootTable;
            foreach (SCOLUMNRow c in (Config.GetColumns(root) ?? new Dictionary<string, SCOLUMNRow>()).Values)
            {
                STABLEDESCRow refTable = c.REFTABLEID.Length > 0 ? Config.GetTableByID(c.REFTABLEID) : null;
                if (refTable == null || refTable.TABLETYPE != (int)TABLE_TYPE.TREE) continue;
                if (groupColumn == null || refTable.NAME == "DNHOM" + root.Substring(1)) groupColumn = c;
            }
            if (groupColumn == null) { mainSplit.Panel1Collapsed = pnlFilter.Controls.Count == 0; tvNhom.Visible = false; return; }
            tvNhom.Table = Config.GetTableByID(groupColumn.REFTABLEID).NAME;
            tvNhom.LoadData();
        }

        public void DoAutoTest() { LoadData(); }

        /// <summary>Loads who owes with their debt, and the grand total.</summary>
        public void LoadData()
        {
            if (masterLoader == null || detailLoader == null || masterLoader.RootTable.Length == 0) return;
            string m = masterLoader.RootTable, d = detailLoader.RootTable;
            string owed = "(SELECT SUM(D.CONLAI) FROM \"" + d + "\" D WHERE D.\"" + m + "ID\" = \"" + m + "\".ID AND D.STATUS = 30) AS A_CONNO";
            DataTable dt = masterLoader.LoadView(Config.Db.GetCommand(""), masterLoader.GetSqlSelect(owed), groupFilter, "");
            string selected = grMaster.SelectedID;
            grMaster.LoadDataSearchable(dt);
            grMaster.Filter = txtLoc.Text;
            foreach (DataGridViewRow r in grMaster.Rows)
            {
                DataRowView v = r.DataBoundItem as DataRowView;
                if (v != null && ConvertTo.String(v.Row["ID"]) == selected) { grMaster.ClearSelection(); r.Selected = true; }
            }
            lblTongNo.Text = "TỔNG NỢ: " + ConvertTo.Decimal(dt.Compute("SUM(A_CONNO)", "")).ToString("#,##0");
            LoadDetail();
        }

        /// <summary>The documents the selected one still owes.</summary>
        private void LoadDetail()
        {
            string id = grMaster.SelectedID;
            if (id.Length == 0) { grDetail.DataSource = null; return; }
            FbCommand cmd = Config.Db.GetCommand("");
            cmd.Parameters.Add("@MASTERID", FbDbType.VarChar).Value = id;
            grDetail.LoadDataSearchable(detailLoader.LoadView(cmd, "", "\"" + detailLoader.RootTable + "\".\"" + masterLoader.RootTable + "ID\" = @MASTERID", ""));
        }

        private void tvNhom_FocusedNodeChanged(TreeNode node, DataRow r, string ID, TreeItemType type)
        {
            groupFilter = groupColumn == null || r == null ? ""
                : "\"" + masterLoader.RootTable + "\".\"" + groupColumn.NAME + "\" = '" + ID.Replace("'", "''") + "'";
            if (IsHandleCreated) LoadData();
        }

        /// <summary>Only who owes something unless Hiển thị tất cả is pressed.</summary>
        private void grMaster_CustomFilter(ref string filter)
        {
            if (tsbAll.Checked) return;
            filter = (filter.Length > 0 ? "(" + filter + ") AND " : "") + "A_CONNO <> 0";
        }

        private void grMaster_SelectionChanged(object sender, EventArgs e) { LoadDetail(); }
        private void txtLoc_TextChanged(object sender, EventArgs e) { grMaster.Filter = txtLoc.Text; }
        private void tsbRefresh_Click(object sender, EventArgs e) { LoadData(); }
        private void tsbAll_Click(object sender, EventArgs e) { grMaster.Filter = txtLoc.Text; }
        private void navButtonSpec_Click(object sender, EventArgs e) { mainSplit.Panel1Collapsed = true; }

        /// <summary>Opens the record of the one double-clicked.</summary>
        private void grMaster_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string id = grMaster.SelectedID;
            if (e.RowIndex < 0 || id.Length == 0) return;
            Form f = Config.CreateAeForm(masterLoader.RootTable, null, id) as Form;
            if (f != null && f.ShowDialog(FindForm()) == DialogResult.OK) LoadData();
        }

        /// <summary>A payment (a record of the form's table, of the form's LOAI) by the selected one.</summary>
        private void tsbThanhToan_Click(object sender, EventArgs e)
        {
            STABLEDESCRow table = FormRow.STABLEDESCID.Length > 0 ? Config.GetTableByID(FormRow.STABLEDESCID) : null;
            if (table == null || grMaster.SelectedID.Length == 0) return;
            int loai = FormRow.LOAI;
            object form = Config.CreateAeForm(table.NAME, delegate (ref Type t, string id, ref int l, ref string w) { l = loai; }, "");
            IAddEditForm ae = form as IAddEditForm;
            if (ae == null) return;
            ae.ReLoad("");
            ae.SetValue(masterLoader.RootTable + "ID", grMaster.SelectedID);
            ((Form)form).ShowDialog(FindForm());
            if (ae.GetID().Length > 0) LoadData();
        }

        /// <summary>Prints the form's last report template with the list (table "CongNo") and the grand total.</summary>
        private void tsbInCongNo_Click(object sender, EventArgs e)
        {
            byte[] template = FormRow.LASTTEMPLATEID.Length == 0 ? null
                : ConvertTo.Array(Config.Db.GetFirstField("SELECT TEMPLATE FROM SREPORTTEMPLATE WHERE ID = '" + FormRow.LASTTEMPLATEID.Replace("'", "''") + "'"));
            if (template == null || template.Length == 0 || grMaster.DataTable == null) { Msg.ShowWarning("Chưa có mẫu báo cáo cho màn hình này"); return; }
            DataSet ds = new DataSet();
            ds.Tables.Add(grMaster.DataTable.DefaultView.ToTable("CongNo"));
            using (FastReport.Report report = new FastReport.Report())
            {
                report.LoadFromString(ConvertTo.StringEx(template));
                report.RegisterData(ds);
                report.SetParameterValue("TongNo", lblTongNo.Text);
                report.Show();
            }
        }

        internal static object GetNavButtonImage() { return Properties.Resources.Cancel; }
        internal static object GetRefreshImage() { return Properties.Resources.Refresh; }
        internal static object GetPrimaryResourceObject() { return Properties.Resources.save; }
        internal static object GetSecondaryResourceObject() { return Properties.Resources.Print; }
    }
}
