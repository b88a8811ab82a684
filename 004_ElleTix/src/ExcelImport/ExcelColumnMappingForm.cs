/*
 * Lets the user pair each row of a table, whose EXCEL field holds a sheet column name, with one of
 * a list of target column captions, and then reads a worksheet through that pairing. The
 * constructor fills a combo column with the captions and restores choices from the previous
 * accepted run, which is kept in a static dictionary. The OK handler checks the choices, stores
 * them and runs an optional validation callback before closing. ReadWorksheetData should be called
 * after the dialog is accepted, because it reads the chosen captions from the same table the grid
 * edited.
 */
namespace ExcelImport {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Aspose.Cells;
    using ElleTix.Sys;
    using ElleTix.Utils;
    class ExcelColumnMappingForm : No1Form
    {
        /// <summary>
        /// Set in LoadConfig and read by ReadWorksheetData, where the position of each row is used
        /// as the sheet column index.
        /// </summary>
        private DataTable configTable = null;
        /// <summary>
        /// Held as object and cast back to OnImpExcelColumnSelectionValidateHandler in btnOK_Click;
        /// null skips that extra check.
        /// </summary>
        private object columnSelectionValidate;
        /// <summary>
        /// A copy of the target captions in column order, duplicates kept; only the auto-select
        /// button reads it.
        /// </summary>
        private List<string> captions;
        /// <summary>
        /// Static, so every instance in the process shares it. Keys are EXCEL names and values are
        /// chosen captions. It is rewritten only when OK passes the duplicate and empty checks.
        /// </summary>
        private static Dictionary<string, string> lastMapping = null;
        private IContainer components = null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExcelColumnMappingForm(DataTable table, List<ImportColumn> columns, OnImpExcelColumnSelectionValidateHandler validateHandler)
        {
            InitializeComponent();
            columnSelectionValidate = validateHandler;
            List<string> columnCaptions = new List<string>();
            foreach (var column in columns)
                columnCaptions.Add(column.Caption);
            captions = new List<string>();
            foreach (var caption in columnCaptions)
            {
                captions.Add(caption);
            }
            // Must follow InitializeComponent, since LoadConfig binds and extends grConfig.
            LoadConfig(table, columnCaptions);
        }
        /// <summary>The mapping of a sheet's columns to the shown columns of an entry grid (by their captions).</summary>
        public ExcelColumnMappingForm(DataTable table, DataGridView grid)
            : this(table, GridColumns(grid), null)
        {
        }

        /// <summary>
        /// Only visible columns are offered. A null ValueType becomes string, so ConvertCellValue
        /// returns the cell text for such columns.
        /// </summary>
        private static List<ImportColumn> GridColumns(DataGridView grid)
        {
            List<ImportColumn> columns = new List<ImportColumn>();
            foreach (DataGridViewColumn c in grid.Columns)
                if (c.Visible) columns.Add(new ImportColumn(c.HeaderText, c.DataPropertyName, c.ValueType ?? typeof(string)));
            return columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void LoadConfig(DataTable table, List<string> dataCaptions)
        {
            // Turned off so the DataTable's own columns do not appear; the grid shows only
            // colExcel and the combo column.
            grConfig.AutoGenerateColumns = false;
            grConfig.DataSource = table;
            configTable = table;
            DataGridViewComboBoxColumn comboColumn = new DataGridViewComboBoxColumn();
            comboColumn.Name = "colComboBox";
            comboColumn.DataPropertyName = "Dữ liệu";
            // The second assignment is the one kept, so the combo edits the DULIEU field that
            // btnOK_Click, the auto-select button and ReadWorksheetData all read.
            comboColumn.DataPropertyName = "DULIEU";
            comboColumn.HeaderText = "Dữ liệu";
            // A single-space item lets the user clear a choice; callers trim DULIEU, so a space
            // counts as unmapped.
            comboColumn.Items.Add(" ");
            var known = new Hashtable();
            foreach (string caption in dataCaptions)
            {
                comboColumn.Items.Add(caption);
                if (!known.ContainsKey(caption))
                    known.Add(caption, null);
            }
            // A stored choice is restored only if its caption is offered now. For example, if the
            // stored mapping is {"Name" -> "Full name"} and "Full name" is absent, that row keeps
            // whatever DULIEU it already holds.
            if (lastMapping != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    string excelName = row["EXCEL"].ToString();
                    if (lastMapping.ContainsKey(excelName))
                    {
                        var mapped = lastMapping[excelName];
                        if (known.ContainsKey(mapped))
                            row["DULIEU"] = mapped;
                    }
                }
            }
            grConfig.Columns.Add(comboColumn);
            ResizeByFactor();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void btnOK_Click(object sender, EventArgs args)
        {
            // Pushes the pending combo edit into the DataTable, so the row still being edited is
            // included in the checks below.
            grConfig.CommitEdit(DataGridViewDataErrorContexts.Commit);
            Hashtable used = new Hashtable();
            var table = grConfig.DataSource as DataTable;
            foreach (DataRow row in table.Rows)
            {
                string value = row["DULIEU"].ToString().Trim();
                if (value.Length > 0)
                {
                    // Duplicates are found after trimming and lowercasing: "Price" and "price "
                    // clash, and the first clash stops with a warning before anything is saved.
                    if (used.ContainsKey(value.ToLower()))
                    {
                        Msg.ShowWarning("1 cột dữ liệu chỉ xuất hiện 1 lần '" + value + "'");
                        return;
                    }
                    used[value.ToLower()] = null;
                } 
            }
            // At least one sheet column must be mapped.
            if (used.Count <= 0) {
                Msg.ShowWarning("Mời bạn chọn cột để điền dữ liệu trước!");
                return;
            }
            // Replaced as a whole, so names left unmapped this time are forgotten. If two rows
            // share an EXCEL name, the later row wins.
            lastMapping = new Dictionary<string, string>();
            List<string> selected = new List<string>();
            foreach (DataRow row in table.Rows)
            {
                string value = row["DULIEU"].ToString().Trim();
                if (value.Length > 0)
                {
                    selected.Add(value);
                    string excelName = row["EXCEL"].ToString();
                    if (!lastMapping.ContainsKey(excelName))
                        lastMapping.Add(excelName, value);
                    else
                        lastMapping[excelName] = value;
                }
                
            }
            // The callback receives the chosen captions in row order. Setting Cancel keeps the
            // dialog open, but lastMapping has already been overwritten by then.
            var ce = new System.ComponentModel.CancelEventArgs();
            if (columnSelectionValidate != null)
            {
                ((OnImpExcelColumnSelectionValidateHandler)columnSelectionValidate)(this, selected, ce);
                if (ce.Cancel)
                {
                    return;
                }
            }
            // Setting DialogResult closes the modal dialog. btnOK has no DialogResult of its own,
            // so it closes only along this path.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Row i of configTable stands for sheet column i, so config rows must list the sheet
        /// columns in order from column 0. The result has one column per ImportColumn, and unmapped
        /// ones stay DBNull.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DataTable ReadWorksheetData(Worksheet sheet, List<ImportColumn> columns, OnImpExcelDataPrepareHandler prepareHandler, OnImpExcelRowValidateHandler rowValidate)
        {
            DataTable result = new DataTable();
            Dictionary<string, ImportColumn> byCaption = new Dictionary<string, ImportColumn>();
            foreach(ImportColumn item in columns)
            { ImportColumn column = item;
                // Add throws ArgumentException if two columns share a caption.
                byCaption.Add(column.Caption, column);
            }
            Dictionary<int, ImportColumn> byIndex = new Dictionary<int, ImportColumn>();
            int index = 0;
            foreach (DataRow configRow in configTable.Rows)
            {
                if (configRow["DULIEU"].ToString().Trim().Length > 0)
                {
                    string caption = configRow["DULIEU"].ToString();
                    // The lookup throws KeyNotFoundException if a chosen caption is not among the
                    // given columns. This happens, for example, when they differ from the ones
                    // passed to the constructor.
                    ImportColumn column = byCaption[caption];
                    byIndex.Add(index, column);
                }
                index++;
            }
            foreach (ImportColumn item in byCaption.Values)
            { ImportColumn column = item;
                result.Columns.Add(column.DataField, column.DataType);
            }
            // The callback can adjust the table before any rows are filled.
            if (prepareHandler != null)
                prepareHandler(this, result);
            // Row 0 is taken as the header and skipped. MaxRow is the last used row index, so
            // MaxRow 5 reads rows 1 to 5.
            for (int rowIndex = 1; rowIndex < sheet.Cells.MaxRow + 1; rowIndex++)
            {
                DataRow row = result.NewRow();
                bool hasData = false;
                foreach (int col in byIndex.Keys)
                {
                    ImportColumn column = byIndex[col];
                    Cell cell = sheet.Cells[rowIndex, col];
                    // Conversion or assignment errors are swallowed, which leaves that field
                    // DBNull.
                    try
                    {
                        object value = ConvertCellValue(cell, column.DataType);
                        // An empty string does not count as data. An empty int or decimal cell
                        // converts to 0, whose text is non-empty, so any mapped numeric column
                        // gives every row data.
                        if (value != null && value.ToString().Length > 0)
                        {
                            row[column.DataField] = value;
                            hasData = true;
                        }
                    }
                    catch
                    {
                    }
                }
                // Called only for rows that have data, so the hasData argument is always true.
                // Cancel drops the row.
                if (hasData && rowValidate != null)
                {
                    var vz = new System.ComponentModel.CancelEventArgs();
                    rowValidate(this, row, hasData, vz);
                    if (vz.Cancel)
                    {
                        continue;
                    }
                }
                if (hasData)
                    result.Rows.Add(row);
            }
            return result;
        }
        /// <summary>
        /// The loop body runs once. Types other than decimal, int, string and DateTime yield null,
        /// so such columns are never filled. Int and decimal cells first try the typed cell value,
        /// then parse the text with ConvertTo, and fall back to 0. The int path returns a boxed
        /// decimal, which the DataRow converts to the column type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        object ConvertCellValue(Cell cell, Type type)
        {
            object value;
            while (true)
            {
                if (type != typeof(decimal))
                {
                    if (type != typeof(int))
                    {
                        if (type != typeof(string))
                        {
                            if (type != typeof(DateTime))
                            {
                                value = null;
                            }
                            else
                            {
                                if (cell.Value == null)
                                    value = null;
                                else
                                    value = cell.DateTimeValue;
                            }
                        }
                        else
                        {
                            value = cell.StringValue;
                        }
                    }
                    else
                    {
                        if (cell.Value == null)
                        {
                            value = 0;
                        }
                        else
                        {
                            try
                            {
                                value = (decimal)cell.IntValue;
                            }
                            catch
                            {
                                try
                                {
                                    value = ConvertTo.Int(cell.Value.ToString());
                                }
                                catch
                                {
                                    value = 0;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (cell.Value == null)
                    {
                        value = 0;
                    }
                    else
                    {
                        try
                        {
                            value = (decimal)cell.FloatValue;
                        }
                        catch
                        {
                            try
                            {
                                value = ConvertTo.Decimal(cell.Value.ToString());
                            }
                            catch
                            {
                                value = 0;
                            }
                        }
                    }
                }
                break;
            }
            return value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void btnTuDongChon_Click(object sender, EventArgs args)
        {
            DataTable table = grConfig.DataSource as DataTable;
            foreach (DataRow row in table.Rows)
            {
                // Both sides go through DbUtils.LoaiBoDauTiengViet, then drop spaces and are
                // lowercased, so spacing and letter case do not affect the match.
                string excelName = DbUtils.LoaiBoDauTiengViet(row["EXCEL"].ToString()).Replace(" ", "").ToLower();
                bool found = false;
                foreach (string caption in captions)
                {
                    if (DbUtils.LoaiBoDauTiengViet(caption).Replace(" ", "").ToLower() == excelName)
                    {
                        found = true;
                        // The first matching caption in list order wins.
                        row["DULIEU"] = caption;
                        break;
                    }
                }
                // Rows with no match are cleared, which overwrites any manual choice for that row.
                if (!found)
                    row["DULIEU"] = "";

            }
            // Redraws the grid so the changed DULIEU values appear.
            grConfig.Refresh();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the panel, buttons and grid. grConfig gets only colExcel here, and the combo
        /// column is added later in LoadConfig. Enter runs btnOK_Click through AcceptButton, and
        /// Escape or Cancel closes the dialog with DialogResult.Cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitializeComponent()
        {
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnTuDongChon = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grConfig = new DataGridView();
            this.colExcel = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grConfig)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.btnTuDongChon);
            this.kryptonPanel.Controls.Add(this.label1);
            this.kryptonPanel.Controls.Add(this.btnCancel);
            this.kryptonPanel.Controls.Add(this.btnOK);
            this.kryptonPanel.Controls.Add(this.grConfig);
            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(435, 457);
            this.kryptonPanel.TabIndex = 0;
            // 
            // btnTuDongChon
            // 
            this.btnTuDongChon.Location = new System.Drawing.Point(3, 425);
            this.btnTuDongChon.Name = "btnTuDongChon";
            this.btnTuDongChon.Size = new System.Drawing.Size(105, 28);
            this.btnTuDongChon.TabIndex = 4;
            this.btnTuDongChon.Text = "Tự động chọn";
            this.btnTuDongChon.UseVisualStyleBackColor = true;
            this.btnTuDongChon.Click += new EventHandler(this.btnTuDongChon_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(7, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(399, 26);
            this.label1.TabIndex = 3;
            this.label1.Text = "Hướng dẫn: Cột bên trái là cột sẵn có trong file excel của bạn.\r\nBạn lựa chọn cột bên phải để hệ thống hiểu được cột trong file excel là dữ liệu nào";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(357, 425);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Hủy bỏ";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(276, 425);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Chấp nhận";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grConfig
            // 
            this.grConfig.AllowUserToAddRows = false;
            this.grConfig.AllowUserToDeleteRows = false;
            this.grConfig.AllowUserToResizeRows = false;
            this.grConfig.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grConfig.BackgroundColor = System.Drawing.Color.White;
            this.grConfig.BorderStyle = BorderStyle.Fixed3D;
            this.grConfig.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grConfig.Columns.AddRange(new DataGridViewColumn[] {
                this.colExcel});
            this.grConfig.Location = new System.Drawing.Point(3, 47);
            this.grConfig.Name = "grConfig";
            this.grConfig.RowHeadersVisible = false;
            this.grConfig.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grConfig.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grConfig.Size = new System.Drawing.Size(429, 372);
            this.grConfig.TabIndex = 0;
            // 
            // colExcel
            // 
            this.colExcel.DataPropertyName = "EXCEL";
            this.colExcel.HeaderText = "Cột excel";
            this.colExcel.Name = "colExcel";
            this.colExcel.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "EXCEL";
            this.dataGridViewTextBoxColumn1.HeaderText = "Cột excel";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 190;
            //
            // ThemTuExcel
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(435, 457);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ThemTuExcel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thêm từ excel";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grConfig)).EndInit();
            this.ResumeLayout(false);
        }
        ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        System.Windows.Forms.Button btnTuDongChon;
        System.Windows.Forms.Button btnOK;
        System.Windows.Forms.Button btnCancel;
        System.Windows.Forms.Label label1;
        DataGridView grConfig;
        private DataGridViewTextBoxColumn colExcel;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    }
}
