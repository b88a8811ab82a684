/*
 * Builds an inventory view from a form definition row and a menu row. The form row's class name
 * may name an ITonKhoSupport object, its note carries pipe-separated column IDs, and its layout
 * holds a master grid configuration and the detail view configurations. The master grid gets
 * either one set of value and stock columns or one stock column per warehouse plus a total. Lookup
 * columns that point at tables of type 0 feed a group tree. The detail views' SQL is joined into
 * one UNION ALL query, and then data is loaded and the events are raised.
 */
namespace ElleTix.Sys
{
    using ComponentFactory.Krypton.Navigator;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    public partial class TonKho : UserControl, IRefreshable, ITestingSupport
    {
        public TonKho(DbMapping.SFORMRow row, DbMapping.SMENURow menuRow)
        {
            InitializeComponent();
            FormRow = row;
            MenuRow = menuRow;
            // An empty class name means no support object is attached; if the name resolves to
            // something that is not an ITonKhoSupport, a warning is shown and construction carries
            // on without it.
            if (((string)GetClassName(row)).Length > 0)
            {
                object obj = ResolveCodeRunner(GetClassName(row));
                if (!(obj is ITonKhoSupport))
                {
                    ShowWarningMessage("Đối tượng '" + GetClassName(row) + "' phải kế thừa từ ITonKhoSupport");
                }
                else
                {
                    SetSupportInventory((ITonKhoSupport)obj, this);
                }
            }
            // Missing parts become empty strings: a note of "A|B" sets prefix "A" and id "B" and
            // leaves tableID and both price column IDs empty.
            string[] text = ((string)GetNote(row)).Split(new char[]
            {
                '|'
            });
            prefix = (text.Length <= 0) ? "" : text[0];
            id = (text.Length <= 1) ? "" : text[1];
            tableID = (text.Length <= 2) ? "" : text[2];
            salePriceColumnID = (text.Length <= 3) ? "" : text[3];
            costPriceColumnID = (text.Length <= 4) ? "" : text[4];
            string rpTable = (string)GetStableDescId(row);
            // An empty table ID on the form row means there is no warehouse selection, so the
            // warehouse lookup is hidden instead of filled.
            if (rpTable.Length != 0)
            {
                AddCustomLoadDataHandler(lueKhoHang, new CustomLoadDataHandler(OnWarehouseCustomLoadData));
                LoadLookupData(lueKhoHang, GetStableDescName(GetTableById(rpTable)));
            }
            else
            {
                lblTuKho.Visible = false;
                lueKhoHang.Visible = false;
                // The shift is the gap between the refresh button and the hidden label, so the
                // button, search label, search box and checkbox slide left and the button starts
                // where the label was.
                int shift = btnRefresh.Left - lblTuKho.Left;
                btnRefresh.Left = btnRefresh.Left - shift;
                lblTim.Left = lblTim.Left - shift;
                txtTim.Left = txtTim.Left - shift;
                chkChiHienThiCoTon.Left = chkChiHienThiCoTon.Left - shift;
            }
            DataTable lovList = new DataTable();
            ConvertToDataTable(GetAelLayout(row), lovList);
            DataTable detailTable = new DataTable();
            // Only the first layout row is read; an empty layout leaves masterLoader null and the
            // detail table empty.
            if (lovList.Rows.Count > 0)
            {
                DataRow dataRow = lovList.Rows[0];
                byte[] array = (byte[])dataRow["MASTER"];
                masterLoader = new ViewLoader();
                AddColumnCreatingHandler(masterLoader, new OnColumnCreatingHandler(OnMasterColumnCreating));
                LoadView(masterLoader, array, grMain, false, false);
                // Maps each master column by its bound field so the price column IDs from the note
                // can be relabelled; Add throws if two columns share a DataPropertyName.
                Dictionary<string, DataGridViewColumn> columnsByField = new Dictionary<string, DataGridViewColumn>();
                foreach (DataGridViewColumn gridColumn in grMain.Columns)
                {
                    columnsByField.Add(gridColumn.DataPropertyName, gridColumn);
                }
                if (columnsByField.ContainsKey(salePriceColumnID))
                {
                    columnsByField[salePriceColumnID].HeaderText = "Giá bán";
                }
                if (columnsByField.ContainsKey(costPriceColumnID))
                {
                    columnsByField[costPriceColumnID].HeaderText = "Giá vốn";
                }
                NumericDataGridViewColumn column;
                // Without showAllWarehouses the grid gets sale value, cost value and a single
                // stock column bound to TONKHO_.
                if (!showAllWarehouses)
                {
                    column = new NumericDataGridViewColumn();
                    column.HeaderText = "Giá trị bán";
                    column.DataPropertyName = "GIATRIBAN";
                    column.Name = "colGiaTriBan";
                    grMain.Columns.Add(column);
                    column = new NumericDataGridViewColumn();
                    column.HeaderText = "Giá trị vốn";
                    column.DataPropertyName = "GIATRIVON";
                    column.Name = "colGiaTriVon";
                    grMain.Columns.Add(column);
                    column = new NumericDataGridViewColumn();
                    column.HeaderText = "Tồn";
                    column.DataPropertyName = "TONKHO_";
                    column.Name = "colTon";
                    grMain.Columns.Add(column);
                }
                else
                {
                    if (rpTable.Length > 0)
                    {
                        LoadLookupData(lueKhoHang, GetStableDescName(GetTableById(rpTable)));
                    }
                    // Gives the grid a distinct identifier in the all-warehouse mode before
                    // RestoreGridLayout runs below.
                    SetGuid(grMain, GetGuid(grMain) + "ALL");
                    int index = 0;
                    foreach (DataRow warehouseRow in ((DataTable)GetDataSource(lueKhoHang)).Rows)
                    {
                        // Only warehouse rows whose STATUS converts to 30 get a column; index
                        // counts only those rows, so the bound fields stay contiguous (TONKHO_0,
                        // TONKHO_1, ...), while the total keeps the unsuffixed TONKHO_.
                        if (ConvertToInt(warehouseRow["STATUS"]) == 30)
                        {
                            column = new NumericDataGridViewColumn();
                            column.HeaderText = warehouseRow["NAME"].ToString();
                            SetBandTag(column, warehouseRow["ID"].ToString());
                            column.DataPropertyName = "TONKHO_" + index.ToString();
                            column.Name = "colTon" + index.ToString();
                            grMain.Columns.Add(column);
                            index++;
                        }
                    }
                    column = new NumericDataGridViewColumn();
                    column.HeaderText = "Tổng tồn";
                    SetBandTag(column, "TONGTON");
                    column.DataPropertyName = "TONKHO_";
                    column.Name = "colTon";
                    grMain.Columns.Add(column);
                    lueKhoHang.Visible = false;
                    lblTuKho.Visible = false;
                    Control[] controls = new Control[]
                    {
                        btnRefresh,
                        lblTim,
                        txtTim,
                        chkChiHienThiCoTon
                    };
                    // Moves every listed control by the same amount so the refresh button lands at
                    // x = 5 and the others keep their spacing: with the button at 200, a control
                    // at 260 moves to 65.
                    int left = btnRefresh.Left - 5;
                    foreach (Control control in controls)
                    {
                        control.Left = control.Left - left;
                    }
                }
                RestoreGridLayout(grMain);
                ConvertToDataTable(dataRow["DETAIL"], detailTable);
            }
            // masterLoader is set only inside the lovList branch above: a form not yet laid out
            // (an empty layout table) has no root table, so no group columns and no rows.
            DbMapping.STABLEDESCRow rootTable = masterLoader == null ? null : (DbMapping.STABLEDESCRow)GetTableDescription(masterLoader.RootTable);
            Dictionary<string, DbMapping.SCOLUMNRow> columns = rootTable == null ? new Dictionary<string, DbMapping.SCOLUMNRow>() : Config.GetColumns((string)GetStableDescName(rootTable));
            groupColumns = new List<DbMapping.SCOLUMNRow>();
            foreach (DbMapping.SCOLUMNRow sCOLUMNRow in columns.Values)
            {
                // A candidate group column must be a lookup type with a reference table ID, and
                // that referenced table must exist and have table type 0.
                if ((string)GetControlType(sCOLUMNRow) == FieldTypes.FieldTypeRegistry.LookupTypeName && ((string)GetRefTableId(sCOLUMNRow)).Length > 0)
                {
                    DbMapping.STABLEDESCRow refTable = (DbMapping.STABLEDESCRow)GetTableById(GetRefTableId(sCOLUMNRow));
                    if (refTable != null && GetTableType(refTable) == 0)
                    {
                        groupColumns.Add(sCOLUMNRow);
                        // Prefers the lookup whose table name is "DNHOM" plus the root table name
                        // without its first character: for a root named "DVATTU" that is
                        // "DNHOMVATTU".
                        if ((string)GetStableDescName(refTable) == "DNHOM" + ((string)GetStableDescName(rootTable)).Substring(1))
                        {
                            groupColumn = sCOLUMNRow;
                        }
                    }
                }
            }
            // The matching column fills the group tree; otherwise the first candidate is used, and
            // with no candidates the tree panel is collapsed.
            if (groupColumn != null)
            {
                SetTableSource(GroupTree, GetStableDescName(GetTableById(GetRefTableId(groupColumn))));
                LoadTreeData(GroupTree);
            }
            else if (groupColumns.Count > 0)
            {
                SetTableSource(GroupTree, GetStableDescName(GetTableById(GetRefTableId(groupColumns[0]))));
                LoadTreeData(GroupTree);
                groupColumn = groupColumns[0];
            }
            else
            {
                splitMain.Panel1Collapsed = true;
            }
            detailLoaders = new List<ViewLoader>();
            unionSql = "";
            // Rows with a null CONFIG are skipped and do not count, so only the first loaded
            // detail view is bound to grDetail and the others get a null grid.
            foreach (DataRow detailRow in detailTable.Rows)
            {
                if (detailRow["CONFIG"] != DBNull.Value)
                {
                    byte[] config = (byte[])detailRow["CONFIG"];
                    ViewLoader viewLoader = new ViewLoader();
                    viewLoader.LinkObject = true;
                    AddAfterRefObjectEditedHandler(viewLoader, new EventHandler(OnDetailRefObjectEdited));
                    LoadView(viewLoader, config, (detailLoaders.Count == 0) ? grDetail : null, false, true);
                    detailLoaders.Add(viewLoader);
                    if (unionSql.Length > 0)
                    {
                        unionSql = unionSql + " UNION ALL ";
                    }
                    // Each view's SQL is appended with UNION ALL between views, so their column
                    // lists must line up for the combined query.
                    unionSql = unionSql + GetViewSql(viewLoader, "", "", "");
                }
            }
            // The detail stock column is added after all detail views have built their columns, so
            // it sits after them, and the saved layout is restored only after that.
            NumericDataGridViewColumn stockColumn = new NumericDataGridViewColumn();
            stockColumn.HeaderText = "Tồn";
            stockColumn.DataPropertyName = "TONKHO_";
            stockColumn.Name = "colTonKho";
            grDetail.Columns.Add(stockColumn);
            RestoreGridLayout(grDetail);
            // DetailInitialized fires once both grids have their columns but before the warehouse
            // lookup is filled and data is loaded.
            if (DetailInitialized != null)
            {
                DetailInitialized(this, EventArgs.Empty);
            }
            // In the all-warehouse mode the lookup was already filled while building the
            // per-warehouse columns, so it is filled here only in the single-warehouse mode.
            if (rpTable.Length > 0 && !showAllWarehouses)
            {
                LoadLookupData(lueKhoHang, GetStableDescName(GetTableById(rpTable)));
            }
            // Data is loaded before ControlInitialized is raised, and control language is applied
            // last to everything built above.
            LoadData();
            if (ControlInitialized != null)
            {
                ControlInitialized(this, EventArgs.Empty);
            }
            LoadControlLanguage(this);
        }
    }
}
