/*
 * Builds the column layout of a report template by merging a view's columns with the template's
 * saved per-column settings. LoadTemplate gathers the eligible view columns and the custom fields
 * into one table. For each row, CopyColumnSettings copies in any saved settings with the same ID
 * and adds the row to the table. BuildColumns then turns the table into columns for three grids
 * and binds it to reportGrid. Two handlers block closing through the change tracker and switch
 * controls on a check state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FastReport;
using FastReport.Utils;
using ElleTix.Utils;
using ElleTix.Db;
using DbMapping;
using ElleTix.Sys.Ts;
using System.Runtime.CompilerServices;

namespace ReportTemplates
{
    internal partial class ColumnMappingForm : ElleTix.Sys.No1Form, ElleTix.Sys.IAddEditForm, ElleTix.Sys.ITreeQuickAdd
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildColumns(DataTable c)
        {
            // An empty filter selects every row, and sorting on INDEX sets the left-to-right order
            // of columnGrid.
            DataRow[] oo = c.Select("", "INDEX");
            for (int p = 0; p < oo.Length; p++)
            {
                DataRow j = oo[p];
                string z = j["CAPTION"].ToString();
                var i = new DataGridViewTextBoxColumn();
                // A blank CAPTION falls back to the COT text.
                i.HeaderText = z.Length > 0 ? z : j["COT"].ToString();
                int m = ConvertToInt(j["WIDTH"]);
                // A width that converts to 0 becomes 100, while 150 stays 150.
                i.Width = m == 0 ? 100 : m;
                i.Visible = IsStandaloneColumn(j);
                // The Tag keeps the row ID so each grid column can be traced back to its table
                // row.
                i.Tag = j["ID"].ToString();
                columnGrid.Columns.Add(i);
            }
            // A second pass ordered by SUMINDEX adds one column per row to both columnsSource and
            // mainGrid, so the two grids stay aligned column for column.
            oo = c.Select("", "SUMINDEX");
            for (int p = 0; p < oo.Length; p++)
            {
                DataRow j = oo[p];
                string z = j["CAPTION"].ToString();
                var i = new DataGridViewTextBoxColumn();
                i.HeaderText = z.Length > 0 ? z : j["COT"].ToString();
                int m = ConvertToInt(j["WIDTH"]);
                i.Width = m == 0 ? 100 : m;
                i.Visible = ConvertToInt(j["NHOM1"]) == 30;
                i.Tag = j["ID"].ToString();
                columnsSource.Columns.Add(i);
                i = new DataGridViewTextBoxColumn();
                i.HeaderText = z.Length > 0 ? z : j["COT"].ToString();
                i.Width = m == 0 ? 100 : m;
                // NHOM1 equal to 30 shows the column only in columnsSource, and NHOM2 equal to 30
                // shows it only in mainGrid; with neither, it is hidden in both.
                i.Visible = (ConvertToInt(j["NHOM1"]) != 30 && ConvertToInt(j["NHOM2"]) == 30);
                i.Tag = j["ID"].ToString();
                mainGrid.Columns.Add(i);
            }
            reportGrid.DataSource = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadTemplate(ElleTix.Sys.ViewLoader c)
        {
            // CONTROLTYPE is added before any rows are created from this table.
            var dt = (DataTable)GetSharedInstance();
            dt.Columns.Add("CONTROLTYPE", typeof(string));
            var dtCustCols = (DataTable)GetSharedInstance();
            // Saved settings come from the template record's COLUMNS field and are matched by ID
            // in CopyColumnSettings.
            FillDataTable(GetFieldMapValue(GetMapperValue(dataRecord, SREPORTTEMPLATEInfo.COLUMNS)), dtCustCols);
            foreach (SCOLUMNRow row in c.dicCols.Values)
            {
                // Columns with an empty tag, or of the lookup control type, get no entry.
                if (GetStringLength(GetRowTag(row)) <= 0)
                    continue;
                if (StringsEqual(GetRowControlType(row), FieldTypes.FieldTypeNames.LookupType))
                    continue;
                DataRow r = dt.NewRow();
                r["ID"] = GetRowId(row);
                r["COT"] = GetRowCaption(row);
                r["CONTROLTYPE"] = GetRowControlType(row);
                r["DATAFIELD"] = GetRowTag(row);
                CopyColumnSettings(r, dt, dtCustCols);
            }
            // Custom fields use ALIAS as both ID and data field, and a saved caption may replace
            // the preset one.
            foreach (DataRow ci in c.CustomFields)
            {
                DataRow r = dt.NewRow();
                r["ID"] = ci["ALIAS"];
                r["COT"] = ci["CAPTION"];
                r["CAPTION"] = ci["CAPTION"];
                r["DATAFIELD"] = ci["ALIAS"];
                CopyColumnSettings(r, dt, dtCustCols);
            }
            BuildColumns(dt);
        }

        private void CopyColumnSettings(DataRow c, DataTable e, DataTable g)
        {
            // Single quotes are doubled so an ID such as O'B becomes the filter ID='O''B' rather
            // than breaking the expression.
            DataRow[] i = g.Select("ID='" + c["ID"].ToString().Replace("'", "''") + "'");
            var p = i.Length <= 0;
            // Without saved settings, every flag and total is 0, and INDEX, SUMINDEX, WIDTH, ALIGN
            // and FORMAT stay unset.
            if (p)
            {
                c["HIENTHI"] = 0;
                c["NHOM1"] = 0;
                c["TONGNHOM1"] = 0;
                c["NHOM2"] = 0;
                c["TONGNHOM2"] = 0;
                c["TONGCONG"] = 0;
            }
            else
            {
                // Only the first matching saved row is used.
                var j = i[0];
                c["CAPTION"] = j["CAPTION"];
                c["HIENTHI"] = j["HIENTHI"];
                c["NHOM1"] = ConvertToInt(j["NHOM1"]);
                c["TONGNHOM1"] = j["TONGNHOM1"];
                c["NHOM2"] = ConvertToInt(j["NHOM2"]);
                c["TONGNHOM2"] = j["TONGNHOM2"];
                c["TONGCONG"] = j["TONGCONG"];
                c["INDEX"] = j["INDEX"];
                c["SUMINDEX"] = j["SUMINDEX"];
                c["WIDTH"] = j["WIDTH"];
                c["ALIGN"] = j["ALIGN"];
                c["FORMAT"] = j["FORMAT"];
            }
            // The row is added in both branches, so every column passed in appears in the table.
            e.Rows.Add(c);
        }

        private bool IsStandaloneColumn(DataRow c)
        {
            // For example, HIENTHI 30 with NHOM1 0 and NHOM2 0 is standalone, but the same row
            // with NHOM2 30 is not.
            return ConvertToInt(c["HIENTHI"]) == 30 && ConvertToInt(c["NHOM1"]) != 30 && ConvertToInt(c["NHOM2"]) != 30;
        }

        #region "Events"

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormClosing(object c, FormClosingEventArgs e)
        {
            // Closing is cancelled while the change tracker reports that the form cannot close.
            e.Cancel = !changeTracker.CanClose;
        }

        private void UpdateButtonStates(object c, EventArgs e)
        {
            // The check state enables adding and both grids, and disables the design link when
            // checked.
            addButton.Enabled = dataContext.Checked;
            reportGrid.Enabled = dataContext.Checked;
            columnGrid.Enabled = dataContext.Checked;
            designLink.Enabled = !(dataContext.Checked);
        }

        #endregion //Events
    }
}
