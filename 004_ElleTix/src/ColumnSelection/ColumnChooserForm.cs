/*
 * Shows a dialog where the user picks which columns are used, in what order, and a start value for
 * date columns. The constructor builds one DataTable of the offered columns and merges in the
 * saved setup. Two BindingSources view that table and split its rows by VISIBLE between the unused
 * grid and the used grid. Add and Remove flip VISIBLE, the move buttons swap SORTORDER, the combo
 * box writes VALUE on the selected used row, and the search box narrows the unused grid through
 * FILTER. BuildConfigTable reads the same shared table and returns the used rows, renumbered in
 * display order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElleTix.Sys;
using DbMapping;
using ElleTix.Utils;
using FieldTypes;

namespace ColumnSelection
{
    internal class ColumnChooserForm : ElleTix.Sys.No1Form
    {
        /// <summary>
        /// Holds every offered column, used or not. VISIBLE (1 or 0) decides which grid shows a
        /// row, SORTORDER orders the used grid, VALUE holds the start value and FILTER is the
        /// search key. Both grids read from this table, and BuildConfigTable reads it directly.
        /// </summary>
        private DataTable allColumns;

        /// <summary>
        /// Kept as a field because the search handler replaces its Filter on every keystroke. The
        /// used grid's source never changes after setup, so it stays a local in the constructor.
        /// </summary>
        private BindingSource invisibleSource;

        private System.ComponentModel.IContainer components;

        private Panel panel1;

        private PictureBox pictureBox1;

        private Label lblCaption;

        private Button btnCancel;

        private Button btnOK;

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;

        private MiscDataGridView grInvisible;

        private Button btnMoveDown;

        private Button btnMoveUp;

        private Button btnRemove;

        private Button btnAdd;

        private MiscDataGridView grVisible;

        private Label label2;

        private Label label1;

        private DataGridViewTextBoxColumn colCot;

        private ComboBox cboValue;

        private Label label3;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

        private DataGridViewTextBoxColumn colMacDinh;

        private No1TextBox txtLoc;

        private Label label4;

        /// <summary>
        /// savedColumns may be null, and then every offered column starts unused. columns is the
        /// full candidate list. Its order sets the order of the unused grid, because that view has
        /// no Sort.
        /// </summary>
        public ColumnChooserForm(System.Data.DataTable savedColumns, System.Collections.Generic.ICollection<DbMapping.SCOLUMNRow> columns)
        {
            this.components = null;
            // Must run before the binding below, because the grids and the combo box are created
            // here.
            InitializeComponent();
            
            // The template supplies the NAME, ID, VALUE and SORTORDER columns used below. The five
            // added columns exist only for this dialog, and BuildConfigTable does not copy them.
            DataTable table = TreeGridMg.TaoGridTemplate();

            table.Columns.Add("VISIBLE", Type.GetType("System.Int32"));
            table.Columns.Add("CAPTION", Type.GetType("System.String"));
            table.Columns.Add("FILTER", Type.GetType("System.String"));
            table.Columns.Add("ALLOWVAL", Type.GetType("System.Int32"));
            table.Columns.Add("CONTROLTYPE", Type.GetType("System.String"));

            this.allColumns = table;

            foreach (SCOLUMNRow column in columns)
            {
                // Only text, date, lookup and checkbox columns are offered. Columns of any other
                // control type are left out.
                if (column.CONTROLTYPE == (string)FieldTypeRegistry.TextTypeName ||
                    column.CONTROLTYPE == (string)FieldTypeRegistry.DateTypeName ||
                    column.CONTROLTYPE == (string)FieldTypeRegistry.LookupTypeName ||
                    column.CONTROLTYPE == (string)FieldTypeRegistry.CheckBoxTypeName)
                {
                    var row = table.NewRow();

                    // CAPTION adds the owning table's description in parentheses, which tells
                    // apart columns from different tables that share a caption.
                    row["CAPTION"] = column.CAPTION + " (" + Config.GetTableByID(column.STABLEDESCID).DESCRIPTION + ")";
                    row["NAME"] = column.NAME;
                    // Columns not in the saved setup start at 1000. Add then gives the column the
                    // largest visible SORTORDER plus one, so a newly added column goes to the end.
                    row["SORTORDER"] = 1000;
                    row["VISIBLE"] = 0;
                    // The used-grid selection handler reads this flag to decide whether cboValue
                    // is enabled.
                    row["ALLOWVAL"] = column.CONTROLTYPE == (string)FieldTypeRegistry.DateTypeName ? 1 : 0;
                    row["CONTROLTYPE"] = column.CONTROLTYPE;
                    row["ID"] = column.ID;

                    if (savedColumns != null)
                    {
                        // Saved rows are matched by ID. When more than one row matches, only the
                        // first is used.
                        var matches = savedColumns.Select("ID='" + column.ID + "'");

                        if (matches.Length > 0)
                        {
                            // VALUE is set only for saved columns. Otherwise it stays DBNull,
                            // which shows as an empty cell and turns into "" through ToString in
                            // the selection handler.
                            row["VALUE"] = matches[0]["VALUE"];
                            // A column found in the saved setup starts in the used list and keeps
                            // its saved order and start value.
                            row["VISIBLE"] = 1;
                            row["SORTORDER"] = matches[0]["SORTORDER"];
                        }
                    }

                    // FILTER is the displayed CAPTION with Vietnamese diacritics stripped and spaces
                    // removed. The search box input goes through the same steps, so input typed
                    // without accents or spaces still matches.
                    row["FILTER"] = DbUtils.LoaiBoDauTiengViet((string)row["CAPTION"]).Replace(" ", "");

                    // Rows of types that are not offered never reach the table, so no later step
                    // has to filter them out.
                    table.Rows.Add(row);
                }
            }

            // Dùng BindingSource để sort và filter trên toàn cột
            DataSet dataSet = new DataSet();
            // The DataSet is needed so that each BindingSource can find the table by its TableName
            // as the data member.
            dataSet.Tables.Add(table);

            // Both BindingSources view the same DataTable. Flipping VISIBLE on a row moves it from
            // one grid to the other without copying anything, and it keeps its VALUE and
            // SORTORDER.
            BindingSource visibleSource = new BindingSource(dataSet, table.TableName);

            this.grVisible.DataSource = visibleSource;
            visibleSource.Filter = "VISIBLE = 1";
            // Grid row indexes follow this sorted view. The move handlers depend on that: after
            // they swap SORTORDER, the view reorders itself and Rows[index ± 1] is where the moved
            // row lands.
            visibleSource.Sort = "SORTORDER";

            // This source has no Sort, so unused rows keep their insertion order, and a removed
            // row returns to its original place.
            this.invisibleSource = new BindingSource(dataSet, table.TableName);
            this.grInvisible.DataSource = this.invisibleSource;
            ((BindingSource)this.invisibleSource).Filter = "VISIBLE = 0";

            // This runs after the grids are bound, at the end of setup.
            this.ResizeByFactor();
        }

        /// <summary>
        /// Returns only the used columns, with NAME, ID, VALUE and a compact SORTORDER, in the
        /// layout of the table from TreeGridMg.TaoGridTemplate.
        /// </summary>
        public DataTable BuildConfigTable()
        {
            // A new template is built on each call, so each call returns a separate table.
            var configTable = ((DataTable)ElleTix.Sys.TreeGridMg.TaoGridTemplate());

            int sortOrder = 0;

            // Select reads allColumns itself, not the binding sources, so the search filter on the
            // unused grid has no effect on the result. When no column is used, an empty table is
            // returned.
            foreach (DataRow source in ((DataTable)this.allColumns).Select("VISIBLE=1", "SORTORDER"))
            {
                DataRow target = configTable.NewRow();

                // Output is renumbered from 0 in display order, so gaps from swaps and adds
                // disappear. For example, visible orders 2, 5, 1001 become 0, 1, 2.
                target["SORTORDER"] = sortOrder++;
                target["NAME"] = source["NAME"];
                target["ID"] = source["ID"];
                target["VALUE"] = source["VALUE"];

                configTable.Rows.Add(target);
            }

            return configTable;
        }

        /// <summary>
        /// Add is enabled only while an unused row is selected. This guarantees the Add handler's
        /// SelectedRows[0] exists, including when a double-click calls PerformClick.
        /// </summary>
        private void No1OnMiscDataGridViewSelectionChanged(object sender, EventArgs e)
        {
            this.btnAdd.Enabled = ((DataGridView)this.grInvisible).SelectedRows.Count > 0;
        }

        private void No1OnMiscDataGridViewSelectionChanged2(object sender, EventArgs e)
        {
            this.btnRemove.Enabled = ((DataGridView)this.grVisible).SelectedRows.Count > 0;

            // Move up is off when the first row is selected and move down is off when the last row
            // is selected. This keeps index - 1 and index + 1 inside the grid in the click
            // handlers.
            this.btnMoveUp.Enabled = ((DataGridView)this.grVisible).Rows.Count > 0 && ((DataGridView)this.grVisible).SelectedRows.Count > 0 && !((DataGridViewBand)((DataGridView)this.grVisible).Rows[0]).Selected;
            // For example, with three used rows, selecting index 0 disables Move up and selecting
            // index 2 disables Move down. With one row, both are disabled.
            this.btnMoveDown.Enabled = (((DataGridView)this.grVisible).Rows.Count > 0) && (((DataGridView)this.grVisible).SelectedRows.Count > 0) && !((DataGridViewBand)((DataGridView)this.grVisible).Rows[((DataGridView)this.grVisible).Rows.Count - 1]).Selected;

            // With nothing selected, the combo box is disabled but keeps its last text until a row
            // is selected again.
            if (((DataGridView)this.grVisible).SelectedRows.Count <= 0)
            {
                this.cboValue.Enabled = false;
                return;
            } // if

            // grVisible has MultiSelect off, so SelectedRows[0] is the only selected row.
            var selected = (DataRow)((DataRowView)((DataGridView)this.grVisible).SelectedRows[0].DataBoundItem).Row;

            // Only date columns have ALLOWVAL set to 1. For every other type the start value is
            // cleared from the box and the box is disabled.
            if (ConvertTo.Int(selected["ALLOWVAL"]) == 1)
            {
                this.cboValue.Enabled = true;
                // Setting Text raises SelectedIndexChanged. That handler ignores the change unless
                // the combo box has focus, so VALUE is not written back here.
                this.cboValue.Text = (selected["VALUE"]).ToString();
            } // if
            else
            {
                this.cboValue.Enabled = false;
                this.cboValue.Text = "";
            } // else

        } // No1OnMiscDataGridViewSelectionChanged2

        #region đổi VISIBLE

        /// <summary>
        /// Clicks on header cells have a negative row or column index and are ignored, so only a
        /// double-click on a data row triggers the button.
        /// </summary>
        private void No1OnMiscDataGridViewDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
                return;

            // PerformClick runs the button's Click handler only while the button is enabled, so
            // the handler's SelectedRows[0] needs a selected row.
            this.btnAdd.PerformClick();
        } // No1OnMiscDataGridViewDoubleClick

        /// <summary>
        /// The used-grid twin of the handler above. A double-click on a used row removes it through
        /// btnRemove and is subject to the same enabled check.
        /// </summary>
        private void No1OnMiscDataGridViewDoubleClick2(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
                return;

            this.btnRemove.PerformClick();
        } // No1OnMiscDataGridViewDoubleClick2

        /// <summary>
        /// Precondition: a used row is selected and it is not the first. btnMoveUp is enabled only
        /// in that case. Example: rows at indexes 0 and 1 have orders 3 and 7. Moving index 1 up
        /// gives it 3 and the other row 7, so it sorts to index 0 and is selected there.
        /// </summary>
        private void No1OnMoveUpButtonClick(object sender, EventArgs e)
        {
            // Chuyển lên
            int index = ((DataGridViewBand)((DataGridView)this.grVisible).SelectedRows[0]).Index;

            var previous = (DataRow)((DataRowView)((DataGridView)this.grVisible).Rows[index - 1].DataBoundItem).Row;
            var current = (DataRow)((DataRowView)((DataGridView)this.grVisible).Rows[index].DataBoundItem).Row;

            int previousOrder = ConvertTo.Int(previous["SORTORDER"]);
            int currentOrder = ConvertTo.Int(current["SORTORDER"]);

            // Only the two SORTORDER values are swapped. Because visibleSource sorts by SORTORDER,
            // the view reorders the two rows, and the selection is then moved to follow the row to
            // index - 1.
            current["SORTORDER"] = previousOrder;
            previous["SORTORDER"] = currentOrder;

            ((DataGridView)this.grVisible).Refresh();
            ((DataGridView)this.grVisible).ClearSelection();
            ((DataGridViewBand)((DataGridView)this.grVisible).Rows[index - 1]).Selected = true;

            // Displayed is false when the moved row has scrolled out of view. It is then made the
            // first visible row so the selection stays on screen.
            if (!((DataGridViewBand)((DataGridView)this.grVisible).Rows[index - 1]).Displayed)
            {
                ((DataGridView)this.grVisible).FirstDisplayedScrollingRowIndex = index - 1;
            }

        }

        /// <summary>
        /// Mirrors Move up. The precondition is that the selected row is not the last, which
        /// btnMoveDown's enabled state guarantees. Example: orders 3 and 7 at indexes 0 and 1.
        /// Moving index 0 down gives it 7, so it sorts to index 1.
        /// </summary>
        private void No1OnMoveDownButtonClick(object sender, EventArgs e)
        {
            int index = ((DataGridViewBand)((DataGridView)this.grVisible).SelectedRows[0]).Index;

            var next = (DataRow)((DataRowView)((DataGridView)this.grVisible).Rows[index + 1].DataBoundItem).Row;
            var current = (DataRow)((DataRowView)((DataGridView)this.grVisible).Rows[index].DataBoundItem).Row;

            int nextOrder = ConvertTo.Int(next["SORTORDER"]);
            int currentOrder = ConvertTo.Int(current["SORTORDER"]);

            current["SORTORDER"] = nextOrder;
            next["SORTORDER"] = currentOrder;

            ((DataGridView)this.grVisible).Refresh();
            ((DataGridView)this.grVisible).ClearSelection();
            ((DataGridViewBand)((DataGridView)this.grVisible).Rows[index + 1]).Selected = true;

            if (!((DataGridViewBand)((DataGridView)this.grVisible).Rows[index + 1]).Displayed)
            {
                ((DataGridView)this.grVisible).FirstDisplayedScrollingRowIndex = index + 1;
            }
        }

        /// <summary>
        /// SORTORDER is set before VISIBLE, so the row enters the used view already at its final
        /// position. Example: used orders 0, 1 and 4 give a maximum of 4, so the added row gets 5
        /// and appears last.
        /// </summary>
        private void No1OnAddButtonClick(object sender, EventArgs e)
        {
            DataRow selected = (DataRow)((DataRowView)((DataGridView)this.grInvisible).SelectedRows[0].DataBoundItem).Row;

            // MAX is taken over used columns only, so the 1000 held by unused columns does not
            // push new columns further down.
            int maxOrder = ConvertTo.Int(this.allColumns.Compute("MAX(SORTORDER)", "VISIBLE=1"));

            selected["SORTORDER"] = maxOrder + 1;
            selected["VISIBLE"] = 1;
        }

        /// <summary>
        /// The row moves back to the unused grid and keeps its VALUE, so adding it again brings
        /// back its start value.
        /// </summary>
        private void No1OnRemoveButtonClick(object sender, EventArgs e)
        {
            DataRow selected = (DataRow)((DataRowView)((DataGridView)this.grVisible).SelectedRows[0].DataBoundItem).Row;
            // SORTORDER is left as it is. Visible rows are the only ones ordered or output, so a
            // stale value on a hidden row has no effect.
            selected["VISIBLE"] = 0;
        }

        #endregion

        /// <summary>
        /// Wired to cboValue.SelectedIndexChanged, not to a button. It copies the chosen item text
        /// into VALUE of the selected used row, and the used grid's start-value column then shows
        /// it.
        /// </summary>
        private void No1ApplyButtonClick(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection handler sets cboValue.Text from
            // the row, so VALUE is written back only when the combo box itself has focus, i.e. the
            // user picked the value.
            if (this.ActiveControl == this.cboValue)
            {
                if (((DataGridView)this.grVisible).SelectedRows.Count > 0)
                {
                    DataRow selected = (DataRow)((DataRowView)((DataGridView)this.grVisible).SelectedRows[0].DataBoundItem).Row;
                    selected["VALUE"] = this.cboValue.Text;
                }
            } 
        } // No1ApplyButtonClick

        /// <summary>
        /// Runs for each cell every time it is formatted. The row is reached through the grid row's
        /// DataBoundItem, so the check follows the bound data even after filtering or sorting.
        /// </summary>
        private void No1OnMiscDataGridViewFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
                return;

            var row = (DataRow)((DataRowView)((DataGridView)sender).Rows[e.RowIndex].DataBoundItem).Row; 

            // This handler is wired only to grInvisible, so lookup columns are shown in blue only
            // in the unused list.
            if (Convert.ToString(row["CONTROLTYPE"]) == (string)FieldTypeRegistry.LookupTypeName)
            {
                var cellStyle = e.CellStyle;

                cellStyle.ForeColor = Color.Blue;
            }
        } // No1OnMiscDataGridViewFormatting

        /// <summary>
        /// Typed text goes through the same diacritic stripping and space removal as FILTER, then
        /// through EscapeLikeValue. VISIBLE = 0 stays in both branches, so used rows never show in
        /// this grid. Clearing the box restores the base filter.
        /// </summary>
        private void No1OnSearchTextBoxTextChanged(object sender, EventArgs e)
        {
            bool hasText = this.txtLoc.Text.Length != 0;

            if (hasText)
            {
                ((BindingSource)this.invisibleSource).Filter = "VISIBLE = 0 AND FILTER LIKE '%" + EscapeLikeValue(DbUtils.LoaiBoDauTiengViet(this.txtLoc.Text).
                    Replace(" ", "")) + "%'";
            } // if
            else
            {
                ((BindingSource)this.invisibleSource).Filter = "VISIBLE = 0";
            } // else
        } // No1OnSearchTextBoxTextChanged

        /// <summary>
        /// Escapes text for a DataColumn expression LIKE pattern. The characters *, %, [ and ] are
        /// wrapped in brackets so they match literally, and a single quote is doubled so it does
        /// not close the string literal. Example: a%b'c becomes a[%]b''c.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            var sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// base.Dispose disposes the child controls that InitializeComponent added to the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    ((IDisposable)this.components).Dispose();
                } // if
            } // if

            base.Dispose(disposing);

        } // Dispose

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates, places and wires the controls. The unused grid handles cell formatting,
        /// double-click and selection. The used grid handles double-click and selection. The four
        /// action buttons handle Click, the combo box handles SelectedIndexChanged and the search
        /// box handles TextChanged. btnOK and btnCancel carry DialogResult values and are the
        /// form's Accept and Cancel buttons, so they close the dialog without any handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnChooserForm));
            DataGridViewCellStyle visibleAlternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle invisibleAlternatingStyle = new DataGridViewCellStyle();
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.lblCaption = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.label3 = new Label();
            this.cboValue = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.grVisible = new ElleTix.Sys.MiscDataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.colMacDinh = new DataGridViewTextBoxColumn();
            this.btnMoveDown = new Button();
            this.btnMoveUp = new Button();
            this.btnRemove = new Button();
            this.btnAdd = new Button();
            this.grInvisible = new ElleTix.Sys.MiscDataGridView();
            this.colCot = new DataGridViewTextBoxColumn();
            this.txtLoc = new ElleTix.Sys.No1TextBox();
            this.label4 = new Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grInvisible)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.lblCaption);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(826, 39);
            this.panel1.TabIndex = 20;
            //
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            //
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.lblCaption.Location = new System.Drawing.Point(46, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(96, 13);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "Thiết lập bộ lọc";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(739, 450);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Hủy";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(658, 450);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "Chấp nhận";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.label4);
            this.kryptonPanel1.Controls.Add(this.txtLoc);
            this.kryptonPanel1.Controls.Add(this.label3);
            this.kryptonPanel1.Controls.Add(this.cboValue);
            this.kryptonPanel1.Controls.Add(this.label2);
            this.kryptonPanel1.Controls.Add(this.label1);
            this.kryptonPanel1.Controls.Add(this.grVisible);
            this.kryptonPanel1.Controls.Add(this.btnMoveDown);
            this.kryptonPanel1.Controls.Add(this.btnMoveUp);
            this.kryptonPanel1.Controls.Add(this.btnRemove);
            this.kryptonPanel1.Controls.Add(this.btnAdd);
            this.kryptonPanel1.Controls.Add(this.grInvisible);
            this.kryptonPanel1.Controls.Add(this.btnCancel);
            this.kryptonPanel1.Controls.Add(this.btnOK);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(826, 487);
            this.kryptonPanel1.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(342, 455);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Giá trị ban đầu:";
            // 
            // cboValue
            // 
            this.cboValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboValue.Enabled = false;
            this.cboValue.FormattingEnabled = true;
            this.cboValue.Items.AddRange(new object[] { "", "Hôm nay", "Tuần này", "Tháng này", "Năm nay", "7 ngày gần nhất", "15 ngày gần nhất", "30 ngày gần nhất", "45 ngày gần nhất", "90 ngày gần nhất", "Tất cả" });
            this.cboValue.Location = new System.Drawing.Point(428, 450);
            this.cboValue.Name = "cboValue";
            this.cboValue.Size = new System.Drawing.Size(133, 21);
            this.cboValue.TabIndex = 31;
            this.cboValue.SelectedIndexChanged += new System.EventHandler(No1ApplyButtonClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(342, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "Danh sách các cột đang sử dụng";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(172, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "Danh sách các cột không sử dụng";
            //
            // grVisible
            // 
            this.grVisible.AllowUserToAddRows = false;
            this.grVisible.AllowUserToDeleteRows = false;
            this.grVisible.AllowUserToOrderColumns = true;
            this.grVisible.AllowUserToResizeRows = false;
            visibleAlternatingStyle.BackColor = System.Drawing.Color.FromArgb(229, 247, 252);
            this.grVisible.AlternatingRowsDefaultCellStyle = visibleAlternatingStyle;
            this.grVisible.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grVisible.BackgroundColor = System.Drawing.Color.White;
            this.grVisible.BorderStyle = BorderStyle.Fixed3D;
            this.grVisible.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            this.grVisible.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grVisible.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.colMacDinh});
            this.grVisible.DeleteButton = null;
            this.grVisible.EditButton = null;
            this.grVisible.GridColor = System.Drawing.Color.White;
            this.grVisible.GUID = "5b275245-8eaf-40ba-b99f-409a3e8869cb";
            this.grVisible.Location = new System.Drawing.Point(345, 58);
            this.grVisible.MultiSelect = false;
            this.grVisible.Name = "grVisible";
            this.grVisible.ReadOnly = true;
            this.grVisible.RowHeadersVisible = false;
            this.grVisible.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grVisible.SearchTextBox = null;
            this.grVisible.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grVisible.ShowCellToolTips = false;
            this.grVisible.Size = new System.Drawing.Size(380, 386);
            this.grVisible.TabIndex = 28;
            this.grVisible.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(No1OnMiscDataGridViewDoubleClick2);
            this.grVisible.SelectionChanged += new System.EventHandler(No1OnMiscDataGridViewSelectionChanged2);
            //
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "CAPTION";
            this.dataGridViewTextBoxColumn1.HeaderText = "Dữ liệu";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // colMacDinh
            // 
            this.colMacDinh.DataPropertyName = "VALUE";
            this.colMacDinh.FillWeight = 60F;
            this.colMacDinh.HeaderText = "Giá trị ban đầu";
            this.colMacDinh.Name = "colMacDinh";
            this.colMacDinh.ReadOnly = true;
            this.colMacDinh.Resizable = DataGridViewTriState.True;
            //
            // btnMoveDown
            // 
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Location = new System.Drawing.Point(731, 189);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(83, 25);
            this.btnMoveDown.TabIndex = 27;
            this.btnMoveDown.Text = "Chuyển xuống";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(No1OnMoveDownButtonClick);
            //
            // btnMoveUp
            // 
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Location = new System.Drawing.Point(731, 158);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(83, 25);
            this.btnMoveUp.TabIndex = 26;
            this.btnMoveUp.Text = "Chuyển lên";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(No1OnMoveUpButtonClick);
            //
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(271, 189);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(68, 25);
            this.btnRemove.TabIndex = 25;
            this.btnRemove.Text = "<< Xóa";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(No1OnRemoveButtonClick);
            //
            // btnAdd
            // 
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(271, 158);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(68, 25);
            this.btnAdd.TabIndex = 24;
            this.btnAdd.Text = "Thêm >>";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(No1OnAddButtonClick);
            //
            // grInvisible
            // 
            this.grInvisible.AllowUserToAddRows = false;
            this.grInvisible.AllowUserToDeleteRows = false;
            this.grInvisible.AllowUserToOrderColumns = true;
            this.grInvisible.AllowUserToResizeRows = false;
            invisibleAlternatingStyle.BackColor = System.Drawing.Color.FromArgb(229, 247, 252);
            this.grInvisible.AlternatingRowsDefaultCellStyle = invisibleAlternatingStyle;
            this.grInvisible.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grInvisible.BackgroundColor = System.Drawing.Color.White;
            this.grInvisible.BorderStyle = BorderStyle.Fixed3D;
            this.grInvisible.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            this.grInvisible.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grInvisible.Columns.AddRange(new DataGridViewColumn[] {
            this.colCot});
            this.grInvisible.DeleteButton = null;
            this.grInvisible.EditButton = null;
            this.grInvisible.GridColor = System.Drawing.Color.White;
            this.grInvisible.GUID = "5b275245-8eaf-40ba-b99f-409a3e8869cb";
            this.grInvisible.Location = new System.Drawing.Point(8, 58);
            this.grInvisible.Name = "grInvisible";
            this.grInvisible.ReadOnly = true;
            this.grInvisible.RowHeadersVisible = false;
            this.grInvisible.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grInvisible.SearchTextBox = null;
            this.grInvisible.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grInvisible.ShowCellToolTips = false;
            this.grInvisible.Size = new System.Drawing.Size(257, 386);
            this.grInvisible.TabIndex = 20;
            this.grInvisible.CellFormatting += new DataGridViewCellFormattingEventHandler(No1OnMiscDataGridViewFormatting);
            this.grInvisible.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(No1OnMiscDataGridViewDoubleClick);
            this.grInvisible.SelectionChanged += new System.EventHandler(No1OnMiscDataGridViewSelectionChanged);
            //
            // colCot
            // 
            this.colCot.DataPropertyName = "CAPTION";
            this.colCot.HeaderText = "Dữ liệu";
            this.colCot.Name = "colCot";
            this.colCot.ReadOnly = true;
            // 
            // txtLoc
            // 
            this.txtLoc.Location = new System.Drawing.Point(49, 453);
            this.txtLoc.Name = "txtLoc";
            this.txtLoc.Size = new System.Drawing.Size(100, 20);
            this.txtLoc.TabIndex = 33;
            this.txtLoc.TextChanged += new System.EventHandler(No1OnSearchTextBoxTextChanged);
            //
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(15, 456);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.TabIndex = 34;
            this.label4.Text = "Lọc:";
            //
            // ColumnChooserForm
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(826, 487);
            this.Controls.Add(this.kryptonPanel1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TreeGridConfig";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "THIẾT LẬP BỘ LỌC";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grInvisible)).EndInit();
            this.ResumeLayout(false);
            
        } // InitializeComponent

        #endregion
    } // ColumnChooserForm
} // ColumnSelection
