/*
 * Shows an analysis grid for one source table around a chosen view date, in one of two modes,
 * picked by whether the loader's root table is the source table. In list mode the rows are
 * matching records filtered to a date range, and clicking a linked cell opens a record. In
 * aggregate mode rows are grouped by a value column and show period sums next to the same spans a
 * year earlier, with shares and trend images added after the fetch. The constructor builds the
 * columns and one SQL string once. LoadData binds the picker dates and runs it, and cell clicks
 * open a record or raise DetailRequested.
 */
namespace AnalysisModel
{
    using ComponentFactory.Krypton.Toolkit;
    using DbMapping;
    using FirebirdSql.Data.FirebirdClient;
    using ElleTix.Sys;
    using ElleTix.Sys.Properties;
    using ElleTix.Utils;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal class PeriodAnalysisForm : No1Form
    {

        // Methods
        public PeriodAnalysisForm(ViewLoader loader, STABLEDESCRow sourceTable, SANALYSISRow analysis, STABLEDESCRow detailTable, SCOLUMNRow valueColumn, DateTime date, DateTime? toDate, string filter, string title, string subtitle)
        {
            this.IsLoaded = false;
            this.detailIsRoot = false;
            this.components = null;
            // Controls must exist before ResizeByFactor and the assignments below touch them.
            this.InitializeComponent();
            base.ResizeByFactor();
            this.viewDate = date;
            this.Loader = loader;
            this.AnalysisRow = analysis;
            this.SourceTable = sourceTable;
            this.ValueColumn = valueColumn;
            this.DetailTable = detailTable;
            this.title = title;
            this.subtitle = subtitle;
            this.dtNgay.DateTime = date;
            // Without an end date the "đến" label and second picker are hidden, and both buttons
            // slide left into the gap. With the designer positions unscaled, 536 - 407 = 129, so
            // btnXem moves to 407 and btnIn to 488.
            if (toDate.HasValue)
            {
                this.dtDenNgay.DateTime = toDate.Value;
            }
            else
            {
                this.lblDen.Visible = false;
                this.dtDenNgay.Visible = false;
                int num = (this.btnXem.Left - this.lblDen.Left);
                this.btnXem.Left -= num;
                this.btnIn.Left -= num;
            }
            // The loader points at this grid only while the column loop below creates grid
            // columns. It is detached again once the layout is built.
            loader.Grid = this.grMain;
            string selectList = "";
            string groupBy = "";
            // List mode restricts the raw rows to the picker range. Any caller filter is kept and
            // joined with AND.
            if (loader.RootTable == sourceTable.NAME)
            {
                selectList = "ID";
                if (filter.Length > 0)
                {
                    filter = (filter + " AND ");
                }
                filter = (filter + "NGAY BETWEEN @DATE AND @TODATE");
            }
            else
            {
                // The group key is the value column, prefixed with the detail table name and "_"
                // unless the detail table is the root itself. In that case the column is
                // referenced unprefixed. The two _PER columns are selected as 0 only so the result
                // table has slots that LoadData overwrites with percentages.
                groupBy = (((detailTable.NAME == loader.RootTable) ? "" : (detailTable.NAME + "_")) + valueColumn.NAME);
                this.detailIsRoot = detailTable.NAME == loader.RootTable;
                selectList = (groupBy + " AS ID, 0 AS T_TUDAUTHANG_PER, 0 AS T_TUDAUNAM_PER,");
                selectList = (selectList + "SUM(CASE WHEN NGAY = @DATE THEN " + analysis.COTTONG + " ELSE 0 END) AS T_NGAY,");
                selectList = (selectList + "SUM(CASE WHEN NGAY BETWEEN @DAUTHANG AND @DATE THEN " + analysis.COTTONG + " ELSE 0 END) AS T_TUDAUTHANG,");
                selectList = (selectList + "SUM(CASE WHEN NGAY BETWEEN @DAUNAM AND @DATE THEN " + analysis.COTTONG + " ELSE 0 END) AS T_TUDAUNAM,");
                // T_THANGTRUOC and T_NAMTRUOC both end at @NGAYNAMTRUOC, the view date one year
                // back. This lets each be compared like-for-like with T_TUDAUTHANG and T_TUDAUNAM.
                selectList = (selectList + "SUM(CASE WHEN NGAY BETWEEN @DAUTHANGTRUOC AND @NGAYNAMTRUOC THEN " + analysis.COTTONG + " ELSE 0 END) AS T_THANGTRUOC,");
                selectList = (selectList + "SUM(CASE WHEN NGAY BETWEEN @DAUNAMTRUOC AND @NGAYNAMTRUOC THEN " + analysis.COTTONG + " ELSE 0 END) AS T_NAMTRUOC");
            }
            string orderBy = "";
            // Only loader columns with a nonempty TAG take part. The TAG is the name the column
            // has in the loader's inner SQL, which is aliased A in the final query.
            foreach (SCOLUMNRow col in loader.dicCols.Values)
            {
                string tag = col.TAG;
                if (tag.Length != 0)
                {
                    SCOLUMNRow configColumn = Config.GetColumnByID(col.ID);
                    // The date field may be exposed under a different alias. Its tag replaces the
                    // literal NGAY, either in the list-mode filter or in every CASE WHEN of the
                    // five sums.
                    if (configColumn.NAME == "NGAY")
                    {
                        if ((loader.RootTable == sourceTable.NAME) && (col.TAG.Length > 0))
                        {
                            filter = filter.Replace("NGAY BETWEEN @DATE AND @TODATE", col.TAG + " BETWEEN @DATE AND @TODATE");
                        }
                        else
                        {
                            selectList = selectList.Replace("CASE WHEN NGAY ", "CASE WHEN " + col.TAG + " ");
                        }
                    }
                    // Only columns of the source table are shown. In aggregate mode each one is
                    // also added to GROUP BY, because a non-aggregated select item must appear
                    // there. The NAME column becomes the sort key and the clickable label column.
                    if (col.STABLEDESCID == sourceTable.ID)
                    {
                        DataGridViewColumn gridColumn = loader.i9opqKppjO1(col, tag);
                        if (configColumn.NAME == "NAME")
                        {
                            this.nameColumn = gridColumn;
                        }
                        // Both modes start selectList non-empty, "ID" or the last SUM alias, so
                        // the comma is always needed here.
                        if (selectList.Length > 0)
                        {
                            selectList = (selectList + ",");
                        }
                        selectList = (selectList + tag);
                        if (col.NAME == "NAME")
                        {
                            orderBy = tag;
                        }
                        if (groupBy.Length > 0)
                        {
                            groupBy = (groupBy + ",");
                        }
                        groupBy = (groupBy + tag);
                    }
                }
            }
            // Only the columns added explicitly appear. Extra result fields such as ID stay
            // hidden.
            this.grMain.AutoGenerateColumns = false;
            if (loader.RootTable != sourceTable.NAME)
            {
                // Aggregate columns bind to the aliases produced by the query and to the trend
                // columns LoadData adds. Blue underlined styling marks a column as clickable for
                // CellMouseEnter and CellMouseClick. That styling is applied only when the detail
                // table is the root, and never to the percent or image columns.
                NumericDataGridViewColumn numericColumn = new NumericDataGridViewColumn {
                    HeaderText = "Ngày " + this.dtNgay.DateTime.ToString("dd/MM"),
                    DataPropertyName = "T_NGAY"
                };
                numericColumn.Name = numericColumn.DataPropertyName;
                numericColumn.Width = 80;
                if (this.detailIsRoot)
                {
                    numericColumn.DefaultCellStyle.ForeColor = Color.Blue;
                    numericColumn.DefaultCellStyle.Font = new Font(this.grMain.Font, FontStyle.Underline);
                }
                this.grMain.Columns.Add(numericColumn);
                numericColumn = new NumericDataGridViewColumn {
                    HeaderText = "Từ đầu tháng",
                    DataPropertyName = "T_TUDAUTHANG"
                };
                numericColumn.Name = numericColumn.DataPropertyName;
                numericColumn.Width = 80;
                if (this.detailIsRoot)
                {
                    numericColumn.DefaultCellStyle.ForeColor = Color.Blue;
                    numericColumn.DefaultCellStyle.Font = new Font(this.grMain.Font, FontStyle.Underline);
                }
                this.grMain.Columns.Add(numericColumn);
                numericColumn = new NumericDataGridViewColumn {
                    HeaderText = "%",
                    DataPropertyName = "T_TUDAUTHANG_PER"
                };
                numericColumn.Name = numericColumn.DataPropertyName;
                numericColumn.Width = 30;
                this.grMain.Columns.Add(numericColumn);
                numericColumn = new NumericDataGridViewColumn {
                    HeaderText = "Tháng trước",
                    DataPropertyName = "T_THANGTRUOC"
                };
                numericColumn.Name = numericColumn.DataPropertyName;
                numericColumn.Width = 80;
                if (this.detailIsRoot)
                {
                    numericColumn.DefaultCellStyle.ForeColor = Color.Blue;
                    numericColumn.DefaultCellStyle.Font = new Font(this.grMain.Font, FontStyle.Underline);
                }
                this.grMain.Columns.Add(numericColumn);
                DataGridViewImageColumn imageColumn = new DataGridViewImageColumn {
                    HeaderText = "Xu hướng",
                    DataPropertyName = "T_XUHUONG"
                };
                imageColumn.Name = imageColumn.DataPropertyName;
                imageColumn.Width = 40;
                this.grMain.Columns.Add(imageColumn);
                numericColumn = new NumericDataGridViewColumn {
                    HeaderText = "Từ đầu năm",
                    DataPropertyName = "T_TUDAUNAM"
                };
                numericColumn.Name = numericColumn.DataPropertyName;
                numericColumn.Width = 80;
                if (this.detailIsRoot)
                {
                    numericColumn.DefaultCellStyle.ForeColor = Color.Blue;
                    numericColumn.DefaultCellStyle.Font = new Font(this.grMain.Font, FontStyle.Underline);
                }
                this.grMain.Columns.Add(numericColumn);
                numericColumn = new NumericDataGridViewColumn {
                    HeaderText = "%",
                    DataPropertyName = "T_TUDAUNAM_PER"
                };
                numericColumn.Name = numericColumn.DataPropertyName;
                numericColumn.Width = 30;
                this.grMain.Columns.Add(numericColumn);
                numericColumn = new NumericDataGridViewColumn {
                    HeaderText = "Năm trước",
                    DataPropertyName = "T_NAMTRUOC"
                };
                numericColumn.Name = numericColumn.DataPropertyName;
                numericColumn.Width = 80;
                if (this.detailIsRoot)
                {
                    numericColumn.DefaultCellStyle.ForeColor = Color.Blue;
                    numericColumn.DefaultCellStyle.Font = new Font(this.grMain.Font, FontStyle.Underline);
                }
                this.grMain.Columns.Add(numericColumn);
                imageColumn = new DataGridViewImageColumn {
                    HeaderText = "Xu hướng",
                    DataPropertyName = "T_XUHUONG_NAM"
                };
                imageColumn.Name = imageColumn.DataPropertyName;
                imageColumn.Width = 40;
                this.grMain.Columns.Add(imageColumn);
            }
            // When the detail table is not the root, the name column is the single clickable
            // column instead of the amounts.
            if ((this.nameColumn != null) && !this.detailIsRoot)
            {
                this.nameColumn.DefaultCellStyle.ForeColor = Color.Blue;
                this.nameColumn.DefaultCellStyle.Font = new Font(this.grMain.Font, FontStyle.Underline);
            }
            loader.Grid = null;
            // The layout key combines the analysis and source table IDs with dashes stripped, so
            // each pairing keeps its own saved layout. It must be set after the columns exist and
            // before RestoreLayout.
            this.grMain.GUID = analysis.ID.Replace("-", "") + sourceTable.ID.Replace("-", "");
            this.grMain.RestoreLayout();
            // The query has the shape SELECT list FROM (loader SQL) A, then optional WHERE, GROUP
            // BY only in aggregate mode, and ORDER BY only when a NAME column was found. It is
            // built once, so later reloads change only parameter values.
            this.sql = (("SELECT " + selectList + " FROM (" + loader.GetSql("", "", "") + ") A ") + ((filter.Length > 0) ? (" WHERE " + filter) : "") + ((loader.RootTable == sourceTable.NAME) ? "" : (" GROUP BY " + groupBy)) + ((orderBy.Length > 0) ? " ORDER BY " : "") + orderBy);
            this.LoadData();
        }

        private void LoadData()
        {
            FbCommand command = Config.Db.GetCommand(this.sql);
            DateTime date = this.dtNgay.DateTime;
            DateTime toDate = this.dtDenNgay.DateTime;
            command.Parameters.Add("@DATE", FbDbType.Date).Value = date;
            command.Parameters.Add("@TODATE", FbDbType.Date).Value = toDate;
            command.Parameters.Add("@DAUTHANG", FbDbType.Date).Value = new DateTime(date.Year, date.Month, 1);
            command.Parameters.Add("@DAUNAM", FbDbType.Date).Value = new DateTime(date.Year, 1, 1);
            command.Parameters.Add("@DAUTHANGTRUOC", FbDbType.Date).Value = new DateTime(date.Year - 1, date.Month, 1);
            command.Parameters.Add("@DAUNAMTRUOC", FbDbType.Date).Value = new DateTime(date.Year - 1, 1, 1);
            command.Parameters.Add("@NGAYNAMTRUOC", FbDbType.Date).Value = date.AddYears(-1);
            DataTable table = Config.Db.GetTable(command);
            // The trend columns are not in the query, so they are added to the fetched table
            // before rows are filled.
            table.Columns.Add("T_XUHUONG", typeof(Image));
            table.Columns.Add("T_XUHUONG_NAM", typeof(Image));
            if (this.Loader.RootTable != this.SourceTable.NAME)
            {
                // Each share is the row's period sum over the column total, times 100. A row of 50
                // in a total of 200 gets 25, and a zero total gives 0 instead of dividing.
                decimal monthTotal = ConvertTo.Decimal(table.Compute("SUM(T_TUDAUTHANG)", ""));
                decimal yearTotal = ConvertTo.Decimal(table.Compute("SUM(T_TUDAUNAM)", ""));
                foreach (DataRow row in table.Rows)
                {
                    row["T_TUDAUTHANG_PER"] = (monthTotal == 0M) ? 0M : ((100M * ConvertTo.Decimal(row["T_TUDAUTHANG"])) / monthTotal);
                    row["T_TUDAUNAM_PER"] = (yearTotal == 0M) ? 0M : ((100M * ConvertTo.Decimal(row["T_TUDAUNAM"])) / yearTotal);
                    // Image index 1, keyed down.png, is used when the current span is below the
                    // span a year earlier. Ties and increases get index 0, keyed up.png.
                    row["T_XUHUONG"] = this.img.Images[(ConvertTo.Decimal(row["T_TUDAUTHANG"]) < ConvertTo.Decimal(row["T_THANGTRUOC"])) ? 1 : 0];
                    row["T_XUHUONG_NAM"] = this.img.Images[(ConvertTo.Decimal(row["T_TUDAUNAM"]) < ConvertTo.Decimal(row["T_NAMTRUOC"])) ? 1 : 0];
                    // Empty group names get a placeholder text, so the clickable label cell is
                    // never blank.
                    if ((this.nameColumn != null) && (row[this.nameColumn.DataPropertyName].ToString().Length == 0))
                    {
                        row[this.nameColumn.DataPropertyName] = "<Chưa thiết lập>";
                    }
                }
            }
            this.grMain.LoadDataSearchable(table);
        }

        /// <summary>
        /// Header clicks (negative indices) and clicks on columns without an underlined font are
        /// ignored. List mode opens the clicked record. Aggregate mode starts with the view date
        /// alone as the range and an empty caption, which is what T_NGAY and the name column keep.
        /// </summary>
        private void grMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((e.ColumnIndex < 0) || (e.RowIndex < 0))
            {
                return;
            }
            Font font = this.grMain.Columns[e.ColumnIndex].DefaultCellStyle.Font;
            if ((font == null) || !font.Underline)
            {
                return;
            }
            if (this.Loader.RootTable == this.SourceTable.NAME)
            {
                this.OpenRecord(e.RowIndex);
                return;
            }
            DateTime fromDate = this.dtNgay.DateTime;
            DateTime toDate = this.dtNgay.DateTime;
            string caption = "";
            if (this.detailIsRoot)
            {
                switch (this.grMain.Columns[e.ColumnIndex].DataPropertyName)
                {
                    case "T_TUDAUTHANG":
                        caption = "Từ đầu tháng";
                        // AddDays(1 - Day) steps back to the 1st. Day 15 gives AddDays(-14).
                        fromDate = fromDate.AddDays((double) (1 - fromDate.Day));
                        break;

                    case "T_TUDAUNAM":
                        caption = "Từ đầu năm";
                        fromDate = new DateTime(fromDate.Year, 1, 1);
                        break;

                    case "T_THANGTRUOC":
                        caption = "Tháng trước";
                        // The same month a year earlier up to the same day, the span that
                        // T_THANGTRUOC sums in the query.
                        fromDate = new DateTime(fromDate.Year - 1, fromDate.Month, 1);
                        toDate = toDate.AddYears(-1);
                        break;

                    case "T_NAMTRUOC":
                        caption = "Năm trước";
                        fromDate = new DateTime(fromDate.Year - 1, 1, 1);
                        toDate = toDate.AddYears(-1);
                        break;
                }
            }
            // The name column index is passed when one exists, so the label is the row's name and
            // not the clicked number.
            this.RaiseDetailRequested(e.RowIndex, (this.nameColumn != null) ? this.nameColumn.Index : e.ColumnIndex, fromDate, toDate, caption);
        }

        private void btnIn_Click(object sender, EventArgs e)
        {
            // The subtitle, when present, goes on its own line above the view date.
            ReportProcessor.PrintGrid(this.grMain, this.title, ((this.subtitle.Length > 0) ? (this.subtitle + Environment.NewLine) : "") + "Ngày: " + this.dtNgay.DateTime.ToString("dd/MM/yyyy"));
        }

        /// <summary>
        /// Reruns the SQL built in the constructor with the current picker dates. Column headers
        /// and grouping are not rebuilt.
        /// </summary>
        private void btnXem_Click(object sender, EventArgs e)
        {
            this.LoadData();
        }

        /// <summary>
        /// The hand cursor follows the same underline test that CellMouseClick uses to decide a
        /// cell is clickable.
        /// </summary>
        private void grMain_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0)
            {
                Font font = this.grMain.Columns[e.ColumnIndex].DefaultCellStyle.Font;
                if ((font != null) && font.Underline)
                {
                    this.grMain.Cursor = Cursors.Hand;
                }
                else
                {
                    this.grMain.Cursor = Cursors.Default;
                }
            }
        }

        private void grMain_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            this.grMain.Cursor = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The lock is on the form instance, so concurrent add and remove calls do not lose
        /// handlers. Combining with a null list yields the handler itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddDetailRequested(DetailRequestHandler handler)
        {
            this.detailRequested = (DetailRequestHandler) Delegate.Combine(this.detailRequested, handler);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void RemoveDetailRequested(DetailRequestHandler handler)
        {
            this.detailRequested = (DetailRequestHandler) Delegate.Remove(this.detailRequested, handler);
        }

        /// <summary>
        /// The DataRow is taken through the bound DataRowView, so it stays correct after the
        /// searchable grid filters or reorders rows. The label is that row's cell text plus the
        /// caption in parentheses, when there is one.
        /// </summary>
        private void RaiseDetailRequested(int rowIndex, int columnIndex, DateTime fromDate, DateTime toDate, string caption)
        {
            DataRow row = ((DataRowView) this.grMain.Rows[rowIndex].DataBoundItem).Row;
            if (this.detailRequested != null)
            {
                this.detailRequested(this, row, row[this.grMain.Columns[columnIndex].DataPropertyName].ToString() + ((caption.Length > 0) ? (" (" + caption + ")") : ""), fromDate, toDate);
            }
        }

        /// <summary>
        /// The record is re-read from the root table by ID, and nothing happens if it is gone. LOAI
        /// is passed when the table has it, otherwise -1. A true result from Config.GUXJkswMXpt
        /// triggers a reload of the grid.
        /// </summary>
        private void OpenRecord(int rowIndex)
        {
            string id = ((DataRowView) this.grMain.Rows[rowIndex].DataBoundItem).Row["ID"].ToString();
            FbCommand command = Config.Db.GetCommand("SELECT * FROM " + this.Loader.RootTable + " WHERE ID = @ID");
            command.Parameters.AddWithValue("@ID", id);
            DataTable table = Config.Db.GetTable(command);
            if (table.Rows.Count == 0)
            {
                return;
            }
            DataRow row = table.Rows[0];
            int type = -1;
            if (row.Table.Columns["LOAI"] != null)
            {
                type = ConvertTo.Int(row["LOAI"]);
            }
            if (Config.GUXJkswMXpt(this.Loader.RootTable, id, type))
            {
                this.LoadData();
            }
        }

        private void grMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Odd row indexes (1, 3, 5, ...) get a light grey background, striping the grid by
            // display position.
            if (e.RowIndex % 2 == 1)
            {
                e.CellStyle.BackColor = Color.FromArgb(245, 245, 245);
            }
        }

        /// <summary>
        /// txtLoc is wired as the grid's search box, and summaryBand1 is docked under the grid. The
        /// image list holds index 0 keyed up.png and index 1 keyed down.png, the two trend images
        /// LoadData picks between.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(PeriodAnalysisForm));
            this.kryptonPanel1 = new KryptonPanel();
            this.grMain = new MiscDataGridView();
            this.txtLoc = new No1TextBox();
            this.summaryBand1 = new SummaryBand();
            this.kryptonPanel2 = new KryptonPanel();
            this.dtDenNgay = new No1DatePicker();
            this.lblDen = new No1Label();
            this.btnIn = new Button();
            this.btnXem = new Button();
            this.dtNgay = new No1DatePicker();
            this.lblNgay = new No1Label();
            this.lblNAME = new No1Label();
            this.img = new ImageList(this.components);
            ((ISupportInitialize) this.kryptonPanel1).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((ISupportInitialize) this.grMain).BeginInit();
            ((ISupportInitialize) this.kryptonPanel2).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            base.SuspendLayout();
            this.kryptonPanel1.Controls.Add(this.grMain);
            this.kryptonPanel1.Controls.Add(this.summaryBand1);
            this.kryptonPanel1.Controls.Add(this.kryptonPanel2);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Location = new Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new Size(840, 458);
            this.kryptonPanel1.TabIndex = 0;
            this.grMain.AllowUserToAddRows = false;
            this.grMain.AllowUserToDeleteRows = false;
            this.grMain.AllowUserToOrderColumns = true;
            this.grMain.AllowUserToResizeRows = false;
            this.grMain.BackgroundColor = Color.White;
            this.grMain.BorderStyle = BorderStyle.Fixed3D;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = SystemColors.Control;
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.grMain.ColumnHeadersDefaultCellStyle = style;
            this.grMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grMain.DeleteButton = null;
            this.grMain.Dock = DockStyle.Fill;
            this.grMain.EditButton = null;
            this.grMain.GridColor = Color.White;
            this.grMain.GUID = "246a10f4-ac23-48b9-976f-4e2193a26553";
            this.grMain.Location = new Point(0, 30);
            this.grMain.Name = "grMain";
            this.grMain.ReadOnly = true;
            this.grMain.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grMain.SearchTextBox = this.txtLoc;
            this.grMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grMain.Size = new Size(840, 405);
            this.grMain.TabIndex = 0;
            this.grMain.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grMain_CellMouseClick);
            this.grMain.CellMouseLeave += new DataGridViewCellEventHandler(this.grMain_CellMouseLeave);
            this.grMain.CellFormatting += new DataGridViewCellFormattingEventHandler(this.grMain_CellFormatting);
            this.grMain.CellMouseEnter += new DataGridViewCellEventHandler(this.grMain_CellMouseEnter);
            this.txtLoc.Location = new Point(73, 5);
            this.txtLoc.Name = "txtLoc";
            this.txtLoc.Size = new Size(171, 20);
            this.txtLoc.TabIndex = 7;
            this.summaryBand1.BackColor = Color.Transparent;
            this.summaryBand1.Dock = DockStyle.Bottom;
            this.summaryBand1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.summaryBand1.GridView = this.grMain;
            this.summaryBand1.Location = new Point(0, 435);
            this.summaryBand1.Name = "summaryBand1";
            this.summaryBand1.Size = new Size(840, 23);
            this.summaryBand1.TabIndex = 2;
            this.kryptonPanel2.Controls.Add(this.dtDenNgay);
            this.kryptonPanel2.Controls.Add(this.lblDen);
            this.kryptonPanel2.Controls.Add(this.btnIn);
            this.kryptonPanel2.Controls.Add(this.btnXem);
            this.kryptonPanel2.Controls.Add(this.dtNgay);
            this.kryptonPanel2.Controls.Add(this.lblNgay);
            this.kryptonPanel2.Controls.Add(this.txtLoc);
            this.kryptonPanel2.Controls.Add(this.lblNAME);
            this.kryptonPanel2.Dock = DockStyle.Top;
            this.kryptonPanel2.Location = new Point(0, 0);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new Size(840, 30);
            this.kryptonPanel2.TabIndex = 1;
            this.dtDenNgay.DateTime = new DateTime(0L);
            this.dtDenNgay.EditValue = null;
            this.dtDenNgay.Location = new Point(439, 5);
            this.dtDenNgay.Name = "dtDenNgay";
            this.dtDenNgay.Size = new Size(91, 20);
            this.dtDenNgay.TabIndex = 14;
            this.lblDen.AutoSize = true;
            this.lblDen.BackColor = Color.Transparent;
            this.lblDen.Location = new Point(407, 8);
            this.lblDen.Name = "lblDen";
            this.lblDen.Size = new Size(26, 13);
            this.lblDen.TabIndex = 13;
            this.lblDen.Text = "đến";
            this.btnIn.Image = Resources.Print;
            this.btnIn.Location = new Point(617, 4);
            this.btnIn.Name = "btnIn";
            this.btnIn.Size = new Size(75, 23);
            this.btnIn.TabIndex = 12;
            this.btnIn.Text = "In";
            this.btnIn.TextAlign = ContentAlignment.MiddleRight;
            this.btnIn.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnIn.UseVisualStyleBackColor = true;
            this.btnIn.Click += new EventHandler(this.btnIn_Click);
            this.btnXem.Location = new Point(536, 4);
            this.btnXem.Name = "btnXem";
            this.btnXem.Size = new Size(75, 23);
            this.btnXem.TabIndex = 11;
            this.btnXem.Text = "Xem";
            this.btnXem.UseVisualStyleBackColor = true;
            this.btnXem.Click += new EventHandler(this.btnXem_Click);
            this.dtNgay.DateTime = new DateTime(0L);
            this.dtNgay.EditValue = null;
            this.dtNgay.Location = new Point(310, 5);
            this.dtNgay.Name = "dtNgay";
            this.dtNgay.Size = new Size(91, 20);
            this.dtNgay.TabIndex = 10;
            this.lblNgay.AutoSize = true;
            this.lblNgay.BackColor = Color.Transparent;
            this.lblNgay.Location = new Point(250, 9);
            this.lblNgay.Name = "no1Label1";
            this.lblNgay.Size = new Size(54, 13);
            this.lblNgay.TabIndex = 9;
            this.lblNgay.Text = "Ngày xem";
            this.lblNAME.AutoSize = true;
            this.lblNAME.BackColor = Color.Transparent;
            this.lblNAME.Location = new Point(7, 8);
            this.lblNAME.Name = "lblNAME";
            this.lblNAME.Size = new Size(62, 13);
            this.lblNAME.TabIndex = 8;
            this.lblNAME.Text = "Lọc dữ liệu:";
            this.img.ImageStream = (ImageListStreamer) manager.GetObject("img.ImageStream");
            this.img.TransparentColor = Color.Transparent;
            this.img.Images.SetKeyName(0, "up.png");
            this.img.Images.SetKeyName(1, "down.png");
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(840, 458);
            base.Controls.Add(this.kryptonPanel1);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "Analysis";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PHÂN TÍCH";
            ((ISupportInitialize) this.kryptonPanel1).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((ISupportInitialize) this.grMain).EndInit();
            ((ISupportInitialize) this.kryptonPanel2).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            base.ResumeLayout(false);
        }


        // Properties
        public DateTime Date
        {
            // Returns the date given to the constructor, not the current picker value after the
            // user changes it.
            get
            {
                return this.viewDate;
            }
        }


        // Fields
        public ViewLoader Loader;
        public STABLEDESCRow SourceTable;
        public STABLEDESCRow DetailTable;
        public SANALYSISRow AnalysisRow;
        /// <summary>
        /// The grid column bound to the source NAME field, or null when there is none. It decides
        /// the clickable label column and the placeholder text.
        /// </summary>
        private DataGridViewColumn nameColumn;
        public SCOLUMNRow ValueColumn;
        public bool IsLoaded;
        private DateTime viewDate;
        private string title;
        private string subtitle;
        /// <summary>
        /// True when the detail table is the loader's root. In that case amount cells drive
        /// date-ranged drill-down and are styled as links.
        /// </summary>
        private bool detailIsRoot;
        private string sql;
        /// <summary>
        /// Multicast list managed by AddDetailRequested and RemoveDetailRequested. It is null when
        /// no handler is attached.
        /// </summary>
        private DetailRequestHandler detailRequested;
        private IContainer components;
        private KryptonPanel kryptonPanel1;
        private MiscDataGridView grMain;
        private KryptonPanel kryptonPanel2;
        private No1TextBox txtLoc;
        private No1Label lblNAME;
        private No1Label lblNgay;
        private No1DatePicker dtNgay;
        private Button btnXem;
        private ImageList img;
        private Button btnIn;
        private No1DatePicker dtDenNgay;
        private No1Label lblDen;
        private SummaryBand summaryBand1;

        // Nested Types
        public delegate void DetailRequestHandler(PeriodAnalysisForm sender, DataRow row, string name, DateTime fromDate, DateTime toDate);
    }
}
