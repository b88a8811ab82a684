/*
 * Builds a stock browsing control from form and menu configuration rows. The constructor reads
 * pipe-separated settings from the form's NOTE and optionally hooks an external object through
 * ITonKhoSupport. It builds the master grid from the stored MASTER layout and adds value and stock
 * columns, then picks a lookup column to drive the group tree. It joins every detail view's select
 * into one UNION ALL query. The work ends with the first LoadData call, wrapped by the
 * BeforeLoadData and AfterLoadData events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FieldTypes;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Utils;
namespace ElleTix.Sys {
    public partial class StockBrowser : UserControl,IRefreshable,ITestingSupport {
        /// <summary>
        /// The order of steps matters: grid columns must exist before RestoreLayout, and the group
        /// column, detail loaders and detailSql must be ready before the LoadData call near the
        /// end.
        /// </summary>
        public StockBrowser(DbMapping.SFORMRow row, DbMapping.SMENURow menuRow) {
            showByWarehouse = false;
            this.filterText = "";
            selectedObject = null;
            InitializeComponent();
            //
            this.MenuRow = menuRow;
            this.FormRow = row;
            //
            if (row.SFORMREF.Length > 0) {
                // If the created object does not implement ITonKhoSupport, a message is shown and
                // construction goes on without the hook.
                object obj = Assembly2Type.Instance(row.SFORMREF);
                if (!(obj is ITonKhoSupport))
                    MessageBox.Show(string.Format("Đối tượng '{0}' phải kế thừa từ ITonKhoSupport", row.SFORMREF));
                else
                    ((ITonKhoSupport)obj).TonKho = this;
            }
            //
            string[] parts = row.NOTE.Split(new char[] { '|' });
            // NOTE is split on '|' and missing parts become empty strings; for example
            // "a|b|c|GIABAN|GIAVON" gives salePriceField "GIABAN" and costPriceField "GIAVON",
            // while an empty NOTE leaves all five empty.
            noteParam1 = parts.Length > 0 ? parts[0] : "";
            noteParam2 = parts.Length > 1 ? parts[1] : "";
            noteParam3 = parts.Length > 2 ? parts[2] : "";
            salePriceField = parts.Length > 3 ? parts[3] : "";
            costPriceField = parts.Length > 4 ? parts[4] : "";
            String tableId = row.STABLEDESC_ID;
            if (tableId.Length != 0) {
                lueKhoHang.CustomLoadData += new CustomLoadDataHandler(lueKhoHang_CustomLoadData);
                lueKhoHang.LoadData(Config.GetTableDesc(tableId).TABLE_NAME);
            } else {
                lblTuKho.Visible = false;
                lueKhoHang.Visible = false;
                // With the warehouse label and lookup hidden, the controls to their right shift
                // left by the gap from the label to the refresh button, so no empty space is left.
                int offset = this.btnRefresh.Left - this.lblTuKho.Left;
                this.btnRefresh.Left -= offset;
                this.lblTim.Left -= offset;
                this.txtTim.Left -= offset;
                this.chkChiHienThiCoTon.Left -= offset;
            }
            //
            DataTable dtLayout = new DataTable();
            DataHelper.FillTable(row.LAYOUT, dtLayout);
            DataTable dtDetail = new DataTable();
            NumericDataGridViewColumn col;
            if (dtLayout.Rows.Count > 0) {
                DataRow layoutRow = dtLayout.Rows[0];
                // The MASTER cell is cast straight to byte[], so a layout row needs a non-null
                // master configuration.
                byte[] masterConfig = (byte[])layoutRow["MASTER"];
                masterLoader = new ViewLoader();
                masterLoader.OnColumnCreating += new OnColumnCreatingHandler(masterLoader_OnColumnCreating);
                // LoadView creates grMain's columns from the configuration, and the mapping built
                // next indexes them by DataPropertyName.
                masterLoader.LoadView(masterConfig, grMain, false, false);
                //
                Dictionary<String, DataGridViewColumn> mapping = new Dictionary<string, DataGridViewColumn>();
                foreach (DataGridViewColumn gridCol in grMain.Columns) {
                    // Dictionary.Add throws ArgumentException if two grid columns share a
                    // DataPropertyName.
                    mapping.Add(gridCol.DataPropertyName, gridCol);
                }
                // Headers are only renamed when a grid column is bound to the configured price
                // field; an empty field name matches only a column with an empty DataPropertyName.
                if (mapping.ContainsKey(salePriceField))
                    mapping[salePriceField].HeaderText = "Giá bán";
                if (mapping.ContainsKey(costPriceField))
                    mapping[costPriceField].HeaderText = "Giá vốn";
                //
                if (!showByWarehouse) {
                    col = new NumericDataGridViewColumn();
                    col.HeaderText = "Giá trị bán";
                    col.DataPropertyName = "GIATRIBAN";
                    col.Name = "colGiaTriBan";
                    grMain.Columns.Add(col);

                    col = new NumericDataGridViewColumn();
                    col.HeaderText = "Giá trị vốn";
                    col.DataPropertyName = "GIATRIVON";
                    col.Name = "colGiaTriVon";
                    grMain.Columns.Add(col);

                    col = new NumericDataGridViewColumn();
                    col.HeaderText = "Tồn";
                    col.DataPropertyName = "TONKHO_";
                    col.Name = "colTon";
                    grMain.Columns.Add(col);
                } else {
                    if (tableId.Length > 0)
                        lueKhoHang.LoadData(Config.GetTableDesc(tableId).TABLE_NAME);
                    grMain.Guid += "ALL";
                    int index = 0;
                    foreach (DataRow khoRow in ((DataTable)lueKhoHang.DataSource).Rows) {
                        if (Convert.ToInt32(khoRow["STATUS"]) != 30)
                            continue;
                        col = new NumericDataGridViewColumn();
                        col.HeaderText = khoRow["NAME"].ToString();
                        col.Tag = khoRow["ID"].ToString();
                        col.DataPropertyName = "TONKHO_" + index.ToString();
                        col.Name = "colTon" + index.ToString();
                        grMain.Columns.Add(col);
                        index++;
                    }

                    col = new NumericDataGridViewColumn();
                    col.HeaderText = "Tổng tồn";
                    col.Tag = "TONGTON";
                    col.DataPropertyName = "TONKHO_";
                    col.Name = "colTon";
                    grMain.Columns.Add(col);
                    //
                    lueKhoHang.Visible = false;
                    lblTuKho.Visible = false;
                    int btn5Width = this.btnRefresh.Left - 5;
                    foreach (Control c in new Control[] { this.btnRefresh, this.lblTim, this.txtTim, this.chkChiHienThiCoTon}) {
                        c.Left -= btn5Width;
                    }
                }
                // RestoreLayout runs after the extra columns are added, so the saved layout also
                // applies to them.
                grMain.RestoreLayout();
                // Detail configurations come from the same first layout row; with no layout rows
                // dtDetail stays empty and no detail loaders are built.
                DataHelper.FillTable(layoutRow["DETAIL"], dtDetail);
            }
            //
            // A form not yet laid out (no layout rows) has no masterLoader, so no columns to group by.
            DbMapping.STABLEDESCRow tableDesc = masterLoader == null ? null : masterLoader.RootTable.TableDesc;
            Dictionary<string, DbMapping.SCOLUMNRow> expCols = tableDesc == null ? new Dictionary<string, DbMapping.SCOLUMNRow>() : Config.GetColumns(tableDesc.TABLE_NAME);
            lookupColumns = new List<DbMapping.SCOLUMNRow>();
            foreach (DbMapping.SCOLUMNRow exp in expCols.Values) {
                // Only LookUpEdit columns whose referenced table has TABLE_TYPE 0 can drive the
                // group tree.
                if (exp.CONTROL_TYPE != ControlTypes.FieldTypeNames.LookUpEdit || exp.REF_TABLE_ID.Length <= 0)
                    continue;
                DbMapping.STABLEDESCRow refTable = Config.GetTableDesc(exp.REF_TABLE_ID);
                if (refTable == null || refTable.TABLE_TYPE != 0)
                    continue;
                lookupColumns.Add(exp);
                // The group table name is "DNHOM" plus the master table name without its first
                // character; for example master "DHANG" matches "DNHOMHANG". If several columns
                // match, the last one wins.
                if (refTable.TABLE_NAME == "DNHOM" + tableDesc.TABLE_NAME.Substring(1))
                    groupColumn = exp;
            }
            // Group column choice: the column matching the group table, otherwise the first lookup
            // column, otherwise the tree panel is collapsed and groupColumn stays null.
            if (groupColumn != null) {
                GroupTree.TableName = Config.GetTableDesc(groupColumn.REF_TABLE_ID).TABLE_NAME;
                GroupTree.LoadData();
            } else if (lookupColumns.Count > 0) {
                GroupTree.TableName = Config.GetTableDesc(lookupColumns[0].REF_TABLE_ID).TABLE_NAME;
                GroupTree.LoadData();
                groupColumn = lookupColumns[0];
            } else {
                splitMain.Panel1Collapsed = true;
            }
            //
            detailLoaders = new List<ViewLoader>();
            detailSql = "";
            foreach (DataRow aRow in dtDetail.Rows) {
                if (aRow["CONFIG"] == DBNull.Value)
                    continue;
                byte[] caseConfig = (byte[])aRow["CONFIG"];
                ViewLoader vl = new ViewLoader();
                vl.LinkObject = true;
                vl.AfterRefObjectEdited += new EventHandler(detailLoader_AfterRefObjectEdited);
                // Only the first detail loader is bound to grDetail; later loaders get no grid and
                // are used only for their SQL.
                vl.LoadView(caseConfig, detailLoaders.Count == 0 ? grDetail : null, false, true);
                detailLoaders.Add(vl);
                // Each loader's select is joined with UNION ALL, so the detail selects must return
                // matching column lists; with no detail rows detailSql stays empty.
                if (detailSql.Length > 0)
                    detailSql += " UNION ALL ";
                detailSql += vl.GetSqlSelect("", "", "");
            }
            //
            col = new NumericDataGridViewColumn();
            col.HeaderText = "Tồn";
            col.DataPropertyName = "TONKHO_";
            col.Name = "colTonKho";
            grDetail.Columns.Add(col);
            grDetail.RestoreLayout();
            //
            if (BeforeLoadData != null)
                BeforeLoadData(this, EventArgs.Empty);
            if (tableId.Length > 0 && !showByWarehouse)
                lueKhoHang.LoadData(Config.GetTableDesc(tableId).TABLE_NAME);
            LoadData();
            if (AfterLoadData != null)
                AfterLoadData(this, EventArgs.Empty);
            // Language loading runs last, after every added column and control position is in
            // place.
            LanguageHelper.LoadLanguage(this);
        }
    }
}
