/*
 * Shows a modal editor for a No1DataGrid's column definitions. The constructor copies each grid
 * column into a DataTable bound to grMain, where the user edits captions, control types and flags.
 * Generate adds rows for fields picked in FieldGen and guesses their settings from the field name,
 * then from the database type encoded in the table's Info enum. OK commits the edits and writes
 * each caption to the language ini file, and the caller then reads the Columns property.
 * AcceptChanges in the constructor and in OK lets FormClosing warn only about edits that were
 * never confirmed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ElleTix.Sys;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Designer
{
    public partial class GridColumnDesigner : Form
    {
        /// <summary>
        /// Source of the table name and of the starting columns; it is never written back to here,
        /// only read.
        /// </summary>
        private No1DataGrid grid;
        /// <summary>
        /// Backing store for grMain; its column names match the designer columns' DataPropertyName
        /// values, so the binding finds them.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Ini file that supplies captions for generated rows and receives every caption when OK is
        /// pressed.
        /// </summary>
        string LANG_PATH = "E:\\BravoViaWeb\\Helper\\No1Web.Tool File\\langmap.ini";

        public GridColumnDesigner(No1DataGrid grid)
        {
            InitializeComponent();

            this.grid = grid;
            // Only Generate may add rows, so every row gets its bool flags set and the bool casts
            // later never see DBNull.
            grMain.AllowUserToAddRows = false;
            dt = new System.Data.DataTable();
            // Turned off so the data binding shows only the columns built in InitializeComponent
            // and not one per DataTable column.
            grMain.AutoGenerateColumns = false;
            dt.Columns.Add("Caption", typeof(string));
            dt.Columns.Add("Field");
            dt.Columns.Add("ControlType", typeof(string));
            dt.Columns.Add("RefTable");
            dt.Columns.Add("AllowEmpty", typeof(bool));
            dt.Columns.Add("AllowDuplicate", typeof(bool));
            dt.Columns.Add("AlwaysLoad", typeof(bool));            
            dt.Columns.Add("ShowOnColumnChooser", typeof(bool));
            dt.Columns.Add("AllowHidden", typeof(bool));
            dt.Columns.Add("ShowOnQuickAddAsMultiValue", typeof(bool));
            dt.Columns.Add("IsViewColumn", typeof(bool));
            dt.Columns.Add("ShowOnQuickAdd", typeof(bool));

            // Generate and OK both read grid.Table, so without a table they are disabled and only
            // viewing or removing is possible.
            if (grid.Table == null)
            {
                MessageBox.Show("Mời bạn chọn bảng cho lưới trước!");
                this.btnGen.Enabled = false;
                this.btnOK.Enabled = false;
            }
            DataRow row;
            foreach (var item in grid.Columns)
            {
                row = dt.NewRow();
                row["Caption"] = item.Caption;
                row["Field"] = item.DataField;                
                // Stored as text so it can match the combo column's Items, which are filled from
                // the same ToString calls.
                row["ControlType"] = item.ColumnType.ToString();
                row["RefTable"] = item.RefTable;
                row["AllowEmpty"] = item.AllowEmpty;
                row["AllowDuplicate"] = item.AllowDuplicate;
                row["AlwaysLoad"] = item.AlwaysLoad;
                row["ShowOnColumnChooser"] = item.ShowOnColumnChooser;
                row["AllowHidden"] = item.AllowHidden;
                row["ShowOnQuickAdd"] = item.ShowOnQuickAdd;
                row["ShowOnQuickAddAsMultiValue"] = item.ShowOnQuickAddAsMultiValue;
                row["IsViewColumn"] = item.IsViewColumn;

                dt.Rows.Add(row);
            }
            grMain.DataSource = dt;
            grMain.AllowUserToAddRows = false;

            // Each ControlType value shown in the combo column must be one of these items.
            colControlType.Items.Add(GridColumnType.CheckColumn.ToString());
            colControlType.Items.Add(GridColumnType.Combo.ToString());
            colControlType.Items.Add(GridColumnType.ComboMenu.ToString());
            colControlType.Items.Add(GridColumnType.DateTime.ToString());
            colControlType.Items.Add(GridColumnType.Number.ToString());
            colControlType.Items.Add(GridColumnType.Progress.ToString());
            colControlType.Items.Add(GridColumnType.Hidden.ToString());
            colControlType.Items.Add(GridColumnType.TextBox.ToString());
            // Marks the loaded rows as unchanged, so GetChanges in FormClosing reports only what
            // the user did afterwards.
            dt.AcceptChanges();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Bạn có muốn xóa các hàng đang chọn không?", "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Removing a bound grid row deletes its DataRow, so it shows up as a change and
                // drops out of Columns after OK's AcceptChanges.
                if (grMain.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in grMain.SelectedRows)
                    {
                        grMain.Rows.Remove(row);
                    }                    
                }
            }
        }

        private void btnGen_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> excludeFileds = new List<string>();
                // Fields already in the table are passed to FieldGen so they cannot be added
                // twice. Deleted rows are skipped because their fields cannot be read.
                foreach (DataRow row in dt.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    excludeFileds.Add(row["Field"].ToString());
                }
                FieldGen gen = new FieldGen(grid.Table.ToString(), excludeFileds);

                // The Info enums live in the DbMapping assembly, so the name names it.
                Type t = Type.GetType("DbMapping." + grid.Table.ToString() + "Info,DbMapping");
                if(gen.ShowDialog() == DialogResult.OK)
                {
                    List<object> selected = gen.Selected;
                    DataRow row;
                    string field, caption;
                    int value;
                    string controlType;
                    foreach (object item in selected)
                    {
                        row = dt.NewRow();
                        field = item.ToString().ToUpper();
                        // The caption is looked up under the table's own section first and then
                        // under the shared Data section, the same two places btnOK_Click writes
                        // to.
                        caption = IniFile.GetString(LANG_PATH, grid.Table.ToString(), field);
                        if (caption.Length == 0) caption = IniFile.GetString(LANG_PATH, "Data", field);
                        row["Caption"] = caption;
                        row["Field"] = item;
                        row["AlwaysLoad"] = false;
                        row["AllowEmpty"] = true;
                        row["AllowDuplicate"] = true;
                        row["ShowOnColumnChooser"] = true;
                        row["AllowHidden"] = true;
                        row["ShowOnQuickAddAsMultiValue"] = false;
                        row["IsViewColumn"] = false;
                        row["ShowOnQuickAdd"] = true;
                        
                        // Name-based first guess: fields ending in ID default to ComboMenu, and
                        // NAME becomes a required, unique field that cannot be hidden.
                        if (field.EndsWith("ID"))
                        {
                            row["ControlType"] = GridColumnType.ComboMenu.ToString();
                        }
                        else if(field == "NAME")
                        {
                            row["AllowEmpty"] = false;
                            row["AllowDuplicate"] = false;
                            row["ControlType"] = GridColumnType.TextBox.ToString();
                            row["ShowOnQuickAddAsMultiValue"] = true;
                            row["AllowHidden"] = false;
                        }
                        else
                        {
                            row["ControlType"] = GridColumnType.TextBox.ToString();
                        }

                        try
                        {
                            // The enum value of the field, divided by 100 with integer division,
                            // is taken as the database type. For example, a member worth 1234
                            // gives 12, which GetControlType casts to FbDbType.
                            value = (int)Enum.Parse(t, row["Field"].ToString());
                            value /= 100;
                            controlType = GetControlType(row["Field"].ToString(), value);
                            if(controlType.Length > 0) row["ControlType"] = controlType;
                        }
                        catch(Exception ex)
                        {
                            // A field that cannot be parsed still gets added with its name-based
                            // guess. Only a message is shown.
                            MessageBox.Show(ex.Message + Environment.NewLine + row["Field"].ToString());
                        }

                        dt.Rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Maps the database type to a control kind. A VarChar ending in ID becomes ComboMenu
        /// unless its name holds one of the listed words, in which case it becomes TextBox. Integer
        /// and SmallInt become check boxes, and any type not listed becomes TextBox.
        /// </summary>
        private string GetControlType(string field, int value)
        {
            switch ((FbDbType)value)
            {
                case FbDbType.VarChar:
                    if (field.EndsWith("ID"))
                    {
                        if (field.Contains("CUSTOMER") || field.Contains("NHACUNGCAP") || field.Contains("MATHANG") || field.Contains("KHACHHANG") || field.Contains("SANPHAM"))
                            return GridColumnType.TextBox.ToString();
                        else
                            return GridColumnType.ComboMenu.ToString();
                    }
                    else
                        return GridColumnType.TextBox.ToString();
                case FbDbType.Date:
                case FbDbType.Time:
                case FbDbType.TimeStamp:
                    return GridColumnType.DateTime.ToString();
                case FbDbType.Integer:
                case FbDbType.SmallInt:
                    return GridColumnType.CheckColumn.ToString();
                case FbDbType.Decimal:
                case FbDbType.Double:
                case FbDbType.Float:
                    return GridColumnType.Number.ToString();                    
                default:
                    return GridColumnType.TextBox.ToString();
            }
        }

        /// <summary>
        /// Builds fresh No1GridColumn objects from every row on each read, so it is meant to be
        /// read after btnOK_Click, whose AcceptChanges has already removed the deleted rows.
        /// </summary>
        public List<No1GridColumn> Columns
        {
            get
            {
                List<No1GridColumn> columns = new List<No1GridColumn>();
                No1GridColumn column;
                foreach (DataRow row in dt.Rows)
                {
                    column = new No1GridColumn();
                    column.Caption = row["Caption"].ToString();
                    // Field text is turned back into a member of the table's Info enum, so a field
                    // name that is not a member throws here.
                    column.DataField = Enum.Parse(Type.GetType("DbMapping." + grid.Table.ToString() + "Info,DbMapping"), row["Field"].ToString());                    
                    // A ControlType string that names no GridColumnType leaves ColumnType at the
                    // new column's default. The string is parsed back because the column kinds
                    // have several names and ToString may give any of them.
                    GridColumnType columnType;
                    if (Enum.TryParse(row["ControlType"].ToString(), out columnType))
                        column.ColumnType = columnType;
                    // RefTable is optional; when set, it must name a member of the Tables enum.
                    if(!row.IsNull("RefTable"))
                        column.RefTable = Enum.Parse(Type.GetType("DbMapping.Tables,DbMapping"), row["RefTable"].ToString());
                    column.AllowEmpty = (bool)row["AllowEmpty"];
                    column.AllowDuplicate = (bool)row["AllowDuplicate"];
                    column.ShowOnColumnChooser = (bool)row["ShowOnColumnChooser"];
                    column.AllowHidden = (bool)row["AllowHidden"];
                    column.ShowOnQuickAddAsMultiValue = (bool)row["ShowOnQuickAddAsMultiValue"];
                    column.IsViewColumn = (bool)row["IsViewColumn"];
                    column.ShowOnQuickAdd = (bool)row["ShowOnQuickAdd"];
                    column.AlwaysLoad = (bool)row["AlwaysLoad"];
                    columns.Add(column);
                }
                return columns;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited. If that fails, the form stays open without
            // saving.
            if (!grMain.EndEdit()) return;
            // Makes deleted rows disappear and marks the rest as unchanged, so the FormClosing
            // prompt is skipped when DialogResult closes the form.
            dt.AcceptChanges();
            string caption;
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                // Rows with an empty caption leave the ini file as it is.
                if (row["Caption"].ToString().Length == 0) continue;
                caption = row["Caption"].ToString();
                // A trailing colon is dropped before saving, so the caption "Name:" is stored as
                // "Name".
                if (caption.EndsWith(":")) caption = caption.Substring(0, caption.Length - 1).Trim();
                IniFile.WriteString(LANG_PATH, "Data", row["Field"].ToString().ToUpper(), caption);
                IniFile.WriteString(LANG_PATH, grid.Table.ToString(), row["Field"].ToString().ToUpper(), caption);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void grMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header and row-header double-clicks have index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            // RefTable is read-only in the grid, so a double-click opening FieldSelector is the
            // way to set it. The current value is passed in as the starting choice.
            if (grMain.Columns[e.ColumnIndex] == colRefTable)
            {
                DataGridViewRow currentRow = grMain.Rows[e.RowIndex];
                DataRowView drv = currentRow.DataBoundItem as DataRowView;
                FieldSelector selector = new FieldSelector(true, drv.Row["RefTable"], null);
                if (selector.ShowDialog() == DialogResult.OK)
                {
                    // Writing the cell value pushes the choice into the bound DataRow, so it
                    // counts as a change.
                    grMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = selector.EditValue;
                }
            }            
        }

        private void grMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells are formatted with row index -1 and have no bound row.
            if (e.RowIndex < 0) return;
            DataGridViewRow currentRow = grMain.Rows[e.RowIndex];
            if (currentRow == null) return;
            DataRowView drv = currentRow.DataBoundItem as DataRowView;
            if (drv == null) return;
            DataRow row = drv.Row;
            // Every cell of a row whose value is required (AllowEmpty off) or must be unique
            // (AllowDuplicate off) is drawn in bold.
            if (!(bool)row["AllowEmpty"])
            {
                e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
            }
            else if (!(bool)row["AllowDuplicate"])
            {
                e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
            }
        }

        private void GridColumnDesigner_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any edit not yet confirmed by OK, including removals and generated rows, asks for
            // confirmation. Answering anything but OK keeps the form open.
            if(dt.GetChanges() != null)
            {
                if(MessageBox.Show("Bạn chưa ghi dữ liệu, bạn có muốn thoát không?", "Xác nhận", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
